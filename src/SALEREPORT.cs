using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    /// <summary>
    /// Report filter dialog. OK opens REPORT.SALEREPORTFORM with the chosen firm, date range and
    /// status; PURCHASEREPORT and QUOTATIONREPORT are this dialog for their own viewers.
    /// </summary>
    public partial class SALEREPORT : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        DataSet ds, dsCMPINFO;
        protected string organization, session, title = "SALE REPORT";

        public SALEREPORT()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void SALEREPORT_Load(object sender, EventArgs e)
        {
            // Owner must be the LOGIN form. Any other owner makes this cast throw, and a null
            // owner fails on the next line.
            LOGIN f = (LOGIN)this.Owner;
            session = f.label13.Text;
            // The organization is the owner's title after the first "->". For example, "LOGIN->ABC
            // LTD" gives "ABC LTD".
            organization = f.Text.Substring(f.Text.IndexOf("->") + 2);
            Text = title + "->" + organization;
            BINDCOMPANY();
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
                    // Binding selects the first firm, so the selection is cleared and the
                    // organization text below decides what shows.
                    cmbFIRM.SelectedIndex = -1;
                }
                // If several organizations have User_Level 'T', the first row fills the firm box.
                // If none do, the box stays blank.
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
                // Fill opens and closes con itself when it starts closed, so this Close also
                // covers a failure partway through.
                con.Close();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            SHOWREPORT();
        }

        // The viewer reads the picker text ("dd MMMM yyyy") and the combo boxes themselves.
        protected virtual void SHOWREPORT()
        {
            REPORT.SALEREPORTFORM ff = new REPORT.SALEREPORTFORM();
            // The combo boxes themselves are passed, not their text, so the viewer reads whatever
            // they hold.
            ff.DATA(dateFROM.Text, dateTO.Text, cmbSTATUS, session, cmbFIRM, organization);
            ff.Show();
        }

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                Close();
            }
        }

        private void SALEREPORT_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter is swallowed so it only moves focus, wrapping past the last control.
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Escape asks the same close confirmation as the button.
                btnCLOSE_Click(sender, e);
            }
        }

        private void cmbFIRM_KeyDown(object sender, KeyEventArgs e)
        {
            // Firm and status come only from their lists.
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbFIRM_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every typed character is dropped. Together with the Back/Delete block, the text
            // changes only by list selection.
            e.Handled = true;
        }
    }
}
