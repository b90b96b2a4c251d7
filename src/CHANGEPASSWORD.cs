/*
 * Changes a user's stored password after checking the old one. DATA must be called before the form
 * loads, because Load copies the user id into the read-only box. Save first checks the input, then
 * reads the stored password through the open connection, decrypts it and compares it with the old
 * password. Only after that check does it write the encrypted new password with the same command.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SALEPURCHASEMINIAPPLICATION.CLASS;

namespace SALEPURCHASEMINIAPPLICATION
{
    /// <summary>
    /// Changes the logged-in user's password: the old one must match the stored one (EDPassword),
    /// the new one is typed twice.
    /// </summary>
    public partial class CHANGEPASSWORD : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlCommand cmd;
        string userid, password, usertype;

        public CHANGEPASSWORD()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Holds the caller's id, password and type in fields; the form reads userid on Load and
        /// updates password after a successful save.
        /// </summary>
        public void DATA(string uid, string pwd, string type)
        {
            userid = uid;
            password = pwd;
            usertype = type;
        }

        private void CHANGEPASSWORD_Load(object sender, EventArgs e)
        {
            txtUSERID.Text = userid;
            ActiveControl = txtOLDPASSWORD;
        }

        private void btnSAVE_Click(object sender, EventArgs e)
        {
            // An empty confirm box is caught by the match check below, since the new password is
            // non-empty here: new "abc" against confirm "" fails there.
            if (string.IsNullOrEmpty(txtOLDPASSWORD.Text) || string.IsNullOrEmpty(txtNEWPASSWORD.Text))
            {
                MessageBox.Show("Password shouldn't be empty");
                txtOLDPASSWORD.Focus();
                return;
            }
            if (txtNEWPASSWORD.Text != txtCONFIRMPASSWORD.Text)
            {
                MessageBox.Show("New Password and Confirm Password doesn't match");
                txtCONFIRMPASSWORD.Focus();
                return;
            }
            try
            {
                // The id is matched plain or encrypted, as LOGIN finds it.
                cmd = new SqlCommand("select Password from TELRONO_LOGIN where User_Id=@User_Id or User_Id=@UID", con);
                cmd.Parameters.AddWithValue("@User_Id", userid);
                cmd.Parameters.AddWithValue("@UID", EDPassword.Encrypt(userid));
                con.Open();
                // ExecuteScalar returns the first column of the first matching row, or null when
                // no row matches either form of the id.
                object stored = cmd.ExecuteScalar();
                if (stored == null || EDPassword.Decrypt(stored.ToString()) != txtOLDPASSWORD.Text)
                {
                    // Closes before returning early; the finally block's second Close does nothing
                    // on a closed connection.
                    con.Close();
                    MessageBox.Show("Incorrect Old Password");
                    txtOLDPASSWORD.Focus();
                    return;
                }
                // Reuses the command, so @User_Id and @UID keep their values and the update hits
                // the same row or rows the read checked; only @Password is added.
                cmd.CommandText = "update TELRONO_LOGIN set Password=@Password where User_Id=@User_Id or User_Id=@UID";
                cmd.Parameters.AddWithValue("@Password", EDPassword.Encrypt(txtNEWPASSWORD.Text));
                cmd.ExecuteNonQuery();
                con.Close();
                // Keeps the in-memory password in step with the database after the write succeeds.
                password = txtNEWPASSWORD.Text;
                MessageBox.Show("Password Changed Successfully");
                // Clears all three password boxes, so a further change must start again from the
                // new password.
                btnRESET_Click(sender, e);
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

        private void btnRESET_Click(object sender, EventArgs e)
        {
            txtOLDPASSWORD.Text = ""; txtNEWPASSWORD.Text = ""; txtCONFIRMPASSWORD.Text = "";
            txtOLDPASSWORD.Focus();
        }

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                Close();
            }
        }

        private void CHANGEPASSWORD_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Escape asks for the same confirmation as the close button.
                btnCLOSE_Click(sender, e);
            }
        }
    }
}
