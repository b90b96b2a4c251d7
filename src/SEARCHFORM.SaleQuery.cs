using System.Data;
using System.Data.SqlClient;

namespace SALEPURCHASEMINIAPPLICATION
{
    // Sale entry's part of the help list: saved bills (modify), customers, particulars.
    public partial class SEARCHFORM
    {
        partial void SALEQUERY(SqlCommand cmd)
        {
            if (!(entryform is SALEENTRY)) return;
            if (helptext == "Sale Profile")
            {
                cmd.CommandText = "select TH_No,max(TH_Date) as TH_Date,max(TH_BillToId) as TH_BillToId,max(TH_BillToName) as TH_BillToName from PCSNP_TRIPHISTORY"
                    + " where TH_Type=@TH_Type and TH_THStatus<>@TH_THStatus and Session=@Session and SubFirm=@SubFirm and Firm=@Firm group by TH_No order by max(TH_ID) desc";
                cmd.Parameters.AddWithValue("@TH_Type", "SALE");
                cmd.Parameters.AddWithValue("@TH_THStatus", "D");
            }
            // the same lists the sale form's customer and particular boxes search, with no search term
            if (helptext == "SE Customer Profile")
                cmd.CommandText = "exec SP_LEDGERKEYUP @Action='LEDGER OTHER', @SearchTerm=''";
            if (helptext == "SE Particular Profile")
                cmd.CommandText = "exec SP_LEDGERKEYUP @Action='PARTICULAR', @SearchTerm='', @Session=@Session, @Firm=@Firm";
        }

        partial void SALEPICK(DataRowView row)
        {
            SALEENTRY s = entryform as SALEENTRY;
            if (s == null) return;
            if (helptext == "Sale Profile")
                s.LOADSALE(row["TH_No"].ToString());
            if (helptext == "SE Customer Profile")
                s.CUSTOMERPICK(row["PartyId"].ToString(), row["PartyName"].ToString(), row["PType"].ToString(), row["StateType"].ToString());
            if (helptext == "SE Particular Profile")
                s.PARTICULARPICK(row["PRODUCTNAME"].ToString(), row["UOM"].ToString());
        }
    }
}
