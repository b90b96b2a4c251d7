/*
 * Builds a monthly GST purchase report for one firm and shows it in a grid. On load it reads the
 * date, session and organization from the owning LOGIN form, fills the year list from the session,
 * and binds the firm list. On OK it turns the month name into a number and loads the firm's
 * contact details. It then runs one of two grouped queries over PCSNP_TRIPHISTORY joined to
 * PCSNP_PARTYMASTER, binds the rows and sums the amount columns into the total fields. The load
 * handler must run first, because the query parameters use the session and organization it stores.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;

namespace SALEPURCHASEMINIAPPLICATION
{
    public partial class GSTPURCHASETOEXCELTWO : Form
    {
        /// <summary>
        /// Starts as an empty connection; the constructor replaces it with one built from the
        /// DataLAccess connection string.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlCommand cmd;
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds, dsCMPINFO;
        ToolTip toolTip = new ToolTip();
        string date, organization, session;
        /// <summary>
        /// Contact details of the selected firm, refreshed on each OK click and reset to empty
        /// strings when the firm is not found.
        /// </summary>
        string phno = "", mobno = "", emailid = "", gstinno = "", cstno = "";
        /// <summary>
        /// Holds the chosen month as its number in text, such as "3" for March, and is placed
        /// straight into the report query text.
        /// </summary>
        string month = "0", pvtype = "", statetype = "";
        /// <summary>
        /// Running sums of the grid's amount columns; btnOK_Click resets them to zero before each
        /// pass so repeated clicks do not add up.
        /// </summary>
        double totalnontaxamt, totaltaxamt, totalcgst, totalsgst, totaligst, totalgst, grosstotal;
        /// <summary>
        /// Next serial number written into grid column 0; restarts at 1 on every OK click.
        /// </summary>
        int row = 1;

        private IContainer components;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripClose;
        private ToolStripButton toolStripNew;
        private ToolStripButton toolStripAlert;
        private ToolStripButton toolStripPrint;
        private Label label44;
        private ComboBox cmbFIRM;
        private Button btnCLOSE;
        private Button btnOK;
        private Label label2;
        private Label label1;
        private ComboBox cmbMonth;
        private ComboBox cmbYear;
        /// <summary>
        /// The report grid's columns are addressed by index in btnOK_Click: column 0 holds the
        /// serial number and columns 1 to 14 are bound to query fields.
        /// </summary>
        private DataGridView dgvPURCHASEREPORT;
        private Button btnEXPORTTOEXCEL;
        public TextBox txtSUPPLIERID;
        public TextBox txtSUPPLIERNAME;
        private Label label4;
        private DataGridView dgvSupplierList;
        private Button btnEXPORTTOPDF;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column10;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column11;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Column12;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn Column13;
        private DataGridViewTextBoxColumn Column14;
        private DataGridViewTextBoxColumn Column15;
        private DataGridViewTextBoxColumn Column9;

        /// <summary>
        /// CreateConnection must run before SqlCon is read; con is then a separate SqlConnection
        /// that reuses only its connection string.
        /// </summary>
        public GSTPURCHASETOEXCELTWO()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Throws if the owner is not a LOGIN form or there is no owner; the generic handler shows
        /// the message and the form stays open without defaults.
        /// </summary>
        private void GSTSALEREPORT_Load(object sender, EventArgs e)
        {
            try
            {
                LOGIN parent = (LOGIN)this.Owner;
                date = parent.label9.Text; session = parent.label13.Text;
                // Keeps the text after the first "->" in the owner's title, so "MAIN->ABC" gives
                // "ABC"; without "->" IndexOf is -1 and only the first character is dropped.
                organization = parent.Text.Substring(parent.Text.IndexOf("->") + 2);
                this.Text = "GST PURCHASE TO EXCEL->" + organization;
                // For a session "X-Y", session1 is the text before the last '-' and session2 the
                // text after the first '-', so it gives X and Y. A session with no '-' makes
                // Substring throw, and the catch shows the error.
                string session1 = session.Substring(0, session.LastIndexOf('-')), session2 = session.Substring(session.IndexOf('-')+1);
                // The year list offers only the two years of the session and defaults to the
                // first.
                cmbYear.Items.Add(session1); cmbYear.Items.Add(session2); cmbYear.Text = session1;

                // Binding runs before the default firm is set below, so its SelectedIndex = -1
                // does not clear that default.
                BINDCOMPANY();

                // Only the first organization with User_Level 'T' is used. Setting Text on the
                // bound combo shows that name, whether or not it matches a listed firm.
                string sql = "select Organization_Name from PCSNP_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(sql, con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ORGANIZATION");
                if (ds.Tables["PCSNP_ORGANIZATION"].Rows.Count > 0)
                { cmbFIRM.Text = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Organization_Name"].ToString(); }

                // Resizes and moves the supplier grid at run time, overriding its designer size
                // and position.
                dgvSupplierList.Size = new System.Drawing.Size(1170, 566);
                dgvSupplierList.Location = new System.Drawing.Point(116, 117);
                
                this.ActiveControl = cmbFIRM;
            }
            catch (SqlException ex){ MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }
        /// <summary>
        /// Fills cmbFIRM from PCSNP_FIRM. When the table has no rows the combo is left unbound.
        /// SqlDataAdapter.Fill opens a closed connection itself and closes it again, so the Close
        /// in finally does no harm to later calls.
        /// </summary>
        private void BINDCOMPANY()
        {
            try
            {
                string sql = "select Organization_Name from PCSNP_FIRM";
                da = new SqlDataAdapter(sql, con);
                dsCMPINFO = new DataSet();
                da.Fill(dsCMPINFO, "PCSNP_FIRM");
                if (dsCMPINFO.Tables["PCSNP_FIRM"].Rows.Count > 0)
                {
                    cmbFIRM.DataSource = dsCMPINFO.Tables["PCSNP_FIRM"];
                    cmbFIRM.DisplayMember = "Organization_Name";
                    // Clears the automatic selection of the first row, so the combo starts blank
                    // until a name is set.
                    cmbFIRM.SelectedIndex = -1;
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { con.Close(); }
        }

        /// <summary>
        /// Loads the firm details, runs the report query for the chosen month, year, firm and
        /// optional supplier, binds the result and recomputes the serial numbers and totals.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The text must be a full month name in the current culture: "March" parses to
                // month 3, stored as "3". Empty or short names throw FormatException, reported by
                // the generic handler.
                month = DateTime.ParseExact(cmbMonth.Text.Trim(), "MMMM", System.Globalization.CultureInfo.CurrentCulture).Month.ToString();

                // Looks up the firm by its displayed name and uses only the first matching row.
                // The DataSet table name is just a label for the result.
                string sql = "select Phone_No,Mobile_No,Email_Id,TIN_No,CST_No from PCSNP_FIRM where Organization_Name=@Organization_Name";
                da = new SqlDataAdapter(sql, con); da.SelectCommand.Parameters.AddWithValue("@Organization_Name", cmbFIRM.Text.Trim());
                ds = new DataSet(); da.Fill(ds, "PCSNP_ORGANIZATION");
                if (ds.Tables["PCSNP_ORGANIZATION"].Rows.Count > 0)
                {
                    phno = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Phone_No"].ToString(); mobno = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Mobile_No"].ToString(); emailid = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Email_Id"].ToString();
                    gstinno = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["TIN_No"].ToString(); cstno = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["CST_No"].ToString();
                }
                else { phno = mobno = emailid = gstinno = cstno = ""; }

                // Clears the previous binding first, so an empty result does not leave the last
                // report showing.
                dgvPURCHASEREPORT.DataSource = null;
                string sqlquery = "";
                // An empty supplier ID reports every supplier; otherwise the second query adds a
                // TH_BillToId filter.
                if (string.IsNullOrEmpty(txtSUPPLIERID.Text.Trim()))
                {
                    // Makes one row per party, invoice (prefix, number, inward number, date), tax
                    // code and CGST/SGST rate. A zero CGST or SGST rate is shown as blank text. A
                    // zero SGST rate marks an IGST row: its rate is the tax code with 'IGST'
                    // removed (blank for 'NT'), its IGST and total GST are the summed TH_TAX, and
                    // gross is taxable + non-taxable + TH_TAX. Otherwise IGST is 0 and total GST
                    // is CGST + SGST: taxable 1000 with CGST 90 and SGST 90 gives 180 GST and a
                    // 1180 gross. Rows sort by date, then by bill number (below).
                    sqlquery = "select PCSNP_PARTYMASTER.PartyName,PCSNP_PARTYMASTER.GSTIN,PCSNP_TRIPHISTORY.TH_InwardInvoiceNo,PCSNP_TRIPHISTORY.TH_Date," +
                        "SUM(PCSNP_TRIPHISTORY.TH_NONTAXAMT) as TH_NONTAXAMT,SUM(PCSNP_TRIPHISTORY.TH_TAXAMT) as TH_TAXAMT," +
                        "CASE WHEN PCSNP_TRIPHISTORY.TH_CGSTPER='0.00' then '' else CAST(PCSNP_TRIPHISTORY.TH_CGSTPER as varchar) end as TH_CGSTPER,SUM(PCSNP_TRIPHISTORY.TH_CGSTAMT) as TH_CGSTAMT," +
                        "CASE WHEN PCSNP_TRIPHISTORY.TH_SGSTPER='0.00' then ' ' else CAST(PCSNP_TRIPHISTORY.TH_SGSTPER as varchar) end as TH_SGSTPER,SUM(PCSNP_TRIPHISTORY.TH_SGSTAMT) as TH_SGSTAMT," +
                        "CASE WHEN PCSNP_TRIPHISTORY.TH_SGSTPER='0.00' then CASE WHEN PCSNP_TRIPHISTORY.TH_TAXCODE='NT' then ' ' else REPLACE(PCSNP_TRIPHISTORY.TH_TAXCODE,'IGST','') end else ' ' end as TH_IGSTPER," +
                        "CASE WHEN PCSNP_TRIPHISTORY.TH_SGSTPER='0.00' then SUM(PCSNP_TRIPHISTORY.TH_TAX) else 0.00 end as TH_IGSTAMT," +
                        "CASE WHEN PCSNP_TRIPHISTORY.TH_SGSTPER='0.00' then SUM(PCSNP_TRIPHISTORY.TH_TAX) else SUM(PCSNP_TRIPHISTORY.TH_SGSTAMT+PCSNP_TRIPHISTORY.TH_CGSTAMT) end as TH_TOTALGST," +
                        "CASE WHEN PCSNP_TRIPHISTORY.TH_SGSTPER='0.00' then SUM(PCSNP_TRIPHISTORY.TH_TAXAMT+PCSNP_TRIPHISTORY.TH_NONTAXAMT+PCSNP_TRIPHISTORY.TH_TAX) else SUM(PCSNP_TRIPHISTORY.TH_TAXAMT+PCSNP_TRIPHISTORY.TH_NONTAXAMT+PCSNP_TRIPHISTORY.TH_SGSTAMT+PCSNP_TRIPHISTORY.TH_CGSTAMT) end as TH_GROSSTOTAL " +
                        " from PCSNP_TRIPHISTORY INNER JOIN PCSNP_PARTYMASTER on PCSNP_TRIPHISTORY.TH_BillToId=PCSNP_PARTYMASTER.PartyId " +
                        "where datePart(mm,PCSNP_TRIPHISTORY.TH_ENTRYDATE)='"+month+"' and datePart(yyyy,PCSNP_TRIPHISTORY.TH_ENTRYDATE)=@Year and " +
                        "PCSNP_TRIPHISTORY.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm GROUP BY PCSNP_PARTYMASTER.PartyName,PCSNP_PARTYMASTER.GSTIN,PCSNP_TRIPHISTORY.TH_Prefix,PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_InwardInvoiceNo,PCSNP_TRIPHISTORY.TH_Date,PCSNP_TRIPHISTORY.TH_TAXCODE,PCSNP_TRIPHISTORY.TH_CGSTPER,PCSNP_TRIPHISTORY.TH_SGSTPER order by PCSNP_TRIPHISTORY.TH_Date,LEFT(PCSNP_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_Prefix,SPACE(Len(PCSNP_TRIPHISTORY.TH_Prefix))))-1), CONVERT(INT,SUBSTRING(PCSNP_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_Prefix,SPACE(Len(PCSNP_TRIPHISTORY.TH_Prefix)))),LEN(PCSNP_TRIPHISTORY.TH_No)))";
                }
                else
                {
                    // Same query as above, limited to the supplier in txtSUPPLIERID. The ORDER BY
                    // splits TH_No after masking the prefix with spaces. For prefix "PB" and
                    // number "PB12", the first digit is at position 3, so it sorts by "PB" then by
                    // 12 as an integer, which puts 2 before 10. The part after the first digit
                    // must be numeric for CONVERT to succeed.
                    sqlquery = "select PCSNP_PARTYMASTER.PartyName,PCSNP_PARTYMASTER.GSTIN,PCSNP_TRIPHISTORY.TH_InwardInvoiceNo,PCSNP_TRIPHISTORY.TH_Date," +
                        "SUM(PCSNP_TRIPHISTORY.TH_NONTAXAMT) as TH_NONTAXAMT,SUM(PCSNP_TRIPHISTORY.TH_TAXAMT) as TH_TAXAMT," +
                        "CASE WHEN PCSNP_TRIPHISTORY.TH_CGSTPER='0.00' then '' else CAST(PCSNP_TRIPHISTORY.TH_CGSTPER as varchar) end as TH_CGSTPER,SUM(PCSNP_TRIPHISTORY.TH_CGSTAMT) as TH_CGSTAMT," +
                        "CASE WHEN PCSNP_TRIPHISTORY.TH_SGSTPER='0.00' then ' ' else CAST(PCSNP_TRIPHISTORY.TH_SGSTPER as varchar) end as TH_SGSTPER,SUM(PCSNP_TRIPHISTORY.TH_SGSTAMT) as TH_SGSTAMT," +
                        "CASE WHEN PCSNP_TRIPHISTORY.TH_SGSTPER='0.00' then CASE WHEN PCSNP_TRIPHISTORY.TH_TAXCODE='NT' then ' ' else REPLACE(PCSNP_TRIPHISTORY.TH_TAXCODE,'IGST','') end else ' ' end as TH_IGSTPER," +
                        "CASE WHEN PCSNP_TRIPHISTORY.TH_SGSTPER='0.00' then SUM(PCSNP_TRIPHISTORY.TH_TAX) else 0.00 end as TH_IGSTAMT," +
                        "CASE WHEN PCSNP_TRIPHISTORY.TH_SGSTPER='0.00' then SUM(PCSNP_TRIPHISTORY.TH_TAX) else SUM(PCSNP_TRIPHISTORY.TH_SGSTAMT+PCSNP_TRIPHISTORY.TH_CGSTAMT) end as TH_TOTALGST," +
                        "CASE WHEN PCSNP_TRIPHISTORY.TH_SGSTPER='0.00' then SUM(PCSNP_TRIPHISTORY.TH_TAXAMT+PCSNP_TRIPHISTORY.TH_NONTAXAMT+PCSNP_TRIPHISTORY.TH_TAX) else SUM(PCSNP_TRIPHISTORY.TH_TAXAMT+PCSNP_TRIPHISTORY.TH_NONTAXAMT+PCSNP_TRIPHISTORY.TH_SGSTAMT+PCSNP_TRIPHISTORY.TH_CGSTAMT) end as TH_GROSSTOTAL " +
                        " from PCSNP_TRIPHISTORY INNER JOIN PCSNP_PARTYMASTER on PCSNP_TRIPHISTORY.TH_BillToId=PCSNP_PARTYMASTER.PartyId " +
                        "where datePart(mm,PCSNP_TRIPHISTORY.TH_ENTRYDATE)='" + month + "' and datePart(yyyy,PCSNP_TRIPHISTORY.TH_ENTRYDATE)=@Year and " +
                        "PCSNP_TRIPHISTORY.TH_BillToId=@TH_BillToId and PCSNP_TRIPHISTORY.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm GROUP BY PCSNP_PARTYMASTER.PartyName,PCSNP_PARTYMASTER.GSTIN,PCSNP_TRIPHISTORY.TH_Prefix,PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_InwardInvoiceNo,PCSNP_TRIPHISTORY.TH_Date,PCSNP_TRIPHISTORY.TH_TAXCODE,PCSNP_TRIPHISTORY.TH_CGSTPER,PCSNP_TRIPHISTORY.TH_SGSTPER order by PCSNP_TRIPHISTORY.TH_Date,LEFT(PCSNP_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_Prefix,SPACE(Len(PCSNP_TRIPHISTORY.TH_Prefix))))-1), CONVERT(INT,SUBSTRING(PCSNP_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_Prefix,SPACE(Len(PCSNP_TRIPHISTORY.TH_Prefix)))),LEN(PCSNP_TRIPHISTORY.TH_No)))";
                }

                da = new SqlDataAdapter(sqlquery, con);
                // The year is sent as the combo text and compared with the year part of
                // TH_ENTRYDATE.
                da.SelectCommand.Parameters.AddWithValue("@Year", cmbYear.Text.Trim());
                // Added for both queries, but only the supplier query uses it.
                da.SelectCommand.Parameters.AddWithValue("@TH_BillToId", txtSUPPLIERID.Text.Trim());
                // Only completed purchase entries (type PURCHASE, status C) are reported.
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "PURCHASE");
                da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                // SubFirm is the firm chosen in the combo; Firm is the organization taken from the
                // owner's title.
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dt = new DataTable(); da.Fill(dt);
                if (dt.Rows.Count > 0)
                {

                    // With auto-generation off, only the designer columns appear. Columns 1 to 14
                    // are tied by index to the query's fields, so their order must match the
                    // designer's column order.
                    dgvPURCHASEREPORT.AutoGenerateColumns = false;
                    dgvPURCHASEREPORT.Columns[1].Name = "PartyName"; dgvPURCHASEREPORT.Columns[1].DataPropertyName = "PartyName";
                    dgvPURCHASEREPORT.Columns[2].Name = "GSTIN"; dgvPURCHASEREPORT.Columns[2].DataPropertyName = "GSTIN";
                    dgvPURCHASEREPORT.Columns[3].Name = "TH_InwardInvoiceNo"; dgvPURCHASEREPORT.Columns[3].DataPropertyName = "TH_InwardInvoiceNo";
                    dgvPURCHASEREPORT.Columns[4].Name = "TH_Date"; dgvPURCHASEREPORT.Columns[4].DataPropertyName = "TH_Date";
                    dgvPURCHASEREPORT.Columns[5].Name = "TH_NONTAXAMT"; dgvPURCHASEREPORT.Columns[5].DataPropertyName = "TH_NONTAXAMT";
                    dgvPURCHASEREPORT.Columns[6].Name = "TH_TAXAMT"; dgvPURCHASEREPORT.Columns[6].DataPropertyName = "TH_TAXAMT";
                    dgvPURCHASEREPORT.Columns[7].Name = "TH_CGSTPER"; dgvPURCHASEREPORT.Columns[7].DataPropertyName = "TH_CGSTPER";
                    dgvPURCHASEREPORT.Columns[8].Name = "TH_CGSTAMT"; dgvPURCHASEREPORT.Columns[8].DataPropertyName = "TH_CGSTAMT";
                    dgvPURCHASEREPORT.Columns[9].Name = "TH_SGSTPER"; dgvPURCHASEREPORT.Columns[9].DataPropertyName = "TH_SGSTPER";
                    dgvPURCHASEREPORT.Columns[10].Name = "TH_SGSTAMT"; dgvPURCHASEREPORT.Columns[10].DataPropertyName = "TH_SGSTAMT";
                    dgvPURCHASEREPORT.Columns[11].Name = "TH_IGSTPER"; dgvPURCHASEREPORT.Columns[11].DataPropertyName = "TH_IGSTPER";
                    dgvPURCHASEREPORT.Columns[12].Name = "TH_IGSTAMT"; dgvPURCHASEREPORT.Columns[12].DataPropertyName = "TH_IGSTAMT";
                    dgvPURCHASEREPORT.Columns[13].Name = "TH_TOTALGST"; dgvPURCHASEREPORT.Columns[13].DataPropertyName = "TH_TOTALGST";
                    dgvPURCHASEREPORT.Columns[14].Name = "TH_GROSSTOTAL"; dgvPURCHASEREPORT.Columns[14].DataPropertyName = "TH_GROSSTOTAL";
                    dgvPURCHASEREPORT.DataSource = dt;
                }
                // Totals and serial numbers restart on each click so a second run replaces, not
                // adds to, the first.
                row = 1; totalnontaxamt = 0; totaltaxamt = 0; totalcgst = 0; totalsgst = 0; totaligst = 0; totalgst = 0; grosstotal = 0;
                for (int i = 0; i < dgvPURCHASEREPORT.Rows.Count; i++)
                {
                    // Column 0 is not bound, so the serial number is written straight into the
                    // cell.
                    dgvPURCHASEREPORT.Rows[i].Cells[0].Value = row++;
                    totalnontaxamt = totalnontaxamt + Convert.ToDouble(dgvPURCHASEREPORT.Rows[i].Cells[5].FormattedValue);
                    totaltaxamt = totaltaxamt + Convert.ToDouble(dgvPURCHASEREPORT.Rows[i].Cells[6].FormattedValue);
                    totalcgst = totalcgst + Convert.ToDouble(dgvPURCHASEREPORT.Rows[i].Cells[8].FormattedValue);
                    totalsgst = totalsgst + Convert.ToDouble(dgvPURCHASEREPORT.Rows[i].Cells[10].FormattedValue);
                    totaligst = totaligst + Convert.ToDouble(dgvPURCHASEREPORT.Rows[i].Cells[12].FormattedValue);
                    totalgst = totalgst + Convert.ToDouble(dgvPURCHASEREPORT.Rows[i].Cells[13].FormattedValue);
                    grosstotal = grosstotal + Convert.ToDouble(dgvPURCHASEREPORT.Rows[i].Cells[14].FormattedValue);
                }
            }
            catch (SqlException ex) { MessageBox.Show(ex.Message.ToString(), "ERROR 169", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString(), "ERROR 173", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            finally { con.Close(); }
        }
    }
}
