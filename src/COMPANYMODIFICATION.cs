/*
 * Edits the logged-in organization's location and phone numbers, and maintains the list of
 * sub-firms in PCSNP_FIRM. On load, the organization name is cut from the owning LOGIN form's
 * title, its TELRONO_ORGANIZATION row fills the upper text boxes, and FIRMBIND fills the grid.
 * Clicking a grid row copies it into the sub-firm boxes; save then updates or inserts by name, and
 * delete removes by name, and both then clear the boxes and rebind the grid. Each database handler
 * shares the single connection con and closes it in finally, so no call leaves it open for the
 * next one.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    /// <summary>
    /// The organization row (TELRONO_ORGANIZATION, User_Level 'T') and its sub-firms (PCSNP_FIRM).
    /// The organization's name is shown, not edited: the licence rows and every session and
    /// transaction carry it as Firm. A sub-firm whose name exists is updated, a new one inserted.
    /// </summary>
    public partial class COMPANYMODIFICATION : Form
    {
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// dlac only supplies the connection string; con is this form's own connection.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        SqlCommand cmd;
        SqlDataAdapter da;
        DataSet ds;
        DataTable dt;
        /// <summary>
        /// Set once in Load from the owner's title and used as the key for the organization update;
        /// txtORGANIZATION is never read back.
        /// </summary>
        string organization;

        public COMPANYMODIFICATION()
        {
            // CreateConnection must run before SqlCon's ConnectionString is read on the next line.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void COMPANYMODIFICATION_Load(object sender, EventArgs e)
        {
            // The form must be shown with a LOGIN form as Owner, or this cast or the title read
            // throws outside the try block.
            LOGIN f = (LOGIN)this.Owner;
            // Takes the text after the first "->": for "LOGIN->X", IndexOf gives 5, plus 2 is 7,
            // leaving "X". Without "->", IndexOf is -1 and the name becomes the title minus its
            // first character.
            organization = f.Text.Substring(f.Text.IndexOf("->") + 2);
            Text = "COMPANY MODIFICATION->" + organization;
            try
            {
                da = new SqlDataAdapter("select Organization_Name,Location,Phone_No,Mobile_No from TELRONO_ORGANIZATION where User_Level='T' and Organization_Name=@Organization_Name", con);
                da.SelectCommand.Parameters.AddWithValue("@Organization_Name", organization);
                ds = new DataSet();
                // Fill opens the closed connection itself and closes it again, so no Open is
                // needed here.
                da.Fill(ds, "TELRONO_ORGANIZATION");
                // With no matching row the boxes keep their designer text, and a later update
                // matches no rows and changes nothing.
                if (ds.Tables["TELRONO_ORGANIZATION"].Rows.Count > 0)
                {
                    DataRow rw = ds.Tables["TELRONO_ORGANIZATION"].Rows[0];
                    txtORGANIZATION.Text = rw["Organization_Name"].ToString();
                    txtLOCATION.Text = rw["Location"].ToString();
                    txtPHONE.Text = rw["Phone_No"].ToString();
                    txtMOBILE.Text = rw["Mobile_No"].ToString();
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
                con.Close();
            }
            // Runs after the finally, so the grid loads even when the organization query fails.
            FIRMBIND();
            ActiveControl = txtLOCATION;
        }

        private void FIRMBIND()
        {
            try
            {
                da = new SqlDataAdapter("select Organization_Name,Phone_No,Mobile_No,Email_Id,TIN_No,CST_No from PCSNP_FIRM order by Organization_Name", con);
                dt = new DataTable();
                da.Fill(dt);
                // The selected column names are the cell names dgvFIRM_CellClick reads, so
                // renaming one here breaks that handler.
                dgvFIRM.DataSource = dt;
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

        //the organization's location and numbers; the number series, found by the location, move with it
        private void btnUPDATE_Click(object sender, EventArgs e)
        {
            try
            {
                // Both statements run in one batch with the transactions first, so the subquery
                // still reads the old Location and only rows at the old location take the new one.
                // Swapped, the subquery would see the new value and no transaction row would move.
                cmd = new SqlCommand("update PCSNP_TRANSACTION set Transaction_Location=@Location where Firm=@Organization_Name and Transaction_Location=(select Location from TELRONO_ORGANIZATION where User_Level='T' and Organization_Name=@Organization_Name);"
                    + "update TELRONO_ORGANIZATION set Location=@Location,Phone_No=@Phone_No,Mobile_No=@Mobile_No where User_Level='T' and Organization_Name=@Organization_Name", con);
                cmd.Parameters.AddWithValue("@Location", txtLOCATION.Text.Trim());
                cmd.Parameters.AddWithValue("@Phone_No", txtPHONE.Text.Trim());
                cmd.Parameters.AddWithValue("@Mobile_No", txtMOBILE.Text.Trim());
                // Keyed by the name from the title, so the organization itself is never renamed
                // here.
                cmd.Parameters.AddWithValue("@Organization_Name", organization);
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                MessageBox.Show("Organization Updated Successfully");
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
            if (string.IsNullOrEmpty(txtFIRMNAME.Text.Trim()))
            {
                MessageBox.Show("Sub-Firm Name shouldn't be empty");
                txtFIRMNAME.Focus();
                return;
            }
            try
            {
                // Tries an update first; a count of 0 means no row has this name, and the same
                // command with the same parameters is then reused for the insert.
                cmd = new SqlCommand("update PCSNP_FIRM set Phone_No=@Phone_No,Mobile_No=@Mobile_No,Email_Id=@Email_Id,TIN_No=@TIN_No,CST_No=@CST_No where Organization_Name=@Organization_Name", con);
                // The name is the key: changing it in the box and saving adds a new sub-firm and
                // leaves the old row as it was.
                cmd.Parameters.AddWithValue("@Organization_Name", txtFIRMNAME.Text.Trim());
                cmd.Parameters.AddWithValue("@Phone_No", txtFIRMPHONE.Text.Trim());
                cmd.Parameters.AddWithValue("@Mobile_No", txtFIRMMOBILE.Text.Trim());
                cmd.Parameters.AddWithValue("@Email_Id", txtEMAIL.Text.Trim());
                cmd.Parameters.AddWithValue("@TIN_No", txtTIN.Text.Trim());
                cmd.Parameters.AddWithValue("@CST_No", txtCST.Text.Trim());
                con.Open();
                bool exist = cmd.ExecuteNonQuery() > 0;
                if (!exist)
                {
                    cmd.CommandText = "insert into PCSNP_FIRM(Organization_Name,Phone_No,Mobile_No,Email_Id,TIN_No,CST_No)values(@Organization_Name,@Phone_No,@Mobile_No,@Email_Id,@TIN_No,@CST_No)";
                    cmd.ExecuteNonQuery();
                }
                con.Close();
                MessageBox.Show(exist ? "Sub-Firm Updated Successfully" : "Sub-Firm Saved Successfully");
                // Clears the boxes before rebinding, so the grid shows the saved row and the form
                // is ready for the next entry.
                btnRESET_Click(sender, e);
                FIRMBIND();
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
            if (string.IsNullOrEmpty(txtFIRMNAME.Text.Trim()))
            {
                MessageBox.Show("Please Select Sub-Firm");
                return;
            }
            // Only an explicit Yes goes on; No or closing the box returns without touching the
            // database.
            if (MessageBox.Show("Do you want to delete the sub-firm " + txtFIRMNAME.Text.Trim() + " ?", "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            try
            {
                // Removes every row with this name, not just the one clicked in the grid.
                cmd = new SqlCommand("delete from PCSNP_FIRM where Organization_Name=@Organization_Name", con);
                cmd.Parameters.AddWithValue("@Organization_Name", txtFIRMNAME.Text.Trim());
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                MessageBox.Show("Sub-Firm Deleted Successfully");
                btnRESET_Click(sender, e);
                FIRMBIND();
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

        private void dgvFIRM_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the column header give RowIndex -1 and are ignored.
            if (e.RowIndex < 0) return;
            DataGridViewRow rw = dgvFIRM.Rows[e.RowIndex];
            txtFIRMNAME.Text = rw.Cells["Organization_Name"].Value.ToString();
            txtFIRMPHONE.Text = rw.Cells["Phone_No"].Value.ToString();
            txtFIRMMOBILE.Text = rw.Cells["Mobile_No"].Value.ToString();
            txtEMAIL.Text = rw.Cells["Email_Id"].Value.ToString();
            txtTIN.Text = rw.Cells["TIN_No"].Value.ToString();
            txtCST.Text = rw.Cells["CST_No"].Value.ToString();
        }

        private void btnRESET_Click(object sender, EventArgs e)
        {
            txtFIRMNAME.Text = ""; txtFIRMPHONE.Text = ""; txtFIRMMOBILE.Text = "";
            txtEMAIL.Text = ""; txtTIN.Text = ""; txtCST.Text = "";
            txtFIRMNAME.Focus();
        }

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                Close();
            }
        }

        private void COMPANYMODIFICATION_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Suppressing the key press keeps Return from reaching the focused control.
                // SelectNextControl then moves forward through tab stops, wrapping past the last
                // one like Tab.
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Escape goes through the same OK/Cancel prompt as the close button.
                btnCLOSE_Click(sender, e);
            }
        }
    }
}
