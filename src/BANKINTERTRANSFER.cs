/*
 * Records a transfer of money from one bank ledger to another as a single row in
 * PCSNP_SETTBILLMASTER. Load reads the session and firm from the owning LOGIN form, fills both
 * bank lists and the settlement-mode list, then clears the inputs through RESET. Save checks the
 * two banks and the amount, inserts the row with the session and firm stamped on it, and resets
 * only when the insert succeeds, so a failed save keeps what was typed. Enter walks through the
 * controls, and Escape asks before closing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    /// <summary>
    /// Transfer between two banks: one settlement row paid out of the first bank (SETTBANKID) into
    /// the second (SETTOBANKID), which the bank ledger reads on both sides.
    /// </summary>
    public partial class BANKINTERTRANSFER : Form
    {
        /// <summary>
        /// Built from the DataLAccess connection string; Fill opens and closes it on its own, while
        /// the save opens it by hand.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        SqlCommand cmd;
        DataSet ds;
        string session, organization;

        public BANKINTERTRANSFER()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void BANKINTERTRANSFER_Load(object sender, EventArgs e)
        {
            // Owner must be a LOGIN form: any other owner fails the cast, and a missing owner
            // fails on the next line.
            LOGIN f = (LOGIN)this.Owner;
            session = f.label13.Text;
            // Keeps the text after the first "->" in the login title, so "MENU->FIRM1" gives
            // "FIRM1"; without "->" the index is -1 and only the first character is dropped.
            organization = f.Text.Substring(f.Text.IndexOf("->") + 2);
            Text = "INTER TRANSFER(BANK)->" + organization;
            try
            {
                da = new SqlDataAdapter("select PartyId,PartyName from PCSNP_PARTYMASTER where PartyForm='BankMaster' order by PartyName", con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_PARTYMASTER");
                cmbFROMBANK.DisplayMember = "PartyName";
                cmbFROMBANK.ValueMember = "PartyId";
                cmbFROMBANK.DataSource = ds.Tables["PCSNP_PARTYMASTER"];
                // a copy, so that the two lists keep their own selection
                cmbTOBANK.DisplayMember = "PartyName";
                cmbTOBANK.ValueMember = "PartyId";
                cmbTOBANK.DataSource = ds.Tables["PCSNP_PARTYMASTER"].Copy();
                // Both tables go into the one DataSet; the mode list binds only DisplayMember, so
                // the mode saved later is the shown text.
                da = new SqlDataAdapter("select SettlementMode from PCSNP_SETTLEMENTMODE order by SettlementId", con);
                da.Fill(ds, "PCSNP_SETTLEMENTMODE");
                cmbMODE.DisplayMember = "SettlementMode";
                cmbMODE.DataSource = ds.Tables["PCSNP_SETTLEMENTMODE"];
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
            // Runs even when loading failed, leaving the lists empty with nothing selected.
            RESET();
        }

        private void RESET()
        {
            cmbFROMBANK.SelectedIndex = -1;
            cmbTOBANK.SelectedIndex = -1;
            // Picks the first mode when the list has any, which is the lowest SettlementId by the
            // load query.
            cmbMODE.SelectedIndex = cmbMODE.Items.Count > 0 ? 0 : -1;
            dateTRANSFER.Value = DateTime.Now;
            dateCHEQUE.Value = DateTime.Now;
            txtCHEQUENO.Text = "";
            txtAMOUNT.Text = "";
            txtREMARK.Text = "";
            ActiveControl = cmbFROMBANK;
        }

        private void btnSAVE_Click(object sender, EventArgs e)
        {
            decimal amount;
            // Checks run in order and stop at the first failure: both banks chosen, then two
            // different ids, then an amount above zero.
            if (cmbFROMBANK.SelectedIndex < 0 || cmbTOBANK.SelectedIndex < 0)
            {
                MessageBox.Show("SELECT BOTH BANKS");
            }
            else if (cmbFROMBANK.SelectedValue.ToString() == cmbTOBANK.SelectedValue.ToString())
            {
                MessageBox.Show("SELECT TWO DIFFERENT BANKS");
                cmbTOBANK.Focus();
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
                    // SETTBILLNO and SETTBILLPVID are written as empty strings; the row carries
                    // both bank ids so the ledger can find it from either side.
                    cmd = new SqlCommand("insert into PCSNP_SETTBILLMASTER(SETTBANKID,SETTBANKNAME,SETTOBANKID,SETTOBANKNAME,SETTDBTYPE,SETTDBHEAD,SETTFORM,SETTBILLNO,SETTBILLPVID,SETTBILLDATE,SETTBILLMODE,SETTBILLAMOUNT,SETTCHEQUE,SETTCHEQUEDATE,SETTPAYMENTDATE,SETTREMARK,SETTBILLSTATUS,Session,Firm)" +
                        "values(@SETTBANKID,@SETTBANKNAME,@SETTOBANKID,@SETTOBANKNAME,@SETTDBTYPE,@SETTDBHEAD,@SETTFORM,'','',@SETTBILLDATE,@SETTBILLMODE,@SETTBILLAMOUNT,@SETTCHEQUE,@SETTCHEQUEDATE,@SETTPAYMENTDATE,@SETTREMARK,@SETTBILLSTATUS,@Session,@Firm)", con);
                    cmd.Parameters.AddWithValue("@SETTBANKID", cmbFROMBANK.SelectedValue.ToString());
                    cmd.Parameters.AddWithValue("@SETTBANKNAME", cmbFROMBANK.Text.Trim());
                    cmd.Parameters.AddWithValue("@SETTOBANKID", cmbTOBANK.SelectedValue.ToString());
                    cmd.Parameters.AddWithValue("@SETTOBANKNAME", cmbTOBANK.Text.Trim());
                    // paid out of the first bank; the ledger counts it as received by the second
                    cmd.Parameters.AddWithValue("@SETTDBTYPE", "PAYMENT");
                    cmd.Parameters.AddWithValue("@SETTDBHEAD", "BANK TRANSFER");
                    cmd.Parameters.AddWithValue("@SETTFORM", "INTER TRANSFER(BANK)");
                    // The transfer date fills both the bill date and the payment date; .Date drops
                    // the time the picker took from DateTime.Now.
                    cmd.Parameters.AddWithValue("@SETTBILLDATE", dateTRANSFER.Value.Date);
                    cmd.Parameters.AddWithValue("@SETTBILLMODE", cmbMODE.Text.Trim());
                    cmd.Parameters.AddWithValue("@SETTBILLAMOUNT", amount);
                    cmd.Parameters.AddWithValue("@SETTCHEQUE", txtCHEQUENO.Text.Trim());
                    cmd.Parameters.AddWithValue("@SETTCHEQUEDATE", dateCHEQUE.Value.Date);
                    cmd.Parameters.AddWithValue("@SETTPAYMENTDATE", dateTRANSFER.Value.Date);
                    cmd.Parameters.AddWithValue("@SETTREMARK", txtREMARK.Text.Trim());
                    cmd.Parameters.AddWithValue("@SETTBILLSTATUS", "ACTIVE");
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", organization);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    // Closed before the message box waits on the user; the finally also closes it
                    // when the insert throws.
                    con.Close();
                    MessageBox.Show("TRANSFER SAVED SUCCESSFULLY");
                    // Reached only after a successful insert, so a failed save keeps the inputs
                    // for another try.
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

        private void toolStripNew_Click(object sender, EventArgs e)
        {
            RESET();
        }

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                Close();
            }
        }

        private void BANKINTERTRANSFER_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus to the next tab stop, wrapping at the end; a focused button is
            // left alone so Enter still presses it.
            if (e.KeyCode == Keys.Return && !(ActiveControl is Button))
            {
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Escape goes through the same confirmation as the Close button.
                btnCLOSE_Click(sender, e);
            }
        }
    }
}
