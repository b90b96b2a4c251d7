/*
 * Edits PCSNP_TAXSTRUCTURE rows in one of two modes chosen by the structure flag. In base mode,
 * TAX ON offers two fixed choices, Tax_Serial_No is saved as 0, and the grid shows rows whose
 * TaxOn is not 'On Tax'. In structure mode, TAX ON is bound to the base rows, TaxOn is saved as
 * 'On Tax' and Tax_Serial_No holds the chosen base row's S_No. Load prepares TAX ON and calls
 * Reset, which clears the fields and rebinds. A grid click loads a row and its S_No into sno. Save
 * and Delete act on sno and end with Reset.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    /// <summary>
    /// The base tax codes of PCSNP_TAXSTRUCTURE (a rate on the value or the discounted value,
    /// Tax_Serial_No 0) as GetGST reads them. TAXSTRUCTURE derives from this form for the structures
    /// built "On Tax" of a base code, where TAX ON becomes the base code (Tax_Serial_No = its S_No).
    /// </summary>
    public partial class TAXCODESETUP : Form
    {
        /// <summary>
        /// Read in Load, TAXBIND, Reset, CellClick and Save, so it must be set before the form
        /// loads; it is not read again to reconfigure TAX ON afterwards.
        /// </summary>
        protected bool structure;
        SqlConnection con;
        SqlCommand cmd;
        SqlDataAdapter da;
        DataTable dt;
        DataLAccess dlac = new DataLAccess();
        ToolTip tooltip = new ToolTip();
        // S_No of the row picked in the grid; 0 while a new code is typed.
        int sno;

        public TAXCODESETUP()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void TAXCODESETUP_Load(object sender, EventArgs e)
        {
            // DisplayMember and ValueMember are set before TAXBIND assigns the DataSource, so the
            // list shows codes and SelectedValue yields S_No.
            if (structure)
            {
                lblTAXON.Text = "BASE TAX";
                cmbTAXON.DisplayMember = "Tax_Structure_Code";
                cmbTAXON.ValueMember = "S_No";
            }
            else
            {
                cmbTAXON.Items.AddRange(new object[] { "On Value", "On Discounted Value" });
            }
            // Reset performs the first fill of the grid and, in structure mode, of the base list.
            btnReset_Click(sender, e);
        }

        private void TAXBIND()
        {
            try
            {
                // The self join turns a row's Tax_Serial_No into its base code as BaseTax. The
                // concatenated operator picks the mode's rows. Under SQL comparison rules, a row
                // with a null TaxOn matches neither mode.
                da = new SqlDataAdapter("select T.S_No,T.Tax_Structure_Code,T.Tax_Code,T.Factor,T.TaxOn,B.Tax_Structure_Code as BaseTax,T.STax,T.Tax_Type from PCSNP_TAXSTRUCTURE T " +
                    "left join PCSNP_TAXSTRUCTURE B on B.S_No=T.Tax_Serial_No where T.TaxOn" + (structure ? "=" : "<>") + "'On Tax' order by T.S_No", con);
                dt = new DataTable();
                da.Fill(dt);
                dgvTAX.DataSource = dt;
                if (structure)
                {
                    // Reloaded on every reset, so base codes added since the form opened become
                    // selectable.
                    da = new SqlDataAdapter("select S_No,Tax_Structure_Code from PCSNP_TAXSTRUCTURE where TaxOn<>'On Tax' order by S_No", con);
                    DataTable dtBASE = new DataTable();
                    da.Fill(dtBASE);
                    cmbTAXON.DataSource = dtBASE;
                }
            }
            catch (SqlException ex)
            {
                // Only SqlException is caught here; any other exception leaves TAXBIND to its
                // caller.
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            sno = 0;
            txtTAXSTRUCTURECODE.Text = "";
            txtFACTOR.Text = "0";
            // Defaults differ by mode: GST for structures, SGST for base codes.
            cmbTAXCODE.Text = structure ? "GST" : "SGST";
            cmbSTAX.Text = "Extra";
            cmbTAXTYPE.Text = "T-Taxable";
            TAXBIND();
            // In base mode the fixed items stay and the default choice is set; in structure mode
            // TAX ON keeps whatever item the rebound list selects.
            if (!structure) cmbTAXON.Text = "On Discounted Value";
            ActiveControl = txtTAXSTRUCTURECODE;
        }

        private void dgvTAX_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            // Values come from the bound DataRow rather than the grid cells, so columns are read
            // by the select's names.
            DataRow r = ((DataRowView)dgvTAX.Rows[e.RowIndex].DataBoundItem).Row;
            sno = Convert.ToInt32(r["S_No"]);
            txtTAXSTRUCTURECODE.Text = r["Tax_Structure_Code"].ToString();
            cmbTAXCODE.Text = r["Tax_Code"].ToString();
            txtFACTOR.Text = r["Factor"].ToString();
            // Structure rows show their base code, which matches the Tax_Structure_Code display
            // text of the bound TAX ON list. Base rows show their TaxOn text, which matches one of
            // the fixed items.
            cmbTAXON.Text = r[structure ? "BaseTax" : "TaxOn"].ToString();
            cmbSTAX.Text = r["STax"].ToString();
            cmbTAXTYPE.Text = r["Tax_Type"].ToString();
            ActiveControl = txtTAXSTRUCTURECODE;
        }

        /// <summary>
        /// Inserts a new code or updates the picked one; a code may be used once.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtTAXSTRUCTURECODE.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Enter Code", txtTAXSTRUCTURECODE);
                txtTAXSTRUCTURECODE.Focus();
                return;
            }
            try
            {
                // The check spans the whole table in both modes, so a structure code cannot reuse
                // a base code. The picked row is excluded through S_No.
                cmd = new SqlCommand("select count(*) from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@Tax_Structure_Code and S_No<>@S_No", con);
                cmd.Parameters.AddWithValue("@Tax_Structure_Code", txtTAXSTRUCTURECODE.Text.Trim());
                cmd.Parameters.AddWithValue("@S_No", sno);
                con.Open();
                if (Convert.ToInt32(cmd.ExecuteScalar()) > 0)
                {
                    MessageBox.Show("Code already exist");
                    return;
                }
                // Cummulative_Type is written only on insert; the update leaves it as stored.
                if (sno == 0)
                    cmd = new SqlCommand("insert into PCSNP_TAXSTRUCTURE(Tax_Structure_Code,Tax_Serial_No,Tax_Code,Factor,TaxOn,STax,Cummulative_Type,Tax_Type) values(@Tax_Structure_Code,@Tax_Serial_No,@Tax_Code,@Factor,@TaxOn,@STax,'Percentage',@Tax_Type)", con);
                else
                    cmd = new SqlCommand("update PCSNP_TAXSTRUCTURE set Tax_Structure_Code=@Tax_Structure_Code,Tax_Serial_No=@Tax_Serial_No,Tax_Code=@Tax_Code,Factor=@Factor,TaxOn=@TaxOn,STax=@STax,Tax_Type=@Tax_Type where S_No=@S_No", con);
                // Added for both commands; the insert text does not reference it.
                cmd.Parameters.AddWithValue("@S_No", sno);
                cmd.Parameters.AddWithValue("@Tax_Structure_Code", txtTAXSTRUCTURECODE.Text.Trim());
                // With no base chosen, SelectedValue is null and Convert.ToInt32 gives 0.
                cmd.Parameters.AddWithValue("@Tax_Serial_No", structure ? Convert.ToInt32(cmbTAXON.SelectedValue) : 0);
                cmd.Parameters.AddWithValue("@Tax_Code", cmbTAXCODE.Text);
                // Parsed with the current culture, so "18" gives 18. Text that is not a number
                // throws FormatException, which the general catch shows, and nothing is saved.
                cmd.Parameters.AddWithValue("@Factor", Convert.ToDecimal(txtFACTOR.Text.Trim()));
                // Fixing 'On Tax' keeps a saved structure inside the filter of its own grid.
                cmd.Parameters.AddWithValue("@TaxOn", structure ? "On Tax" : cmbTAXON.Text);
                cmd.Parameters.AddWithValue("@STax", cmbSTAX.Text);
                cmd.Parameters.AddWithValue("@Tax_Type", cmbTAXTYPE.Text);
                cmd.ExecuteNonQuery();
                con.Close();
                // sno is cleared only by the reset after this, so the message matches the command
                // that ran.
                MessageBox.Show(sno == 0 ? "Record Saved Successfully" : "Record Updated Successfully");
                btnReset_Click(sender, e);
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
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
            if (sno == 0)
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Select Code", txtTAXSTRUCTURECODE);
                return;
            }
            try
            {
                // Removes the row by S_No; the edited fields play no part.
                cmd = new SqlCommand("delete from PCSNP_TAXSTRUCTURE where S_No=@S_No", con);
                cmd.Parameters.AddWithValue("@S_No", sno);
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                MessageBox.Show("Record Deleted Successfully");
                // Reset rebinds, so a deleted base code also leaves the TAX ON list.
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

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                Close();
            }
        }

        private void TAXCODESETUP_KeyDown(object sender, KeyEventArgs e)
        {
            // While the grid has focus, Enter is left to the grid instead of moving focus.
            if (e.KeyCode == Keys.Enter && !dgvTAX.Focused)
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
