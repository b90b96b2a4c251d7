/*
 * Collects a firm, a party and either a date range or the whole session, then hands them to the
 * ledger report form. On load it reads the session and organization from the owning LOGIN form,
 * then fills the firm list from PCSNP_FIRM and the party list from PCSNP_PARTYMASTER through the
 * shared adapter field da. Picking a party copies its PartyId into the read-only ID box and its
 * GroupType into pvtype, and OK forwards both to the ledger. Keyboard handlers turn Enter into
 * tab-order movement and Escape into the close prompt.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    /// <summary>
    /// Party ledger filter dialog. OK opens REPORT.PARTYOUTSTANDINGLEDGERFORM for the chosen firm
    /// and party, in the date range or for the whole session.
    /// </summary>
    public partial class PARTYOUTSTANDINGFORM : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        DataSet ds, dsCMPINFO, dsPARTY;
        string organization, session, pvtype = "";

        public PARTYOUTSTANDINGFORM()
        {
            dlac.CreateConnection();
            // The form keeps its own connection built from the DataLAccess connection string, so
            // CreateConnection must run first to fill SqlCon.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void PARTYOUTSTANDINGFORM_Load(object sender, EventArgs e)
        {
            // The form must be shown with a LOGIN form as Owner; its label13 holds the session and
            // its caption carries the organization after the arrow, e.g. "X->ABC" gives IndexOf 1,
            // plus 2 is 3, so "ABC".
            LOGIN f = (LOGIN)this.Owner;
            session = f.label13.Text;
            organization = f.Text.Substring(f.Text.IndexOf("->") + 2);
            Text = "PARTY OUTSTANDING REPORT->" + organization;
            BINDCOMPANY();
            BINDPARTY();
            ActiveControl = cmbFIRM;
        }

        private void BINDCOMPANY()
        {
            try
            {
                da = new SqlDataAdapter("select Organization_Name from PCSNP_FIRM", con);
                dsCMPINFO = new DataSet();
                da.Fill(dsCMPINFO, "PCSNP_FIRM");
                if (dsCMPINFO.Tables["PCSNP_FIRM"].Rows.Count > 0)
                {
                    cmbFIRM.DataSource = dsCMPINFO.Tables["PCSNP_FIRM"];
                    cmbFIRM.DisplayMember = "Organization_Name";
                    cmbFIRM.SelectedIndex = -1;
                }
                // After the list selection is cleared, the combo text is set to the first
                // organization whose User_Level is 'T', so that firm shows by default when such a
                // row exists.
                da = new SqlDataAdapter("select Organization_Name from PCSNP_ORGANIZATION where User_Level='T'", con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ORGANIZATION");
                if (ds.Tables["PCSNP_ORGANIZATION"].Rows.Count > 0)
                {
                    cmbFIRM.Text = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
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
                // Fill opens and closes the connection itself when it finds it closed; this Close
                // makes sure it is shut after an error too.
                con.Close();
            }
        }

        private void BINDPARTY()
        {
            try
            {
                da = new SqlDataAdapter("select PartyId,PartyName,GroupType from PCSNP_PARTYMASTER where PartyForm='PartyMaster' order by PartyName", con);
                dsPARTY = new DataSet();
                da.Fill(dsPARTY, "PCSNP_PARTYMASTER");
                // Display and value members are set before DataSource so binding uses PartyName
                // and PartyId at once; the -1 then clears the first row that binding selects,
                // which also blanks the ID box and pvtype through SelectedIndexChanged.
                cmbPARTY.DisplayMember = "PartyName";
                cmbPARTY.ValueMember = "PartyId";
                cmbPARTY.DataSource = dsPARTY.Tables["PCSNP_PARTYMASTER"];
                cmbPARTY.SelectedIndex = -1;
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

        private void cmbPARTY_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataRowView rw = cmbPARTY.SelectedItem as DataRowView;
            // With no selection the item is null, so the ID and group type become empty instead of
            // keeping the last party's values.
            txtPARTYID.Text = rw == null ? "" : rw["PartyId"].ToString();
            pvtype = rw == null ? "" : rw["GroupType"].ToString();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The pickers show dd/MM/yyyy, the form the entry forms' Ledger buttons pass.
            REPORT.PARTYOUTSTANDINGLEDGERFORM ff = new REPORT.PARTYOUTSTANDINGLEDGERFORM(this);
            // Y asks the ledger for the picker date range, N for the whole session; the firm combo
            // itself is passed, not its text.
            ff.DATA(dateFROM.Text, dateTO.Text, cmbPARTY.Text, txtPARTYID.Text, rbtnWD.Checked ? "Y" : "N", pvtype, session, cmbFIRM, organization);
            ff.Show();
        }

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                Close();
            }
        }

        private void PARTYOUTSTANDINGFORM_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so this sees keys before the focused control; suppressing Enter
            // keeps it from the control while focus moves to the next tab stop, wrapping at the
            // end.
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Escape goes through the same confirmation prompt as the Close buttons.
                btnCLOSE_Click(sender, e);
            }
        }

        private void cmbFIRM_KeyDown(object sender, KeyEventArgs e)
        {
            // Firm and party come only from their lists.
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbFIRM_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Wired to both combos; swallowing every typed character leaves mouse or arrow-key
            // selection as the only way to change them.
            e.Handled = true;
        }
    }
}
