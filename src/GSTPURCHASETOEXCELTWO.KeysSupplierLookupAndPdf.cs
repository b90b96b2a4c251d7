/*
 * Handles the keys and buttons of a purchase report form: close prompts, combo boxes that can't be
 * typed into, a search-as-you-type supplier lookup, and opening the report form. Each key release
 * in the supplier id box queries the SP_LEDGERKEYUP stored procedure and shows the matches in a
 * grid. Enter picks a row and copies its id and name, plus two more columns into the shared fields
 * pvtype and statetype. The export button turns the month name into its number and hands it, with
 * the selection controls, to GSTPURCHASEFORM.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Globalization;

namespace SALEPURCHASEMINIAPPLICATION {
    public partial class GSTPURCHASETOEXCELTWO : Form {

        #region FORMEVENT

        /// <summary>
        /// The form closes only if the user confirms with OK; Cancel leaves it open.
        /// </summary>
        private void btnCLOSE_Click(object sender, EventArgs e) {
            if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK) {
                this.Close();
            }
        }

        /// <summary>
        /// The tool strip item asks the same confirmation as the close button.
        /// </summary>
        private void toolStripClose_Click(object sender, EventArgs e) {
            if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK) {
                this.Close();
            }
        }

        /// <summary>
        /// Acts only while the supplier list is hidden, so Enter and Escape pressed during a lookup
        /// neither move focus nor ask to close the form.
        /// </summary>
        private void GSTSALEREPORT_KeyDown(object sender, KeyEventArgs e) {

            if (this.dgvSupplierList.Visible == false) {

                if (e.KeyCode == Keys.Enter) {
                    // SuppressKeyPress keeps the Enter key from also reaching the focused control.
                    // Focus then moves forward to the next tab stop, wrapping around after the
                    // last one.
                    e.SuppressKeyPress = true;
                    this.SelectNextControl(this.ActiveControl, true, true, true, true);
                }

                if (e.KeyCode == Keys.Escape) {
                    if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK) {
                        this.Close();
                    }
                }
            }
        }

        private void cmbYear_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Delete) {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Swallowing every typed character, together with the Delete block in the KeyDown handler,
        /// limits the year to the values picked from the list.
        /// </summary>
        private void cmbYear_KeyPress(object sender, KeyPressEventArgs e) {
            e.Handled = true;
        }

        /// <summary>
        /// After each bind, no row shows as selected.
        /// </summary>
        private void dgvPURCHASEREPORT_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e) {
            dgvPURCHASEREPORT.ClearSelection();
        }
        
        /// <summary>
        /// Typing is blocked so the month text stays one of the list entries, which the export
        /// parser needs.
        /// </summary>
        private void cmbMonth_KeyPress(object sender, KeyPressEventArgs e) {
            e.Handled = true;
        }

        private void cmbMonth_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Delete) {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Firm can change only by picking from the list.
        /// </summary>
        private void cmbFIRM_KeyPress(object sender, KeyPressEventArgs e) {
            e.Handled = true;
        }

        private void cmbFIRM_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Delete) {
                e.Handled = true;
            }
        }

        /// <summary>
        /// A change of firm empties the report grid, so rows loaded for the previous firm aren't
        /// shown under the new one.
        /// </summary>
        private void cmbFIRM_TextChanged(object sender, EventArgs e) {
            dgvPURCHASEREPORT.DataSource = null;
        }

        #region SUPPLIER

        /// <summary>
        /// Any typed character hides the tooltip shown on the supplier id box.
        /// </summary>
        private void txtSUPPLIERID_KeyPress(object sender, KeyPressEventArgs e) {
            toolTip.Hide(txtSUPPLIERID);
        }

        private void txtSUPPLIERID_KeyDown(object sender, KeyEventArgs e) {

            #region Down-Keys

            if (e.KeyCode == Keys.Down) {
                // Down moves focus into the list and advances the selection by one row. For
                // example, with three rows and row 0 selected, row 1 becomes selected and current.
                this.ActiveControl = dgvSupplierList;

                if (this.dgvSupplierList.RowCount > 0) {
                    if (this.dgvSupplierList.SelectedRows.Count > 0) {
                        int ROWCOUNT = this.dgvSupplierList.Rows.Count;
                        int NEXTLISTINDEX = this.dgvSupplierList.SelectedCells[0].OwningRow.Index;
                        // On the last row nothing changes, though focus has already moved to the
                        // list.
                        if (NEXTLISTINDEX == (ROWCOUNT - 1)) {
                            return;
                        }
                        this.dgvSupplierList.ClearSelection();
                        this.dgvSupplierList.Rows[NEXTLISTINDEX + 1].Selected = true;
                        this.dgvSupplierList.CurrentCell = this.dgvSupplierList.Rows[NEXTLISTINDEX + 1].Cells[0];
                    }
                }
            }

            #endregion

            // Enter in the text box always takes the top match (row 0), not the highlighted row.
            // Cells 0, 1, 3 and 6 give id, name, pvtype and statetype, so the procedure's result
            // must have at least seven columns.
            if (e.KeyCode == Keys.Enter) {
                    if (this.dgvSupplierList.Visible == true) {
                        if (this.dgvSupplierList.Rows.Count > 0) {
                            this.txtSUPPLIERID.Text = this.dgvSupplierList.Rows[0].Cells[0].FormattedValue.ToString();
                            this.txtSUPPLIERNAME.Text = this.dgvSupplierList.Rows[0].Cells[1].FormattedValue.ToString();
                            this.pvtype = this.dgvSupplierList.Rows[0].Cells[3].FormattedValue.ToString();
                            this.statetype = this.dgvSupplierList.Rows[0].Cells[6].FormattedValue.ToString();
                            this.dgvSupplierList.Focus();
                            this.dgvSupplierList.Visible = false;
                            this.btnOK.Focus();
                        }
                    }
            }
        }

        private void txtSUPPLIERID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e) {

            // Leaving backwards with Shift+Tab skips the Enter path, so the list is hidden here
            // instead.
            if (e.KeyData == (Keys.Shift | Keys.Tab)) {
                dgvSupplierList.Visible = false;
            }
        }

        /// <summary>
        /// Every key release runs the query again. If the text is empty or only spaces, the list is
        /// unbound and hidden.
        /// </summary>
        private void txtSUPPLIERID_KeyUp(object sender, KeyEventArgs e) {
            if (!string.IsNullOrEmpty(this.txtSUPPLIERID.Text.Trim())) {
                this.dgvSupplierList.Visible = true;
                this.dgvSupplierList.DataSource = this.PopulateSupplierDataGridView();
                if (this.dgvSupplierList.Rows.Count > 0) {
                    // The first row is selected after binding because DataBindingComplete has
                    // already cleared the selection.
                    this.dgvSupplierList.Rows[0].Selected = true;
                    this.dgvSupplierList.CurrentCell = dgvSupplierList.Rows[0].Cells[0];
                }
            } else {
                this.dgvSupplierList.DataSource = null;
                this.dgvSupplierList.Visible = false;
            }
        }

        /// <summary>
        /// Builds the query on the shared cmd, da and dt fields. Fill opens the connection if it is
        /// closed, and finally closes it on every path. Returns null when the trimmed text is empty
        /// or a SqlException occurs; a null source leaves the list with no rows. Other exceptions
        /// propagate.
        /// </summary>
        private DataTable PopulateSupplierDataGridView() {
            try {
                if (!string.IsNullOrEmpty(this.txtSUPPLIERID.Text.Trim())) {
                    this.cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    this.cmd.CommandType = CommandType.StoredProcedure;
                    this.da = new SqlDataAdapter(cmd);
                    this.da.SelectCommand.Parameters.AddWithValue("@Action", "LEDGER");
                    this.da.SelectCommand.Parameters.AddWithValue("@SearchTerm", this.txtSUPPLIERID.Text.Trim());
                    this.dt = new DataTable();
                    this.da.Fill(dt);
                    return this.dt;
                } else {
                    return null;
                }
            }
            catch (SqlException) {
                return null;
            }
            finally {
                con.Close();
            }
        }

        /// <summary>
        /// Clearing the id also clears the displayed name, so no stale supplier name remains.
        /// </summary>
        private void txtSUPPLIERID_Leave(object sender, EventArgs e) {
            if (string.IsNullOrEmpty(this.txtSUPPLIERID.Text.Trim())) {
                this.txtSUPPLIERNAME.Text = "";
            }
        }

        private void dgvSupplierList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e) {
            dgvSupplierList.ClearSelection();
        }

        private void dgvSupplierList_KeyDown(object sender, KeyEventArgs e) {

            if (e.KeyCode == Keys.Up) {
                moveSupplierLedgerUp();
            }

            if (e.KeyCode == Keys.Down) {
                moveSupplierLedgerDown();
            }

            // Enter here copies the same four columns as the text box handler, but from the row of
            // the current cell rather than row 0.
            if (e.KeyCode == Keys.Enter) {
                if (this.dgvSupplierList.Rows.Count > 0) {
                    this.txtSUPPLIERID.Text = this.dgvSupplierList.Rows[this.dgvSupplierList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    this.txtSUPPLIERNAME.Text = this.dgvSupplierList.Rows[this.dgvSupplierList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                    this.pvtype = this.dgvSupplierList.Rows[this.dgvSupplierList.CurrentCell.RowIndex].Cells[3].FormattedValue.ToString();
                    this.statetype = this.dgvSupplierList.Rows[this.dgvSupplierList.CurrentCell.RowIndex].Cells[6].FormattedValue.ToString();
                    this.dgvSupplierList.Visible = false;
                    this.btnOK.Focus(); 
                }
            }

            // Escape returns to the id box with its text selected, so the next keystroke replaces
            // the search term. The list stays visible.
            if (e.KeyCode == Keys.Escape) {
                this.txtSUPPLIERID.Select(0, this.txtSUPPLIERID.Text.Trim().Length);
                this.txtSUPPLIERID.Focus();
            }
        }

        /// <summary>
        /// Moves the selection one row up from the row of the first selected cell. Row 0 stays put.
        /// Any exception is discarded.
        /// </summary>
        private void moveSupplierLedgerUp() {
            try {
                if (this.dgvSupplierList.RowCount > 0) {
                    if (this.dgvSupplierList.SelectedRows.Count > 0) {
                        int ROWCOUNT = this.dgvSupplierList.Rows.Count;
                        int PREVLISTINDEX = this.dgvSupplierList.SelectedCells[0].OwningRow.Index;
                        // Already at the top, e.g. index 0, so nothing changes.
                        if (PREVLISTINDEX == 0) {
                            return;
                        }
                        this.dgvSupplierList.ClearSelection();
                        this.dgvSupplierList.Rows[PREVLISTINDEX - 1].Selected = true;
                    }
                }
            }
            catch (Exception ex) {
                ex.ToString();
            }
        }

        /// <summary>
        /// Moves the selection one row down. With five rows, the last index is 4, and a selection
        /// there stays put.
        /// </summary>
        private void moveSupplierLedgerDown() {
            try {
                if (this.dgvSupplierList.RowCount > 0) {
                    if (this.dgvSupplierList.SelectedRows.Count > 0) {
                        int ROWCOUNT = this.dgvSupplierList.Rows.Count;
                        int NEXTLISTINDEX = this.dgvSupplierList.SelectedCells[0].OwningRow.Index;
                        if (NEXTLISTINDEX == (ROWCOUNT - 1)) {
                            return;
                        }
                        this.dgvSupplierList.ClearSelection();
                        this.dgvSupplierList.Rows[NEXTLISTINDEX + 1].Selected = true;
                    }
                }
            }
            catch (Exception ex) {
                ex.ToString();
            }
        }

        /// <summary>
        /// The supplier name can't be typed; it is filled only from the lookup.
        /// </summary>
        private void txtSUPPLIERNAME_KeyPress(object sender, KeyPressEventArgs e) {
            e.Handled = true;
        }

        private void txtSUPPLIERNAME_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Delete) { 
                e.Handled = true;
            }
        }

        #endregion

        #region EXPORT TO EXCEL
        private void btnEXPORTTOPDF_Click(object sender, EventArgs e) {
            
            // The month box must hold a full month name in the current culture, for example
            // "March", which becomes "3" with no leading zero. Any other text, including an empty
            // box, shows a message and nothing is exported.
            DateTime parsedMonth;
            if (!System.DateTime.TryParseExact(this.cmbMonth.Text.Trim(), "MMMM", System.Globalization.CultureInfo.CurrentCulture, DateTimeStyles.None, out parsedMonth)) {
                MessageBox.Show("PLEASE SELECT A VALID MONTH", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // For "March" the month field becomes "3".
            this.month = parsedMonth.Month.ToString();
            // A new report form opens on every click. It receives the month number, the controls
            // themselves, and the session and organization fields. Show is modeless, so this form
            // stays usable.
            SALEPURCHASEMINIAPPLICATION.REPORT.GSTPURCHASEFORM openform = new SALEPURCHASEMINIAPPLICATION.REPORT.GSTPURCHASEFORM();
            openform.GSTPURDATA(this.month, this.cmbMonth, this.cmbYear, this.txtSUPPLIERID, this.session, this.cmbFIRM, this.organization);
            openform.Show();

        }
        #endregion

        #endregion

        /// <summary>
        /// Disposes the components container when disposing is true, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
    }
}
