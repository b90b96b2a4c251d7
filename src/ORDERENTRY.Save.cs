/*
 * Totals, rounds, checks and stores order entries for the ORDERENTRY form, keeping each order as
 * one PCSNP_TRIPHISTORY row per item-grid line, with the order's header values repeated on every
 * row. RECALCULATE sums grid columns into shared total fields and text boxes, then applies the
 * rounding rule set by valuetype and roundvalue. The save handler checks the reference number, the
 * customer id, the customer's existence through CUSTOMEREXIST and a non-empty grid, in that order.
 * In new mode it fetches the current number with GETCURRORDERSERIESBIND and inserts the rows; in
 * modify mode it deletes and reinserts the order's rows in one transaction. All database work goes
 * through the form's shared con and cmd fields, and after a save or reset the form is cleared and
 * its lists are re-bound.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    /// <summary>
    /// Order Entry form class
    /// </summary>
    public partial class ORDERENTRY : Form
    {
        #region calcultaion in dgv

        private void RECALCULATE()
        {
            try
            {
                // The totals are form fields, so they must be zeroed here, or each call would add
                // onto the previous result.
                totquantity = 0;
                tottaxamt = 0;
                totnontaxamt = 0;
                totsgst = 0;
                totcgst = 0;
                totigst = 0;
                totamount = 0;

                for (var s = 0; s < dgvITEM.Rows.Count; s++)
                {
                    // FormattedValue is the text the grid displays, so the sum parses what is
                    // shown, under the current culture, rather than the underlying cell value.
                    totquantity += Convert.ToDouble(dgvITEM.Rows[s].Cells[6].FormattedValue);
                    tottaxamt += Convert.ToDouble(dgvITEM.Rows[s].Cells[12].FormattedValue);
                    totnontaxamt += Convert.ToDouble(dgvITEM.Rows[s].Cells[13].FormattedValue);
                    totsgst += Convert.ToDouble(dgvITEM.Rows[s].Cells[16].FormattedValue);
                    totcgst += Convert.ToDouble(dgvITEM.Rows[s].Cells[18].FormattedValue);

                    // Column 14 counts toward IGST only when the tax code in column 10 is exactly
                    // one of these four strings. Any other code, including different case or extra
                    // spaces, adds nothing to totigst, while SGST and CGST above are summed for
                    // every row whatever its code.
                    if (dgvITEM.Rows[s].Cells[10].FormattedValue.ToString().Equals("IGST5") || dgvITEM.Rows[s].Cells[10].FormattedValue.ToString().Equals("IGST12") || dgvITEM.Rows[s].Cells[10].FormattedValue.ToString().Equals("IGST18") || dgvITEM.Rows[s].Cells[10].FormattedValue.ToString().Equals("IGST28"))
                    {
                        totigst += Convert.ToDouble(dgvITEM.Rows[s].Cells[14].FormattedValue);
                    }
                }

                // Quantity is shown unformatted, while the money totals always show two decimals.
                txtTOTQTY.Text = totquantity.ToString();
                txtTAXAMT.Text = tottaxamt.ToString("0.00");
                txtNONTAXAMT.Text = totnontaxamt.ToString("0.00");
                txtSGST.Text = totsgst.ToString("0.00");
                txtCGST.Text = totcgst.ToString("0.00");
                txtIGST.Text = totigst.ToString("0.00");
                // The gross before rounding is the sum of the five totals, so column 14 of rows
                // without an IGST code never reaches it.
                totamount = tottaxamt + totnontaxamt + totsgst + totcgst + totigst;

                // The same sum is formatted to two decimals (which rounds it) and split at the
                // point, so tt[0] is the whole part and tt[1] the two-digit fraction. For 123.456
                // the text is "123.46", giving tt[0] "123" and tt[1] "46". The split expects the
                // formatted text to use '.' as its decimal separator.
                var tt = (tottaxamt + totnontaxamt + totsgst + totcgst + totigst).ToString("0.00").Split('.');
                // values is the fraction in hundredths, from 0 to 99, and roundvalue is compared
                // with it on that same scale.
                values = Convert.ToDouble(tt[1]);

                // A whole amount needs no rounding, and subtotal takes the whole part: 250.00
                // gives 250 with round-off 0.
                if (values == 0)
                {
                    subtotal = Convert.ToDouble(tt[0]);
                    getroundvalue = 0;
                }
                else if (valuetype == "Low")
                {
                    // Low only rounds down. With roundvalue 50, 123.45 gives values 45, subtotal
                    // 123 and round-off -0.45, while 123.60 stays at 123.60 with round-off 0.
                    if (values < roundvalue)
                    {
                        // Floor works on the unrounded totamount, while values came from the
                        // two-decimal text. For 10.999 the text is "11.00", so the zero branch
                        // above applies instead and subtotal becomes 11.
                        subtotal = Math.Floor(totamount);
                        getroundvalue = (-(values / 100));
                    }
                    else
                    {
                        subtotal = totamount;
                        getroundvalue = 0;
                    }
                }
                else if (valuetype == "Both")
                {
                    // Both rounds to a whole amount on either side of the roundvalue threshold.
                    // With roundvalue 50, 123.45 floors to 123 with -0.45, and 123.60 goes up to
                    // 124 with +0.40 from (100 - 60) / 100.
                    if (values < roundvalue)
                    {
                        subtotal = Math.Floor(totamount);
                        getroundvalue = (-(values / 100));
                    }
                    else
                    {
                        subtotal = Math.Ceiling(totamount);
                        getroundvalue = ((100 - values) / 100);
                    }
                }
                else if (valuetype == "High")
                {
                    // High only rounds up, and only when values reaches roundvalue. With
                    // roundvalue 50, 123.60 becomes 124 with +0.40, and 123.45 stays as it is with
                    // round-off 0.
                    if (values >= roundvalue)
                    {
                        subtotal = Math.Ceiling(totamount);
                        getroundvalue = ((100 - values) / 100);
                    }
                    else
                    {
                        subtotal = totamount;
                        getroundvalue = 0;
                    }
                }
                else
                {
                    // Any other valuetype, null included, leaves the amount unrounded.
                    subtotal = totamount;
                    getroundvalue = 0;
                }

                // Round-off is signed and is negative when the amount was rounded down. Subtotal
                // already includes it, so the gross shown equals totamount plus the round-off, to
                // two decimals.
                txtROUNDOFF.Text = getroundvalue.ToString("0.00");
                txtGROSSAMOUNT.Text = subtotal.ToString("0.00");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion calculation in dgv

        #region Get Current Voucher Series

        /// <summary>
        /// Asks the GETCURRORDERSERIES procedure for the current order prefix and number for this
        /// session, sub-firm (the cmbFIRM text) and firm, read back through two output parameters.
        /// The prefix goes into seriesprefix, which every inserted row stores, and prefix plus
        /// number goes into txtREFERENCENO. On an error the message is shown, both keep what they
        /// held before, and the save handler that calls this goes on with those values.
        /// </summary>
        private void GETCURRORDERSERIESBIND()
        {
            try
            {
                // cmd is the form's shared command field, so this assignment replaces whatever
                // command it held before.
                cmd = new SqlCommand("GETCURRORDERSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "Order");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);
                // Output string parameters need an explicit size, so each returned value is capped
                // at 30 characters.
                cmd.Parameters.Add("@CurrPrefix", SqlDbType.VarChar, 30);
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrPrefix"].Direction = ParameterDirection.Output;
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

                // The outputs are read after ExecuteNonQuery returns. A DBNull output becomes an
                // empty string through ToString.
                seriesprefix = cmd.Parameters["@CurrPrefix"].Value.ToString();
                txtREFERENCENO.Text = cmd.Parameters["@CurrPrefix"].Value.ToString() + cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Closing again here covers the path where ExecuteNonQuery threw before the
                // earlier Close ran.
                con.Close();
            }
        }

        #endregion Get Current Voucher Series

        #region Account exist or not checking

        private string CUSTOMEREXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_LEDGER_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");
                cmd.Parameters.AddWithValue("@LedgerId", txtCUSTOMERID.Text.Trim());
                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // The output is read after the connection has closed, because its value stays on
                // the parameter object.
                return cmd.Parameters["@result"].Value.ToString();
            }
            catch (SqlException)
            {
                return "Does Not Exist";
            }
            catch (Exception)
            {
                return "Does Not Exist";
            }
            finally
            {
                con.Close();
            }
        }

        #endregion Account exist or not checking

        #region SAVE Button click

        /// <summary>
        /// Saves the order shown in the form. The checks run in this order, and the first failure
        /// stops the save: empty reference number, empty customer id, customer not found, no grid
        /// rows. The customer lookup is a database call, so it runs only once both text fields are
        /// filled.
        /// </summary>
        private void btnSAVE_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txtREFERENCENO.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("ORDER NO. SHOULDN'T EMPTY", txtREFERENCENO);
                    txtREFERENCENO.Focus();
                }
                else if (string.IsNullOrEmpty(txtCUSTOMERID.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("CUSTOMER ID SHOULDN'T EMPTY", txtCUSTOMERID);
                    txtCUSTOMERID.Focus();
                }
                else if (CUSTOMEREXIST().Equals("Does Not Exist"))
                {
                    toolTip.ToolTipTitle = "WRONG INPUT";
                    toolTip.Show("CUSTOMER ID DOESN'T EXIST", txtCUSTOMERID);
                    // A failed lookup hides the customer list and selects the typed id, so the
                    // user can overwrite it directly.
                    dgvCustomerList.DataSource = null;
                    dgvCustomerList.Visible = false;
                    txtCUSTOMERID.Focus();
                    txtCUSTOMERID.Select(0, txtCUSTOMERID.Text.Trim().ToString().Length);
                }
                else if (dgvITEM.Rows.Count <= 0)
                {
                    MessageBox.Show("MUST BE ONE PARTICULAR IN A ORDER");
                }
                else
                {
                    // New mode first reloads the current number from the database. The saved
                    // prefix and number are therefore the ones current at save time, which need
                    // not be the number that was on screen.
                    if (rbtnNEW.Checked)
                    {
                        GETCURRORDERSERIESBIND();

                        // Each grid row becomes one insert carrying the order's header values.
                        // These inserts run outside any transaction and open and close the
                        // connection for each row, so rows written before a failing one stay in
                        // the table.
                        for (var s = 0; s < dgvITEM.Rows.Count; s++)
                        {
                            string SALESINVENTRY = "insert into PCSNP_TRIPHISTORY(TH_Prefix,TH_No,TH_Date,TH_ENTRYDATE,TH_AddDate,TH_InwardInvoiceNo,TH_BillToId,TH_BillToName,TH_PType,TH_SNO,TH_PARTICULAR,TH_HSNSAC,TH_SHORTNAME,TH_MRP,TH_RATE,TH_QUANTITY,TH_DISCPER,TH_DISCAMT,TH_AMOUNT,TH_TAXCODE,TH_TAXPER,TH_TAXAMT,TH_NONTAXAMT,TH_TAX,TH_SGSTPER,TH_SGSTAMT,TH_CGSTPER,TH_CGSTAMT,TH_CESSPER,TH_CESSAMT,TH_TripType,TH_UOM,TH_ROUNDOFF,TH_INDATE,TH_OUTDATE,TH_THStatus,TH_Uid,TH_ISLEDGER,TH_Type,TH_Remark,Session,SubFirm,Firm)values(@TH_Prefix,@TH_No,@TH_Date,@TH_ENTRYDATE,@TH_AddDate,@TH_InwardInvoiceNo,@TH_BillToId,@TH_BillToName,@TH_PType,@TH_SNO,@TH_PARTICULAR,@TH_HSNSAC,@TH_SHORTNAME,@TH_MRP,@TH_RATE,@TH_QUANTITY,@TH_DISCPER,@TH_DISCAMT,@TH_AMOUNT,@TH_TAXCODE,@TH_TAXPER,@TH_TAXAMT,@TH_NONTAXAMT,@TH_TAX,@TH_SGSTPER,@TH_SGSTAMT,@TH_CGSTPER,@TH_CGSTAMT,@TH_CESSPER,@TH_CESSAMT,@TH_TripType,@TH_UOM,@TH_ROUNDOFF,@TH_INDATE,@TH_OUTDATE,@TH_THStatus,@TH_Uid,@TH_ISLEDGER,@TH_Type,@TH_Remark,@Session,@SubFirm,@Firm)";
                            cmd = new SqlCommand(SALESINVENTRY, con);
                            cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                            cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                            // Both dates come from the same picker text, parsed by
                            // Convert.ToDateTime under the current culture.
                            cmd.Parameters.AddWithValue("@TH_Date", Convert.ToDateTime(dateORDERENTRY.Text));
                            cmd.Parameters.AddWithValue("@TH_ENTRYDATE", Convert.ToDateTime(dateORDERENTRY.Text));
                            // Today's date, without the time of day.
                            cmd.Parameters.AddWithValue("@TH_AddDate", DateTime.Today);
                            // The order number is stored twice, as TH_No and as
                            // TH_InwardInvoiceNo.
                            cmd.Parameters.AddWithValue("@TH_InwardInvoiceNo", txtREFERENCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_BillToId", txtCUSTOMERID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_BillToName", txtCUSTOMERNAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_PType", pvtype);
                            // Grid cells 1 to 22 map in order onto the item columns below; cell 0
                            // is never saved.
                            cmd.Parameters.AddWithValue("@TH_SNO", dgvITEM.Rows[s].Cells[1].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_PARTICULAR", dgvITEM.Rows[s].Cells[2].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_HSNSAC", dgvITEM.Rows[s].Cells[3].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_SHORTNAME", "");
                            cmd.Parameters.AddWithValue("@TH_MRP", dgvITEM.Rows[s].Cells[4].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_RATE", dgvITEM.Rows[s].Cells[5].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_QUANTITY", dgvITEM.Rows[s].Cells[6].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_DISCPER", dgvITEM.Rows[s].Cells[7].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_DISCAMT", dgvITEM.Rows[s].Cells[8].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_AMOUNT", dgvITEM.Rows[s].Cells[9].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_TAXCODE", dgvITEM.Rows[s].Cells[10].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_TAXPER", dgvITEM.Rows[s].Cells[11].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_TAXAMT", dgvITEM.Rows[s].Cells[12].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_NONTAXAMT", dgvITEM.Rows[s].Cells[13].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_TAX", dgvITEM.Rows[s].Cells[14].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_SGSTPER", dgvITEM.Rows[s].Cells[15].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_SGSTAMT", dgvITEM.Rows[s].Cells[16].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_CGSTPER", dgvITEM.Rows[s].Cells[17].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_CGSTAMT", dgvITEM.Rows[s].Cells[18].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_CESSPER", dgvITEM.Rows[s].Cells[19].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_CESSAMT", dgvITEM.Rows[s].Cells[20].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_TripType", dgvITEM.Rows[s].Cells[21].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_UOM", dgvITEM.Rows[s].Cells[22].FormattedValue.ToString());
                            // Every row stores the round-off of the whole order, not a per-row
                            // share.
                            cmd.Parameters.AddWithValue("@TH_ROUNDOFF", txtROUNDOFF.Text.Trim());

                            // A masked date is stored only when every required mask position is
                            // filled, and a partial or empty entry goes in as NULL. A full mask
                            // that isn't a valid date still throws in Convert.ToDateTime.
                            if (!mtbOrderDate.MaskFull)
                            {
                                cmd.Parameters.AddWithValue("@TH_INDATE", DBNull.Value);
                            }
                            else
                            {
                                cmd.Parameters.AddWithValue("@TH_INDATE", Convert.ToDateTime(mtbOrderDate.Text));
                            }

                            if (!mtbDeliveryDate.MaskFull)
                            {
                                cmd.Parameters.AddWithValue("@TH_OUTDATE", DBNull.Value);
                            }
                            else
                            {
                                cmd.Parameters.AddWithValue("@TH_OUTDATE", Convert.ToDateTime(mtbDeliveryDate.Text));
                            }

                            // Only the exact text "P-Pending" stores "P"; every other status text,
                            // an empty one included, stores "C".
                            cmd.Parameters.AddWithValue("@TH_THStatus", cmbSTATUS.Text.Trim().Equals("P-Pending") ? "P" : "C");
                            cmd.Parameters.AddWithValue("@TH_Uid", buid);
                            cmd.Parameters.AddWithValue("@TH_ISLEDGER", chkISLEDGER.Checked);
                            cmd.Parameters.AddWithValue("@TH_Type", "ORDER");
                            cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);

                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }

                        MessageBox.Show("ORDER ENTRY SAVED SUCCESSFULLY");

                        // Printing is offered before the form is cleared, so the controls still
                        // hold the saved order when GETPRINT runs.
                        if (MessageBox.Show("DO YOU WANT TO PRINT?", "PRINT", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            GETPRINT();
                        }

                        // Clears the grids, text boxes and per-order fields so the next order
                        // starts empty. Quantity goes back to 1 and statetype to INTRA.
                        dgvCustomerList.DataSource = null;
                        dgvCustomerList.Visible = false;
                        dgvMaterialList.DataSource = null;
                        dgvMaterialList.Visible = false;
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
                        txtTOTQTY.Text = "";
                        txtTAXAMT.Text = "";
                        txtNONTAXAMT.Text = "";
                        txtSGST.Text = "";
                        txtCGST.Text = "";
                        txtIGST.Text = "";
                        txtROUNDOFF.Text = "";
                        txtGROSSAMOUNT.Text = "";
                        txtCUSTOMERID.Text = "";
                        txtREMARK.Text = "";
                        txtREFERENCENO.Text = "";
                        statetype = "INTRA";
                        chkISLEDGER.Checked = false;
                        mtbOrderDate.Text = "";
                        mtbDeliveryDate.Text = "";
                        BINDTAX();
                        DEFPARTICULARBIND();

                        if (rbtnNEW.Checked)
                        {
                            GETORDERSERIESBIND();
                        }

                        if (showorderlist.Equals("Y"))
                        {
                            hm.LoadPendingOrders();
                        }
                        cmbFIRM.Focus();
                    }

                    // This is tested on its own rather than as an else, so this branch runs
                    // whenever rbtnMODIFY is checked, independent of the new-mode branch above.
                    if (rbtnMODIFY.Checked)
                    {
                        // The delete runs before any insert, in one transaction with them, so if
                        // an insert throws, closing the connection rolls back and the old rows
                        // stay. It matches on TH_Type "ORDER", so rows of other types with the
                        // same number are kept.
                        string update = "delete from PCSNP_TRIPHISTORY where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                        // The connection stays open for the delete and every insert, all enlisted
                        // in tran. While a local transaction is pending, SqlClient rejects any
                        // command on this connection that isn't given tran.
                        con.Open();
                        SqlTransaction tran = con.BeginTransaction();
                        cmd = new SqlCommand(update, con, tran);
                        cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_Type", "ORDER");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        // The delete removes every row with this number, type, session, sub-firm
                        // and firm. Deleting zero rows is not an error, so modifying a number that
                        // has no stored rows simply inserts new ones.
                        cmd.ExecuteNonQuery();

                        for (var s = 0; s < dgvITEM.Rows.Count; s++)
                        {
                            string SALESINVENTRY = "insert into PCSNP_TRIPHISTORY(TH_Prefix,TH_No,TH_Date,TH_ENTRYDATE,TH_AddDate,TH_InwardInvoiceNo,TH_BillToId,TH_BillToName,TH_PType,TH_SNO,TH_PARTICULAR,TH_HSNSAC,TH_SHORTNAME,TH_MRP,TH_RATE,TH_QUANTITY,TH_DISCPER,TH_DISCAMT,TH_AMOUNT,TH_TAXCODE,TH_TAXPER,TH_TAXAMT,TH_NONTAXAMT,TH_TAX,TH_SGSTPER,TH_SGSTAMT,TH_CGSTPER,TH_CGSTAMT,TH_CESSPER,TH_CESSAMT,TH_TripType,TH_UOM,TH_ROUNDOFF,TH_INDATE,TH_OUTDATE,TH_THStatus,TH_Uid,TH_ISLEDGER,TH_Type,TH_Remark,Session,SubFirm,Firm)values(@TH_Prefix,@TH_No,@TH_Date,@TH_ENTRYDATE,@TH_AddDate,@TH_InwardInvoiceNo,@TH_BillToId,@TH_BillToName,@TH_PType,@TH_SNO,@TH_PARTICULAR,@TH_HSNSAC,@TH_SHORTNAME,@TH_MRP,@TH_RATE,@TH_QUANTITY,@TH_DISCPER,@TH_DISCAMT,@TH_AMOUNT,@TH_TAXCODE,@TH_TAXPER,@TH_TAXAMT,@TH_NONTAXAMT,@TH_TAX,@TH_SGSTPER,@TH_SGSTAMT,@TH_CGSTPER,@TH_CGSTAMT,@TH_CESSPER,@TH_CESSAMT,@TH_TripType,@TH_UOM,@TH_ROUNDOFF,@TH_INDATE,@TH_OUTDATE,@TH_THStatus,@TH_Uid,@TH_ISLEDGER,@TH_Type,@TH_Remark,@Session,@SubFirm,@Firm)";
                            // The column mapping is the same as in the new-mode branch, but each
                            // insert is bound to tran.
                            cmd = new SqlCommand(SALESINVENTRY, con, tran);
                            // seriesprefix is not reloaded in this branch, so the rows keep
                            // whatever prefix the form last held.
                            cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                            cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Date", Convert.ToDateTime(dateORDERENTRY.Text));
                            cmd.Parameters.AddWithValue("@TH_ENTRYDATE", Convert.ToDateTime(dateORDERENTRY.Text));
                            cmd.Parameters.AddWithValue("@TH_AddDate", DateTime.Today);
                            cmd.Parameters.AddWithValue("@TH_InwardInvoiceNo", txtREFERENCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_BillToId", txtCUSTOMERID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_BillToName", txtCUSTOMERNAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_PType", pvtype);
                            cmd.Parameters.AddWithValue("@TH_SNO", dgvITEM.Rows[s].Cells[1].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_PARTICULAR", dgvITEM.Rows[s].Cells[2].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_HSNSAC", dgvITEM.Rows[s].Cells[3].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_SHORTNAME", "");
                            cmd.Parameters.AddWithValue("@TH_MRP", dgvITEM.Rows[s].Cells[4].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_RATE", dgvITEM.Rows[s].Cells[5].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_QUANTITY", dgvITEM.Rows[s].Cells[6].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_DISCPER", dgvITEM.Rows[s].Cells[7].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_DISCAMT", dgvITEM.Rows[s].Cells[8].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_AMOUNT", dgvITEM.Rows[s].Cells[9].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_TAXCODE", dgvITEM.Rows[s].Cells[10].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_TAXPER", dgvITEM.Rows[s].Cells[11].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_TAXAMT", dgvITEM.Rows[s].Cells[12].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_NONTAXAMT", dgvITEM.Rows[s].Cells[13].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_TAX", dgvITEM.Rows[s].Cells[14].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_SGSTPER", dgvITEM.Rows[s].Cells[15].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_SGSTAMT", dgvITEM.Rows[s].Cells[16].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_CGSTPER", dgvITEM.Rows[s].Cells[17].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_CGSTAMT", dgvITEM.Rows[s].Cells[18].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_CESSPER", dgvITEM.Rows[s].Cells[19].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_CESSAMT", dgvITEM.Rows[s].Cells[20].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_TripType", dgvITEM.Rows[s].Cells[21].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_UOM", dgvITEM.Rows[s].Cells[22].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_ROUNDOFF", txtROUNDOFF.Text.Trim());

                            if (!mtbOrderDate.MaskFull)
                            {
                                cmd.Parameters.AddWithValue("@TH_INDATE", DBNull.Value);
                            }
                            else
                            {
                                cmd.Parameters.AddWithValue("@TH_INDATE", Convert.ToDateTime(mtbOrderDate.Text));
                            }

                            if (!mtbDeliveryDate.MaskFull)
                            {
                                cmd.Parameters.AddWithValue("@TH_OUTDATE", DBNull.Value);
                            }
                            else
                            {
                                cmd.Parameters.AddWithValue("@TH_OUTDATE", Convert.ToDateTime(mtbDeliveryDate.Text));
                            }

                            cmd.Parameters.AddWithValue("@TH_THStatus", cmbSTATUS.Text.Trim().Equals("P-Pending") ? "P" : "C");
                            cmd.Parameters.AddWithValue("@TH_Uid", buid);
                            cmd.Parameters.AddWithValue("@TH_ISLEDGER", chkISLEDGER.Checked);
                            cmd.Parameters.AddWithValue("@TH_Type", "ORDER");
                            cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);

                            cmd.ExecuteNonQuery();
                        }
                        // Commit is reached only after the delete and all the inserts have
                        // succeeded.
                        tran.Commit();
                        con.Close();

                        MessageBox.Show("ORDER ENTRY UPDATED SUCCESSFULLY");

                        if (MessageBox.Show("DO YOU WANT TO PRINT?", "PRINT", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            GETPRINT();
                        }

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
                        txtTOTQTY.Text = "";
                        txtTAXAMT.Text = "";
                        txtNONTAXAMT.Text = "";
                        txtSGST.Text = "";
                        txtCGST.Text = "";
                        txtIGST.Text = "";
                        txtROUNDOFF.Text = "";
                        txtGROSSAMOUNT.Text = "";
                        settamount = 0;
                        txtREFERENCENO.Text = "";
                        txtCUSTOMERID.Text = "";
                        txtREMARK.Text = "";
                        statetype = "INTRA";
                        chkISLEDGER.Checked = false;
                        mtbOrderDate.Text = "";
                        mtbDeliveryDate.Text = "";
                        BINDTAX();
                        DEFPARTICULARBIND();

                        if (rbtnNEW.Checked)
                        {
                            GETORDERSERIESBIND();
                        }

                        if (showorderlist.Equals("Y"))
                        {
                            hm.LoadPendingOrders();
                        }
                        cmbFIRM.Focus();
                    }
                }
            }
            catch (SqlException ex)
            {
                // Validation problems show as tooltips above, while database and other errors end
                // here as a plain message box. An error before the clearing step leaves the form's
                // entries in place for another try.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Closing an already closed SqlConnection has no effect, so this can follow the
                // branches' own Close calls.
                con.Close();
            }
        }

        /// <summary>
        /// Clears the form the same way a save does. It also resets the order date to today in
        /// dd/MM/yyyy form and zeroes settamount, then calls GETORDERSERIESBIND in new mode.
        /// </summary>
        private void btnRESET_Click(object sender, EventArgs e)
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
            dateORDERENTRY.Text = DateTime.Now.ToString("dd/MM/yyyy");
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

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            // The form closes only on OK; Cancel keeps it open with its unsaved entries.
            if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        #endregion SAVE Button Click

        private void cmbPARTICULAR_TextChanged(object sender, EventArgs e)
        {
        }
    }
}
