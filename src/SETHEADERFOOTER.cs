/*
 * Maintains one row of bill header, footer, other info, image path and two print flags per firm in
 * TELRONO_HEADERFOOTER. On load the firm combo is filled from PCSNP_FIRM, and HFBIND then lists
 * the existing rows in the grid. Clicking a grid row copies it into the editors. Save and Delete
 * key on the firm name shown in the combo, then clear the editors and rebind the grid so it
 * matches the table. All queries share the single connection con, and each handler closes it in
 * finally.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    /// <summary>
    /// The bill header, footer, other info, logo path and print flags of each sub-firm: one
    /// TELRONO_HEADERFOOTER row per SUBFIRM, as the bill, order and quotation prints read it.
    /// </summary>
    public partial class SETHEADERFOOTER : Form
    {
        SqlConnection con;
        SqlCommand cmd;
        SqlDataAdapter da;
        DataSet dsCMPINFO;
        DataTable dt;
        /// <summary>
        /// Used only in the constructor to build the connection string; every query in this form
        /// runs on con.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        ToolTip tooltip = new ToolTip();

        public SETHEADERFOOTER()
        {
            dlac.CreateConnection();
            // The form keeps its own SqlConnection built from that string rather than sharing
            // dlac.SqlCon.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void SETHEADERFOOTER_Load(object sender, EventArgs e)
        {
            try
            {
                da = new SqlDataAdapter("select Organization_Name from PCSNP_FIRM", con);
                dsCMPINFO = new DataSet();
                // Fill opens the closed connection itself and closes it again, so no explicit Open
                // is needed before the adapter queries.
                da.Fill(dsCMPINFO, "PCSNP_FIRM");
                cmbFIRM.DataSource = dsCMPINFO.Tables["PCSNP_FIRM"];
                cmbFIRM.DisplayMember = "Organization_Name";
                // Binding selects the first firm by default, so this clears the selection and Save
                // and Delete refuse to run until the user picks a firm.
                cmbFIRM.SelectedIndex = -1;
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
            // Runs after the firm query even if it failed, so the grid still loads.
            HFBIND();
        }

        private void HFBIND()
        {
            try
            {
                // CellClick reads the grid cells by these column names, so renaming a column here
                // breaks that lookup.
                da = new SqlDataAdapter("select SUBFIRM,BILLHEADER,BILLFOOTER,OTHERINFO,IMAGEPATH,PRINTIMAGE,PRINTSIGN from TELRONO_HEADERFOOTER order by SUBFIRM", con);
                dt = new DataTable();
                da.Fill(dt);
                dgvHEADERFOOTER.DataSource = dt;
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
        /// The sub-firm's row is updated when it has one, otherwise inserted. The prints turn
        /// PRINTIMAGE into a bool, so both flags are always written.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (cmbFIRM.SelectedIndex < 0)
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Select Firm", cmbFIRM);
                cmbFIRM.Focus();
                return;
            }
            if (chkPRINTIMAGE.Checked && string.IsNullOrEmpty(txtIMAGEPATH.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Image path shouldn't blank", txtIMAGEPATH);
                txtIMAGEPATH.Focus();
                return;
            }
            try
            {
                // The count for the trimmed firm name decides between update and insert, for
                // example 1 gives the update and 0 the insert.
                cmd = new SqlCommand("select count(*) from TELRONO_HEADERFOOTER where SUBFIRM=@SUBFIRM", con);
                cmd.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                con.Open();
                bool rowExist = Convert.ToInt32(cmd.ExecuteScalar()) > 0;
                if (rowExist)
                {
                    cmd = new SqlCommand("update TELRONO_HEADERFOOTER set BILLHEADER=@BILLHEADER,BILLFOOTER=@BILLFOOTER,OTHERINFO=@OTHERINFO,IMAGEPATH=@IMAGEPATH,PRINTIMAGE=@PRINTIMAGE,PRINTSIGN=@PRINTSIGN where SUBFIRM=@SUBFIRM", con);
                }
                else
                {
                    cmd = new SqlCommand("insert into TELRONO_HEADERFOOTER(SUBFIRM,BILLHEADER,BILLFOOTER,OTHERINFO,IMAGEPATH,PRINTIMAGE,PRINTSIGN)values(@SUBFIRM,@BILLHEADER,@BILLFOOTER,@OTHERINFO,@IMAGEPATH,@PRINTIMAGE,@PRINTSIGN)", con);
                }
                // Both statements use the same parameter names, so this one set of values serves
                // whichever command was chosen.
                cmd.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@BILLHEADER", txtBILLHEADER.Text.Trim());
                cmd.Parameters.AddWithValue("@BILLFOOTER", txtBILLFOOTER.Text.Trim());
                cmd.Parameters.AddWithValue("@OTHERINFO", txtOTHERINFO.Text.Trim());
                cmd.Parameters.AddWithValue("@IMAGEPATH", txtIMAGEPATH.Text.Trim());
                // Both checkbox states are bound as bools.
                cmd.Parameters.AddWithValue("@PRINTIMAGE", chkPRINTIMAGE.Checked);
                cmd.Parameters.AddWithValue("@PRINTSIGN", chkPRINTSIGN.Checked);
                cmd.ExecuteNonQuery();
                // Closing here, before the modal message, keeps the connection from staying open
                // while the box is shown; the second Close in finally has no effect on a closed
                // connection.
                con.Close();
                MessageBox.Show(rowExist ? "Record Updated Successfully" : "Record Saved Successfully");
                // Clears the editors first, then HFBIND reloads the grid so it shows the row just
                // written.
                btnReset_Click(sender, e);
                HFBIND();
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
            if (cmbFIRM.SelectedIndex < 0)
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Select Firm", cmbFIRM);
                cmbFIRM.Focus();
                return;
            }
            try
            {
                // The row is matched by the firm name shown in the combo, the same key Save uses.
                cmd = new SqlCommand("delete from TELRONO_HEADERFOOTER where SUBFIRM=@SUBFIRM", con);
                cmd.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                MessageBox.Show("Record Deleted Successfully");
                btnReset_Click(sender, e);
                HFBIND();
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
            // With the selection cleared, Save and Delete stop at their firm check until a firm is
            // chosen again.
            cmbFIRM.SelectedIndex = -1;
            txtBILLHEADER.Text = string.Empty;
            txtBILLFOOTER.Text = string.Empty;
            txtOTHERINFO.Text = string.Empty;
            txtIMAGEPATH.Text = string.Empty;
            chkPRINTIMAGE.Checked = false;
            chkPRINTSIGN.Checked = false;
            cmbFIRM.Focus();
        }

        private void dgvHEADERFOOTER_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the column header row gives RowIndex -1, which has no data row.
            if (e.RowIndex < 0) return;
            DataGridViewRow rw = dgvHEADERFOOTER.Rows[e.RowIndex];
            // Setting Text on the combo selects the firm with a matching name, which Save and
            // Delete then use as the key.
            cmbFIRM.Text = rw.Cells["SUBFIRM"].Value.ToString();
            txtBILLHEADER.Text = rw.Cells["BILLHEADER"].Value.ToString();
            txtBILLFOOTER.Text = rw.Cells["BILLFOOTER"].Value.ToString();
            txtOTHERINFO.Text = rw.Cells["OTHERINFO"].Value.ToString();
            txtIMAGEPATH.Text = rw.Cells["IMAGEPATH"].Value.ToString();
            // A bool cell reads as "True" or "False". Any other value, including the empty text of
            // DBNull, leaves the box unchecked.
            chkPRINTIMAGE.Checked = rw.Cells["PRINTIMAGE"].Value.ToString() == "True";
            chkPRINTSIGN.Checked = rw.Cells["PRINTSIGN"].Value.ToString() == "True";
            txtBILLHEADER.Focus();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Cancel keeps the form open with its edits intact.
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                Close();
            }
        }

        /// <summary>
        /// Enter moves to the next control, except in the multi-line header, footer and other-info
        /// boxes, where it starts a new line.
        /// </summary>
        private void SETHEADERFOOTER_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && !(ActiveControl is TextBox && ((TextBox)ActiveControl).Multiline))
            {
                // Suppressing the key press keeps Enter from also acting on the control that had
                // focus before focus moves.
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
