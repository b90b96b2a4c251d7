/*
 * Builds a GST purchase register for one firm and shows it in a grid, either for a chosen month
 * and year or, when wholesession is set, for the whole session. On load, the form reads the date,
 * session and organization from its LOGIN owner and fills the year and firm pickers. btnOK_Click
 * then reads the chosen firm's contact details and runs a grouped query, one row per completed
 * purchase bill. It binds the results to fixed grid columns by name, numbers the rows, and sums
 * the amount columns into the total fields. Each query uses the shared connection, which is closed
 * in a finally block.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;

namespace SALEPURCHASEMINIAPPLICATION
{
    public partial class GSTPURCHASETOEXCELONE : Form
    {
        /// <summary>
        /// Shared connection for every query on this form; the constructor replaces it with one
        /// built from dlac's connection string.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlCommand cmd;
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds;
        DataSet dsCMPINFO;
        string date;
        string organization;
        string session;
        /// <summary>
        /// Contact details of the selected firm, filled by btnOK_Click from PCSNP_FIRM and reset to
        /// empty strings when the firm has no row.
        /// </summary>
        string phno = "";
        string mobno = "";
        string emailid = "";
        string gstinno = "";
        string cstno = "";
        /// <summary>
        /// Running sums of the grid's amount columns 5 to 9, zeroed and rebuilt on every
        /// btnOK_Click.
        /// </summary>
        double totalnontax;
        double totaltax;
        double totalcgst;
    double totalsgst;
    double grosstotal;
    string month = "0";
        /// <summary>
        /// Next serial number written into grid column 0; reset to 1 before each numbering pass.
        /// </summary>
        int row = 1;
        // GSTSESSIONPURCHASETOEXCEL sets it: the whole session's purchases instead of one month.
        protected bool wholesession;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripClose;
        private System.Windows.Forms.ToolStripButton toolStripNew;
        private System.Windows.Forms.ToolStripButton toolStripAlert;
        private System.Windows.Forms.ToolStripButton toolStripPrint;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.ComboBox cmbFIRM;
        private System.Windows.Forms.Button btnCLOSE;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbMonth;
        private System.Windows.Forms.ComboBox cmbYear;
        private System.Windows.Forms.DataGridView dgvPURCHASEREPORT;
        private System.Windows.Forms.Button btnEXPORTTOEXCEL;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        public GSTPURCHASETOEXCELONE()
        {
            // The connection string has to exist before the form is built, since the designer
            // controls and later queries rely on con.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        private void GSTSALEREPORT_Load(object sender, EventArgs e)
        {
            try
            {
                // The form must be shown with a LOGIN owner; any other owner makes this cast
                // throw, and the catch below just shows the message.
                LOGIN form = (SALEPURCHASEMINIAPPLICATION.LOGIN)this.Owner;
                date = form.label9.Text;
                session = form.label13.Text;
                // Takes the owner's title text after the first "->", so "X->Y" gives "Y"; if the
                // title has no "->", IndexOf returns -1 and only the first character is dropped.
                organization = form.Text.Substring(form.Text.IndexOf("->") + 2);
                this.Text = (wholesession ? "GST SESSION PURCHASE TO EXCEL->" : "GST PURCHASE TO EXCEL->") + organization;
                // In whole-session mode the month and year pickers are hidden, because the query
                // drops its date filter.
                label1.Visible = label2.Visible = cmbMonth.Visible = cmbYear.Visible = !wholesession;
                // A session written as two parts joined by a hyphen gives its first part from
                // before the last hyphen and its second from after the first hyphen; both are
                // offered as years, and the first is preselected.
                string f = session.Substring(0, session.LastIndexOf("-"));
                string t=session.Substring(session.IndexOf("-") + 1);
                cmbYear.Items.Add(f);
                cmbYear.Items.Add(t);
                cmbYear.Text = f;
                // BINDCOMPANY clears the selection, so the default firm is set afterwards from the
                // PCSNP_ORGANIZATION row whose User_Level is 'T', if one exists.
                BINDCOMPANY();
                string selectsubfirm = "select Organization_Name from PCSNP_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(selectsubfirm, con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ORGANIZATION");
                if (ds.Tables["PCSNP_ORGANIZATION"].Rows.Count > 0)
                {
                    cmbFIRM.Text = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                }
                this.ActiveControl = cmbFIRM;
            }
            catch (SqlException sqlEX)
            {
                MessageBox.Show(sqlEX.Message);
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
        /// Binds the firm combo to every Organization_Name in PCSNP_FIRM, with nothing selected; if
        /// the table is empty, the combo keeps no data source.
        /// </summary>
        private void BINDCOMPANY()
        {
            try
            {
                string selectcompany = "select Organization_Name from PCSNP_FIRM";
                da = new SqlDataAdapter(selectcompany, con);
                dsCMPINFO = new DataSet();
                da.Fill(dsCMPINFO, "PCSNP_FIRM");
                if (dsCMPINFO.Tables["PCSNP_FIRM"].Rows.Count > 0)
                {
                    cmbFIRM.DataSource = dsCMPINFO.Tables["PCSNP_FIRM"];
                    cmbFIRM.DisplayMember = "Organization_Name";
                    cmbFIRM.SelectedIndex = -1;
                }
            }
            catch (SqlException sqlEX)
            {
                MessageBox.Show(sqlEX.Message);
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
               
                if (!wholesession)
                {
                    // Turns the month name shown in the combo into its number using the current
                    // culture, for example "March" gives "3"; a blank or unknown name throws and
                    // is reported by the general catch.
                    DateTime date = DateTime.ParseExact(cmbMonth.Text.Trim(), "MMMM", CultureInfo.CurrentCulture);
                    month = (date.Month).ToString();
                }
                string selectsubfirm = "select Phone_No,Mobile_No,Email_Id,TIN_No,CST_No from PCSNP_FIRM where Organization_Name=@Organization_Name";
                da = new SqlDataAdapter(selectsubfirm, con);
                // The firm is matched by its trimmed display text, not by a key, so two firms with
                // the same name return the first row.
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
                    phno = mobno = emailid = gstinno = cstno = "";
                }
                // Unbinding first means that a query with no rows leaves the grid empty rather
                // than showing the previous firm's or month's data.
                dgvPURCHASEREPORT.DataSource = null;
                // Groups by bill prefix, number, invoice number, date and party, so each completed
                // purchase bill becomes one row with its line amounts summed; the gross total adds
                // non-taxable, taxable, CGST and SGST. The sort is by date, then by the text of
                // TH_No before its first digit once TH_Prefix is blanked out, then by the rest as
                // an integer. For prefix "P" and number "P10", REPLACE gives " 10", PATINDEX gives
                // 2, and the keys are "P" and 10, so P9 sorts before P10.
                string selectcommand = "select PCSNP_PARTYMASTER.PartyName,PCSNP_PARTYMASTER.GSTIN,PCSNP_TRIPHISTORY.TH_InwardInvoiceNo,PCSNP_TRIPHISTORY.TH_Date,SUM(PCSNP_TRIPHISTORY.TH_NONTAXAMT) as TH_NONTAXAMT,SUM(PCSNP_TRIPHISTORY.TH_TAXAMT) as TH_TAXAMT,SUM(PCSNP_TRIPHISTORY.TH_CGSTAMT) as TH_CGSTAMT,SUM(PCSNP_TRIPHISTORY.TH_SGSTAMT) as TH_SGSTAMT,SUM(PCSNP_TRIPHISTORY.TH_TAXAMT+PCSNP_TRIPHISTORY.TH_NONTAXAMT+PCSNP_TRIPHISTORY.TH_SGSTAMT+PCSNP_TRIPHISTORY.TH_CGSTAMT) as TH_GROSSTOTAL  from PCSNP_TRIPHISTORY INNER JOIN PCSNP_PARTYMASTER on PCSNP_TRIPHISTORY.TH_BillToId=PCSNP_PARTYMASTER.PartyId where datePart(mm,PCSNP_TRIPHISTORY.TH_Date)=@Month and datePart(yyyy,PCSNP_TRIPHISTORY.TH_Date)=@Year and PCSNP_TRIPHISTORY.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm GROUP BY PCSNP_PARTYMASTER.PartyName,PCSNP_PARTYMASTER.GSTIN,PCSNP_TRIPHISTORY.TH_Prefix,PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_InwardInvoiceNo,PCSNP_TRIPHISTORY.TH_Date order by PCSNP_TRIPHISTORY.TH_Date,LEFT(PCSNP_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_Prefix,SPACE(Len(PCSNP_TRIPHISTORY.TH_Prefix))))-1), CONVERT(INT,SUBSTRING(PCSNP_TRIPHISTORY.TH_No,PATINDEX('%[0-9]%',REPLACE(PCSNP_TRIPHISTORY.TH_No,PCSNP_TRIPHISTORY.TH_Prefix,SPACE(Len(PCSNP_TRIPHISTORY.TH_Prefix)))),LEN(PCSNP_TRIPHISTORY.TH_No)))";
                // Removes the month and year conditions by exact text match, so any edit to that
                // fragment of the query must be copied here or the whole-session report stays
                // limited to one month.
                if (wholesession) selectcommand = selectcommand.Replace("datePart(mm,PCSNP_TRIPHISTORY.TH_Date)=@Month and datePart(yyyy,PCSNP_TRIPHISTORY.TH_Date)=@Year and ", "");
                da = new SqlDataAdapter(selectcommand, con);
               
                // Both date parameters are always added; in whole-session mode the query text no
                // longer refers to them.
                da.SelectCommand.Parameters.AddWithValue("@Month", month);
                da.SelectCommand.Parameters.AddWithValue("@Year", cmbYear.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "PURCHASE");
                da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                // Firm is the organization taken from the owner's title, while SubFirm is the firm
                // chosen in the combo.
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dt = new DataTable();
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    // Columns are bound by name to the query's aliases, so renaming a SELECT alias
                    // unbinds its column; column 0 stays unbound because it holds the serial
                    // number.
                    dgvPURCHASEREPORT.AutoGenerateColumns = false;
                    dgvPURCHASEREPORT.Columns[1].Name = "PartyName";
                    dgvPURCHASEREPORT.Columns[1].DataPropertyName = "PartyName";
                    dgvPURCHASEREPORT.Columns[2].Name = "GSTIN";
                    dgvPURCHASEREPORT.Columns[2].DataPropertyName = "GSTIN";
                    dgvPURCHASEREPORT.Columns[3].Name = "TH_InwardInvoiceNo";
                    dgvPURCHASEREPORT.Columns[3].DataPropertyName = "TH_InwardInvoiceNo";
                    dgvPURCHASEREPORT.Columns[4].Name = "TH_Date";
                    dgvPURCHASEREPORT.Columns[4].DataPropertyName = "TH_Date";
                    dgvPURCHASEREPORT.Columns[5].Name = "TH_NONTAXAMT";
                    dgvPURCHASEREPORT.Columns[5].DataPropertyName = "TH_NONTAXAMT";
                    dgvPURCHASEREPORT.Columns[6].Name = "TH_TAXAMT";
                    dgvPURCHASEREPORT.Columns[6].DataPropertyName = "TH_TAXAMT";
                    dgvPURCHASEREPORT.Columns[7].Name = "TH_CGSTAMT";
                    dgvPURCHASEREPORT.Columns[7].DataPropertyName = "TH_CGSTAMT";
                    dgvPURCHASEREPORT.Columns[8].Name = "TH_SGSTAMT";
                    dgvPURCHASEREPORT.Columns[8].DataPropertyName = "TH_SGSTAMT";
                    dgvPURCHASEREPORT.Columns[9].Name = "TH_GROSSTOTAL";
                    dgvPURCHASEREPORT.Columns[9].DataPropertyName = "TH_GROSSTOTAL";
                    dgvPURCHASEREPORT.DataSource = dt;
                }
                row = 1;
                totalnontax = 0;
                totaltax = 0;
                totalcgst = 0;
                totalsgst = 0;
                grosstotal = 0;
                for (int i = 0; i < dgvPURCHASEREPORT.Rows.Count; i++)
                {
                    // Serial numbers follow the query's date and bill-number order, starting at 1.
                    dgvPURCHASEREPORT.Rows[i].Cells[0].Value = row++;
                    // Sums the cells' formatted text, so every cell has to convert to a double; a
                    // cell that does not parse throws, the remaining rows are not added, and the
                    // error box is shown.
                    totalnontax += Convert.ToDouble(dgvPURCHASEREPORT.Rows[i].Cells[5].FormattedValue);
                    totaltax += Convert.ToDouble(dgvPURCHASEREPORT.Rows[i].Cells[6].FormattedValue);
                    totalcgst += Convert.ToDouble(dgvPURCHASEREPORT.Rows[i].Cells[7].FormattedValue);
                    totalsgst += Convert.ToDouble(dgvPURCHASEREPORT.Rows[i].Cells[8].FormattedValue);
                    grosstotal += Convert.ToDouble(dgvPURCHASEREPORT.Rows[i].Cells[9].FormattedValue);
                }
            }
            catch (SqlException sqlEX)
            {
                MessageBox.Show(sqlEX.Message, "ERROR 169", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
