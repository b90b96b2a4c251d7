/*
 * Maintains the table of document types. A grid lists every row, clicking a row loads it into the
 * editors, and Save either inserts a new row or updates the picked one. The field oldtype links
 * these steps: empty means the editors hold a new type, and otherwise it holds the key of the row
 * being edited or deleted. Each successful save or delete resets the editors and reloads the grid,
 * so the grid and oldtype stay in step.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    /// <summary>
    /// The document types TRANSACTIONTYPE offers (PCSNP_PRETRANSACTIONTYPE): the type text "code- name",
    /// its session type and prefix flag, and the table, number column and TH_Type with which
    /// SP_CHECKTRANNO looks for a number already used.
    /// </summary>
    public partial class PreTransactionType : Form
    {
        SqlConnection con;
        SqlCommand cmd;
        SqlDataAdapter da;
        DataTable dt;
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// One tooltip is reused for both the save and delete prompts, with its title set each
        /// time.
        /// </summary>
        ToolTip tooltip = new ToolTip();
        // The type of the row picked in the grid; empty while a new type is typed.
        string oldtype = "";

        public PreTransactionType()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void PreTransactionType_Load(object sender, EventArgs e)
        {
            // Reset runs before the grid loads, so the editors start on the new-type defaults with
            // oldtype empty.
            btnReset_Click(sender, e);
            PTTBIND();
        }

        private void PTTBIND()
        {
            try
            {
                // The selected column names become the grid's column names, which the row click
                // reads by name; renaming a column here breaks that handler.
                da = new SqlDataAdapter("select PreTransaction_Type,TrnType,PrefixType,CheckTableType,CheckColumnType,CheckPos from PCSNP_PRETRANSACTIONTYPE order by PreTransaction_Type", con);
                dt = new DataTable();
                // Fill opens the closed connection itself and closes it again, so no Open is
                // needed here.
                da.Fill(dt);
                dgvPRETRANTYPE.DataSource = dt;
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
        /// TRANSACTIONTYPE takes the code before the first space ("B- Bill" gives "B-"), so the
        /// type needs a code, a space and a name; a type may exist only once.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // After Trim the text cannot start with a space, so the test fails only when there is
            // no space at all: "B-Bill" and an empty box give -1 and are refused, while "B- Bill"
            // gives 2 and passes.
            if (txtPRETRANSACTIONTYPE.Text.Trim().IndexOf(" ") < 1)
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Enter Code and Name, e.g. B- Bill", txtPRETRANSACTIONTYPE);
                txtPRETRANSACTIONTYPE.Focus();
                return;
            }
            try
            {
                // Counts other rows with the same type, leaving out the row being edited: saving
                // "B- Bill" unchanged counts 0, while renaming it to a type already listed counts
                // 1 and stops the save.
                cmd = new SqlCommand("select count(*) from PCSNP_PRETRANSACTIONTYPE where PreTransaction_Type=@PreTransaction_Type and PreTransaction_Type<>@OldType", con);
                cmd.Parameters.AddWithValue("@PreTransaction_Type", txtPRETRANSACTIONTYPE.Text.Trim());
                cmd.Parameters.AddWithValue("@OldType", oldtype);
                con.Open();
                if (Convert.ToInt32(cmd.ExecuteScalar()) > 0)
                {
                    MessageBox.Show("Transaction Type already exist");
                    // Returning here leaves the connection open; the finally block closes it.
                    return;
                }
                // oldtype chooses the statement: empty inserts, and otherwise the update finds the
                // old row by its former type, so the type itself can be renamed.
                if (oldtype == "")
                {
                    cmd = new SqlCommand("insert into PCSNP_PRETRANSACTIONTYPE(PreTransaction_Type,TrnType,PrefixType,CheckTableType,CheckColumnType,CheckPos)values(@PreTransaction_Type,@TrnType,@PrefixType,@CheckTableType,@CheckColumnType,@CheckPos)", con);
                }
                else
                {
                    cmd = new SqlCommand("update PCSNP_PRETRANSACTIONTYPE set PreTransaction_Type=@PreTransaction_Type,TrnType=@TrnType,PrefixType=@PrefixType,CheckTableType=@CheckTableType,CheckColumnType=@CheckColumnType,CheckPos=@CheckPos where PreTransaction_Type=@OldType", con);
                    cmd.Parameters.AddWithValue("@OldType", oldtype);
                }
                // Both statements use these parameter names, so they are added once after the
                // statement is chosen.
                cmd.Parameters.AddWithValue("@PreTransaction_Type", txtPRETRANSACTIONTYPE.Text.Trim());
                // The session and prefix boxes are drop-down lists, so their text comes from their
                // lists.
                cmd.Parameters.AddWithValue("@TrnType", cmbTRNTYPE.Text);
                cmd.Parameters.AddWithValue("@PrefixType", cmbPREFIXTYPE.Text);
                cmd.Parameters.AddWithValue("@CheckTableType", cmbCHECKTABLETYPE.Text.Trim());
                cmd.Parameters.AddWithValue("@CheckColumnType", cmbCHECKCOLUMNTYPE.Text.Trim());
                cmd.Parameters.AddWithValue("@CheckPos", cmbCHECKPOS.Text.Trim());
                cmd.ExecuteNonQuery();
                con.Close();
                MessageBox.Show(oldtype == "" ? "Record Saved Successfully" : "Record Updated Successfully");
                // Resetting clears oldtype, so the next save inserts unless a row is picked again.
                btnReset_Click(sender, e);
                PTTBIND();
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
            if (oldtype == "")
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Select Transaction Type", txtPRETRANSACTIONTYPE);
                return;
            }
            try
            {
                // Deletes by oldtype, not by the text box, so editing the text after picking a row
                // does not change which row is deleted.
                cmd = new SqlCommand("delete from PCSNP_PRETRANSACTIONTYPE where PreTransaction_Type=@PreTransaction_Type", con);
                cmd.Parameters.AddWithValue("@PreTransaction_Type", oldtype);
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                MessageBox.Show("Record Deleted Successfully");
                btnReset_Click(sender, e);
                PTTBIND();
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
        /// A new type starts as TRANSACTIONTYPE's defaults: per session ("Ssn"), with a prefix ("Y").
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            // Clearing oldtype makes the next save an insert and makes the delete button refuse.
            oldtype = "";
            txtPRETRANSACTIONTYPE.Text = string.Empty;
            cmbTRNTYPE.SelectedIndex = 0;
            cmbPREFIXTYPE.SelectedIndex = 0;
            // The check table starts on the single listed table; the column and check type are
            // left for the user to pick.
            cmbCHECKTABLETYPE.Text = "PCSNP_TRIPHISTORY";
            cmbCHECKCOLUMNTYPE.Text = string.Empty;
            cmbCHECKPOS.Text = string.Empty;
            txtPRETRANSACTIONTYPE.Focus();
        }

        private void dgvPRETRANTYPE_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks give a row index of -1 and are ignored.
            if (e.RowIndex < 0) return;
            DataGridViewRow rw = dgvPRETRANTYPE.Rows[e.RowIndex];
            // The picked row's type becomes oldtype, the key that the save's update and the delete
            // use to find this row.
            oldtype = rw.Cells["PreTransaction_Type"].Value.ToString();
            txtPRETRANSACTIONTYPE.Text = oldtype;
            cmbTRNTYPE.Text = rw.Cells["TrnType"].Value.ToString();
            cmbPREFIXTYPE.Text = rw.Cells["PrefixType"].Value.ToString();
            cmbCHECKTABLETYPE.Text = rw.Cells["CheckTableType"].Value.ToString();
            cmbCHECKCOLUMNTYPE.Text = rw.Cells["CheckColumnType"].Value.ToString();
            cmbCHECKPOS.Text = rw.Cells["CheckPos"].Value.ToString();
            txtPRETRANSACTIONTYPE.Focus();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                Close();
            }
        }

        private void PreTransactionType_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees Enter and Escape before the focused control;
            // Enter moves on like Tab.
            if (e.KeyCode == Keys.Enter)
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
