/*
 * Manages the users other than Admin. The grid lists each login row joined to its expiry row, and
 * clicking a row copies it into the input boxes. Save checks the boxes, then updates or inserts
 * the login row and then the expiry row through one command on the shared connection. After that
 * it clears the boxes and reloads the grid. The form must be shown with a LOGIN form as its owner,
 * because the text after "->" in the owner's caption becomes the organization in this caption.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SALEPURCHASEMINIAPPLICATION.CLASS;

namespace SALEPURCHASEMINIAPPLICATION
{
    /// <summary>
    /// Users: the login row (TELRONO_LOGIN, password kept with EDPassword) and its expiry row
    /// (TELRONO_CREATEUSER). A user id that exists is updated, a new one is inserted. What the
    /// user may open is set in USERPERMISSION.
    /// </summary>
    public partial class CREATEUSER : Form
    {
        /// <summary>
        /// Replaced in the constructor by a connection built from the DataLAccess connection
        /// string; methods that open it close it again in finally.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlCommand cmd;
        SqlDataAdapter da;
        DataTable dt;
        /// <summary>
        /// Text after "-&gt;" in the owner's caption, shown in this form's caption.
        /// </summary>
        string organization;

        public CREATEUSER()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void CREATEUSER_Load(object sender, EventArgs e)
        {
            // Any owner that is not a LOGIN form throws here. For a caption "LOGIN->ABC" the
            // organization is "ABC"; with no "->", IndexOf gives -1, so Substring(1) drops only
            // the first character.
            LOGIN f = (LOGIN)this.Owner;
            organization = f.Text.Substring(f.Text.IndexOf("->") + 2);
            Text = "CREATE USER->" + organization;
            cmbSTATUS.Text = "Active";
            // LOGIN makes a user inactive once this date is reached, so a new user starts with a year.
            dateEXPIRY.Value = DateTime.Now.AddYears(1);
            USERBIND();
            ActiveControl = txtUSERID;
        }

        //users other than the built-in Admin, with their expiry
        private void USERBIND()
        {
            try
            {
                // The left join keeps logins with no TELRONO_CREATEUSER row, and their Expiry_Date
                // comes back as DBNull. Password is fetched so a clicked row can refill the
                // password boxes.
                da = new SqlDataAdapter("select L.User_Id,L.User_Name,L.Type,L.Status,C.Expiry_Date,L.Password from TELRONO_LOGIN L left join TELRONO_CREATEUSER C on C.UserId=L.User_Id where L.Type<>'Admin' order by L.User_Id", con);
                dt = new DataTable();
                // Fill opens the closed connection itself and closes it afterwards.
                da.Fill(dt);
                dgvUSER.DataSource = dt;
                // Hidden rather than left out of the query, because dgvUSER_CellClick reads this
                // cell.
                dgvUSER.Columns["Password"].Visible = false;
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
            if (string.IsNullOrEmpty(txtUSERID.Text.Trim()) || string.IsNullOrEmpty(txtUSERNAME.Text.Trim()) || string.IsNullOrEmpty(cmbTYPE.Text))
            {
                MessageBox.Show("User Id, User Name and User Type shouldn't be empty");
                txtUSERID.Focus();
                return;
            }
            // Password and Confirm are compared untrimmed, so a trailing space in only one of them
            // fails the check.
            if (string.IsNullOrEmpty(txtPASSWORD.Text) || txtPASSWORD.Text != txtCONFIRM.Text)
            {
                MessageBox.Show("Password and Confirm Password must be same");
                txtPASSWORD.Focus();
                return;
            }
            try
            {
                // One command, its text changed: update first, insert when no row was updated.
                cmd = new SqlCommand("update TELRONO_LOGIN set Password=@Password,User_Name=@User_Name,Type=@Type,Status=@Status where User_Id=@User_Id", con);
                // All six parameters are added once, so the same command can run each of the four
                // statements below by changing only CommandText.
                cmd.Parameters.AddWithValue("@User_Id", txtUSERID.Text.Trim());
                cmd.Parameters.AddWithValue("@Password", EDPassword.Encrypt(txtPASSWORD.Text));
                cmd.Parameters.AddWithValue("@User_Name", txtUSERNAME.Text.Trim());
                cmd.Parameters.AddWithValue("@Type", cmbTYPE.Text);
                cmd.Parameters.AddWithValue("@Status", cmbSTATUS.Text);
                // .Date drops the time, so the expiry is stored as midnight of the chosen day.
                cmd.Parameters.AddWithValue("@Expiry_Date", dateEXPIRY.Value.Date);
                con.Open();
                // An update that touched a row means the user id already exists; exist then picks
                // both the insert-or-not path and the final message.
                bool exist = cmd.ExecuteNonQuery() > 0;
                if (!exist)
                {
                    // A new login starts with Logged '0'. An existing login keeps its Logged
                    // value, because the update above does not set it.
                    cmd.CommandText = "insert into TELRONO_LOGIN(User_Id,Password,User_Name,Type,Status,Logged)values(@User_Id,@Password,@User_Name,@Type,@Status,'0')";
                    cmd.ExecuteNonQuery();
                }
                // The expiry row is handled separately from the login row, so an existing login
                // with no expiry row gets one here.
                cmd.CommandText = "update TELRONO_CREATEUSER set Expiry_Date=@Expiry_Date,Status=@Status where UserId=@User_Id";
                if (cmd.ExecuteNonQuery() == 0)
                {
                    cmd.CommandText = "insert into TELRONO_CREATEUSER(UserId,Expiry_Date,Status)values(@User_Id,@Expiry_Date,@Status)";
                    cmd.ExecuteNonQuery();
                }
                con.Close();
                MessageBox.Show(exist ? "User Updated Successfully" : "User Created Successfully");
                // Reset before rebinding, so the form returns to an empty entry with the saved row
                // visible in the grid.
                btnRESET_Click(sender, e);
                USERBIND();
            }
            catch (SqlException ex)
            {
                // The boxes are not reset on failure. Saving again updates whatever rows already
                // exist and inserts the rest.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Covers an exception between Open and the Close above; closing an already closed
                // connection does nothing.
                con.Close();
            }
        }

        //the clicked user back into the boxes
        private void dgvUSER_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a click on the column header.
            if (e.RowIndex < 0) return;
            DataGridViewRow rw = dgvUSER.Rows[e.RowIndex];
            txtUSERID.Text = rw.Cells["User_Id"].Value.ToString();
            txtUSERNAME.Text = rw.Cells["User_Name"].Value.ToString();
            cmbTYPE.Text = rw.Cells["Type"].Value.ToString();
            cmbSTATUS.Text = rw.Cells["Status"].Value.ToString();
            // Both boxes get the decrypted password, so saving unchanged passes the confirm check
            // and stores it encrypted again.
            txtPASSWORD.Text = txtCONFIRM.Text = EDPassword.Decrypt(rw.Cells["Password"].Value.ToString());
            // With no expiry row the picker keeps its previous date, for example the date of the
            // user clicked before.
            if (rw.Cells["Expiry_Date"].Value != DBNull.Value)
            {
                dateEXPIRY.Value = Convert.ToDateTime(rw.Cells["Expiry_Date"].Value);
            }
        }

        private void btnRESET_Click(object sender, EventArgs e)
        {
            txtUSERID.Text = ""; txtUSERNAME.Text = ""; cmbTYPE.Text = "";
            txtPASSWORD.Text = ""; txtCONFIRM.Text = ""; cmbSTATUS.Text = "Active";
            dateEXPIRY.Value = DateTime.Now.AddYears(1);
            txtUSERID.Focus();
        }

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                Close();
            }
        }

        //type and status only from their lists
        private void COMBO_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Discards every typed character. Arrow keys raise no KeyPress, so they can still move
            // through the list.
            e.Handled = true;
        }

        private void CREATEUSER_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                // Enter moves to the next tab stop, wrapping after the last one. SuppressKeyPress
                // keeps the Enter itself from reaching the focused control.
                SelectNextControl(ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Escape goes through the same confirmation as the Close button.
                btnCLOSE_Click(sender, e);
            }
        }
    }
}
