/*
 * Maintains the group list in PCSNP_GROUPMASTER through one grid and one name box. GROUPBIND
 * reloads the grid. A cell click copies that row's GroupId and name into gid and groupname, and
 * btnReset_Click sets gid back to 0. Save and delete branch on gid: 0 means a new group, and any
 * other value targets the picked row. A rename also rewrites GroupType on PCSNP_PARTYMASTER rows
 * that held the old name, in the same batch. Each handler opens the shared connection itself and
 * closes it in finally.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    /// <summary>
    /// The groups of PCSNP_GROUPMASTER that a party takes as its GroupType.
    /// </summary>
    public partial class CREATEGROUP : Form
    {
        SqlConnection con;
        SqlCommand cmd;
        SqlDataAdapter da;
        DataTable dt;
        DataLAccess dlac = new DataLAccess();
        ToolTip tooltip = new ToolTip();
        // GroupId and name of the row picked in the grid; 0 while a new group is typed.
        int gid;
        string groupname;

        public CREATEGROUP()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void CREATEGROUP_Load(object sender, EventArgs e)
        {
            btnReset_Click(sender, e);
        }

        private void GROUPBIND()
        {
            try
            {
                // Fill opens and closes the connection itself when the connection is closed, so no
                // explicit Open is needed here.
                da = new SqlDataAdapter("select GroupId,GroupName from PCSNP_GROUPMASTER order by GroupId", con);
                dt = new DataTable();
                da.Fill(dt);
                dgvGROUP.DataSource = dt;
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Inserts a new group or renames the picked one, its parties taking the new name.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtGROUPNAME.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Enter Group Name", txtGROUPNAME);
                txtGROUPNAME.Focus();
                return;
            }
            try
            {
                // Excluding the row's own id lets a picked group be saved under its current name:
                // resaving group 3 with its existing name counts only rows with other ids, giving
                // 0.
                cmd = new SqlCommand("select count(*) from PCSNP_GROUPMASTER where GroupName=@GroupName and GroupId<>@GroupId", con);
                cmd.Parameters.AddWithValue("@GroupName", txtGROUPNAME.Text.Trim());
                cmd.Parameters.AddWithValue("@GroupId", gid);
                con.Open();
                if (Convert.ToInt32(cmd.ExecuteScalar()) > 0)
                {
                    MessageBox.Show("Group Name already exist");
                    // Returning here still passes through finally, which closes the connection
                    // opened above.
                    return;
                }
                if (gid == 0)
                {
                    cmd = new SqlCommand("insert into PCSNP_GROUPMASTER(GroupName)values(@GroupName)", con);
                }
                else
                {
                    // Both statements run in one batch, and parties are matched by their GroupType
                    // text, not by an id.
                    cmd = new SqlCommand("update PCSNP_GROUPMASTER set GroupName=@GroupName where GroupId=@GroupId;update PCSNP_PARTYMASTER set GroupType=@GroupName where GroupType=@OldName", con);
                    cmd.Parameters.AddWithValue("@GroupId", gid);
                    cmd.Parameters.AddWithValue("@OldName", groupname);
                }
                // This parameter is added after the branch because both the insert and the update
                // use @GroupName.
                cmd.Parameters.AddWithValue("@GroupName", txtGROUPNAME.Text.Trim());
                cmd.ExecuteNonQuery();
                con.Close();
                // gid is read here before btnReset_Click sets it to zero, so the message still
                // tells an insert from an update.
                MessageBox.Show(gid == 0 ? "Record Saved Successfully" : "Record Updated Successfully");
                btnReset_Click(sender, e);
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (gid == 0)
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Select Group", txtGROUPNAME);
                return;
            }
            try
            {
                // Only the group row is removed; PCSNP_PARTYMASTER rows keep their GroupType text.
                cmd = new SqlCommand("delete from PCSNP_GROUPMASTER where GroupId=@GroupId", con);
                cmd.Parameters.AddWithValue("@GroupId", gid);
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                MessageBox.Show("Record Deleted Successfully");
                btnReset_Click(sender, e);
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // groupname is left as it is. It is read only when gid is nonzero, and that needs a
            // grid click, which sets groupname again.
            gid = 0;
            txtGROUPNAME.Text = string.Empty;
            GROUPBIND();
            ActiveControl = txtGROUPNAME;
        }

        private void dgvGROUP_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the column header row arrive with RowIndex -1 and are ignored.
            if (e.RowIndex < 0) return;
            // The cells are looked up by the column names selected in GROUPBIND.
            gid = Convert.ToInt32(dgvGROUP["GroupId", e.RowIndex].Value);
            groupname = dgvGROUP["GroupName", e.RowIndex].Value.ToString();
            txtGROUPNAME.Text = groupname;
            ActiveControl = txtGROUPNAME;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                Close();
            }
        }

        private void CREATEGROUP_KeyDown(object sender, KeyEventArgs e)
        {
            // While the grid has focus, Enter is left to the grid instead of moving focus to the
            // next control.
            if (e.KeyCode == Keys.Enter && !dgvGROUP.Focused)
            {
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                btnClose_Click(sender, e);
            }
        }
    }
}
