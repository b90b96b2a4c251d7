/*
 * Shows a form where the user picks a firm, month and year, and lists that month's completed sale
 * bills with per-bill summed amounts. On load it reads the session, date and organization from the
 * owning LOGIN form, fills the year list from the session's two years, and binds the firm list.
 * The OK handler then loads the chosen firm's contact details, queries the grouped bill totals
 * into the grid, numbers the rows and adds up each amount column into fields. All queries share
 * one connection built from DataLAccess's connection string.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    public partial class GSTSALETOEXCEL : Form
    {
        /// <summary>
        /// Shared by every query; the adapters open and close it themselves during Fill, and each
        /// handler's finally closes it again.
        /// </summary>
        SqlConnection con = new SqlConnection();
        SqlCommand cmd;
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        DataSet dsCMPINFO;
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Contact details of the firm chosen in the grid query; organization and session come from
        /// the login form and filter every sale query.
        /// </summary>
        string date, phno = "", mobno = "", emailid = "", gstinno = "", cstno = "",organization,session;
        string month = "0";
        /// <summary>
        /// Next serial number written into the grid's first column; reset to 1 for each query.
        /// </summary>
        int row = 1;
        /// <summary>
        /// Column sums over the grid's rows, rebuilt on each OK click.
        /// </summary>
        double totalnontax;
        double totaltax;
        double totalcgst;
        double totalsgst;
        double grosstotal;

        private System.ComponentModel.IContainer components;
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
        private DataGridView dgvSALEREPORT;
        private Button btnEXPORTTOEXCEL;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column10;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn Column9;

        public GSTSALETOEXCEL()
        {
            // CreateConnection must run before SqlCon is read, because the connection string is
            // taken from it.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void GSTSALEREPORT_Load(object sender, EventArgs e)
        {
            try
            {

                // The form must be shown with a LOGIN owner; any other owner throws
                // InvalidCastException, and the general catch shows it.
                LOGIN loginform = (LOGIN)this.Owner;
                date = loginform.label9.Text;
                session = loginform.label13.Text;
                // Takes the text after the first "->" in the login title, so "X->ABC" gives "ABC".
                organization = loginform.Text.Substring((loginform.Text.IndexOf("->")) + 2);
                this.Text = "GST SALE TO EXCEL->" + organization;

                // For a session "AAAA-BBBB", fromyear is "AAAA" (before the last '-') and toyear
                // is "BBBB" (after the first '-').
                string fromyear = session.Substring(0, session.LastIndexOf("-"));
                string toyear = session.Substring(session.IndexOf("-") + 1);

                cmbYear.Items.Add(fromyear);
                cmbYear.Items.Add(toyear);
                cmbYear.Text = fromyear;
                // Binding runs before the default firm is set, because binding clears the
                // selection.
                BINDCOMPANY();

                string org = "select Organization_Name from PCSNP_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(org, con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ORGANIZATION");
                if (ds.Tables["PCSNP_ORGANIZATION"].Rows.Count > 0)
                {
                    // Preselects the organization whose User_Level is 'T'. If no such row exists,
                    // the firm box stays blank.
                    cmbFIRM.Text = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                }
                ActiveControl = cmbFIRM;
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
                    // Binds only when firms exist. With none, the combo keeps its earlier items.
                    cmbFIRM.DataSource = dsCMPINFO.Tables["PCSNP_FIRM"];
                    cmbFIRM.DisplayMember = "Organization_Name";
                    // Clears the automatic selection of the first row, so no firm is chosen until
                    // one is picked or set by name.
                    cmbFIRM.SelectedIndex = -1;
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

        private void btnOK_Click(object sender, EventArgs e)

        {
            try
            {
                // Parses a full month name in the current culture, so "March" gives 3. A name that
                // does not parse throws FormatException, which the general catch reports.
                DateTime value = DateTime.ParseExact(cmbMonth.Text.Trim(), "MMMM", CultureInfo.CurrentCulture);
                int a = value.Month;
                month = a.ToString();
                string sql3;
                sql3 = "select Phone_No,Mobile_No,Email_Id,TIN_No,CST_No from PCSNP_FIRM where Organization_Name=@Organization_Name";
                da = new SqlDataAdapter(sql3, con);
                da.SelectCommand.Parameters.AddWithValue("@Organization_Name", cmbFIRM.Text.Trim());
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ORGANIZATION");
                if (ds.Tables["PCSNP_ORGANIZATION"].Rows.Count > 0)
                {
                    phno = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Phone_No"].ToString();
                    mobno = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Mobile_No"].ToString();
                    emailid = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Email_Id"].ToString();
                    gstinno = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["TIN_No"].ToString();
                    cstno = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["CST_No"].ToString();
                }
                else
                {
                    // Clears the details so values from a firm chosen earlier do not carry over.
                    phno = mobno = emailid = gstinno = cstno = "";
                }

                // Unbinds the old result first. If the new query returns no rows, the grid is left
                // empty instead of showing the last month.
                dgvSALEREPORT.DataSource = null;

                // Sums the amounts per bill, since a bill may span several rows, and gross is the
                // sum of all four amounts. The rows are sorted by date, then by the text before
                // the bill number's digits, then by those digits as an integer. The prefix is
                // replaced by spaces before searching for the first digit, so digits inside the
                // prefix are skipped. For example, prefix "S1/" and number "S1/12" give "   12",
                // PATINDEX 4, text part "S1/" and number 12, so "S1/9" sorts before "S1/12".
                string sql = "select PCSNP_PARTYMASTER.PartyName,PCSNP_PARTYMASTER.GSTIN,PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_Date,SUM(PCSNP_TRIPHISTORY.TH_NONTAXAMT) as TH_NONTAXAMT,SUM(PCSNP_TRIPHISTORY.TH_TAXAMT) as TH_TAXAMT,SUM(PCSNP_TRIPHISTORY.TH_CGSTAMT) as TH_CGSTAMT,SUM(PCSNP_TRIPHISTORY.TH_SGSTAMT) as TH_SGSTAMT,SUM(PCSNP_TRIPHISTORY.TH_TAXAMT+PCSNP_TRIPHISTORY.TH_NONTAXAMT+PCSNP_TRIPHISTORY.TH_SGSTAMT+PCSNP_TRIPHISTORY.TH_CGSTAMT) as TH_GROSSTOTAL " +
    " from PCSNP_TRIPHISTORY INNER JOIN PCSNP_PARTYMASTER on PCSNP_TRIPHISTORY.TH_BillToId=PCSNP_PARTYMASTER.PartyId where datePart(mm,PCSNP_TRIPHISTORY.TH_Date)=@Month and datePart(yyyy,PCSNP_TRIPHISTORY.TH_Date)=@Year and PCSNP_TRIPHISTORY.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm " +
    "GROUP BY PCSNP_PARTYMASTER.PartyName,PCSNP_PARTYMASTER.GSTIN,PCSNP_TRIPHISTORY.TH_Prefix,PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_Date order by PCSNP_TRIPHISTORY.TH_Date,LEFT(PCSNP_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_Prefix,SPACE(Len(PCSNP_TRIPHISTORY.TH_Prefix))))-1), CONVERT(INT,SUBSTRING(PCSNP_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_Prefix,SPACE(Len(PCSNP_TRIPHISTORY.TH_Prefix)))),LEN(PCSNP_TRIPHISTORY.TH_No)))";
                da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@Month", month);
                da.SelectCommand.Parameters.AddWithValue("@Year", cmbYear.Text.Trim());
                // Only bills of type SALE with status C are listed, for this session, for the
                // chosen firm as SubFirm and the login organization as Firm.
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "SALE");
                da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dt = new DataTable();
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    // Columns 1 to 9 come from the designer and are bound by DataPropertyName.
                    // They must be mapped before DataSource is set. Column 0 stays unbound and
                    // holds the serial number.
                    dgvSALEREPORT.AutoGenerateColumns = false;
                    dgvSALEREPORT.Columns[1].Name = "PartyName";
                    dgvSALEREPORT.Columns[1].DataPropertyName = "PartyName";
                    dgvSALEREPORT.Columns[2].Name = "GSTIN";
                    dgvSALEREPORT.Columns[2].DataPropertyName = "GSTIN";
                    dgvSALEREPORT.Columns[3].Name = "TH_No";
                    dgvSALEREPORT.Columns[3].DataPropertyName = "TH_No";
                    dgvSALEREPORT.Columns[4].Name = "TH_Date";
                    dgvSALEREPORT.Columns[4].DataPropertyName = "TH_Date";
                    dgvSALEREPORT.Columns[5].Name = "TH_NONTAXAMT";
                    dgvSALEREPORT.Columns[5].DataPropertyName = "TH_NONTAXAMT";
                    dgvSALEREPORT.Columns[6].Name = "TH_TAXAMT";
                    dgvSALEREPORT.Columns[6].DataPropertyName = "TH_TAXAMT";
                    dgvSALEREPORT.Columns[7].Name = "TH_CGSTAMT";
                    dgvSALEREPORT.Columns[7].DataPropertyName = "TH_CGSTAMT";
                    dgvSALEREPORT.Columns[8].Name = "TH_SGSTAMT";
                    dgvSALEREPORT.Columns[8].DataPropertyName = "TH_SGSTAMT";
                    dgvSALEREPORT.Columns[9].Name = "TH_GROSSTOTAL";
                    dgvSALEREPORT.Columns[9].DataPropertyName = "TH_GROSSTOTAL";
                    
                    dgvSALEREPORT.DataSource = dt;
                }
                // Totals are reset here so that repeated clicks do not add onto earlier results.
                row = 1;
                totalnontax = 0;
                totaltax = 0;
                totalcgst = 0;
                totalsgst = 0;
                grosstotal = 0;
                for (int i = 0; i < dgvSALEREPORT.Rows.Count; ++i)
                {
                    dgvSALEREPORT.Rows[i].Cells[0].Value = row++;
                    // Reads the displayed text of each amount cell and converts it with the
                    // current culture. The sums therefore follow whatever the grid shows.
                    totalnontax = totalnontax + Convert.ToDouble(dgvSALEREPORT.Rows[i].Cells[5].FormattedValue);
                    totaltax = totaltax + Convert.ToDouble(dgvSALEREPORT.Rows[i].Cells[6].FormattedValue);
                    totalcgst = totalcgst + Convert.ToDouble(dgvSALEREPORT.Rows[i].Cells[7].FormattedValue);
                    totalsgst = totalsgst + Convert.ToDouble(dgvSALEREPORT.Rows[i].Cells[8].FormattedValue);
                    grosstotal = grosstotal + Convert.ToDouble(dgvSALEREPORT.Rows[i].Cells[9].FormattedValue);

                }
                
            }

            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "ERROR 169", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 173", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

    }
}
