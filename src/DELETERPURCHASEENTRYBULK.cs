/*
 * Lets a user pick a sub-firm and a date range, lists the matching purchase entries with a tick
 * column, and deletes the ticked ones. The load handler reads the session, the user id and the
 * firm from the owning login form. btnSHOW_Click fills the shared table dt and btnDELETE_Click
 * reads its ticks, so SHOW must run before DELETE does anything. Each deletion runs the stock
 * procedure and the status update in one transaction of its own, and the list is then reloaded.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    /// <summary>
    /// Lists the purchase entries of a sub-firm dated within the range; DELETE deletes the ticked
    /// ones as the purchase entry's own delete does: SP_MANAGEPRBMQOH takes their quantities back
    /// off the stock, then their rows are marked 'D'.
    /// </summary>
    public partial class DELETERPURCHASEENTRYBULK : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlCommand cmd;
        SqlDataAdapter da;
        /// <summary>
        /// dsCMPINFO holds the firm list bound to cmbFIRM, and ds is reused for the lookup of the
        /// default sub-firm.
        /// </summary>
        DataSet ds, dsCMPINFO;
        DataTable dt;
        /// <summary>
        /// These are set once on load and then used as filters in the query and as parameters in
        /// each delete.
        /// </summary>
        string organization, session, buid, mname;

        public DELETERPURCHASEENTRYBULK()
        {
            dlac.CreateConnection();
            // The form keeps its own connection built from the DataLAccess connection string, so
            // it can open and close it around each transaction.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void DELETERPURCHASEENTRYBULK_Load(object sender, EventArgs e)
        {
            // The owner must be the LOGIN form, or this cast throws. The session and user id are
            // read from its labels.
            LOGIN f = (LOGIN)this.Owner;
            session = f.label13.Text;
            buid = f.lbluid.Text;
            // The firm is the part of the login caption after "->", so the caption "X->ACME" gives
            // "ACME". Without "->", IndexOf returns -1 and the caption minus its first character
            // is taken.
            organization = f.Text.Substring(f.Text.IndexOf("->") + 2);
            mname = Environment.MachineName;
            Text = "DELETE PURCHASE ENTRY(BULK)->" + organization;
            BINDCOMPANY();
            ActiveControl = cmbFIRM;
        }

        private void BINDCOMPANY()
        {
            try
            {
                da = new SqlDataAdapter("select Organization_Name from PCSNP_FIRM", con);
                dsCMPINFO = new DataSet();
                da.Fill(dsCMPINFO, "PCSNP_FIRM");
                if (dsCMPINFO.Tables["PCSNP_FIRM"].Rows.Count > 0)
                {
                    cmbFIRM.DataSource = dsCMPINFO.Tables["PCSNP_FIRM"];
                    cmbFIRM.DisplayMember = "Organization_Name";
                    // SelectedIndex -1 clears the pick, so the default set below starts from an
                    // empty combo.
                    cmbFIRM.SelectedIndex = -1;
                }
                da = new SqlDataAdapter("select Organization_Name from PCSNP_ORGANIZATION where User_Level='T'", con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ORGANIZATION");
                if (ds.Tables["PCSNP_ORGANIZATION"].Rows.Count > 0)
                {
                    // The first organization with User_Level 'T' becomes the default sub-firm.
                    // Setting Text selects the matching list entry if there is one.
                    cmbFIRM.Text = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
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
                // Fill opens and closes the connection by itself, so this Close matters only if
                // the connection was left open.
                con.Close();
            }
        }

        //one row per entry, ticked
        private void btnSHOW_Click(object sender, EventArgs e)
        {
            try
            {
                // Grouping by entry number, date, invoice and party shows an entry with several
                // lines once, with its amounts summed. Both date ends are inclusive, and entries
                // already marked 'D' are left out.
                da = new SqlDataAdapter("select TH_No,TH_Date,TH_InwardInvoiceNo,TH_BillToName,sum(TH_AMOUNT) as TH_AMOUNT from PCSNP_TRIPHISTORY where TH_Type='PURCHASE' and TH_THStatus<>'D' and TH_Date>=@FROMDATE and TH_Date<=@TODATE and Session=@Session and SubFirm=@SubFirm and Firm=@Firm group by TH_No,TH_Date,TH_InwardInvoiceNo,TH_BillToName order by TH_No", con);
                da.SelectCommand.Parameters.AddWithValue("@FROMDATE", dateFROM.Value.Date);
                da.SelectCommand.Parameters.AddWithValue("@TODATE", dateTO.Value.Date);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dt = new DataTable();
                da.Fill(dt);
                // The tick column is placed first and every row starts ticked, so pressing DELETE
                // without changes deletes all listed entries.
                dt.Columns.Add("SELECT", typeof(bool)).SetOrdinal(0);
                foreach (DataRow rw in dt.Rows) rw["SELECT"] = true;
                dgvPURCHASE.DataSource = dt;
                // Only the tick column stays editable.
                foreach (DataGridViewColumn c in dgvPURCHASE.Columns) c.ReadOnly = c.Name != "SELECT";
                if (dt.Rows.Count == 0) MessageBox.Show("No Purchase Entry Found");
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

        private void btnDELETE_Click(object sender, EventArgs e)
        {
            // Before SHOW has run, dt is null and there is nothing to delete.
            if (dt == null) return;
            // EndEdit commits a tick that is still being edited, so the Select below sees it.
            dgvPURCHASE.EndEdit();
            // The column name is bracketed because SELECT is a keyword in the filter syntax.
            DataRow[] rows = dt.Select("[SELECT]=true");
            if (rows.Length == 0)
            {
                MessageBox.Show("Please Select Purchase Entry");
                return;
            }
            if (MessageBox.Show(rows.Length + " purchase entries will be deleted. Do you want to continue ?", "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            try
            {
                foreach (DataRow rw in rows)
                {
                    // The procedure runs first, while the rows are not yet marked 'D', in one
                    // transaction with the update.
                    con.Open();
                    SqlTransaction tran = con.BeginTransaction();
                    cmd = new SqlCommand("SP_MANAGEPRBMQOH", con, tran);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Action", "1");
                    cmd.Parameters.AddWithValue("@ReferenceNo", rw["TH_No"].ToString());
                    cmd.Parameters.AddWithValue("@MachName", mname);
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", organization);
                    cmd.ExecuteNonQuery();

                    // The update marks both 'PURCHASE' and 'ASPURCHASE' rows with this entry
                    // number, while the list showed only 'PURCHASE' rows.
                    cmd = new SqlCommand("update PCSNP_TRIPHISTORY set TH_THStatus=@TH_THStatus,TH_CUid=@TH_CUid where TH_No=@TH_No and TH_Type in ('PURCHASE','ASPURCHASE') and Session=@Session and SubFirm=@SubFirm and Firm=@Firm", con, tran);
                    cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                    cmd.Parameters.AddWithValue("@TH_CUid", buid);
                    cmd.Parameters.AddWithValue("@TH_No", rw["TH_No"].ToString());
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", organization);
                    cmd.ExecuteNonQuery();
                    // Each entry commits on its own. If a later one fails, the earlier ones stay
                    // deleted, the success message is skipped, and closing the connection in
                    // finally drops the uncommitted transaction.
                    tran.Commit();
                    con.Close();
                }
                MessageBox.Show(rows.Length + " PURCHASE ENTRIES DELETED SUCCESSFULLY");
                // The list reloads with the same filters, so the deleted entries drop out.
                btnSHOW_Click(sender, e);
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

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                Close();
            }
        }

        /// <summary>
        /// Typed keys are swallowed, so a combo using this handler can only be set by picking from
        /// its list.
        /// </summary>
        private void COMBO_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void DELETERPURCHASEENTRYBULK_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // SuppressKeyPress keeps Enter from reaching the focused control, so it only moves
                // focus.
                e.SuppressKeyPress = true;
                // Focus goes to the next tab-stop control, including nested ones, and wraps back
                // to the first after the last.
                SelectNextControl(ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                btnCLOSE_Click(sender, e);
            }
        }
    }
}
