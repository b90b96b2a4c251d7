/*
 * Shows a voucher report in a Crystal Reports viewer. The constructor fixes the voucher type and
 * connection, and DATA copies the caller's filters into fields. The Load handler then queries the
 * trip-history rows joined to party names, fills a DataTable and binds it to a report file chosen
 * by the voucher type. Escape closes the form.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace SALEPURCHASEMINIAPPLICATION.REPORT
{
    /// <summary>
    /// Report screen for receipt vouchers (or, made with "PAYMENT", payment vouchers) of one
    /// firm, sub-firm and session. DATA must be called before the form is shown.
    /// </summary>
    public partial class RECEIPTVOUCHERREPORTFORM : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        DataTable dt;
        /// <summary>
        /// These fields are filled by DATA and read only by the Load handler, which also builds
        /// header from them.
        /// </summary>
        string frmdate, todate, status, session, subfirm, firm, header, vtype;

        /// <summary>
        /// With no argument the form reports receipts, through the same constructor as any other
        /// type.
        /// </summary>
        public RECEIPTVOUCHERREPORTFORM() : this("RECEIPT")
        {
        }

        public RECEIPTVOUCHERREPORTFORM(string type)
        {
            // vtype is the TH_Type filter value, the report file prefix, and the first word of the
            // title and header.
            vtype = type;
            dlac.CreateConnection();
            // Only the connection string is taken from the data-access object; the adapter runs on
            // this separate connection, which the finally block closes.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
            Text = vtype + " VOUCHER REPORT";
        }

        /// <summary>
        /// st is the dialog's WITH DATE box: "N" reports the whole session, anything else the
        /// range fdt..tdt.
        /// </summary>
        public void DATA(string fdt, string tdt, ComboBox st, string ssn, ComboBox subfm, string fm)
        {
            frmdate = fdt;
            todate = tdt;
            status = st.Text;
            session = ssn;
            // Only the sub-firm text is trimmed; firm and session are used exactly as passed.
            subfirm = subfm.Text.Trim();
            firm = fm;
        }

        private void RECEIPTVOUCHERREPORTFORM_Load(object sender, EventArgs e)
        {
            try
            {
                string sql = "select TELRONO_TRIPHISTORY.TH_ARReceiptNo,TELRONO_TRIPHISTORY.TH_Date,TELRONO_TRIPHISTORY.TH_BillToId,TELRONO_PARTYMASTER.PartyName,TELRONO_TRIPHISTORY.TH_TripType,TELRONO_TRIPHISTORY.TH_AMOUNT,TELRONO_TRIPHISTORY.TH_Remark,TELRONO_TRIPHISTORY.Session,TELRONO_TRIPHISTORY.Firm from TELRONO_TRIPHISTORY LEFT JOIN TELRONO_PARTYMASTER ON TELRONO_TRIPHISTORY.TH_BillToId=TELRONO_PARTYMASTER.PartyId where TELRONO_TRIPHISTORY.TH_Type=@TH_Type and TELRONO_TRIPHISTORY.TH_THStatus='C' and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm";
                // Equals is case-sensitive, so only an uppercase "N" drops the date range.
                if (status.Equals("N"))
                {
                    header = vtype + " VOUCHER REPORT";
                }
                else
                {
                    header = vtype + " VOUCHER REPORT FROM " + frmdate + " TO " + todate;
                    sql += " and TELRONO_TRIPHISTORY.TH_Date between @FRMDATE and @TODATE";
                }
                // Rows come out sorted by date, then by receipt number within a date.
                da = new SqlDataAdapter(sql + " order by TELRONO_TRIPHISTORY.TH_Date,TELRONO_TRIPHISTORY.TH_ARReceiptNo", con);
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", vtype);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                // Both date parameters are bound even when the query has no date clause, so
                // frmdate and todate must parse as dates in every mode. A failed parse ends in the
                // general catch.
                da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(frmdate));
                da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                dt = new DataTable();
                da.Fill(dt);
                // With no matching rows the viewer stays blank and no message is shown.
                if (dt.Rows.Count > 0)
                {
                    ReportDocument cryRpt = new ReportDocument();
                    // For example, "PAYMENT" loads PAYMENTVOUCHERREPORT.rpt from this folder. The
                    // report must declare the HEADER, FIRM and SUBFIRM parameters set below.
                    cryRpt.Load(@"C:\SPMISCELLANEOUSREPORTS\" + vtype + "VOUCHERREPORT.rpt");
                    cryRpt.SetDataSource(dt);
                    cryRpt.SetParameterValue("HEADER", header);
                    cryRpt.SetParameterValue("FIRM", firm);
                    cryRpt.SetParameterValue("SUBFIRM", subfirm);
                    crystalReportViewer1.ReportSource = cryRpt;
                    // The report document is closed and disposed only when the form closes.
                    this.FormClosed += (s, args) => { cryRpt.Close(); cryRpt.Dispose(); };
                }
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

        private void RECEIPTVOUCHERREPORTFORM_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Escape reaches the form even while the viewer has focus.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
    }
}
