/*
 * Keeps the set of permission names in PCSNP_USERPERMISSION: the grid lists each distinct name,
 * and saving or deleting writes straight to that table before the grid is reloaded. The field
 * oldname carries the mode between events. A grid click sets it, so Save renames and Delete is
 * allowed, and Reset clears it, so Save inserts. Each action opens the shared connection con and
 * closes it in finally, whether or not the command fails.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    /// <summary>
    /// Permission names (MenuName of PCSNP_USERPERMISSION). A new name gets a row for every user in
    /// TELRONO_LOGIN, not granted (IsTrue 0), so USERPERMISSION can grant it; a rename or delete acts
    /// on every user's row of that name.
    /// </summary>
    public partial class ADDFORM : Form
    {
        SqlConnection con;
        SqlCommand cmd;
        SqlDataAdapter da;
        DataTable dt;
        DataLAccess dlac = new DataLAccess();
        ToolTip tooltip = new ToolTip();
        // The name picked in the grid; empty while a new name is typed.
        string oldname = "";

        public ADDFORM()
        {
            // The form keeps its own SqlConnection built from the connection string that
            // DataLAccess prepares, and opens and closes it per action.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void ADDFORM_Load(object sender, EventArgs e)
        {
            MENUBIND();
        }

        private void MENUBIND()
        {
            try
            {
                // Fill opens the closed connection itself and closes it again, so no Open call is
                // needed here.
                da = new SqlDataAdapter("select distinct MenuName from PCSNP_USERPERMISSION order by MenuName", con);
                dt = new DataTable();
                da.Fill(dt);
                dgvMENU.DataSource = dt;
            }
            catch (SqlException sqle)
            {
                MessageBox.Show(sqle.Message, "RunTime Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception es)
            {
                MessageBox.Show(es.Message, "RunTime Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtMENUNAME.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Enter Menu Name", txtMENUNAME);
                txtMENUNAME.Focus();
                return;
            }
            try
            {
                // Excluding oldname lets a picked name be saved unchanged. With SALES picked and
                // SALES typed, the count is 0 and the update goes ahead, whereas a new SALES typed
                // with oldname empty counts the existing rows and is rejected.
                cmd = new SqlCommand("select count(*) from PCSNP_USERPERMISSION where MenuName=@MenuName and MenuName<>@OldMenuName", con);
                cmd.Parameters.AddWithValue("@MenuName", txtMENUNAME.Text.Trim());
                cmd.Parameters.AddWithValue("@OldMenuName", oldname);
                con.Open();
                if (Convert.ToInt32(cmd.ExecuteScalar()) > 0)
                {
                    MessageBox.Show("Menu Name already exist");
                    return;
                }
                if (oldname == "")
                {
                    // One row goes in per TELRONO_LOGIN user. With no users, nothing is inserted
                    // and the new name never shows in the grid, because the grid lists only names
                    // that have rows.
                    cmd = new SqlCommand("insert into PCSNP_USERPERMISSION(UserId,MenuName,IsActive,IsTrue) select User_Id,@MenuName,1,0 from TELRONO_LOGIN", con);
                }
                else
                {
                    // Renames the name on every user's row at once, keeping each row's grant.
                    cmd = new SqlCommand("update PCSNP_USERPERMISSION set MenuName=@MenuName where MenuName=@OldMenuName", con);
                    cmd.Parameters.AddWithValue("@OldMenuName", oldname);
                }
                cmd.Parameters.AddWithValue("@MenuName", txtMENUNAME.Text.Trim());
                cmd.ExecuteNonQuery();
                con.Close();
                // This must come before the reset below, because the reset clears oldname and the
                // message would then always say Saved.
                MessageBox.Show(oldname == "" ? "Record Saved Successfully" : "Record Updated Successfully");
                // Clears oldname so that the next save is treated as a new name.
                btnReset_Click(sender, e);
                MENUBIND();
            }
            catch (SqlException sqle)
            {
                MessageBox.Show(sqle.Message, "RunTime Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception es)
            {
                MessageBox.Show(es.Message, "RunTime Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Delete acts on the name picked in the grid, not on the text box, so any edits typed
            // after picking are ignored.
            if (oldname == "")
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Select Menu Name", txtMENUNAME);
                return;
            }
            try
            {
                // Removes that name from every user's row.
                cmd = new SqlCommand("delete from PCSNP_USERPERMISSION where MenuName=@MenuName", con);
                cmd.Parameters.AddWithValue("@MenuName", oldname);
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                MessageBox.Show("Record Deleted Successfully");
                btnReset_Click(sender, e);
                MENUBIND();
            }
            catch (SqlException sqle)
            {
                MessageBox.Show(sqle.Message, "RunTime Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception es)
            {
                MessageBox.Show(es.Message, "RunTime Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            oldname = "";
            txtMENUNAME.Text = string.Empty;
            txtMENUNAME.Focus();
        }

        private void dgvMENU_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header click gives RowIndex -1. The grid cannot add rows, so any other index is a
            // data row from the distinct query.
            if (e.RowIndex < 0) return;
            oldname = dgvMENU["MenuName", e.RowIndex].Value.ToString();
            txtMENUNAME.Text = oldname;
            txtMENUNAME.Focus();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                Close();
            }
        }

        private void ADDFORM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // KeyPreview lets the form see Enter first. Suppressing the key keeps it from the
                // focused control, and focus then moves to the next tab stop, wrapping after the
                // last one.
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Escape goes through the same confirmation as the Close button.
                btnClose_Click(sender, e);
            }
        }
    }
}
