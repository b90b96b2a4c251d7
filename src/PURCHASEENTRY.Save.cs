/*
 * Saves a purchase entry from the PURCHASEENTRY form to the PCSNP_TRIPHISTORY table. The form's
 * fields are checked first, then the work splits on the new and modify radio buttons. Each grid
 * row becomes one PURCHASE line row, and each row also makes one stock call to SP_MANAGEPRQOH.
 * When the ledger box is ticked, one ASPURCHASE row holds the purchase totals. All commands share
 * the form's con and cmd fields, so each statement must finish and close con before the next one
 * opens it. Once everything is written, the form is reset for the next entry.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;

namespace SALEPURCHASEMINIAPPLICATION
{
    public partial class PURCHASEENTRY : Form
    {
        /// <summary>
        /// Save button handler. It shows at most one validation message per click, then either
        /// inserts a new purchase or rewrites an existing one under the same reference number.
        /// Every row is scoped by session, cmbFIRM text and organization, so the same reference
        /// number in another session or firm is never touched.
        /// </summary>
        private void btnSAVE_Click(object sender, EventArgs e)
        {
            // Any exception from validation, parsing or SQL ends up as a message box. The finally
            // block always closes con, even when a throw comes between an Open and its Close.
            try
            {
                // The checks run in order: reference, invoice, supplier id, whether the supplier
                // exists, then the grid. Only the first failing check is reported. A field holding
                // only spaces counts as empty because of Trim.
                if (string.IsNullOrEmpty(txtREFERENCENO.Text.Trim()))
                {
                    // toolTip is one shared control, so its title is set again before every Show;
                    // otherwise it would keep the title from the last message.
                    toolTip.ToolTipTitle="EMPTY";
                    toolTip.Show("REFERENCE NO. SHOULDN'T EMPTY", txtREFERENCENO);
                    txtREFERENCENO.Focus();
                }
                else if (string.IsNullOrEmpty(txtINVOICENO.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("INVOICE NO. SHOULDN'T EMPTY", txtINVOICENO);
                    txtINVOICENO.Focus();
                }
                else if (string.IsNullOrEmpty(txtSUPPLIERID.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("SUPPLIER ID SHOULDN'T EMPTY", txtSUPPLIERID);
                    txtSUPPLIERID.Focus();
                }
                else if (SUPPLIEREXIST().Equals("Does Not Exist"))
                {
                    // Runs only once the supplier id is non-empty. Only the exact text "Does Not
                    // Exist" from SUPPLIEREXIST is a failure, and any other return value lets the
                    // save go on.
                    toolTip.ToolTipTitle = "WRONG INPUT";
                    toolTip.Show("SUPPLIER ID DOESN'T EXIST", txtSUPPLIERID);
                    // Clears and hides the supplier pick list so the wrong id can be typed again
                    // without the old matches showing.
                    dgvSupplierList.DataSource = null;
                    dgvSupplierList.Visible = false;
                    txtSUPPLIERID.Focus();
                    // Selects the id text from the start, so typing replaces the wrong value
                    // instead of adding to it.
                    txtSUPPLIERID.Select(0, txtSUPPLIERID.Text.Trim().ToString().Length);
                }
                else if(dgvITEM.Rows.Count<=0)
                {
                    // A purchase with no grid rows is refused. No tooltip is used here because
                    // there is no single field to point at.
                    MessageBox.Show("MUST BE ONE PARTICULAR IN A PURCHASE");
                }
                else
                {
                    // The new and modify branches are two separate ifs, not else-if. If neither
                    // radio button is checked, validation passes and nothing is saved or cleared.
                    if(rbtnNEW.Checked==true)
                    {
                        // Runs once, before the first row is written.
                        GETCURRREFRENCEBIND();
                        // In new mode each row is its own insert and stock call, each with its own
                        // Open and Close and no shared transaction. If row 3 of 5 throws, rows 1
                        // and 2 and their stock calls stay saved, and the ledger row is not
                        // written. For example, 3 rows with the ledger ticked cost 7 round trips:
                        // 3 inserts, 3 procedure calls and 1 ledger insert.
                        for (int i = 0; i < dgvITEM.Rows.Count; i++)
                        {
                            // The column list and the values list are matched by position. Adding
                            // or removing a column means changing both lists and adding a matching
                            // AddWithValue below.
                            string lineInsert = "insert into PCSNP_TRIPHISTORY(TH_Prefix,TH_No,TH_Date,TH_ENTRYDATE,TH_AddDate,TH_InwardInvoiceNo,TH_BillToId,TH_BillToName,TH_PType,TH_SNO,TH_PARTICULAR,TH_HSNSAC,TH_SHORTNAME,TH_MRP,TH_RATE,TH_QUANTITY,TH_DISCPER,TH_DISCAMT,TH_AMOUNT,TH_TAXCODE,TH_TAXPER,TH_TAXAMT,TH_NONTAXAMT,TH_TAX,TH_SGSTPER,TH_SGSTAMT,TH_CGSTPER,TH_CGSTAMT,TH_CESSPER,TH_CESSAMT,TH_TripType,TH_UOM,TH_ROUNDOFF,TH_THStatus,TH_Uid,TH_ISLEDGER,TH_Type,TH_Remark,Session,SubFirm,Firm)values" +
                                "(@TH_Prefix,@TH_No,@TH_Date,@TH_ENTRYDATE,@TH_AddDate,@TH_InwardInvoiceNo,@TH_BillToId,@TH_BillToName,@TH_PType,@TH_SNO,@TH_PARTICULAR,@TH_HSNSAC,@TH_SHORTNAME,@TH_MRP,@TH_RATE,@TH_QUANTITY,@TH_DISCPER,@TH_DISCAMT,@TH_AMOUNT,@TH_TAXCODE,@TH_TAXPER,@TH_TAXAMT,@TH_NONTAXAMT,@TH_TAX,@TH_SGSTPER,@TH_SGSTAMT,@TH_CGSTPER,@TH_CGSTAMT,@TH_CESSPER,@TH_CESSAMT,@TH_TripType,@TH_UOM,@TH_ROUNDOFF,@TH_THStatus,@TH_Uid,@TH_ISLEDGER,@TH_Type,@TH_Remark,@Session,@SubFirm,@Firm)";
                            // A new command is built for each row, so no parameters are left over
                            // from the previous row.
                            cmd = new SqlCommand(lineInsert, con);
                            // The header values (prefix, reference, dates, supplier, type) are
                            // repeated on every line row. A row can then be found by reference
                            // alone, which is how the modify delete finds them.
                            cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                            cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                            // Convert.ToDateTime parses the picker text with the current culture.
                            // Text it cannot parse throws a FormatException, which the general
                            // catch shows.
                            cmd.Parameters.AddWithValue("@TH_Date", Convert.ToDateTime(dateINVOICE.Text));
                            cmd.Parameters.AddWithValue("@TH_ENTRYDATE", Convert.ToDateTime(dateINVENTRY.Text));
                            // Today's date, without the time of day.
                            cmd.Parameters.AddWithValue("@TH_AddDate", DateTime.Today);
                            cmd.Parameters.AddWithValue("@TH_InwardInvoiceNo", txtINVOICENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_BillToId", txtSUPPLIERID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_BillToName", txtSUPPLIERNAME.Text.Trim());
                            // pvtype is a form field set elsewhere and stored unchanged on both
                            // line and ledger rows.
                            cmd.Parameters.AddWithValue("@TH_PType", pvtype);
                            // Grid cells 1 to 22 map in order to the line columns, and cell 0 is
                            // not saved. FormattedValue.ToString sends the text as shown in the
                            // grid, and SQL Server converts it to each column's type.
                            cmd.Parameters.AddWithValue("@TH_SNO", dgvITEM.Rows[i].Cells[1].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_PARTICULAR", dgvITEM.Rows[i].Cells[2].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_HSNSAC", dgvITEM.Rows[i].Cells[3].FormattedValue.ToString());
                            // The short name is always stored as an empty string.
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
                            // The round-off is a purchase total, yet the same value goes onto
                            // every line row. Summing TH_ROUNDOFF across the lines of one purchase
                            // counts it once per row.
                            cmd.Parameters.AddWithValue("@TH_ROUNDOFF", txtROUNDOFF.Text.Trim());
                            // Line rows are written with status C. The modify path writes D only
                            // to rows matched by TH_ARReceiptNo, not to these line rows.
                            cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                            cmd.Parameters.AddWithValue("@TH_Uid", buid);
                            // The ledger checkbox state is also stored on every line row as a bit.
                            cmd.Parameters.AddWithValue("@TH_ISLEDGER", chkISLEDGER.Checked);
                            // PURCHASE is the type the modify delete matches on. Changing it here
                            // means changing the delete filter as well, or old lines would survive
                            // a modify.
                            cmd.Parameters.AddWithValue("@TH_Type", "PURCHASE");
                            cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                            // Session, SubFirm and Firm scope the row. The modify delete and the
                            // ledger lookup filter on the same three values, so cmbFIRM must show
                            // the same firm when the entry is later modified.
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            // The connection is opened only for this one statement and closed
                            // right after, leaving con closed for the stock call that follows.
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            // A stock update for the row just inserted, using its particular (cell
                            // 2), quantity (cell 6) and type (cell 21). A grid of 2 rows therefore
                            // calls it twice, once per particular. Rows that repeat a particular
                            // call it once each.
                            cmd = new SqlCommand("SP_MANAGEPRQOH", con);
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@Action", "1");                            
                            cmd.Parameters.AddWithValue("@PARTICULARNAME", dgvITEM.Rows[i].Cells[2].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@imqoh", dgvITEM.Rows[i].Cells[6].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@PARTICULARTYPE", dgvITEM.Rows[i].Cells[21].FormattedValue.ToString());
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        // The ledger row is written after all lines. If a line insert throws, this
                        // step is skipped.
                        if(chkISLEDGER.Checked==true)
                        {
                            // One ledger row per purchase. It carries the totals from the summary
                            // text boxes rather than per-line values, and it has no SNO,
                            // particular or quantity columns.
                            string ledgerInsert = "insert into PCSNP_TRIPHISTORY(TH_Prefix,TH_No,TH_ARRECEIPTNO,TH_InwardInvoiceNo,TH_Date,TH_ENTRYDATE,TH_BillToId,TH_BillToName,TH_PType,TH_TAXAMT,TH_NONTAXAMT,TH_SGSTAMT,TH_CGSTAMT,TH_IGSTAMT,TH_ROUNDOFF,TH_AMOUNT,TH_DR,TH_CR,TH_TripType,TH_Type,TH_Remark,TH_THStatus,TH_AddDate,TH_UId,Session,SubFirm,Firm)values" +
                                "(@TH_Prefix,@TH_No,@TH_ARRECEIPTNO,@TH_InwardInvoiceNo,@TH_Date,@TH_ENTRYDATE,@TH_BillToId,@TH_BillToName,@TH_PType,@TH_TAXAMT,@TH_NONTAXAMT,@TH_SGSTAMT,@TH_CGSTAMT,@TH_IGSTAMT,@TH_ROUNDOFF,@TH_AMOUNT,@TH_DR,@TH_CR,@TH_TripType,@TH_Type,@TH_Remark,@TH_THStatus,@TH_AddDate,@TH_UId,@Session,@SubFirm,@Firm)";
                            cmd = new SqlCommand(ledgerInsert, con);
                            cmd.Parameters.AddWithValue("@TH_Prefix",seriesprefix);
                            cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                            // TH_ARReceiptNo takes the reference number. This is the key the
                            // modify path uses to find this ledger row again.
                            cmd.Parameters.AddWithValue("@TH_ARReceiptNo",txtREFERENCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_InwardInvoiceNo", txtINVOICENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Date", Convert.ToDateTime(dateINVOICE.Text));
                            cmd.Parameters.AddWithValue("@TH_ENTRYDATE", Convert.ToDateTime(dateINVENTRY.Text));
                            cmd.Parameters.AddWithValue("@TH_BillToId", txtSUPPLIERID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_BillToName", txtSUPPLIERNAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_PType", pvtype);
                            // The totals are sent as the trimmed text of their boxes. An empty box
                            // sends an empty string, which SQL Server has to convert for a numeric
                            // column.
                            cmd.Parameters.AddWithValue("@TH_TAXAMT", txtTAXAMT.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_NONTAXAMT", txtNONTAXAMT.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_SGSTAMT", txtSGST.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_CGSTAMT", txtCGST.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_IGSTAMT", txtIGST.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_ROUNDOFF", txtROUNDOFF.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_AMOUNT", txtGROSSAMOUNT.Text.Trim());
                            // TH_DR takes settamount and TH_CR the gross amount. Both saves set
                            // settamount back to 0 afterwards.
                            cmd.Parameters.AddWithValue("@TH_DR", settamount);
                            cmd.Parameters.AddWithValue("@TH_CR", txtGROSSAMOUNT.Text.Trim());
                            // TripType PURCHASE with Type ASPURCHASE keeps this row out of the
                            // modify delete, which only removes Type PURCHASE.
                            cmd.Parameters.AddWithValue("@TH_TripType", "PURCHASE");
                            cmd.Parameters.AddWithValue("@TH_Type", "ASPURCHASE");
                            cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                            cmd.Parameters.AddWithValue("@TH_AddDate", DateTime.Today);
                            cmd.Parameters.AddWithValue("@TH_Uid", buid);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        // Reached only when every insert above succeeded. The reset below then
                        // runs, so a failed save leaves the form as it was for another try.
                        MessageBox.Show("PURCHASE ENTRY SAVED SUCCESSFULLY");
                        // The pick lists are cleared and hidden, and every entry field goes back
                        // to blank so the next purchase starts fresh.
                        dgvSupplierList.DataSource = null;
                        dgvSupplierList.Visible = false;
                        dgvMaterialList.DataSource = null;
                        dgvMaterialList.Visible = false;
                        // Rows.Clear empties the item grid. This is the same grid the next save
                        // loops over.
                        dgvITEM.Rows.Clear();
                        txtHSN.Text = "";
                        txtSUPPLIERID.Text = ""; txtSUPPLIERNAME.Text = "";
                        txtPARTICULAR.Text = "";
                        particularuom = "";
                        txtMRP.Text = "";
                        txtPURCOST.Text = "";
                        // Quantity goes back to 1, not blank, as the default for the next
                        // particular.
                        txtQUANTITY.Text = "1";
                        txtAMOUNT.Text = "";
                        txtTOTQTY.Text = "";
                        txtTAXAMT.Text = "";
                        txtNONTAXAMT.Text = ""; txtSGST.Text = ""; txtCGST.Text = "";
                        txtIGST.Text = "";
                        txtROUNDOFF.Text = "";
                        txtGROSSAMOUNT.Text = "";
                        // settamount is a field used as TH_DR. It goes back to 0 so the next
                        // purchase does not carry this one's amount.
                        settamount = 0;
                        txtINVOICENO.Text = "";
                        txtSUPPLIERID.Text = ""; txtREMARK.Text = "";
                        txtREFERENCENO.Text = "";
                        // statetype returns to INTRA as the default for the next entry.
                        statetype = "INTRA";
                        // The ledger box is ticked by default again, so the next save writes an
                        // ASPURCHASE row unless it is cleared.
                        chkISLEDGER.Checked = true;
                        // Rebinds the tax and default particular lists after the fields are
                        // cleared.
                        BINDTAX();
                        DEFPARTICULARBIND();
                        // In this branch rbtnNEW is checked, so a reference number for the next
                        // purchase is loaded.
                        if (rbtnNEW.Checked == true)
                        {
                            GETREFERENCEBIND();
                        }
                        // Focus returns to the firm box, where the next entry starts.
                        cmbFIRM.Focus();
                    }
                    // Modify mode replaces the saved lines for this reference with the current
                    // grid, then brings the ledger row in line with the box.
                    if(rbtnMODIFY.Checked==true)
                    {
                        // Runs while the old PURCHASE rows for this reference are still in the
                        // table, because the delete below comes after it. Keep this call ahead of
                        // the delete so anything the procedure reads from those rows still exists.
                        // The stock, the delete and the lines below run in one transaction, so if
                        // one of them throws, closing the connection rolls back and the old
                        // purchase stays.
                        con.Open();
                        // The transaction is begun after Open on the same connection. Every
                        // command up to the Commit passes tran, because SqlCommand refuses to run
                        // on a connection with a pending local transaction unless it is given that
                        // transaction.
                        SqlTransaction tran = con.BeginTransaction();
                        // This call also passes mname besides the reference and scope, which the
                        // new-mode path never sends.
                        cmd = new SqlCommand("SP_MANAGEPRBMQOH", con, tran);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@Action", "1");
                        cmd.Parameters.AddWithValue("@ReferenceNo", txtREFERENCENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@MachName", mname);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        cmd.ExecuteNonQuery();

                        // Removes every PURCHASE line for this reference in the current session
                        // and firm, including lines that were taken off the grid. The ASPURCHASE
                        // ledger row does not match TH_Type and survives.
                        string lineDelete = "delete from PCSNP_TRIPHISTORY where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                        cmd = new SqlCommand(lineDelete, con, tran);
                        cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_Type", "PURCHASE");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        cmd.ExecuteNonQuery();
                        // Writes the grid back exactly as in new mode, but on the open connection
                        // inside tran, with no Open or Close per row.
                        for (int i = 0; i < dgvITEM.Rows.Count; i++)
                        {
                            string lineInsert = "insert into PCSNP_TRIPHISTORY(TH_Prefix,TH_No,TH_Date,TH_ENTRYDATE,TH_AddDate,TH_InwardInvoiceNo,TH_BillToId,TH_BillToName,TH_PType,TH_SNO,TH_PARTICULAR,TH_HSNSAC,TH_SHORTNAME,TH_MRP,TH_RATE,TH_QUANTITY,TH_DISCPER,TH_DISCAMT,TH_AMOUNT,TH_TAXCODE,TH_TAXPER,TH_TAXAMT,TH_NONTAXAMT,TH_TAX,TH_SGSTPER,TH_SGSTAMT,TH_CGSTPER,TH_CGSTAMT,TH_CESSPER,TH_CESSAMT,TH_TripType,TH_UOM,TH_ROUNDOFF,TH_THStatus,TH_Uid,TH_ISLEDGER,TH_Type,TH_Remark,Session,SubFirm,Firm)values" +
                                "(@TH_Prefix,@TH_No,@TH_Date,@TH_ENTRYDATE,@TH_AddDate,@TH_InwardInvoiceNo,@TH_BillToId,@TH_BillToName,@TH_PType,@TH_SNO,@TH_PARTICULAR,@TH_HSNSAC,@TH_SHORTNAME,@TH_MRP,@TH_RATE,@TH_QUANTITY,@TH_DISCPER,@TH_DISCAMT,@TH_AMOUNT,@TH_TAXCODE,@TH_TAXPER,@TH_TAXAMT,@TH_NONTAXAMT,@TH_TAX,@TH_SGSTPER,@TH_SGSTAMT,@TH_CGSTPER,@TH_CGSTAMT,@TH_CESSPER,@TH_CESSAMT,@TH_TripType,@TH_UOM,@TH_ROUNDOFF,@TH_THStatus,@TH_Uid,@TH_ISLEDGER,@TH_Type,@TH_Remark,@Session,@SubFirm,@Firm)";
                            // The lines get TH_AddDate set to today again, since the old rows were
                            // deleted, not updated.
                            cmd = new SqlCommand(lineInsert, con, tran);
                            cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                            cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Date", Convert.ToDateTime(dateINVOICE.Text));
                            cmd.Parameters.AddWithValue("@TH_ENTRYDATE", Convert.ToDateTime(dateINVENTRY.Text));
                            cmd.Parameters.AddWithValue("@TH_AddDate", DateTime.Today);
                            cmd.Parameters.AddWithValue("@TH_InwardInvoiceNo", txtINVOICENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_BillToId", txtSUPPLIERID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_BillToName", txtSUPPLIERNAME.Text.Trim());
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
                            cmd.Parameters.AddWithValue("@TH_Type", "PURCHASE");
                            cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim()); 
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            cmd.ExecuteNonQuery();

                            // Stock update per re-inserted row, inside the same transaction as the
                            // delete.
                            cmd = new SqlCommand("SP_MANAGEPRQOH", con, tran);
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@Action", "1");
                            cmd.Parameters.AddWithValue("@PARTICULARNAME", dgvITEM.Rows[i].Cells[2].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@imqoh", dgvITEM.Rows[i].Cells[6].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@PARTICULARTYPE", dgvITEM.Rows[i].Cells[21].FormattedValue.ToString());
                            cmd.ExecuteNonQuery();
                        }
                        // Once committed, the new lines and stock changes are permanent.
                        // Everything below runs outside the transaction, so a failure in the
                        // ledger step leaves the lines committed and no success message is shown.
                        tran.Commit();
                        con.Close();
                        // The ledger row is updated when it exists and inserted when it does not.
                        if (chkISLEDGER.Checked == true)
                        {
                            con.Open();
                            // The lookup does not filter on TH_THStatus. A ledger row earlier
                            // marked D is still found, and the update below sets it back to C.
                            string ledgerLookup = "select TH_ARReceiptNo from PCSNP_TRIPHISTORY where TH_ARReceiptNo=@TH_ARReceiptNo and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                            cmd = new SqlCommand(ledgerLookup, con);
                            cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtREFERENCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Type", "ASPURCHASE");
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            // The reader is never closed by itself. The con.Close below ends it,
                            // which must happen before the next command reuses con. ledgerFound is
                            // true as soon as one matching row exists.
                            SqlDataReader dr = cmd.ExecuteReader();
                            bool ledgerFound;
                            ledgerFound = dr != null && dr.HasRows;
                            con.Close();
                            // Decides between rewriting the existing ledger row and creating one.
                            if (ledgerFound == true)
                            {
                                // Rewrites every total and header field but leaves TH_Prefix,
                                // TH_AddDate and TH_UId as they were. It stamps TH_ModifyDate and
                                // TH_MUid instead. TH_Type is set to the same ASPURCHASE it is
                                // filtered by, so the row keeps its type.
                                string ledgerUpdate = "update PCSNP_TRIPHISTORY set TH_No=@TH_No,TH_InwardInvoiceNo=@TH_InwardInvoiceNo,TH_Date=@TH_Date,TH_ENTRYDATE=@TH_ENTRYDATE,TH_BillToId=@TH_BillToId,TH_BillToName=@TH_BillToName,TH_PType=@TH_PType,TH_TAXAMT=@TH_TAXAMT,TH_NONTAXAMT=@TH_NONTAXAMT,TH_SGSTAMT=@TH_SGSTAMT,TH_CGSTAMT=@TH_CGSTAMT,TH_IGSTAMT=@TH_IGSTAMT,TH_ROUNDOFF=@TH_ROUNDOFF,TH_AMOUNT=@TH_AMOUNT,TH_DR=@TH_DR,TH_CR=@TH_CR,TH_TripType=@TH_TripType,TH_Type=@TH_Type,TH_Remark=@TH_Remark,TH_THStatus=@TH_THStatus,TH_ModifyDate=@TH_ModifyDate,TH_MUid=@TH_MUid where TH_ARReceiptNo=@TH_ARReceiptNo and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                                cmd = new SqlCommand(ledgerUpdate, con);
                                
                                cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_InwardInvoiceNo", txtINVOICENO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_Date", Convert.ToDateTime(dateINVOICE.Text));
                                cmd.Parameters.AddWithValue("@TH_ENTRYDATE", Convert.ToDateTime(dateINVENTRY.Text));
                                cmd.Parameters.AddWithValue("@TH_BillToId", txtSUPPLIERID.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_BillToName", txtSUPPLIERNAME.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_PType", pvtype);
                                cmd.Parameters.AddWithValue("@TH_TAXAMT", txtTAXAMT.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_NONTAXAMT", txtNONTAXAMT.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_SGSTAMT", txtSGST.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_CGSTAMT", txtCGST.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_IGSTAMT", txtIGST.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_ROUNDOFF", txtROUNDOFF.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_AMOUNT", txtGROSSAMOUNT.Text.Trim());
                                // settamount holds whatever the form has at save time. It is 0
                                // after any earlier save, because both reset blocks clear it.
                                cmd.Parameters.AddWithValue("@TH_DR", settamount);
                                cmd.Parameters.AddWithValue("@TH_CR", txtGROSSAMOUNT.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_TripType", "PURCHASE");
                                cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                                cmd.Parameters.AddWithValue("@TH_ModifyDate", DateTime.Today);
                                cmd.Parameters.AddWithValue("@TH_MUid", buid);
                                
                                // The WHERE values repeat the lookup's filter, so the update hits
                                // the same rows the lookup found.
                                cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtREFERENCENO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_Type", "ASPURCHASE");
                                cmd.Parameters.AddWithValue("@Session", session); 
                                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());  
                                cmd.Parameters.AddWithValue("@Firm", organization);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                            else
                            {
                                // Reached when no ASPURCHASE row exists for this reference, for
                                // example when the purchase was first saved with the ledger box
                                // cleared. The row is built the same way as in new mode.
                                string ledgerInsert = "insert into PCSNP_TRIPHISTORY(TH_Prefix,TH_No,TH_ARRECEIPTNO,TH_InwardInvoiceNo,TH_Date,TH_ENTRYDATE,TH_BillToId,TH_BillToName,TH_PType,TH_TAXAMT,TH_NONTAXAMT,TH_SGSTAMT,TH_CGSTAMT,TH_IGSTAMT,TH_ROUNDOFF,TH_AMOUNT,TH_DR,TH_CR,TH_TripType,TH_Type,TH_Remark,TH_THStatus,TH_AddDate,TH_UId,Session,SubFirm,Firm)values" +
                                "(@TH_Prefix,@TH_No,@TH_ARRECEIPTNO,@TH_InwardInvoiceNo,@TH_Date,@TH_ENTRYDATE,@TH_BillToId,@TH_BillToName,@TH_PType,@TH_TAXAMT,@TH_NONTAXAMT,@TH_SGSTAMT,@TH_CGSTAMT,@TH_IGSTAMT,@TH_ROUNDOFF,@TH_AMOUNT,@TH_DR,@TH_CR,@TH_TripType,@TH_Type,@TH_Remark,@TH_THStatus,@TH_AddDate,@TH_UId,@Session,@SubFirm,@Firm)";
                                cmd = new SqlCommand(ledgerInsert, con);
                                cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                                cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtREFERENCENO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_InwardInvoiceNo", txtINVOICENO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_Date", Convert.ToDateTime(dateINVOICE.Text));
                                cmd.Parameters.AddWithValue("@TH_ENTRYDATE", Convert.ToDateTime(dateINVENTRY.Text));
                                cmd.Parameters.AddWithValue("@TH_BillToId", txtSUPPLIERID.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_BillToName", txtSUPPLIERNAME.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_PType", pvtype);
                                cmd.Parameters.AddWithValue("@TH_TAXAMT", txtTAXAMT.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_NONTAXAMT", txtNONTAXAMT.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_SGSTAMT", txtSGST.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_CGSTAMT", txtCGST.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_IGSTAMT", txtIGST.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_ROUNDOFF", txtROUNDOFF.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_AMOUNT", txtGROSSAMOUNT.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_DR", settamount);
                                cmd.Parameters.AddWithValue("@TH_CR", txtGROSSAMOUNT.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_TripType", "PURCHASE");
                                cmd.Parameters.AddWithValue("@TH_Type", "ASPURCHASE");
                                cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                                cmd.Parameters.AddWithValue("@TH_AddDate", DateTime.Today);
                                cmd.Parameters.AddWithValue("@TH_Uid", buid);
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());  
                                cmd.Parameters.AddWithValue("@Firm", organization);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                        }
                        // With the box cleared, the ledger row is not deleted but marked D, so
                        // ticking the box on a later modify finds it again.
                        if (chkISLEDGER.Checked == false)
                        {
                            // This filter has no TH_Type condition. Any row in this session and
                            // firm whose TH_ARReceiptNo equals the reference gets status D and the
                            // current user in TH_CUid.
                            string ledgerMarkDeleted = "update PCSNP_TRIPHISTORY set TH_THStatus=@TH_THStatus,TH_CUid=@TH_CUid where TH_ARReceiptNo=@TH_ARReceiptNo and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                            cmd = new SqlCommand(ledgerMarkDeleted, con);
                            cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                            cmd.Parameters.AddWithValue("@TH_CUid", buid);
                            cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtREFERENCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());  
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        // Reached only after the lines and the ledger step both succeeded.
                        MessageBox.Show("PURCHASE ENTRY UPDATED SUCCESSFULLY");
                        dgvSupplierList.DataSource = null;
                        dgvSupplierList.Visible = false;
                        dgvMaterialList.DataSource = null;
                        dgvMaterialList.Visible = false;
                        // DataSource is cleared before Rows.Clear. This detaches any bound source
                        // first, because rows cannot be cleared directly while the grid is bound.
                        dgvITEM.DataSource = null;
                        dgvITEM.Rows.Clear();
                        txtHSN.Text = "";
                        txtSUPPLIERID.Text = ""; txtSUPPLIERNAME.Text = "";
                        txtPARTICULAR.Text = "";
                        particularuom = "";
                        txtMRP.Text = "";
                        txtPURCOST.Text = "";
                        txtQUANTITY.Text = "1";
                        txtAMOUNT.Text = "";
                        txtTOTQTY.Text = "";
                        txtTAXAMT.Text = "";
                        txtNONTAXAMT.Text = "";
                        txtSGST.Text = ""; txtCGST.Text = "";
                        txtIGST.Text = "";
                        txtROUNDOFF.Text = "";
                        txtGROSSAMOUNT.Text = "";
                        settamount = 0;
                        txtREFERENCENO.Text = "";
                        txtINVOICENO.Text = "";
                        txtSUPPLIERID.Text = ""; txtREMARK.Text = "";
                        statetype = "INTRA";
                        chkISLEDGER.Checked = true;
                        BINDTAX();
                        DEFPARTICULARBIND();
                        // rbtnNEW is checked here only if the radio buttons allow both to be on.
                        // Otherwise the reference box stays blank after a modify.
                        if (rbtnNEW.Checked == true)
                        {
                            GETREFERENCEBIND();
                        }
                        cmbFIRM.Focus();
                    }
                }
                
            }
            catch (SqlException ex)
            {
                // Database errors, including a failure inside the modify transaction, show the
                // server's message. The transaction is left uncommitted.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                // Anything else, such as a FormatException from a date the picker text cannot
                // parse, is shown the same way. This catch must stay after the SqlException one.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Closing an already closed SqlConnection does nothing, so this is harmless after
                // a normal run. After a throw it releases the connection, and with it any open
                // reader or uncommitted transaction.
                con.Close();
            }
        }
    }
}
