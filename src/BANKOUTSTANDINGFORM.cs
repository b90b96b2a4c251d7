/*
 * Collects a bank, a date range and a with-date or whole-session choice, then opens
 * REPORT.BANKOUTSTANDINGLEDGERFORM with them. Load takes the session and firm from the owning
 * LOGIN form and fills the bank list with nothing selected. Picking a bank copies its PartyId into
 * the read-only txtBANKID, which OK hands to the ledger form. The bank box ignores typed
 * characters, Backspace and Delete.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    /// <summary>
    /// Bank ledger filter dialog. OK opens REPORT.BANKOUTSTANDINGLEDGERFORM for the chosen bank,
    /// in the date range or for the whole session.
    /// </summary>
    public partial class BANKOUTSTANDINGFORM : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        DataSet dsBANK;
        string organization, session;

        public BANKOUTSTANDINGFORM()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void BANKOUTSTANDINGFORM_Load(object sender, EventArgs e)
        {
            LOGIN f = (LOGIN)this.Owner;
            session = f.label13.Text;
            // Text after the first "->" in the login title becomes the firm name.
            organization = f.Text.Substring(f.Text.IndexOf("->") + 2);
            Text = "BANK OUTSTANDING REPORT->" + organization;
            BINDBANK();
            ActiveControl = cmbBANK;
        }

        private void BINDBANK()
        {
            try
            {
                da = new SqlDataAdapter("select PartyId,PartyName from PCSNP_PARTYMASTER where PartyForm='BankMaster' order by PartyName", con);
                dsBANK = new DataSet();
                da.Fill(dsBANK, "PCSNP_PARTYMASTER");
                cmbBANK.DisplayMember = "PartyName";
                cmbBANK.ValueMember = "PartyId";
                cmbBANK.DataSource = dsBANK.Tables["PCSNP_PARTYMASTER"];
                // Clears the selection the binding makes, which also empties txtBANKID through
                // SelectedIndexChanged.
                cmbBANK.SelectedIndex = -1;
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

        private void cmbBANK_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Convert.ToString gives an empty string when nothing is selected, where
            // SelectedValue.ToString() would throw.
            txtBANKID.Text = Convert.ToString(cmbBANK.SelectedValue);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The ledger reads the dates as dd/MM/yyyy on the server, so the pickers show that form.
            REPORT.BANKOUTSTANDINGLEDGERFORM ff = new REPORT.BANKOUTSTANDINGLEDGERFORM();
            // Passes the picker texts in their dd/MM/yyyy form and the txtBANKID box itself, not
            // its text; each click opens a new ledger window.
            ff.DATA(dateFROM.Text, dateTO.Text, cmbBANK.Text, txtBANKID, rbtnWD.Checked ? "WITH DATE" : "WHOLE SESSION", "BankMaster", session, organization);
            ff.Show();
        }

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                Close();
            }
        }

        private void BANKOUTSTANDINGFORM_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter on any control, buttons included, moves focus to the next tab stop instead of
            // acting.
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                btnCLOSE_Click(sender, e);
            }
        }

        private void cmbBANK_KeyDown(object sender, KeyEventArgs e)
        {
            // The bank comes only from the list.
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbBANK_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Drops every typed character; arrow keys still change the selection because KeyDown
            // handles only Backspace and Delete.
            e.Handled = true;
        }
    }
}
