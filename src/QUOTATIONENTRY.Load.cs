using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SALEPURCHASEMINIAPPLICATION.CLASS;

namespace SALEPURCHASEMINIAPPLICATION
{
    public partial class QUOTATIONENTRY : Form
    {
        private void QUOTATIONENTRY_Load(object sender, EventArgs e)
        {
            try
            {
                LOGIN f = (LOGIN)this.Owner;
                date = f.label9.Text;
                session = f.label13.Text;
                buid = f.lbluid.Text;
                organization = f.Text.Substring(f.Text.IndexOf("->") + 2);
                mname = Environment.MachineName;
                Text = "QUOTATION ENTRY->" + organization;
                // the print format and the round-off of the total come from the program's settings file
                IniFile ini = new IniFile("C:\\SPMISCELLANEOUSREPORTS\\SETTING.ini");
                billformat = ini.IniReadValue("SP", "QUOTATIONFORMAT");
                if (billformat == "")
                {
                    billformat = "QUOTATION";
                }
                valuetype = ini.IniReadValue("SP", "ROUNDTYPE");
                double.TryParse(ini.IniReadValue("SP", "ROUNDVALUE"), out roundvalue);
                statetype = "INTRA";
                pvtype = "";
                seriesprefix = "";
                // binding the list and setting the default firm fire cmbFIRM_TextChanged, which resets the quotation
                da = new SqlDataAdapter("select Organization_Name from PCSNP_FIRM", con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_FIRM");
                cmbFIRM.DataSource = ds.Tables["PCSNP_FIRM"];
                cmbFIRM.DisplayMember = "Organization_Name";
                cmbFIRM.SelectedIndex = -1;
                da = new SqlDataAdapter("select Organization_Name from PCSNP_ORGANIZATION where User_Level='T'", con);
                dt = new DataTable();
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    cmbFIRM.Text = dt.Rows[0]["Organization_Name"].ToString();
                }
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
        /// Lists the tax structures that fit statetype: the GST (SGST+CGST) codes within the state, the IGST codes
        /// for another state, and NT always. The code already in the box is kept.
        /// </summary>
        private void BINDTAX()
        {
            try
            {
                da = new SqlDataAdapter("select Tax_Structure_Code from PCSNP_TAXSTRUCTURE where Tax_Code in (@Tax_Code,@NT) order by S_No", con);
                da.SelectCommand.Parameters.AddWithValue("@Tax_Code", statetype == "INTER" ? "IGST" : "GST");
                da.SelectCommand.Parameters.AddWithValue("@NT", "NT");
                DataTable dtTAX = new DataTable();
                da.Fill(dtTAX);
                string tax = cmbTAX.Text;
                cmbTAX.DataSource = dtTAX;
                cmbTAX.DisplayMember = "Tax_Structure_Code";
                cmbTAX.Text = tax;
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

        /// <summary>
        /// Puts the item boxes back to the defaults of a new line (the values GETPARTICULARINFO gives an unknown
        /// particular); the grid and the header are left alone.
        /// </summary>
        private void DEFPARTICULARBIND()
        {
            txtHSN.Text = "";
            cmbTAX.Text = "NT";
            txtMRP.Text = "0";
            txtPURCOST.Text = "0";
            txtQUANTITY.Text = "1";
            txtAMOUNT.Text = "";
            discper = "0";
            cessper = 0;
            particulartype = "";
            label11.Text = "0";
        }

        /// <summary>
        /// Shows the next quotation number of the series without using it up; GETCURRQUOTATIONSERIESBIND takes
        /// it at save. A manual series (Ref_Auto other than 1) leaves the box empty for typing.
        /// </summary>
        private void GETQUOTATIONSERIESBIND()
        {
            try
            {
                da = new SqlDataAdapter("select Prefix,Reference_No,Ref_Auto from PCSNP_TRANSACTION where Transaction_Description=@Transaction_Description and SubFirm=@SubFirm and Firm=@Firm and (Session=@Session or LTrnType=@LTrnType)", con);
                da.SelectCommand.Parameters.AddWithValue("@Transaction_Description", "Quotation");
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@LTrnType", "All");
                DataTable dtSERIES = new DataTable();
                da.Fill(dtSERIES);
                txtREFERENCENO.Text = "";
                if (dtSERIES.Rows.Count > 0)
                {
                    seriesprefix = dtSERIES.Rows[0]["Prefix"].ToString();
                    if (dtSERIES.Rows[0]["Ref_Auto"].ToString() == "1")
                        txtREFERENCENO.Text = seriesprefix + dtSERIES.Rows[0]["Reference_No"].ToString();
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

        /// <summary>
        /// Enter or Tab on the amount box makes the entered item a grid line: tax of cmbTAX, discount from the
        /// particular's DISCPER, the line, the totals; then the boxes are cleared for the next item.
        /// </summary>
        private void ADDLINE()
        {
            try
            {
                GetGST();
                double amount = string.IsNullOrEmpty(txtAMOUNT.Text.Trim())
                    ? Convert.ToDouble(txtQUANTITY.Text.Trim()) * Convert.ToDouble(txtPURCOST.Text.Trim())
                    : Convert.ToDouble(txtAMOUNT.Text.Trim());
                caldiscount = Math.Round(amount * Convert.ToDouble(discper) / 100.0, 2, MidpointRounding.ToEven);
                GETCALCULATE();
                RECALCULATE();
                txtPARTICULAR.Text = "";
                particularuom = "";
                DEFPARTICULARBIND();
                txtPARTICULAR.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Loads a saved quotation of the chosen firm into the form for modify (the quotation search).
        /// </summary>
        internal void LOADQUOTATION(string quotationNo)
        {
            try
            {
                rbtnMODIFY.Checked = true;
                dgvITEM.DataSource = null;
                dgvITEM.Rows.Clear();
                txtREFERENCENO.Text = quotationNo;
                string query = "select TH_SNO,TH_PARTICULAR,TH_HSNSAC,TH_MRP,TH_RATE,TH_QUANTITY,TH_DISCPER,TH_DISCAMT,TH_AMOUNT,TH_TAXCODE,TH_TAXPER,TH_TAXAMT,TH_NONTAXAMT,TH_TAX,TH_SGSTPER,TH_SGSTAMT,TH_CGSTPER,TH_CGSTAMT,TH_CESSPER,TH_CESSAMT,TH_TripType,TH_UOM,"
                    + "TH_Prefix,TH_BillToId,TH_BillToName,TH_PType,TH_Date,TH_Remark,TH_ISLEDGER from PCSNP_TRIPHISTORY"
                    + " where TH_No=@TH_No and TH_Type=@TH_Type and TH_THStatus<>@TH_THStatus and Session=@Session and SubFirm=@SubFirm and Firm=@Firm order by TH_ID";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", quotationNo);
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "QUOTATION");
                da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "D");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                DataTable dtQUOTATION = new DataTable();
                da.Fill(dtQUOTATION);
                if (dtQUOTATION.Rows.Count > 0)
                {
                    DataRow r = dtQUOTATION.Rows[0];
                    seriesprefix = r["TH_Prefix"].ToString();
                    txtCUSTOMERID.Text = r["TH_BillToId"].ToString();
                    txtCUSTOMERNAME.Text = r["TH_BillToName"].ToString();
                    pvtype = r["TH_PType"].ToString();
                    dateINVOICE.Value = Convert.ToDateTime(r["TH_Date"]);
                    txtREMARK.Text = r["TH_Remark"].ToString();
                    chkISLEDGER.Checked = r["TH_ISLEDGER"] != DBNull.Value && Convert.ToBoolean(r["TH_ISLEDGER"]);
                    // the lines go into the grid as entered ones, each column from its TH_ field
                    foreach (DataRow line in dtQUOTATION.Rows)
                    {
                        row = dgvITEM.Rows.Add();
                        foreach (DataGridViewColumn c in dgvITEM.Columns)
                            if (c.DataPropertyName != "")
                                dgvITEM[c.Index, row].Value = line[c.DataPropertyName];
                    }
                    // the customer's state type, as the customer list gives it, decides the tax list
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Action", "LEDGER OTHER");
                    cmd.Parameters.AddWithValue("@SearchTerm", txtCUSTOMERID.Text.Trim());
                    DataTable dtPARTY = new DataTable();
                    new SqlDataAdapter(cmd).Fill(dtPARTY);
                    statetype = "INTRA";
                    foreach (DataRow p in dtPARTY.Rows)
                        if (p["PartyId"].ToString() == txtCUSTOMERID.Text.Trim())
                            statetype = p["StateType"].ToString();
                    BINDTAX();
                    DEFPARTICULARBIND();
                    RECALCULATE();
                    txtPARTICULAR.Focus();
                }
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

        // SEARCHFORM writes the picked customer or particular into the boxes and hands the rest over here,
        // as the keyboard picks of dgvCustomerList and dgvMaterialList do.
        internal void CUSTOMERPICKED(string ptype, string stype)
        {
            pvtype = ptype;
            statetype = stype;
            BINDTAX();
            dgvCustomerList.Visible = false;
            txtREMARK.Focus();
        }

        internal void PARTICULARPICKED(string uom)
        {
            particularuom = uom;
            dgvMaterialList.Visible = false;
            GETPARTICULARINFO();
            txtHSN.Focus();
        }
    }
}
