/*
 * Maintains the PCSNP_SETTLEMENTMODE rows through a grid and one text box. SETTBIND fills the grid
 * sorted by mode. A grid click copies the row's id into sid and its mode into the box. Save and
 * Delete act on sid, then reset the form and rebind the grid. Every handler shares one connection:
 * it opens it for its commands and closes it in finally, so the connection is closed between
 * events.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    /// <summary>
    /// The settlement modes (cash, cheque, ...) that the vouchers offer for SETTBILLMODE, one
    /// PCSNP_SETTLEMENTMODE row each.
    /// </summary>
    public partial class SETTLEMENTMODEMASTER : Form
    {
        /// <summary>
        /// Built from the DataLAccess connection string once in the constructor and reused by every
        /// command on this form.
        /// </summary>
        SqlConnection con;
        SqlCommand cmd;
        SqlDataAdapter da;
        DataTable dt;
        DataLAccess dlac = new DataLAccess();
        ToolTip tooltip = new ToolTip();
        // SettlementId of the row picked in the grid; 0 while a new mode is typed.
        int sid;

        public SETTLEMENTMODEMASTER()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void SETTLEMENTMODEMASTER_Load(object sender, EventArgs e)
        {
            SETTBIND();
        }

        private void SETTBIND()
        {
            try
            {
                // Fill opens and closes the connection on its own when it is closed, so no Open is
                // needed here; the Close in finally does no harm.
                da = new SqlDataAdapter("select SettlementId,SettlementMode from PCSNP_SETTLEMENTMODE order by SettlementMode", con);
                dt = new DataTable();
                da.Fill(dt);
                // The grid's column names come from this select, and the CellClick handler reads
                // SettlementId and SettlementMode by those names.
                dgvSETTLEMENT.DataSource = dt;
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

        /// <summary>
        /// A picked row is updated, otherwise a new one is inserted; a mode may exist only once.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtSETTLEMENTMODE.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Enter Settlement Mode", txtSETTLEMENTMODE);
                txtSETTLEMENTMODE.Focus();
                return;
            }
            try
            {
                // The row being edited is left out of the duplicate check. Renaming row 5 to its
                // own current text counts 0 and passes. With sid 0, every row whose id is not 0 is
                // checked.
                cmd = new SqlCommand("select count(*) from PCSNP_SETTLEMENTMODE where SettlementMode=@SettlementMode and SettlementId<>@SettlementId", con);
                cmd.Parameters.AddWithValue("@SettlementMode", txtSETTLEMENTMODE.Text.Trim());
                cmd.Parameters.AddWithValue("@SettlementId", sid);
                con.Open();
                if (Convert.ToInt32(cmd.ExecuteScalar()) > 0)
                {
                    // Returning here still runs finally, which closes the connection opened above.
                    MessageBox.Show("Settlement Mode already exist");
                    return;
                }
                if (sid == 0)
                {
                    // Only SettlementMode is supplied, so SettlementId comes from the table.
                    cmd = new SqlCommand("insert into PCSNP_SETTLEMENTMODE(SettlementMode)values(@SettlementMode)", con);
                }
                else
                {
                    cmd = new SqlCommand("update PCSNP_SETTLEMENTMODE set SettlementMode=@SettlementMode where SettlementId=@SettlementId", con);
                    cmd.Parameters.AddWithValue("@SettlementId", sid);
                }
                cmd.Parameters.AddWithValue("@SettlementMode", txtSETTLEMENTMODE.Text.Trim());
                cmd.ExecuteNonQuery();
                con.Close();
                // sid is still the edited id at this point, because the reset below clears it, so
                // the message matches the command that ran.
                MessageBox.Show(sid == 0 ? "Record Saved Successfully" : "Record Updated Successfully");
                // Resetting sets sid to 0, so the next Save inserts unless a row is picked again.
                btnReset_Click(sender, e);
                // The connection was closed just above, so Fill opens it again on its own.
                SETTBIND();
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
            // Without a picked row there is no id to delete.
            if (sid == 0)
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Select Settlement Mode", txtSETTLEMENTMODE);
                return;
            }
            try
            {
                // Deletes by id alone; the text box content plays no part.
                cmd = new SqlCommand("delete from PCSNP_SETTLEMENTMODE where SettlementId=@SettlementId", con);
                cmd.Parameters.AddWithValue("@SettlementId", sid);
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                MessageBox.Show("Record Deleted Successfully");
                btnReset_Click(sender, e);
                SETTBIND();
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
            // Clears the selection state but not the grid highlight; the next Save with this sid
            // inserts.
            sid = 0;
            txtSETTLEMENTMODE.Text = string.Empty;
            txtSETTLEMENTMODE.Focus();
        }

        private void dgvSETTLEMENT_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the column header row gives RowIndex -1, which has no data.
            if (e.RowIndex < 0) return;
            // Read by column name, so it depends on the column names SETTBIND's select returns.
            sid = Convert.ToInt32(dgvSETTLEMENT["SettlementId", e.RowIndex].Value);
            txtSETTLEMENTMODE.Text = dgvSETTLEMENT["SettlementMode", e.RowIndex].Value.ToString();
            txtSETTLEMENTMODE.Focus();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Cancel leaves the form open with its fields as they were.
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                Close();
            }
        }

        private void SETTLEMENTMODEMASTER_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves to the next tab stop: forward, tab-stop controls only, nested controls
            // included, wrapping at the end. SuppressKeyPress keeps the focused control from also
            // handling the key.
            if (e.KeyCode == Keys.Enter)
            {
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
