/*
 * Saves quotations entered in the item grid to PCSNP_TRIPHISTORY and keeps the footer totals in
 * step with the grid. RECALCULATE sums grid columns into the total boxes and applies a round-off
 * rule chosen by valuetype and roundvalue. btnSAVE_Click first validates the form, using
 * CUSTOMEREXIST to check the customer. In New mode it fetches the current series number with
 * GETCURRQUOTATIONSERIESBIND and inserts one row per grid line; Modify deletes the stored
 * quotation and reinserts the grid in one transaction. The methods here share the form's con and
 * cmd fields, opening the connection just before each execute and closing it afterwards.
 */
#region NameSpaces

using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Management;
using System.Security.Cryptography;
using System.Windows.Forms;

#endregion

namespace SALEPURCHASEMINIAPPLICATION
{
    public partial class QUOTATIONENTRY : Form
    {
        #region TransactionFunction

        private void RECALCULATE()
        {
            try
            {
                totquantity = 0.0;
                tottaxamt = 0.0;
                totnontaxamt = 0.0;
                totsgst = 0.0;
                totcgst = 0.0;
                totigst = 0.0;
                totamount = 0.0;
                // Cells are read by position: 6 quantity, 12 taxable amount, 13 non-taxable
                // amount, 16 SGST amount and 18 CGST amount. The save code sends these same
                // positions as TH_QUANTITY, TH_TAXAMT, TH_NONTAXAMT, TH_SGSTAMT and TH_CGSTAMT, so
                // moving a grid column changes both places.
                for (int j = 0; j < dgvITEM.Rows.Count; j++)
                {
                    totquantity = totquantity + Convert.ToDouble(dgvITEM.Rows[j].Cells[6].FormattedValue);
                    tottaxamt = tottaxamt + Convert.ToDouble(dgvITEM.Rows[j].Cells[12].FormattedValue);
                    totnontaxamt = totnontaxamt + Convert.ToDouble(dgvITEM.Rows[j].Cells[13].FormattedValue);
                    totsgst = totsgst + Convert.ToDouble(dgvITEM.Rows[j].Cells[16].FormattedValue);
                    totcgst = totcgst + Convert.ToDouble(dgvITEM.Rows[j].Cells[18].FormattedValue);
                    // Cell 14 (saved as TH_TAX) is added to the IGST total only when the tax code
                    // in cell 10 is exactly IGST5, IGST12, IGST18 or IGST28. For any other code
                    // cell 14 adds nothing, while SGST and CGST are summed for every row.
                    if (dgvITEM.Rows[j].Cells[10].FormattedValue.ToString().Equals("IGST5") || dgvITEM.Rows[j].Cells[10].FormattedValue.ToString().Equals("IGST12") || dgvITEM.Rows[j].Cells[10].FormattedValue.ToString().Equals("IGST18") || dgvITEM.Rows[j].Cells[10].FormattedValue.ToString().Equals("IGST28"))
                    {
                        totigst = totigst + Convert.ToDouble(dgvITEM.Rows[j].Cells[14].FormattedValue);
                    }
                }
                // Quantity uses default formatting, so a whole total shows as "5" rather than
                // "5.00"; the money boxes always use two decimals.
                txtTOTQTY.Text = totquantity.ToString();
                txtTAXAMT.Text = tottaxamt.ToString("0.00");
                txtNONTAXAMT.Text = totnontaxamt.ToString("0.00");
                txtSGST.Text = totsgst.ToString("0.00");
                txtCGST.Text = totcgst.ToString("0.00");
                txtIGST.Text = totigst.ToString("0.00");
                // totamount is the sum of taxable, non-taxable, SGST, CGST and IGST amounts; the
                // cess amounts in cell 20 are not part of it.
                totamount = (tottaxamt + totnontaxamt + totsgst + totcgst + totigst);
                // Formatting to two decimals and splitting at the point puts the whole part in
                // tzs[0] and the two-digit fraction in tzs[1]. values is that fraction in
                // hundredths, so 1234.37 gives values 37, and roundvalue is compared on the same 0
                // to 99 scale.
                string[] tzs = (tottaxamt + totnontaxamt + totsgst + totcgst + totigst).ToString("0.00").Split('.');
                values = Convert.ToDouble(tzs[1]);
                // With no fraction the total is already whole, so subtotal is its integer part and
                // the round-off is zero whatever valuetype says.
                if (values == 0)
                {
                    subtotal = Convert.ToDouble(tzs[0]);
                    getroundvalue = 0;
                }
                else if (valuetype == "Low")
                {
                    // Low only ever rounds down. With roundvalue 50, 1234.37 becomes 1234 with
                    // round-off -0.37, while 1234.62 stays 1234.62 with round-off 0.
                    if (values < roundvalue)
                    {
                        subtotal = Math.Floor(totamount);
                        getroundvalue = -(values / 100);
                    }
                    else
                    {
                        subtotal = totamount;
                        getroundvalue = 0;
                    }
                }
                else if (valuetype == "Both")
                {
                    // Both rounds to a whole number with roundvalue as the cut, and a fraction
                    // equal to roundvalue goes up. With roundvalue 50, 1234.37 floors to 1234 with
                    // round-off -0.37, and 1234.62 ceils to 1235 with round-off (100 - 62) / 100 =
                    // 0.38.
                    if (values < roundvalue)
                    {
                        subtotal = Math.Floor(totamount);
                        getroundvalue = -(values / 100);
                    }
                    else
                    {
                        subtotal = Math.Ceiling(totamount);
                        getroundvalue = (100 - values) / 100;
                    }
                }
                else if (valuetype == "High")
                {
                    // High only ever rounds up, and a fraction equal to roundvalue counts as
                    // reaching it. With roundvalue 50, 1234.50 becomes 1235 with round-off 0.50,
                    // while 1234.37 stays unrounded with round-off 0.
                    if (values >= roundvalue)
                    {
                        subtotal = Math.Ceiling(totamount);
                        getroundvalue = (100 - values) / 100;
                    }
                    else
                    {
                        subtotal = totamount;
                        getroundvalue = 0;
                    }
                }
                else
                {
                    // Any other valuetype, including null, leaves the total unrounded.
                    subtotal = totamount;
                    getroundvalue = 0;
                }
                // The round-off box shows the signed adjustment and the gross box the final
                // amount, so gross equals total plus round-off, e.g. 1234.37 - 0.37 = 1234.00.
                txtROUNDOFF.Text = getroundvalue.ToString("0.00");
                txtGROSSAMOUNT.Text = subtotal.ToString("0.00");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Gets the current prefix and number from the GETCURRQUOTATIONSERIES stored procedure for
        /// this session, sub-firm and firm, read back through two 30-character output parameters.
        /// The prefix is kept in seriesprefix for the TH_Prefix column. The reference box gets
        /// prefix and number joined, so prefix "Q" and number "17" give "Q17". On any error the
        /// message is shown, and seriesprefix and the reference box keep their earlier values.
        /// </summary>
        private void GETCURRQUOTATIONSERIESBIND()
        {
            try
            {
                cmd = new SqlCommand("GETCURRQUOTATIONSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "Quotation");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);
                cmd.Parameters.Add("@CurrPrefix", SqlDbType.VarChar, 30);
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrPrefix"].Direction = ParameterDirection.Output;
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                // The output parameters hold their values only after ExecuteNonQuery returns.
                // Close on an already closed SqlConnection does nothing, so the close in finally
                // only matters when the execute throws.
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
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
                con.Close();
            }
        }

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
                // A DBNull output turns into an empty string here, and btnSAVE does not reject an
                // empty string.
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

        /// <summary>
        /// Validates in a fixed order and stops at the first failure, showing a tooltip or message
        /// for it. The order is reference number, customer id, customer existence (a database
        /// call), then at least one grid row. Only when all checks pass does it save, in New or
        /// Modify mode depending on the radio buttons. Exceptions from either save path land in the
        /// catches below, and the finally closes con.
        /// </summary>
        private void btnSAVE_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txtREFERENCENO.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("QUOTATION NO. SHOULDN'T EMPTY", txtREFERENCENO);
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
                    // Hides the customer lookup grid and highlights the id text, so typing
                    // replaces the wrong id.
                    dgvCustomerList.DataSource = null;
                    dgvCustomerList.Visible = false;
                    txtCUSTOMERID.Focus();
                    txtCUSTOMERID.Select(0, txtCUSTOMERID.Text.Trim().ToString().Length);
                }
                else if (dgvITEM.Rows.Count <= 0)
                {
                    MessageBox.Show("MUST BE ONE PARTICULAR IN A QUOTATION");
                }
                else
                {
                    if (rbtnNEW.Checked)
                    {
                        // The reference number is fetched again just before inserting, so the
                        // number the box showed is replaced by the current series number. If the
                        // fetch fails, it shows the error and the inserts still go ahead with the
                        // box's existing text.
                        GETCURRQUOTATIONSERIESBIND();
                        // Inserts one row per grid line, each with its own open, execute and close
                        // and no transaction. If a later row throws, the rows already inserted
                        // stay in the table and the catch shows the message.
                        for (int i = 0; i < dgvITEM.Rows.Count; i++)
                        {
                            // Every row repeats the header data (number, dates, customer,
                            // round-off, remark, session, sub-firm, firm) beside the line's own
                            // cells. One quotation is therefore the set of rows that share TH_No,
                            // TH_Type, Session, SubFirm and Firm, the same key the Modify delete
                            // uses.
                            string quot1 = "insert into PCSNP_TRIPHISTORY(TH_Prefix,TH_No,TH_Date,TH_ENTRYDATE,TH_AddDate,TH_InwardInvoiceNo,TH_BillToId,TH_BillToName,TH_PType,TH_SNO,TH_PARTICULAR,TH_HSNSAC,TH_SHORTNAME,TH_MRP,TH_RATE,TH_QUANTITY,TH_DISCPER,TH_DISCAMT,TH_AMOUNT,TH_TAXCODE,TH_TAXPER,TH_TAXAMT,TH_NONTAXAMT,TH_TAX,TH_SGSTPER,TH_SGSTAMT,TH_CGSTPER,TH_CGSTAMT,TH_CESSPER,TH_CESSAMT,TH_TripType,TH_UOM,TH_ROUNDOFF,TH_THStatus,TH_Uid,TH_ISLEDGER,TH_Type,TH_Remark,Session,SubFirm,Firm)" +
                                "values(@TH_Prefix,@TH_No,@TH_Date,@TH_ENTRYDATE,@TH_AddDate,@TH_InwardInvoiceNo,@TH_BillToId,@TH_BillToName,@TH_PType,@TH_SNO,@TH_PARTICULAR,@TH_HSNSAC,@TH_SHORTNAME,@TH_MRP,@TH_RATE,@TH_QUANTITY,@TH_DISCPER,@TH_DISCAMT,@TH_AMOUNT,@TH_TAXCODE,@TH_TAXPER,@TH_TAXAMT,@TH_NONTAXAMT,@TH_TAX,@TH_SGSTPER,@TH_SGSTAMT,@TH_CGSTPER,@TH_CGSTAMT,@TH_CESSPER,@TH_CESSAMT,@TH_TripType,@TH_UOM,@TH_ROUNDOFF,@TH_THStatus,@TH_Uid,@TH_ISLEDGER,@TH_Type,@TH_Remark,@Session,@SubFirm,@Firm)";
                            cmd = new SqlCommand(quot1, con);
                            cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                            cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                            // dateINVOICE.Text is parsed with Convert.ToDateTime under the current
                            // culture, and both the date and the entry date take this value. Text
                            // it cannot parse throws a FormatException, which ends the save in the
                            // general catch.
                            cmd.Parameters.AddWithValue("@TH_Date", Convert.ToDateTime(dateINVOICE.Text));
                            cmd.Parameters.AddWithValue("@TH_ENTRYDATE", Convert.ToDateTime(dateINVOICE.Text));
                            // Today's date, without the time of day.
                            cmd.Parameters.AddWithValue("@TH_AddDate", DateTime.Today);
                            // The reference number is stored twice, as TH_No and as
                            // TH_InwardInvoiceNo.
                            cmd.Parameters.AddWithValue("@TH_InwardInvoiceNo", txtREFERENCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_BillToId", txtCUSTOMERID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_BillToName", txtCUSTOMERNAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_PType", pvtype);
                            // Grid cells go in as their formatted display text, cells 1 through 22
                            // in order, and cell 0 is not read. Any conversion to the column types
                            // happens on the server, and a value that will not convert makes
                            // ExecuteNonQuery throw.
                            cmd.Parameters.AddWithValue("@TH_SNO", dgvITEM.Rows[i].Cells[1].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_PARTICULAR", dgvITEM.Rows[i].Cells[2].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_HSNSAC", dgvITEM.Rows[i].Cells[3].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_SHORTNAME", "");
                            cmd.Parameters.AddWithValue("@TH_MRP", dgvITEM.Rows[i].Cells[4].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_RATE", dgvITEM.Rows[i].Cells[5].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_QUANTITY", dgvITEM.Rows[i].Cells[6].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_DISCPER", dgvITEM.Rows[i].Cells[7].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_DISCAMT", dgvITEM.Rows[i].Cells[8].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_AMOUNT", dgvITEM.Rows[i].Cells[9].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_TAXCODE", dgvITEM.Rows[i].Cells[10].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_TAXPER", dgvITEM.Rows[i].Cells[11].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_TAXAMT", dgvITEM.Rows[i].Cells[12].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_NONTAXAMT", dgvITEM.Rows[i].Cells[13].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_TAX", dgvITEM.Rows[i].Cells[14].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_SGSTPER", dgvITEM.Rows[i].Cells[15].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_SGSTAMT", dgvITEM.Rows[i].Cells[16].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_CGSTPER", dgvITEM.Rows[i].Cells[17].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_CGSTAMT", dgvITEM.Rows[i].Cells[18].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_CESSPER", dgvITEM.Rows[i].Cells[19].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_CESSAMT", dgvITEM.Rows[i].Cells[20].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_TripType", dgvITEM.Rows[i].Cells[21].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_UOM", dgvITEM.Rows[i].Cells[22].FormattedValue.ToString());
                            // The single footer round-off is written on every line rather than
                            // split across them.
                            cmd.Parameters.AddWithValue("@TH_ROUNDOFF", txtROUNDOFF.Text.Trim());
                            // Status "C" and type "QUOTATION" are constants; the Modify delete
                            // matches on this type value.
                            cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                            cmd.Parameters.AddWithValue("@TH_Uid", buid);
                            // The checkbox is passed as a bool, which SqlClient sends as a bit.
                            cmd.Parameters.AddWithValue("@TH_ISLEDGER", chkISLEDGER.Checked);
                            cmd.Parameters.AddWithValue("@TH_Type", "QUOTATION");
                            cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        // The success message appears only after every row is inserted. Printing
                        // is offered before the form is cleared, so the saved values are still on
                        // screen when GETPRINT runs.
                        MessageBox.Show("QUOTATION ENTRY SAVED SUCCESSFULLY");
                        if (MessageBox.Show("DO YOU WANT TO PRINT?", "PRINT", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            GETPRINT();
                        }
                        // Clears the lookup grids, the item grid, the entry boxes and the totals,
                        // and sets the quantity box back to 1 and statetype to "INTRA". BINDTAX
                        // and DEFPARTICULARBIND are then run again.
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
                        BINDTAX();
                        DEFPARTICULARBIND();
                        if (rbtnNEW.Checked)
                        {
                            GETQUOTATIONSERIESBIND();
                        }
                        cmbFIRM.Focus();
                    }
                    //////UPDATE
                    if (rbtnMODIFY.Checked)
                    {
                        //DELETE
                        string quot1 = "delete from PCSNP_TRIPHISTORY where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                        // Modify replaces the quotation. Every row with this number, type,
                        // session, sub-firm and firm is deleted, and then the grid is inserted
                        // again. The delete and the inserts run in one transaction, so if an
                        // insert throws, closing the connection rolls back and the old rows stay.
                        con.Open();
                        SqlTransaction tran = con.BeginTransaction();
                        cmd = new SqlCommand(quot1, con, tran);
                        // The delete key uses the reference number as it stands in the box, so
                        // editing that box before saving points Modify at a different quotation.
                        // If no rows match, the delete removes nothing and the grid is inserted as
                        // a new set of rows.
                        cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_Type", "QUOTATION");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        cmd.ExecuteNonQuery();
                        //SAVE
                        for (int i = 0; i < dgvITEM.Rows.Count; i++)
                        {
                            string quot = "insert into PCSNP_TRIPHISTORY(TH_Prefix,TH_No,TH_Date,TH_ENTRYDATE,TH_AddDate,TH_InwardInvoiceNo,TH_BillToId,TH_BillToName,TH_PType,TH_SNO,TH_PARTICULAR,TH_HSNSAC,TH_SHORTNAME,TH_MRP,TH_RATE,TH_QUANTITY,TH_DISCPER,TH_DISCAMT,TH_AMOUNT,TH_TAXCODE,TH_TAXPER,TH_TAXAMT,TH_NONTAXAMT,TH_TAX,TH_SGSTPER,TH_SGSTAMT,TH_CGSTPER,TH_CGSTAMT,TH_CESSPER,TH_CESSAMT,TH_TripType,TH_UOM,TH_ROUNDOFF,TH_THStatus,TH_Uid,TH_ISLEDGER,TH_Type,TH_Remark,Session,SubFirm,Firm)" +
                                "values(@TH_Prefix,@TH_No,@TH_Date,@TH_ENTRYDATE,@TH_AddDate,@TH_InwardInvoiceNo,@TH_BillToId,@TH_BillToName,@TH_PType,@TH_SNO,@TH_PARTICULAR,@TH_HSNSAC,@TH_SHORTNAME,@TH_MRP,@TH_RATE,@TH_QUANTITY,@TH_DISCPER,@TH_DISCAMT,@TH_AMOUNT,@TH_TAXCODE,@TH_TAXPER,@TH_TAXAMT,@TH_NONTAXAMT,@TH_TAX,@TH_SGSTPER,@TH_SGSTAMT,@TH_CGSTPER,@TH_CGSTAMT,@TH_CESSPER,@TH_CESSAMT,@TH_TripType,@TH_UOM,@TH_ROUNDOFF,@TH_THStatus,@TH_Uid,@TH_ISLEDGER,@TH_Type,@TH_Remark,@Session,@SubFirm,@Firm)";
                            // Each insert is created with tran because SqlClient rejects a command
                            // on a connection with an open transaction unless the command is
                            // enlisted in it.
                            cmd = new SqlCommand(quot, con, tran);
                            // This branch does not fetch the series, so TH_Prefix gets whatever
                            // value seriesprefix last held.
                            cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                            cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Date", Convert.ToDateTime(dateINVOICE.Text));
                            cmd.Parameters.AddWithValue("@TH_ENTRYDATE", Convert.ToDateTime(dateINVOICE.Text));
                            // TH_AddDate is set to today on every modify, so the reinserted rows
                            // carry the date of the latest edit.
                            cmd.Parameters.AddWithValue("@TH_AddDate", DateTime.Today);
                            cmd.Parameters.AddWithValue("@TH_InwardInvoiceNo", txtREFERENCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_BillToId", txtCUSTOMERID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_BillToName", txtCUSTOMERNAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_PType", pvtype);
                            cmd.Parameters.AddWithValue("@TH_SNO", dgvITEM.Rows[i].Cells[1].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_PARTICULAR", dgvITEM.Rows[i].Cells[2].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_HSNSAC", dgvITEM.Rows[i].Cells[3].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_SHORTNAME", "");
                            cmd.Parameters.AddWithValue("@TH_MRP", dgvITEM.Rows[i].Cells[4].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_RATE", dgvITEM.Rows[i].Cells[5].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_QUANTITY", dgvITEM.Rows[i].Cells[6].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_DISCPER", dgvITEM.Rows[i].Cells[7].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_DISCAMT", dgvITEM.Rows[i].Cells[8].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_AMOUNT", dgvITEM.Rows[i].Cells[9].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_TAXCODE", dgvITEM.Rows[i].Cells[10].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_TAXPER", dgvITEM.Rows[i].Cells[11].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_TAXAMT", dgvITEM.Rows[i].Cells[12].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_NONTAXAMT", dgvITEM.Rows[i].Cells[13].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_TAX", dgvITEM.Rows[i].Cells[14].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_SGSTPER", dgvITEM.Rows[i].Cells[15].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_SGSTAMT", dgvITEM.Rows[i].Cells[16].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_CGSTPER", dgvITEM.Rows[i].Cells[17].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_CGSTAMT", dgvITEM.Rows[i].Cells[18].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_CESSPER", dgvITEM.Rows[i].Cells[19].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_CESSAMT", dgvITEM.Rows[i].Cells[20].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_TripType", dgvITEM.Rows[i].Cells[21].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_UOM", dgvITEM.Rows[i].Cells[22].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_ROUNDOFF", txtROUNDOFF.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                            cmd.Parameters.AddWithValue("@TH_Uid", buid);
                            cmd.Parameters.AddWithValue("@TH_ISLEDGER", chkISLEDGER.Checked);
                            cmd.Parameters.AddWithValue("@TH_Type", "QUOTATION");
                            cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            cmd.ExecuteNonQuery();
                        }
                        // Commit runs only after the delete and every insert have succeeded, and
                        // the connection is closed before any message box appears.
                        tran.Commit();
                        con.Close();
                        MessageBox.Show("QUOTATION ENTRY UPDATED SUCCESSFULLY");
                        if (MessageBox.Show("DO YOU WANT TO PRINT?", "PRINT", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            GETPRINT();
                        }
                        dgvCustomerList.DataSource = null;
                        dgvCustomerList.Visible = false;
                        dgvMaterialList.DataSource = null;
                        dgvMaterialList.Visible = false;
                        // DataGridView.Rows.Clear throws on a data-bound grid, so the DataSource
                        // is dropped first.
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
                        // settamount is reset here and in btnRESET_Click.
                        settamount = 0;
                        txtREFERENCENO.Text = "";
                        txtCUSTOMERID.Text = "";
                        txtREMARK.Text = "";
                        statetype = "INTRA";
                        chkISLEDGER.Checked = false;
                        BINDTAX();
                        DEFPARTICULARBIND();
                        if (rbtnNEW.Checked)
                        {
                            GETQUOTATIONSERIESBIND();
                        }
                        cmbFIRM.Focus();
                    }
                }
            }
            catch (SqlException ex)
            {
                // SqlException and other exceptions both show only their message text. The close
                // in finally also covers a Modify that failed after BeginTransaction.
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
        /// Returns the form to a blank entry state without saving. It clears the lookup and item
        /// grids, every entry and total box, and the fields settamount, statetype and the ledger
        /// checkbox. It then rebinds tax and particulars and fetches a series number when New is
        /// selected.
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
            // The date is written day first as text, and the save reads it back with
            // Convert.ToDateTime under the current culture.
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
            chkISLEDGER.Checked = false;
            BINDTAX();
            DEFPARTICULARBIND();
            // The reference box is emptied before the series fetch, so in Modify mode it stays
            // empty.
            txtREFERENCENO.Text = "";
            if (rbtnNEW.Checked)
            {
                GETQUOTATIONSERIESBIND();
            }
            cmbFIRM.Focus();
        }

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            // The form closes only when the user confirms with OK; Cancel leaves it open with all
            // its data.
            if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                Close();
            }
        }

        private void cmbPARTICULAR_TextChanged(object sender, EventArgs e)
        {

        }
        #endregion

        #region PARTICULAR METHODS

        /// <summary>
        /// Looks up the particular typed in txtPARTICULAR by exact PRODUCTNAME in
        /// PCSNP_PRODUCTMASTER and copies the first matching row into the entry fields and the
        /// shared fields discper and particulartype. SqlDataAdapter.Fill opens a closed connection
        /// and closes it again, so no explicit Open is needed here.
        /// </summary>
        private void GETPARTICULARINFO()
        {
            try
            {
                string prodinf = "select HSN,PURTAX,TAX,MRP,PURRATE,SALERATE,DISCPER,QOH,TYPE from PCSNP_PRODUCTMASTER where PRODUCTNAME=@PRODUCTNAME";
                da = new SqlDataAdapter(prodinf, con);
                da.SelectCommand.Parameters.AddWithValue("@PRODUCTNAME", txtPARTICULAR.Text.Trim());
                dsPARTICULARDETAIL = new DataSet();
                da.Fill(dsPARTICULARDETAIL, "PCSNP_PRODUCTMASTER");
                if (dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows.Count > 0)
                {
                    txtHSN.Text = dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["HSN"].ToString();
                    // The tax combo takes the TAX column, not PURTAX.
                    cmbTAX.Text = dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["TAX"].ToString();
                    txtMRP.Text = dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["MRP"].ToString();
                    // The sale rate goes into txtPURCOST, and label11 shows the quantity on hand.
                    txtPURCOST.Text = dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["SALERATE"].ToString();
                    discper = dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["DISCPER"].ToString();
                    particulartype = dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["TYPE"].ToString();
                    label11.Text = dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["QOH"].ToString();
                }
                else
                {
                    // When no product matches, the fields are reset to neutral values: tax "NT",
                    // MRP and rate 0, quantity 1, no discount and no type. Focus then returns to
                    // the particular box so the name can be typed again.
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
    }
}
