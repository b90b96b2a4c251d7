/*
 * Maintains the ship-to list of a single bill-to party and hands a saved entry back to the sale
 * entry form. The caller builds the form with its SALEENTRY window and must call BILLTODATA before
 * showing it, because Load copies the party code set there into the read-only box, and both the
 * grid query and the insert use it. RESET reloads the grid into the shared dt and proposes the
 * next id from its row count. A double-click copies a row of dt into the boxes, and SAVE chooses
 * insert or update by whether that id already exists. One SqlConnection serves every command and
 * is closed after each.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    /// <summary>
    /// Ship-to parties (consignees) of one bill-to party, in TELRONO_PARTYSHIPPEDMASTER. A new one
    /// gets the id partycode-n; double-clicking a row edits it. The saved one goes back to the sale
    /// bill's consignee boxes.
    /// </summary>
    public partial class CONSIGNEEMASTER : Form
    {
        /// <summary>
        /// Receives the saved id and name through CONSIGNEEPICK when helptext is "SALEENTRY".
        /// </summary>
        SALEENTRY saleentry;
        /// <summary>
        /// helptext names the opening form; partycode is the trimmed bill-to code every new row is
        /// filed under.
        /// </summary>
        string helptext, partycode;
        DataLAccess dlac = new DataLAccess();
        SqlConnection con;
        SqlCommand cmd;
        SqlDataAdapter da;
        /// <summary>
        /// Holds the rows shown in the grid; the double-click handler and the next-id count both
        /// read it.
        /// </summary>
        DataTable dt;

        public CONSIGNEEMASTER(SALEENTRY frm)
        {
            dlac.CreateConnection();
            // The form works on its own SqlConnection built from the string DataLAccess prepares,
            // not on DataLAccess's SqlCon object.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
            saleentry = frm;
        }

        /// <summary>
        /// Reads pcode's text once, at call time; later edits to that box do not reach this form.
        /// </summary>
        public void BILLTODATA(string ht, TextBox pcode)
        {
            helptext = ht;
            partycode = pcode.Text.Trim();
        }

        private void CONSIGNEEMASTER_Load(object sender, EventArgs e)
        {
            txtPARTYCODE.Text = partycode;
            RESET();
        }

        private void BINDCONSIGNEE()
        {
            try
            {
                // Fill opens the closed connection for the query and closes it again, so no
                // explicit Open is needed here.
                da = new SqlDataAdapter("select PId,PartyName,MobileNo,Address,Area,City,State,StateCode,Pincode,PanNo,GSTIN,CustomerType from TELRONO_PARTYSHIPPEDMASTER where PartyCode=@PartyCode order by PId", con);
                da.SelectCommand.Parameters.AddWithValue("@PartyCode", partycode);
                dt = new DataTable();
                da.Fill(dt);
                dgvCONSIGNEE.DataSource = dt;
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
            BINDCONSIGNEE();
            // The read-only party code box is left alone; txtPID is overwritten just below.
            // Example: party P7 with three rows loaded gives the id P7-4, and an empty list gives
            // P7-1.
            foreach (TextBox t in new TextBox[] { txtPARTYNAME, txtMOBILENO, txtADDRESS, txtAREA, txtCITY, txtSTATE, txtSTATECODE, txtPINCODE, txtPANNO, txtGSTIN, txtCUSTOMERTYPE })
                t.Text = "";
            // the next id of this party's ship-to list
            txtPID.Text = partycode + "-" + ((dt == null ? 0 : dt.Rows.Count) + 1);
            ActiveControl = txtPARTYNAME;
        }

        private void dgvCONSIGNEE_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the column header row arrives with RowIndex -1.
            if (e.RowIndex < 0) return;
            DataRow r = dt.Rows[e.RowIndex];
            // Loading the existing PId means a later SAVE finds it and updates that row instead of
            // inserting a new one.
            txtPID.Text = r["PId"].ToString();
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
            ActiveControl = txtPARTYNAME;
        }

        private void btnSAVE_Click(object sender, EventArgs e)
        {
            // Trimming first means a name of only spaces is rejected too.
            if (string.IsNullOrEmpty(txtPARTYNAME.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("NAME SHOULDN'T EMPTY", txtPARTYNAME);
                txtPARTYNAME.Focus();
                return;
            }
            try
            {
                cmd = new SqlCommand("select count(*) from TELRONO_PARTYSHIPPEDMASTER where PId=@PId", con);
                cmd.Parameters.AddWithValue("@PId", txtPID.Text.Trim());
                con.Open();
                // The connection is closed right after the check so the second command can open it
                // again below.
                bool exists = Convert.ToInt32(cmd.ExecuteScalar()) > 0;
                con.Close();
                // Both commands get @PartyCode, but only the insert text uses it; an update leaves
                // the row's PartyCode as it was.
                if (exists)
                    cmd = new SqlCommand("update TELRONO_PARTYSHIPPEDMASTER set PartyName=@PartyName,MobileNo=@MobileNo,Address=@Address,Area=@Area,City=@City,State=@State,StateCode=@StateCode,Pincode=@Pincode,PanNo=@PanNo,GSTIN=@GSTIN,CustomerType=@CustomerType where PId=@PId", con);
                else
                    cmd = new SqlCommand("insert into TELRONO_PARTYSHIPPEDMASTER(PId,PartyCode,PartyName,MobileNo,Address,Area,City,State,StateCode,Pincode,PanNo,GSTIN,CustomerType) values(@PId,@PartyCode,@PartyName,@MobileNo,@Address,@Area,@City,@State,@StateCode,@Pincode,@PanNo,@GSTIN,@CustomerType)", con);
                cmd.Parameters.AddWithValue("@PId", txtPID.Text.Trim());
                cmd.Parameters.AddWithValue("@PartyCode", partycode);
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
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                MessageBox.Show("CONSIGNEE SAVED SUCCESSFULLY");
                // The id and name go back only when the form was opened from sale entry; any other
                // helptext just saves.
                if (helptext == "SALEENTRY")
                    saleentry.CONSIGNEEPICK(txtPID.Text.Trim(), txtPARTYNAME.Text.Trim());
                // The form closes after a successful save, so each opening saves at most one
                // consignee.
                this.Close();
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
                // Also runs when ExecuteNonQuery throws, so the shared connection is not left open
                // after a failed insert or update.
                con.Close();
            }
        }

        private void btnRESET_Click(object sender, EventArgs e)
        {
            // Reloads the list, so a new id reflects rows saved by other users since the form
            // opened.
            RESET();
        }

        private void toolStripNew_Click(object sender, EventArgs e)
        {
            // The toolbar's New does the same as RESET: clears the boxes and proposes a fresh id.
            RESET();
        }

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            btnCLOSE_Click(sender, e);
        }

        private void CONSIGNEEMASTER_KeyDown(object sender, KeyEventArgs e)
        {
            // While the grid has focus, Enter is left to the grid instead of moving to the next
            // tab stop.
            if (e.KeyCode == Keys.Enter && !dgvCONSIGNEE.Focused)
            {
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Escape asks for the same confirmation as the CLOSE button.
                btnCLOSE_Click(sender, e);
            }
        }
    }
}
