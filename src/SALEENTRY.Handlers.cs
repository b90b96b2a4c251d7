/*
 * Handles the sale-entry form's user events: resetting the screen, loading a product's details,
 * deleting a saved sale, keyboard navigation and shortcuts, and the type-ahead customer lookup.
 * The handlers share form fields such as con, cmd, da, statetype, pvtype, discper, particulartype,
 * settamount and helptext, so a value set by one handler feeds later calls. For example, a picked
 * customer's statetype is what BINDTAX and the ledger window later see. Every database path here
 * uses the single shared connection con and closes it in a finally block. Lookup windows
 * (SEARCHFORM, CONSIGNEEMASTER, ITEMBLSP, PARTYOUTSTANDINGLEDGERFORM) are opened with Show, so
 * they are not modal, and each receives this form plus the helptext value set just before.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Speech.Synthesis;
using System.Management;
using System.Windows.Forms;
using SALEPURCHASEMINIAPPLICATION.REPORT;

namespace SALEPURCHASEMINIAPPLICATION
{
    public partial class SALEENTRY : Form
    {
        /// <summary>
        /// Returns the screen to a blank sale. It unbinds and hides the three lookup grids, empties
        /// the item grid and every total box, and restores quantity 1, today's date, INTRA state
        /// type and chkISLEDGER checked. It then rebinds tax and the default particular. The same
        /// sequence appears in toolStripNew_Click and cmbFIRM_TextChanged, so a new field that
        /// needs resetting must be added in all three.
        /// </summary>
        private void btnRESET_Click(object sender, EventArgs e)
        {
            dgvCustomerList.DataSource = null;
            dgvCustomerList.Visible = false;
            dgvConsigneeList.DataSource = null;
            dgvConsigneeList.Visible = false;
            dgvMaterialList.DataSource = null;
            dgvMaterialList.Visible = false;
            dgvITEM.DataSource = null;
            // DataSource is set to null first because Rows.Clear throws on a data-bound
            // DataGridView; once unbound, the manually added item rows can be cleared.
            dgvITEM.Rows.Clear();
            txtHSN.Text = "";
            txtCUSTOMERID.Text = "";
            txtCUSTOMERNAME.Text = "";
            chkSAB.Checked = true;
            txtCONSIGNEEID.Text = "";
            txtCONSIGNEENAME.Text = "";
            txtPARTICULAR.Text = "";
            particularuom = "";
            txtMRP.Text = "";
            txtPURCOST.Text = "";
            txtQUANTITY.Text = "1";
            txtAMOUNT.Text = "";
            txtREMARK.Text = "";
            // The date is set through Text as a dd/MM/yyyy string rather than as a DateTime value.
            dateINVOICE.Text = System.DateTime.Now.ToString("dd/MM/yyyy");
            txtTOTQTY.Text = "";
            txtTAXAMT.Text = "";
            txtNONTAXAMT.Text = "";
            txtSGST.Text = "";
            txtCGST.Text = "";
            txtIGST.Text = "";
            txtROUNDOFF.Text = "";
            txtGROSSAMOUNT.Text = "";
            settamount = 0;
            // INTRA is the state type a fresh bill assumes until a customer is picked. Picking one
            // overwrites it from column 7 of the customer list, and BINDTAX just below runs with
            // whichever value is current.
            statetype = "INTRA";
            txtTRANSPORTMODE.Text = "";
            txtVEHICLENO.Text = "";
            chkISLEDGER.Checked = true;
            BINDTAX();
            DEFPARTICULARBIND();
            txtREFERENCENO.Text = "";
            // Only a new bill gets a bill series here; in Modify mode nothing refills the
            // reference box after it is emptied above.
            if (rbtnNEW.Checked)
            {
                GETBILLSERIESBIND();
            }
            cmbFIRM.Focus();
        }

        /// <summary>
        /// The form closes only on OK; Cancel leaves it open with unsaved entries intact.
        /// </summary>
        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void cmbPARTICULAR_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Looks up the product named in txtPARTICULAR by trimmed, exact PRODUCTNAME and copies the
        /// first matching row into the item boxes: HSN, TAX into cmbTAX, MRP, the SALERATE column
        /// into txtPURCOST, and QOH into label11. DISCPER and TYPE are kept in the discper and
        /// particulartype fields instead of being shown.
        /// </summary>
        private void GETPARTICULARINFO()
        {
            try
            {
                string query = "select HSN,PURTAX,TAX,MRP,PURRATE,SALERATE,DISCPER,QOH,TYPE from PCSNP_PRODUCTMASTER where PRODUCTNAME=@PRODUCTNAME";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@PRODUCTNAME", txtPARTICULAR.Text.Trim());
                dsPARTICULARDETAIL = new DataSet();
                // Fill opens a closed connection itself and restores its prior state, so the
                // finally below only has work to do if con was already open.
                da.Fill(dsPARTICULARDETAIL, "PCSNP_PRODUCTMASTER");
                if (dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows.Count > 0)
                {
                    txtHSN.Text = dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["HSN"].ToString();
                    cmbTAX.Text = dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["TAX"].ToString();
                    txtMRP.Text = dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["MRP"].ToString();
                    txtPURCOST.Text = dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["SALERATE"].ToString();
                    discper = dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["DISCPER"].ToString();
                    particulartype = dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["TYPE"].ToString();
                    label11.Text = dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["QOH"].ToString();
                }
                else
                {
                    MessageBox.Show("PARTICULAR NOT FOUND");
                    txtHSN.Text = "";
                    cmbTAX.Text = "NT";
                    txtMRP.Text = "0";
                    txtPURCOST.Text = "0";
                    txtQUANTITY.Text = "1";
                    discper = "0";
                    label11.Text = "0";
                    txtAMOUNT.Text = "";
                    particulartype = "";
                    txtPARTICULAR.Focus();
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception E) { MessageBox.Show(E.Message); }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Deletes the sale whose number is in txtREFERENCENO, but only in Modify mode; in New mode
        /// the button does nothing. The trip-history update matches on reference number together
        /// with session, the firm in cmbFIRM as SubFirm, and organization as Firm. The same number
        /// under another firm or session does not match.
        /// </summary>
        private void btnDELETE_Click(object sender, EventArgs e)
        {
            try
            {
                if (rbtnMODIFY.Checked)
                {
                    if (string.IsNullOrEmpty(txtREFERENCENO.Text.Trim()))
                    {
                        toolTip.ToolTipTitle = "EMPTY";
                        toolTip.Show("SALE REFERENCE NO. SHOULDN'T EMPTY", this.txtREFERENCENO);
                        txtREFERENCENO.Focus();
                        return;
                    }

                    // Stock and ledger effects are undone by SP_MANAGEBBMQOH with @Action "1"
                    // before the trip record is touched. Both run in one transaction, so if the
                    // trip update throws, closing the connection rolls the procedure back too.
                    con.Open();
                    SqlTransaction tran = con.BeginTransaction();
                    // The procedure and the update below are given the same reference, session and
                    // firm values; if one of these keys changes, both calls must change.
                    cmd = new SqlCommand("SP_MANAGEBBMQOH", con, tran);
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.AddWithValue("@Action", "1");
                    cmd.Parameters.AddWithValue("@ReferenceNo", txtREFERENCENO.Text.Trim());
                    cmd.Parameters.AddWithValue("@MachName", mname);
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", organization);
                    cmd.ExecuteNonQuery();

                    // The sale row is not removed. TH_THStatus is set to D and TH_CUid to buid, so
                    // the record stays in PCSNP_TRIPHISTORY marked with that status.
                    string query = "update PCSNP_TRIPHISTORY set TH_THStatus=@TH_THStatus,TH_CUid=@TH_CUid where TH_No=@TH_No and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                    cmd = new SqlCommand(query, con, tran);
                    cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                    cmd.Parameters.AddWithValue("@TH_CUid", buid);
                    cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", organization);
                    cmd.ExecuteNonQuery();
                    // Commit is reached only after both commands succeed; any exception before it
                    // jumps to the catch with tran never committed.
                    tran.Commit();
                    con.Close();
                    MessageBox.Show("SALE ENTRY DELETED SUCCESSFULLY");
                    // After a successful delete the form is cleared much like btnRESET_Click,
                    // except that the invoice date is left as it was.
                    dgvCustomerList.DataSource = null;
                    dgvCustomerList.Visible = false;
                    dgvConsigneeList.DataSource = null;
                    dgvConsigneeList.Visible = false;
                    dgvMaterialList.DataSource = null;
                    dgvMaterialList.Visible = false;
                    dgvITEM.DataSource = null;
                    dgvITEM.Rows.Clear();
                    txtREFERENCENO.Text = "";
                    txtHSN.Text = "";
                    txtCUSTOMERID.Text = "";
                    txtCUSTOMERNAME.Text = "";
                    chkSAB.Checked = true;
                    txtCONSIGNEEID.Text = "";
                    txtCONSIGNEENAME.Text = "";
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
                    chkISLEDGER.Checked = true;
                    txtTRANSPORTMODE.Text = "";
                    txtVEHICLENO.Text = "";
                    BINDTAX();
                    DEFPARTICULARBIND();
                    settamount = 0;
                    if (rbtnNEW.Checked)
                    {
                        GETBILLSERIESBIND();
                    }
                    cmbFIRM.Focus();

                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception E) { MessageBox.Show(E.Message); }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Form-level key handling that runs only while none of the three lookup grids is showing,
        /// so Enter and arrow keys used inside a visible list are left to that list's own handlers.
        /// Enter and Tab act as next field, and the function keys open lookup windows.
        /// </summary>
        private void SALEENTRY_KeyDown(object sender, KeyEventArgs e)
        {
            if (!dgvCustomerList.Visible && !dgvConsigneeList.Visible && !dgvMaterialList.Visible)
            {
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
                {
                    if (txtPARTICULAR.Focused)
                    {
                        if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
                        {
                            // An empty particular on Enter or Tab ends item entry, so focus jumps
                            // past the item boxes to txtTRANSPORTMODE.
                            if (string.IsNullOrEmpty(txtPARTICULAR.Text.Trim()))
                            {
                                txtTRANSPORTMODE.Focus();

                            }
                            else
                            {
                                // SuppressKeyPress keeps the key from reaching the control.
                                // SelectNextControl then moves forward through tab stops,
                                // including nested controls, and wraps from the last back to the
                                // first.
                                e.SuppressKeyPress = true; this.SelectNextControl(this.ActiveControl, true, true, true, true);
                            }
                        }
                    }
                    else if (txtAMOUNT.Focused && !string.IsNullOrEmpty(txtPARTICULAR.Text.Trim()))
                    {
                        // The amount is the last item box: the entered item becomes a line.
                        e.SuppressKeyPress = true; ADDPARTICULAR();
                    }
                    else
                    {
                        e.SuppressKeyPress = true; this.SelectNextControl(this.ActiveControl, true, true, true, true);
                    }
                }

                // Escape asks before closing; on Cancel the handler returns and the form stays
                // open.
                if (e.KeyCode == Keys.Escape)
                {
                    DialogResult result = MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                    if (result == DialogResult.OK)
                    {
                        this.Close();
                    }
                    if (result == DialogResult.Cancel)
                    {
                        return;
                    }

                }

                // F1 opens the sale search only in Modify mode, where an existing sale is to be
                // loaded; in New mode the key does nothing.
                if (e.KeyCode == Keys.F1)
                {
                    if (rbtnMODIFY.Checked)
                    {
                        helptext = "Sale Profile";

                        SEARCHFORM search = new SEARCHFORM(this);
                        search.TXTPDATA(helptext, session, cmbFIRM, organization);
                        search.Owner = this;
                        search.Show();
                    }

                }

                // F2 opens the consignee window for the current bill-to customer, so a customer ID
                // is required first; the same check guards pbADDCONSIGNEE_Click.
                if (e.KeyCode == Keys.F2)
                {
                    if (string.IsNullOrEmpty(txtCUSTOMERID.Text.Trim()))
                    {
                        toolTip.ToolTipTitle = "EMPTY";
                        toolTip.Show("BILL TO SHOULDN'T EMPTY", this.txtCUSTOMERID);
                        txtCUSTOMERID.Focus();
                        return;
                    }
                    helptext = "SALEENTRY";

                    CONSIGNEEMASTER search = new CONSIGNEEMASTER(this);
                    search.BILLTODATA(helptext, txtCUSTOMERID);
                    search.Show();
                }

                // F3 opens ITEMBLSP with the chosen customer, firm and session; with no customer
                // ID the key is ignored without a message.
                if (e.KeyCode == Keys.F3)
                {
                    if (!string.IsNullOrEmpty(txtCUSTOMERID.Text.Trim()))
                    {
                        helptext = "Sale Profile";

                        ITEMBLSP search = new ITEMBLSP(this);
                        search.LSP(helptext, txtCUSTOMERID, txtCUSTOMERNAME, mname, cmbFIRM, organization, session);
                        search.Show();
                    }
                }

                if (e.Alt && e.KeyCode == Keys.D1)
                {
                    DEFPARTICULARBIND();
                }
            }
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Opens SEARCHFORM with the same arguments as pbPRODUCTHELP_Click; only the helptext
        /// value, SE Customer Profile here, tells the two calls apart.
        /// </summary>
        private void pbSUPPHELP_Click(object sender, EventArgs e)
        {
            helptext = "SE Customer Profile";

            SEARCHFORM search = new SEARCHFORM(this);
            search.TXTPDATA(helptext, session, cmbFIRM, organization);
            search.Owner = this;
            search.Show();
        }

        /// <summary>
        /// Every typed character is swallowed, and the KeyDown handler below also blocks Delete, so
        /// this box cannot be edited by typing.
        /// </summary>
        private void txtSUPPLIERNAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void txtSUPPLIERNAME_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Entering New mode clears the entry and always fetches a bill series. Unlike
        /// btnRESET_Click, it calls RECALCULATE after emptying the item grid instead of blanking
        /// each total box. It leaves the invoice date, statetype and the tax binding as they were.
        /// </summary>
        private void rbtnNEW_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnNEW.Checked)
            {
                dgvCustomerList.DataSource = null;
                dgvCustomerList.Visible = false;
                dgvConsigneeList.DataSource = null;
                dgvConsigneeList.Visible = false;
                dgvMaterialList.DataSource = null;
                dgvMaterialList.Visible = false;
                dgvITEM.DataSource = null;
                dgvITEM.Rows.Clear();
                RECALCULATE();
                txtREFERENCENO.Text = "";
                txtHSN.Text = "";
                txtCUSTOMERID.Text = "";
                txtCUSTOMERNAME.Text = "";
                chkSAB.Checked = true;
                txtCONSIGNEEID.Text = "";
                txtCONSIGNEENAME.Text = "";
                txtPARTICULAR.Text = "";
                particularuom = "";
                txtMRP.Text = "";
                txtPURCOST.Text = "";
                txtQUANTITY.Text = "1";
                txtAMOUNT.Text = "";
                txtREMARK.Text = "";
                DEFPARTICULARBIND();
                txtTRANSPORTMODE.Text = "";
                txtVEHICLENO.Text = "";
                chkISLEDGER.Checked = true;
                settamount = 0;
                GETBILLSERIESBIND();
                cmbFIRM.Focus();
            }
        }

        /// <summary>
        /// Entering Modify mode clears the entry the same way but fetches no bill series and does
        /// not rebind the default particular. txtREFERENCENO stays empty until a saved sale is
        /// chosen; F1 opens the search in this mode.
        /// </summary>
        private void rbtnMODIFY_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked)
            {
                dgvCustomerList.DataSource = null;
                dgvCustomerList.Visible = false;
                dgvConsigneeList.DataSource = null;
                dgvConsigneeList.Visible = false;
                dgvMaterialList.DataSource = null;
                dgvMaterialList.Visible = false;
                dgvITEM.DataSource = null;
                dgvITEM.Rows.Clear();
                RECALCULATE();
                txtREFERENCENO.Text = "";
                txtHSN.Text = "";
                txtCUSTOMERID.Text = "";
                txtCUSTOMERNAME.Text = "";
                chkSAB.Checked = true;
                txtCONSIGNEEID.Text = "";
                txtCONSIGNEENAME.Text = "";
                txtPARTICULAR.Text = "";
                particularuom = "";
                txtMRP.Text = "";
                txtPURCOST.Text = "";
                txtQUANTITY.Text = "1";
                txtAMOUNT.Text = "";
                txtREMARK.Text = "";
                txtPARTICULAR.Text = "";
                txtTRANSPORTMODE.Text = "";
                txtVEHICLENO.Text = "";
                chkISLEDGER.Checked = true;
                cmbFIRM.Focus();
            }
        }

        private void dgvITEM_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0 && e.RowIndex >= 0)
            {
                dgvITEM.Rows.RemoveAt(e.RowIndex);
                count = 1;
                for (int i = 0; i < dgvITEM.Rows.Count; i++)
                {
                    dgvITEM.Rows[i].Cells[1].Value = count.ToString();
                    count = count + 1;
                }
                RECALCULATE();
            }
        }

        /// <summary>
        /// Clears the highlight that binding leaves on the first row, so no item line appears
        /// selected.
        /// </summary>
        private void dgvITEM_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvITEM.ClearSelection();
        }

        private void pbPRODUCTHELP_Click(object sender, EventArgs e)
        {
            helptext = "SE Particular Profile";

            SEARCHFORM search = new SEARCHFORM(this);
            search.TXTPDATA(helptext, session, cmbFIRM, organization);
            search.Owner = this;
            search.Show();
        }

        /// <summary>
        /// An emptied quantity is written back as 0.00 when focus leaves, whereas the reset
        /// handlers put 1 here.
        /// </summary>
        private void txtQUANTITY_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtQUANTITY.Text.Trim()))
            {
                txtQUANTITY.Text = "0.00";
            }
        }

        /// <summary>
        /// An emptied rate box is likewise written back as 0.00 on leaving.
        /// </summary>
        private void txtPURCOST_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtPURCOST.Text.Trim()))
            {
                txtPURCOST.Text = "0.00";
            }
        }

        /// <summary>
        /// Accepts digits, control keys such as Backspace, and a single decimal point. Typing a
        /// point into 12.5 is rejected, while into 12 it is accepted; every other character is
        /// discarded.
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
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Delete is blocked on the firm combo, and the KeyPress handler below blocks typed
        /// characters, so the firm text cannot be changed by typing.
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
        /// Same full reset as btnRESET_Click, including a new bill series in New mode.
        /// </summary>
        private void toolStripNew_Click(object sender, EventArgs e)
        {
            dgvCustomerList.DataSource = null;
            dgvCustomerList.Visible = false;
            dgvConsigneeList.DataSource = null;
            dgvConsigneeList.Visible = false;
            dgvMaterialList.DataSource = null;
            dgvMaterialList.Visible = false;
            dgvITEM.DataSource = null;
            dgvITEM.Rows.Clear();
            txtHSN.Text = "";
            txtCUSTOMERID.Text = "";
            txtCUSTOMERNAME.Text = "";
            chkSAB.Checked = true;
            txtCONSIGNEEID.Text = "";
            txtCONSIGNEENAME.Text = "";
            txtPARTICULAR.Text = "";
            particularuom = "";
            txtMRP.Text = "";
            txtPURCOST.Text = "";
            txtQUANTITY.Text = "1";
            txtAMOUNT.Text = "";
            txtREMARK.Text = "";
            dateINVOICE.Text = System.DateTime.Now.ToString("dd/MM/yyyy");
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
            txtTRANSPORTMODE.Text = "";
            txtVEHICLENO.Text = "";
            chkISLEDGER.Checked = true;
            BINDTAX();
            DEFPARTICULARBIND();
            txtREFERENCENO.Text = "";
            if (rbtnNEW.Checked)
            {
                GETBILLSERIESBIND();
            }
            cmbFIRM.Focus();
        }

        /// <summary>
        /// Any change of the firm text runs the full reset, so switching firm mid-bill discards
        /// every entered line and the chosen customer.
        /// </summary>
        private void cmbFIRM_TextChanged(object sender, EventArgs e)
        {
            dgvCustomerList.DataSource = null;
            dgvCustomerList.Visible = false;
            dgvConsigneeList.DataSource = null;
            dgvConsigneeList.Visible = false;
            dgvMaterialList.DataSource = null;
            dgvMaterialList.Visible = false;
            dgvITEM.DataSource = null;
            dgvITEM.Rows.Clear();
            txtHSN.Text = "";
            txtCUSTOMERID.Text = "";
            txtCUSTOMERNAME.Text = "";
            chkSAB.Checked = true;
            txtCONSIGNEEID.Text = "";
            txtCONSIGNEENAME.Text = "";
            txtPARTICULAR.Text = "";
            particularuom = "";
            txtMRP.Text = "";
            txtPURCOST.Text = "";
            txtQUANTITY.Text = "1";
            txtAMOUNT.Text = "";
            txtREMARK.Text = "";
            dateINVOICE.Text = System.DateTime.Now.ToString("dd/MM/yyyy");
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
            txtTRANSPORTMODE.Text = "";
            txtVEHICLENO.Text = "";
            chkISLEDGER.Checked = true;
            BINDTAX();
            DEFPARTICULARBIND();
            txtREFERENCENO.Text = "";
            if (rbtnNEW.Checked)
            {
                GETBILLSERIESBIND();
            }
            cmbFIRM.Focus();
        }

        /// <summary>
        /// Opens the outstanding ledger for the chosen customer over a single day, because both
        /// from and to dates are the invoice date. sdw is fixed at N, and pvtype comes from column
        /// 4 of the customer list. With no customer chosen, partycode is passed empty.
        /// </summary>
        private void btnLEDGER_Click(object sender, EventArgs e)
        {
            frmdt = dateINVOICE.Text;
            todt = dateINVOICE.Text;
            partyname = txtCUSTOMERNAME.Text;
            partycode = txtCUSTOMERID.Text.Trim();
            sdw = "N";
            PARTYOUTSTANDINGLEDGERFORM ledger = new PARTYOUTSTANDINGLEDGERFORM(this);
            ledger.DATA(frmdt, todt, partyname, partycode, sdw, pvtype, session, cmbFIRM, organization);
            ledger.Show();
        }

        /// <summary>
        /// Checking chkSAB clears and disables the consignee inputs and pbADDCONSIGNEE; unchecking
        /// enables them and moves focus to the consignee ID. Both conditions are tested, but only
        /// one can be true.
        /// </summary>
        private void chkSAB_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSAB.Checked)
            {
                txtCONSIGNEEID.Text = "";
                txtCONSIGNEENAME.Text = "";
                txtCONSIGNEEID.Enabled = false;
                txtCONSIGNEENAME.Enabled = false;
                pbADDCONSIGNEE.Enabled = false;
                txtREMARK.Focus();
            }
            if (!chkSAB.Checked)
            {
                txtCONSIGNEEID.Enabled = true;
                txtCONSIGNEENAME.Enabled = true;
                pbADDCONSIGNEE.Enabled = true;
                txtCONSIGNEEID.Focus();
            }
        }

        /// <summary>
        /// Same guard as F2: the consignee window needs a bill-to customer ID first.
        /// </summary>
        private void pbADDCONSIGNEE_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtCUSTOMERID.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("BILL TO SHOULDN'T EMPTY", this.txtCUSTOMERID);
                txtCUSTOMERID.Focus();
                return;
            }
            helptext = "SALEENTRY";

            CONSIGNEEMASTER search = new CONSIGNEEMASTER(this);
            search.BILLTODATA(helptext, txtCUSTOMERID);
            search.Show();
        }

        /// <summary>
        /// HSN accepts only digits and control keys; any key press also hides a tooltip shown on
        /// this box.
        /// </summary>
        private void txtHSN_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(this.txtHSN);

            if (!char.IsControl(e.KeyChar)
                            && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }

        }

        /// <summary>
        /// Typing here only hides the tooltip shown on the box; no characters are filtered.
        /// </summary>
        private void txtVEHICLENO_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(this.txtVEHICLENO);
        }

        private void txtCUSTOMERID_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(this.txtCUSTOMERID);
        }

        /// <summary>
        /// Down moves focus into the customer list and advances the selection by one, stopping at
        /// the last row; with row 0 of 3 selected, row 1 becomes selected and current. Enter while
        /// the list shows takes row 0, the row txtCUSTOMERID_KeyUp highlights after each search. It
        /// copies ID, name, pvtype (column 4) and statetype (column 7) from that row.
        /// </summary>
        private void txtCUSTOMERID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvCustomerList;
                if (dgvCustomerList.RowCount > 0 && dgvCustomerList.SelectedRows.Count > 0)
                {
                    int lastRow = dgvCustomerList.Rows.Count;
                    int activeIndex = dgvCustomerList.SelectedCells[0].OwningRow.Index;
                    if (activeIndex == lastRow - 1)
                    {
                        return;
                    }
                    dgvCustomerList.ClearSelection();
                    dgvCustomerList.Rows[activeIndex + 1].Selected = true;
                    dgvCustomerList.CurrentCell = dgvCustomerList.Rows[activeIndex + 1].Cells[0];

                }
            }
            if (e.KeyCode == Keys.Enter && dgvCustomerList.Visible == true)
            {
                if (dgvCustomerList.Rows.Count > 0)
                {
                    txtCUSTOMERID.Text = dgvCustomerList.Rows[0].Cells[0].FormattedValue.ToString();
                    txtCUSTOMERNAME.Text = dgvCustomerList.Rows[0].Cells[1].FormattedValue.ToString();
                    pvtype = dgvCustomerList.Rows[0].Cells[4].FormattedValue.ToString();
                    statetype = dgvCustomerList.Rows[0].Cells[7].FormattedValue.ToString();
                    // BINDTAX is called after statetype is assigned, so it sees the newly picked
                    // customer's value.
                    BINDTAX();
                    dgvCustomerList.Focus();
                    dgvCustomerList.Visible = false;
                    chkSAB.Focus();
                }
            }
        }

        private void txtCUSTOMERID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Shift+Tab hides the list when leaving the box backwards.
            if (e.KeyData == (Keys.Shift | Keys.Tab))
            {
                dgvCustomerList.Visible = false;
            }
        }

        /// <summary>
        /// Each key release with a non-empty ID reruns the search, rebinds the list and makes row 0
        /// selected and current. An emptied box unbinds and hides the list.
        /// </summary>
        private void txtCUSTOMERID_KeyUp(object sender, KeyEventArgs e)
        {
            if (!String.IsNullOrEmpty(txtCUSTOMERID.Text.Trim()))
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
        /// Runs SP_LEDGERKEYUP with action LEDGER OTHER and the trimmed ID text as the search term.
        /// An empty box or a SqlException returns null, which leaves the grid unbound. Other
        /// exception types are not caught here and reach the caller. dt is a shared field replaced
        /// on every call.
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
                    da.Fill(dt);
                }
                else
                {
                    return null;
                }

                return dt;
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
        /// Clearing the customer ID also clears the name and consignee, so neither stays paired
        /// with an empty ID.
        /// </summary>
        private void txtCUSTOMERID_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtCUSTOMERID.Text.Trim()))
            {
                txtCUSTOMERNAME.Text = "";
                txtCONSIGNEEID.Text = "";
                txtCONSIGNEENAME.Text = "";
            }
        }

        /// <summary>
        /// Binding clears the highlight; txtCUSTOMERID_KeyUp then reselects row 0 once DataSource
        /// has been set.
        /// </summary>
        private void dgvCustomerList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvCustomerList.ClearSelection();
        }

        /// <summary>
        /// Up and Down change the selected row through the helpers below. Enter copies the row at
        /// CurrentCell (ID, name, column 4 to pvtype, column 7 to statetype), rebinds tax and hides
        /// the list. Escape returns focus to the ID box with its text selected and leaves the list
        /// visible.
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
            if (e.KeyCode == Keys.Enter && dgvCustomerList.Rows.Count > 0)
            {
                txtCUSTOMERID.Text = dgvCustomerList.Rows[dgvCustomerList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                txtCUSTOMERNAME.Text = dgvCustomerList.Rows[dgvCustomerList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                pvtype = dgvCustomerList.Rows[dgvCustomerList.CurrentCell.RowIndex].Cells[4].FormattedValue.ToString();
                statetype = dgvCustomerList.Rows[dgvCustomerList.CurrentCell.RowIndex].Cells[7].FormattedValue.ToString();
                BINDTAX();
                dgvCustomerList.Visible = false;
                chkSAB.Focus();
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtCUSTOMERID.Select(0, txtCUSTOMERID.Text.Trim().Length);
                txtCUSTOMERID.Focus();
            }
        }

        /// <summary>
        /// Selects the row above the current selection and does nothing at row 0 or with no
        /// selection. Only Selected changes, not CurrentCell, and any exception is discarded.
        /// </summary>
        private void moveSupplierLedgerUp()
        {
            try
            {
                if (dgvCustomerList.RowCount > 0 && dgvCustomerList.SelectedRows.Count > 0)
                {
                    int lastRow = dgvCustomerList.Rows.Count;
                    int activeIndex = dgvCustomerList.SelectedCells[0].OwningRow.Index;
                    if (activeIndex == 0)
                    {
                        return;
                    }
                    dgvCustomerList.ClearSelection();
                    dgvCustomerList.Rows[activeIndex - 1].Selected = true;

                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Selects the row below the current selection and stops at the last row. As with moving
        /// up, only Selected changes and exceptions are discarded.
        /// </summary>
        private void moveSupplierLedgerDown()
        {
            try
            {
                if (dgvCustomerList.RowCount > 0 && dgvCustomerList.SelectedRows.Count > 0)
                {
                    int lastRow = dgvCustomerList.Rows.Count;
                    int activeIndex = dgvCustomerList.SelectedCells[0].OwningRow.Index;
                    if (activeIndex == lastRow - 1)
                    {
                        return;
                    }
                    dgvCustomerList.ClearSelection();
                    dgvCustomerList.Rows[activeIndex + 1].Selected = true;

                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Typing here only hides the tooltip shown on the consignee ID box.
        /// </summary>
        private void txtCONSIGNEEID_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(this.txtCONSIGNEEID);
        }
    }
}
