/*
 * Builds an on-screen report of order trip-history rows for one firm, sub-firm and session within
 * a date range. The caller passes the filters through DATA and then shows the form. The Load
 * handler reads those fields, runs a parameterized select against the trip-history table and, when
 * rows come back, hands them to a report document bound to the full-window viewer. Status "ALL"
 * omits the status filter, while any other choice is mapped to a one-letter code and added as one
 * more condition. The report document is released when the form closes, and Escape closes the
 * form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION.REPORT
{
    public class ORDERREPORTFORM : System.Windows.Forms.Form
    {
        /// <summary>
        /// The form keeps its own SqlConnection built from the data-access object's connection
        /// string, so CreateConnection has to run first for SqlCon to hold that string.
        /// </summary>
        public ORDERREPORTFORM()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);              
            InitializeComponent();
        }
        SqlConnection con=new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        DataTable dt = new DataTable();
        /// <summary>
        /// DATA fills these strings and the Load handler reads them; rpheader stays an empty
        /// string, and header is rebuilt on every load.
        /// </summary>
        string frmdate, todate, status, session, subfirm, firm, sno,rpheader="",header;
        private System.ComponentModel.IContainer components = null;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        /// <summary>
        /// Must be called before the form is shown, because Load runs on first show and reads these
        /// fields. If it is skipped, status is null, status.Equals throws, and the generic catch
        /// shows the error in a message box. Only the current Text of the two combo boxes is
        /// copied, so later changes to them do not affect the report. The sub-firm text is trimmed
        /// so that stray spaces do not break the SubFirm equality match.
        /// </summary>
        public void DATA(string fdt,string tdt,ComboBox st,string ssn,ComboBox sbfm,string fm)
        {
            frmdate = fdt;
            todate = tdt;
            status = st.Text;
            session = ssn;
            subfirm = sbfm.Text.Trim();
            firm = fm;
        }
        /// <summary>
        /// Runs the query and binds the result; with zero rows the viewer is left without a report
        /// source and no message is shown.
        /// </summary>
        private void ORDERREPORTFORM_Load(object sender, EventArgs e)
        {
            try
            {
                sno = "DEVELOPED BY CONTOSO SYSTEMS - 0000000000";                
                // Built before status is replaced by its one-letter code, so the title keeps the
                // word the user picked, e.g. "ORDER(COMPLETED) FROM <from> TO <to>".
                header = "ORDER(" + status + ") FROM " + frmdate + " TO " + todate;
                // The comparison is exact and case-sensitive, so "all" would fall into the else
                // branch and be mapped to "D".
                if (status.Equals("ALL"))
                {
                    string sql = "select TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_Date,TELRONO_TRIPHISTORY.TH_BillToId,TELRONO_TRIPHISTORY.TH_BillToName,TELRONO_TRIPHISTORY.TH_VehicleNo,TELRONO_TRIPHISTORY.TH_TDAYTRIP,TELRONO_TRIPHISTORY.TH_DAYTRIP,TELRONO_TRIPHISTORY.TH_CFT,TELRONO_TRIPHISTORY.TH_TOTALCFT,TELRONO_TRIPHISTORY.TH_RATE,TELRONO_TRIPHISTORY.TH_TAXCODE,TELRONO_TRIPHISTORY.TH_DISCPER,TELRONO_TRIPHISTORY.TH_DISCAMT,TELRONO_TRIPHISTORY.TH_AMOUNT,TELRONO_TRIPHISTORY.TH_TAX,TELRONO_TRIPHISTORY.TH_TAXAMT,TELRONO_TRIPHISTORY.TH_NONTAXAMT,TELRONO_TRIPHISTORY.TH_TAXPER,TELRONO_TRIPHISTORY.TH_SGSTPER,TELRONO_TRIPHISTORY.TH_SGSTAMT,TELRONO_TRIPHISTORY.TH_CGSTPER,TELRONO_TRIPHISTORY.TH_CGSTAMT,TELRONO_TRIPHISTORY.TH_CESSPER,TELRONO_TRIPHISTORY.TH_CESSAMT,TELRONO_TRIPHISTORY.TH_ROUNDOFF,TELRONO_TRIPHISTORY.TH_ISTDS,TELRONO_TRIPHISTORY.TH_TDSPER,TELRONO_TRIPHISTORY.TH_TDSAMT,TELRONO_TRIPHISTORY.TH_GROSSAMOUNT,TELRONO_TRIPHISTORY.TH_TDSROUNDOFF,TELRONO_TRIPHISTORY.TH_INDATE,TELRONO_TRIPHISTORY.TH_OUTDATE,TELRONO_TRIPHISTORY.TH_THStatus,TELRONO_TRIPHISTORY.Session,TELRONO_TRIPHISTORY.Firm from TELRONO_TRIPHISTORY where TELRONO_TRIPHISTORY.TH_Date between @FRMDATE and @TODATE and TELRONO_TRIPHISTORY.TH_Type=@TH_Type and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm";
                    da = new SqlDataAdapter(sql,con);
                    // Convert.ToDateTime parses with the current culture; text it cannot parse
                    // throws FormatException, which is caught below and shown. BETWEEN includes
                    // both ends, so rows dated exactly on either boundary are returned.
                    da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(frmdate));
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                    da.SelectCommand.Parameters.AddWithValue("@TH_Type", "ORDER");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    // Fill opens the closed connection itself and closes it again afterwards, so
                    // no explicit Open is needed.
                    da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        CrystalDecisions.CrystalReports.Engine.ReportDocument csrprt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        // The report layout is loaded from a fixed local path; if the file is
                        // missing, Load throws and the generic catch shows the message.
                        csrprt.Load(@"C:\SPMISCELLANEOUSREPORTS\ORDERREPORT.rpt");
                        csrprt.SetDataSource(dt);
                        csrprt.SetParameterValue("HEADER", header);
                        csrprt.SetParameterValue("RPHeader", rpheader);
                        csrprt.SetParameterValue("FIRM", firm);
                        csrprt.SetParameterValue("SUBFIRM", subfirm);
                        csrprt.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = csrprt;
                        // The document must stay alive while the viewer renders from it, so it is
                        // closed and disposed only when the form closes; Dispose below does not
                        // touch it.
                        this.FormClosed += (s, args) => { csrprt.Close(); csrprt.Dispose(); };
                    }
                }
                else
                {
                    // Maps the display text to the stored status code: "COMPLETED" to "C",
                    // "PENDING" to "P", and every other value, including an empty selection, to
                    // "D".
                    if (status.Equals("COMPLETED"))
                    {
                        status = "C";
                    }
                    else if (status.Equals("PENDING"))
                    {
                        status = "P";
                    }
                    else
                    {
                        status = "D";
                    }
                    // Same select as the ALL branch plus the TH_THStatus=@TH_THStatus condition;
                    // neither query has an ORDER BY, so row order is whatever the server returns.
                    string sql = "select TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_Date,TELRONO_TRIPHISTORY.TH_BillToId,TELRONO_TRIPHISTORY.TH_BillToName,TELRONO_TRIPHISTORY.TH_VehicleNo,TELRONO_TRIPHISTORY.TH_TDAYTRIP,TELRONO_TRIPHISTORY.TH_DAYTRIP,TELRONO_TRIPHISTORY.TH_CFT,TELRONO_TRIPHISTORY.TH_TOTALCFT,TELRONO_TRIPHISTORY.TH_RATE,TELRONO_TRIPHISTORY.TH_TAXCODE,TELRONO_TRIPHISTORY.TH_DISCPER,TELRONO_TRIPHISTORY.TH_DISCAMT,TELRONO_TRIPHISTORY.TH_AMOUNT,TELRONO_TRIPHISTORY.TH_TAX,TELRONO_TRIPHISTORY.TH_TAXAMT,TELRONO_TRIPHISTORY.TH_NONTAXAMT,TELRONO_TRIPHISTORY.TH_TAXPER,TELRONO_TRIPHISTORY.TH_SGSTPER,TELRONO_TRIPHISTORY.TH_SGSTAMT,TELRONO_TRIPHISTORY.TH_CGSTPER,TELRONO_TRIPHISTORY.TH_CGSTAMT,TELRONO_TRIPHISTORY.TH_CESSPER,TELRONO_TRIPHISTORY.TH_CESSAMT,TELRONO_TRIPHISTORY.TH_ROUNDOFF,TELRONO_TRIPHISTORY.TH_ISTDS,TELRONO_TRIPHISTORY.TH_TDSPER,TELRONO_TRIPHISTORY.TH_TDSAMT,TELRONO_TRIPHISTORY.TH_GROSSAMOUNT,TELRONO_TRIPHISTORY.TH_TDSROUNDOFF,TELRONO_TRIPHISTORY.TH_INDATE,TELRONO_TRIPHISTORY.TH_OUTDATE,TELRONO_TRIPHISTORY.TH_THStatus,TELRONO_TRIPHISTORY.Session,TELRONO_TRIPHISTORY.Firm from TELRONO_TRIPHISTORY where TELRONO_TRIPHISTORY.TH_Date between @FRMDATE and @TODATE and TELRONO_TRIPHISTORY.TH_Type=@TH_Type and TELRONO_TRIPHISTORY.TH_THStatus=@TH_THStatus and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm";
                    da = new SqlDataAdapter(sql, con);
                    da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(frmdate));
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                    da.SelectCommand.Parameters.AddWithValue("@TH_Type", "ORDER");
                    da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", status);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        CrystalDecisions.CrystalReports.Engine.ReportDocument csrprt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        csrprt.Load(@"C:\SPMISCELLANEOUSREPORTS\ORDERREPORT.rpt");
                        csrprt.SetDataSource(dt);
                        csrprt.SetParameterValue("HEADER", header);
                        csrprt.SetParameterValue("RPHeader", rpheader);
                        csrprt.SetParameterValue("FIRM", firm);
                        csrprt.SetParameterValue("SUBFIRM", subfirm);
                        csrprt.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = csrprt;
                        this.FormClosed += (s, args) => { csrprt.Close(); csrprt.Dispose(); };
                    }
                }
            }
            catch (SqlException se)
            {
                // SQL errors and all other load failures end here, leaving the form open with an
                // empty viewer.
                MessageBox.Show(se.Message);
            }
            catch (Exception ie)
            {
                MessageBox.Show(ie.Message);
            }
            finally
            {
                // Runs on every path; Fill has already closed what it opened, and closing an
                // already closed connection has no effect.
                con.Close();
            }
        }
        /// <summary>
        /// KeyPreview is set in InitializeComponent, so the form sees Escape even while the viewer
        /// has focus.
        /// </summary>
        private void ORDERREPORTFORM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
        /// <summary>
        /// Only designer components are disposed here; the report document is released by the
        /// FormClosed handler added in Load.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The viewer fills the form and hides its close button, refresh button and logo. Load and
        /// KeyDown are wired here, so without these lines the form would show nothing and ignore
        /// Escape.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ORDERREPORTFORM));
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.SuspendLayout();
            // 
            // crystalReportViewer1
            // 
            this.crystalReportViewer1.ActiveViewIndex = -1;
            this.crystalReportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.crystalReportViewer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.crystalReportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crystalReportViewer1.Location = new System.Drawing.Point(0, 0);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.ShowCloseButton = false;
            this.crystalReportViewer1.ShowLogo = false;
            this.crystalReportViewer1.ShowRefreshButton = false;
            this.crystalReportViewer1.Size = new System.Drawing.Size(603, 416);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // ORDERREPORTFORM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(603, 416);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "ORDERREPORTFORM";
            this.Text = "ORDER REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.ORDERREPORTFORM_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ORDERREPORTFORM_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
