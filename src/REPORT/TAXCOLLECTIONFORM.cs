/*
 * Shows a Crystal Reports view of sale entries from the trip history table for one date range,
 * session, firm and sub-firm, with their tax, SGST, CGST and cess columns. The caller first passes
 * the filters through DATA, which copies them into fields. When the form loads, the Load handler
 * builds a parameterised query from those fields, fills a DataTable, binds it to one of two .rpt
 * files and gives that report to the viewer. The report type chooses the .rpt file, and the status
 * chooses whether a status filter is added. Escape closes the form, and closing it disposes the
 * report.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
namespace SALEPURCHASEMINIAPPLICATION.REPORT
{
    public class TAXCOLLECTIONFORM : System.Windows.Forms.Form
    {
        /// <summary>
        /// Replaced in the constructor by a connection built from the data access object's
        /// connection string, so the empty instance made here is never used for a query.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Reused by whichever Load branch runs; after Load, dt holds the rows bound to the report.
        /// </summary>
        private System.Data.SqlClient.SqlDataAdapter da;
        private System.Data.DataTable dt;
        string frmdate;
        string todate;
        /// <summary>
        /// Holds the status combo text from DATA until Load rewrites it to the one-letter code used
        /// in the status filter.
        /// </summary>
        string status;
        /// <summary>
        /// Passed unchanged to the RPHEAD report parameter; nothing in this class assigns it again.
        /// </summary>
        string rpheader = "";
        /// <summary>
        /// Only the exact value "DETAILED" selects the detailed layout; any other value, empty
        /// included, selects the state layout.
        /// </summary>
        string type = "";
        string session;
        string subfirm;
        string firm;
        string sno;
        /// <summary>
        /// Report title text, built in Load from status and the two date strings.
        /// </summary>
        string header;
        private System.ComponentModel.IContainer components;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        public TAXCOLLECTIONFORM()
        {
            //
            // Required for Windows Form Designer support
            //
            dlac.CreateConnection();
            // Copies the connection string into a separate SqlConnection, so this form opens and
            // closes its own connection instead of the shared one held by dlac.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Must be called before the form is shown, because the Load handler reads only these
        /// fields. The combo boxes are read once here, so later edits to them do not change the
        /// report.
        /// </summary>
        public void DATA(string fdt, string tdt, ComboBox st, string tp, string ssn, ComboBox sbfm, string fm)
        {
            frmdate = fdt;
            todate = tdt;
            // Not trimmed, unlike the sub-firm text, so it must match "ALL" or "COMPLETED" exactly
            // to take those branches.
            status = st.Text;
            type = tp;
            session = ssn;
            subfirm = sbfm.Text.Trim();
            firm = fm;
        }
        private void TAXCOLLECTIONFORM_Load(object sender, System.EventArgs e)
        {
            try
            {
                sno = "DEVLEOPED BY TELRONO - 0000000000";
                // Built before the status is rewritten to a code, so the title shows the word the
                // user chose, such as "COMPLETED", rather than "C".
                header = "TAX COLLECTION(" + status + ") FROM " + frmdate + " TO " + todate;
                if (type == "DETAILED")
                {
                    // A case-sensitive comparison: "All" would not match here and would fall
                    // through to the else branch, where it becomes "D".
                    if (status.Equals("ALL"))
                    {
                        // Orders by TH_No in natural order. It replaces the row's prefix with
                        // spaces of the same length, finds the first digit, sorts by the text
                        // before it, and then by the rest read as an integer. For TH_No "A1/7"
                        // with prefix "A1/": REPLACE gives "   7", PATINDEX gives 4, LEFT gives
                        // "A1/", and the converted key is 7. This puts "A1/7" before "A1/12", and
                        // the prefix's own digit is not mistaken for the number.
                        string q = "select TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_Date,TELRONO_TRIPHISTORY.TH_BillToId,TELRONO_TRIPHISTORY.TH_VehicleNo,TELRONO_TRIPHISTORY.TH_TDAYTRIP,TELRONO_TRIPHISTORY.TH_DAYTRIP,TELRONO_TRIPHISTORY.TH_CFT,TELRONO_TRIPHISTORY.TH_TOTALCFT,TELRONO_TRIPHISTORY.TH_RATE,TELRONO_TRIPHISTORY.TH_TAXCODE,TELRONO_TRIPHISTORY.TH_DISCPER,TELRONO_TRIPHISTORY.TH_DISCAMT,TELRONO_TRIPHISTORY.TH_AMOUNT,TELRONO_TRIPHISTORY.TH_TAX,TELRONO_TRIPHISTORY.TH_TAXAMT,TELRONO_TRIPHISTORY.TH_NONTAXAMT,TELRONO_TRIPHISTORY.TH_TAXPER,TELRONO_TRIPHISTORY.TH_SGSTPER,TELRONO_TRIPHISTORY.TH_SGSTAMT,TELRONO_TRIPHISTORY.TH_CGSTPER,TELRONO_TRIPHISTORY.TH_CGSTAMT,TELRONO_TRIPHISTORY.TH_CESSPER,TELRONO_TRIPHISTORY.TH_CESSAMT,TELRONO_TRIPHISTORY.TH_ROUNDOFF,TELRONO_TRIPHISTORY.TH_THStatus,TELRONO_TRIPHISTORY.Session,TELRONO_TRIPHISTORY.Firm from TELRONO_TRIPHISTORY where TELRONO_TRIPHISTORY.TH_Date between @FRMDATE and @TODATE and TELRONO_TRIPHISTORY.TH_Type=@TH_Type and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm order by LEFT(TELRONO_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_Prefix,SPACE(Len(TELRONO_TRIPHISTORY.TH_Prefix))))-1), CONVERT(INT,SUBSTRING(TELRONO_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_Prefix,SPACE(Len(TELRONO_TRIPHISTORY.TH_Prefix)))),LEN(TELRONO_TRIPHISTORY.TH_No)))";
                        da = new SqlDataAdapter(q, con);
                        // Convert.ToDateTime parses with the current culture; a string it cannot
                        // parse throws a FormatException, caught by the general handler below.
                        // BETWEEN includes both end dates.
                        da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(frmdate));
                        da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                        // Every branch fixes the type to SALE, so only sale entries are ever
                        // reported.
                        da.SelectCommand.Parameters.AddWithValue("@TH_Type", "SALE");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        // Fill opens the connection if it is closed and returns it to closed
                        // afterwards, so no explicit Open is needed.
                        da.Fill(dt);
                        // With no matching rows, no report source is set and the viewer stays
                        // empty, with no message to the user.
                        if (dt.Rows.Count > 0)
                        {
                            ReportDocument cryRpt = new ReportDocument();
                            // Loaded from a fixed absolute path; if the file is missing, Load
                            // throws and the general handler shows the message.
                            cryRpt.Load("C:\\SPMISCELLANEOUSREPORTS\\TAXCOLLECTIONREPORT.rpt");
                            cryRpt.SetDataSource(dt);
                            // These parameter names must match the parameters defined in the .rpt
                            // file, or SetParameterValue throws.
                            cryRpt.SetParameterValue("Date", header);
                            cryRpt.SetParameterValue("RPHEAD", rpheader);
                            cryRpt.SetParameterValue("FIRM", firm);
                            cryRpt.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = cryRpt;
                            // The viewer keeps using the report while the form is open, so it is
                            // closed and disposed only when the form closes. Each load that
                            // reaches this point adds one such handler.
                            this.FormClosed += (s, args) => { cryRpt.Close(); cryRpt.Dispose(); };
                        }
                    }
                    else
                    {
                        // Any status other than "COMPLETED" and "ALL", including an empty one, is
                        // treated as "D".
                        if (status.Equals("COMPLETED"))
                        {
                            status = "C";
                        }
                        else
                        {
                            status = "D";
                        }
                        // Same columns and natural TH_No ordering as the ALL query, with an extra
                        // TH_THStatus filter on the one-letter code.
                        string s = "select TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_Date,TELRONO_TRIPHISTORY.TH_BillToId,TELRONO_TRIPHISTORY.TH_VehicleNo,TELRONO_TRIPHISTORY.TH_TDAYTRIP,TELRONO_TRIPHISTORY.TH_DAYTRIP,TELRONO_TRIPHISTORY.TH_CFT,TELRONO_TRIPHISTORY.TH_TOTALCFT,TELRONO_TRIPHISTORY.TH_RATE,TELRONO_TRIPHISTORY.TH_TAXCODE,TELRONO_TRIPHISTORY.TH_DISCPER,TELRONO_TRIPHISTORY.TH_DISCAMT,TELRONO_TRIPHISTORY.TH_AMOUNT,TELRONO_TRIPHISTORY.TH_TAX,TELRONO_TRIPHISTORY.TH_TAXAMT,TELRONO_TRIPHISTORY.TH_NONTAXAMT,TELRONO_TRIPHISTORY.TH_TAXPER,TELRONO_TRIPHISTORY.TH_SGSTPER,TELRONO_TRIPHISTORY.TH_SGSTAMT,TELRONO_TRIPHISTORY.TH_CGSTPER,TELRONO_TRIPHISTORY.TH_CGSTAMT,TELRONO_TRIPHISTORY.TH_CESSPER,TELRONO_TRIPHISTORY.TH_CESSAMT,TELRONO_TRIPHISTORY.TH_ROUNDOFF,TELRONO_TRIPHISTORY.TH_THStatus,TELRONO_TRIPHISTORY.Session,TELRONO_TRIPHISTORY.Firm from TELRONO_TRIPHISTORY where TELRONO_TRIPHISTORY.TH_Date between @FRMDATE and @TODATE and TELRONO_TRIPHISTORY.TH_Type=@TH_Type and TELRONO_TRIPHISTORY.TH_THStatus=@TH_THStatus and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm order by LEFT(TELRONO_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_Prefix,SPACE(Len(TELRONO_TRIPHISTORY.TH_Prefix))))-1), CONVERT(INT,SUBSTRING(TELRONO_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_Prefix,SPACE(Len(TELRONO_TRIPHISTORY.TH_Prefix)))),LEN(TELRONO_TRIPHISTORY.TH_No)))";
                        da = new SqlDataAdapter(s, con);
                        da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(frmdate));
                        da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                        da.SelectCommand.Parameters.AddWithValue("@TH_Type", "SALE");
                        // Receives the code set just above, not the combo text.
                        da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", status);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        if (dt.Rows.Count > 0)
                        {
                            ReportDocument cryRpt = new ReportDocument();
                            cryRpt.Load("C:\\SPMISCELLANEOUSREPORTS\\TAXCOLLECTIONREPORT.rpt");
                            cryRpt.SetDataSource(dt);
                            cryRpt.SetParameterValue("Date", header);
                            cryRpt.SetParameterValue("RPHEAD", rpheader);
                            cryRpt.SetParameterValue("FIRM", firm);
                            cryRpt.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = cryRpt;
                            this.FormClosed += (s, args) => { cryRpt.Close(); cryRpt.Dispose(); };
                        }
                    }

                }
                else
                {
                    if (status.Equals("ALL"))
                    {
                        // Same query as the detailed ALL branch; only the report file loaded below
                        // differs.
                        string u = "select TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_Date,TELRONO_TRIPHISTORY.TH_BillToId,TELRONO_TRIPHISTORY.TH_VehicleNo,TELRONO_TRIPHISTORY.TH_TDAYTRIP,TELRONO_TRIPHISTORY.TH_DAYTRIP,TELRONO_TRIPHISTORY.TH_CFT,TELRONO_TRIPHISTORY.TH_TOTALCFT,TELRONO_TRIPHISTORY.TH_RATE,TELRONO_TRIPHISTORY.TH_TAXCODE,TELRONO_TRIPHISTORY.TH_DISCPER,TELRONO_TRIPHISTORY.TH_DISCAMT,TELRONO_TRIPHISTORY.TH_AMOUNT,TELRONO_TRIPHISTORY.TH_TAX,TELRONO_TRIPHISTORY.TH_TAXAMT,TELRONO_TRIPHISTORY.TH_NONTAXAMT,TELRONO_TRIPHISTORY.TH_TAXPER,TELRONO_TRIPHISTORY.TH_SGSTPER,TELRONO_TRIPHISTORY.TH_SGSTAMT,TELRONO_TRIPHISTORY.TH_CGSTPER,TELRONO_TRIPHISTORY.TH_CGSTAMT,TELRONO_TRIPHISTORY.TH_CESSPER,TELRONO_TRIPHISTORY.TH_CESSAMT,TELRONO_TRIPHISTORY.TH_ROUNDOFF,TELRONO_TRIPHISTORY.TH_THStatus,TELRONO_TRIPHISTORY.Session,TELRONO_TRIPHISTORY.Firm from TELRONO_TRIPHISTORY where TELRONO_TRIPHISTORY.TH_Date between @FRMDATE and @TODATE and TELRONO_TRIPHISTORY.TH_Type=@TH_Type and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm order by LEFT(TELRONO_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_Prefix,SPACE(Len(TELRONO_TRIPHISTORY.TH_Prefix))))-1), CONVERT(INT,SUBSTRING(TELRONO_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_Prefix,SPACE(Len(TELRONO_TRIPHISTORY.TH_Prefix)))),LEN(TELRONO_TRIPHISTORY.TH_No)))";
                        da = new SqlDataAdapter(u, con);
                        da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(frmdate));
                        da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                        da.SelectCommand.Parameters.AddWithValue("@TH_Type", "SALE");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        if (dt.Rows.Count > 0)
                        {
                            ReportDocument cryRpt = new ReportDocument();
                            // The non-detailed branches bind the same column set to the state
                            // layout instead of the detailed one.
                            cryRpt.Load("C:\\SPMISCELLANEOUSREPORTS\\TAXCOLLECTIONSTATEREPORT.rpt");
                            cryRpt.SetDataSource(dt);
                            cryRpt.SetParameterValue("Date", header);
                            cryRpt.SetParameterValue("RPHEAD", rpheader);
                            cryRpt.SetParameterValue("FIRM", firm);
                            cryRpt.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = cryRpt;
                            this.FormClosed += (s, args) => { cryRpt.Close(); cryRpt.Dispose(); };
                        }
                    }
                    else
                    {
                        if (status.Equals("COMPLETED"))
                        {
                            status = "C";
                        }
                        else
                        {
                            status = "D";
                        }
                        // Same filters as the detailed status branch, bound to the state layout.
                        string d = "select TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_Date,TELRONO_TRIPHISTORY.TH_BillToId,TELRONO_TRIPHISTORY.TH_VehicleNo,TELRONO_TRIPHISTORY.TH_TDAYTRIP,TELRONO_TRIPHISTORY.TH_DAYTRIP,TELRONO_TRIPHISTORY.TH_CFT,TELRONO_TRIPHISTORY.TH_TOTALCFT,TELRONO_TRIPHISTORY.TH_RATE,TELRONO_TRIPHISTORY.TH_TAXCODE,TELRONO_TRIPHISTORY.TH_DISCPER,TELRONO_TRIPHISTORY.TH_DISCAMT,TELRONO_TRIPHISTORY.TH_AMOUNT,TELRONO_TRIPHISTORY.TH_TAX,TELRONO_TRIPHISTORY.TH_TAXAMT,TELRONO_TRIPHISTORY.TH_NONTAXAMT,TELRONO_TRIPHISTORY.TH_TAXPER,TELRONO_TRIPHISTORY.TH_SGSTPER,TELRONO_TRIPHISTORY.TH_SGSTAMT,TELRONO_TRIPHISTORY.TH_CGSTPER,TELRONO_TRIPHISTORY.TH_CGSTAMT,TELRONO_TRIPHISTORY.TH_CESSPER,TELRONO_TRIPHISTORY.TH_CESSAMT,TELRONO_TRIPHISTORY.TH_ROUNDOFF,TELRONO_TRIPHISTORY.TH_THStatus,TELRONO_TRIPHISTORY.Session,TELRONO_TRIPHISTORY.Firm from TELRONO_TRIPHISTORY where TELRONO_TRIPHISTORY.TH_Date between @FRMDATE and @TODATE and TELRONO_TRIPHISTORY.TH_Type=@TH_Type and TELRONO_TRIPHISTORY.TH_THStatus=@TH_THStatus and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm order by LEFT(TELRONO_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_Prefix,SPACE(Len(TELRONO_TRIPHISTORY.TH_Prefix))))-1), CONVERT(INT,SUBSTRING(TELRONO_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_Prefix,SPACE(Len(TELRONO_TRIPHISTORY.TH_Prefix)))),LEN(TELRONO_TRIPHISTORY.TH_No)))";
                        da = new SqlDataAdapter(d, con);
                        da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(frmdate));
                        da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                        da.SelectCommand.Parameters.AddWithValue("@TH_Type", "SALE");
                        da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", status);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dt = new DataTable();
                        da.Fill(dt);
                        if (dt.Rows.Count > 0)
                        {
                            ReportDocument cryRpt = new ReportDocument();
                            cryRpt.Load("C:\\SPMISCELLANEOUSREPORTS\\TAXCOLLECTIONSTATEREPORT.rpt");
                            cryRpt.SetDataSource(dt);
                            cryRpt.SetParameterValue("Date", header);
                            cryRpt.SetParameterValue("RPHEAD", rpheader);
                            cryRpt.SetParameterValue("FIRM", firm);
                            cryRpt.SetParameterValue("SNO", sno);
                            crystalReportViewer1.ReportSource = cryRpt;
                            this.FormClosed += (s, args) => { cryRpt.Close(); cryRpt.Dispose(); };
                        }
                    }
                }

            }
            catch (SqlException ex)
            {
                // Also receives database-side errors from the query itself, such as a TH_No whose
                // text after its first digit fails the integer conversion in the ORDER BY.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                // Covers date parsing failures and report loading or parameter errors; the form
                // still opens, with an empty viewer.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs whether or not the query succeeded; closing a connection that is already
                // closed has no effect.
                con.Close();
            }
        }
        private void TAXCOLLECTIONFORM_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {

            // KeyPreview is set in InitializeComponent, so the form receives Escape even while the
            // viewer has focus.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
        /// <summary>
        /// Disposes the designer-created components; the report document itself is released by the
        /// FormClosed handler added in Load.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TAXCOLLECTIONFORM));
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
            this.crystalReportViewer1.Size = new System.Drawing.Size(438, 327);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // TAXCOLLECTIONFORM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(438, 327);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "TAXCOLLECTIONFORM";
            this.Text = "TAX COLLECTION REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.TAXCOLLECTIONFORM_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TAXCOLLECTIONFORM_KeyDown);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
