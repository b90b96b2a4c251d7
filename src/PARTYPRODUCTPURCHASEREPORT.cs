/*
 * Fills the firm and supplier lists from the database when the form loads, and on OK fills the
 * grid with purchase lines summed per supplier and product. The session and organization are read
 * from the owner form at load and kept in fields for the OK query, so the form must be shown with
 * a LOGIN owner; otherwise the cast or the field access throws and only a message box appears.
 * Enter moves focus to the next control and Escape goes through the close confirmation.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    /// <summary>
    /// Party-wise product purchase: the purchase lines of the firm between two dates, of one
    /// supplier or of all when none is picked, summed per supplier and product.
    /// </summary>
    public partial class PARTYPRODUCTPURCHASEREPORT : Form
    {
        /// <summary>
        /// Replaced in the constructor by a connection built from the DataLAccess connection
        /// string; every adapter here shares it, and Fill opens and closes it as needed.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        DataTable dt;
        DataSet ds, dsCMPINFO;
        string organization, session;

        public PARTYPRODUCTPURCHASEREPORT()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void PARTYPRODUCTPURCHASEREPORT_Load(object sender, EventArgs e)
        {
            try
            {
                LOGIN f = (LOGIN)this.Owner;
                session = f.label13.Text;
                // Keeps the text after "->": "LOGIN->ABC" gives "ABC"; with no "->", IndexOf gives
                // -1, so Substring(1) just drops the first character.
                organization = f.Text.Substring(f.Text.IndexOf("->") + 2);
                this.Text = "PARTY-WISE PRODUCT PURCHASE REPORT->" + organization;
                da = new SqlDataAdapter("select Organization_Name from PCSNP_FIRM", con);
                dsCMPINFO = new DataSet();
                da.Fill(dsCMPINFO, "PCSNP_FIRM");
                cmbFIRM.DataSource = dsCMPINFO.Tables["PCSNP_FIRM"];
                cmbFIRM.DisplayMember = "Organization_Name";
                da = new SqlDataAdapter("select Organization_Name from PCSNP_ORGANIZATION where User_Level='T'", con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ORGANIZATION");
                // The first organization with User_Level 'T' becomes the default firm; with no
                // such row the combo keeps its first bound item.
                if (ds.Tables["PCSNP_ORGANIZATION"].Rows.Count > 0)
                {
                    cmbFIRM.Text = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                }
                da = new SqlDataAdapter("select PartyId,PartyName from PCSNP_PARTYMASTER where PartyForm='PartyMaster' order by PartyName", con);
                dt = new DataTable();
                da.Fill(dt);
                cmbSUPPLIER.DataSource = dt;
                cmbSUPPLIER.DisplayMember = "PartyName";
                cmbSUPPLIER.ValueMember = "PartyId";
                // Cleared after binding so the form starts with no supplier picked, which the OK
                // query reads as all suppliers.
                cmbSUPPLIER.SelectedIndex = -1;
                this.ActiveControl = cmbFIRM;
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
            try
            {
                // Rows with status 'D' are left out, the date range includes both ends, and the
                // aliases TH_QUANTITY and TH_AMOUNT must stay because the grid columns bind by
                // these names.
                string sql = "select TH_BillToName,TH_PARTICULAR,SUM(TH_QUANTITY) as TH_QUANTITY,SUM(TH_AMOUNT) as TH_AMOUNT from PCSNP_TRIPHISTORY " +
                    "where TH_Type=@TH_Type and TH_THStatus<>'D' and TH_Date between @FRMDATE and @TODATE and (@TH_BillToId='' or TH_BillToId=@TH_BillToId) " +
                    "and Session=@Session and SubFirm=@SubFirm and Firm=@Firm group by TH_BillToName,TH_PARTICULAR order by TH_BillToName,TH_PARTICULAR";
                da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "PURCHASE");
                da.SelectCommand.Parameters.AddWithValue("@FRMDATE", dateFROM.Value.Date);
                da.SelectCommand.Parameters.AddWithValue("@TODATE", dateTO.Value.Date);
                // An empty string makes "@TH_BillToId=''" true, so the supplier test passes for
                // every row.
                da.SelectCommand.Parameters.AddWithValue("@TH_BillToId", cmbSUPPLIER.SelectedIndex < 0 ? "" : cmbSUPPLIER.SelectedValue.ToString());
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                // KeyPress blocks typing, so this is a listed firm name or the default set at
                // load.
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                DataTable report = new DataTable();
                da.Fill(report);
                // AutoGenerateColumns is off, so only the four designer columns show; result
                // columns with other names are not displayed.
                dgvREPORT.DataSource = report;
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

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void PARTYPRODUCTPURCHASEREPORT_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Suppressing the key stops the Enter from also reaching the focused control after
                // focus moves.
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Escape uses the same confirmation as the Close button, so the form closes only
                // on OK.
                btnCLOSE_Click(sender, e);
            }
        }

        private void cmbFIRM_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Swallowing every typed character keeps the firm and supplier combos to their list
            // items; free text never reaches the query.
            e.Handled = true;
        }

        // Delete or Backspace clears the supplier: all suppliers.
        private void cmbSUPPLIER_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                cmbSUPPLIER.SelectedIndex = -1;
            }
        }
    }
}
