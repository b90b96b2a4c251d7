/*
 * Maintains ledger records and their opening balances for one kind of party form, selected by the
 * partyform value. On load, the form reads the session and firm from its owning LOGIN form and
 * fills the group and firm lists. RESET then clears the boxes, and PARTYBIND rereads the grid and
 * proposes the next PartyId. Clicking a grid row fills the boxes and sets partyid, which turns
 * saving into an update and enables delete. Saving sends one batch that writes the ledger and
 * replaces its opening balance row for the current session and firm. Every successful save or
 * delete ends in RESET.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    /// <summary>
    /// Ledgers of PCSNP_PARTYMASTER with one PartyForm ('PartyMaster' here; BANKMASTER and OTHERMASTER
    /// derive from this form) and each one's opening balance of the session in TELRONO_POPNBAL.
    /// A new ledger gets the next number as its PartyId.
    /// </summary>
    public partial class PARTYMASTER : Form
    {
        string userid, password, usertype;
        /// <summary>
        /// Filters the grid to this form's ledgers and is written into PartyForm on insert; an
        /// update leaves the stored PartyForm unchanged.
        /// </summary>
        protected string partyform = "PartyMaster";
        /// <summary>
        /// Both are read from the owning LOGIN form on load. They scope which opening balance rows
        /// are shown, replaced and inserted.
        /// </summary>
        string session, organization;
        // PartyId of the row picked in the grid; empty while a new ledger is typed.
        string partyid = "";
        /// <summary>
        /// Fill opens and closes this connection on its own. Commands open it just before running,
        /// and each finally block closes it again.
        /// </summary>
        SqlConnection con;
        SqlCommand cmd;
        SqlDataAdapter da;
        DataTable dt;
        DataLAccess dlac = new DataLAccess();
        ToolTip tooltip = new ToolTip();

        public PARTYMASTER()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        public void DATA(string uid, string pwd, string type)
        {
            userid = uid;
            password = pwd;
            usertype = type;
        }

        private void PARTYMASTER_Load(object sender, EventArgs e)
        {
            // The form must be shown with a LOGIN form as its Owner; otherwise loading fails on
            // this cast or on the next line.
            LOGIN f = (LOGIN)this.Owner;
            session = f.label13.Text;
            // The firm is the caption text after the first ->, so a caption of LOGIN->FirmA gives
            // FirmA.
            organization = f.Text.Substring(f.Text.IndexOf("->") + 2);
            try
            {
                da = new SqlDataAdapter("select GroupName from PCSNP_GROUPMASTER order by GroupId", con);
                DataTable dtGROUP = new DataTable();
                da.Fill(dtGROUP);
                cmbGROUP.DisplayMember = "GroupName";
                cmbGROUP.DataSource = dtGROUP;
                // The sub firm list comes from PCSNP_FIRM in table order; RESET later preselects
                // the login firm in it.
                da = new SqlDataAdapter("select Organization_Name from PCSNP_FIRM", con);
                DataTable dtFIRM = new DataTable();
                da.Fill(dtFIRM);
                cmbFIRM.DisplayMember = "Organization_Name";
                cmbFIRM.DataSource = dtFIRM;
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
            // Runs after the try, so the boxes are reset and the grid is bound even if the lists
            // could not be read.
            RESET();
        }

        /// <summary>
        /// Lists the ledgers of this form with their opening balance of the session and shows the
        /// next free number as the new PartyId.
        /// </summary>
        private void PARTYBIND()
        {
            try
            {
                // The left join keeps ledgers that have no balance row for this session and firm.
                // isnull turns missing amounts into 0, so debit 500 with no credit shows 500, and
                // a ledger with no row shows 0 with an empty type.
                da = new SqlDataAdapter("select P.PartyId,P.PartyName,P.MobileNo,P.Address,P.Area,P.City,P.State,P.StateCode,P.Pincode,P.PanNo,P.GSTIN,P.CustomerType,P.GroupType,P.Status," +
                    "O.OpnBalType,isnull(O.OpnDebit,0)+isnull(O.OpnCredit,0) as OpnBalance,O.OpnSubFirm from PCSNP_PARTYMASTER P left join TELRONO_POPNBAL O on O.OpnPCode=P.PartyId and O.OpnSession=@Session and O.OpnFirm=@Firm " +
                    "where P.PartyForm=@PartyForm order by P.PartyName", con);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                da.SelectCommand.Parameters.AddWithValue("@PartyForm", partyform);
                dt = new DataTable();
                da.Fill(dt);
                dgvPARTY.DataSource = dt;
                // Reads every PartyId, not just this form's, so all forms sharing the table draw
                // from one numbering.
                da = new SqlDataAdapter("select PartyId from PCSNP_PARTYMASTER", con);
                DataTable dtID = new DataTable();
                da.Fill(dtID);
                int next = 1, n;
                // Takes the largest numeric id plus one and skips ids that do not parse. For
                // example, ids 3, 10 and A7 give 11, and an empty table gives 1.
                foreach (DataRow r in dtID.Rows)
                    if (int.TryParse(r["PartyId"].ToString(), out n) && n >= next) next = n + 1;
                txtPARTYID.Text = next.ToString();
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

        private void RESET()
        {
            // Cleared first so that save inserts and delete is refused. PARTYBIND below then
            // overwrites the id box with the next free number.
            partyid = "";
            foreach (TextBox t in new TextBox[] { txtPARTYNAME, txtMOBILENO, txtADDRESS, txtAREA, txtCITY, txtSTATE, txtSTATECODE, txtPINCODE, txtPANNO, txtGSTIN, txtCUSTOMERTYPE })
                t.Text = "";
            // No group is selected, so a new ledger saves an empty GroupType unless the user picks
            // one.
            cmbGROUP.SelectedIndex = -1;
            cmbSTATUS.Text = "Active";
            txtOPENINGBAL.Text = "0";
            cmbBALTYPE.Text = "DR";
            // The sub firm defaults to the firm read from the login caption.
            cmbFIRM.Text = organization;
            PARTYBIND();
            ActiveControl = txtPARTYNAME;
        }

        private void dgvPARTY_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            DataRow r = ((DataRowView)dgvPARTY.Rows[e.RowIndex].DataBoundItem).Row;
            // The picked id goes into both partyid and the read-only id box. Save uses the box for
            // the duplicate check and the update, while delete uses partyid.
            partyid = r["PartyId"].ToString();
            txtPARTYID.Text = partyid;
            txtPARTYNAME.Text = r["PartyName"].ToString();
            txtMOBILENO.Text = r["MobileNo"].ToString();
            txtADDRESS.Text = r["Address"].ToString();
            txtAREA.Text = r["Area"].ToString();
            txtCITY.Text = r["City"].ToString();
            txtSTATE.Text = r["State"].ToString();
            txtSTATECODE.Text = r["StateCode"].ToString();
            txtPINCODE.Text = r["Pincode"].ToString();
            txtPANNO.Text = r["PanNo"].ToString();
            txtGSTIN.Text = r["GSTIN"].ToString();
            txtCUSTOMERTYPE.Text = r["CustomerType"].ToString();
            cmbGROUP.Text = r["GroupType"].ToString();
            cmbSTATUS.Text = r["Status"].ToString();
            // OpnBalance is debit plus credit from PARTYBIND. Save writes only one side, so this
            // sum is that side's amount.
            txtOPENINGBAL.Text = r["OpnBalance"].ToString();
            // Any type other than CR shows as DR, including the empty type of a ledger that has no
            // balance row.
            cmbBALTYPE.Text = r["OpnBalType"].ToString() == "CR" ? "CR" : "DR";
            // A ledger without a balance row falls back to the login firm.
            cmbFIRM.Text = r["OpnSubFirm"] == DBNull.Value ? organization : r["OpnSubFirm"].ToString();
            ActiveControl = txtPARTYNAME;
        }

        /// <summary>
        /// Inserts a new ledger or updates the picked one, then replaces its opening balance row of
        /// the session. A name may belong to one ledger only.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtPARTYNAME.Text.Trim()))
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Enter Name", txtPARTYNAME);
                txtPARTYNAME.Focus();
                return;
            }
            try
            {
                // Counts ledgers of any form that have the typed name but a different id. For a
                // new ledger the box holds the proposed next id, which no row has yet, so every
                // ledger with the same name counts.
                cmd = new SqlCommand("select count(*) from PCSNP_PARTYMASTER where PartyName=@PartyName and PartyId<>@PartyId", con);
                cmd.Parameters.AddWithValue("@PartyName", txtPARTYNAME.Text.Trim());
                cmd.Parameters.AddWithValue("@PartyId", txtPARTYID.Text);
                con.Open();
                if (Convert.ToInt32(cmd.ExecuteScalar()) > 0)
                {
                    MessageBox.Show("Name already exist");
                    return;
                }
                // Parsed before any command runs, so text such as abc raises FormatException into
                // the general catch and nothing is written.
                decimal balance = Convert.ToDecimal(txtOPENINGBAL.Text.Trim());
                // One batch inserts or updates the ledger, then deletes and reinserts its balance
                // row for this session and firm, so repeated saves leave a single such row. The
                // update keeps PartyId and PartyForm as they are stored.
                cmd = new SqlCommand((partyid == ""
                    ? "insert into PCSNP_PARTYMASTER(PartyId,PartyName,MobileNo,Address,Area,City,State,StateCode,Pincode,PanNo,GSTIN,CustomerType,GroupType,PartyForm,Status) values(@PartyId,@PartyName,@MobileNo,@Address,@Area,@City,@State,@StateCode,@Pincode,@PanNo,@GSTIN,@CustomerType,@GroupType,@PartyForm,@Status)"
                    : "update PCSNP_PARTYMASTER set PartyName=@PartyName,MobileNo=@MobileNo,Address=@Address,Area=@Area,City=@City,State=@State,StateCode=@StateCode,Pincode=@Pincode,PanNo=@PanNo,GSTIN=@GSTIN,CustomerType=@CustomerType,GroupType=@GroupType,Status=@Status where PartyId=@PartyId") +
                    ";delete from TELRONO_POPNBAL where OpnPCode=@PartyId and OpnSession=@Session and OpnFirm=@Firm" +
                    ";insert into TELRONO_POPNBAL(OpnPCode,OpnBalType,OpnDebit,OpnCredit,OpnActive,OpnSession,OpnSubFirm,OpnFirm) values(@PartyId,@OpnBalType,@OpnDebit,@OpnCredit,'Active',@Session,@SubFirm,@Firm)", con);
                // On insert this is the number PARTYBIND proposed; on update it is the picked
                // ledger's id.
                cmd.Parameters.AddWithValue("@PartyId", txtPARTYID.Text);
                cmd.Parameters.AddWithValue("@PartyName", txtPARTYNAME.Text.Trim());
                cmd.Parameters.AddWithValue("@MobileNo", txtMOBILENO.Text.Trim());
                cmd.Parameters.AddWithValue("@Address", txtADDRESS.Text.Trim());
                cmd.Parameters.AddWithValue("@Area", txtAREA.Text.Trim());
                cmd.Parameters.AddWithValue("@City", txtCITY.Text.Trim());
                cmd.Parameters.AddWithValue("@State", txtSTATE.Text.Trim());
                cmd.Parameters.AddWithValue("@StateCode", txtSTATECODE.Text.Trim());
                cmd.Parameters.AddWithValue("@Pincode", txtPINCODE.Text.Trim());
                cmd.Parameters.AddWithValue("@PanNo", txtPANNO.Text.Trim());
                cmd.Parameters.AddWithValue("@GSTIN", txtGSTIN.Text.Trim());
                cmd.Parameters.AddWithValue("@CustomerType", txtCUSTOMERTYPE.Text.Trim());
                cmd.Parameters.AddWithValue("@GroupType", cmbGROUP.Text.Trim());
                cmd.Parameters.AddWithValue("@PartyForm", partyform);
                cmd.Parameters.AddWithValue("@Status", cmbSTATUS.Text);
                cmd.Parameters.AddWithValue("@OpnBalType", cmbBALTYPE.Text);
                // The amount goes to one side according to the type. For example, 500 as DR gives
                // debit 500 and credit 0, and 500 as CR gives debit 0 and credit 500.
                cmd.Parameters.AddWithValue("@OpnDebit", cmbBALTYPE.Text == "CR" ? 0 : balance);
                cmd.Parameters.AddWithValue("@OpnCredit", cmbBALTYPE.Text == "CR" ? balance : 0);
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);
                cmd.ExecuteNonQuery();
                con.Close();
                // Reads partyid before RESET clears it, so the message matches whether this was an
                // insert or an update.
                MessageBox.Show(partyid == "" ? "Record Saved Successfully" : "Record Updated Successfully");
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

        /// <summary>
        /// Deletes the picked ledger with its opening balance rows.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (partyid == "")
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Select from the list", txtPARTYNAME);
                return;
            }
            try
            {
                // Removes the ledger and its balance rows for every session and firm, because the
                // second delete has no session or firm filter.
                cmd = new SqlCommand("delete from PCSNP_PARTYMASTER where PartyId=@PartyId;delete from TELRONO_POPNBAL where OpnPCode=@PartyId", con);
                cmd.Parameters.AddWithValue("@PartyId", partyid);
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                MessageBox.Show("Record Deleted Successfully");
                RESET();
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

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Shared by the Reset button and the toolbar New button.
            RESET();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Reached from the Close button, the toolbar Close button and Escape; choosing Cancel
            // keeps the form open.
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                Close();
            }
        }

        private void PARTYMASTER_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so it sees keys before the focused control. Enter
            // moves to the next control in tab order, wrapping at the end, except when the grid
            // has focus. SuppressKeyPress stops the key from reaching the control.
            if (e.KeyCode == Keys.Enter && !dgvPARTY.Focused)
            {
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                btnClose_Click(sender, e);
            }
        }
    }
}
