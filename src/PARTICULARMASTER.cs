/*
 * Maintains the product list in PCSNP_PRODUCTMASTER through a single form. On load, both tax
 * combos are filled from PCSNP_TAXSTRUCTURE, and then a reset clears the entry boxes and rebinds
 * the grid. Clicking a grid row copies it into the boxes and keeps its name in productname. That
 * name switches saving from insert to update and tells delete which row to remove. Each database
 * step opens the shared connection con itself and closes it again in a finally block. Every
 * successful save or delete ends with the same reset, so the grid is reread after each change.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    /// <summary>
    /// The products of PCSNP_PRODUCTMASTER, named by PRODUCTNAME, with the purchase and sale tax
    /// structures (PURTAX, TAX) the entry forms put on a bill line.
    /// </summary>
    public partial class PARTICULARMASTER : Form
    {
        /// <summary>
        /// Shared by all handlers. Fill opens and closes it on its own; commands open it just
        /// before running, and each finally block closes it again, so no handler may assume it is
        /// open on entry.
        /// </summary>
        SqlConnection con;
        SqlCommand cmd;
        SqlDataAdapter da;
        DataTable dt;
        DataLAccess dlac = new DataLAccess();
        ToolTip tooltip = new ToolTip();
        // name of the product picked in the grid; empty while a new one is typed
        string productname = "";

        public PARTICULARMASTER()
        {
            // CreateConnection runs before the form's own connection is built from the connection
            // string of dlac.SqlCon, so this form works on a separate SqlConnection with the same
            // settings.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void PARTICULARMASTER_Load(object sender, EventArgs e)
        {
            try
            {
                // Fill opens the closed connection for this query and closes it afterwards, so no
                // explicit Open is needed; the Close in finally does nothing when it is already
                // closed.
                da = new SqlDataAdapter("select Tax_Structure_Code from PCSNP_TAXSTRUCTURE order by S_No", con);
                DataTable dtTAX = new DataTable();
                da.Fill(dtTAX);
                cmbPURTAX.DisplayMember = "Tax_Structure_Code";
                cmbPURTAX.DataSource = dtTAX;
                cmbTAX.DisplayMember = "Tax_Structure_Code";
                // The second combo gets a copy of the table because two combos bound to one
                // DataTable on the same form share a binding position, so picking a purchase tax
                // would also move the sale tax.
                cmbTAX.DataSource = dtTAX.Copy();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
            // Runs after the try, so the boxes are set and the grid is bound even when the tax
            // list could not be read.
            btnReset_Click(sender, e);
        }

        private void PRODUCTBIND()
        {
            try
            {
                // Reread on every reset; dt and the grid binding are replaced, which drops any row
                // the user had selected.
                da = new SqlDataAdapter("select PRODUCTNAME,HSN,UOM,PURTAX,TAX,MRP,PURRATE,SALERATE,DISCPER,QOH,TYPE from PCSNP_PRODUCTMASTER order by PRODUCTNAME", con);
                dt = new DataTable();
                da.Fill(dt);
                dgvPRODUCT.DataSource = dt;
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
            // Clearing the picked name puts btnSave_Click back into insert mode and makes
            // btnDelete_Click refuse to run.
            productname = "";
            foreach (TextBox t in new TextBox[] { txtPRODUCTNAME, txtHSN, txtUOM, txtTYPE })
                t.Text = "";
            // The numeric boxes start at 0 so the Convert.ToDecimal calls in btnSave_Click succeed
            // when the user leaves them untouched.
            foreach (TextBox t in new TextBox[] { txtMRP, txtPURRATE, txtSALERATE, txtDISCPER, txtQOH })
                t.Text = "0";
            // Both tax combos default to the structure code NT; setting Text selects the matching
            // list item when one exists.
            cmbPURTAX.Text = "NT";
            cmbTAX.Text = "NT";
            PRODUCTBIND();
            ActiveControl = txtPRODUCTNAME;
        }

        private void dgvPRODUCT_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative row index means the header was clicked, and a header has no data row.
            if (e.RowIndex < 0) return;
            // The grid is bound to dt, so each row's bound item is a DataRowView wrapping the
            // underlying DataRow.
            DataRow r = ((DataRowView)dgvPRODUCT.Rows[e.RowIndex].DataBoundItem).Row;
            // The stored name is kept apart from the text box so that a save can rename the
            // product (the old name becomes @OLDNAME). A delete also still targets the stored row
            // after the box has been edited.
            productname = r["PRODUCTNAME"].ToString();
            txtPRODUCTNAME.Text = productname;
            txtHSN.Text = r["HSN"].ToString();
            txtUOM.Text = r["UOM"].ToString();
            cmbPURTAX.Text = r["PURTAX"].ToString();
            cmbTAX.Text = r["TAX"].ToString();
            txtMRP.Text = r["MRP"].ToString();
            txtPURRATE.Text = r["PURRATE"].ToString();
            txtSALERATE.Text = r["SALERATE"].ToString();
            txtDISCPER.Text = r["DISCPER"].ToString();
            txtQOH.Text = r["QOH"].ToString();
            txtTYPE.Text = r["TYPE"].ToString();
            ActiveControl = txtPRODUCTNAME;
        }

        /// <summary>
        /// Inserts a new product or updates (and may rename) the picked one; a name may be used once.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtPRODUCTNAME.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Enter Product Name", txtPRODUCTNAME);
                txtPRODUCTNAME.Focus();
                return;
            }
            try
            {
                // Counts other rows that have the typed name. Saving Pen unchanged tests
                // PRODUCTNAME='Pen' and <>'Pen', which gives 0, so the save goes on. Renaming Pen
                // to Ink while Ink exists gives 1 and is refused. For a new product @OLDNAME is
                // empty, so every row with that name counts.
                cmd = new SqlCommand("select count(*) from PCSNP_PRODUCTMASTER where PRODUCTNAME=@PRODUCTNAME and PRODUCTNAME<>@OLDNAME", con);
                cmd.Parameters.AddWithValue("@PRODUCTNAME", txtPRODUCTNAME.Text.Trim());
                cmd.Parameters.AddWithValue("@OLDNAME", productname);
                con.Open();
                // Returning here still runs the finally block, which closes the connection opened
                // above.
                if (Convert.ToInt32(cmd.ExecuteScalar()) > 0)
                {
                    MessageBox.Show("Product Name already exist");
                    return;
                }
                // An empty picked name means insert. Otherwise the update finds the row by its old
                // name and may write a new name into it.
                if (productname == "")
                    cmd = new SqlCommand("insert into PCSNP_PRODUCTMASTER(PRODUCTNAME,HSN,UOM,PURTAX,TAX,MRP,PURRATE,SALERATE,DISCPER,QOH,TYPE) values(@PRODUCTNAME,@HSN,@UOM,@PURTAX,@TAX,@MRP,@PURRATE,@SALERATE,@DISCPER,@QOH,@TYPE)", con);
                else
                    cmd = new SqlCommand("update PCSNP_PRODUCTMASTER set PRODUCTNAME=@PRODUCTNAME,HSN=@HSN,UOM=@UOM,PURTAX=@PURTAX,TAX=@TAX,MRP=@MRP,PURRATE=@PURRATE,SALERATE=@SALERATE,DISCPER=@DISCPER,QOH=@QOH,TYPE=@TYPE where PRODUCTNAME=@OLDNAME", con);
                cmd.Parameters.AddWithValue("@OLDNAME", productname);
                cmd.Parameters.AddWithValue("@PRODUCTNAME", txtPRODUCTNAME.Text.Trim());
                cmd.Parameters.AddWithValue("@HSN", txtHSN.Text.Trim());
                cmd.Parameters.AddWithValue("@UOM", txtUOM.Text.Trim());
                cmd.Parameters.AddWithValue("@PURTAX", cmbPURTAX.Text);
                cmd.Parameters.AddWithValue("@TAX", cmbTAX.Text);
                // Convert.ToDecimal throws FormatException on text such as an empty box or abc.
                // The general catch shows the error, and nothing is written because
                // ExecuteNonQuery is never reached.
                cmd.Parameters.AddWithValue("@MRP", Convert.ToDecimal(txtMRP.Text.Trim()));
                cmd.Parameters.AddWithValue("@PURRATE", Convert.ToDecimal(txtPURRATE.Text.Trim()));
                cmd.Parameters.AddWithValue("@SALERATE", Convert.ToDecimal(txtSALERATE.Text.Trim()));
                cmd.Parameters.AddWithValue("@DISCPER", Convert.ToDecimal(txtDISCPER.Text.Trim()));
                cmd.Parameters.AddWithValue("@QOH", Convert.ToDecimal(txtQOH.Text.Trim()));
                cmd.Parameters.AddWithValue("@TYPE", txtTYPE.Text.Trim());
                cmd.ExecuteNonQuery();
                con.Close();
                // The message reads productname before btnReset_Click clears it, so this order is
                // what picks between saved and updated.
                MessageBox.Show(productname == "" ? "Record Saved Successfully" : "Record Updated Successfully");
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
            if (productname == "")
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Select Product", txtPRODUCTNAME);
                return;
            }
            try
            {
                // Deletes by the name remembered when the row was picked, not by whatever is now
                // typed in the name box.
                cmd = new SqlCommand("delete from PCSNP_PRODUCTMASTER where PRODUCTNAME=@PRODUCTNAME", con);
                cmd.Parameters.AddWithValue("@PRODUCTNAME", productname);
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

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Reached from the Close button and from Escape in the key handler; choosing Cancel
            // keeps the form open.
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                Close();
            }
        }

        private void PARTICULARMASTER_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter works like Tab and moves through the controls, wrapping at the end, while
            // SuppressKeyPress keeps the key from the focused control. The grid is excluded so
            // Enter there keeps its own behaviour.
            if (e.KeyCode == Keys.Enter && !dgvPRODUCT.Focused)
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
