/*
 * Displays a sale report. A caller first passes filter values through DATA, then shows the form.
 * Load reads rows of type SALE from the trip history table for the chosen date range, session,
 * sub-firm and firm, optionally narrowed by a status code, and binds them with header parameters
 * to a report document shown in the viewer. If no rows match, the viewer stays empty. Escape
 * closes the form, and the report document is closed and disposed when the form closes.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace SALEPURCHASEMINIAPPLICATION.REPORT
{
    public partial class SALEREPORTFORM : Form
    {
        #region DECLARATION PART
        /// <summary>
        /// This form's own connection, built in the constructor from the data-access helper's
        /// connection string and handed to each adapter in Load.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        DataTable dt;
        /// <summary>
        /// Only rpheader is initialised, to an empty string, and it is passed unchanged as the
        /// RPHeader parameter; the other fields stay null until DATA or Load sets them.
        /// </summary>
        string frmdate, todate, status, session, subfirm, firm,sno,header,rpheader="";
        #endregion

        #region SALEREPORTFORM CONSTRUCTOR
        public SALEREPORTFORM()
        {
            // CreateConnection runs before dlac.SqlCon is read for its connection string.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        #endregion
        #region DATA METHOD
        /// <summary>
        /// Must be called before the form loads, because Load reads these fields; if it is skipped,
        /// status is null and status.Equals throws, which the general catch shows in a message box.
        /// </summary>
        public void DATA(String fdt, String tdt, ComboBox st, String ssn, ComboBox sbfm, String fm)
        {
            frmdate = fdt;
            todate = tdt;
            // Status is taken untrimmed, so it must exactly match ALL or COMPLETED to take those
            // branches, while the sub-firm text below is trimmed.
            status = st.Text;
            session = ssn;
            subfirm = sbfm.Text.Trim();
            firm = fm;
        }
        #endregion
        #region SALEREPORTFORM LOAD EVENT
        private void SALEREPORTFORM_Load(object sender, EventArgs e)
        {
            try
            {
                sno = "DEVLEOPED BY TELRONO - 5550100123";
                // The header is built before status is rewritten to a code below, so the report
                // shows the selected text, e.g. SALE(COMPLETED) FROM 01/04/2023 TO 31/03/2024.
                header = "SALE(" + status + ") FROM " + frmdate + " TO " + todate;
                // ALL skips the status filter entirely; the other branch adds a TH_THStatus
                // condition.
                if (status.Equals("ALL"))
                {
                    // The ORDER BY splits TH_No into a leading text part and a numeric part.
                    // TH_Prefix is first replaced by spaces of the same length, so digits inside
                    // the prefix are skipped. For prefix S1/ and number S1/12, the search gives "
                    // 12" and the first digit is at position 4. The text part is S1/ and the
                    // numeric part is 12, so S1/2 sorts before S1/12. A remainder that is not all
                    // digits makes CONVERT fail, raising a SqlException.
                    String qu = "select TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_Date,TELRONO_TRIPHISTORY.TH_BillToId,TELRONO_TRIPHISTORY.TH_BillToName,TELRONO_TRIPHISTORY.TH_VehicleNo,TELRONO_TRIPHISTORY.TH_TDAYTRIP,TELRONO_TRIPHISTORY.TH_DAYTRIP,TELRONO_TRIPHISTORY.TH_CFT,TELRONO_TRIPHISTORY.TH_TOTALCFT,TELRONO_TRIPHISTORY.TH_RATE,TELRONO_TRIPHISTORY.TH_TAXCODE,TELRONO_TRIPHISTORY.TH_DISCPER,TELRONO_TRIPHISTORY.TH_DISCAMT,TELRONO_TRIPHISTORY.TH_AMOUNT,TELRONO_TRIPHISTORY.TH_TAX,TELRONO_TRIPHISTORY.TH_TAXAMT,TELRONO_TRIPHISTORY.TH_NONTAXAMT,TELRONO_TRIPHISTORY.TH_TAXPER,TELRONO_TRIPHISTORY.TH_SGSTPER,TELRONO_TRIPHISTORY.TH_SGSTAMT,TELRONO_TRIPHISTORY.TH_CGSTPER,TELRONO_TRIPHISTORY.TH_CGSTAMT,TELRONO_TRIPHISTORY.TH_CESSPER,TELRONO_TRIPHISTORY.TH_CESSAMT,TELRONO_TRIPHISTORY.TH_ROUNDOFF,TELRONO_TRIPHISTORY.TH_ISTDS,TELRONO_TRIPHISTORY.TH_TDSPER,TELRONO_TRIPHISTORY.TH_TDSAMT,TELRONO_TRIPHISTORY.TH_GROSSAMOUNT,TELRONO_TRIPHISTORY.TH_TDSROUNDOFF,TELRONO_TRIPHISTORY.TH_THStatus,TELRONO_TRIPHISTORY.Session,TELRONO_TRIPHISTORY.Firm from TELRONO_TRIPHISTORY where TELRONO_TRIPHISTORY.TH_Date between @FRMDATE and @TODATE and TELRONO_TRIPHISTORY.TH_Type=@TH_Type and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm order by LEFT(TELRONO_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_Prefix,SPACE(Len(TELRONO_TRIPHISTORY.TH_Prefix))))-1), CONVERT(INT,SUBSTRING(TELRONO_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_Prefix,SPACE(Len(TELRONO_TRIPHISTORY.TH_Prefix)))),LEN(TELRONO_TRIPHISTORY.TH_No)))";
                    da = new SqlDataAdapter(qu, con);
                    // Convert.ToDateTime parses with the current culture; an unparsable date
                    // throws and is caught by the general handler.
                    da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(frmdate));
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                    da.SelectCommand.Parameters.AddWithValue("@TH_Type", "SALE");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    // Fill opens and closes the connection itself when it is closed.
                    da.Fill(dt);

                    if (dt.Rows.Count > 0)
                    {
                        // The report file is loaded from a fixed path, so the report must exist
                        // there on every machine running this form.
                        ReportDocument cryRpt = new ReportDocument();
                        cryRpt.Load(@"C:\SPMISCELLANEOUSREPORTS\SALEREPORT.rpt");
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("HEADER", header);
                        cryRpt.SetParameterValue("RPHeader", rpheader);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("SUBFIRM", subfirm);
                        cryRpt.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = cryRpt;
                        // The viewer keeps using the document while the form is open, so it is
                        // released only when the form closes.
                        this.FormClosed += (s, args) => { cryRpt.Close(); cryRpt.Dispose(); };
                    }
                }
                else
                {
                    // Any status other than ALL or COMPLETED maps to D.
                    if (status.Equals("COMPLETED"))
                    {
                        status = "C";
                    }
                    else
                    {
                        status = "D";
                    }
                    String que = "select TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_Date,TELRONO_TRIPHISTORY.TH_BillToId,TELRONO_TRIPHISTORY.TH_BillToName,TELRONO_TRIPHISTORY.TH_VehicleNo,TELRONO_TRIPHISTORY.TH_TDAYTRIP,TELRONO_TRIPHISTORY.TH_DAYTRIP,TELRONO_TRIPHISTORY.TH_CFT,TELRONO_TRIPHISTORY.TH_TOTALCFT,TELRONO_TRIPHISTORY.TH_RATE,TELRONO_TRIPHISTORY.TH_TAXCODE,TELRONO_TRIPHISTORY.TH_DISCPER,TELRONO_TRIPHISTORY.TH_DISCAMT,TELRONO_TRIPHISTORY.TH_AMOUNT,TELRONO_TRIPHISTORY.TH_TAX,TELRONO_TRIPHISTORY.TH_TAXAMT,TELRONO_TRIPHISTORY.TH_NONTAXAMT,TELRONO_TRIPHISTORY.TH_TAXPER,TELRONO_TRIPHISTORY.TH_SGSTPER,TELRONO_TRIPHISTORY.TH_SGSTAMT,TELRONO_TRIPHISTORY.TH_CGSTPER,TELRONO_TRIPHISTORY.TH_CGSTAMT,TELRONO_TRIPHISTORY.TH_CESSPER,TELRONO_TRIPHISTORY.TH_CESSAMT,TELRONO_TRIPHISTORY.TH_ROUNDOFF,TELRONO_TRIPHISTORY.TH_ISTDS,TELRONO_TRIPHISTORY.TH_TDSPER,TELRONO_TRIPHISTORY.TH_TDSAMT,TELRONO_TRIPHISTORY.TH_GROSSAMOUNT,TELRONO_TRIPHISTORY.TH_TDSROUNDOFF,TELRONO_TRIPHISTORY.TH_THStatus,TELRONO_TRIPHISTORY.Session,TELRONO_TRIPHISTORY.Firm from TELRONO_TRIPHISTORY where TELRONO_TRIPHISTORY.TH_Date between @FRMDATE and @TODATE and TELRONO_TRIPHISTORY.TH_Type=@TH_Type and TELRONO_TRIPHISTORY.TH_THStatus=@TH_THStatus and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm order by LEFT(TELRONO_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_Prefix,SPACE(Len(TELRONO_TRIPHISTORY.TH_Prefix))))-1), CONVERT(INT,SUBSTRING(TELRONO_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_Prefix,SPACE(Len(TELRONO_TRIPHISTORY.TH_Prefix)))),LEN(TELRONO_TRIPHISTORY.TH_No)))";
                    da = new SqlDataAdapter(que, con);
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
                        cryRpt.Load(@"C:\SPMISCELLANEOUSREPORTS\SALEREPORT.rpt");
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("HEADER", header);
                        cryRpt.SetParameterValue("RPHeader", rpheader);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("SUBFIRM", subfirm);
                        cryRpt.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = cryRpt;
                        this.FormClosed += (s, args) => { cryRpt.Close(); cryRpt.Dispose(); };
                    }
                }
            }
            catch (SqlException ex)
            {
                // SQL errors, including a failed numeric conversion in the sort, are shown to the
                // user and the form stays open with an empty viewer.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs on every path, including after an exception or an empty result.
                con.Close();
            }
        }
        #endregion

        #region SALEREPORTFORM KEYDOWN EVENT
        /// <summary>
        /// Escape is caught here because KeyPreview is enabled in the designer, so the form sees
        /// keys before the viewer does.
        /// </summary>
        private void SALEREPORTFORM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
        #endregion
    }
}
