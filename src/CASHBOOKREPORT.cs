/*
 * Builds the filter dialog for the cash book report and opens the day-book viewer with the chosen
 * filters. On load it reads the session and organization from the owning LOGIN form. It fills the
 * firm list and preselects the firm flagged with User_Level 'T', then fills the head list with the
 * heads used by that session's receipts and payments. OK hands the live combo boxes and date texts
 * to REPORT.DAYBOOKREPORTFORM. The firm combo box is made keyboard-proof so its value comes only
 * from the list.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    /// <summary>
    /// Day-book filter dialog. OK opens REPORT.DAYBOOKREPORTFORM with the chosen firm, voucher type
    /// (blank for receipts and payments), head (blank for all) and date range or (WITH DATE "N")
    /// the whole session.
    /// </summary>
    public partial class CASHBOOKREPORT : Form
    {
        /// <summary>
        /// Built from the connection string that DataLAccess prepares; both bind methods share this
        /// connection and the da/ds fields, overwriting them on each query.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        DataSet ds, dsCMPINFO;
        string organization, session;

        public CASHBOOKREPORT()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void CASHBOOKREPORT_Load(object sender, EventArgs e)
        {
            // The dialog must be shown with a LOGIN form as its Owner; any other owner makes this
            // cast throw.
            LOGIN f = (LOGIN)this.Owner;
            session = f.label13.Text;
            // Takes everything after "->" in the owner's caption, so "MAIN->ABC" gives "ABC";
            // without "->", IndexOf returns -1 and the substring starts at index 1.
            organization = f.Text.Substring(f.Text.IndexOf("->") + 2);
            Text = "CASH BOOK REPORT->" + organization;
            // The session is set above before BINDHEAD runs, because BINDHEAD's query filters on
            // it.
            BINDCOMPANY();
            BINDHEAD();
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
                da = new SqlDataAdapter("select Organization_Name from PCSNP_ORGANIZATION where User_Level='T'", con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ORGANIZATION");
                if (ds.Tables["PCSNP_ORGANIZATION"].Rows.Count > 0)
                {
                    // Only the first row is used if several organizations have User_Level 'T'.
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
                con.Close();
            }
        }

        private void BINDHEAD()
        {
            try
            {
                // The heads the session's receipts and payments were booked under; the blank
                // first item means every head.
                da = new SqlDataAdapter("select distinct TH_TripType from PCSNP_TRIPHISTORY where (TH_Type='RECEIPT' or TH_Type='PAYMENT') and Session=@Session and TH_TripType<>''", con);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_TRIPHISTORY");
                // Items are appended, not replaced, so the list is only correct when this runs
                // once, as it does from Load.
                cmbHEAD.Items.Add("");
                foreach (DataRow rw in ds.Tables["PCSNP_TRIPHISTORY"].Rows)
                {
                    cmbHEAD.Items.Add(rw["TH_TripType"].ToString());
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

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The viewer reads the picker text ("dd MMMM yyyy") and the combo boxes themselves.
            REPORT.DAYBOOKREPORTFORM ff = new REPORT.DAYBOOKREPORTFORM();
            // Passes the controls themselves rather than their values, so the viewer reads their
            // state when it builds the report. Each OK click opens a separate, non-modal viewer.
            ff.DBDATA(cmbTYPE, cmbHEAD, dateFROM.Text, dateTO.Text, cmbWITHDATE, session, cmbFIRM, organization);
            ff.Show();
        }

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                Close();
            }
        }

        private void CASHBOOKREPORT_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Stops the Enter key from reaching the focused control, so Enter only moves
                // focus.
                e.SuppressKeyPress = true;
                // Moves forward through tab stops, including nested controls, and wraps from the
                // last control back to the first.
                SelectNextControl(ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Escape goes through the same OK/Cancel confirmation as the close button.
                btnCLOSE_Click(sender, e);
            }
        }

        private void cmbFIRM_KeyDown(object sender, KeyEventArgs e)
        {
            // Firm, WITH DATE, type and head come only from their lists.
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbFIRM_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Swallowing every typed character, together with the Back/Delete block above, leaves
            // the list as the only way to change the firm.
            e.Handled = true;
        }
    }
}
