/*
 * Drives the keyboard lookups of the sale entry form and its bill output. Typing in the consignee
 * or particular box refills a hidden grid from a stored procedure on each key release. Arrow keys
 * move the highlight, Enter copies the chosen row back into the boxes and hides the grid, and
 * Escape returns to the box. The lookups and printing share the form's connection and its cmd, da,
 * dt and ds fields, so each call overwrites what the last one left there. Printing gathers header,
 * firm and ship-to values with separate queries, then binds the bill lines to a report file and
 * sends it to the default printer.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing.Imaging;

namespace SALEPURCHASEMINIAPPLICATION
{
    public partial class SALEENTRY : Form
    {
        #region PARTI DATA
        /// <summary>
        /// Down hands focus to the open list and moves its highlight one row, also setting
        /// CurrentCell so that a later Enter inside the grid takes that row. With three rows and
        /// row 0 highlighted, row 1 becomes highlighted; on the last row nothing changes. With no
        /// selection, only focus moves.
        /// </summary>
        private void txtCONSIGNEEID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                ActiveControl = dgvConsigneeList;
                if (dgvConsigneeList.RowCount > 0 && dgvConsigneeList.SelectedRows.Count > 0)
                {
                    int RC = dgvConsigneeList.Rows.Count;
                    int LastRowSelected = dgvConsigneeList.SelectedCells[0].OwningRow.Index;
                    if (LastRowSelected == RC - 1)
                    {
                        return;
                    }
                    // Clearing first keeps a single highlighted row.
                    dgvConsigneeList.ClearSelection();
                    dgvConsigneeList.Rows[LastRowSelected + 1].Selected = true;
                    dgvConsigneeList.CurrentCell = dgvConsigneeList.Rows[LastRowSelected + 1].Cells[0];
                }
            }
            // Enter while focus is still in the box takes row 0, the row KeyUp highlights after
            // each refill. It then hides the list and moves on to the remark box.
            if (e.KeyCode == Keys.Return && dgvConsigneeList.Visible == true && dgvConsigneeList.Rows.Count > 0)
            {
                txtCONSIGNEEID.Text = dgvConsigneeList.Rows[0].Cells[0].FormattedValue.ToString();
                txtCONSIGNEENAME.Text = dgvConsigneeList.Rows[0].Cells[1].FormattedValue.ToString();
                dgvConsigneeList.Focus();
                dgvConsigneeList.Visible = false;
                txtREMARK.Focus();
            }
        }
        /// <summary>
        /// Shift+Tab leaves the box backwards, so the list is hidden here rather than left open
        /// over other fields.
        /// </summary>
        private void txtCONSIGNEEID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.Shift | Keys.Tab))
            {
                dgvConsigneeList.Visible = false;
            }
        }
        /// <summary>
        /// Runs on every key release, so the list is requeried after each typed character. Both the
        /// customer and the consignee box must be non-empty, because the search is scoped to the
        /// customer; otherwise the list is emptied and hidden. After binding, row 0 is highlighted
        /// and made current. An empty result leaves the list visible with no rows.
        /// </summary>
        private void txtCONSIGNEEID_KeyUp(object sender, KeyEventArgs e)
        {
            if (!String.IsNullOrEmpty(txtCUSTOMERID.Text.Trim()) && !String.IsNullOrEmpty(txtCONSIGNEEID.Text.Trim()))
            {
                dgvConsigneeList.Visible = true;
                dgvConsigneeList.DataSource = PopulateConsigneeDataGridView();
                if (dgvConsigneeList.Rows.Count > 0)
                {
                    dgvConsigneeList.Rows[0].Selected = true;
                    dgvConsigneeList.CurrentCell = dgvConsigneeList.Rows[0].Cells[0];
                    return;
                }
            }
            else
            {
                dgvConsigneeList.DataSource = null;
                dgvConsigneeList.Visible = false;
                return;
            }
        }
        /// <summary>
        /// Returns the consignee matches for the customer code and search text. It returns null
        /// when either box is empty or the stored procedure raises a SQL error, and null clears the
        /// grid it is bound to. Callers read columns 0 and 1 of the result as the consignee ID and
        /// name. The fields cmd, da and dt are shared with the rest of the form and replaced on
        /// each call.
        /// </summary>
        private DataTable PopulateConsigneeDataGridView()
        {
            try
            {
                if (!String.IsNullOrEmpty(txtCUSTOMERID.Text.Trim()) && !String.IsNullOrEmpty(txtCONSIGNEEID.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_CONSIGNEE_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "LEDGER CONSIGNEE");
                    da.SelectCommand.Parameters.AddWithValue("@PartyCode", txtCUSTOMERID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtCONSIGNEEID.Text.Trim());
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
                // Fill opens the connection itself when it is closed and closes it again, so this
                // Close matters only if the connection was already open.
                con.Close();
            }
        }
        /// <summary>
        /// When focus leaves an emptied ID box, the name box is cleared too, so the name does not
        /// outlive its ID.
        /// </summary>
        private void txtCONSIGNEEID_Leave(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txtCONSIGNEEID.Text.Trim()))
            {
                txtCONSIGNEENAME.Text = "";
            }
        }
        /// <summary>
        /// Clears any selection after a rebind; when KeyUp rebinds, it highlights row 0 itself
        /// afterwards.
        /// </summary>
        private void dgvConsigneeList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvConsigneeList.ClearSelection();
        }
        /// <summary>
        /// Up and Down call helpers that change only the Selected row, while Enter reads its row
        /// from CurrentCell, copies ID and name back and hides the list. Escape leaves the list
        /// open but returns focus to the box with its trimmed text selected for overtyping.
        /// </summary>
        private void dgvConsigneeList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveConsigneeLedgerUp();
            }
            if (e.KeyCode == Keys.Down)
            {
                moveConsigneeLedgerDown();
            }
            if (e.KeyCode == Keys.Return && dgvConsigneeList.Rows.Count > 0)
            {
                txtCONSIGNEEID.Text = dgvConsigneeList.Rows[dgvConsigneeList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                txtCONSIGNEENAME.Text = dgvConsigneeList.Rows[dgvConsigneeList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                dgvConsigneeList.Visible = false;
                txtREMARK.Focus();
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtCONSIGNEEID.Select(0, txtCONSIGNEEID.Text.Trim().Length);
                txtCONSIGNEEID.Focus();
            }
        }
        /// <summary>
        /// Moves the highlight up one row and stops at row 0, so with row 2 of 5 selected, row 1
        /// becomes selected. It needs an existing selection to start from. Exceptions are caught
        /// and ignored.
        /// </summary>
        private void moveConsigneeLedgerUp()
        {
            try
            {
                if (dgvConsigneeList.RowCount > 0 && dgvConsigneeList.SelectedRows.Count > 0)
                {
                    int RC = dgvConsigneeList.Rows.Count;
                    int LastRowSelected = dgvConsigneeList.SelectedCells[0].OwningRow.Index;
                    if (LastRowSelected == 0)
                    {
                        return;
                    }
                    dgvConsigneeList.ClearSelection();
                    dgvConsigneeList.Rows[LastRowSelected - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Moves the highlight down one row and stops at the last row, so with 5 rows index 4 is
        /// the limit.
        /// </summary>
        private void moveConsigneeLedgerDown()
        {
            try
            {
                if (dgvConsigneeList.RowCount > 0 && dgvConsigneeList.SelectedRows.Count > 0)
                {
                    int RC = dgvConsigneeList.Rows.Count;
                    int LastRowSelected = dgvConsigneeList.SelectedCells[0].OwningRow.Index;
                    if (LastRowSelected == RC - 1)
                    {
                        return;
                    }
                    dgvConsigneeList.ClearSelection();
                    dgvConsigneeList.Rows[LastRowSelected + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        //PARTICULARS
        private void txtPARTICULAR_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any typed character hides the tooltip shown on the particular box.
            toolTip.Hide(txtPARTICULAR);
        }
        /// <summary>
        /// Same Down handling as the consignee box, applied to the material list.
        /// </summary>
        private void txtPARTICULAR_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                ActiveControl = dgvMaterialList;
                if (dgvMaterialList.RowCount > 0 && dgvMaterialList.SelectedRows.Count > 0)
                {
                    int RC = dgvMaterialList.Rows.Count;
                    int LastRowSelected = dgvMaterialList.SelectedCells[0].OwningRow.Index;
                    if (LastRowSelected == RC - 1)
                    {
                        return;
                    }
                    dgvMaterialList.ClearSelection();
                    dgvMaterialList.Rows[LastRowSelected + 1].Selected = true;
                    dgvMaterialList.CurrentCell = dgvMaterialList.Rows[LastRowSelected + 1].Cells[0];
                }
            }
            // Enter takes row 0. Column 0 fills the particular text, and column 1 is kept in
            // particularuom. GETPARTICULARINFO runs only after both are set, and focus then moves
            // to the HSN box.
            if (e.KeyCode == Keys.Return && dgvMaterialList.Visible == true && dgvMaterialList.Rows.Count > 0)
            {
                txtPARTICULAR.Text = dgvMaterialList.Rows[0].Cells[0].FormattedValue.ToString();
                particularuom = dgvMaterialList.Rows[0].Cells[1].FormattedValue.ToString();
                dgvMaterialList.Focus();
                dgvMaterialList.Visible = false;
                GETPARTICULARINFO();
                txtHSN.Focus();
            }
        }
        private void txtPARTICULAR_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.Shift | Keys.Tab))
            {
                dgvMaterialList.Visible = false;
            }
        }
        /// <summary>
        /// Requeries on every key release. Unlike the consignee list, only the particular text is
        /// needed, since this search is scoped by session and firm rather than by a party.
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
                    return;
                }
            }
            else
            {
                dgvMaterialList.DataSource = null;
                dgvMaterialList.Visible = false;
                return;
            }
        }
        /// <summary>
        /// Searches particulars through the stored procedure with a PARTICULAR action, limited to
        /// the current session and organization. It returns null for empty text or a SQL error,
        /// which empties the bound list.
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
        private void dgvMaterialList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvMaterialList.ClearSelection();
        }
        /// <summary>
        /// Same keys as the consignee grid, except that Enter also sets particularuom and calls
        /// GETPARTICULARINFO before moving to HSN.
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
                txtPARTICULAR.Text = dgvMaterialList.Rows[dgvMaterialList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                particularuom = dgvMaterialList.Rows[dgvMaterialList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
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
        /// Same bounds and behaviour as the consignee helpers, applied to the material list.
        /// </summary>
        private void moveMaterialLedgerUp()
        {
            try
            {
                if (dgvMaterialList.RowCount > 0 && dgvMaterialList.SelectedRows.Count > 0)
                {
                    int RC = dgvMaterialList.Rows.Count;
                    int LastRowSelected = dgvMaterialList.SelectedCells[0].OwningRow.Index;
                    if (LastRowSelected == 0)
                    {
                        return;
                    }
                    dgvMaterialList.ClearSelection();
                    dgvMaterialList.Rows[LastRowSelected - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        private void moveMaterialLedgerDown()
        {
            try
            {
                if (dgvMaterialList.RowCount > 0 && dgvMaterialList.SelectedRows.Count > 0)
                {
                    int RC = dgvMaterialList.Rows.Count;
                    int LastRowSelected = dgvMaterialList.SelectedCells[0].OwningRow.Index;
                    if (LastRowSelected == RC - 1)
                    {
                        return;
                    }
                    dgvMaterialList.ClearSelection();
                    dgvMaterialList.Rows[LastRowSelected + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        //SEARCH
        private void pbREFHELP_Click(object sender, EventArgs e)
        {
            // The reference search opens only in modify mode. The delegate hands the help text,
            // session, firm combo and organization to the search form before it is shown. Setting
            // Owner keeps the search form above this one and closes it along with this form.
            if (rbtnMODIFY.Checked == true)
            {
                helptext = "Sale Profile";
                SEARCHFORM searchform = new SEARCHFORM(this);
                delPassPV dt1 = new delPassPV(searchform.TXTPDATA); dt1(helptext, session, cmbFIRM, organization);
                searchform.Owner = this;
                searchform.Show();
            }
        }
        #endregion

        #region PARTI FUNCTION
        private void tsbBLP_Click(object sender, EventArgs e)
        {
            // Needs a customer ID. The customer boxes, mname, firm combo, organization and session
            // are handed over through the delegate before the form is shown.
            if (!String.IsNullOrEmpty(txtCUSTOMERID.Text.Trim()))
            {
                helptext = "Sale Profile";
                ITEMBLSP itemblsp = new ITEMBLSP(this);
                delLSP dt1 = new delLSP(itemblsp.LSP); dt1(helptext, txtCUSTOMERID, txtCUSTOMERNAME, mname, cmbFIRM, organization, session);
                itemblsp.Show();
            }
        }
        #endregion

        #region SHOW FUNCTION
        /// <summary>
        /// Opens the bill print form for the current reference number with the chosen bill format
        /// and copy type; unlike printing, it does not check modify mode.
        /// </summary>
        private void pbSHOW_Click(object sender, EventArgs e)
        {
            SALEPURCHASEMINIAPPLICATION.REPORT.BILLPRINTFORM f = new SALEPURCHASEMINIAPPLICATION.REPORT.BILLPRINTFORM();
            PASSDELBILLDATA dt = new PASSDELBILLDATA(f.GETBILLDATA);
            dt(txtREFERENCENO, billformat, cmbBILLCOPYTYPE, session, cmbFIRM, organization);
            f.Show();
        }
        #endregion

        #region PRINTING FUNCTION
        /// <summary>
        /// Printing reads a saved bill by its reference number, so both print entries call GETPRINT
        /// only in modify mode; in any other mode the click does nothing.
        /// </summary>
        private void pbPRINT_Click(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked == true)
            {
                GETPRINT();
            }
        }
        private void toolStripPrint_Click(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked == true)
            {
                GETPRINT();
            }
        }
        #endregion

        /// <summary>
        /// Swallowing every typed character makes the copy-type box pick-only, so the BILLCOPY
        /// report parameter always comes from the list.
        /// </summary>
        private void cmbBILLCOPYTYPE_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// Delete does not arrive as a KeyPress character, so it is blocked here to keep the chosen
        /// text from being erased.
        /// </summary>
        private void cmbBILLCOPYTYPE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Builds and prints the sale bill for the reference number in five queries: header and
        /// footer text, firm contact details, the bill's flag that chooses the ship-to source, the
        /// ship-to party, and finally the bill lines. When a query finds no row, its values fall
        /// back to empty or default ones. SQL errors and other errors are shown in message boxes
        /// with different captions, and the connection is closed in every case.
        /// </summary>
        private void GETPRINT()
        {
            try
            {
                // Passed to the report as the SNO parameter.
                sno = "Developed by TELRONO - +91-0000000000";
                string headerQuery = "select BILLHEADER,BILLFOOTER,OTHERINFO,IMAGEPATH,PRINTIMAGE from TELRONO_HEADERFOOTER where SUBFIRM=@SUBFIRM";
                // Header and footer are chosen by the sub-firm in the firm combo, and only the
                // first matching row is used.
                da = new SqlDataAdapter(headerQuery, con);
                da.SelectCommand.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                ds = new DataSet();
                da.Fill(ds, "TELRONO_HEADERFOOTER");
                if (ds.Tables["TELRONO_HEADERFOOTER"].Rows.Count > 0)
                {
                    bheader = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["BILLHEADER"].ToString();
                    bfooter = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["BILLFOOTER"].ToString();
                    otherinfo = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["OTHERINFO"].ToString();
                    imagepath = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["IMAGEPATH"].ToString();
                    // Convert.ToBoolean throws on a NULL PRINTIMAGE, which ends in the general
                    // catch without printing.
                    printimage = Convert.ToBoolean(ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["PRINTIMAGE"]);
                }
                else
                {
                    // Without a header row, the logo path falls back to a fixed file but image
                    // printing is switched off.
                    bheader = ""; bfooter = ""; imagepath = @"C:\SPMISCELLANEOUSREPORTS\LOGO.jpg"; printimage = false;
                }
                string firmQuery = "select Phone_No,Mobile_No,Email_Id,TIN_No,CST_No from TELRONO_FIRM where Organization_Name=@Organization_Name";
                // Contact details are looked up with the combo text as the organization name, so
                // the sub-firm name must match that column.
                da = new SqlDataAdapter(firmQuery, con);
                da.SelectCommand.Parameters.AddWithValue("@Organization_Name", cmbFIRM.Text.Trim());
                ds = new DataSet();
                da.Fill(ds, "TELRONO_ORGANIZATION");
                if (ds.Tables["TELRONO_ORGANIZATION"].Rows.Count > 0)
                {
                    phno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Phone_No"].ToString();
                    mobno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Mobile_No"].ToString();
                    emailid = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Email_Id"].ToString();
                    gstinno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["TIN_No"].ToString();
                    cstno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["CST_No"].ToString();
                }
                else
                {
                    phno = mobno = emailid = gstinno = cstno = "";
                }
                // Reads the TH_VaraiPavti flag of this bill, filtered by number, sale type,
                // session, sub-firm and firm; a missing row counts as false.
                string varaiPavtiQuery = "SELECT TELRONO_TRIPHISTORY.TH_VaraiPavti FROM TELRONO_TRIPHISTORY where TELRONO_TRIPHISTORY.TH_No=@TH_No and TELRONO_TRIPHISTORY.TH_Type=@TH_Type and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm";
                da = new SqlDataAdapter(varaiPavtiQuery, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "SALE");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dsVPINFO = new DataSet();
                da.Fill(dsVPINFO, "TELRONO_TRIPHISTORY");
                if (dsVPINFO.Tables["TELRONO_TRIPHISTORY"].Rows.Count > 0)
                {
                    sab = Convert.ToBoolean(dsVPINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_VaraiPavti"]);
                }
                else
                {
                    sab = false;
                }
                string shipToQuery = "";
                // The flag picks the ship-to source. False joins the shipped-party table on PId,
                // and true joins the main party table on PartyId. Both queries select the same
                // column names, so the code below reads either result.
                if (sab == false)
                {
                    shipToQuery = "SELECT TELRONO_PARTYSHIPPEDMASTER.PartyName,TELRONO_PARTYSHIPPEDMASTER.MobileNo,TELRONO_PARTYSHIPPEDMASTER.Address,TELRONO_PARTYSHIPPEDMASTER.Area,TELRONO_PARTYSHIPPEDMASTER.City,TELRONO_PARTYSHIPPEDMASTER.State,TELRONO_PARTYSHIPPEDMASTER.StateCode,TELRONO_PARTYSHIPPEDMASTER.Pincode,TELRONO_PARTYSHIPPEDMASTER.PanNo,TELRONO_PARTYSHIPPEDMASTER.GSTIN,TELRONO_PARTYSHIPPEDMASTER.CustomerType FROM TELRONO_TRIPHISTORY INNER JOIN TELRONO_PARTYSHIPPEDMASTER ON TELRONO_TRIPHISTORY.TH_FPartyId=TELRONO_PARTYSHIPPEDMASTER.PId where TELRONO_TRIPHISTORY.TH_No=@TH_No and TELRONO_TRIPHISTORY.TH_Type=@TH_Type and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm";
                }
                else
                {
                    shipToQuery = "SELECT TELRONO_PARTYMASTER.PartyName,TELRONO_PARTYMASTER.MobileNo,TELRONO_PARTYMASTER.Address,TELRONO_PARTYMASTER.Area,TELRONO_PARTYMASTER.City,TELRONO_PARTYMASTER.State,TELRONO_PARTYMASTER.StateCode,TELRONO_PARTYMASTER.Pincode,TELRONO_PARTYMASTER.PanNo,TELRONO_PARTYMASTER.GSTIN,TELRONO_PARTYMASTER.CustomerType FROM TELRONO_TRIPHISTORY INNER JOIN TELRONO_PARTYMASTER ON TELRONO_TRIPHISTORY.TH_FPartyId=TELRONO_PARTYMASTER.PartyId where TELRONO_TRIPHISTORY.TH_No=@TH_No and TELRONO_TRIPHISTORY.TH_Type=@TH_Type and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm";
                }
                da = new SqlDataAdapter(shipToQuery, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "SALE");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dsSHIPPED = new DataSet();
                da.Fill(dsSHIPPED, "TELRONO_TRIPHISTORY");
                if (dsSHIPPED.Tables["TELRONO_TRIPHISTORY"].Rows.Count > 0)
                {
                    shippedName = dsSHIPPED.Tables["TELRONO_TRIPHISTORY"].Rows[0]["PartyName"].ToString();
                    shippedAddress = dsSHIPPED.Tables["TELRONO_TRIPHISTORY"].Rows[0]["Address"].ToString();
                    // Combines two columns into one line: State Goa with code 30 gives "State :
                    // Goa Code : 30".
                    shippedState = "State : " + dsSHIPPED.Tables["TELRONO_TRIPHISTORY"].Rows[0]["State"].ToString() + " Code : " + dsSHIPPED.Tables["TELRONO_TRIPHISTORY"].Rows[0]["StateCode"].ToString();
                    shippedMobileno = dsSHIPPED.Tables["TELRONO_TRIPHISTORY"].Rows[0]["MobileNo"].ToString();
                    shippedGstinno = dsSHIPPED.Tables["TELRONO_TRIPHISTORY"].Rows[0]["GSTIN"].ToString();
                }
                else
                {
                    shippedName = shippedAddress = shippedState = shippedMobileno = shippedGstinno = "";
                }
                // The header and footer table is left joined, so a sub-firm with no header row
                // still prints its lines with the defaults above. Lines come back ordered by
                // TH_ID, so they print in the order they were entered.
                string query = "SELECT TELRONO_TRIPHISTORY.TH_ID,TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_ARReceiptNo, TELRONO_TRIPHISTORY.TH_Date, TELRONO_TRIPHISTORY.TH_HSNSAC,TELRONO_TRIPHISTORY.TH_TripType,TELRONO_TRIPHISTORY.TH_PARTICULAR,TELRONO_TRIPHISTORY.TH_RATE,TELRONO_TRIPHISTORY.TH_QUANTITY,TELRONO_TRIPHISTORY.TH_UOM,TELRONO_TRIPHISTORY.TH_TAXCODE,TELRONO_TRIPHISTORY.TH_DISCPER,TELRONO_TRIPHISTORY.TH_DISCAMT,TELRONO_TRIPHISTORY.TH_AMOUNT,TELRONO_TRIPHISTORY.TH_TAX,TELRONO_TRIPHISTORY.TH_TAXAMT,TELRONO_TRIPHISTORY.TH_NONTAXAMT,TELRONO_TRIPHISTORY.TH_TAXPER,TELRONO_TRIPHISTORY.TH_SGSTPER,TELRONO_TRIPHISTORY.TH_SGSTAMT,TELRONO_TRIPHISTORY.TH_CGSTPER,TELRONO_TRIPHISTORY.TH_CGSTAMT,TELRONO_TRIPHISTORY.TH_CESSPER,TELRONO_TRIPHISTORY.TH_CESSAMT,TELRONO_TRIPHISTORY.TH_ROUNDOFF,TELRONO_TRIPHISTORY.TH_GROSSAMOUNT,TELRONO_TRIPHISTORY.TH_VehicleProviderName,TELRONO_TRIPHISTORY.TH_VehicleNo,TELRONO_PARTYMASTER.PartyName,TELRONO_PARTYMASTER.MobileNo,TELRONO_PARTYMASTER.Address,TELRONO_PARTYMASTER.Area,TELRONO_PARTYMASTER.City,TELRONO_PARTYMASTER.State,TELRONO_PARTYMASTER.StateCode,TELRONO_PARTYMASTER.Pincode,TELRONO_PARTYMASTER.PanNo,TELRONO_PARTYMASTER.GSTIN,TELRONO_PARTYMASTER.CustomerType,TELRONO_HEADERFOOTER.PRINTIMAGE,TELRONO_HEADERFOOTER.LOGOIMAGE,TELRONO_HEADERFOOTER.PRINTSIGN,TELRONO_HEADERFOOTER.SIGNIMAGE FROM TELRONO_TRIPHISTORY INNER JOIN TELRONO_PARTYMASTER ON TELRONO_TRIPHISTORY.TH_BillToId=TELRONO_PARTYMASTER.PartyId LEFT JOIN TELRONO_HEADERFOOTER ON TELRONO_TRIPHISTORY.SubFirm=TELRONO_HEADERFOOTER.SUBFIRM where TELRONO_TRIPHISTORY.TH_No=@TH_No and TELRONO_TRIPHISTORY.TH_Type=@TH_Type and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm order by TELRONO_TRIPHISTORY.TH_ID";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "SALE");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                // The same query fills two containers, each with its own rows: dt feeds the main
                // report and dsSUBREPORT its first subreport. This runs the query twice.
                dt = new DataTable();
                dsSUBREPORT = new DataSet();
                da.Fill(dt);
                da.Fill(dsSUBREPORT);
                // An empty dt means the number has no lines, so nothing prints and no message is
                // shown.
                if (dt.Rows.Count > 0)
                {
                    ReportDocument Report = new ReportDocument();
                    // The report file is picked by billformat from a fixed folder, so a format of
                    // "A4" loads A4.rpt from there. A missing file raises an error that the
                    // general handler shows.
                    Report.Load(@"C:\SPMISCELLANEOUSREPORTS\" + billformat + ".rpt");
                    // Data sources are bound before any parameter is set. Each parameter name must
                    // exist in the loaded report, or the call throws and the general handler shows
                    // the message.
                    Report.Subreports[0].SetDataSource(dsSUBREPORT.Tables[0]);
                    Report.SetDataSource(dt);
                    Report.SetParameterValue("FIRM", organization);
                    Report.SetParameterValue("SUBFIRM", cmbFIRM.Text.Trim());
                    Report.SetParameterValue("BILLHEADER", bheader);
                    Report.SetParameterValue("BILLFOOTER", bfooter);
                    Report.SetParameterValue("OTHERINFO", otherinfo);
                    Report.SetParameterValue("IMAGEPATH", imagepath);
                    Report.SetParameterValue("PRINTIMAGE", printimage);
                    Report.SetParameterValue("PHONENO", phno);
                    Report.SetParameterValue("MOBILENO", mobno);
                    Report.SetParameterValue("EMAILID", emailid);
                    Report.SetParameterValue("FGSTINNO", gstinno);
                    Report.SetParameterValue("BILLCOPY", cmbBILLCOPYTYPE.Text.Trim());
                    Report.SetParameterValue("ShippedName", shippedName);
                    Report.SetParameterValue("ShippedAddress", shippedAddress);
                    Report.SetParameterValue("ShippedState", shippedState);
                    Report.SetParameterValue("ShippedMobileNo", shippedMobileno);
                    Report.SetParameterValue("ShippedGstinNo", shippedGstinno);
                    Report.SetParameterValue("SNO", sno);
                    // A new PrintDocument starts with the system default printer, whose name is
                    // copied to the report. PrintToPrinter then prints one collated copy, and a
                    // page range of 0 to 0 means all pages.
                    PrintDocument PD = new PrintDocument();
                    Report.PrintOptions.PrinterName = PD.PrinterSettings.PrinterName;
                    Report.PrintToPrinter(1, true, 0, 0);
                    // Closing and disposing releases the loaded report once it has printed.
                    Report.Close();
                    Report.Dispose();
                }
            }
            catch (SqlException SQLdbERROR)
            {
                MessageBox.Show(SQLdbERROR.Message, "ERROR 3877", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 3881", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Closes the shared connection whichever path was taken.
                con.Close();
            }
        }

        /// <summary>
        /// Standard form disposal: components holds designer-created parts and is disposed only
        /// when disposing is true, then the base form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
