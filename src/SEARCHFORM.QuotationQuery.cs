using System.Data;
using System.Data.SqlClient;

namespace SALEPURCHASEMINIAPPLICATION
{
    // Quotation entry's lists: saved quotations, customers and particulars.
    public partial class SEARCHFORM
    {
        partial void QUOTATIONQUERY(SqlCommand cmd)
        {
            if (!(entryform is QUOTATIONENTRY)) return;
            if (helptext == "Quotation Profile")
            {
                cmd.CommandText = "select distinct TH_No,TH_Date,TH_BillToId,TH_BillToName,TH_Remark from PCSNP_TRIPHISTORY where TH_Type=@TH_Type and TH_THStatus<>@TH_THStatus and Session=@Session and SubFirm=@SubFirm and Firm=@Firm order by TH_Date desc,TH_No desc";
                cmd.Parameters.AddWithValue("@TH_Type", "QUOTATION");
                cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                return;
            }
            // the customers and particulars of the owner's own type-ahead lists, all of them
            cmd.CommandText = "SP_LEDGERKEYUP";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@Action", helptext == "QE Customer Profile" ? "LEDGER OTHER" : "PARTICULAR");
            cmd.Parameters.AddWithValue("@SearchTerm", "");
            cmd.Parameters.AddWithValue("@Session", session);
            cmd.Parameters.AddWithValue("@Firm", firm);
        }

        partial void QUOTATIONPICK(DataRowView row)
        {
            QUOTATIONENTRY q = entryform as QUOTATIONENTRY;
            if (q == null) return;
            if (helptext == "Quotation Profile")
            {
                q.LOADQUOTATION(row["TH_No"].ToString());
            }
            else if (helptext == "QE Customer Profile")
            {
                q.txtCUSTOMERID.Text = row["PartyId"].ToString();
                q.txtCUSTOMERNAME.Text = row["PartyName"].ToString();
                q.CUSTOMERPICKED(row["PType"].ToString(), row["StateType"].ToString());
            }
            else
            {
                q.txtPARTICULAR.Text = row["PRODUCTNAME"].ToString();
                q.PARTICULARPICKED(row["UOM"].ToString());
            }
        }
    }
}
