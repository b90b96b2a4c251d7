/*
 * Lets the user pick a firm and one of its sessions, then, after a Yes answer, removes that pair's
 * rows from two tables with parameterized deletes. Load takes the firm from the owning form's
 * caption, fills the firm list and then the session list. Choosing another firm rebinds the
 * sessions. Every query uses the con field, which each finally block closes again.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    /// <summary>
    /// Deletes, after a confirmation, the transactions of one session of one firm: the bills,
    /// entries and vouchers (PCSNP_TRIPHISTORY) and their settlements (PCSNP_SETTBILLMASTER), the
    /// tables CREATEDELETESESSION clears. The session itself and its number series stay.
    /// </summary>
    public partial class DELETEDATA : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlCommand cmd;
        SqlDataAdapter da;
        DataSet ds;
        string organization;

        public DELETEDATA()
        {
            // CreateConnection has to run first, since it fills dlac.SqlCon, whose connection
            // string the next line copies into con.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void DELETEDATA_Load(object sender, EventArgs e)
        {
            // The cast is outside the try block, so the form must be shown with a LOGIN form as
            // its owner.
            LOGIN f = (LOGIN)this.Owner;
            // Keeps the text after the first "->" in the owner's caption, so "LOGIN->ABC" gives
            // "ABC". Without "->", IndexOf gives -1 and the result is the caption minus its first
            // character.
            organization = f.Text.Substring(f.Text.IndexOf("->") + 2);
            Text = "DELETE DATA->" + organization;
            try
            {
                // Fill opens the closed connection itself and closes it again, so no Open call is
                // needed before it.
                da = new SqlDataAdapter("select Organization_Name from TELRONO_ORGANIZATION where User_Level='T' order by Organization_Name", con);
                ds = new DataSet();
                da.Fill(ds, "TELRONO_ORGANIZATION");
                cmbFIRM.DataSource = ds.Tables["TELRONO_ORGANIZATION"];
                cmbFIRM.DisplayMember = "Organization_Name";
                // The firm has to be set before SESSIONBIND below, because SESSIONBIND filters
                // sessions by cmbFIRM.Text.
                cmbFIRM.Text = organization;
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
            SESSIONBIND();
            ActiveControl = cmbSESSION;
        }

        //the chosen firm's sessions
        private void SESSIONBIND()
        {
            try
            {
                da = new SqlDataAdapter("select Session from PCSNP_SESSION where Firm=@Firm order by Session", con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", cmbFIRM.Text.Trim());
                ds = new DataSet();
                da.Fill(ds, "PCSNP_SESSION");
                cmbSESSION.DataSource = ds.Tables["PCSNP_SESSION"];
                cmbSESSION.DisplayMember = "Session";
                // After every rebind no session is selected, so the user must pick one before
                // deleting.
                cmbSESSION.SelectedIndex = -1;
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

        /// <summary>
        /// SelectionChangeCommitted fires only on user changes, not when Load sets cmbFIRM.Text, so
        /// Load calls SESSIONBIND itself.
        /// </summary>
        private void cmbFIRM_SelectionChangeCommitted(object sender, EventArgs e)
        {
            SESSIONBIND();
        }

        private void btnDELETE_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(cmbSESSION.Text.Trim()) || string.IsNullOrEmpty(cmbFIRM.Text.Trim()))
            {
                MessageBox.Show("Please Select Firm and Session");
                cmbSESSION.Focus();
                return;
            }
            if (MessageBox.Show("All transactions of session " + cmbSESSION.Text + " of " + cmbFIRM.Text + " will be deleted. Do you want to continue ?", "Delete Data", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            try
            {
                cmd = new SqlCommand("delete from PCSNP_TRIPHISTORY where Session=@Session and Firm=@Firm", con);
                cmd.Parameters.AddWithValue("@Session", cmbSESSION.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", cmbFIRM.Text.Trim());
                con.Open();
                cmd.ExecuteNonQuery();
                // The command and its two parameters are reused and only the text changes. Each
                // statement commits on its own, so if this one throws, the rows removed by the
                // first stay removed and only the error is shown.
                cmd.CommandText = "delete from PCSNP_SETTBILLMASTER where Session=@Session and Firm=@Firm";
                cmd.ExecuteNonQuery();
                con.Close();
                MessageBox.Show("Data Deleted Successfully");
                // Only the selection is cleared. The session list is not reloaded, so the session
                // still appears in it.
                cmbSESSION.SelectedIndex = -1;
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

        private void COMBO_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marks every key press as handled, so a combo box wired to this handler ignores
            // typing and changes only by picking from its list.
            e.Handled = true;
        }

        private void DELETEDATA_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Suppressing the key keeps Enter from reaching the focused control. Focus then
                // moves forward in tab order and wraps past the last control.
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                btnCLOSE_Click(sender, e);
            }
        }
    }
}
