/*
 * Fills the user list with the non-Admin ids from TELRONO_LOGIN when the form loads, and rebuilds
 * the permission grid each time a user is picked. Saving writes every grid row back for that user,
 * as an update or, where no row matched, an insert. The grid's table dt is shared: only
 * PERMISSIONBIND fills it and btnSAVE_Click reads it, so a save needs a user picked first. The
 * form must be shown with a LOGIN owner whose title carries "->".
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    /// <summary>
    /// Per user, the IsTrue flag of each permission name in PCSNP_USERPERMISSION, the rows LOGIN's
    /// MENUENABLEDDISABLED applies at that user's login. The names are those already in the table
    /// (ADDFORM adds new ones); a user without a row for a name gets one on save.
    /// </summary>
    public partial class USERPERMISSION : Form
    {
        /// <summary>
        /// One connection serves every query; each handler closes it in finally, so it is never
        /// left open between events.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlCommand cmd;
        SqlDataAdapter da;
        DataTable dt, dtUSER;
        string organization;

        public USERPERMISSION()
        {
            // The form's connection takes only the connection string of dlac.SqlCon, read after
            // CreateConnection has run.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void USERPERMISSION_Load(object sender, EventArgs e)
        {
            // A missing or non-LOGIN owner throws here, outside the try block.
            LOGIN f = (LOGIN)this.Owner;
            // The text after "->" is kept, e.g. "LOGIN->SHOP" gives "SHOP"; a title without "->"
            // gives IndexOf -1, so only its first character is dropped.
            organization = f.Text.Substring(f.Text.IndexOf("->") + 2);
            Text = "USER PERMISSION->" + organization;
            try
            {
                // Admin-type users are never listed, so their permissions cannot be edited here.
                da = new SqlDataAdapter("select User_Id from TELRONO_LOGIN where Type<>'Admin' order by User_Id", con);
                dtUSER = new DataTable();
                da.Fill(dtUSER);
                cmbUSER.DataSource = dtUSER;
                cmbUSER.DisplayMember = "User_Id";
                // Binding can select the first user; -1 leaves the combo blank, so a user must be
                // chosen before saving.
                cmbUSER.SelectedIndex = -1;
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
            ActiveControl = cmbUSER;
        }

        private void cmbUSER_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips the -1 set at load, so no grid is built for a blank selection.
            if (cmbUSER.SelectedIndex >= 0) PERMISSIONBIND();
        }

        //every permission name, ticked where the user's own row has IsTrue
        private void PERMISSIONBIND()
        {
            try
            {
                // Names come from every user's rows, so a name appears only once some user has a
                // row for it.
                da = new SqlDataAdapter("select distinct MenuName from PCSNP_USERPERMISSION order by MenuName", con);
                dt = new DataTable();
                da.Fill(dt);
                dt.Columns.Add("IsTrue", typeof(bool));
                da = new SqlDataAdapter("select MenuName,IsTrue from PCSNP_USERPERMISSION where UserId=@UserId", con);
                da.SelectCommand.Parameters.AddWithValue("@UserId", cmbUSER.Text.Trim());
                DataTable dtUSERMENU = new DataTable();
                da.Fill(dtUSERMENU);
                foreach (DataRow rw in dt.Rows)
                {
                    // Quotes are doubled for the DataTable.Select filter, e.g. SALE'S becomes
                    // 'SALE''S'.
                    DataRow[] found = dtUSERMENU.Select("MenuName='" + rw["MenuName"].ToString().Replace("'", "''") + "'");
                    // No row for the name leaves it unticked; with duplicate rows the first match
                    // decides.
                    rw["IsTrue"] = found.Length > 0 && Convert.ToBoolean(found[0]["IsTrue"]);
                }
                dgvPERMISSION.DataSource = dt;
                // Only the tick column stays editable.
                dgvPERMISSION.Columns["MenuName"].ReadOnly = true;
                dgvPERMISSION.Columns["MenuName"].Width = 350;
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

        private void btnSAVE_Click(object sender, EventArgs e)
        {
            // dt stays null until a user's grid has been bound.
            if (string.IsNullOrEmpty(cmbUSER.Text.Trim()) || dt == null)
            {
                MessageBox.Show("Please Select User");
                cmbUSER.Focus();
                return;
            }
            try
            {
                // A tick still being edited is written to its row first.
                dgvPERMISSION.EndEdit();
                // ExecuteNonQuery needs an open connection, unlike Fill, which opens one itself.
                con.Open();
                foreach (DataRow rw in dt.Rows)
                {
                    cmd = new SqlCommand("update PCSNP_USERPERMISSION set IsActive=1,IsTrue=@IsTrue where UserId=@UserId and MenuName=@MenuName", con);
                    // A cell holding DBNull is saved as false.
                    cmd.Parameters.AddWithValue("@IsTrue", rw["IsTrue"] is bool && (bool)rw["IsTrue"]);
                    cmd.Parameters.AddWithValue("@UserId", cmbUSER.Text.Trim());
                    cmd.Parameters.AddWithValue("@MenuName", rw["MenuName"].ToString());
                    // With no row to update, the same command and parameters insert one, e.g. a
                    // name the user never had gets a new active row. There is no transaction, so
                    // an error mid-loop keeps the rows already written.
                    if (cmd.ExecuteNonQuery() == 0)
                    {
                        cmd.CommandText = "insert into PCSNP_USERPERMISSION(UserId,MenuName,IsActive,IsTrue)values(@UserId,@MenuName,1,@IsTrue)";
                        cmd.ExecuteNonQuery();
                    }
                }
                con.Close();
                MessageBox.Show("Permission Saved Successfully");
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
            // Cancel leaves the form open.
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                Close();
            }
        }

        private void COMBO_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every typed character is discarded, so a user can only be picked from the list.
            e.Handled = true;
        }

        private void USERPERMISSION_KeyDown(object sender, KeyEventArgs e)
        {
            // The form sees keys first (KeyPreview), so Enter moves focus like Tab, and
            // suppressing it stops the control handling it too.
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Escape asks the same close confirmation as the button.
                btnCLOSE_Click(sender, e);
            }
        }
    }
}
