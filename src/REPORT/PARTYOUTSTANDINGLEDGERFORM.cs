/*
 * Builds one party's ledger in the report viewer from values that the caller passes through DATA.
 * The Load handler reads the party's active opening amounts for the session. It can add the rows
 * dated before the range to those amounts, then fetches the ledger rows in date and id order and
 * adds a running BALANCE column. The opening amounts and the closing balance go to the report as
 * parameters beside the rows. Errors show in a message box, and Escape closes the form.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace SALEPURCHASEMINIAPPLICATION.REPORT
{
    /// <summary>
    /// Ledger of one party: its opening balance of the session, then its ledger rows (bills,
    /// purchases, receipts, payments) with a running balance. dw "Y" limits the rows to the date
    /// range and brings the earlier rows forward into the opening; any other value shows the session.
    /// </summary>
    public partial class PARTYOUTSTANDINGLEDGERFORM : Form
    {
        Form ownerform;
        string frmdate, todate, partyname, partycode, datewise, partytype, session, subfirm, firm;
        DataLAccess dlac = new DataLAccess();
        SqlConnection con;
        SqlDataAdapter da;
        DataTable dt;
        /// <summary>
        /// Opening debit and credit, and the running balance, which holds the closing balance once
        /// the loop ends.
        /// </summary>
        double opndramt, opncramt, balance;
        // ledger row types, as the debtor/creditor outstanding report reads them
        const string ledgertypes = "TH_Type in ('AR','ARBILL','ARSALE','ARBILL-MH','AS','ASPURCHASE','ASISSUE','ASITH','RECEIPT','PAYMENT')";

        public PARTYOUTSTANDINGLEDGERFORM(Form frm)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
            ownerform = frm;
        }

        /// <summary>
        /// Only stores values for Load, so it has to run before the form is shown. The dates must
        /// be dd/mm/yyyy text because the queries convert them with style 103.
        /// </summary>
        public void DATA(string fdt, string tdt, string party, string pcode, string dw, string partytype, string ssn, ComboBox sbfm, string fm)
        {
            frmdate = fdt;
            todate = tdt;
            partyname = party;
            partycode = pcode;
            datewise = dw;
            this.partytype = partytype;
            session = ssn;
            subfirm = sbfm.Text.Trim();
            firm = fm;
        }

        private void PARTYOUTSTANDINGLEDGERFORM_Load(object sender, EventArgs e)
        {
            try
            {
                string header = "LEDGER OF " + partyname + "(" + partycode + ")";
                // A SUM without GROUP BY always returns exactly one row, and isnull turns an empty
                // sum into 0. So Rows[0] below exists and reads 0 for a party with no active
                // opening entry.
                da = new SqlDataAdapter("select isnull(sum(OpnDebit),0) as OpnDebit,isnull(sum(OpnCredit),0) as OpnCredit from TELRONO_POPNBAL where OpnPCode=@OpnPCode and OpnActive=@OpnActive and OpnSession=@OpnSession and OpnFirm=@OpnFirm", con);
                da.SelectCommand.Parameters.AddWithValue("@OpnPCode", partycode);
                da.SelectCommand.Parameters.AddWithValue("@OpnActive", "Active");
                da.SelectCommand.Parameters.AddWithValue("@OpnSession", session);
                da.SelectCommand.Parameters.AddWithValue("@OpnFirm", firm);
                DataTable dtOPN = new DataTable();
                da.Fill(dtOPN);
                opndramt = Convert.ToDouble(dtOPN.Rows[0]["OpnDebit"]);
                opncramt = Convert.ToDouble(dtOPN.Rows[0]["OpnCredit"]);

                // These FROM and WHERE clauses are shared by the brought-forward query and the
                // ledger query. They select the party's ledger types in any status but D, in this
                // session, sub-firm and firm.
                string where = " from TELRONO_TRIPHISTORY where TH_BillToId=@PartyCode and " + ledgertypes + " and TH_THStatus<>'D' and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                string range = "";
                if (datewise == "Y")
                {
                    header = header + " FROM " + frmdate + " TO " + todate;
                    // the rows before the range are brought forward into the opening balance
                    da = new SqlDataAdapter("select isnull(sum(TH_DR),0) as DR,isnull(sum(TH_CR),0) as CR" + where + " and TH_Date<Convert(DateTime,@FRMDT,103)", con);
                    ADDPARAMETERS(da.SelectCommand);
                    DataTable dtBF = new DataTable();
                    da.Fill(dtBF);
                    // Example: an opening of Dr 1000 and Cr 0 with earlier rows totalling Dr 500
                    // and Cr 300 becomes Dr 1500 and Cr 300, a net opening of 1200.
                    opndramt = opndramt + Convert.ToDouble(dtBF.Rows[0]["DR"]);
                    opncramt = opncramt + Convert.ToDouble(dtBF.Rows[0]["CR"]);
                    // between includes both ends of the range.
                    range = " and TH_Date between Convert(DateTime,@FRMDT,103) and Convert(DateTime,@TODT,103)";
                }
                // Ordering by TH_ID after TH_Date fixes the order of same-day rows, and the
                // running balance depends on that order.
                da = new SqlDataAdapter("select TH_Date,TH_Type,TH_No,TH_ARReceiptNo,TH_TripType,TH_Remark,isnull(TH_DR,0) as TH_DR,isnull(TH_CR,0) as TH_CR" + where + range + " order by TH_Date,TH_ID", con);
                ADDPARAMETERS(da.SelectCommand);
                dt = new DataTable();
                da.Fill(dt);
                // running balance, debit positive
                dt.Columns.Add("BALANCE", typeof(decimal));
                // Continuing the example, the net 1200 followed by a Dr 200 row gives 1400, then a
                // Cr 1000 row gives 400. With no rows, the closing balance is just the net
                // opening.
                balance = opndramt - opncramt;
                foreach (DataRow r in dt.Rows)
                {
                    balance = balance + Convert.ToDouble(r["TH_DR"]) - Convert.ToDouble(r["TH_CR"]);
                    // Only the stored value is rounded; the running sum keeps full precision.
                    r["BALANCE"] = Math.Round(balance, 2);
                }

                // The report loads even with no ledger rows, so the opening and closing parameters
                // still print.
                ReportDocument rptH = new ReportDocument();
                rptH.Load(@"C:\SPMISCELLANEOUSREPORTS\PARTYOUTSTANDINGREPORT.rpt");
                rptH.SetDataSource(dt);
                rptH.SetParameterValue("FIRM", firm);
                rptH.SetParameterValue("SUBFIRM", subfirm);
                rptH.SetParameterValue("HEADER", header);
                rptH.SetParameterValue("SNO", "Developed by TELRONO - +91-0000000000");
                rptH.SetParameterValue("PARTYCODE", partycode);
                rptH.SetParameterValue("PARTYNAME", partyname);
                rptH.SetParameterValue("PARTYTYPE", partytype);
                rptH.SetParameterValue("OPNDRAMT", opndramt.ToString("0.00"));
                rptH.SetParameterValue("OPNCRAMT", opncramt.ToString("0.00"));
                // The closing balance, positive when the party is in debit.
                rptH.SetParameterValue("TCRDR", balance.ToString("0.00"));
                crystalReportViewer1.ReportSource = rptH;
                this.FormClosed += (s, args) => { rptH.Close(); rptH.Dispose(); };
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Gives both ledger adapters the same values. The opening-balance query uses its own
        /// parameter names and does not call this.
        /// </summary>
        private void ADDPARAMETERS(SqlCommand cmd)
        {
            cmd.Parameters.AddWithValue("@PartyCode", partycode);
            cmd.Parameters.AddWithValue("@Session", session);
            cmd.Parameters.AddWithValue("@SubFirm", subfirm);
            cmd.Parameters.AddWithValue("@Firm", firm);
            cmd.Parameters.AddWithValue("@FRMDT", frmdate);
            cmd.Parameters.AddWithValue("@TODT", todate);
        }

        private void PARTYOUTSTANDINGLEDGERFORM_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in the designer, so Escape reaches the form first.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
    }
}
