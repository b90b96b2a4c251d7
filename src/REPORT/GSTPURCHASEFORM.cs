/*
 * Shows the month's GST input-tax register of completed purchases in the report viewer. GSTPURDATA
 * stores the caller's month, year, supplier, session, sub-firm and firm in fields. The Load
 * handler then runs one grouped query with those values, binds the rows to the report file and
 * sets the header and firm parameters. If no rows match, the viewer stays blank and no message
 * appears. Query or report errors show in a message box and leave the form open.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION.REPORT
{
    /// <summary>
    /// GST input-tax register of one month, as GSTPURCHASETOEXCELTWO shows it in its grid, through
    /// the report viewer. GSTPURDATA must be called before Show.
    /// </summary>
    public partial class GSTPURCHASEFORM : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        DataTable dt;
        string month, monthname, year, supplierid, session, subfirm, firm;

        public GSTPURCHASEFORM()
        {
            // The form keeps its own SqlConnection, built from the connection string that
            // DataLAccess holds after CreateConnection.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Reads the control texts once, when it is called, so later edits to those controls do not
        /// reach the report. purmon must be the month number that the query compares with
        /// datePart(mm,...). The month combo's text appears only in the header.
        /// </summary>
        public void GSTPURDATA(string purmon, ComboBox cmbpurmon, ComboBox puryear, TextBox suppid, string ssn, ComboBox subfm, string firm)
        {
            month = purmon;
            monthname = cmbpurmon.Text.Trim();
            year = puryear.Text.Trim();
            supplierid = suppid.Text.Trim();
            session = ssn;
            subfirm = subfm.Text.Trim();
            this.firm = firm;
        }

        private void GSTPURCHASEFORM_Load(object sender, EventArgs e)
        {
            try
            {
                // The columns of GSTPURCHASETOEXCELTWO's query; an empty supplier id takes every supplier.
                string sql = "select PCSNP_PARTYMASTER.PartyName,PCSNP_PARTYMASTER.GSTIN,PCSNP_TRIPHISTORY.TH_InwardInvoiceNo,PCSNP_TRIPHISTORY.TH_Date," +
                    "SUM(PCSNP_TRIPHISTORY.TH_NONTAXAMT) as TH_NONTAXAMT,SUM(PCSNP_TRIPHISTORY.TH_TAXAMT) as TH_TAXAMT," +
                    "CASE WHEN PCSNP_TRIPHISTORY.TH_CGSTPER='0.00' then '' else CAST(PCSNP_TRIPHISTORY.TH_CGSTPER as varchar) end as TH_CGSTPER,SUM(PCSNP_TRIPHISTORY.TH_CGSTAMT) as TH_CGSTAMT," +
                    "CASE WHEN PCSNP_TRIPHISTORY.TH_SGSTPER='0.00' then ' ' else CAST(PCSNP_TRIPHISTORY.TH_SGSTPER as varchar) end as TH_SGSTPER,SUM(PCSNP_TRIPHISTORY.TH_SGSTAMT) as TH_SGSTAMT," +
                    "CASE WHEN PCSNP_TRIPHISTORY.TH_SGSTPER='0.00' then CASE WHEN PCSNP_TRIPHISTORY.TH_TAXCODE='NT' then ' ' else REPLACE(PCSNP_TRIPHISTORY.TH_TAXCODE,'IGST','') end else ' ' end as TH_IGSTPER," +
                    "CASE WHEN PCSNP_TRIPHISTORY.TH_SGSTPER='0.00' then SUM(PCSNP_TRIPHISTORY.TH_TAX) else 0.00 end as TH_IGSTAMT," +
                    "CASE WHEN PCSNP_TRIPHISTORY.TH_SGSTPER='0.00' then SUM(PCSNP_TRIPHISTORY.TH_TAX) else SUM(PCSNP_TRIPHISTORY.TH_SGSTAMT+PCSNP_TRIPHISTORY.TH_CGSTAMT) end as TH_TOTALGST," +
                    "CASE WHEN PCSNP_TRIPHISTORY.TH_SGSTPER='0.00' then SUM(PCSNP_TRIPHISTORY.TH_TAXAMT+PCSNP_TRIPHISTORY.TH_NONTAXAMT+PCSNP_TRIPHISTORY.TH_TAX) else SUM(PCSNP_TRIPHISTORY.TH_TAXAMT+PCSNP_TRIPHISTORY.TH_NONTAXAMT+PCSNP_TRIPHISTORY.TH_SGSTAMT+PCSNP_TRIPHISTORY.TH_CGSTAMT) end as TH_GROSSTOTAL " +
                    "from PCSNP_TRIPHISTORY INNER JOIN PCSNP_PARTYMASTER on PCSNP_TRIPHISTORY.TH_BillToId=PCSNP_PARTYMASTER.PartyId " +
                    "where datePart(mm,PCSNP_TRIPHISTORY.TH_ENTRYDATE)=@Month and datePart(yyyy,PCSNP_TRIPHISTORY.TH_ENTRYDATE)=@Year and (@TH_BillToId='' or PCSNP_TRIPHISTORY.TH_BillToId=@TH_BillToId) and " +
                    "PCSNP_TRIPHISTORY.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm " +
                    "GROUP BY PCSNP_PARTYMASTER.PartyName,PCSNP_PARTYMASTER.GSTIN,PCSNP_TRIPHISTORY.TH_Prefix,PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_InwardInvoiceNo,PCSNP_TRIPHISTORY.TH_Date,PCSNP_TRIPHISTORY.TH_TAXCODE,PCSNP_TRIPHISTORY.TH_CGSTPER,PCSNP_TRIPHISTORY.TH_SGSTPER " +
                    "order by PCSNP_TRIPHISTORY.TH_Date,LEFT(PCSNP_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_Prefix,SPACE(Len(PCSNP_TRIPHISTORY.TH_Prefix))))-1), CONVERT(INT,SUBSTRING(PCSNP_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_Prefix,SPACE(Len(PCSNP_TRIPHISTORY.TH_Prefix)))),LEN(PCSNP_TRIPHISTORY.TH_No)))";
                // The grouping includes prefix, number, invoice, date, tax code and both rates, so
                // each row is one bill and tax-rate pair. A row with SGST rate 0.00 is treated as
                // IGST: its rate is the tax code with 'IGST' removed, so IGST18 gives 18 and NT
                // gives a blank. Its TH_TAX is used as IGST, as total GST and as part of the
                // gross. Rows sort by date, then by TH_No's text before the first digit that
                // follows the prefix, then by the rest as an integer, so with prefix PB, PB2
                // precedes PB12.
                da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@Month", month);
                da.SelectCommand.Parameters.AddWithValue("@Year", year);
                da.SelectCommand.Parameters.AddWithValue("@TH_BillToId", supplierid);
                // Only purchases in status C enter the register.
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "PURCHASE");
                da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    CrystalDecisions.CrystalReports.Engine.ReportDocument csrprt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    // The report file is read from a fixed local path, and its fields are bound to
                    // the columns named in the query.
                    csrprt.Load(@"C:\SPMISCELLANEOUSREPORTS\GSTPURCHASEREPORT.rpt");
                    csrprt.SetDataSource(dt);
                    csrprt.SetParameterValue("HEADER", "GST INPUT TAX REPORT - MONTH : " + monthname + " " + year);
                    csrprt.SetParameterValue("FIRM", firm);
                    csrprt.SetParameterValue("SUBFIRM", subfirm);
                    crystalReportViewer1.ReportSource = csrprt;
                    // The document stays open for as long as the viewer shows it and is released
                    // when the form closes.
                    this.FormClosed += (s, args) => { csrprt.Close(); csrprt.Dispose(); };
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
                // Fill opens and closes the connection itself, and Close on a closed connection
                // does nothing, so this line is harmless on every path.
                con.Close();
            }
        }

        private void GSTPURCHASEFORM_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in the designer, so Escape reaches this handler even while the
            // viewer has focus.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
    }
}
