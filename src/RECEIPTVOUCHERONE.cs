/*
 * Records a single receipt or payment voucher. Load reads the session and organization from the
 * owning LOGIN form, binds the firm, party, bank and mode lists, then RESET clears the boxes and
 * GETSERIES previews the next voucher number. Save checks the party, the bank (unless the mode is
 * CASH) and a positive amount. It then takes the number through TAKESERIES, falling back to the
 * typed number, and writes one trip-history row, plus one settlement row when a bank is chosen.
 * The fields con, da and cmd are reused by every step, and each step opens and closes con around
 * its own call.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    /// <summary>
    /// Receipt voucher: money from a party into a bank or cash. It writes the party's RECEIPT row of
    /// the trip history (TH_CR, read by the day book and the party ledgers) and, for a bank, the
    /// RECEIPT row of the settlement table (read by the bank ledger). PAYMENTVOUCHERONE/TWO derive
    /// from it with vouchertype PAYMENT (TH_DR), RECEIPTVOUCHERTWO with another layout.
    /// </summary>
    public partial class RECEIPTVOUCHERONE : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        SqlCommand cmd;
        DataSet ds;
        /// <summary>
        /// Filled by DATA; userid is written as TH_Uid of each saved row, so DATA has to be called
        /// before a save.
        /// </summary>
        string userid, password, usertype;
        /// <summary>
        /// session and organization come from the LOGIN owner at Load; seriesprefix is set by
        /// TAKESERIES and saved as TH_Prefix.
        /// </summary>
        string session, organization, seriesprefix;
        // RECEIPT or PAYMENT, and the PCSNP_TRANSACTION series ("Receipt" / "Payment") numbering it
        protected string vouchertype = "RECEIPT", series = "Receipt";

        public RECEIPTVOUCHERONE()
        {
            // CreateConnection has to run first so that dlac.SqlCon carries the connection string
            // the form's own con is built from.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Hands the logged-in user's id, password and type to the form.
        /// </summary>
        public void DATA(string uid, string pwd, string type)
        {
            userid = uid;
            password = pwd;
            usertype = type;
        }

        private void RECEIPTVOUCHERONE_Load(object sender, EventArgs e)
        {
            // The form must be shown with a LOGIN form as Owner: another owner type makes the cast
            // throw, and no owner leaves f null. No try block catches either case here.
            LOGIN f = (LOGIN)this.Owner;
            session = f.label13.Text;
            // Takes the owner's title text after "->"; a title "LOGIN->ABC" gives "ABC". A title
            // without "->" gives IndexOf -1, so the result is the text from its second character.
            organization = f.Text.Substring(f.Text.IndexOf("->") + 2);
            Text = Text + "->" + organization;
            BIND(cmbFIRM, "select Organization_Name from PCSNP_FIRM", "Organization_Name", "Organization_Name");
            // Selects the firm whose name equals the organization, or -1 if none matches. A
            // changed index raises SelectedIndexChanged, which runs GETSERIES for that sub-firm.
            cmbFIRM.SelectedIndex = cmbFIRM.FindStringExact(organization);
            // parties and other ledgers; banks are what the money goes into or comes out of
            BIND(cmbPARTY, "select PartyId,PartyName from PCSNP_PARTYMASTER where isnull(PartyForm,'')<>'BankMaster' and isnull(Status,'')<>'InActive' order by PartyName", "PartyName", "PartyId");
            // A bank's PartyId is the combo value and is saved as SETTBANKID.
            BIND(cmbBANK, "select PartyId,PartyName from PCSNP_PARTYMASTER where PartyForm='BankMaster' order by PartyName", "PartyName", "PartyId");
            // The modes are listed in SettlementId order; RESET selects the first one.
            BIND(cmbMODE, "select SettlementMode from PCSNP_SETTLEMENTMODE order by SettlementId", "SettlementMode", "SettlementMode");
            // Runs after the lists are bound because it sets their selected indexes.
            RESET();
        }

        /// <summary>
        /// Fills a DataSet table named LIST and binds it. DisplayMember and ValueMember are set
        /// before DataSource so the binding uses them at once. On an error, a message is shown and
        /// the combo keeps its old items; the finally closes con.
        /// </summary>
        private void BIND(ComboBox cmb, string query, string display, string value)
        {
            try
            {
                da = new SqlDataAdapter(query, con);
                ds = new DataSet();
                da.Fill(ds, "LIST");
                cmb.DisplayMember = display;
                cmb.ValueMember = value;
                cmb.DataSource = ds.Tables["LIST"];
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
        /// Shows the next number of the series without taking it; TAKESERIES takes it at save. A
        /// manual series (Ref_Auto other than 1) leaves the box empty for typing.
        /// </summary>
        private void GETSERIES()
        {
            try
            {
                da = new SqlDataAdapter("select Prefix,Reference_No,Ref_Auto from PCSNP_TRANSACTION where Transaction_Description=@Transaction_Description and SubFirm=@SubFirm and Firm=@Firm and (Session=@Session or LTrnType=@LTrnType)", con);
                da.SelectCommand.Parameters.AddWithValue("@Transaction_Description", series);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@LTrnType", "All");
                DataTable dtSERIES = new DataTable();
                da.Fill(dtSERIES);
                // The box is cleared and made editable first, so a missing row or a manual series
                // leaves it open for typing.
                txtVOUCHERNO.Text = "";
                txtVOUCHERNO.ReadOnly = false;
                // Only the first row returned is used, and only Ref_Auto "1" fills and locks the
                // box: a prefix "R-" with Reference_No 12 shows "R-12" read-only.
                if (dtSERIES.Rows.Count > 0 && dtSERIES.Rows[0]["Ref_Auto"].ToString() == "1")
                {
                    txtVOUCHERNO.Text = dtSERIES.Rows[0]["Prefix"].ToString() + dtSERIES.Rows[0]["Reference_No"].ToString();
                    txtVOUCHERNO.ReadOnly = true;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        // takes the next number of the series (prefix + number), or "" for a manual series
        private string TAKESERIES()
        {
            // GETCURRBILLSERIES gets the same description, session, sub-firm and firm as the
            // GETSERIES lookup and returns the prefix and number through the two output
            // parameters.
            cmd = new SqlCommand("GETCURRBILLSERIES", con);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.AddWithValue("@Transaction_Description", series);
            cmd.Parameters.AddWithValue("@Session", session);
            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
            cmd.Parameters.AddWithValue("@Firm", organization);
            cmd.Parameters.Add("@CurrPrefix", SqlDbType.VarChar, 30).Direction = ParameterDirection.Output;
            cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30).Direction = ParameterDirection.Output;
            // Opened only around the call. If it throws, Close here is skipped, but
            // btnSAVE_Click's finally closes con.
            con.Open();
            cmd.ExecuteNonQuery();
            con.Close();
            // An output left as DBNull turns into "" with ToString. seriesprefix is set even when
            // the number is empty, and it is still saved as TH_Prefix.
            seriesprefix = cmd.Parameters["@CurrPrefix"].Value.ToString();
            string no = cmd.Parameters["@CurrNo"].Value.ToString();
            // A prefix "R-" and a number "13" give "R-13"; an empty number gives "" so the caller
            // uses the typed voucher number.
            return no == "" ? "" : seriesprefix + no;
        }

        private void RESET()
        {
            cmbPARTY.SelectedIndex = -1;
            cmbBANK.SelectedIndex = -1;
            // Selects the first mode, or -1 when the mode list is empty.
            cmbMODE.SelectedIndex = cmbMODE.Items.Count > 0 ? 0 : -1;
            dateVOUCHER.Value = DateTime.Now;
            dateCHEQUE.Value = DateTime.Now;
            txtCHEQUENO.Text = "";
            txtAMOUNT.Text = "";
            txtREMARK.Text = "";
            // Refreshes the number preview, so after a save the box shows the number that follows.
            GETSERIES();
            ActiveControl = cmbPARTY;
        }

        private void btnSAVE_Click(object sender, EventArgs e)
        {
            decimal amount;
            // The checks run in order; the first one that fails shows its message, focuses its box
            // and saves nothing.
            if (cmbPARTY.SelectedIndex < 0)
            {
                MessageBox.Show("SELECT THE PARTY");
                cmbPARTY.Focus();
            }
            else if (cmbBANK.SelectedIndex < 0 && cmbMODE.Text.Trim() != "CASH")
            {
                // only cash can be received or paid without a bank
                MessageBox.Show("SELECT THE BANK");
                cmbBANK.Focus();
            }
            else if (!decimal.TryParse(txtAMOUNT.Text.Trim(), out amount) || amount <= 0)
            {
                MessageBox.Show("ENTER A VALID AMOUNT");
                txtAMOUNT.Focus();
            }
            else
            {
                try
                {
                    // The series number is taken only after every check has passed.
                    string refno = TAKESERIES();
                    if (refno == "")
                    {
                        // For a manual series, the typed number is saved as it stands.
                        refno = txtVOUCHERNO.Text.Trim();
                    }
                    // the day-book head: the bank's name, or CASH
                    string head = cmbBANK.SelectedIndex < 0 ? "CASH" : cmbBANK.Text.Trim();
                    // The voucher number goes into both TH_No and TH_ARReceiptNo. TH_Date and
                    // TH_ENTRYDATE get the voucher date, and TH_AddDate gets today's date.
                    cmd = new SqlCommand("insert into PCSNP_TRIPHISTORY(TH_Prefix,TH_No,TH_ARReceiptNo,TH_Date,TH_ENTRYDATE,TH_AddDate,TH_BillToId,TH_BillToName,TH_AMOUNT,TH_DR,TH_CR,TH_TripType,TH_Type,TH_Remark,TH_THStatus,TH_Uid,Session,SubFirm,Firm)" +
                        "values(@TH_Prefix,@TH_No,@TH_ARReceiptNo,@TH_Date,@TH_ENTRYDATE,@TH_AddDate,@TH_BillToId,@TH_BillToName,@TH_AMOUNT,@TH_DR,@TH_CR,@TH_TripType,@TH_Type,@TH_Remark,@TH_THStatus,@TH_Uid,@Session,@SubFirm,@Firm)", con);
                    cmd.Parameters.AddWithValue("@TH_Prefix", seriesprefix);
                    cmd.Parameters.AddWithValue("@TH_No", refno);
                    cmd.Parameters.AddWithValue("@TH_ARReceiptNo", refno);
                    cmd.Parameters.AddWithValue("@TH_Date", dateVOUCHER.Value.Date);
                    cmd.Parameters.AddWithValue("@TH_ENTRYDATE", dateVOUCHER.Value.Date);
                    cmd.Parameters.AddWithValue("@TH_AddDate", DateTime.Now.Date);
                    // SelectedValue is the PartyId because PartyId is the ValueMember BIND set.
                    cmd.Parameters.AddWithValue("@TH_BillToId", cmbPARTY.SelectedValue.ToString());
                    cmd.Parameters.AddWithValue("@TH_BillToName", cmbPARTY.Text.Trim());
                    cmd.Parameters.AddWithValue("@TH_AMOUNT", amount);
                    // a receipt credits the party, a payment debits it
                    cmd.Parameters.AddWithValue("@TH_DR", vouchertype == "PAYMENT" ? amount : 0);
                    cmd.Parameters.AddWithValue("@TH_CR", vouchertype == "RECEIPT" ? amount : 0);
                    // TH_TripType holds the day-book head, which is the bank name or CASH.
                    cmd.Parameters.AddWithValue("@TH_TripType", head);
                    cmd.Parameters.AddWithValue("@TH_Type", vouchertype);
                    cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                    // Saved rows are marked with status "C".
                    cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                    cmd.Parameters.AddWithValue("@TH_Uid", userid);
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", organization);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    // A voucher without a bank writes only the trip-history row. A chosen bank
                    // writes this settlement row whatever the mode is.
                    if (cmbBANK.SelectedIndex >= 0)
                    {
                        // The to-bank columns are written as empty strings. No SubFirm column is
                        // set; the row carries only the session and firm.
                        cmd = new SqlCommand("insert into PCSNP_SETTBILLMASTER(SETTBANKID,SETTBANKNAME,SETTOBANKID,SETTOBANKNAME,SETTDBTYPE,SETTDBHEAD,SETTFORM,SETTBILLNO,SETTBILLPVID,SETTBILLDATE,SETTBILLMODE,SETTBILLAMOUNT,SETTCHEQUE,SETTCHEQUEDATE,SETTPAYMENTDATE,SETTREMARK,SETTBILLSTATUS,Session,Firm)" +
                            "values(@SETTBANKID,@SETTBANKNAME,'','',@SETTDBTYPE,@SETTDBHEAD,@SETTFORM,@SETTBILLNO,@SETTBILLPVID,@SETTBILLDATE,@SETTBILLMODE,@SETTBILLAMOUNT,@SETTCHEQUE,@SETTCHEQUEDATE,@SETTPAYMENTDATE,@SETTREMARK,@SETTBILLSTATUS,@Session,@Firm)", con);
                        cmd.Parameters.AddWithValue("@SETTBANKID", cmbBANK.SelectedValue.ToString());
                        cmd.Parameters.AddWithValue("@SETTBANKNAME", cmbBANK.Text.Trim());
                        cmd.Parameters.AddWithValue("@SETTDBTYPE", vouchertype);
                        cmd.Parameters.AddWithValue("@SETTDBHEAD", head);
                        // Gives "RECEIPT VOUCHER" or "PAYMENT VOUCHER", following vouchertype.
                        cmd.Parameters.AddWithValue("@SETTFORM", vouchertype + " VOUCHER");
                        cmd.Parameters.AddWithValue("@SETTBILLNO", refno);
                        // The party's id is stored as the bill's PVID, which links the settlement
                        // row to the party.
                        cmd.Parameters.AddWithValue("@SETTBILLPVID", cmbPARTY.SelectedValue.ToString());
                        cmd.Parameters.AddWithValue("@SETTBILLDATE", dateVOUCHER.Value.Date);
                        cmd.Parameters.AddWithValue("@SETTBILLMODE", cmbMODE.Text.Trim());
                        cmd.Parameters.AddWithValue("@SETTBILLAMOUNT", amount);
                        cmd.Parameters.AddWithValue("@SETTCHEQUE", txtCHEQUENO.Text.Trim());
                        // The cheque number and date are saved as entered, whatever the mode.
                        cmd.Parameters.AddWithValue("@SETTCHEQUEDATE", dateCHEQUE.Value.Date);
                        cmd.Parameters.AddWithValue("@SETTPAYMENTDATE", dateVOUCHER.Value.Date);
                        cmd.Parameters.AddWithValue("@SETTREMARK", txtREMARK.Text.Trim());
                        cmd.Parameters.AddWithValue("@SETTBILLSTATUS", "ACTIVE");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }
                    MessageBox.Show(vouchertype + " " + refno + " SAVED SUCCESSFULLY");
                    // Runs only after both inserts succeed. On an error the message is shown and
                    // the entries stay in the boxes for another try.
                    RESET();
                }
                catch (SqlException ex)
                {
                    MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    con.Close();
                }
            }
        }

        private void cmbFIRM_SelectedIndexChanged(object sender, EventArgs e)
        {
            // the series is kept per sub-firm
            GETSERIES();
        }

        private void toolStripNew_Click(object sender, EventArgs e)
        {
            // Clears the entry without saving anything and previews the number again.
            RESET();
        }

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            // Closes the form only when the user confirms with OK.
            if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                Close();
            }
        }

        private void RECEIPTVOUCHERONE_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see keys first. Enter moves to the next tab stop (wrapping
            // to the first) and is suppressed, except on a button, where Enter still clicks it.
            if (e.KeyCode == Keys.Return && !(ActiveControl is Button))
            {
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Escape goes through the same close confirmation as the close button.
                btnCLOSE_Click(sender, e);
            }
        }
    }
}
