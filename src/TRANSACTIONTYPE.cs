/*
 * Sets up how reference numbers are issued for each transaction type, location and sub-firm, and
 * stores the settings as rows in PCSNP_TRANSACTION. On load the form reads date, session and firm
 * from its LOGIN owner, fills the type, location and sub-firm boxes, and binds the grid through
 * TRANBIND. Picking a type runs cmbTType_TextChanged, which fills the name box and loads trntype
 * and prefixtype. cmbCodeType_TextChanged and row-header clicks set ttype and no. Save asks
 * CHECKTRANNO for a clash through a stored procedure, then updates the matching row or inserts a
 * new one. Every database method works through the shared con and closes it in a finally block.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
namespace SALEPURCHASEMINIAPPLICATION
{
    /// <summary>
    /// One dialog holds both the entry fields and the grid of saved rows, and keeps its working
    /// values in instance fields shared across handlers.
    /// </summary>
    public class TRANSACTIONTYPE : Form
    {
        SqlConnection con;
        SqlCommand cmd;
        SqlDataAdapter da;
        DataSet ds, dsCMPINFO, dsTRNTYPE, dsPTRANTYPE;
        DataTable dt;
        /// <summary>
        /// Supplies only the connection string that con is built from.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Value written to Ref_Auto: 1 for "1- By Reference no.", 2 for "2- Manually". When the
        /// code type matches neither option it keeps its last value, which is 0 on a fresh form.
        /// </summary>
        public int no;
        /// <summary>
        /// Written to LTrnType on insert; reloaded from PCSNP_PRETRANSACTIONTYPE whenever the type
        /// text changes, and reset to this default when no row matches.
        /// </summary>
        public string trntype = "Ssn";
        /// <summary>
        /// "Y" makes a code prefix mandatory on save and lets a row click copy ttype into the
        /// prefix box; "N" clears the prefix in reference-number mode.
        /// </summary>
        public string prefixtype = "Y";
        /// <summary>
        /// ttype is the type text up to its first space; session and firm come from the owner at
        /// load; result holds the stored procedure's clash text, where empty means no clash.
        /// </summary>
        public string ttype, date, cell1, cell2, cell3, cell4, cell5, cell6, type, desc, session, result = "", firm;
        private System.ComponentModel.IContainer components;
        private DataGridView dataGridView1;
        private ToolTip tooltip = new ToolTip();
        private Button btnDelete;
        private Button btnSave;
        private Button btnClose;
        private Button btnReset;
        private GroupBox gbRefNoSetup;
        private TextBox txtCode;
        private ComboBox cmbCodeType;
        private ComboBox cmbLocation;
        private TextBox txtCodePrefix;
        private TextBox txtTName;
        private ComboBox cmbTType;
        private Label label27;
        private Label label26;
        private Label label25;
        private Label label24;
        private Label label23;
        private Label label22;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripClose;
        private ToolStripButton toolStripNew;
        private ToolStripButton toolStripAlert;
        private ToolStripButton toolStripPrint;
        private ComboBox cmbFIRM;
        private Label label6;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        /// <summary>
        /// con is built before InitializeComponent so that handlers wired there, which query
        /// through con, find it already set.
        /// </summary>
        public TRANSACTIONTYPE()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// The Owner cast requires the form to be shown with a LOGIN owner; any other owner throws,
        /// and the general catch shows the message. The firm is the caption text after "-&gt;": for
        /// "MAIN-&gt;ABC", IndexOf gives 4, and Substring(6) yields "ABC".
        /// </summary>
        private void Ref_No_Setup_Load(object sender, EventArgs e)
        {
            try
            {
                LOGIN f = (LOGIN)Owner;
                date = f.label9.Text;
                session = f.label13.Text;
                firm = f.Text.Substring(f.Text.IndexOf("->") + 2);
                Text = "TRANSACTION TYPE->" + firm;
                // Each SqlDataAdapter.Fill opens con when it is closed and closes it again, so no
                // explicit Open is needed before these queries.
                string strload = "select PreTransaction_Type from PCSNP_PRETRANSACTIONTYPE order by PreTransaction_Type";
                da = new SqlDataAdapter(strload, con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_PRETRANSACTIONTYPE");
                if (ds.Tables["PCSNP_PRETRANSACTIONTYPE"].Rows.Count > 0)
                {
                    // The designer sets Sorted to true. A ComboBox cannot stay sorted while bound
                    // to a data source, so sorting is turned off before binding, and the query's
                    // order by supplies the order instead.
                    cmbTType.Sorted = false;
                    // Binding replaces the item list added in the designer, but only when the
                    // table has rows. Otherwise the designer list stays.
                    cmbTType.DataSource = ds.Tables["PCSNP_PRETRANSACTIONTYPE"];
                    cmbTType.DisplayMember = "PreTransaction_Type";
                    // Binding selects the first row; -1 clears it so the form opens with no type
                    // chosen and no type lookup pending.
                    cmbTType.SelectedIndex = -1;
                }
                // Only the first organization row with User_Level 'T' is used; when there is none,
                // cmbLocation keeps the designer default "Store".
                string strTranLoc = "select Location from PCSNP_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(strTranLoc, con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ORGANIZATION");
                if (ds.Tables["PCSNP_ORGANIZATION"].Rows.Count > 0)
                {
                    cmbLocation.Text = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Location"].ToString();
                }
                // The sub-firm list must be bound before its text is set below. Setting that text
                // fires cmbFIRM_TextChanged, which runs TRANBIND for the chosen sub-firm.
                BINDCOMPANY();
                string strfirm = "select Organization_Name from PCSNP_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(strfirm, con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ORGANIZATION");
                if (ds.Tables["PCSNP_ORGANIZATION"].Rows.Count > 0)
                {
                    cmbFIRM.Text = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                }
                // Binds the grid again explicitly, so it is also filled when the text set above
                // did not change.
                TRANBIND();
                cmbTType.Focus();
            }
            catch (SqlException sqle)
            {
                MessageBox.Show(sqle.Message.ToString(), "RunTime Error 40041", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception es)
            {
                MessageBox.Show(es.Message.ToString(), "RunTime Error 40041", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Binds every PCSNP_FIRM name into cmbFIRM. With no rows the box is left unbound, and -1
        /// clears the automatic first selection so the caller's text decides the sub-firm.
        /// </summary>
        private void BINDCOMPANY()
        {
            try
            {
                string strcomp = "select Organization_Name from PCSNP_FIRM";
                da = new SqlDataAdapter(strcomp, con);
                dsCMPINFO = new DataSet();
                da.Fill(dsCMPINFO, "PCSNP_FIRM");
                if (dsCMPINFO.Tables["PCSNP_FIRM"].Rows.Count > 0)
                {
                    cmbFIRM.DataSource = dsCMPINFO.Tables["PCSNP_FIRM"];
                    cmbFIRM.DisplayMember = "Organization_Name";
                    cmbFIRM.SelectedIndex = -1;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Clears the entry fields but keeps location and sub-firm. Emptying cmbTType reruns
        /// cmbTType_TextChanged with empty text, whose name extraction also yields "" (IndexOf -1
        /// plus 1 gives Substring(0)). Emptying cmbCodeType matches neither code type, so ttype and
        /// no are left unchanged.
        /// </summary>
        private void toolStripNew_Click(object sender, EventArgs e)
        {
            cmbTType.Text = string.Empty;
            txtTName.Text = string.Empty;
            cmbCodeType.Text = string.Empty;
            txtCode.Text = string.Empty;
            txtCodePrefix.Text = string.Empty;
            cmbTType.Focus();
        }
        /// <summary>
        /// Swallows every typed character, so the location can't be edited from the keyboard.
        /// </summary>
        private void cmbLocation_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// Delete raises no KeyPress, so it has to be blocked here as well to keep the location
        /// text intact.
        /// </summary>
        private void cmbLocation_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Loads the rows for the current sub-firm that either belong to this session or are marked
        /// LTrnType "All". The designer columns are mapped to query fields by index.
        /// dataGridView1_RowHeaderMouseClick reads cells by the same indexes: 0 type, 1
        /// description, 2 reference number, 3 location, 4 prefix, 5 Ref_Auto. Their order must stay
        /// in step with this mapping.
        /// </summary>
        private void TRANBIND()
        {
            try
            {
                string str = "select Transaction_Type,Transaction_Description,Reference_No,Transaction_Location,Prefix,Ref_Auto from PCSNP_TRANSACTION where SubFirm=@SubFirm and (Session=@Session or LTrnType=@LTrnType)";
                da = new SqlDataAdapter(str, con);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@LTrnType", "All");
                dt = new DataTable();
                da.Fill(dt);
                dataGridView1.Columns[0].Name = "Transaction_Type";
                dataGridView1.Columns[0].DataPropertyName = "Transaction_Type";
                dataGridView1.Columns[1].Name = "Transaction_Description";
                dataGridView1.Columns[1].DataPropertyName = "Transaction_Description";
                dataGridView1.Columns[2].Name = "Reference_No";
                dataGridView1.Columns[2].DataPropertyName = "Reference_No";
                dataGridView1.Columns[3].Name = "Transaction_Location";
                dataGridView1.Columns[3].DataPropertyName = "Transaction_Location";
                dataGridView1.Columns[4].Name = "Prefix";
                dataGridView1.Columns[4].DataPropertyName = "Prefix";
                dataGridView1.Columns[5].Name = "Ref_Auto";
                dataGridView1.Columns[5].DataPropertyName = "Ref_Auto";
                dataGridView1.DataSource = dt;
            }
            catch (SqlException sqle)
            {
                MessageBox.Show(sqle.Message.ToString(), "RunTime Error 40041", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception es)
            {
                MessageBox.Show(es.Message.ToString(), "RunTime Error 40041", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Checks are made in order (type, then code, then prefix only when prefixtype is "Y"); the
        /// first empty field gets a tooltip and focus, and nothing is saved.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(cmbTType.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Select Transaction Type", cmbTType);
                cmbTType.Focus();
                return;
            }
            if (string.IsNullOrEmpty(txtCode.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Code format shouldn't blank", txtCode);
                txtCode.Focus();
                return;
            }
            if ((string.IsNullOrEmpty(txtCodePrefix.Text.Trim())) && (prefixtype.Equals("Y")))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Prefix shouldn't blank", txtCodePrefix);
                txtCodePrefix.Focus();
                return;
            }
            try
            {
                string target = cmbTType.Text.Trim();
                // ttype keeps the text before the first space, dash included: "AR- AR Receipt" has
                // its space at index 3, giving "AR-". Text with no space is kept whole.
                ttype = target.IndexOf(" ") >= 0 ? target.Substring(0, target.IndexOf(" ")) : target;
                // In reference-number mode the prefix is dropped when prefixtype is "N", and
                // Ref_Auto becomes 1.
                if ((cmbCodeType.Text.Equals("1- By Reference no.")) && (!(string.IsNullOrEmpty(target))))
                {
                    ttype = target.Substring(0, target.IndexOf(" "));
                    if (prefixtype.Equals("N"))
                    {
                        txtCodePrefix.Text = "";
                    }
                    no = 1;
                }
                // In manual mode the prefix and code are cleared after validation, so the saved
                // Reference_No and Prefix are empty and Ref_Auto is 2.
                if (cmbCodeType.Text.Equals("2- Manually"))
                {
                    txtCodePrefix.Text = "";
                    txtCode.Text = "";
                    no = 2;
                }
                // CHECKTRANNO resets result to "" first. When no check configuration row matches,
                // or when it reports a caught error, result stays empty and the save goes ahead.
                CHECKTRANNO();
                if (string.IsNullOrEmpty(result))
                {
                    con.Open();
                    // A row counts as the same setting when description, location, sub-firm and
                    // firm match and it belongs to this session or to "All". That decides update
                    // versus insert.
                    string queryupdate = "select Transaction_Description,Transaction_Location from PCSNP_TRANSACTION where Transaction_Description=@Transaction_Description and Transaction_Location=@Transaction_Location and SubFirm=@SubFirm and Firm=@Firm and (Session=@Session or LTrnType=@LTrnType)";
                    cmd = new SqlCommand(queryupdate, con);
                    cmd.Parameters.AddWithValue("@Transaction_Description", txtTName.Text.Trim());
                    cmd.Parameters.AddWithValue("@Transaction_Location", cmbLocation.Text.Trim());
                    cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@LTrnType", "All");
                    SqlDataReader dr = null;
                    dr = cmd.ExecuteReader();
                    // HasRows is read before con.Close, which also ends the open reader.
                    bool rowExist = (dr != null && dr.HasRows);
                    con.Close();
                    if (rowExist)
                    {
                        // The update leaves Session and LTrnType as they were stored and rewrites
                        // only type, reference number, prefix and Ref_Auto.
                        string queryinsert = "update PCSNP_TRANSACTION set Transaction_Type=@Transaction_Type,Reference_No=@Reference_No,Prefix=@Prefix,Ref_Auto=@Ref_Auto where Transaction_Description=@Transaction_Description and Transaction_Location=@Transaction_Location and SubFirm=@SubFirm and Firm=@Firm and (Session=@Session or LTrnType=@LTrnType)";
                        cmd = new SqlCommand(queryinsert, con);
                        cmd.Parameters.AddWithValue("@Transaction_Type", ttype);
                        cmd.Parameters.AddWithValue("@Transaction_Description", txtTName.Text.Trim());
                        cmd.Parameters.AddWithValue("@Reference_No", txtCode.Text.Trim());
                        cmd.Parameters.AddWithValue("@Transaction_Location", cmbLocation.Text.Trim());
                        cmd.Parameters.AddWithValue("@Prefix", txtCodePrefix.Text.Trim());
                        cmd.Parameters.AddWithValue("@Ref_Auto", no);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@LTrnType", "All");
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        MessageBox.Show("Record Updated Successfully");
                        cmbTType.Text = "";
                        txtTName.Text = "";
                        cmbCodeType.Text = "";
                        txtCode.Text = "";
                        txtCodePrefix.Text = "";
                        TRANBIND();
                        cmbTType.Focus();
                    }
                    else
                    {
                        // A new row takes LTrnType from the loaded trntype and the current
                        // session, so it shows in TRANBIND only for this session unless trntype is
                        // "All".
                        string insquery = "insert into PCSNP_TRANSACTION(Transaction_Type,Transaction_Description,LTrnType,Reference_No,Transaction_Location,Prefix,Ref_Auto,Session,SubFirm,Firm)values(@Transaction_Type,@Transaction_Description,@LTrnType,@Reference_No,@Transaction_Location,@Prefix,@Ref_Auto,@Session,@SubFirm,@Firm)";
                        cmd = new SqlCommand(insquery, con);
                        cmd.Parameters.AddWithValue("@Transaction_Type", ttype);
                        cmd.Parameters.AddWithValue("@Transaction_Description", txtTName.Text.Trim());
                        cmd.Parameters.AddWithValue("@LTrnType", trntype);
                        cmd.Parameters.AddWithValue("@Reference_No", txtCode.Text.Trim());
                        cmd.Parameters.AddWithValue("@Transaction_Location", cmbLocation.Text.Trim());
                        cmd.Parameters.AddWithValue("@Prefix", txtCodePrefix.Text.Trim());
                        cmd.Parameters.AddWithValue("@Ref_Auto", no);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        MessageBox.Show("Record Saved Successfully");
                        cmbTType.Text = "";
                        txtTName.Text = "";
                        cmbCodeType.Text = "";
                        txtCode.Text = "";
                        txtCodePrefix.Text = "";
                        TRANBIND();
                        cmbTType.Focus();
                    }
                }
                else
                {
                    // Any non-empty text from the stored procedure is treated as a clash with an
                    // existing reference number.
                    MessageBox.Show("Reference No. already exist...Please write different one");
                }
            }
            catch (SqlException sqle)
            {
                MessageBox.Show(sqle.Message.ToString(), "RunTime Error 40042", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception es)
            {
                MessageBox.Show(es.Message.ToString(), "RunTime Error 40042", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Hides the validation tooltip that btnSave_Click may have shown on this box as soon as
        /// the user types.
        /// </summary>
        private void txtCodePrefix_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtCodePrefix);
        }
        /// <summary>
        /// Rebinds the grid whenever the sub-firm text changes, including when the load sets it.
        /// The text cannot be typed, so this runs on list picks or code changes.
        /// </summary>
        private void cmbFIRM_TextChanged(object sender, EventArgs e)
        {
            TRANBIND();
        }
        /// <summary>
        /// Reads the check settings for the full type text (for example "AR- AR Receipt", not
        /// ttype) and passes them to SP_CHECKTRANNO. Along with them go the location, session,
        /// sub-firm, firm and the candidate number formed as prefix plus code: "AR-" and "12" give
        /// "AR-12". Only the first settings row is used.
        /// </summary>
        private void CHECKTRANNO()
        {
            try
            {
                result = "";
                string str = "select CheckTableType,CheckColumnType,CheckColumnPos,CheckColumnLoc,CheckPos,CheckLocation,CheckSsn,CheckSubFirm,CheckFirm from PCSNP_PRETRANSACTIONTYPE where PreTransaction_Type=@PreTransaction_Type";
                da = new SqlDataAdapter(str, con);
                da.SelectCommand.Parameters.AddWithValue("@PreTransaction_Type", cmbTType.Text.Trim());
                dsPTRANTYPE = new DataSet();
                da.Fill(dsPTRANTYPE, "PCSNP_PRETRANSACTIONTYPE");
                if (dsPTRANTYPE.Tables["PCSNP_PRETRANSACTIONTYPE"].Rows.Count > 0)
                {
                    cmd = new SqlCommand("SP_CHECKTRANNO", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@CheckTableType", dsPTRANTYPE.Tables["PCSNP_PRETRANSACTIONTYPE"].Rows[0]["CheckTableType"].ToString());
                    cmd.Parameters.AddWithValue("@CheckColumnType", dsPTRANTYPE.Tables["PCSNP_PRETRANSACTIONTYPE"].Rows[0]["CheckColumnType"].ToString());
                    cmd.Parameters.AddWithValue("@CheckColumnPos", dsPTRANTYPE.Tables["PCSNP_PRETRANSACTIONTYPE"].Rows[0]["CheckColumnPos"].ToString());
                    cmd.Parameters.AddWithValue("@CheckColumnLoc", dsPTRANTYPE.Tables["PCSNP_PRETRANSACTIONTYPE"].Rows[0]["CheckColumnLoc"].ToString());
                    cmd.Parameters.AddWithValue("@CheckPos", dsPTRANTYPE.Tables["PCSNP_PRETRANSACTIONTYPE"].Rows[0]["CheckPos"].ToString());
                    cmd.Parameters.AddWithValue("@CheckLocation", dsPTRANTYPE.Tables["PCSNP_PRETRANSACTIONTYPE"].Rows[0]["CheckLocation"].ToString());
                    cmd.Parameters.AddWithValue("@CheckSsn", dsPTRANTYPE.Tables["PCSNP_PRETRANSACTIONTYPE"].Rows[0]["CheckSsn"].ToString());
                    cmd.Parameters.AddWithValue("@CheckSubFirm", dsPTRANTYPE.Tables["PCSNP_PRETRANSACTIONTYPE"].Rows[0]["CheckSubFirm"].ToString());
                    cmd.Parameters.AddWithValue("@CheckFirm", dsPTRANTYPE.Tables["PCSNP_PRETRANSACTIONTYPE"].Rows[0]["CheckFirm"].ToString());
                    cmd.Parameters.AddWithValue("@TranLoc", cmbLocation.Text.Trim());
                    cmd.Parameters.AddWithValue("@CurrRefNo", txtCodePrefix.Text.Trim() + txtCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    // Output text is limited to 35 characters as declared here.
                    cmd.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 35);
                    cmd.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    // A NULL output arrives as DBNull, whose ToString is "", so it counts as no
                    // clash.
                    result = cmd.Parameters["@TEXTRETURN"].Value.ToString();
                }
            }
            catch (SqlException sqle)
            {
                MessageBox.Show(sqle.Message, "Error 445", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception es)
            {
                MessageBox.Show(es.Message, "Error 449", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Does the same as toolStripNew_Click, including the TextChanged side effects of clearing
        /// the type and code-type boxes.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            cmbTType.Text = string.Empty;
            txtTName.Text = string.Empty;
            cmbCodeType.Text = string.Empty;
            txtCode.Text = string.Empty;
            txtCodePrefix.Text = string.Empty;
            cmbTType.Focus();
        }
        /// <summary>
        /// Only the transaction name is required. The delete matches the current session exactly,
        /// with no "All" alternative, so rows listed only through LTrnType "All" from another
        /// session are not removed by it.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtTName.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Enter Transaction Name", txtTName);
                txtTName.Focus();
                return;
            }
            try
            {
                {
                    string strdel = "delete from PCSNP_TRANSACTION where Transaction_Description=@Transaction_Description and Transaction_Location=@Transaction_Location and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                    cmd = new SqlCommand(strdel, con);
                    cmd.Parameters.AddWithValue("@Transaction_Description", txtTName.Text.Trim());
                    cmd.Parameters.AddWithValue("@Transaction_Location", cmbLocation.Text.Trim());
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    MessageBox.Show("Record Deleted Successfully");
                    cmbTType.Text = string.Empty;
                    txtTName.Text = string.Empty;
                    cmbCodeType.Text = string.Empty;
                    txtCode.Text = string.Empty;
                    txtCodePrefix.Text = string.Empty;
                    TRANBIND();
                    cmbTType.Focus();
                }
            }
            catch (SqlException sqle)
            {
                MessageBox.Show(sqle.Message.ToString(), "RunTime Error 40043", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception es)
            {
                MessageBox.Show(es.Message.ToString(), "RunTime Error 40043", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Closes only after the user confirms with OK.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                Close();
            }
        }
        /// <summary>
        /// Runs as soon as a code type is picked, using the type text at that moment. A type
        /// without a space makes Substring receive -1 and throw; the catch then shows "Prefix Not
        /// Found" followed by the exception text.
        /// </summary>
        private void cmbCodeType_TextChanged(object sender, EventArgs e)
        {
            string target = cmbTType.Text.Trim();
            if (cmbCodeType.Text.Equals("1- By Reference no."))
            {
                try
                {
                    if (!(string.IsNullOrEmpty(target)))
                    {
                        ttype = target.Substring(0, target.IndexOf(" "));
                        if (prefixtype.Equals("N"))
                        {
                            txtCodePrefix.Text = "";
                        }
                        no = 1;
                    }
                }
                catch (Exception es)
                {
                    MessageBox.Show("Prefix Not Found");
                    MessageBox.Show(es.Message);
                }
            }
            // Manual mode clears the prefix and code here as well as on save, so the user sees the
            // values that will be stored.
            if (cmbCodeType.Text.Equals("2- Manually"))
            {
                txtCodePrefix.Text = "";
                txtCode.Text = "";
                no = 2;
            }
        }
        /// <summary>
        /// Clears the selection the grid makes after each rebind, so no row looks chosen.
        /// </summary>
        private void dataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dataGridView1.ClearSelection();
        }
        private void cmbTType_MouseClick(object sender, MouseEventArgs e)
        {
            tooltip.Hide(cmbTType);
        }
        /// <summary>
        /// Copies the clicked row into the fields; the statement order matters. Setting cmbCodeType
        /// fires cmbCodeType_TextChanged while cmbTType still holds the old text.
        /// </summary>
        private void dataGridView1_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            txtTName.Text = dataGridView1[1, e.RowIndex].FormattedValue.ToString();
            cmbLocation.Text = dataGridView1[3, e.RowIndex].FormattedValue.ToString();
            txtCodePrefix.Text = dataGridView1[4, e.RowIndex].FormattedValue.ToString();
            if (dataGridView1[5, e.RowIndex].FormattedValue.ToString() == "1")
            {
                cmbCodeType.Text = "1- By Reference no.";
                txtCode.Text = dataGridView1[2, e.RowIndex].FormattedValue.ToString();
            }
            else
            {
                cmbCodeType.Text = "2- Manually";
                txtCode.Text = dataGridView1[2, e.RowIndex].FormattedValue.ToString();
            }
            // The type box is rebuilt as type plus space plus description, for example "AR-" and
            // "AR Receipt" give "AR- AR Receipt". Setting it fires cmbTType_TextChanged, which
            // reloads prefixtype before the check below and rewrites txtTName with the same
            // description.
            cmbTType.Text = dataGridView1[0, e.RowIndex].FormattedValue.ToString() + " " + dataGridView1[1, e.RowIndex].FormattedValue.ToString();
            string target = cmbTType.Text.Trim();
            // With prefixtype "Y", the prefix box is overwritten with ttype, so a stored prefix
            // shown a moment earlier is replaced by the type text before the first space.
            if ((cmbCodeType.Text.Equals("1- By Reference no.")) && (!(string.IsNullOrEmpty(target))))
            {
                ttype = target.Substring(0, target.IndexOf(" "));
                if (prefixtype.Equals("Y"))
                {
                    txtCodePrefix.Text = ttype;
                }
                no = 1;
            }
            // For a Ref_Auto value other than "1", the code copied from the row is cleared again
            // here.
            if (cmbCodeType.Text.Equals("2- Manually"))
            {
                txtCodePrefix.Text = "";
                txtCode.Text = "";
                no = 2;
            }
            cmbTType.Focus();
        }
        /// <summary>
        /// Runs on every change to the type text, including each typed character, and queries once
        /// per change. The name is the text after the first space: "AR- AR Receipt" gives "AR
        /// Receipt". Text without a space is copied whole, since IndexOf -1 plus 1 is 0.
        /// </summary>
        private void cmbTType_TextChanged(object sender, EventArgs e)
        {
            string target = cmbTType.Text.Trim();
            string target1 = target.Substring(target.IndexOf(" ") + 1);
            txtTName.Text = target1;
            try
            {
                string strTTYPE = "select TrnType,PrefixType from PCSNP_PRETRANSACTIONTYPE where PreTransaction_Type=@PreTransaction_Type";
                da = new SqlDataAdapter(strTTYPE, con);
                da.SelectCommand.Parameters.AddWithValue("@PreTransaction_Type", cmbTType.Text.Trim());
                dsTRNTYPE = new DataSet();
                da.Fill(dsTRNTYPE, "PCSNP_PRETRANSACTIONTYPE");
                // An unknown type restores the same defaults the fields start with, so a stale
                // trntype or prefixtype never carries over.
                if (dsTRNTYPE.Tables["PCSNP_PRETRANSACTIONTYPE"].Rows.Count > 0)
                {
                    trntype = dsTRNTYPE.Tables["PCSNP_PRETRANSACTIONTYPE"].Rows[0]["TrnType"].ToString();
                    prefixtype = dsTRNTYPE.Tables["PCSNP_PRETRANSACTIONTYPE"].Rows[0]["PrefixType"].ToString();
                }
                else
                {
                    trntype = "Ssn";
                    prefixtype = "Y";
                }
            }
            catch (SqlException sqle)
            {
                MessageBox.Show(sqle.Message.ToString(), "RunTime Error 40043", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception es)
            {
                MessageBox.Show(es.Message.ToString(), "RunTime Error 40043", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Accepts digits and control keys such as Backspace; the designer limits the code to 6
        /// characters.
        /// </summary>
        private void txtCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtCode);
            if (!(char.IsControl(e.KeyChar)) && !(char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// The name is filled from the type text, so typing into it is blocked.
        /// </summary>
        private void txtTName_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// The designer sets KeyPreview, so the form sees these keys before the focused control.
        /// Enter moves focus like Tab, and SuppressKeyPress stops the control from also receiving
        /// it. Escape asks before closing.
        /// </summary>
        private void Ref_No_Setup_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    Close();
                }
            }
        }
        private void cmbTType_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(cmbTType);
        }
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                Close();
            }
        }

        /// <summary>
        /// Blocks typing in the sub-firm box so it changes only by choosing from the list.
        /// </summary>
        private void cmbFIRM_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Delete raises no KeyPress, so it is blocked separately to keep the sub-firm text.
        /// </summary>
        private void cmbFIRM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Disposes the designer component container along with the form.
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
        /// Builds the layout and wires every handler used above. The type list added here is
        /// replaced at load when PCSNP_PRETRANSACTIONTYPE has rows. cmbLocation starts as "Store",
        /// and KeyPreview is turned on for Ref_No_Setup_KeyDown. The grid columns are added in the
        /// order TRANBIND maps them.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TRANSACTIONTYPE));
            dataGridView1 = new DataGridView();
            Column1 = new DataGridViewTextBoxColumn();
            Column2 = new DataGridViewTextBoxColumn();
            Column3 = new DataGridViewTextBoxColumn();
            Column4 = new DataGridViewTextBoxColumn();
            Column5 = new DataGridViewTextBoxColumn();
            Column6 = new DataGridViewTextBoxColumn();
            btnDelete = new Button();
            btnSave = new Button();
            btnClose = new Button();
            btnReset = new Button();
            gbRefNoSetup = new GroupBox();
            label6 = new Label();
            cmbFIRM = new ComboBox();
            txtCode = new TextBox();
            cmbCodeType = new ComboBox();
            cmbLocation = new ComboBox();
            txtCodePrefix = new TextBox();
            txtTName = new TextBox();
            cmbTType = new ComboBox();
            label27 = new Label();
            label26 = new Label();
            label25 = new Label();
            label24 = new Label();
            label23 = new Label();
            label22 = new Label();
            toolStrip1 = new ToolStrip();
            toolStripClose = new ToolStripButton();
            toolStripNew = new ToolStripButton();
            toolStripAlert = new ToolStripButton();
            toolStripPrint = new ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(dataGridView1)).BeginInit();
            gbRefNoSetup.SuspendLayout();
            toolStrip1.SuspendLayout();
            SuspendLayout();
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(255, 224, 192);
            dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dataGridView1.BackgroundColor = SystemColors.ControlLightLight;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = Color.LightSkyBlue;
            dataGridViewCellStyle2.Font = new Font("Century Schoolbook", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            dataGridView1.ColumnHeadersHeight = 30;
            dataGridView1.Columns.AddRange(new DataGridViewColumn[] { Column1, Column2, Column3, Column4, Column5, Column6 });
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = Color.Azure;
            dataGridViewCellStyle3.Font = new Font("Century Schoolbook", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(255, 192, 192);
            dataGridViewCellStyle3.SelectionForeColor = Color.Black;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            dataGridView1.DefaultCellStyle = dataGridViewCellStyle3;
            dataGridView1.EnableHeadersVisualStyles = false;
            dataGridView1.GridColor = Color.LightBlue;
            dataGridView1.Location = new Point(2, 315);
            dataGridView1.Margin = new Padding(4);
            dataGridView1.Name = "dataGridView1";
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = Color.Azure;
            dataGridViewCellStyle4.Font = new Font("Century Schoolbook", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = Color.Tan;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            dataGridView1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle5.BackColor = Color.Azure;
            dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle5;
            dataGridView1.RowTemplate.Height = 30;
            dataGridView1.ScrollBars = ScrollBars.Vertical;
            dataGridView1.Size = new Size(810, 275);
            dataGridView1.TabIndex = 24;
            dataGridView1.TabStop = false;
            dataGridView1.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(dataGridView1_DataBindingComplete);
            dataGridView1.RowHeaderMouseClick += new DataGridViewCellMouseEventHandler(dataGridView1_RowHeaderMouseClick);
            Column1.HeaderText = "Tran. Type";
            Column1.Name = "Column1";
            Column1.Width = 140;
            Column2.HeaderText = "Tran. Desc.";
            Column2.Name = "Column2";
            Column2.Width = 150;
            Column3.HeaderText = "Ref. No.";
            Column3.Name = "Column3";
            Column3.Width = 115;
            Column4.HeaderText = "Tran. Loc.";
            Column4.Name = "Column4";
            Column4.Width = 120;
            Column5.HeaderText = "Prefix";
            Column5.Name = "Column5";
            Column6.HeaderText = "Ref. Auto";
            Column6.Name = "Column6";
            btnDelete.BackColor = SystemColors.ButtonHighlight;
            btnDelete.Font = new Font("Century Schoolbook", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnDelete.Image = Properties.Resources.delete;
            btnDelete.ImageAlign = ContentAlignment.TopCenter;
            btnDelete.Location = new Point(403, 260);
            btnDelete.Margin = new Padding(4);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new Size(104, 52);
            btnDelete.TabIndex = 9;
            btnDelete.Text = "&DELETE";
            btnDelete.TextAlign = ContentAlignment.BottomCenter;
            btnDelete.UseVisualStyleBackColor = false;
            btnDelete.Click += new EventHandler(btnDelete_Click);
            btnSave.BackColor = SystemColors.ButtonHighlight;
            btnSave.Font = new Font("Century Schoolbook", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnSave.Image = Properties.Resources.save;
            btnSave.ImageAlign = ContentAlignment.TopCenter;
            btnSave.Location = new Point(197, 260);
            btnSave.Margin = new Padding(4);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(104, 52);
            btnSave.TabIndex = 7;
            btnSave.Text = "&SAVE";
            btnSave.TextAlign = ContentAlignment.BottomCenter;
            btnSave.UseVisualStyleBackColor = false;
            btnSave.Click += new EventHandler(btnSave_Click);
            btnClose.BackColor = SystemColors.ButtonHighlight;
            btnClose.Font = new Font("Century Schoolbook", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnClose.Image = Properties.Resources.close_icon;
            btnClose.ImageAlign = ContentAlignment.TopCenter;
            btnClose.Location = new Point(506, 260);
            btnClose.Margin = new Padding(4);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(104, 52);
            btnClose.TabIndex = 10;
            btnClose.Text = "&CLOSE";
            btnClose.TextAlign = ContentAlignment.BottomCenter;
            btnClose.UseVisualStyleBackColor = false;
            btnClose.Click += new EventHandler(btnClose_Click);
            btnReset.BackColor = SystemColors.ButtonHighlight;
            btnReset.Font = new Font("Century Schoolbook", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnReset.Image = Properties.Resources.refresh;
            btnReset.ImageAlign = ContentAlignment.TopCenter;
            btnReset.Location = new Point(300, 260);
            btnReset.Margin = new Padding(4);
            btnReset.Name = "btnReset";
            btnReset.Size = new Size(104, 52);
            btnReset.TabIndex = 8;
            btnReset.Text = "&RESET";
            btnReset.TextAlign = ContentAlignment.BottomCenter;
            btnReset.UseVisualStyleBackColor = false;
            btnReset.Click += new EventHandler(btnReset_Click);
            gbRefNoSetup.Controls.Add(label6);
            gbRefNoSetup.Controls.Add(cmbFIRM);
            gbRefNoSetup.Controls.Add(txtCode);
            gbRefNoSetup.Controls.Add(cmbCodeType);
            gbRefNoSetup.Controls.Add(cmbLocation);
            gbRefNoSetup.Controls.Add(txtCodePrefix);
            gbRefNoSetup.Controls.Add(txtTName);
            gbRefNoSetup.Controls.Add(cmbTType);
            gbRefNoSetup.Controls.Add(label27);
            gbRefNoSetup.Controls.Add(label26);
            gbRefNoSetup.Controls.Add(label25);
            gbRefNoSetup.Controls.Add(label24);
            gbRefNoSetup.Controls.Add(label23);
            gbRefNoSetup.Controls.Add(label22);
            gbRefNoSetup.ForeColor = Color.DarkBlue;
            gbRefNoSetup.Location = new Point(2, 26);
            gbRefNoSetup.Margin = new Padding(4);
            gbRefNoSetup.Name = "gbRefNoSetup";
            gbRefNoSetup.Padding = new Padding(4);
            gbRefNoSetup.Size = new Size(810, 231);
            gbRefNoSetup.TabIndex = 1;
            gbRefNoSetup.TabStop = false;
            gbRefNoSetup.Text = "Reference No Setup";
            label6.AutoSize = true;
            label6.Font = new Font("Century Schoolbook", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label6.ForeColor = Color.Black;
            label6.Location = new Point(13, 27);
            label6.Margin = new Padding(4, 0, 4, 0);
            label6.Name = "label6";
            label6.Size = new Size(46, 20);
            label6.TabIndex = 53;
            label6.Text = "Firm";
            cmbFIRM.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cmbFIRM.AutoCompleteSource = AutoCompleteSource.ListItems;
            cmbFIRM.DisplayMember = "City_Name";
            cmbFIRM.Font = new Font("Century Schoolbook", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cmbFIRM.FormattingEnabled = true;
            cmbFIRM.Location = new Point(195, 21);
            cmbFIRM.Margin = new Padding(4, 5, 4, 5);
            cmbFIRM.MaxLength = 110;
            cmbFIRM.Name = "cmbFIRM";
            cmbFIRM.Size = new Size(406, 28);
            cmbFIRM.TabIndex = 1;
            cmbFIRM.ValueMember = "City_Name";
            cmbFIRM.TextChanged += new EventHandler(cmbFIRM_TextChanged);
            cmbFIRM.KeyDown += new KeyEventHandler(cmbFIRM_KeyDown);
            cmbFIRM.KeyPress += new KeyPressEventHandler(cmbFIRM_KeyPress);
            txtCode.Location = new Point(195, 199);
            txtCode.Margin = new Padding(4, 5, 4, 5);
            txtCode.MaxLength = 6;
            txtCode.Name = "txtCode";
            txtCode.Size = new Size(180, 27);
            txtCode.TabIndex = 7;
            txtCode.KeyPress += new KeyPressEventHandler(txtCode_KeyPress);
            cmbCodeType.FormattingEnabled = true;
            cmbCodeType.Items.AddRange(new object[] { "1- By Reference no.", "2- Manually" });
            cmbCodeType.Location = new Point(195, 140);
            cmbCodeType.Margin = new Padding(4, 5, 4, 5);
            cmbCodeType.Name = "cmbCodeType";
            cmbCodeType.Size = new Size(166, 28);
            cmbCodeType.TabIndex = 5;
            cmbCodeType.TextChanged += new EventHandler(cmbCodeType_TextChanged);
            cmbLocation.FormattingEnabled = true;
            cmbLocation.Location = new Point(195, 110);
            cmbLocation.Margin = new Padding(4, 5, 4, 5);
            cmbLocation.Name = "cmbLocation";
            cmbLocation.Size = new Size(166, 28);
            cmbLocation.TabIndex = 4;
            cmbLocation.Text = "Store";
            cmbLocation.KeyDown += new KeyEventHandler(cmbLocation_KeyDown);
            cmbLocation.KeyPress += new KeyPressEventHandler(cmbLocation_KeyPress);
            txtCodePrefix.Location = new Point(195, 170);
            txtCodePrefix.Margin = new Padding(4, 5, 4, 5);
            txtCodePrefix.MaxLength = 14;
            txtCodePrefix.Name = "txtCodePrefix";
            txtCodePrefix.Size = new Size(112, 27);
            txtCodePrefix.TabIndex = 6;
            txtCodePrefix.KeyPress += new KeyPressEventHandler(txtCodePrefix_KeyPress);
            txtTName.Location = new Point(195, 81);
            txtTName.Margin = new Padding(4, 5, 4, 5);
            txtTName.Name = "txtTName";
            txtTName.Size = new Size(237, 27);
            txtTName.TabIndex = 3;
            txtTName.KeyPress += new KeyPressEventHandler(txtTName_KeyPress);
            cmbTType.FormattingEnabled = true;
            cmbTType.Items.AddRange(new object[] { "AR- AR Receipt", "AS- AS Payment", "B- BILL", "BE- BANK ENTRY", "BNK- BANK CODE", "DB- DAYBOOK HEAD", "EMP- EMPLOYEE CODE", "ITH- INWARD TRIP HISTORY", "P- PARTY CODE", "P- PAYMENT", "R- RECEIPT", "TH- TRIP HISTORY", "VM- VEHICLE MAINTENANCE" });
            cmbTType.Location = new Point(195, 51);
            cmbTType.Margin = new Padding(4, 5, 4, 5);
            cmbTType.Name = "cmbTType";
            cmbTType.Size = new Size(237, 28);
            cmbTType.Sorted = true;
            cmbTType.TabIndex = 2;
            cmbTType.TextChanged += new EventHandler(cmbTType_TextChanged);
            cmbTType.KeyPress += new KeyPressEventHandler(cmbTType_KeyPress);
            cmbTType.MouseClick += new MouseEventHandler(cmbTType_MouseClick);
            label27.AutoSize = true;
            label27.ForeColor = Color.Black;
            label27.Location = new Point(13, 203);
            label27.Margin = new Padding(4, 0, 4, 0);
            label27.Name = "label27";
            label27.Size = new Size(46, 20);
            label27.TabIndex = 41;
            label27.Text = "Code";
            label26.AutoSize = true;
            label26.ForeColor = Color.Black;
            label26.Location = new Point(13, 174);
            label26.Margin = new Padding(4, 0, 4, 0);
            label26.Name = "label26";
            label26.Size = new Size(95, 20);
            label26.TabIndex = 40;
            label26.Text = "Code Prefix";
            label25.AutoSize = true;
            label25.ForeColor = Color.Black;
            label25.Location = new Point(13, 143);
            label25.Margin = new Padding(4, 0, 4, 0);
            label25.Name = "label25";
            label25.Size = new Size(87, 20);
            label25.TabIndex = 39;
            label25.Text = "Code Type";
            label24.AutoSize = true;
            label24.ForeColor = Color.Black;
            label24.Location = new Point(13, 113);
            label24.Margin = new Padding(4, 0, 4, 0);
            label24.Name = "label24";
            label24.Size = new Size(73, 20);
            label24.TabIndex = 38;
            label24.Text = "Location";
            label23.AutoSize = true;
            label23.ForeColor = Color.Black;
            label23.Location = new Point(13, 84);
            label23.Margin = new Padding(4, 0, 4, 0);
            label23.Name = "label23";
            label23.Size = new Size(146, 20);
            label23.TabIndex = 37;
            label23.Text = "Transaction Name";
            label22.AutoSize = true;
            label22.ForeColor = Color.Black;
            label22.Location = new Point(13, 55);
            label22.Margin = new Padding(4, 0, 4, 0);
            label22.Name = "label22";
            label22.Size = new Size(139, 20);
            label22.TabIndex = 36;
            label22.Text = "Transaction Type";
            toolStrip1.BackColor = SystemColors.ActiveCaption;
            toolStrip1.Items.AddRange(new ToolStripItem[] { toolStripClose, toolStripNew, toolStripAlert, toolStripPrint });
            toolStrip1.Location = new Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new Size(814, 25);
            toolStrip1.TabIndex = 25;
            toolStrip1.Text = "toolStrip1";
            toolStripClose.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripClose.Image = Properties.Resources.close_icon;
            toolStripClose.ImageTransparentColor = Color.Magenta;
            toolStripClose.Name = "toolStripClose";
            toolStripClose.Size = new Size(23, 22);
            toolStripClose.Text = "toolStripButton1";
            toolStripClose.ToolTipText = "Close";
            toolStripClose.Click += new EventHandler(toolStripClose_Click);
            toolStripNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripNew.Image = Properties.Resources.new_icon;
            toolStripNew.ImageTransparentColor = Color.Magenta;
            toolStripNew.Name = "toolStripNew";
            toolStripNew.Size = new Size(23, 22);
            toolStripNew.Text = "toolStripButton2";
            toolStripNew.ToolTipText = "New";
            toolStripNew.Click += new EventHandler(toolStripNew_Click);
            toolStripAlert.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripAlert.Image = Properties.Resources.alert;
            toolStripAlert.ImageTransparentColor = Color.Magenta;
            toolStripAlert.Name = "toolStripAlert";
            toolStripAlert.Size = new Size(23, 22);
            toolStripAlert.Text = "toolStripButton3";
            toolStripAlert.ToolTipText = "Alert";
            toolStripPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripPrint.Image = Properties.Resources.print;
            toolStripPrint.ImageTransparentColor = Color.Magenta;
            toolStripPrint.Name = "toolStripPrint";
            toolStripPrint.Size = new Size(23, 22);
            toolStripPrint.Text = "toolStripButton4";
            toolStripPrint.ToolTipText = "Print";
            AutoScaleDimensions = new SizeF(10F, 20F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            BackColor = SystemColors.ButtonHighlight;
            ClientSize = new Size(814, 591);
            Controls.Add(toolStrip1);
            Controls.Add(gbRefNoSetup);
            Controls.Add(btnReset);
            Controls.Add(btnClose);
            Controls.Add(btnDelete);
            Controls.Add(btnSave);
            Controls.Add(dataGridView1);
            Font = new Font("Century Schoolbook", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            Margin = new Padding(4, 5, 4, 5);
            MaximizeBox = false;
            Name = "TRANSACTIONTYPE";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "REFERENCE NO. SETUP";
            Load += new EventHandler(Ref_No_Setup_Load);
            KeyDown += new KeyEventHandler(Ref_No_Setup_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(dataGridView1)).EndInit();
            gbRefNoSetup.ResumeLayout(false);
            gbRefNoSetup.PerformLayout();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
