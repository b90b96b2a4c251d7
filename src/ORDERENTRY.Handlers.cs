/*
 * Handles the order-entry form's events: keyboard navigation, type-ahead lookups for customers and
 * particulars, loading product details, marking an order deleted, resetting the form, and opening
 * the search, ledger and print forms. On each key release in txtCUSTOMERID or txtPARTICULAR, the
 * SP_LEDGERKEYUP stored procedure fills a dropdown grid. Choosing a row with Enter copies its
 * cells into the textboxes and into the shared fields pvtype, statetype and particularuom, then
 * runs BINDTAX or GETPARTICULARINFO. All queries share the connection con and the cmd, da and dt
 * fields, and each query replaces them. Several handlers repeat one reset sequence, so the entry
 * fields, totals, settamount and statetype have to be changed together.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Speech.Synthesis;
using System.Speech.Recognition;
using System.Management;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
namespace SALEPURCHASEMINIAPPLICATION
{
    public partial class ORDERENTRY : Form
    {
        #region UDF Function
        /// <summary>
        /// Finds the product whose name equals the trimmed txtPARTICULAR text and copies the first
        /// matching row into the entry fields. SALERATE goes into txtPURCOST, QOH goes into
        /// label11, and DISCPER and TYPE go into the discper and particulartype fields rather than
        /// onto controls. If nothing matches, it shows a message, resets the item fields to fixed
        /// defaults and returns focus to txtPARTICULAR for another try. Errors appear as message
        /// boxes.
        /// </summary>
        private void GETPARTICULARINFO()
        {
            try
            {
                String query = "select HSN,PURTAX,TAX,MRP,PURRATE,SALERATE,DISCPER,QOH,TYPE from PCSNP_PRODUCTMASTER where PRODUCTNAME=@PRODUCTNAME";
                da = new SqlDataAdapter(query, con);
                // The parameter is compared with equality, so only the exact stored name matches,
                // not a prefix or a differently spaced name. The lookup grid's first cell supplies
                // this exact name.
                da.SelectCommand.Parameters.AddWithValue("@PRODUCTNAME", txtPARTICULAR.Text.Trim());
                dsPARTICULARDETAIL = new DataSet();
                da.Fill(dsPARTICULARDETAIL, "PCSNP_PRODUCTMASTER");
                // If several products share the name, only Rows[0] is used and the rest are
                // ignored.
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
                    // These defaults mirror the reset handlers below, apart from the tax text,
                    // which is set to a fixed value here and not rebound through BINDTAX.
                    txtHSN.Text = "";
                    cmbTAX.Text ="NT";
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
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // The adapter's Fill opens and closes a closed connection by itself. This Close
                // keeps con closed even after an exception.
                con.Close();
            }
        }
   
   
        #endregion
       
      
        #region Button Click Events
        /// <summary>
        /// Acts only in modify mode; in new mode the click does nothing. It does not remove rows:
        /// it sets TH_THStatus to "D" and TH_CUid to buid on the trip history row with this
        /// reference number, session, selected firm and organization. After the update the form
        /// goes through the same full reset as the New tool strip button.
        /// </summary>
        private void btnDELETE_Click(object sender, EventArgs e)
        {
            try
            {
                if (rbtnMODIFY.Checked)
                {
                    // An empty reference number shows a tooltip on the textbox and stops before
                    // any database call.
                    if (string.IsNullOrEmpty(txtREFERENCENO.Text.Trim()))
                    {
                        toolTip.ToolTipTitle = "EMPTY";
                        toolTip.Show("ORDER REFERENCE NO. SHOULDN\'T EMPTY", txtREFERENCENO);
                        txtREFERENCENO.Focus();
                    }
                    else
                    {
                        String tripquery = "update PCSNP_TRIPHISTORY set TH_THStatus=@TH_THStatus,TH_CUid=@TH_CUid where TH_No=@TH_No and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                        cmd = new SqlCommand(tripquery, con);
                        cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                        cmd.Parameters.AddWithValue("@TH_CUid", buid);
                        cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        con.Open();
                        // The affected-row count is not read, so the success message below appears
                        // whether or not a row matched the four key values.
                        cmd.ExecuteNonQuery();
                        con.Close();

                        MessageBox.Show("ORDER ENTRY DELETED SUCCESSFULLY");

                        // A bound DataGridView cannot have its Rows cleared, so each DataSource is
                        // set to null before Rows.Clear is called.
                        dgvCustomerList.DataSource = null; dgvCustomerList.Visible = false;
                        dgvMaterialList.DataSource = null; dgvMaterialList.Visible = false;
                        dgvITEM.DataSource = null;
                        dgvITEM.Rows.Clear();

                        txtREFERENCENO.Text = ""; txtHSN.Text = ""; txtCUSTOMERID.Text = ""; txtCUSTOMERNAME.Text = ""; txtPARTICULAR.Text = "";
                        particularuom = ""; txtMRP.Text = ""; txtPURCOST.Text = ""; txtQUANTITY.Text = "1"; txtAMOUNT.Text = ""; txtREMARK.Text = "";
                        txtTOTQTY.Text = ""; txtTAXAMT.Text = ""; txtNONTAXAMT.Text = ""; txtSGST.Text = ""; txtCGST.Text = ""; txtIGST.Text = ""; txtROUNDOFF.Text = ""; txtGROSSAMOUNT.Text = "";
                        // statetype returns to "INTRA" before BINDTAX runs, matching the reset in
                        // toolStripNew_Click and cmbFIRM_TextChanged.
                        statetype = "INTRA"; chkISLEDGER.Checked = false;
                        mtbOrderDate.Text = "";
                        mtbDeliveryDate.Text = "";
                        BINDTAX();
                        DEFPARTICULARBIND();
                        // settamount is cleared together with the totals textboxes so the next
                        // order starts from zero.
                        settamount = 0;
                        if (rbtnNEW.Checked)
                        {
                            GETORDERSERIESBIND();
                        }
                        #region Load Pending Orders From Main Menu Again
                        if (showorderlist.Equals("Y"))
                        {
                            hm.LoadPendingOrders();
                        }
                        #endregion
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
        #endregion
        #region Form KeyEvent
        /// <summary>
        /// Form-wide shortcuts run only while both lookup grids are hidden, so Enter and Escape
        /// pressed inside an open grid reach that grid's own KeyDown handler instead. Enter and Tab
        /// move focus forward, Escape asks before closing, F1 in modify mode opens the order
        /// search, F3 opens ITEMBLSP when a customer ID is present, and Alt+1 rebinds the default
        /// particular.
        /// </summary>
        private void ORDERENTRY_KeyDown(object sender, KeyEventArgs e)
        {
            if ((dgvCustomerList.Visible == false) && (dgvMaterialList.Visible == false))
            {
                if ((e.KeyCode == Keys.Enter) || (e.KeyCode == Keys.Tab))
                {
                    if (txtPARTICULAR.Focused == true)
                    {
                        if ((e.KeyCode == Keys.Enter) || (e.KeyCode == Keys.Tab))
                        {
                            // A blank particular moves straight to the delivery date, which is how
                            // the user leaves the item-entry loop. This branch does not suppress
                            // the key press.
                            if (string.IsNullOrEmpty(txtPARTICULAR.Text.Trim()))
                            {
                                mtbDeliveryDate.Focus();
                            }
                            else
                            {
                                // SuppressKeyPress stops the Enter or Tab from reaching the
                                // focused control. SelectNextControl then moves forward through
                                // tab stops, including nested controls, and wraps past the last
                                // one.
                                e.SuppressKeyPress = true;
                                SelectNextControl(ActiveControl, true, true, true, true);
                            }
                        }
                    }
                    else
                    {
                        e.SuppressKeyPress = true;
                        SelectNextControl(ActiveControl, true, true, true, true);
                    }
                }
                if (e.KeyCode == Keys.Escape)
                {
                    DialogResult result;
                    // OK closes the form and Cancel returns. Any other result cannot come from an
                    // OKCancel box.
                    result = MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                    if (result == DialogResult.OK)
                    {
                        this.Close();
                    }
                    else if (result == DialogResult.Cancel)
                    {
                        return;
                    }
                }
                // Order search is offered only in modify mode, where an existing reference number
                // is loaded.
                if ((e.KeyCode == Keys.F1) && (rbtnMODIFY.Checked))
                {

                    helptext = "Order Profile";

                    // The search form is built with this form, receives helptext, session, the
                    // firm combo and organization through its TXTPDATA delegate, and is shown
                    // modeless with this form as Owner.
                    SEARCHFORM SP = new SEARCHFORM(this);
                    delPassPV del = SP.TXTPDATA;
                    del(helptext, session, cmbFIRM, organization);
                    SP.Owner = this; SP.Show();
                }

                if (e.KeyCode == Keys.F3)
                {
                    // F3 is ignored until a customer ID has been entered or picked. ITEMBLSP also
                    // receives both customer textboxes and mname.
                    if (!string.IsNullOrEmpty(txtCUSTOMERID.Text.Trim()))
                    {

                        helptext = "Order Profile";

                        ITEMBLSP SP = new ITEMBLSP(this);
                        delLSP del = SP.LSP;
                        del(helptext, txtCUSTOMERID, txtCUSTOMERNAME, mname, cmbFIRM, organization, session);
                        SP.Show();
                    }
                }
                // Alt+1 only rebinds the default particular and leaves the rest of the form
                // unchanged.
                if ((e.Alt == true) && (e.KeyCode == Keys.D1))
                {
                    DEFPARTICULARBIND();
                }

            }
        }
        #endregion
        #region ToolStrip Click Events
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            DialogResult result;
            result = MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if (result == DialogResult.OK)
            {
                this.Close();
            }
        }
        #endregion
        #region Supplier Textbox
        private void pbSUPPHELP_Click(object sender, EventArgs e)
        {

            // The same SEARCHFORM is reused for different lookups; the helptext string passed in
            // selects which one this click opens.
            helptext = "Order Customer Profile";

            SEARCHFORM SP = new SEARCHFORM(this);
            delPassPV del = SP.TXTPDATA;
            del(helptext, session, cmbFIRM, organization);
            SP.Owner = this; SP.Show();
        }
       
        /// <summary>
        /// Swallowing every typed character keeps the supplier name read-only to the keyboard, so
        /// only code changes it.
        /// </summary>
        private void txtSUPPLIERNAME_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        
        private void txtSUPPLIERNAME_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete does not raise KeyPress, so it has to be blocked separately in KeyDown.
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        #endregion Supplier Textbox
       
        #region New/Modify RadioButtons
        /// <summary>
        /// CheckedChanged fires on both radio buttons when the choice changes; the Checked guard
        /// lets only the newly selected one act. RECALCULATE runs after the item grid is emptied,
        /// so the totals reflect an empty order. GETORDERSERIESBIND then supplies the next
        /// reference number for a new order.
        /// </summary>
        private void rbtnNEW_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnNEW.Checked)
            {
                dgvCustomerList.DataSource = null; dgvCustomerList.Visible = false;
                dgvMaterialList.DataSource = null; dgvMaterialList.Visible = false;
                dgvITEM.DataSource = null;
                dgvITEM.Rows.Clear();
                RECALCULATE();
                txtREFERENCENO.Text = ""; txtHSN.Text = ""; txtCUSTOMERID.Text = ""; txtCUSTOMERNAME.Text = "";
                txtPARTICULAR.Text = ""; particularuom = "";
                txtMRP.Text = ""; txtPURCOST.Text = ""; txtQUANTITY.Text = "1"; txtAMOUNT.Text = ""; txtREMARK.Text = "";
                DEFPARTICULARBIND();
                chkISLEDGER.Checked = false;
                mtbOrderDate.Text = "";
                mtbDeliveryDate.Text = "";
                GETORDERSERIESBIND();
                cmbFIRM.Focus();
            }

        }
        /// <summary>
        /// Clears the same fields as the new-mode handler but binds no series number, because in
        /// modify mode the user picks an existing reference through the F1 or reference search.
        /// statetype, the tax binding and the totals textboxes are not reset here.
        /// </summary>
        private void rbtnMODIFY_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked)
            {
                dgvCustomerList.DataSource = null; dgvCustomerList.Visible = false;
                dgvMaterialList.DataSource = null; dgvMaterialList.Visible = false;
                dgvITEM.DataSource = null;
                dgvITEM.Rows.Clear();
                RECALCULATE();
                txtREFERENCENO.Text = ""; txtHSN.Text = ""; txtCUSTOMERID.Text = ""; txtCUSTOMERNAME.Text = "";
                txtPARTICULAR.Text = ""; particularuom = ""; txtMRP.Text = ""; txtPURCOST.Text = ""; txtQUANTITY.Text = "1";
                txtAMOUNT.Text = ""; txtREMARK.Text = ""; txtPARTICULAR.Text = "";
                chkISLEDGER.Checked = false;
                mtbOrderDate.Text = "";
                mtbDeliveryDate.Text = "";
                cmbFIRM.Focus();
            }
        }
        #endregion New/Modify RadioButtons
        /// <summary>
        /// Column 0 acts as the remove control, and RowIndex &gt;= 0 ignores header clicks. After
        /// the removal, column 1 is renumbered from 1 through the shared count field. For example,
        /// removing row 2 of 4 leaves rows numbered 1, 2, 3. RECALCULATE then updates the totals.
        /// </summary>
        private void dgvITEM_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0 && e.RowIndex >= 0)
            {
                dgvITEM.Rows.RemoveAt(e.RowIndex);
                count = 1;
                for (int i = 0; i < dgvITEM.Rows.Count; i++)
                {
                    dgvITEM.Rows[i].Cells[1].Value = count.ToString();
                    count++;
                }
                RECALCULATE();
            }
        }
        private void dgvITEM_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Binding would otherwise leave the first row highlighted. Clearing the selection
            // shows no row as chosen.
            dgvITEM.ClearSelection();
        }
        #region Particular Textbox
        private void pbPRODUCTHELP_Click(object sender, EventArgs e)
        {

            helptext = "Order Particular Profile";

            SEARCHFORM SP = new SEARCHFORM(this);
            delPassPV del = SP.TXTPDATA;
            del(helptext, session, cmbFIRM, organization);
            SP.Owner = this; SP.Show();
        }
     
        #endregion Particular Textbox
        #region Qty Textbox Events
        /// <summary>
        /// A quantity left blank is stored as "0.00", so the field never stays empty after focus
        /// leaves it.
        /// </summary>
        private void txtQUANTITY_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtQUANTITY.Text.Trim()))
            {
                txtQUANTITY.Text = "0.00";
            }
        }
        #endregion Qty Textbox
        #region Cost Textbox Events
        /// <summary>
        /// Same rule as the quantity box: a blank cost becomes "0.00" when focus leaves.
        /// </summary>
        private void txtPURCOST_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtPURCOST.Text.Trim()))
            {
                txtPURCOST.Text = "0.00";
            }
        }
        #endregion Cost Textbox
        /// <summary>
        /// Accepts only digits, control keys such as Backspace, and a single decimal point. For
        /// example, after "12.5" a second '.' is dropped, while after "125" it is accepted.
        /// </summary>
        private void txtAMOUNT_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtAMOUNT.Text.Contains("."))
                {
                    e.Handled = true; //if already the textbox contains a '.' 
                }
            }
            else if (!(char.IsControl(e.KeyChar)
                || char.IsDigit(e.KeyChar)
                || e.KeyChar == '.'))
                e.Handled = true;
        }
        #region Firm DropDown
        /// <summary>
        /// Delete cannot clear the firm selection because it is handled here; typed characters are
        /// swallowed in KeyPress below.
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
            e.Handled = true; //disable the selection change
        }
        #endregion
        #region Clear ToolStrip Click Event
        /// <summary>
        /// Returns the whole form to a blank order. The order date becomes today's date formatted
        /// as dd/MM/yyyy, the totals and settamount are cleared, statetype goes back to "INTRA" and
        /// the tax list is rebound. Only new mode also fetches the next series number.
        /// </summary>
        private void toolStripNew_Click(object sender, EventArgs e)
        {
            dgvCustomerList.DataSource = null; dgvCustomerList.Visible = false;
            dgvMaterialList.DataSource = null; dgvMaterialList.Visible = false;
            dgvITEM.DataSource = null;
            dgvITEM.Rows.Clear();
            txtHSN.Text = ""; txtCUSTOMERID.Text = ""; txtCUSTOMERNAME.Text = ""; txtPARTICULAR.Text = "";
            particularuom = ""; txtMRP.Text = ""; txtPURCOST.Text = ""; txtQUANTITY.Text = "1"; txtAMOUNT.Text = ""; txtREMARK.Text = "";
            dateORDERENTRY.Text = DateTime.Now.ToString("dd/MM/yyyy");
            txtTOTQTY.Text = ""; txtTAXAMT.Text = ""; txtNONTAXAMT.Text = ""; txtSGST.Text = ""; txtCGST.Text = ""; txtIGST.Text = ""; txtROUNDOFF.Text = ""; txtGROSSAMOUNT.Text = "";
            settamount = 0;
            statetype = "INTRA"; chkISLEDGER.Checked = false;
            mtbOrderDate.Text = "";
            mtbDeliveryDate.Text = "";
            BINDTAX();
            DEFPARTICULARBIND();
            txtREFERENCENO.Text = "";
            if (rbtnNEW.Checked)
            {
                GETORDERSERIESBIND();
            }
            cmbFIRM.Focus();
        }
        #endregion
        #region TextChanged
        /// <summary>
        /// Runs the same full reset as the New button whenever the firm text changes, because the
        /// reference numbers, series, searches and delete handler are all keyed by the selected
        /// firm. An order half-built under one firm is discarded on a firm change.
        /// </summary>
        private void cmbFIRM_TextChanged(object sender, EventArgs e)
        {
            dgvCustomerList.DataSource = null; dgvCustomerList.Visible = false;
            dgvMaterialList.DataSource = null; dgvMaterialList.Visible = false;
            dgvITEM.DataSource = null;
            dgvITEM.Rows.Clear();

            txtHSN.Text = ""; txtCUSTOMERID.Text = ""; txtCUSTOMERNAME.Text = ""; txtPARTICULAR.Text = "";
            particularuom = ""; txtMRP.Text = ""; txtPURCOST.Text = ""; txtQUANTITY.Text = "1"; txtAMOUNT.Text = ""; txtREMARK.Text = "";
            dateORDERENTRY.Text = DateTime.Now.ToString("dd/MM/yyyy");
            txtTOTQTY.Text = ""; txtTAXAMT.Text = ""; txtNONTAXAMT.Text = ""; txtSGST.Text = ""; txtCGST.Text = ""; txtIGST.Text = ""; txtROUNDOFF.Text = ""; txtGROSSAMOUNT.Text = "";
            settamount = 0;
            statetype = "INTRA"; chkISLEDGER.Checked = false;
            mtbOrderDate.Text = "";
            mtbDeliveryDate.Text = "";
            BINDTAX();
            DEFPARTICULARBIND();
            txtREFERENCENO.Text = "";
            if (rbtnNEW.Checked)
            {
                GETORDERSERIESBIND();
            }
            cmbFIRM.Focus();
        }
        #endregion
        #region LEDGER Click Event
        /// <summary>
        /// Opens the party outstanding ledger with the order date as both the from and to date, so
        /// it covers that single day. pvtype is whatever the last customer row chosen from the grid
        /// set; it is not read again from txtCUSTOMERID.
        /// </summary>
        private void btnLEDGER_Click(object sender, EventArgs e)
        {
            frmdt = dateORDERENTRY.Text;
            todt = dateORDERENTRY.Text;
            partyname = txtCUSTOMERNAME.Text;
            partycode = txtCUSTOMERID.Text.Trim();
            sdw = "N";
            SALEPURCHASEMINIAPPLICATION.REPORT.PARTYOUTSTANDINGLEDGERFORM SP = new SALEPURCHASEMINIAPPLICATION.REPORT.PARTYOUTSTANDINGLEDGERFORM(this);
            delPASSLEDGERDATA del = SP.DATA;
            del(frmdt,todt,partyname,partycode,sdw,pvtype,session,cmbFIRM,organization);
            SP.Show();
        }
        #endregion
        #region ListGridView CUSTOMERNAME
        private void txtCUSTOMERID_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any keystroke dismisses a validation tooltip that may still be showing on this box.
            toolTip.Hide(txtCUSTOMERID);
        }
        /// <summary>
        /// Down moves focus into the customer grid and advances the highlight by one row, stopping
        /// at the last row. Enter here always takes row 0, the first match, rather than any
        /// highlighted row. Cells 0, 1, 4 and 7 supply the ID, name, pvtype and statetype, and
        /// BINDTAX runs after statetype is set.
        /// </summary>
        private void txtCUSTOMERID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvCustomerList;
                if ((dgvCustomerList.RowCount > 0) && (dgvCustomerList.SelectedRows.Count > 0))
                {
                    int rowcount = dgvCustomerList.Rows.Count;
                    int currentselectedrow = dgvCustomerList.SelectedCells[0].OwningRow.Index;
                    if (currentselectedrow == rowcount - 1)
                    {
                        return;
                    }
                    else
                    {
                        dgvCustomerList.ClearSelection();
                        dgvCustomerList.Rows[currentselectedrow + 1].Selected = true;
                        dgvCustomerList.CurrentCell = dgvCustomerList.Rows[currentselectedrow + 1].Cells[0];
                    }
                }
            }
            if (e.KeyCode == Keys.Enter)
            {
                if ((dgvCustomerList.Visible == true) && (dgvCustomerList.Rows.Count > 0))
                {
                    txtCUSTOMERID.Text = (dgvCustomerList.Rows[0].Cells[0].FormattedValue).ToString();
                    txtCUSTOMERNAME.Text = (dgvCustomerList.Rows[0].Cells[1].FormattedValue).ToString();
                    pvtype = (dgvCustomerList.Rows[0].Cells[4].FormattedValue).ToString();
                    statetype = (dgvCustomerList.Rows[0].Cells[7].FormattedValue).ToString();
                    BINDTAX();
                    dgvCustomerList.Focus();
                    dgvCustomerList.Visible = false;
                    txtREMARK.Focus();
                }
            }
        }
        private void txtCUSTOMERID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Shift+Tab hides the list when focus moves back out of the box.
            if (e.KeyData == (Keys.Shift | Keys.Tab))
            {
                dgvCustomerList.Visible = false;
            }
        }
        /// <summary>
        /// Queries the database on every key release while the ID box has text, so the grid follows
        /// each keystroke. Setting DataSource raises DataBindingComplete, which clears the
        /// selection; row 0 is therefore selected again afterwards so Enter and Down have a
        /// starting row.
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
        /// Runs SP_LEDGERKEYUP with the "LEDGER OTHER" action and the trimmed ID text as the search
        /// term. It returns null for empty text or on a SqlException, which leaves the grid visible
        /// but unbound. Other exception types reach the KeyUp handler uncaught.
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
                    // A new DataTable is created on each call, so the table bound to the grid from
                    // the previous keystroke is replaced rather than refilled.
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
        /// <summary>
        /// Only an emptied ID clears the name. A non-empty ID is not checked against the customer
        /// list here.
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
        /// Up and Down go through the move helpers, which change only the Selected row. Enter reads
        /// the row of CurrentCell, so the row picked is the current cell's row, which may differ
        /// from the highlighted one. Escape returns to the textbox with its text selected and
        /// leaves the grid visible.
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
            if (e.KeyCode == Keys.Enter)
            {
                if (dgvCustomerList.Rows.Count > 0)
                {
                    txtCUSTOMERID.Text = (dgvCustomerList.Rows[dgvCustomerList.CurrentCell.RowIndex].Cells[0].FormattedValue).ToString();
                    txtCUSTOMERNAME.Text = (dgvCustomerList.Rows[dgvCustomerList.CurrentCell.RowIndex].Cells[1].FormattedValue).ToString();
                    pvtype = (dgvCustomerList.Rows[dgvCustomerList.CurrentCell.RowIndex].Cells[4].FormattedValue).ToString();
                    statetype = (dgvCustomerList.Rows[dgvCustomerList.CurrentCell.RowIndex].Cells[7].FormattedValue).ToString();
                    // BINDTAX follows the statetype assignment, as in the textbox Enter path, so
                    // the tax choices match the chosen customer.
                    BINDTAX();
                    dgvCustomerList.Visible = false;
                    txtREMARK.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtCUSTOMERID.Select(0, txtCUSTOMERID.Text.Trim().Length);
                txtCUSTOMERID.Focus();
            }
        }
        /// <summary>
        /// Moves the highlight up one row, staying at row 0. It does nothing when no row is
        /// selected, and any exception is swallowed so a key press never raises an error.
        /// </summary>
        private void moveSupplierLedgerUp()
        {
            try
            {
                if ((dgvCustomerList.RowCount > 0) && (dgvCustomerList.SelectedRows.Count > 0))
                {
                    int rowcount = dgvCustomerList.Rows.Count;
                    int currentselectedrow = dgvCustomerList.SelectedCells[0].OwningRow.Index;
                    if (currentselectedrow == 0)
                    {
                        return;
                    }
                    else
                    {
                        dgvCustomerList.ClearSelection();
                        dgvCustomerList.Rows[currentselectedrow - 1].Selected = true;
                    }
                }
            }
            catch (Exception ex) { ex.ToString(); }
        }
        /// <summary>
        /// Moves the highlight down one row and stays on the last row. Like the up helper, it needs
        /// a selected row to start from.
        /// </summary>
        private void moveSupplierLedgerDown()
        {
            try
            {
                if ((dgvCustomerList.RowCount > 0) && (dgvCustomerList.SelectedRows.Count > 0))
                {
                    int rowcount = dgvCustomerList.Rows.Count;
                    int currentselectedrow = dgvCustomerList.SelectedCells[0].OwningRow.Index;
                    if (currentselectedrow == rowcount - 1)
                    {
                        return;
                    }
                    else
                    {
                        dgvCustomerList.ClearSelection();
                        dgvCustomerList.Rows[currentselectedrow + 1].Selected = true;
                    }
                }
            }
            catch (Exception ex) { ex.ToString(); }
        }
        #endregion ListGridView CUSTOMERNAME
        #region ListGridView PARTICULAR
        
        /// <summary>
        /// The HSN box accepts only digits and control keys such as Backspace; pasted text is not
        /// filtered here.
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
        /// Mirrors the customer ID box for particulars. Down moves into the material grid, and
        /// Enter takes row 0's name and unit from cells 0 and 1. txtPARTICULAR must hold the exact
        /// name before GETPARTICULARINFO runs, because that lookup matches on the textbox text.
        /// </summary>
        private void txtPARTICULAR_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvMaterialList;
                if ((dgvMaterialList.RowCount > 0) && (dgvMaterialList.SelectedRows.Count > 0))
                {
                    int rowcount = dgvMaterialList.Rows.Count;
                    int currentselectedrow = dgvMaterialList.SelectedCells[0].OwningRow.Index;
                    if (currentselectedrow == rowcount - 1)
                    {
                        return;
                    }
                    else
                    {
                        dgvMaterialList.ClearSelection();
                        dgvMaterialList.Rows[currentselectedrow + 1].Selected = true;
                        dgvMaterialList.CurrentCell = dgvMaterialList.Rows[currentselectedrow + 1].Cells[0];
                    }
                }
            }
            if (e.KeyCode == Keys.Enter)
            {
                if ((dgvMaterialList.Visible == true) && (dgvMaterialList.Rows.Count > 0))
                {
                    txtPARTICULAR.Text = (dgvMaterialList.Rows[0].Cells[0].FormattedValue).ToString();
                    particularuom = (dgvMaterialList.Rows[0].Cells[1].FormattedValue).ToString(); ;
                    dgvMaterialList.Focus();
                    dgvMaterialList.Visible = false;
                    GETPARTICULARINFO();
                    txtHSN.Focus();
                }
            }
        }
        private void txtPARTICULAR_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Shift+Tab leaves the box backwards, so the dropdown is hidden rather than left open
            // over other fields.
            if (e.KeyData == (Keys.Shift | Keys.Tab))
            {
                dgvMaterialList.Visible = false;
            }
        }
        /// <summary>
        /// Re-queries particulars on every key release while the box has text, and reselects row 0
        /// after binding clears the selection.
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
        /// Calls the same stored procedure as the customer lookup with the "PARTICULAR" action, and
        /// also passes session and organization to narrow the search. It returns null on empty text
        /// or on a SqlException.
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
        /// Same as the customer grid: no row is shown as selected straight after binding.
        /// </summary>
        private void dgvMaterialList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvMaterialList.ClearSelection();
        }
        /// <summary>
        /// Enter copies the CurrentCell row's name and unit, hides the grid, loads the product
        /// details and moves on to HSN. Escape returns to the particular box with its text
        /// selected.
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
            if (e.KeyCode == Keys.Enter)
            {
                if (dgvMaterialList.Rows.Count > 0)
                {
                    txtPARTICULAR.Text = (dgvMaterialList.Rows[dgvMaterialList.CurrentCell.RowIndex].Cells[0].FormattedValue).ToString();
                    particularuom = (dgvMaterialList.Rows[dgvMaterialList.CurrentCell.RowIndex].Cells[1].FormattedValue).ToString(); ;
                    dgvMaterialList.Visible = false;
                    GETPARTICULARINFO();
                    txtHSN.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtPARTICULAR.Select(0, txtPARTICULAR.Text.Trim().Length);
                txtPARTICULAR.Focus();
            }
        }
        /// <summary>
        /// Same bounds and error handling as moveSupplierLedgerUp, applied to the material grid.
        /// </summary>
        private void moveMaterialLedgerUp()
        {
            try
            {
                if ((dgvMaterialList.RowCount > 0) && (dgvMaterialList.SelectedRows.Count > 0))
                {
                    int rowcount = dgvMaterialList.Rows.Count;
                    int currentselectedrow = dgvMaterialList.SelectedCells[0].OwningRow.Index;
                    if (currentselectedrow == 0)
                    {
                        return;
                    }
                    else
                    {
                        dgvMaterialList.ClearSelection();
                        dgvMaterialList.Rows[currentselectedrow - 1].Selected = true;
                    }
                }
            }
            catch (Exception ex) { ex.ToString(); }
        }
        /// <summary>
        /// Same as moveSupplierLedgerDown for the material grid; the last row is the limit.
        /// </summary>
        private void moveMaterialLedgerDown()
        {
            try
            {
                if ((dgvMaterialList.RowCount > 0) && (dgvMaterialList.SelectedRows.Count > 0))
                {
                    int rowcount = dgvMaterialList.Rows.Count;
                    int currentselectedrow = dgvMaterialList.SelectedCells[0].OwningRow.Index;
                    if (currentselectedrow == rowcount - 1)
                    {
                        return;
                    }
                    else
                    {
                        dgvMaterialList.ClearSelection();
                        dgvMaterialList.Rows[currentselectedrow + 1].Selected = true;
                    }
                }
            }
            catch (Exception ex) { ex.ToString(); }
        }
        #endregion List Grid View PARTICULAR
        #region ORDERENTRY
        /// <summary>
        /// The reference search only makes sense for saved orders, so it is ignored in new mode.
        /// </summary>
        private void pbREFHELP_Click(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked)
            {
                helptext = "Order Profile";

                SEARCHFORM SP = new SEARCHFORM(this);
                delPassPV del = SP.TXTPDATA;
                del(helptext, session, cmbFIRM, organization);
                SP.Owner = this; SP.Show();
            }
        }
        #endregion
        #region Bill SHOW & PRINT
        /// <summary>
        /// Not restricted by mode. The reference textbox control itself is passed, along with
        /// billformat, session, the firm combo and organization, to the order print form through
        /// its GETBILLDATA delegate.
        /// </summary>
        private void pbSHOW_Click(object sender, EventArgs e)
        {
            SALEPURCHASEMINIAPPLICATION.REPORT.ORDERPRINTFORM myform = new SALEPURCHASEMINIAPPLICATION.REPORT.ORDERPRINTFORM();
            PASSDELBILLDATA del = myform.GETBILLDATA;
            del(txtREFERENCENO, billformat, session, cmbFIRM, organization);
            myform.Show();
        }
        /// <summary>
        /// Printing is offered only in modify mode, where the reference number names a saved order.
        /// </summary>
        private void pbPRINT_Click(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked)
            {
                GETPRINT();
            }
        }
        /// <summary>
        /// The tool strip print uses the same modify-mode rule as the print picture button.
        /// </summary>
        private void toolStripPrint_Click(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked)
            {
                GETPRINT();
            }
        }
        #endregion
    }
}
