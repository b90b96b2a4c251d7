/*
 * Loads organizations whose User_Level is 'T' into the combo, preselects the one named in the
 * owner's title, and on OK rewrites that title. The owner must be a LOGIN form, and SLVLDATA
 * should run before OK. Enter moves through the controls and Escape asks before closing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    /// <summary>
    /// Opened with F11: the organization to work in. OK puts it in the owner's title, where every
    /// screen reads it, and for a user who is not Admin applies that user's permissions again.
    /// </summary>
    public partial class CHOOSEFIRM : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        DataSet ds;
        string userlevel, userid;

        public CHOOSEFIRM()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Without this call both fields stay null, and OK treats the user as non-Admin.
        /// </summary>
        public void SLVLDATA(string ulevel, string uid)
        {
            userlevel = ulevel;
            userid = uid;
        }

        private void CHOOSEFIRM_Load(object sender, EventArgs e)
        {
            // The cast is outside the try, so an owner that is not a LOGIN throws instead of
            // showing a message.
            LOGIN f = (LOGIN)this.Owner;
            try
            {
                da = new SqlDataAdapter("select Organization_Name from TELRONO_ORGANIZATION where User_Level='T' order by Organization_Name", con);
                ds = new DataSet();
                da.Fill(ds, "TELRONO_ORGANIZATION");
                cmbFIRM.DataSource = ds.Tables["TELRONO_ORGANIZATION"];
                cmbFIRM.DisplayMember = "Organization_Name";
                // Takes the text after the first "->" in the owner title, so "TELRONO->ABC" gives
                // "ABC". With no "->", IndexOf is -1, the start index becomes 1, and only the
                // first character is dropped.
                cmbFIRM.Text = f.Text.Substring(f.Text.IndexOf("->") + 2);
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
            ActiveControl = cmbFIRM;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(cmbFIRM.Text.Trim()))
            {
                MessageBox.Show("Please Select Firm");
                cmbFIRM.Focus();
                return;
            }
            LOGIN f = (LOGIN)this.Owner;
            // Uses the same "->" separator that the load step parses, so reopening the dialog
            // preselects this firm.
            f.Text = "TELRONO->" + cmbFIRM.Text.Trim();
            // The literal is on the left so a null level does not throw. The match is
            // case-sensitive.
            if (!"Admin".Equals(userlevel))
            {
                f.CFMENUENABLEDDISABLED(userid);
            }
            Close();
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
            // Typed characters are discarded, so the firm is picked from the list.
            e.Handled = true;
        }

        private void CHOOSEFIRM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Suppressing Enter keeps the focused control from receiving it. Focus then moves
                // forward in tab order, wrapping past the last control.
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
