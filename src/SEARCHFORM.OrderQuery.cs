using System.Data;
using System.Data.SqlClient;

namespace SALEPURCHASEMINIAPPLICATION
{
    // Order entry's part of the help list: saved orders, customers, particulars.
    public partial class SEARCHFORM
    {
        partial void ORDERQUERY(SqlCommand cmd)
        {
            if (!(entryform is ORDERENTRY)) return;
            if (helptext == "Order Profile")
            {
                // An order spans several rows. Grouping on TH_No gives one line each, and the
                // newest order comes first by highest TH_ID.
                cmd.CommandText = "select TH_No,max(TH_Date) as TH_Date,max(TH_BillToId) as TH_BillToId,max(TH_BillToName) as TH_BillToName,max(TH_THStatus) as TH_THStatus from PCSNP_TRIPHISTORY"
                    + " where TH_Type=@TH_Type and TH_THStatus<>@TH_THStatus and Session=@Session and SubFirm=@SubFirm and Firm=@Firm group by TH_No order by max(TH_ID) desc";
                cmd.Parameters.AddWithValue("@TH_Type", "ORDER");
                cmd.Parameters.AddWithValue("@TH_THStatus", "D");
            }
            // the same lists the order form's customer and particular boxes search, with no search term
            if (helptext == "Order Customer Profile")
                cmd.CommandText = "exec SP_LEDGERKEYUP @Action='LEDGER OTHER', @SearchTerm=''";
            // For any other help text the command is left as the caller set it.
            if (helptext == "Order Particular Profile")
                cmd.CommandText = "exec SP_LEDGERKEYUP @Action='PARTICULAR', @SearchTerm='', @Session=@Session, @Firm=@Firm";
        }

        /// <summary>
        /// The column names read here must match what each query above returns.
        /// </summary>
        partial void ORDERPICK(DataRowView row)
        {
            ORDERENTRY o = entryform as ORDERENTRY;
            if (o == null) return;
            if (helptext == "Order Profile")
                o.PICKORDER(row["TH_No"].ToString());
            if (helptext == "Order Customer Profile")
                o.PICKCUSTOMER(row["PartyId"].ToString(), row["PartyName"].ToString(), row["PType"].ToString(), row["StateType"].ToString());
            if (helptext == "Order Particular Profile")
                o.PICKPARTICULAR(row["PRODUCTNAME"].ToString(), row["UOM"].ToString());
        }
    }
}
