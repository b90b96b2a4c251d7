using System.Data;
using System.Data.SqlClient;

namespace SALEPURCHASEMINIAPPLICATION
{
    // Purchase entry's lists: saved purchases (modify), suppliers and particulars.
    public partial class SEARCHFORM
    {
        partial void PURCHASEQUERY(SqlCommand cmd)
        {
            if (!(entryform is PURCHASEENTRY)) return;
            if (helptext == "Purchase Profile")
            {
                // DISTINCT collapses repeated rows per purchase. The newest date comes first, and
                // ties go by TH_No descending.
                cmd.CommandText = "select distinct TH_No,TH_InwardInvoiceNo,TH_Date,TH_BillToId,TH_BillToName from PCSNP_TRIPHISTORY where TH_Type='PURCHASE' and TH_THStatus<>'D' and Session=@Session and SubFirm=@SubFirm and Firm=@Firm order by TH_Date desc,TH_No desc";
            }
            else
            {
                // The same procedure and columns as the form's own look-up lists, every row.
                cmd.CommandText = "SP_LEDGERKEYUP";
                cmd.CommandType = CommandType.StoredProcedure;
                // A stored procedure call sends every parameter on cmd, so @SubFirm is dropped.
                // RemoveAt throws if it is absent.
                cmd.Parameters.RemoveAt("@SubFirm");
                // Any help text other than "PE Supplier Profile" loads particulars.
                cmd.Parameters.AddWithValue("@Action", helptext == "PE Supplier Profile" ? "LEDGER OTHER" : "PARTICULAR");
                cmd.Parameters.AddWithValue("@SearchTerm", "");
            }
        }

        /// <summary>
        /// Columns are read by position, so the query's column order is fixed.
        /// </summary>
        partial void PURCHASEPICK(DataRowView row)
        {
            PURCHASEENTRY pe = entryform as PURCHASEENTRY;
            if (pe == null) return;
            if (helptext == "Purchase Profile")
                pe.LOADPURCHASE(row[0].ToString());
            else if (helptext == "PE Supplier Profile")
                pe.SUPPLIERPICK(row[0].ToString(), row[1].ToString(), row[4].ToString(), row[7].ToString());
            else
                pe.PARTICULARPICK(row[0].ToString(), row[1].ToString());
        }
    }
}
