/*
 * Saves a sale from the SALEENTRY form into the PCSNP_TRIPHISTORY table, where one invoice becomes
 * several rows: one SALE row per dgvITEM line and, when chkISLEDGER is checked, one ARSALE ledger
 * row that also carries the invoice number in TH_ARReceiptNo. The click handler reuses the form's
 * shared con and cmd fields. It builds a new command for each statement and opens con around each
 * one, or once around the Modify transaction. Values come from text boxes, grid cells and form
 * fields such as seriesprefix, settamount, buid, session and organization. Session, SubFirm and
 * Firm are set on every row written and used in every Modify match, and the invoice number is the
 * only link between a sale's lines and its ledger row.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Net.NetworkInformation;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Common;
namespace SALEPURCHASEMINIAPPLICATION
{
    public partial class SALEENTRY : Form
    {
/// <summary>
/// Checks run as one else-if chain, so only the first failure shows a tip and nothing is written.
/// After that, the New or Modify path writes the sale lines, adjusts stock, posts or voids the
/// ledger row, offers printing and resets the form.
/// </summary>
private void btnSAVE_Click(object sender, EventArgs e)
        {
            // Any exception raised inside this block, whether from a helper such as CUSTOMEREXIST,
            // from date parsing or from SQL, goes to the catch blocks at the end. Those blocks
            // only show the message, so rows already written outside a transaction stay in the
            // table.
            try
            {               
                // Trimming first means an invoice number made only of blanks, such as three
                // spaces, counts as empty and blocks the save.
                if(string.IsNullOrEmpty(txtREFERENCENO.Text.Trim()))
                {
                    // The title is set again before each Show because the single shared toolTip
                    // keeps whatever title was set last.
                    toolTip.ToolTipTitle = "EMPTY";
                    this.toolTip.Show("INVOICE NO. SHOULDN'T EMPTY", this.txtREFERENCENO);
                    this.txtREFERENCENO.Focus();
                }
                else if(string.IsNullOrEmpty(txtCUSTOMERID.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    this.toolTip.Show("CUSTOMER ID SHOULDN'T EMPTY", this.txtCUSTOMERID);
                    this.txtCUSTOMERID.Focus();
                }
                else if(CUSTOMEREXIST().Equals("Does Not Exist"))
                {
                    // Reached only when CUSTOMEREXIST returns exactly the text Does Not Exist. Any
                    // other returned string lets the checks continue, and this call runs only
                    // after both boxes above are non-empty.
                    toolTip.ToolTipTitle = "WRONG INPUT";
                    this.toolTip.Show("CUSTOMER ID DOESN'T EXIST", this.txtCUSTOMERID);
                    // The customer lookup grid is unbound and hidden so no earlier list of matches
                    // stays on screen beside the rejected ID.
                    dgvCustomerList.DataSource = null;
                    dgvCustomerList.Visible = false;
                    this.txtCUSTOMERID.Focus();
                    // Selection starts at zero and uses the trimmed length. For the text "  C12",
                    // which is five characters or three after trimming, only the first three
                    // characters are highlighted: the two blanks and C.
                    this.txtCUSTOMERID.Select(0, txtCUSTOMERID.Text.Trim().ToString().Length);
                }
                else if (!IsValidVehicleNumber(txtVEHICLENO.Text.Trim()))
                {
                    // The vehicle check runs only after the customer has been found, and it works
                    // on the trimmed text of txtVEHICLENO.
                    toolTip.ToolTipTitle = "Invalid Vehicle Number";
                    this.toolTip.Show("Please enter a valid vehicle registration number.", this.txtVEHICLENO);
                    this.txtVEHICLENO.Focus();
                    this.txtVEHICLENO.Select(0, txtVEHICLENO.Text.Trim().ToString().Length);
                }
                else if(dgvITEM.Rows.Count <= 0)
                {
                    // Unlike the checks above, this one shows a message box and leaves focus where
                    // it was.
                    MessageBox.Show("MUST BE ONE PARTICULAR IN A SALE");
                }
                else
                {

                    // New and Modify are tested by two separate if statements, not else-if, so the
                    // Modify test still runs after the New block ends, on the radio buttons' state
                    // at that moment. If neither button is checked, validation passes and nothing
                    // is written or shown.
                    if(rbtnNEW.Checked==true)
                    {
                        // Called once before any row is written. Every insert below uses
                        // seriesprefix as it stands after this call.
                        GETCURRBILLSERIESBIND();
                        // Every insert and stock call opens and closes the connection on its own,
                        // with no transaction around them. If one fails partway, the rows and
                        // stock changes already written stay, and the catch below only shows the
                        // message.
                        for (int i = 0; i < dgvITEM.Rows.Count; i++)
                        {
                            // Grid cells 1 to 22 map to the columns below by position, and cell 0
                            // is never stored. Reordering dgvITEM columns changes what lands in
                            // each field.
                            string query = "insert into PCSNP_TRIPHISTORY" +
                                           "(TH_Prefix,TH_No,TH_Date,TH_ENTRYDATE,TH_AddDate,TH_InwardInvoiceNo,TH_BillToId,TH_BillToName,TH_FPartyId,TH_FPartyName,TH_VaraiPavti,TH_VehicleNo,TH_VehicleProviderName," +
                                           "TH_PType,TH_SNO,TH_PARTICULAR,TH_HSNSAC,TH_SHORTNAME,TH_MRP,TH_RATE,TH_QUANTITY,TH_DISCPER,TH_DISCAMT,TH_AMOUNT,TH_TAXCODE,TH_TAXPER,TH_TAXAMT," +
                                           "TH_NONTAXAMT,TH_TAX,TH_SGSTPER,TH_SGSTAMT,TH_CGSTPER,TH_CGSTAMT,TH_CESSPER,TH_CESSAMT,TH_TripType,TH_UOM,TH_ROUNDOFF,TH_THStatus,TH_Uid,TH_ISLEDGER,TH_Type,TH_Remark,Session,SubFirm,Firm)" +
                                           "values(@TH_Prefix,@TH_No,@TH_Date,@TH_ENTRYDATE,@TH_AddDate,@TH_InwardInvoiceNo,@TH_BillToId,@TH_BillToName,@TH_FPartyId,@TH_FPartyName,@TH_VaraiPavti,@TH_VehicleNo,@TH_VehicleProviderName," +
                                           "@TH_PType,@TH_SNO,@TH_PARTICULAR,@TH_HSNSAC,@TH_SHORTNAME,@TH_MRP,@TH_RATE,@TH_QUANTITY,@TH_DISCPER,@TH_DISCAMT,@TH_AMOUNT,@TH_TAXCODE,@TH_TAXPER,@TH_TAXAMT," +
                                           "@TH_NONTAXAMT,@TH_TAX,@TH_SGSTPER,@TH_SGSTAMT,@TH_CGSTPER,@TH_CGSTAMT,@TH_CESSPER,@TH_CESSAMT,@TH_TripType,@TH_UOM,@TH_ROUNDOFF,@TH_THStatus,@TH_Uid,@TH_ISLEDGER,@TH_Type,@TH_Remark,@Session,@SubFirm,@Firm)";
                            // cmd is the form's shared command field. A new SqlCommand replaces it
                            // for each statement, so no parameters carry over from the previous
                            // row or call.
                            cmd = new SqlCommand(query, con);
                            // Grid values are sent as their displayed text, and SQL Server
                            // converts them to the column types. A change to a column's display
                            // format changes what reaches the table.
                            cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                            // TH_No and TH_InwardInvoiceNo both get the same trimmed invoice
                            // number. TH_No is the value the Modify path's delete matches on.
                            cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                            // The invoice date text is parsed in the current culture, and the same
                            // value fills both TH_Date and TH_ENTRYDATE.
                            cmd.Parameters.AddWithValue("@TH_Date", Convert.ToDateTime(dateINVOICE.Text));
                            // If dateINVOICE.Text does not parse, Convert.ToDateTime throws a
                            // FormatException while the first row's parameters are still being
                            // built. At that point nothing has been written, and the general catch
                            // shows the message.
                            cmd.Parameters.AddWithValue("@TH_ENTRYDATE", Convert.ToDateTime(dateINVOICE.Text));
                            // Today's date, without the time of day.
                            cmd.Parameters.AddWithValue("@TH_AddDate", DateTime.Today);
                            cmd.Parameters.AddWithValue("@TH_InwardInvoiceNo", txtREFERENCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_BillToId", txtCUSTOMERID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_BillToName", txtCUSTOMERNAME.Text.Trim());
                            // When chkSAB is checked, the bill-to party is also stored as the
                            // F-party and the consignee boxes are ignored. TH_VaraiPavti records
                            // the checkbox itself.
                            cmd.Parameters.AddWithValue("@TH_FPartyId", chkSAB.Checked == true?txtCUSTOMERID.Text.Trim():txtCONSIGNEEID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_FPartyName", chkSAB.Checked == true ? txtCUSTOMERNAME.Text.Trim() : txtCONSIGNEENAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_VaraiPavti", chkSAB.Checked);
                            cmd.Parameters.AddWithValue("@TH_VehicleNo", txtVEHICLENO.Text.Trim());
                            // The transport mode box fills the vehicle provider name column on
                            // each line row.
                            cmd.Parameters.AddWithValue("@TH_VehicleProviderName", txtTRANSPORTMODE.Text.Trim());
                            // pvtype is passed as the form field currently holds it. This handler
                            // never assigns it.
                            cmd.Parameters.AddWithValue("@TH_PType", pvtype);
                            // TH_SNO takes cell 1's displayed text, so the stored serial is
                            // whatever the grid shows, not the loop index i.
                            cmd.Parameters.AddWithValue("@TH_SNO", dgvITEM.Rows[i].Cells[1].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_PARTICULAR", dgvITEM.Rows[i].Cells[2].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_HSNSAC", dgvITEM.Rows[i].Cells[3].FormattedValue.ToString());
                            // Short name is always stored as an empty string.
                            cmd.Parameters.AddWithValue("@TH_SHORTNAME", "");
                            cmd.Parameters.AddWithValue("@TH_MRP", dgvITEM.Rows[i].Cells[4].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_RATE", dgvITEM.Rows[i].Cells[5].FormattedValue.ToString());
                            // Cell 6 is read twice per line: here as the stored quantity, and
                            // again as @imqoh for SP_MANAGEQOH. Both therefore receive the same
                            // displayed text.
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
                            // Cell 21 fills TH_TripType here and @PARTICULARTYPE for the stock
                            // procedure. On the ledger row, TH_TripType is the fixed text SALE
                            // instead.
                            cmd.Parameters.AddWithValue("@TH_TripType", dgvITEM.Rows[i].Cells[21].FormattedValue.ToString());
                            // Cell 22 is the highest index read. A grid with fewer than 23 columns
                            // makes this indexer throw ArgumentOutOfRangeException, which the
                            // general catch reports.
                            cmd.Parameters.AddWithValue("@TH_UOM", dgvITEM.Rows[i].Cells[22].FormattedValue.ToString());
                            // The form's round-off total is repeated on every line row, not split
                            // between them.
                            cmd.Parameters.AddWithValue("@TH_ROUNDOFF",txtROUNDOFF.Text.Trim());
                            // Every row written by this handler starts with status C. Only the
                            // Modify path's void changes a status, setting it to D, and its ledger
                            // update sets it back to C.
                            cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                            // buid goes to TH_Uid on inserted rows. The Modify ledger update
                            // writes it to TH_MUid instead, and the void writes it to TH_CUid.
                            cmd.Parameters.AddWithValue("@TH_Uid", buid);
                            // Each line row stores the ledger checkbox state at save time.
                            cmd.Parameters.AddWithValue("@TH_ISLEDGER", chkISLEDGER.Checked);
                            // The Modify path deletes by this SALE type, so line rows must keep
                            // it. The ledger row uses ARSALE so that delete leaves it alone.
                            cmd.Parameters.AddWithValue("@TH_Type", "SALE");
                            cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                            // SubFirm comes from cmbFIRM's current text at save time. The Modify
                            // delete, select, update and void all filter on this value together
                            // with Session and Firm.
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            // The connection is opened only for this insert and closed right
                            // after. If the insert throws, con stays open until the finally block
                            // closes it.
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            //MANAGE QUANTITY
                            cmd = new SqlCommand("SP_MANAGEQOH", con);
                            // The stock procedure runs once per line, right after that line's
                            // insert. If it fails on the third grid line, all three line rows are
                            // already inserted and the stock calls for the first two have already
                            // run.
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@Action", "1");
                            // The particular is passed to the procedure as its name text from cell
                            // 2, together with its type from cell 21.
                            cmd.Parameters.AddWithValue("@PARTICULARNAME", dgvITEM.Rows[i].Cells[2].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@imqoh", dgvITEM.Rows[i].Cells[6].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@PARTICULARTYPE", dgvITEM.Rows[i].Cells[21].FormattedValue.ToString());
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }

                        // One ledger row per invoice, not per line, written only when the ledger
                        // box is checked. Its amounts come from the form totals, not from the
                        // grid.
                        if (chkISLEDGER.Checked==true)
                        {
                            // The column list differs from the line insert. TH_ARRECEIPTNO, TH_DR,
                            // TH_CR and TH_IGSTAMT are set, while the grid fields, the F-party,
                            // the vehicle columns and TH_ISLEDGER are left out.
                            string query = "insert into PCSNP_TRIPHISTORY" +
                                           "(TH_Prefix,TH_No,TH_ARRECEIPTNO,TH_InwardInvoiceNo,TH_Date,TH_ENTRYDATE,TH_BillToId,TH_BillToName,TH_PType,TH_TAXAMT,TH_NONTAXAMT,TH_SGSTAMT,TH_CGSTAMT,TH_IGSTAMT,TH_ROUNDOFF,TH_AMOUNT,TH_DR,TH_CR,TH_TripType,TH_Type,TH_Remark,TH_THStatus,TH_AddDate,TH_UId,Session,SubFirm,Firm)" +
                                           "values(@TH_Prefix,@TH_No,@TH_ARRECEIPTNO,@TH_InwardInvoiceNo,@TH_Date,@TH_ENTRYDATE,@TH_BillToId,@TH_BillToName,@TH_PType,@TH_TAXAMT,@TH_NONTAXAMT,@TH_SGSTAMT,@TH_CGSTAMT,@TH_IGSTAMT,@TH_ROUNDOFF,@TH_AMOUNT,@TH_DR,@TH_CR,@TH_TripType,@TH_Type,@TH_Remark,@TH_THStatus,@TH_AddDate,@TH_UId,@Session,@SubFirm,@Firm)";
                            cmd = new SqlCommand(query, con);
                            cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                            cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                            // The invoice number is also stored as TH_ARReceiptNo. The Modify path
                            // finds, updates and voids this ledger row by that value.
                            cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtREFERENCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_InwardInvoiceNo", txtREFERENCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Date", Convert.ToDateTime(dateINVOICE.Text));
                            cmd.Parameters.AddWithValue("@TH_ENTRYDATE", Convert.ToDateTime(dateINVOICE.Text));
                            cmd.Parameters.AddWithValue("@TH_BillToId", txtCUSTOMERID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_BillToName", txtCUSTOMERNAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_PType", pvtype);
                            cmd.Parameters.AddWithValue("@TH_TAXAMT", txtTAXAMT.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_NONTAXAMT", txtNONTAXAMT.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_SGSTAMT", txtSGST.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_CGSTAMT", txtCGST.Text.Trim());
                            // IGST is stored only on the ledger row. The line inserts have SGST,
                            // CGST and cess columns but no IGST column.
                            cmd.Parameters.AddWithValue("@TH_IGSTAMT", txtIGST.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_ROUNDOFF", txtROUNDOFF.Text.Trim());
                            // TH_AMOUNT and TH_DR both receive the gross amount text, so a gross
                            // of 1180 is stored as 1180 in each column.
                            cmd.Parameters.AddWithValue("@TH_AMOUNT", txtGROSSAMOUNT.Text.Trim());
                            // Debit is the gross amount and credit is settamount, as held by the
                            // form at save time.
                            cmd.Parameters.AddWithValue("@TH_DR", txtGROSSAMOUNT.Text.Trim());
                            // settamount is passed as its own value rather than as text, so
                            // AddWithValue infers the parameter type from the field's type. It is
                            // 0 right after either reset.
                            cmd.Parameters.AddWithValue("@TH_CR", settamount);
                            // On the ledger row, TripType is fixed text rather than a grid cell
                            // value.
                            cmd.Parameters.AddWithValue("@TH_TripType", "SALE");
                            cmd.Parameters.AddWithValue("@TH_Type", "ARSALE");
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

                        // Shown only after every line insert, every stock call and the optional
                        // ledger insert have returned without an exception.
                        MessageBox.Show("SALE ENTRY SAVED SUCCESSFULLY");

                        #region PRINT
                        // Printing is offered before the reset below, while the entered values are
                        // still on the form.
                        if (MessageBox.Show("DO YOU WANT TO PRINT?", "PRINT", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // GETPRINT runs while the totals and settamount still hold this sale.
                            // If it throws, the reset below is skipped and the catch shows the
                            // message, even though the sale is already saved.
                            GETPRINT();
                        }
                        #endregion
                        // Reset to entry defaults: quantity 1, chkSAB and chkISLEDGER checked,
                        // statetype INTRA.
                        dgvCustomerList.DataSource = null;
                        dgvCustomerList.Visible = false;
                        dgvConsigneeList.DataSource = null;
                        dgvConsigneeList.Visible = false;
                        // All three lookup grids are unbound and hidden, so none reappears with
                        // the previous entry's matches.
                        dgvMaterialList.DataSource = null;
                        dgvMaterialList.Visible = false;
                        // With the lines cleared, the empty-grid check above blocks another save
                        // until new lines are added.
                        dgvITEM.Rows.Clear();
                        txtHSN.Text = ""; 
                        txtCUSTOMERID.Text = "";
                        txtCUSTOMERNAME.Text = "";
                        chkSAB.Checked = true;
                        txtCONSIGNEEID.Text = "";
                        txtCONSIGNEENAME.Text = "";
                        txtPARTICULAR.Text = "";
                        // particularuom is a form field, not a box. It is cleared along with
                        // txtPARTICULAR.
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
                        // settamount feeds TH_CR on the next ledger row, so zeroing it here keeps
                        // this sale's credit out of the next entry.
                        settamount = 0;
                        txtCUSTOMERID.Text = "";
                        txtREMARK.Text = "";
                        // With the invoice number cleared, a second click on Save stops at the
                        // first check instead of writing the same invoice again.
                        txtREFERENCENO.Text = ""; 
                        statetype = "INTRA"; 
                        txtTRANSPORTMODE.Text = "";
                        txtVEHICLENO.Text = "";
                        chkISLEDGER.Checked = true;
                        // BINDTAX and DEFPARTICULARBIND run only after the boxes are cleared and
                        // statetype is reset.
                        BINDTAX();
                        DEFPARTICULARBIND();
                        // Refreshes the bill series for the next entry only while New is selected.
                        if(rbtnNEW.Checked==true)
                        {
                            GETBILLSERIESBIND();
                        }
                        // Focus is left on cmbFIRM for the next entry.
                        cmbFIRM.Focus();
                    }
                    // Unlike New, this path calls no bill-series method before writing. The
                    // invoice number in txtREFERENCENO serves as the key of the sale already
                    // stored.
                    if (rbtnMODIFY.Checked == true)
                    {
                        //MANAGE QUANTITY
                        // The stock, the delete and the lines below run in one transaction, so if
                        // one of them throws, closing the connection rolls back and the old sale
                        // stays.
                        con.Open();
                        // con must be closed here, because calling Open on an open SqlConnection
                        // throws InvalidOperationException. The explicit Close calls earlier in
                        // the handler leave it closed.
                        SqlTransaction tran = con.BeginTransaction();
                        // Every command in this block is built with tran, because SqlClient
                        // refuses to run a command on a connection with a pending local
                        // transaction unless the command's Transaction is set.
                        cmd = new SqlCommand("SP_MANAGEBBMQOH", con, tran);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@Action", "1");
                        // SP_MANAGEBBMQOH receives the bill number, mname and the scope fields. It
                        // runs before the delete, while this invoice's old SALE rows are still in
                        // the table, and the per-line SP_MANAGEQOH calls follow later for the new
                        // lines.
                        cmd.Parameters.AddWithValue("@Bill_No", txtREFERENCENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@MachName", mname);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        cmd.ExecuteNonQuery();

                        //DELETE OLD DATA
                        string code = "delete from PCSNP_TRIPHISTORY where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                        // Only SALE rows are deleted. The ARSALE ledger row with the same TH_No
                        // survives and is handled after the commit.
                        cmd = new SqlCommand(code, con, tran);
                        cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_Type", "SALE");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        // If no SALE rows match, for example because cmbFIRM now shows a different
                        // sub-firm, the delete removes nothing and the inserts below still add a
                        // full set of lines.
                        cmd.ExecuteNonQuery();

                        // Rows are re-created rather than updated, so TH_AddDate on every line
                        // becomes the date of this modify.
                        for (int i = 0; i < dgvITEM.Rows.Count; i++)
                        {
                            // This insert has the same column list and cell mapping as the New
                            // path's line insert. A change to one must be repeated in the other
                            // for both paths to write identical rows.
                            string query = "insert into PCSNP_TRIPHISTORY" +
                                           "(TH_Prefix,TH_No,TH_Date,TH_ENTRYDATE,TH_AddDate,TH_InwardInvoiceNo,TH_BillToId,TH_BillToName,TH_FPartyId,TH_FPartyName,TH_VaraiPavti,TH_VehicleNo,TH_VehicleProviderName," +
                                           "TH_PType,TH_SNO,TH_PARTICULAR,TH_HSNSAC,TH_SHORTNAME,TH_MRP,TH_RATE,TH_QUANTITY,TH_DISCPER,TH_DISCAMT,TH_AMOUNT,TH_TAXCODE,TH_TAXPER,TH_TAXAMT," +
                                           "TH_NONTAXAMT,TH_TAX,TH_SGSTPER,TH_SGSTAMT,TH_CGSTPER,TH_CGSTAMT,TH_CESSPER,TH_CESSAMT,TH_TripType,TH_UOM,TH_ROUNDOFF,TH_THStatus,TH_Uid,TH_ISLEDGER,TH_Type,TH_Remark,Session,SubFirm,Firm)" +
                                           "values(@TH_Prefix,@TH_No,@TH_Date,@TH_ENTRYDATE,@TH_AddDate,@TH_InwardInvoiceNo,@TH_BillToId,@TH_BillToName,@TH_FPartyId,@TH_FPartyName,@TH_VaraiPavti,@TH_VehicleNo,@TH_VehicleProviderName," +
                                           "@TH_PType,@TH_SNO,@TH_PARTICULAR,@TH_HSNSAC,@TH_SHORTNAME,@TH_MRP,@TH_RATE,@TH_QUANTITY,@TH_DISCPER,@TH_DISCAMT,@TH_AMOUNT,@TH_TAXCODE,@TH_TAXPER,@TH_TAXAMT," +
                                           "@TH_NONTAXAMT,@TH_TAX,@TH_SGSTPER,@TH_SGSTAMT,@TH_CGSTPER,@TH_CGSTAMT,@TH_CESSPER,@TH_CESSAMT,@TH_TripType,@TH_UOM,@TH_ROUNDOFF,@TH_THStatus,@TH_Uid,@TH_ISLEDGER,@TH_Type,@TH_Remark,@Session,@SubFirm,@Firm)";
                            cmd = new SqlCommand(query, con, tran);
                            // seriesprefix is not re-read in this path. The re-created rows take
                            // whatever prefix the form currently holds.
                            cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                            cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                            // The date is parsed again for each row. A bad date fails on the first
                            // row after the bill-level stock call and the delete have run, but
                            // before the commit.
                            cmd.Parameters.AddWithValue("@TH_Date", Convert.ToDateTime(dateINVOICE.Text));
                            cmd.Parameters.AddWithValue("@TH_ENTRYDATE", Convert.ToDateTime(dateINVOICE.Text));
                            cmd.Parameters.AddWithValue("@TH_AddDate", DateTime.Today);
                            cmd.Parameters.AddWithValue("@TH_InwardInvoiceNo", txtREFERENCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_BillToId", txtCUSTOMERID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_BillToName", txtCUSTOMERNAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_FPartyId", chkSAB.Checked == true ? txtCUSTOMERID.Text.Trim() : txtCONSIGNEEID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_FPartyName", chkSAB.Checked == true ? txtCUSTOMERNAME.Text.Trim() : txtCONSIGNEENAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_VaraiPavti", chkSAB.Checked);
                            cmd.Parameters.AddWithValue("@TH_VehicleNo", txtVEHICLENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_VehicleProviderName", txtTRANSPORTMODE.Text.Trim());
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
                            cmd.Parameters.AddWithValue("@TH_Type", "SALE");
                            cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            // As in the New path, the insert and the stock call alternate for each
                            // line, but here both run on the open transaction without reopening
                            // con.
                            cmd.ExecuteNonQuery();

                            //MANAGE QUANTITY
                            cmd = new SqlCommand("SP_MANAGEQOH", con, tran);
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@Action", "1");
                            cmd.Parameters.AddWithValue("@PARTICULARNAME", dgvITEM.Rows[i].Cells[2].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@imqoh", dgvITEM.Rows[i].Cells[6].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@PARTICULARTYPE", dgvITEM.Rows[i].Cells[21].FormattedValue.ToString());
                            cmd.ExecuteNonQuery();
                        }
                        // The commit makes the bill stock call, the delete, the new lines and
                        // their stock calls permanent together. The ledger steps below run outside
                        // the transaction, each on a fresh open of con.
                        tran.Commit();
                        con.Close();
                        // This branch and the one that tests for false cover the two states of the
                        // same checkbox, so exactly one of them runs. Because both come after the
                        // commit, a failure in either leaves the re-created lines saved while the
                        // ledger row keeps its old values.
                        if (chkISLEDGER.Checked == true)
                        {
                            #region I
                            // Checks whether an ARSALE row already exists for this invoice. That
                            // decides between updating it and inserting a new one.
                            con.Open();
                            // The match is on TH_ARReceiptNo with type ARSALE, not on TH_No. The
                            // line inserts leave TH_ARReceiptNo out of their column list.
                            code = "select TH_ARReceiptNo from PCSNP_TRIPHISTORY where TH_ARReceiptNo=@TH_ARReceiptNo and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                            cmd = new SqlCommand(code, con);
                            cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtREFERENCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Type", "ARSALE");
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            // Only whether any row came back is used. The returned receipt number
                            // itself is never read.
                            SqlDataReader sdr = cmd.ExecuteReader();
                            // HasRows is read while the connection is still open. The con.Close
                            // just below also ends the reader, and the later update or insert
                            // cannot run on this connection while a reader is open.
                            bool isRow = sdr != null && sdr.HasRows;
                            con.Close();
                            #endregion
                            // The update below filters on the same columns as this select, so
                            // every matching ARSALE row is updated, not just one.
                            if (isRow == true)
                            {
                                // TH_Prefix and TH_AddDate keep their first values. Status goes
                                // back to C, ModifyDate gets today's date and MUid records who
                                // changed it.
                                string query = "update PCSNP_TRIPHISTORY set TH_No=@TH_No,TH_InwardInvoiceNo=@TH_InwardInvoiceNo,TH_Date=@TH_Date,TH_ENTRYDATE=@TH_ENTRYDATE,TH_BillToId=@TH_BillToId,TH_BillToName=@TH_BillToName,TH_PType=@TH_PType,TH_TAXAMT=@TH_TAXAMT,TH_NONTAXAMT=@TH_NONTAXAMT,TH_SGSTAMT=@TH_SGSTAMT,TH_CGSTAMT=@TH_CGSTAMT,TH_IGSTAMT=@TH_IGSTAMT,TH_ROUNDOFF=@TH_ROUNDOFF,TH_AMOUNT=@TH_AMOUNT,TH_DR=@TH_DR,TH_CR=@TH_CR,TH_TripType=@TH_TripType,TH_Type=@TH_Type,TH_Remark=@TH_Remark,TH_THStatus=@TH_THStatus,TH_ModifyDate=@TH_ModifyDate,TH_MUid=@TH_MUid where TH_ARReceiptNo=@TH_ARReceiptNo and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                                cmd = new SqlCommand(query, con);
                                // TH_No is set to the same number that TH_ARReceiptNo is matched
                                // by, so it changes only if the two columns had held different
                                // values.
                                cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_InwardInvoiceNo", txtREFERENCENO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_Date", Convert.ToDateTime(dateINVOICE.Text));
                                cmd.Parameters.AddWithValue("@TH_ENTRYDATE", Convert.ToDateTime(dateINVOICE.Text));
                                cmd.Parameters.AddWithValue("@TH_BillToId", txtCUSTOMERID.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_BillToName", txtCUSTOMERNAME.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_PType", pvtype);
                                cmd.Parameters.AddWithValue("@TH_TAXAMT", txtTAXAMT.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_NONTAXAMT", txtNONTAXAMT.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_SGSTAMT", txtSGST.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_CGSTAMT", txtCGST.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_IGSTAMT", txtIGST.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_ROUNDOFF", txtROUNDOFF.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_AMOUNT", txtGROSSAMOUNT.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_DR", txtGROSSAMOUNT.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_CR", settamount);
                                cmd.Parameters.AddWithValue("@TH_TripType", "SALE");
                                cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                                // ModifyDate and MUid are set only on this update. An inserted
                                // ledger row gets AddDate and Uid instead.
                                cmd.Parameters.AddWithValue("@TH_ModifyDate", DateTime.Today);
                                cmd.Parameters.AddWithValue("@TH_MUid", buid);
                                cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtREFERENCENO.Text.Trim());
                                // @TH_Type appears in both the SET and the WHERE clause, so the
                                // single value ARSALE both selects the row and keeps its type.
                                cmd.Parameters.AddWithValue("@TH_Type", "ARSALE");
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", organization);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                            else
                            {
                                // Reached when no ARSALE row exists yet, for example when the sale
                                // was first saved with the ledger box unchecked.
                                string query = "insert into PCSNP_TRIPHISTORY" +
                                               "(TH_Prefix,TH_No,TH_ARRECEIPTNO,TH_InwardInvoiceNo,TH_Date,TH_ENTRYDATE,TH_BillToId,TH_BillToName,TH_PType,TH_TAXAMT,TH_NONTAXAMT,TH_SGSTAMT,TH_CGSTAMT,TH_IGSTAMT,TH_ROUNDOFF,TH_AMOUNT,TH_DR,TH_CR,TH_TripType,TH_Type,TH_Remark,TH_THStatus,TH_AddDate,TH_UId,Session,SubFirm,Firm)" +
                                               "values(@TH_Prefix,@TH_No,@TH_ARRECEIPTNO,@TH_InwardInvoiceNo,@TH_Date,@TH_ENTRYDATE,@TH_BillToId,@TH_BillToName,@TH_PType,@TH_TAXAMT,@TH_NONTAXAMT,@TH_SGSTAMT,@TH_CGSTAMT,@TH_IGSTAMT,@TH_ROUNDOFF,@TH_AMOUNT,@TH_DR,@TH_CR,@TH_TripType,@TH_Type,@TH_Remark,@TH_THStatus,@TH_AddDate,@TH_UId,@Session,@SubFirm,@Firm)";
                                // This insert matches the New path's ledger insert field for
                                // field, so the row looks like one written on a first save with
                                // the ledger box checked.
                                cmd = new SqlCommand(query, con);
                                cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                                cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtREFERENCENO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_InwardInvoiceNo", txtREFERENCENO.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_Date", Convert.ToDateTime(dateINVOICE.Text));
                                cmd.Parameters.AddWithValue("@TH_ENTRYDATE", Convert.ToDateTime(dateINVOICE.Text));
                                cmd.Parameters.AddWithValue("@TH_BillToId", txtCUSTOMERID.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_BillToName", txtCUSTOMERNAME.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_PType", pvtype);
                                cmd.Parameters.AddWithValue("@TH_TAXAMT", txtTAXAMT.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_NONTAXAMT", txtNONTAXAMT.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_SGSTAMT", txtSGST.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_CGSTAMT", txtCGST.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_IGSTAMT", txtIGST.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_ROUNDOFF", txtROUNDOFF.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_AMOUNT", txtGROSSAMOUNT.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_DR", txtGROSSAMOUNT.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_CR", settamount);
                                cmd.Parameters.AddWithValue("@TH_TripType", "SALE");
                                cmd.Parameters.AddWithValue("@TH_Type", "ARSALE");
                                cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                                cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                                // TH_AddDate becomes today, the day of this modify, because this
                                // row is newly created here.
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
                        if (chkISLEDGER.Checked == false)
                        {
                            // This voids the ledger entry by setting status D rather than deleting
                            // it. The match is on TH_ARReceiptNo with no TH_Type filter, so any
                            // row carrying this receipt number is voided. A later save with the
                            // ledger box checked finds the row through the query below and sets it
                            // back to C.
                            string query = "update PCSNP_TRIPHISTORY set TH_THStatus=@TH_THStatus,TH_CUid=@TH_CUid where TH_ARReceiptNo=@TH_ARReceiptNo and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                            // If no row carries this receipt number, the update affects nothing
                            // and raises no error, so unchecking the box on a sale without a
                            // ledger row is harmless.
                            cmd = new SqlCommand(query, con);
                            cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                            // On a void, the user is stored in TH_CUid, a separate column from the
                            // TH_MUid that the ledger update writes.
                            cmd.Parameters.AddWithValue("@TH_CUid", buid);
                            cmd.Parameters.AddWithValue("@TH_ARReceiptNo", txtREFERENCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }

                        // Reached after the commit and whichever ledger branch ran. An exception
                        // in a ledger step skips this message, the print offer and the reset.
                        MessageBox.Show("SALE ENTRY UPDATED SUCCESSFULLY");

                        #region PRINT
                        if (MessageBox.Show("DO YOU WANT TO PRINT?", "PRINT", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // Printing happens while the modified values are still on the form,
                            // before the reset below.
                            GETPRINT();
                        }
                        #endregion
                        // The reset below uses the same defaults as the New block's reset.
                        dgvCustomerList.DataSource = null;
                        dgvCustomerList.Visible = false;
                        dgvConsigneeList.DataSource = null;
                        dgvConsigneeList.Visible = false;
                        dgvMaterialList.DataSource = null;
                        dgvMaterialList.Visible = false;
                        // A bound DataGridView rejects Rows.Clear, so the grid is unbound first.
                        // The New branch calls only Rows.Clear.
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
                        txtTOTQTY.Text = "";
                        txtTAXAMT.Text = "";
                        txtNONTAXAMT.Text = "";
                        txtSGST.Text = "";
                        txtCGST.Text = "";
                        txtIGST.Text = "";
                        txtROUNDOFF.Text = "";
                        txtGROSSAMOUNT.Text = "";
                        // settamount is cleared here after a modify, before the form takes the
                        // next entry.
                        settamount = 0;
                        // With the invoice number cleared, a second click on Save stops at the
                        // first check instead of repeating this modify.
                        txtREFERENCENO.Text = "";
                        txtCUSTOMERID.Text = "";
                        txtREMARK.Text = "";
                        statetype = "INTRA";
                        txtTRANSPORTMODE.Text = "";
                        txtVEHICLENO.Text = "";
                        chkISLEDGER.Checked = true;
                        BINDTAX();
                        DEFPARTICULARBIND();
                        // Inside the Modify block, this refresh runs only if rbtnNEW is checked at
                        // this point.
                        if (rbtnNEW.Checked == true)
                        {
                            GETBILLSERIESBIND();
                        }
                        cmbFIRM.Focus();
                    }
                }
            }
            catch(SqlException SQLEXP)
            {
                // SqlException is caught before the general Exception, so database errors land
                // here first. Both handlers only show the message and roll back nothing that was
                // already committed or written outside the transaction.
                MessageBox.Show(SQLEXP.Message);
            }
            catch(Exception EXP)
            {
                // Any other exception, such as a FormatException from a bad date or one thrown by
                // a helper or by GETPRINT, shows its message here. If the reset had not started,
                // the form keeps the entered values for another try.
                MessageBox.Show(EXP.Message);   
            }
            finally
            {
                // Closing an already closed SqlConnection does nothing, so this is harmless after
                // the explicit closes above.
                con.Close();
            }
        }
    }
}
