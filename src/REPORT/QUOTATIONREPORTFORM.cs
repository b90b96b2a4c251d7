/*
 * Shows a list of quotations between two dates for one session, sub-firm and firm in a Crystal
 * Reports viewer. A caller passes the filter values through DATA and then shows the form. The Load
 * handler builds a title, picks one of two queries depending on the chosen status, binds the
 * result rows to a fixed report file and sets its text parameters. Closing the form, which Escape
 * also does, releases the report document.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using CrystalDecisions.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION.REPORT
{
    public partial class QUOTATIONREPORTFORM : Form
    {
        /// <summary>
        /// The constructor replaces this empty connection with one built from the shared access
        /// object's connection string.
        /// </summary>
        private SqlConnection con = new SqlConnection();
        private SqlDataAdapter da;
        private DataTable dt;
        /// <summary>
        /// Nothing changes this field, so the RPHeader parameter always receives an empty string.
        /// </summary>
        string rpheader = "";
        /// <summary>
        /// frmdate and todate stay as text until Load converts them, and status keeps the combo box
        /// text until Load maps it to a status code.
        /// </summary>
        private string frmdate, todate, status, session, subfirm, firm, sno, header;
        DataLAccess dlac = new DataLAccess();

        public QUOTATIONREPORTFORM()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Must run before the form is shown, because Load reads every value stored here. The
        /// status and sub-firm come from the combo boxes' current text, with the sub-firm trimmed.
        /// </summary>
        public void DATA(string fdt, string tdt, ComboBox st, string ssn, ComboBox sbfm, string fm)
        {
            frmdate = fdt;
            todate = tdt;
            status = st.Text;
            session = ssn;
            subfirm = sbfm.Text.Trim();
            firm = fm;
        }

        private void QUOTATIONREPORTFORM_Load(object sender, EventArgs e)
        {
            try
            {
                sno = "DEVLEOPED BY TELRONO - 5550100100";
                // The title is built before status is remapped, so it shows the combo text: status
                // COMPLETED with dates A and B gives "QUOTATION(COMPLETED) FROM A TO B".
                header = "QUOTATION(" + status + ") FROM " + frmdate + " TO " + todate;
                // ALL leaves out the status filter. Any other choice goes to the second branch,
                // which adds TH_THStatus to the WHERE clause.
                if (status.Equals("ALL"))
                {
                    string selectquery = "select TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_Date,TELRONO_TRIPHISTORY.TH_BillToId,TELRONO_TRIPHISTORY.TH_BillToName,TELRONO_TRIPHISTORY.TH_VehicleNo,TELRONO_TRIPHISTORY.TH_TDAYTRIP,TELRONO_TRIPHISTORY.TH_DAYTRIP,TELRONO_TRIPHISTORY.TH_CFT,TELRONO_TRIPHISTORY.TH_TOTALCFT,TELRONO_TRIPHISTORY.TH_RATE,TELRONO_TRIPHISTORY.TH_TAXCODE,TELRONO_TRIPHISTORY.TH_DISCPER,TELRONO_TRIPHISTORY.TH_DISCAMT,TELRONO_TRIPHISTORY.TH_AMOUNT,TELRONO_TRIPHISTORY.TH_TAX,TELRONO_TRIPHISTORY.TH_TAXAMT,TELRONO_TRIPHISTORY.TH_NONTAXAMT,TELRONO_TRIPHISTORY.TH_TAXPER,TELRONO_TRIPHISTORY.TH_SGSTPER,TELRONO_TRIPHISTORY.TH_SGSTAMT,TELRONO_TRIPHISTORY.TH_CGSTPER,TELRONO_TRIPHISTORY.TH_CGSTAMT,TELRONO_TRIPHISTORY.TH_CESSPER,TELRONO_TRIPHISTORY.TH_CESSAMT,TELRONO_TRIPHISTORY.TH_ROUNDOFF,TELRONO_TRIPHISTORY.TH_ISTDS,TELRONO_TRIPHISTORY.TH_TDSPER,TELRONO_TRIPHISTORY.TH_TDSAMT,TELRONO_TRIPHISTORY.TH_GROSSAMOUNT,TELRONO_TRIPHISTORY.TH_TDSROUNDOFF,TELRONO_TRIPHISTORY.TH_THStatus,TELRONO_TRIPHISTORY.Session,TELRONO_TRIPHISTORY.Firm from TELRONO_TRIPHISTORY where TELRONO_TRIPHISTORY.TH_Date between @FRMDATE and @TODATE and TELRONO_TRIPHISTORY.TH_Type=@TH_Type and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm";
                    this.da = new SqlDataAdapter(selectquery, this.con);

                    // Convert.ToDateTime parses with the current culture, and text it cannot read
                    // throws a FormatException that the general catch shows. BETWEEN includes both
                    // end dates.
                    da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(frmdate));
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                    da.SelectCommand.Parameters.AddWithValue("@TH_Type", "QUOTATION");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                    this.dt = new DataTable();
                    da.Fill(dt);
                    // When no rows match, the viewer stays empty and no message is shown.
                    if (dt.Rows.Count > 0)
                    {
                        CrystalDecisions.CrystalReports.Engine.ReportDocument rptH = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        // Both branches load this same report file and set the same five
                        // parameters; only the query differs.
                        rptH.Load(@"C:\SPMISCELLANEOUSREPORTS\QUOTATIONREPORT.rpt");
                        rptH.SetDataSource(dt);
                        rptH.SetParameterValue("HEADER", header);
                        rptH.SetParameterValue("RPHeader", rpheader);
                        rptH.SetParameterValue("FIRM", firm);
                        rptH.SetParameterValue("SUBFIRM", subfirm);
                        rptH.SetParameterValue("SNO", sno);

                        this.crystalReportViewer1.ReportSource = rptH;
                        // The viewer still references the report, so it is closed and disposed
                        // when the form closes rather than here.
                        this.FormClosed += (s, args) => { rptH.Close(); rptH.Dispose(); };
                    }
                }
                else
                {
                    // COMPLETED maps to C, and every other value, including an empty selection,
                    // maps to D.
                    if (status.Equals("COMPLETED"))
                    {
                        status = "C";
                    }
                    else
                    {
                        status = "D";
                    }
                    string selectquery = "select TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_Date,TELRONO_TRIPHISTORY.TH_BillToId,TELRONO_TRIPHISTORY.TH_BillToName,TELRONO_TRIPHISTORY.TH_VehicleNo,TELRONO_TRIPHISTORY.TH_TDAYTRIP,TELRONO_TRIPHISTORY.TH_DAYTRIP,TELRONO_TRIPHISTORY.TH_CFT,TELRONO_TRIPHISTORY.TH_TOTALCFT,TELRONO_TRIPHISTORY.TH_RATE,TELRONO_TRIPHISTORY.TH_TAXCODE,TELRONO_TRIPHISTORY.TH_DISCPER,TELRONO_TRIPHISTORY.TH_DISCAMT,TELRONO_TRIPHISTORY.TH_AMOUNT,TELRONO_TRIPHISTORY.TH_TAX,TELRONO_TRIPHISTORY.TH_TAXAMT,TELRONO_TRIPHISTORY.TH_NONTAXAMT,TELRONO_TRIPHISTORY.TH_TAXPER,TELRONO_TRIPHISTORY.TH_SGSTPER,TELRONO_TRIPHISTORY.TH_SGSTAMT,TELRONO_TRIPHISTORY.TH_CGSTPER,TELRONO_TRIPHISTORY.TH_CGSTAMT,TELRONO_TRIPHISTORY.TH_CESSPER,TELRONO_TRIPHISTORY.TH_CESSAMT,TELRONO_TRIPHISTORY.TH_ROUNDOFF,TELRONO_TRIPHISTORY.TH_ISTDS,TELRONO_TRIPHISTORY.TH_TDSPER,TELRONO_TRIPHISTORY.TH_TDSAMT,TELRONO_TRIPHISTORY.TH_GROSSAMOUNT,TELRONO_TRIPHISTORY.TH_TDSROUNDOFF,TELRONO_TRIPHISTORY.TH_THStatus,TELRONO_TRIPHISTORY.Session,TELRONO_TRIPHISTORY.Firm from TELRONO_TRIPHISTORY where TELRONO_TRIPHISTORY.TH_Date between @FRMDATE and @TODATE and TELRONO_TRIPHISTORY.TH_Type=@TH_Type and TELRONO_TRIPHISTORY.TH_THStatus=@TH_THStatus and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm";
                    this.da = new SqlDataAdapter(selectquery, this.con);

                    da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(frmdate));
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                    da.SelectCommand.Parameters.AddWithValue("@TH_Type", "QUOTATION");
                    // This parameter receives the single-letter code, not the combo text.
                    da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", status);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                    this.dt = new DataTable();
                    da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        CrystalDecisions.CrystalReports.Engine.ReportDocument rptH = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        rptH.Load(@"C:\SPMISCELLANEOUSREPORTS\QUOTATIONREPORT.rpt");
                        rptH.SetDataSource(dt);
                        rptH.SetParameterValue("HEADER", header);
                        rptH.SetParameterValue("RPHeader", rpheader);
                        rptH.SetParameterValue("FIRM", firm);
                        rptH.SetParameterValue("SUBFIRM", subfirm);
                        rptH.SetParameterValue("SNO", sno);

                        this.crystalReportViewer1.ReportSource = rptH;
                        this.FormClosed += (s, args) => { rptH.Close(); rptH.Dispose(); };
                    }
                }

            }
            catch (SqlException se)
            {
                // Database errors and all other errors each end as a message box, and the form
                // stays open with nothing in the viewer.
                MessageBox.Show(se.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs whatever the outcome, and has no effect when Fill has already closed the
                // connection it opened.
                this.con.Close();
            }
        }

        private void QUOTATIONREPORTFORM_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview, set in the designer, lets the form see Escape before the viewer does.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
    }
}
