/*
 * Handles the events of the quotation entry form: the delete, close, print and preview commands,
 * the New and Modify mode switches, keyboard navigation, and the lookup grids for customers and
 * particulars. Typing in the customer or particular box runs the stored procedure SP_LEDGERKEYUP
 * and shows its matches in a grid that pops up. Picking a match with Enter copies its columns into
 * the form and into shared fields such as pvtype, statetype and particularuom. The handlers share
 * one connection con plus the fields cmd, da and dt. Several reset paths clear the inputs and then
 * rebuild the tax, default particular and, in New mode, the quotation number.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Text;
using System.Data.SqlClient;
using System.Data;
using SALEPURCHASEMINIAPPLICATION.REPORT;
using System.Linq;
namespace SALEPURCHASEMINIAPPLICATION
{
    public partial class QUOTATIONENTRY : Form
    {
        /// <summary>
        /// Marks the loaded quotation as deleted and then resets the form. It acts only in Modify
        /// mode, so clicking it in New mode does nothing.
        /// </summary>
        private void btnDELETE_Click(object sender, EventArgs e)
        {
            try
            {
                if (rbtnMODIFY.Checked)
                {
                    // Stops with a tooltip when no reference number is given, because the update
                    // is keyed on that number.
                    if (string.IsNullOrEmpty(txtREFERENCENO.Text.Trim()))
                    {
                        toolTip.ToolTipTitle = "EMPTY";
                        toolTip.Show("QUOTATION REFERENCE NO. SHOULDN'T EMPTY", txtREFERENCENO);
                        txtREFERENCENO.Focus();
                        return;
                    }

                    // This is a soft delete. It sets TH_THStatus to D on the matching
                    // PCSNP_TRIPHISTORY rows and records the user in TH_CUid. It does not remove
                    // the rows. The match needs the reference number, the QUOTATION type, the
                    // session, the selected firm as SubFirm and organization as Firm, so a number
                    // from another firm or session is left alone.
                    string updateQuery = "update PCSNP_TRIPHISTORY set TH_THStatus=@TH_THStatus,TH_CUid=@TH_CUid where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                    cmd = new SqlCommand(updateQuery, con);
                    cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                    cmd.Parameters.AddWithValue("@TH_CUid", buid);
                    cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                    cmd.Parameters.AddWithValue("@TH_Type", "QUOTATION");
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", organization);

                    // Opens the shared connection only around the execute. The finally block
                    // closes it again when the update throws.
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();

                    MessageBox.Show("QUOTATION ENTRY DELETED SUCCESSFULLY");

                    // Clears both lookup grids, the item lines and every entry and total box, the
                    // same way the New toolbar command does. statetype goes back to INTRA and
                    // BINDTAX runs again so the tax setup follows the reset state.
                    dgvCustomerList.DataSource = null;
                    dgvCustomerList.Visible = false;
                    dgvMaterialList.DataSource = null;
                    dgvMaterialList.Visible = false;
                    dgvITEM.DataSource = null;
                    dgvITEM.Rows.Clear();
                    txtREFERENCENO.Text = "";
                    txtHSN.Text = "";
                    txtCUSTOMERID.Text = "";
                    txtCUSTOMERNAME.Text = "";
                    txtPARTICULAR.Text = "";
                    particularuom = "";
                    txtMRP.Text = "";
                    txtPURCOST.Text = "";
                    txtQUANTITY.Text = "1";
                    txtAMOUNT.Text = "";
                    txtREMARK.Text = "";
                    txtTOTQTY.Text = "";
                    txtTAXAMT.Text = "";
                    txtNONTAXAMT.Text = "";
                    txtSGST.Text = "";
                    txtCGST.Text = "";
                    txtIGST.Text = "";
                    txtROUNDOFF.Text = "";
                    txtGROSSAMOUNT.Text = "";
                    statetype = "INTRA";
                    chkISLEDGER.Checked = false;
                    BINDTAX();
                    DEFPARTICULARBIND();
                    settamount = 0;
                    if (rbtnNEW.Checked)
                    {
                        GETQUOTATIONSERIESBIND();
                    }
                    cmbFIRM.Focus();
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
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
        /// Form-level shortcuts. The outer check makes them act only when neither lookup grid is
        /// open, so Enter, Tab and Escape pressed while choosing from a grid go to that grid's own
        /// handlers.
        /// </summary>
        private void QUOTATIONENTRY_KeyDown(object sender, KeyEventArgs e)
        {
            if (!dgvCustomerList.Visible && !dgvMaterialList.Visible)
            {
                // Enter and Tab both move through the fields in tab order. SuppressKeyPress keeps
                // Enter from also reaching the focused control as a keystroke.
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
                {
                    if (txtPARTICULAR.Focused)
                    {
                        if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
                        {
                            // An empty particular box means no more items to enter, so focus jumps
                            // straight to Save instead of moving through the remaining item
                            // fields.
                            if (string.IsNullOrEmpty(txtPARTICULAR.Text.Trim()))
                            {
                                btnSAVE.Focus();
                            }
                            else
                            {
                                e.SuppressKeyPress = true;
                                this.SelectNextControl(this.ActiveControl, true, true, true, true);
                            }
                        }

                    }
                    else if (txtAMOUNT.Focused && !string.IsNullOrEmpty(txtPARTICULAR.Text.Trim()))
                    {
                        // The amount is the last item field: the entered item becomes a line.
                        e.SuppressKeyPress = true;
                        ADDLINE();
                    }
                    else
                    {
                        e.SuppressKeyPress = true;
                        this.SelectNextControl(this.ActiveControl, true, true, true, true);
                    }
                }

                // Escape asks before closing, the same as the Close toolbar command.
                if (e.KeyCode == Keys.Escape)
                {
                    DialogResult dialogResult = MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                    if (dialogResult == DialogResult.OK)
                    {
                        Close();
                    }
                    else if (dialogResult == DialogResult.Cancel)
                    {
                        return;
                    }
                }
                // F1 opens the quotation search, only in Modify mode, where an existing quotation
                // has to be chosen. The search form gets this form, the session, the firm combo
                // and organization.
                if (e.KeyCode == Keys.F1)
                {
                    if (rbtnMODIFY.Checked)
                    {
                        helptext = "Quotation Profile";
                        SEARCHFORM f2 = new SEARCHFORM(this);
                        f2.TXTPDATA(helptext, session, cmbFIRM, organization);
                        f2.Owner = this;
                        f2.Show();
                    }
                }
                // F3 opens ITEMBLSP for the chosen customer, so it needs a customer id first.
                // mname is passed as it stands.
                if (e.KeyCode == Keys.F3)
                {
                    if (!string.IsNullOrEmpty(txtCUSTOMERID.Text.Trim()))
                    {
                        helptext = "Quotation Profile";

                        ITEMBLSP f2 = new ITEMBLSP(this);
                        f2.LSP(helptext, txtCUSTOMERID, txtCUSTOMERNAME, mname, cmbFIRM, organization, session);
                        f2.Show();
                    }
                }
                // Alt+1 reloads the default particular through DEFPARTICULARBIND.
                if (e.Alt && e.KeyCode == Keys.D1)
                {
                    DEFPARTICULARBIND();
                }
            }
        }

        /// <summary>
        /// Closes the form only after the user confirms with OK.
        /// </summary>
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if (dialogResult == DialogResult.OK)
            {
                Close();
            }
        }

        /// <summary>
        /// Opens the customer search, the mouse alternative to typing in the customer id box.
        /// </summary>
        private void pbSUPPHELP_Click(object sender, EventArgs e)
        {
            helptext = "QE Customer Profile";
            SEARCHFORM f2 = new SEARCHFORM(this);
            f2.TXTPDATA(helptext, session, cmbFIRM, organization);
            f2.Owner = this;
            f2.Show();
        }

        /// <summary>
        /// Swallows every typed character, so this box can't be edited from the keyboard.
        /// </summary>
        private void txtSUPPLIERNAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Also blocks Delete, which is not a character key and so is not caught by the KeyPress
        /// handler.
        /// </summary>
        private void txtSUPPLIERNAME_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Switching to New mode clears the grids and all entry fields, reloads the default
        /// particular and fetches the next quotation number with GETQUOTATIONSERIESBIND.
        /// </summary>
        private void rbtnNEW_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnNEW.Checked)
            {
                dgvCustomerList.DataSource = null;
                dgvCustomerList.Visible = false;
                dgvMaterialList.DataSource = null;
                dgvMaterialList.Visible = false;
                dgvITEM.DataSource = null;
                dgvITEM.Rows.Clear();
                // RECALCULATE runs after the item rows are cleared, so the totals are rebuilt from
                // an empty grid.
                RECALCULATE();
                txtREFERENCENO.Text = "";
                txtHSN.Text = "";
                txtCUSTOMERID.Text = "";
                txtCUSTOMERNAME.Text = "";
                txtPARTICULAR.Text = "";
                particularuom = "";
                txtMRP.Text = "";
                txtPURCOST.Text = "";
                txtQUANTITY.Text = "1";
                txtAMOUNT.Text = "";
                txtREMARK.Text = "";
                DEFPARTICULARBIND();
                chkISLEDGER.Checked = false;
                GETQUOTATIONSERIESBIND();
                cmbFIRM.Focus();
            }
        }

        /// <summary>
        /// Switching to Modify mode clears the form the same way but leaves the reference number
        /// empty. The user then picks an existing quotation through F1 or the reference search
        /// button. No new series number is fetched.
        /// </summary>
        private void rbtnMODIFY_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked)
            {
                dgvCustomerList.DataSource = null;
                dgvCustomerList.Visible = false;
                dgvMaterialList.DataSource = null;
                dgvMaterialList.Visible = false;
                dgvITEM.DataSource = null;
                dgvITEM.Rows.Clear();
                RECALCULATE();
                txtREFERENCENO.Text = "";
                txtHSN.Text = "";
                txtCUSTOMERID.Text = "";
                txtCUSTOMERNAME.Text = "";
                txtPARTICULAR.Text = "";
                particularuom = "";
                txtMRP.Text = "";
                txtPURCOST.Text = "";
                txtQUANTITY.Text = "1";
                txtAMOUNT.Text = "";
                txtREMARK.Text = "";
                chkISLEDGER.Checked = false;
                cmbFIRM.Focus();
            }
        }

        /// <summary>
        /// A click on a content cell in column 0 of an item row removes that row. Header clicks
        /// have RowIndex -1 and are skipped.
        /// </summary>
        private void dgvITEM_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0 && e.RowIndex >= 0)
            {
                dgvITEM.Rows.RemoveAt(e.RowIndex);
                // Renumbers the serial column from 1. If rows 1, 2 and 3 remain as 1, 2 after the
                // middle one is removed, they are set back to 1 and 2. This leaves the shared
                // count one past the last serial.
                count = 1;
                for (int i = 0; i < dgvITEM.Rows.Count; i++)
                {
                    dgvITEM.Rows[i].Cells[1].Value = count.ToString();
                    count++;
                }

                // The totals are recomputed after the removal so they match the remaining lines.
                RECALCULATE();
            }
        }

        /// <summary>
        /// Clears the default highlight that binding puts on the first row.
        /// </summary>
        private void dgvITEM_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvITEM.ClearSelection();
        }

        /// <summary>
        /// Opens the particular search, the mouse alternative to typing in the particular box.
        /// </summary>
        private void pbPRODUCTHELP_Click(object sender, EventArgs e)
        {
            helptext = "SE Particular Profile";
            SEARCHFORM f2 = new SEARCHFORM(this);
            f2.TXTPDATA(helptext, session, cmbFIRM, organization);
            f2.Owner = this;
            f2.Show();
        }

        /// <summary>
        /// A quantity left empty becomes 0.00 so later numeric use of the box has a value to read.
        /// </summary>
        private void txtQUANTITY_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtQUANTITY.Text.Trim()))
            {
                txtQUANTITY.Text = "0.00";
            }
        }

        /// <summary>
        /// A purchase cost left empty becomes 0.00 for the same reason.
        /// </summary>
        private void txtPURCOST_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtPURCOST.Text.Trim()))
            {
                txtPURCOST.Text = "0.00";
            }
        }

        /// <summary>
        /// Lets the amount box take only digits, control keys such as Backspace, and a single
        /// decimal point. For example, with 12.5 already typed, another dot is rejected.
        /// </summary>
        private void txtAMOUNT_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtAMOUNT.Text.Contains("."))
                {
                    e.Handled = true;
                }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Delete is blocked here, and the KeyPress handler below blocks typing. The firm can then
        /// change only by choosing from the list, which fires TextChanged.
        /// </summary>
        private void cmbFIRM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbFIRM_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// New toolbar command: clears everything, sets the date to today in dd/MM/yyyy form,
        /// zeroes settamount and sets statetype back to INTRA. Only in New mode does it fetch a
        /// fresh quotation number.
        /// </summary>
        private void toolStripNew_Click(object sender, EventArgs e)
        {
            dgvCustomerList.DataSource = null;
            dgvCustomerList.Visible = false;
            dgvMaterialList.DataSource = null;
            dgvMaterialList.Visible = false;
            dgvITEM.DataSource = null;
            dgvITEM.Rows.Clear();
            txtHSN.Text = "";
            txtCUSTOMERID.Text = "";
            txtCUSTOMERNAME.Text = "";
            txtPARTICULAR.Text = "";
            particularuom = "";
            txtMRP.Text = "";
            txtPURCOST.Text = "";
            txtQUANTITY.Text = "1";
            txtAMOUNT.Text = "";
            txtREMARK.Text = "";
            dateINVOICE.Text = DateTime.Now.ToString("dd/MM/yyyy");
            txtTOTQTY.Text = "";
            txtTAXAMT.Text = "";
            txtNONTAXAMT.Text = "";
            txtSGST.Text = "";
            txtCGST.Text = "";
            txtIGST.Text = "";
            txtROUNDOFF.Text = "";
            txtGROSSAMOUNT.Text = "";
            settamount = 0;
            statetype = "INTRA";
            chkISLEDGER.Checked = false;
            BINDTAX();
            DEFPARTICULARBIND();
            txtREFERENCENO.Text = "";
            if (rbtnNEW.Checked)
            {
                GETQUOTATIONSERIESBIND();
            }
            cmbFIRM.Focus();
        }

        /// <summary>
        /// Changing the firm resets the whole form. The quotation data and its number are tied to
        /// the selected firm, which is sent as SubFirm. Unlike the New command it leaves the ledger
        /// check box as it is. It ends by giving focus back to the combo.
        /// </summary>
        private void cmbFIRM_TextChanged(object sender, EventArgs e)
        {
            dgvCustomerList.DataSource = null;
            dgvCustomerList.Visible = false;
            dgvMaterialList.DataSource = null;
            dgvMaterialList.Visible = false;
            dgvITEM.DataSource = null;
            dgvITEM.Rows.Clear();
            txtHSN.Text = "";
            txtCUSTOMERID.Text = "";
            txtCUSTOMERNAME.Text = "";
            txtPARTICULAR.Text = "";
            particularuom = "";
            txtMRP.Text = "";
            txtPURCOST.Text = "";
            txtQUANTITY.Text = "1";
            txtAMOUNT.Text = "";
            txtREMARK.Text = "";
            dateINVOICE.Text = DateTime.Now.ToString("dd/MM/yyyy");
            txtTOTQTY.Text = "";
            txtTAXAMT.Text = "";
            txtNONTAXAMT.Text = "";
            txtSGST.Text = "";
            txtCGST.Text = "";
            txtIGST.Text = "";
            txtROUNDOFF.Text = "";
            txtGROSSAMOUNT.Text = "";
            settamount = 0;
            statetype = "INTRA";
            BINDTAX();
            DEFPARTICULARBIND();
            txtREFERENCENO.Text = "";
            if (rbtnNEW.Checked)
            {
                GETQUOTATIONSERIESBIND();
            }
            cmbFIRM.Focus();
        }

        /// <summary>
        /// Opens the party outstanding ledger for the chosen customer. The from and to dates are
        /// both the quotation date. sdw is fixed at N, and pvtype comes from the last customer
        /// picked in the lookup grid.
        /// </summary>
        private void btnLEDGER_Click(object sender, EventArgs e)
        {
            frmdt = dateINVOICE.Text;
            todt = dateINVOICE.Text;
            partyname = txtCUSTOMERNAME.Text;
            partycode = txtCUSTOMERID.Text.Trim();
            sdw = "N";
            PARTYOUTSTANDINGLEDGERFORM PARTYOUTSTANDINGLEDGERFORM = new PARTYOUTSTANDINGLEDGERFORM(this);
            PARTYOUTSTANDINGLEDGERFORM.DATA(frmdt, todt, partyname, partycode, sdw, pvtype, session, cmbFIRM, organization);
            PARTYOUTSTANDINGLEDGERFORM.Show();
        }
        /// <summary>
        /// Any typing in the customer box hides a leftover validation tooltip.
        /// </summary>
        private void txtCUSTOMERID_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtCUSTOMERID);
        }

        /// <summary>
        /// Down moves focus into the customer grid and steps the selection one row down, stopping
        /// at the last row. CurrentCell moves with the selection so Enter in the grid takes the
        /// highlighted row.
        /// </summary>
        private void txtCUSTOMERID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvCustomerList;
                if (dgvCustomerList.RowCount > 0 && dgvCustomerList.SelectedRows.Count > 0)
                {
                    int rowscount = dgvCustomerList.Rows.Count;
                    int index = dgvCustomerList.SelectedCells[0].OwningRow.Index;
                    if (index == rowscount - 1)
                        return;

                    dgvCustomerList.ClearSelection();
                    dgvCustomerList.Rows[index + 1].Selected = true;
                    dgvCustomerList.CurrentCell = dgvCustomerList.Rows[index + 1].Cells[0];
                }
            }
            // Enter in the text box takes the first match, row 0, not a row the user highlighted.
            // Columns are read by position: 0 is the id, 1 the name, 4 goes to pvtype and 7 to
            // statetype. BINDTAX then reapplies the tax setup for the new statetype, and focus
            // moves on to the remark.
            if (e.KeyCode == Keys.Return && dgvCustomerList.Visible && dgvCustomerList.Rows.Count > 0)
            {
                txtCUSTOMERID.Text = this.dgvCustomerList.Rows[0].Cells[0].FormattedValue.ToString();
                txtCUSTOMERNAME.Text = this.dgvCustomerList.Rows[0].Cells[1].FormattedValue.ToString();
                pvtype = this.dgvCustomerList.Rows[0].Cells[4].FormattedValue.ToString();
                statetype = this.dgvCustomerList.Rows[0].Cells[7].FormattedValue.ToString();
                BINDTAX();
                dgvCustomerList.Focus();
                dgvCustomerList.Visible = false;
                txtREMARK.Focus();
            }
        }

        private void txtCUSTOMERID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Shift+Tab leaves the box backwards and hides the lookup grid.
            if (e.KeyData == (Keys.Shift | Keys.Tab))
            {
                dgvCustomerList.Visible = false;
            }
        }
        /// <summary>
        /// Each key release runs the lookup again with the current text. Setting DataSource fires
        /// DataBindingComplete, which clears the selection, so row 0 is selected again afterwards.
        /// An empty box hides the grid.
        /// </summary>
        private void txtCUSTOMERID_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtCUSTOMERID.Text.Trim()))
            {
                dgvCustomerList.Visible = true;
                dgvCustomerList.DataSource = PopulateCustomerDataGridView();
                if (dgvCustomerList.Rows.Count > 0)
                {
                    dgvCustomerList.Rows[0].Selected = true;
                    dgvCustomerList.CurrentCell = dgvCustomerList.Rows[0].Cells[0];
                }
            }
            else
            {
                dgvCustomerList.DataSource = null;
                dgvCustomerList.Visible = false;
            }
        }

        /// <summary>
        /// Fills a new DataTable from SP_LEDGERKEYUP with action LEDGER OTHER and the typed text.
        /// It returns null when the text is blank or a SQL error occurs. A null source just leaves
        /// the grid empty.
        /// </summary>
        private DataTable PopulateCustomerDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtCUSTOMERID.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "LEDGER OTHER");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtCUSTOMERID.Text.Trim());
                    dt = new DataTable();
                    // Fill opens a closed connection and closes it again by itself. The finally
                    // block closes con in any case.
                    da.Fill(dt);
                    return dt;
                }
                return null;
            }
            catch (SqlException)
            {
                return null;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Clearing the id also clears the shown customer name, so the two never disagree when the
        /// id is empty.
        /// </summary>
        private void txtCUSTOMERID_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtCUSTOMERID.Text.Trim()))
            {
                txtCUSTOMERNAME.Text = "";
            }
        }

        private void dgvCustomerList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvCustomerList.ClearSelection();
        }

        /// <summary>
        /// Up and Down step the highlighted customer. Enter takes the current row using the same
        /// column positions as the text box, hides the grid and moves on to the remark.
        /// </summary>
        private void dgvCustomerList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveSupplierLedgerUp();
            }
            if (e.KeyCode == Keys.Down)
            {
                moveSupplierLedgerDown();
            }

            if (e.KeyCode == Keys.Return && dgvCustomerList.Rows.Count > 0)
            {
                txtCUSTOMERID.Text = this.dgvCustomerList.Rows[this.dgvCustomerList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                txtCUSTOMERNAME.Text = this.dgvCustomerList.Rows[this.dgvCustomerList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                pvtype = this.dgvCustomerList.Rows[this.dgvCustomerList.CurrentCell.RowIndex].Cells[4].FormattedValue.ToString();
                statetype = this.dgvCustomerList.Rows[this.dgvCustomerList.CurrentCell.RowIndex].Cells[7].FormattedValue.ToString();
                BINDTAX();
                dgvCustomerList.Visible = false;
                txtREMARK.Focus();
            }

            // Escape returns to the customer box with its text selected, so the next keystroke
            // replaces the search term.
            if (e.KeyCode == Keys.Escape)
            {
                txtCUSTOMERID.Select(0, txtCUSTOMERID.Text.Trim().Length);
                txtCUSTOMERID.Focus();
            }
        }

        /// <summary>
        /// Moves the selection one row up and does nothing on the first row. It needs a selected
        /// row, so after ClearSelection with nothing reselected it does nothing. Exceptions are
        /// swallowed.
        /// </summary>
        private void moveSupplierLedgerUp()
        {
            try
            {
                if (dgvCustomerList.RowCount > 0 && dgvCustomerList.SelectedRows.Count > 0)
                {
                    int rowscount = dgvCustomerList.Rows.Count;
                    int index = dgvCustomerList.SelectedCells[0].OwningRow.Index;
                    if (index == 0)
                        return;

                    dgvCustomerList.ClearSelection();
                    dgvCustomerList.Rows[index - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }

        }

        /// <summary>
        /// Moves the selection one row down and stops on the last row. It does not move
        /// CurrentCell, which Enter uses.
        /// </summary>
        private void moveSupplierLedgerDown()
        {
            try
            {
                if (dgvCustomerList.RowCount > 0 && dgvCustomerList.SelectedRows.Count > 0)
                {
                    int rowscount = dgvCustomerList.Rows.Count;
                    int index = dgvCustomerList.SelectedCells[0].OwningRow.Index;
                    if (index == rowscount - 1)
                        return;

                    dgvCustomerList.ClearSelection();
                    dgvCustomerList.Rows[index + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// The HSN box takes only digits and control keys. Typing also hides a leftover tooltip.
        /// </summary>
        private void txtHSN_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtHSN);
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void txtPARTICULAR_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtPARTICULAR);
        }

        /// <summary>
        /// Down and Enter work like the customer box but on the particular grid. Enter takes row 0,
        /// keeps its column 1 in particularuom and calls GETPARTICULARINFO to fill in the item
        /// details. Focus then moves to HSN.
        /// </summary>
        private void txtPARTICULAR_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvMaterialList;
                if (dgvMaterialList.RowCount > 0 && dgvMaterialList.SelectedRows.Count > 0)
                {
                    int rowscount = dgvMaterialList.Rows.Count;
                    int index = dgvMaterialList.SelectedCells[0].OwningRow.Index;
                    if (index == rowscount - 1)
                        return;

                    dgvMaterialList.ClearSelection();
                    dgvMaterialList.Rows[index + 1].Selected = true;
                    dgvMaterialList.CurrentCell = dgvMaterialList.Rows[index + 1].Cells[0];
                }
            }
            if (e.KeyCode == Keys.Return && dgvMaterialList.Visible && dgvMaterialList.Rows.Count > 0)
            {
                txtPARTICULAR.Text = this.dgvMaterialList.Rows[0].Cells[0].FormattedValue.ToString();
                particularuom = this.dgvMaterialList.Rows[0].Cells[1].FormattedValue.ToString();
                dgvMaterialList.Focus();
                dgvMaterialList.Visible = false;
                GETPARTICULARINFO();
                txtHSN.Focus();
            }
        }

        private void txtPARTICULAR_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Shift+Tab hides the lookup grid.
            if (e.KeyData == (Keys.Shift | Keys.Tab))
            {
                dgvMaterialList.Visible = false;
            }
        }

        /// <summary>
        /// Runs the particular lookup again on every key release, or hides the grid when the box is
        /// empty. Row 0 is reselected after binding clears the selection.
        /// </summary>
        private void txtPARTICULAR_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtPARTICULAR.Text.Trim()))
            {
                dgvMaterialList.Visible = true;
                dgvMaterialList.DataSource = PopulateMaterialDataGridView();
                if (dgvMaterialList.Rows.Count > 0)
                {
                    dgvMaterialList.Rows[0].Selected = true;
                    dgvMaterialList.CurrentCell = dgvMaterialList.Rows[0].Cells[0];
                }
            }
            else
            {
                dgvMaterialList.DataSource = null;
                dgvMaterialList.Visible = false;
            }
        }

        /// <summary>
        /// Searches SP_LEDGERKEYUP with action PARTICULAR, filtered by session and organization. It
        /// returns null when the text is blank or on a SQL error.
        /// </summary>
        private DataTable PopulateMaterialDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtPARTICULAR.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "PARTICULAR");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtPARTICULAR.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                    dt = new DataTable();
                    da.Fill(dt);
                    return dt;
                }
                return null;
            }
            catch (SqlException)
            {
                return null;
            }
            finally
            {
                con.Close();
            }
        }

        private void txtPARTICULAR_Leave(object sender, EventArgs e)
        {
        }

        private void dgvMaterialList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvMaterialList.ClearSelection();
        }

        /// <summary>
        /// Up and Down step the highlighted particular. Enter takes the current row, fills the item
        /// details and moves to HSN. Escape returns to the particular box with its text selected.
        /// </summary>
        private void dgvMaterialList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveMaterialLedgerUp();
            }
            if (e.KeyCode == Keys.Down)
            {
                moveMaterialLedgerDown();
            }

            if (e.KeyCode == Keys.Return && dgvMaterialList.Rows.Count > 0)
            {
                txtPARTICULAR.Text = this.dgvMaterialList.Rows[this.dgvMaterialList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                particularuom = this.dgvMaterialList.Rows[this.dgvMaterialList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                dgvMaterialList.Visible = false;
                GETPARTICULARINFO();
                txtHSN.Focus();
            }

            if (e.KeyCode == Keys.Escape)
            {
                txtPARTICULAR.Select(0, txtPARTICULAR.Text.Trim().Length);
                txtPARTICULAR.Focus();
            }
        }

        /// <summary>
        /// Moves the selection in the particular grid one row up, stopping at the first row.
        /// </summary>
        private void moveMaterialLedgerUp()
        {
            try
            {
                if (dgvMaterialList.RowCount > 0 && dgvMaterialList.SelectedRows.Count > 0)
                {
                    int rowscount = dgvMaterialList.Rows.Count;
                    int index = dgvMaterialList.SelectedCells[0].OwningRow.Index;
                    if (index == 0)
                        return;

                    dgvMaterialList.ClearSelection();
                    dgvMaterialList.Rows[index - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }

        }

        /// <summary>
        /// Moves the selection in the particular grid one row down, stopping at the last row.
        /// </summary>
        private void moveMaterialLedgerDown()
        {
            try
            {
                if (dgvMaterialList.RowCount > 0 && dgvMaterialList.SelectedRows.Count > 0)
                {
                    int rowscount = dgvMaterialList.Rows.Count;
                    int index = dgvMaterialList.SelectedCells[0].OwningRow.Index;
                    if (index == rowscount - 1)
                        return;

                    dgvMaterialList.ClearSelection();
                    dgvMaterialList.Rows[index + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// The reference search button works like F1 and only works in Modify mode.
        /// </summary>
        private void pbREFHELP_Click(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked)
            {
                helptext = "Quotation Profile";
                SEARCHFORM f2 = new SEARCHFORM(this);
                f2.TXTPDATA(helptext, session, cmbFIRM, organization);
                f2.Owner = this;
                f2.Show();
            }
        }

        /// <summary>
        /// Opens the print preview for the number in the reference box in the current billformat,
        /// whatever mode is selected.
        /// </summary>
        private void pbSHOW_Click(object sender, EventArgs e)
        {
            QUOTATIONPRINTFORM quotationprintform = new QUOTATIONPRINTFORM();
            quotationprintform.GETBILLDATA(txtREFERENCENO, billformat, session, cmbFIRM, organization);
            quotationprintform.Show();
        }

        /// <summary>
        /// Printing needs a saved quotation, so both print commands act only in Modify mode and
        /// hand off to GETPRINT.
        /// </summary>
        private void pbPRINT_Click(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked)
            {
                GETPRINT();
            }
        }

        private void toolStripPrint_Click(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked)
            {
                GETPRINT();
            }
        }
    }
}
