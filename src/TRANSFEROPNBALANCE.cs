/*
 * Carries closing balances forward into a later session's opening balances. Load reads the current
 * session and organization from the owning LOGIN form and stores them in fields, which
 * btnTRANSFER_Click then uses. Load also fills the firm list and the list of sessions that start
 * after the current one. The transfer first computes every party's balance in a single query. It
 * then rewrites that party's opening row in the chosen session, one party at a time on a single
 * open connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    /// <summary>
    /// Carries each ledger's closing balance of the session into TELRONO_POPNBAL as its opening
    /// balance of a later session, replacing the opening rows that session had for it. A party's
    /// closing is what its ledger ends on (opening + TH_DR - TH_CR of its ledger rows), a bank's what
    /// the bank ledger ends on (opening + payments - receipts, the other way round for transfers in).
    /// </summary>
    public partial class TRANSFEROPNBALANCE : Form
    {
        /// <summary>
        /// Replaced in the constructor by a connection built from dlac's connection string.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        SqlCommand cmd;
        DataSet ds;
        string userid, password, usertype;
        string session, organization;

        public TRANSFEROPNBALANCE()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the given user id, password and user type in this form's fields.
        /// </summary>
        public void DATA(string uid, string pwd, string type)
        {
            userid = uid;
            password = pwd;
            usertype = type;
        }

        private void TRANSFEROPNBALANCE_Load(object sender, EventArgs e)
        {
            // Owner must be a LOGIN form; the session comes from its label13 and the organization
            // from the caption text after "->".
            LOGIN f = (LOGIN)this.Owner;
            session = f.label13.Text;
            organization = f.Text.Substring(f.Text.IndexOf("->") + 2);
            Text = "TRANSFER BALANCE->" + organization;
            txtFROMSESSION.Text = session;
            try
            {
                da = new SqlDataAdapter("select Organization_Name from PCSNP_FIRM", con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_FIRM");
                cmbFIRM.DisplayMember = "Organization_Name";
                cmbFIRM.DataSource = ds.Tables["PCSNP_FIRM"];
                // FindStringExact returns -1 when the logged-in organization is not among the
                // firms, leaving no firm selected.
                cmbFIRM.SelectedIndex = cmbFIRM.FindStringExact(organization);
                // the sessions after this one, the next first
                da = new SqlDataAdapter("select Session from PCSNP_SESSION where Firm=@Firm and StartDate>(select StartDate from PCSNP_SESSION where Session=@Session and Firm=@Firm) order by StartDate", con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                // The subquery returns no row if the current session is missing for this firm;
                // StartDate is then compared with NULL, so the list stays empty.
                da.Fill(ds, "PCSNP_SESSION");
                cmbSESSION.DisplayMember = "Session";
                cmbSESSION.DataSource = ds.Tables["PCSNP_SESSION"];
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
            // Focus starts on the target session, the only choice usually changed.
            ActiveControl = cmbSESSION;
        }

        private void btnTRANSFER_Click(object sender, EventArgs e)
        {
            // No selection means no later session exists for this firm.
            if (cmbSESSION.SelectedIndex < 0)
            {
                MessageBox.Show("CREATE THE NEXT SESSION FIRST");
            }
            else if (MessageBox.Show("TRANSFER THE CLOSING BALANCES OF " + session + " TO " + cmbSESSION.Text + " ?", "TRANSFER BALANCE", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    // Signed settlement amount: PAYMENT counts +amount, RECEIPT −amount, and any
                    // other type or a null amount counts 0. For example, a 500 payment gives +500
                    // and a 200 receipt gives −200.
                    string sign = "(case when SETTDBTYPE='PAYMENT' then 1 when SETTDBTYPE='RECEIPT' then -1 else 0 end)*isnull(convert(decimal(18,2),SETTBILLAMOUNT),0)";
                    // Returns one row per party in TELRONO_PARTYMASTER, including parties with no
                    // activity, whose terms all default to 0. Example: opening debit 1000, TH_DR
                    // 300, TH_CR 500 and no settlements gives 1000+300−500 = 800.
                    da = new SqlDataAdapter("select P.PartyId," +
                        "isnull((select sum(isnull(OpnDebit,0)-isnull(OpnCredit,0)) from TELRONO_POPNBAL where OpnPCode=P.PartyId and OpnActive='Active' and OpnSession=@Session and OpnFirm=@Firm),0)" +
                        "+isnull((select sum(isnull(TH_DR,0)-isnull(TH_CR,0)) from TELRONO_TRIPHISTORY where TH_BillToId=P.PartyId and TH_Type in ('AR','ARBILL','ARSALE','ARBILL-MH','AS','ASPURCHASE','ASISSUE','ASITH','RECEIPT','PAYMENT') and TH_THStatus<>'D' and Session=@Session and SubFirm=@SubFirm and Firm=@Firm),0)" +
                        "+isnull((select sum(" + sign + ") from TELRONO_SETTBILLMASTER where SETTBANKID=P.PartyId and SETTBILLSTATUS<>'CANCELLED' and Session=@Session and Firm=@Firm),0)" +
                        "-isnull((select sum(" + sign + ") from TELRONO_SETTBILLMASTER where SETTOBANKID=P.PartyId and SETTBILLSTATUS<>'CANCELLED' and Session=@Session and Firm=@Firm),0) as BALANCE " +
                        "from TELRONO_PARTYMASTER P", con);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                    DataTable dtBAL = new DataTable();
                    da.Fill(dtBAL);
                    // Fill has already finished; the connection is opened once here so every
                    // per-party command below reuses it.
                    con.Open();
                    foreach (DataRow rw in dtBAL.Rows)
                    {
                        // BALANCE is never NULL because every term is wrapped in isnull.
                        decimal balance = Convert.ToDecimal(rw["BALANCE"]);
                        // The delete is not limited by sub-firm, so after the insert the target
                        // session holds exactly one opening row per party and firm. Each party's
                        // batch runs on its own, so an error stops the loop with earlier parties
                        // already rewritten and later ones untouched.
                        cmd = new SqlCommand("delete from TELRONO_POPNBAL where OpnPCode=@OpnPCode and OpnSession=@OpnSession and OpnFirm=@OpnFirm;" +
                            "insert into TELRONO_POPNBAL(OpnPCode,OpnBalType,OpnDebit,OpnCredit,OpnActive,OpnSession,OpnSubFirm,OpnFirm)values(@OpnPCode,@OpnBalType,@OpnDebit,@OpnCredit,@OpnActive,@OpnSession,@OpnSubFirm,@OpnFirm)", con);
                        cmd.Parameters.AddWithValue("@OpnPCode", rw["PartyId"].ToString());
                        // A negative balance becomes a credit, e.g. −250 gives CR with debit 0 and
                        // credit 250. A zero balance is stored as DR with both amounts 0.
                        cmd.Parameters.AddWithValue("@OpnBalType", balance < 0 ? "CR" : "DR");
                        cmd.Parameters.AddWithValue("@OpnDebit", balance < 0 ? 0 : balance);
                        cmd.Parameters.AddWithValue("@OpnCredit", balance < 0 ? -balance : 0);
                        cmd.Parameters.AddWithValue("@OpnActive", "Active");
                        // The target session is taken from the combo text, not from the loaded
                        // table row.
                        cmd.Parameters.AddWithValue("@OpnSession", cmbSESSION.Text);
                        cmd.Parameters.AddWithValue("@OpnSubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@OpnFirm", organization);
                        cmd.ExecuteNonQuery();
                    }
                    con.Close();
                    // The count includes parties whose transferred balance is zero.
                    MessageBox.Show("BALANCES OF " + dtBAL.Rows.Count + " LEDGERS TRANSFERRED TO " + cmbSESSION.Text);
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
                    // Closes the connection after an error too; closing an already closed
                    // connection does nothing.
                    con.Close();
                }
            }
        }

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                Close();
            }
        }

        private void TRANSFEROPNBALANCE_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter is left alone on buttons, so it still clicks the focused button instead of
            // moving focus.
            if (e.KeyCode == Keys.Return && !(ActiveControl is Button))
            {
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Escape asks the same close confirmation as the CLOSE button.
                btnCLOSE_Click(sender, e);
            }
        }
    }
}
