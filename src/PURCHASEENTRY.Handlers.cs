/*
 * Handles the events of a purchase-entry form that runs in a new mode or a modify mode, chosen
 * with rbtnNEW and rbtnMODIFY. Typing in the supplier ID or particular box re-runs SP_LEDGERKEYUP
 * on each key release and shows the matches in a drop-down grid. Enter or the arrow keys pick a
 * row, which fills the fields; for particulars it also loads product details from
 * PCSNP_PRODUCTMASTER. The handlers share form fields such as con, cmd, da, dt, statetype, pvtype,
 * settamount and count, and each database method closes con in its finally block. The reset-style
 * handlers clear the same controls and then rebind taxes, the default particular and, in new mode,
 * a fresh reference number.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Text;
using System.Linq;
using System.Management;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    public partial class PURCHASEENTRY : Form
    {
        /// <summary>
        /// Clears the whole entry, including the item grid and totals, and restores the defaults:
        /// quantity 1, today's invoice date, intra-state tax and the ledger box checked.
        /// </summary>
        private void btnRESET_Click(object sender, EventArgs e)
        {
            // Both suggestion grids are unbound and hidden, so no stale match list can be picked
            // after the reset.
            dgvSupplierList.DataSource = null; dgvSupplierList.Visible = false;
            dgvMaterialList.DataSource = null; dgvMaterialList.Visible = false;
            dgvITEM.DataSource = null; dgvITEM.Rows.Clear();

            txtHSN.Text = ""; 
            txtSUPPLIERID.Text = ""; txtSUPPLIERNAME.Text = "";
            // particularuom is cleared together with the particular text because the unit is set
            // only when a particular is picked from dgvMaterialList.
            txtPARTICULAR.Text = ""; particularuom = "";
            txtMRP.Text = ""; txtPURCOST.Text = ""; txtQUANTITY.Text = "1"; txtAMOUNT.Text = "";
            txtREMARK.Text = ""; dateINVOICE.Text = System.DateTime.Now.ToString("dd/MM/yyyy"); txtTOTQTY.Text = ""; txtTAXAMT.Text = ""; txtNONTAXAMT.Text = ""; txtSGST.Text = ""; txtCGST.Text = ""; txtIGST.Text = "";
            txtROUNDOFF.Text = ""; txtGROSSAMOUNT.Text = ""; settamount = 0;

            // statetype is set before BINDTAX runs, the same order the supplier pickers use when
            // they change statetype and rebind taxes.
            statetype = "INTRA"; chkISLEDGER.Checked = true;
            BINDTAX(); DEFPARTICULARBIND();
            txtREFERENCENO.Text = ""; txtINVOICENO.Text = "";
            // Only new mode gets a generated reference number; in modify mode the box stays empty
            // so the user can enter or search an existing one.
            if (rbtnNEW.Checked) { GETREFERENCEBIND(); }
            cmbFIRM.Focus();
        }

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            // Cancel leaves the form open with its data untouched.
            if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void cmbPARTICULAR_TextChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Fills the item-entry fields for the particular named in txtPARTICULAR, using an exact
        /// match on the trimmed product name. It is called after a row is picked from the
        /// particular suggestion list.
        /// </summary>
        private void GETPARTICULARINFO()
        {
            try
            {
                String sqlSELECT = "select HSN,PURTAX,TAX,MRP,PURRATE,SALERATE,DISCPER,QOH,TYPE from PCSNP_PRODUCTMASTER where PRODUCTNAME=@PRODUCTNAME";
                da = new SqlDataAdapter(sqlSELECT, con);
                da.SelectCommand.Parameters.AddWithValue("@PRODUCTNAME", txtPARTICULAR.Text.Trim());
                dsPARTICULARDETAIL = new DataSet();
                da.Fill(dsPARTICULARDETAIL, "PCSNP_PRODUCTMASTER");

                // When several products share the name, only the first returned row is used.
                if (dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows.Count > 0)
                {
                    txtHSN.Text = dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["HSN"].ToString();
                    // The purchase tax column PURTAX, not TAX, selects the tax in cmbTAX.
                    cmbTAX.Text = dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["PURTAX"].ToString();
                    txtMRP.Text = dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["MRP"].ToString();
                    txtPURCOST.Text = dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["PURRATE"].ToString();
                    discper = dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["DISCPER"].ToString();
                    particulartype= dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["TYPE"].ToString();
                    // The quantity on hand from QOH is shown in label11.
                    label11.Text = dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["QOH"].ToString();
                }
                else
                {
                    MessageBox.Show("PARTICULAR NOT FOUND");
                    // An unknown name resets the entry to safe defaults: tax "NT", MRP and cost 0,
                    // quantity 1 and discount 0. Focus then returns to the particular box for a
                    // retry.
                    txtHSN.Text = ""; cmbTAX.Text = "NT"; txtMRP.Text = "0"; txtPURCOST.Text = "0"; txtQUANTITY.Text = "1"; discper = "0"; label11.Text = "0";
                    txtAMOUNT.Text = ""; particulartype = "";
                    txtPARTICULAR.Focus();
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
                // Closing here leaves con closed on every path, success, not found or error,
                // because the other handlers open it as needed.
                con.Close();
            }
        }

        /// <summary>
        /// Deletes the purchase named by the reference number. It calls SP_MANAGEPRBMQOH with
        /// action "1", marks the matching trip-history row, and then clears the form.
        /// </summary>
        private void btnDELETE_Click(object sender, EventArgs e)
        {
            try
            {
                // In new mode the button does nothing, because there is no saved entry to delete.
                if (rbtnMODIFY.Checked)
                {
                    // An empty reference number shows a tooltip on the box and runs no database
                    // work.
                    if (String.IsNullOrEmpty(txtREFERENCENO.Text.Trim()))
                    {
                        toolTip.ToolTipTitle = "EMPTY";
                        toolTip.Show("PURCHASE REFERENCE NO. SHOULDN'T EMPTY", txtREFERENCENO);
                        txtREFERENCENO.Focus();
                    }
                    else
                    {
                        // Action "1" on SP_MANAGEPRBMQOH runs first. It and the trip-history update
                        // below run in one transaction, so if the update fails, closing the
                        // connection rolls the procedure back too.
                        con.Open();
                        SqlTransaction tran = con.BeginTransaction();
                        cmd = new SqlCommand("SP_MANAGEPRBMQOH", con, tran);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@Action", "1");
                        cmd.Parameters.AddWithValue("@ReferenceNo", txtREFERENCENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@MachName", mname);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        cmd.ExecuteNonQuery();

                        // The trip-history row is matched on reference number, session, sub-firm
                        // and firm. It gets status "D" and buid as its change user.
                        String salUpdate = "update PCSNP_TRIPHISTORY set TH_THStatus=@TH_THStatus,TH_CUid=@TH_CUid where TH_No=@TH_No and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                        cmd = new SqlCommand(salUpdate, con, tran);
                        cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                        cmd.Parameters.AddWithValue("@TH_CUid", buid);
                        cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        cmd.ExecuteNonQuery();
                        // Both commands are committed together only after both have succeeded.
                        tran.Commit();
                        con.Close();

                        MessageBox.Show("PURCHASE ENTRY DELETED SUCCESSFULLY");

                        // Clears the same controls as btnRESET_Click, except the invoice date,
                        // which is left as it was.
                        dgvSupplierList.DataSource = null; dgvSupplierList.Visible = false;
                        dgvMaterialList.DataSource = null; dgvMaterialList.Visible = false;
                        dgvITEM.DataSource = null; dgvITEM.Rows.Clear(); 
                        txtREFERENCENO.Text = "";
                        txtHSN.Text = "";
                        txtSUPPLIERID.Text = ""; txtSUPPLIERNAME.Text = "";
                        txtPARTICULAR.Text = ""; particularuom = "";
                        txtMRP.Text = ""; txtPURCOST.Text = ""; txtQUANTITY.Text = "1"; txtAMOUNT.Text = "";
                        txtREMARK.Text = ""; txtINVOICENO.Text = "";
                        txtTOTQTY.Text = ""; txtTAXAMT.Text = ""; txtNONTAXAMT.Text = ""; txtSGST.Text = ""; txtCGST.Text = ""; txtIGST.Text = "";
                        txtROUNDOFF.Text = ""; txtGROSSAMOUNT.Text = ""; statetype = "INTRA"; chkISLEDGER.Checked = true; BINDTAX(); DEFPARTICULARBIND(); settamount = 0;
                        if (rbtnNEW.Checked) { GETREFERENCEBIND(); }
                        cmbFIRM.Focus();
                    }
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
        }

        /// <summary>
        /// Form-level keyboard handling. It runs only while neither suggestion grid is visible, so
        /// Enter, arrows and Escape inside an open list go to that list's own handlers.
        /// </summary>
        private void PRODUCTPURCHASEENTRY_KeyDown(object sender, KeyEventArgs e)
        {
            if ((!dgvSupplierList.Visible) && (!dgvMaterialList.Visible))
            {
                if ((e.KeyCode == Keys.Enter) || (e.KeyCode == Keys.Tab))
                {
                    // In the particular box, Enter or Tab on an empty particular jumps to
                    // chkISLEDGER and skips the item fields; with a particular entered it moves to
                    // the next control.
                    if (txtPARTICULAR.Focused == true)
                    {
                        if ((e.KeyCode == Keys.Enter) || (e.KeyCode == Keys.Tab))
                        {
                            if ((String.IsNullOrEmpty(txtPARTICULAR.Text.Trim())))
                            {
                                chkISLEDGER.Focus();
                            }
                            else
                            {
                                e.SuppressKeyPress = true;
                                this.SelectNextControl(this.ActiveControl, true, true, true, true);
                            }
                        }
                    }
                    else if (txtAMOUNT.Focused && !String.IsNullOrEmpty(txtPARTICULAR.Text.Trim()))
                    {
                        // Enter or Tab on the amount makes the entered item a line and returns to
                        // the particular.
                        e.SuppressKeyPress = true;
                        ADDPARTICULAR();
                    }
                    else
                    {
                        // Anywhere else, Enter or Tab moves to the next control in tab order, and
                        // the key itself is swallowed.
                        e.SuppressKeyPress = true;
                        this.SelectNextControl(this.ActiveControl, true, true, true, true);
                    }
                }

                // Escape asks before closing; Cancel returns and skips the F1 and Alt+1 checks
                // below.
                if (e.KeyCode == Keys.Escape)
                {
                    DialogResult iResult = MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                    if (iResult == DialogResult.OK)
                    {
                        this.Close();
                    }
                    if (iResult == DialogResult.Cancel)
                    {
                        return;
                    }
                }

                // F1 opens the purchase search only in modify mode, since new mode has no saved
                // purchase to look up.
                if (((e.KeyCode == Keys.F1)) && (rbtnMODIFY.Checked))
                {
                    helptext = "Purchase Profile";
                    // Search forms are opened the same way throughout: helptext picks the profile
                    // to search, the delPassPV delegate bound to SEARCH.TXTPDATA hands over the
                    // session, the firm combo and the organization, and the form is shown modeless
                    // with this form as its owner.
                    SEARCHFORM SEARCH = new SEARCHFORM(this);
                    delPassPV passpV = new delPassPV(SEARCH.TXTPDATA);
                    passpV(helptext, session, cmbFIRM, organization);
                    SEARCH.Owner = this;
                    SEARCH.Show();
                }

                // Alt+1 rebinds the default particular without clearing the rest of the entry.
                if (((e.Alt == true) && (e.KeyCode == Keys.D1)))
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
        /// Opens the search form for the supplier profile, passing the current session and firm.
        /// </summary>
        private void pbSUPPHELP_Click(object sender, EventArgs e)
        {
            helptext = "PE Supplier Profile";
            SEARCHFORM SEARCH = new SEARCHFORM(this);
            delPassPV passpV = new delPassPV(SEARCH.TXTPDATA);
            passpV(helptext, session, cmbFIRM, organization);
            SEARCH.Owner = this;
            SEARCH.Show();
        }
        /// <summary>
        /// All typed characters are rejected, so the supplier name can only be filled by picking a
        /// supplier.
        /// </summary>
        private void txtSUPPLIERNAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// The Delete key is blocked too, which keeps the picked name from being erased by hand.
        /// </summary>
        private void txtSUPPLIERNAME_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// The event also fires when the button is unchecked, so the check keeps the reset to the
        /// newly selected new mode only.
        /// </summary>
        private void rbtnNEW_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnNEW.Checked)
            {
                dgvSupplierList.DataSource = null; dgvSupplierList.Visible = false;
                dgvMaterialList.DataSource = null; dgvMaterialList.Visible = false;
                dgvITEM.DataSource = null; dgvITEM.Rows.Clear();
                // RECALCULATE runs after the item grid is emptied, so the totals are worked out
                // from zero rows.
                RECALCULATE();
                txtREFERENCENO.Text = "";
                txtHSN.Text = "";
                txtSUPPLIERID.Text = ""; txtSUPPLIERNAME.Text = "";
                txtPARTICULAR.Text = ""; particularuom = "";
                txtMRP.Text = ""; txtPURCOST.Text = ""; txtQUANTITY.Text = "1"; txtAMOUNT.Text = "";
                txtREMARK.Text = ""; txtINVOICENO.Text = "";
                DEFPARTICULARBIND(); chkISLEDGER.Checked = true;
                settamount = 0;
                // A new reference number is generated because new mode saves under a fresh
                // reference.
                GETREFERENCEBIND();
                cmbFIRM.Focus();
            }
        }

        /// <summary>
        /// Clears the entry for modify mode without generating a reference, since the user will
        /// enter or search an existing one.
        /// </summary>
        private void rbtnMODIFY_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked)
            {
                dgvSupplierList.DataSource = null; dgvSupplierList.Visible = false;
                dgvMaterialList.DataSource = null; dgvMaterialList.Visible = false;
                dgvITEM.DataSource = null; dgvITEM.Rows.Clear();
                RECALCULATE();
                txtREFERENCENO.Text = ""; txtINVOICENO.Text = "";
                txtHSN.Text = "";
                txtSUPPLIERID.Text = ""; txtSUPPLIERNAME.Text = "";
                txtPARTICULAR.Text = ""; particularuom = "";
                txtMRP.Text = ""; txtPURCOST.Text = ""; txtQUANTITY.Text = "1"; txtAMOUNT.Text = "";
                txtREMARK.Text = ""; txtPARTICULAR.Text = ""; chkISLEDGER.Checked = true;
                cmbFIRM.Focus();
            }
        }

        /// <summary>
        /// An empty invoice number defaults to the reference number when focus leaves the box.
        /// </summary>
        private void txtINVOICENO_Leave(object sender, EventArgs e)
        {
            if(String.IsNullOrEmpty(txtINVOICENO.Text.Trim()))
            {
                txtINVOICENO.Text = txtREFERENCENO.Text.Trim();
            }
        }

        /// <summary>
        /// Any keypress hides a validation tooltip that may be showing on the invoice box.
        /// </summary>
        private void txtINVOICENO_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtINVOICENO);
        }

        /// <summary>
        /// A click in column 0 removes that item row; clicks on the header row (index -1) are
        /// ignored.
        /// </summary>
        private void dgvITEM_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0 && e.RowIndex >= 0)
            {
                dgvITEM.Rows.RemoveAt(e.RowIndex);
                // The serial numbers in column 1 are rewritten from 1 upward. For example,
                // removing the second of rows 1, 2, 3 leaves 1, 2. Totals are then recalculated.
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
        /// Clears the grid's default selection after binding so no item row looks selected.
        /// </summary>
        private void dgvITEM_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvITEM.ClearSelection();
        }

        /// <summary>
        /// Opens the search form for the particular profile.
        /// </summary>
        private void pbPRODUCTHELP_Click(object sender, EventArgs e)
        {
            helptext = "PE Particular Profile";
            SEARCHFORM SEARCH = new SEARCHFORM(this);
            delPassPV passpV = new delPassPV(SEARCH.TXTPDATA);
            passpV(helptext, session, cmbFIRM, organization);
            SEARCH.Owner = this;
            SEARCH.Show();

        }

        /// <summary>
        /// An emptied quantity becomes "0.00" so later number parsing sees a value; the reset
        /// handlers set it to "1" instead.
        /// </summary>
        private void txtQUANTITY_Leave(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txtQUANTITY.Text.Trim()))
            {
                txtQUANTITY.Text = "0.00";
            }
        }

        /// <summary>
        /// An emptied purchase cost becomes "0.00" in the same way.
        /// </summary>
        private void txtPURCOST_Leave(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txtPURCOST.Text.Trim()))
            {
                txtPURCOST.Text = "0.00";
            }
        }

        /// <summary>
        /// Lets the amount box take digits, control keys such as Backspace, and at most one decimal
        /// point. For example, with "12.5" already typed, another '.' is rejected.
        /// </summary>
        private void txtAMOUNT_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtAMOUNT.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else
            {
                if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || (e.KeyChar == '.')))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// The firm combo rejects the Delete key and every typed character, so a firm can only be
        /// chosen from its list.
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
        /// Only in new mode: checking the box copies the reference number into the invoice number,
        /// and unchecking clears the invoice number.
        /// </summary>
        private void chkSAMEASREF_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnNEW.Checked)
            {
                if (chkSAMEASREF.Checked == true)
                {
                    txtINVOICENO.Text = txtREFERENCENO.Text.Trim();
                }
                if (chkSAMEASREF.Checked == false)
                {
                    txtINVOICENO.Text = "";
                }
            }
        }

        /// <summary>
        /// Performs the same full reset as btnRESET_Click.
        /// </summary>
        private void toolStripNew_Click(object sender, EventArgs e)
        {
            dgvSupplierList.DataSource = null; dgvSupplierList.Visible = false;
            dgvMaterialList.DataSource = null; dgvMaterialList.Visible = false;
            dgvITEM.DataSource = null; dgvITEM.Rows.Clear();
            txtHSN.Text = "";
            txtSUPPLIERID.Text = ""; txtSUPPLIERNAME.Text = "";
            txtPARTICULAR.Text = ""; particularuom = "";
            txtMRP.Text = ""; txtPURCOST.Text = ""; txtQUANTITY.Text = "1"; txtAMOUNT.Text = "";
            txtREMARK.Text = ""; dateINVOICE.Text = System.DateTime.Now.ToString("dd/MM/yyyy"); txtTOTQTY.Text = ""; txtTAXAMT.Text = ""; txtNONTAXAMT.Text = ""; txtSGST.Text = ""; txtCGST.Text = ""; txtIGST.Text = "";
            txtROUNDOFF.Text = ""; txtGROSSAMOUNT.Text = ""; settamount = 0;
            statetype = "INTRA"; chkISLEDGER.Checked = true;
            BINDTAX(); DEFPARTICULARBIND();
            txtREFERENCENO.Text = ""; txtINVOICENO.Text = "";
            if (rbtnNEW.Checked) { GETREFERENCEBIND(); }
            cmbFIRM.Focus();
        }

        /// <summary>
        /// Changing the firm clears every entered value and rebinds taxes and the default
        /// particular. Unlike the reset button, it leaves chkISLEDGER as it is.
        /// </summary>
        private void cmbFIRM_TextChanged(object sender, EventArgs e)
        {
            dgvSupplierList.DataSource = null; dgvSupplierList.Visible = false;
            dgvMaterialList.DataSource = null; dgvMaterialList.Visible = false;
            dgvITEM.DataSource = null; dgvITEM.Rows.Clear();
            txtHSN.Text = "";
            txtSUPPLIERID.Text = ""; txtSUPPLIERNAME.Text = "";
            txtPARTICULAR.Text = ""; particularuom = "";
            txtMRP.Text = ""; txtPURCOST.Text = ""; txtQUANTITY.Text = "1"; txtAMOUNT.Text = "";
            txtREMARK.Text = ""; dateINVOICE.Text = System.DateTime.Now.ToString("dd/MM/yyyy"); txtTOTQTY.Text = ""; txtTAXAMT.Text = ""; txtNONTAXAMT.Text = ""; txtSGST.Text = ""; txtCGST.Text = ""; txtIGST.Text = "";
            txtROUNDOFF.Text = ""; txtGROSSAMOUNT.Text = ""; settamount = 0;
            statetype = "INTRA";
            BINDTAX(); DEFPARTICULARBIND();
            txtREFERENCENO.Text = ""; txtINVOICENO.Text = "";
            if (rbtnNEW.Checked) { GETREFERENCEBIND(); }
            cmbFIRM.Focus();
        }

        /// <summary>
        /// Opens the party outstanding ledger for the selected supplier, using the invoice date as
        /// both the from and the to date.
        /// </summary>
        private void btnLEDGER_Click(object sender, EventArgs e)
        {
            frmdt = dateINVOICE.Text; todt = dateINVOICE.Text; partyname = txtSUPPLIERNAME.Text; partycode = txtSUPPLIERID.Text.Trim(); sdw = "N";
            SALEPURCHASEMINIAPPLICATION.REPORT.PARTYOUTSTANDINGLEDGERFORM PSTO = new SALEPURCHASEMINIAPPLICATION.REPORT.PARTYOUTSTANDINGLEDGERFORM(this);
            delPASSLEDGERDATA pASSLEDGERDATA = new delPASSLEDGERDATA(PSTO.DATA);
            // pvtype is the value stored when a supplier row was picked, from column 4 of the
            // supplier list.
            pASSLEDGERDATA(frmdt, todt, partyname, partycode, sdw, pvtype, session, cmbFIRM, organization);
            PSTO.Show();
        }

        /// <summary>
        /// Any keypress hides a validation tooltip that may be showing on the supplier box.
        /// </summary>
        private void txtSUPPLIERID_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtSUPPLIERID);
        }

        /// <summary>
        /// Down moves focus into the supplier list and advances its selection one row, stopping at
        /// the last row. Enter while the list is open picks the first match.
        /// </summary>
        private void txtSUPPLIERID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvSupplierList;
                if ((dgvSupplierList.RowCount > 0) && (dgvSupplierList.SelectedRows.Count > 0))
                {
                    int rowsCount = dgvSupplierList.Rows.Count;
                    int rowindex = dgvSupplierList.SelectedCells[0].OwningRow.Index;
                    if (rowindex == (rowsCount - 1))
                    {
                        return;
                    }
                    dgvSupplierList.ClearSelection();
                    dgvSupplierList.Rows[rowindex + 1].Selected = true;
                    dgvSupplierList.CurrentCell = dgvSupplierList.Rows[rowindex + 1].Cells[0];
                }
            }
            // Enter takes row 0 because, while focus is in the text box, the row the key-up
            // handler selected is row 0.
            if ((e.KeyCode == Keys.Enter) && dgvSupplierList.Visible == true && dgvSupplierList.Rows.Count > 0)
            {
                // Columns 0, 1, 4 and 7 of SP_LEDGERKEYUP's result hold the supplier ID, the name,
                // the type passed to the ledger form, and the state type used for tax.
                txtSUPPLIERID.Text = dgvSupplierList.Rows[0].Cells[0].FormattedValue.ToString();
                txtSUPPLIERNAME.Text = dgvSupplierList.Rows[0].Cells[1].FormattedValue.ToString();
                pvtype = dgvSupplierList.Rows[0].Cells[4].FormattedValue.ToString();
                statetype = dgvSupplierList.Rows[0].Cells[7].FormattedValue.ToString();
                // Taxes are rebound right after statetype changes, so the tax list follows the
                // picked supplier's state type.
                BINDTAX();
                dgvSupplierList.Focus();
                dgvSupplierList.Visible = false;
                txtREMARK.Focus();
            }
        }

        private void txtSUPPLIERID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Moving backwards out of the box with Shift+Tab hides the suggestion list without
            // picking a row.
            if(e.KeyData==(Keys.Shift | Keys.Tab))
            {
                dgvSupplierList.Visible = false;
            }
        }

        /// <summary>
        /// Re-runs the supplier search after every key release and shows the results; an empty box
        /// hides the list.
        /// </summary>
        private void txtSUPPLIERID_KeyUp(object sender, KeyEventArgs e)
        {
            if (!String.IsNullOrEmpty(txtSUPPLIERID.Text.Trim()))
            {
                dgvSupplierList.Visible = true;
                // Setting DataSource raises DataBindingComplete, which clears the selection. The
                // lines below then reselect row 0, so the list ends with its first match selected.
                dgvSupplierList.DataSource = PopulateSupplierDataGridView();
              
                if (dgvSupplierList.Rows.Count > 0)
                {
                    dgvSupplierList.Rows[0].Selected = true;
                    dgvSupplierList.CurrentCell = dgvSupplierList.Rows[0].Cells[0];
                }
            }
            else
            {
                dgvSupplierList.DataSource = null;
                dgvSupplierList.Visible = false;
            }
        }

        /// <summary>
        /// Runs SP_LEDGERKEYUP with action "LEDGER OTHER" on the trimmed supplier text. Unlike the
        /// particular search, it sends no session or firm.
        /// </summary>
        private DataTable PopulateSupplierDataGridView()
        {
            try
            {
                if (!String.IsNullOrEmpty(txtSUPPLIERID.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "LEDGER OTHER");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtSUPPLIERID.Text.Trim());
                    dt = new DataTable();
                    da.Fill(dt);
                    return dt;
                }
                else
                {
                    return null;
                }
            }
            catch (SqlException)
            {
                // On a blank search or an SQL error it returns null, and binding null leaves the
                // list empty rather than showing an error.
                return null;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// When the supplier ID is cleared, the read-only name box is cleared with it.
        /// </summary>
        private void txtSUPPLIERID_Leave(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txtSUPPLIERID.Text.Trim()))
            {
                txtSUPPLIERNAME.Text = "";
            }
        }

        private void dgvSupplierList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvSupplierList.ClearSelection();
        }

        /// <summary>
        /// Inside the supplier list, Up and Down move the selection, Enter picks the current row,
        /// and Escape goes back to the ID box with its text selected and leaves the list open.
        /// </summary>
        private void dgvSupplierList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveSupplierLedgerUp();
            }
            if (e.KeyCode == Keys.Down)
            {
                moveSupplierLedgerDown();
            }
            if (e.KeyCode == Keys.Enter && dgvSupplierList.Rows.Count > 0)
            {
                // Enter here reads the row of CurrentCell, not row 0, so the highlighted supplier
                // is the one picked.
                txtSUPPLIERID.Text = dgvSupplierList.Rows[dgvSupplierList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                txtSUPPLIERNAME.Text = dgvSupplierList.Rows[dgvSupplierList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                pvtype = dgvSupplierList.Rows[dgvSupplierList.CurrentCell.RowIndex].Cells[4].FormattedValue.ToString();
                statetype = dgvSupplierList.Rows[dgvSupplierList.CurrentCell.RowIndex].Cells[7].FormattedValue.ToString();
                BINDTAX();
                dgvSupplierList.Visible = false;
                txtREMARK.Focus();
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtSUPPLIERID.Select(0, txtSUPPLIERID.Text.Trim().Length);
                txtSUPPLIERID.Focus();
            }
        }

        /// <summary>
        /// Moves the supplier selection up one row; nothing happens with no selection or at the
        /// first row, and any exception is discarded.
        /// </summary>
        private void moveSupplierLedgerUp()
        {
            try
            {
                if ((dgvSupplierList.RowCount > 0) && (dgvSupplierList.SelectedRows.Count > 0))
                {
                    int totalrow = dgvSupplierList.Rows.Count;
                    int rowindex = dgvSupplierList.SelectedCells[0].OwningRow.Index;
                    if (rowindex == 0)
                    {
                        return;
                    }

                    dgvSupplierList.ClearSelection();
                    dgvSupplierList.Rows[rowindex - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Moves the supplier selection down one row; nothing happens at the last row, for example
        /// at row 4 of 5 rows (indexes 0 to 4).
        /// </summary>
        private void moveSupplierLedgerDown()
        {
            try
            {
                if ((dgvSupplierList.RowCount > 0) && (dgvSupplierList.SelectedRows.Count > 0))
                {
                    int totalrow = dgvSupplierList.Rows.Count;
                    int rowindex = dgvSupplierList.SelectedCells[0].OwningRow.Index;
                    if (rowindex == totalrow - 1)
                    {
                        return;
                    }

                    dgvSupplierList.ClearSelection();
                    dgvSupplierList.Rows[rowindex + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// HSN takes digits and control keys only, and any keypress hides its tooltip.
        /// </summary>
        private void txtHSN_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtHSN);
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        private void txtPARTICULAR_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtPARTICULAR);
        }

        /// <summary>
        /// Works like the supplier key handler: Down moves into the particular list, and Enter
        /// takes row 0.
        /// </summary>
        private void txtPARTICULAR_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvMaterialList;
                if ((dgvMaterialList.RowCount > 0) && (dgvMaterialList.SelectedRows.Count > 0))
                {
                    int rowsCount = dgvMaterialList.Rows.Count;
                    int rowindex = dgvMaterialList.SelectedCells[0].OwningRow.Index;
                    if (rowindex == (rowsCount - 1))
                    {
                        return;
                    }
                    dgvMaterialList.ClearSelection();
                    dgvMaterialList.Rows[rowindex + 1].Selected = true;
                    dgvMaterialList.CurrentCell = dgvMaterialList.Rows[rowindex + 1].Cells[0];
                }
            }
            if ((e.KeyCode == Keys.Enter) && (dgvMaterialList.Visible == true && dgvMaterialList.Rows.Count > 0))
            {
                txtPARTICULAR.Text = dgvMaterialList.Rows[0].Cells[0].FormattedValue.ToString();
                // Column 1 of the particular result holds the unit of measure, kept in
                // particularuom.
                particularuom = dgvMaterialList.Rows[0].Cells[1].FormattedValue.ToString();
                dgvMaterialList.Focus();
                dgvMaterialList.Visible = false;
                // The product details are loaded after the name is set, because GETPARTICULARINFO
                // looks the product up by the text in txtPARTICULAR.
                GETPARTICULARINFO();
                txtHSN.Focus();
            }
        }

        /// <summary>
        /// Shift+Tab out of the particular box hides its suggestion list without picking a row.
        /// </summary>
        private void txtPARTICULAR_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.Shift | Keys.Tab))
            {
                dgvMaterialList.Visible = false;
            }
        }

        /// <summary>
        /// Re-runs the particular search after every key release and reselects row 0 after binding,
        /// as the supplier box does.
        /// </summary>
        private void txtPARTICULAR_KeyUp(object sender, KeyEventArgs e)
        {
            if (!String.IsNullOrEmpty(txtPARTICULAR.Text.Trim()))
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
        /// Runs SP_LEDGERKEYUP with action "PARTICULAR", limited to the current session and firm; a
        /// blank search or an SQL error gives null and an empty list.
        /// </summary>
        private DataTable PopulateMaterialDataGridView()
        {
            try
            {
                if (!String.IsNullOrEmpty(txtPARTICULAR.Text.Trim()))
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
                else
                {
                    return null;
                }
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

        /// <summary>
        /// Clears the selection made while binding, so the key-up handler's own row 0 selection is
        /// the one left showing.
        /// </summary>
        private void dgvMaterialList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvMaterialList.ClearSelection();
        }

    }
}
