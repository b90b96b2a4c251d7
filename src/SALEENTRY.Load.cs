using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SALEPURCHASEMINIAPPLICATION.CLASS;

namespace SALEPURCHASEMINIAPPLICATION
{
    public partial class SALEENTRY : Form
    {
        private void SALEENTRY_Load(object sender, EventArgs e)
        {
            LOGIN f = (LOGIN)this.Owner;
            session = f.label13.Text;
            organization = f.Text.Substring(f.Text.IndexOf("->") + 2);
            buid = f.lbluid.Text;
            mname = Environment.MachineName;
            this.Text = "SALE ENTRY->" + organization;
            // the bill layout and the round-off rule, kept with the program's other settings
            IniFile ini = new IniFile("C:\\SPMISCELLANEOUSREPORTS\\SETTING.ini");
            billformat = ini.IniReadValue("SP", "BILLFORMAT");
            valuetype = ini.IniReadValue("SP", "ROUNDTYPE");
            double.TryParse(ini.IniReadValue("SP", "ROUNDVALUE"), out roundvalue);
            cmbBILLCOPYTYPE.SelectedIndex = 0;
            try
            {
                // Binding and then naming the firm fire cmbFIRM_TextChanged, which clears the bill and
                // fetches the tax list, the default particular and the next bill number.
                da = new SqlDataAdapter("select Organization_Name from PCSNP_FIRM", con);
                DataTable dtFIRM = new DataTable();
                da.Fill(dtFIRM);
                cmbFIRM.DisplayMember = "Organization_Name";
                cmbFIRM.DataSource = dtFIRM;
                da = new SqlDataAdapter("select Organization_Name from PCSNP_ORGANIZATION where User_Level='T'", con);
                DataTable dtORG = new DataTable();
                da.Fill(dtORG);
                if (dtORG.Rows.Count > 0)
                {
                    cmbFIRM.Text = dtORG.Rows[0]["Organization_Name"].ToString();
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
            ActiveControl = cmbFIRM;
        }

        /// <summary>
        /// Lists the tax structures that fit statetype: the GST (SGST+CGST) codes within the state,
        /// the IGST codes for another state, and NT always. The code in the box is kept.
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
                cmbTAX.DisplayMember = "Tax_Structure_Code";
                cmbTAX.DataSource = dtTAX;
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
        /// Puts the item boxes back to the defaults of a new line (what GETPARTICULARINFO gives an
        /// unknown particular). The header and the grid are left alone.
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
            particulartype = "";
            label11.Text = "0";
        }

        /// <summary>
        /// Shows the next bill number of the series without taking it; GETCURRBILLSERIESBIND takes
        /// it at save. A manual series (Ref_Auto other than 1) leaves the box empty for typing.
        /// </summary>
        private void GETBILLSERIESBIND()
        {
            try
            {
                da = new SqlDataAdapter("select Prefix,Reference_No,Ref_Auto from PCSNP_TRANSACTION where Transaction_Description=@Transaction_Description and SubFirm=@SubFirm and Firm=@Firm and (Session=@Session or LTrnType=@LTrnType)", con);
                da.SelectCommand.Parameters.AddWithValue("@Transaction_Description", "Bill");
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
        /// Enter or Tab on the amount box makes the entered item a grid line: tax factors of cmbTAX,
        /// the particular's discount (DISCPER) on the amount, the line, the totals; then the boxes are
        /// cleared for the next item. No cess rate is kept anywhere, so a line carries none.
        /// </summary>
        private void ADDPARTICULAR()
        {
            try
            {
                GetGST();
                double amount = !string.IsNullOrEmpty(txtAMOUNT.Text.Trim()) ? Convert.ToDouble(txtAMOUNT.Text.Trim())
                    : (string.IsNullOrEmpty(txtQUANTITY.Text.Trim()) || string.IsNullOrEmpty(txtPURCOST.Text.Trim())) ? 0 : Convert.ToDouble(txtQUANTITY.Text.Trim()) * Convert.ToDouble(txtPURCOST.Text.Trim());
                caldiscount = Math.Round(amount * (string.IsNullOrEmpty(discper) ? 0 : Convert.ToDouble(discper)) / 100, 2, MidpointRounding.ToEven);
                cessper = 0;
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
        /// The customer picked in SEARCHFORM, taken as a pick from dgvCustomerList is.
        /// </summary>
        internal void CUSTOMERPICK(string id, string name, string ptype, string stype)
        {
            txtCUSTOMERID.Text = id;
            txtCUSTOMERNAME.Text = name;
            pvtype = ptype;
            statetype = stype;
            BINDTAX();
            dgvCustomerList.Visible = false;
            chkSAB.Focus();
        }

        /// <summary>
        /// The particular picked in SEARCHFORM, taken as a pick from dgvMaterialList is.
        /// </summary>
        internal void PARTICULARPICK(string name, string uom)
        {
            txtPARTICULAR.Text = name;
            particularuom = uom;
            dgvMaterialList.Visible = false;
            GETPARTICULARINFO();
            txtHSN.Focus();
        }

        /// <summary>
        /// The ship-to party saved in CONSIGNEEMASTER, taken as a pick from dgvConsigneeList is.
        /// </summary>
        internal void CONSIGNEEPICK(string id, string name)
        {
            chkSAB.Checked = false;
            txtCONSIGNEEID.Text = id;
            txtCONSIGNEENAME.Text = name;
            dgvConsigneeList.Visible = false;
            txtREMARK.Focus();
        }

        /// <summary>
        /// Loads a saved bill for modify: the header from its first line, the lines into dgvITEM (in
        /// the TH_ column order of the grid), the customer's state, the totals,
        /// and the amount already settled (TH_CR) of its ledger row, which the modify save writes back.
        /// </summary>
        internal void LOADSALE(string billno)
        {
            try
            {
                da = new SqlDataAdapter("select TH_SNO,TH_PARTICULAR,TH_HSNSAC,TH_MRP,TH_RATE,TH_QUANTITY,TH_DISCPER,TH_DISCAMT,TH_AMOUNT,TH_TAXCODE,TH_TAXPER,TH_TAXAMT,TH_NONTAXAMT,TH_TAX,TH_SGSTPER,TH_SGSTAMT,TH_CGSTPER,TH_CGSTAMT,TH_CESSPER,TH_CESSAMT,TH_TripType,TH_UOM," +
                    "TH_Prefix,TH_Date,TH_BillToId,TH_BillToName,TH_FPartyId,TH_FPartyName,TH_VaraiPavti,TH_VehicleNo,TH_VehicleProviderName,TH_PType,TH_Remark,TH_ISLEDGER from PCSNP_TRIPHISTORY where TH_No=@TH_No and TH_Type=@TH_Type and TH_THStatus<>@TH_THStatus and Session=@Session and SubFirm=@SubFirm and Firm=@Firm order by TH_SNO", con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", billno);
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "SALE");
                da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "D");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                DataTable dtITEM = new DataTable();
                da.Fill(dtITEM);
                if (dtITEM.Rows.Count == 0) return;
                DataRow r = dtITEM.Rows[0];
                txtREFERENCENO.Text = billno;
                seriesprefix = r["TH_Prefix"].ToString();
                dateINVOICE.Value = Convert.ToDateTime(r["TH_Date"]);
                txtCUSTOMERID.Text = r["TH_BillToId"].ToString();
                txtCUSTOMERNAME.Text = r["TH_BillToName"].ToString();
                chkSAB.Checked = Convert.ToBoolean(r["TH_VaraiPavti"]);
                txtCONSIGNEEID.Text = chkSAB.Checked ? "" : r["TH_FPartyId"].ToString();
                txtCONSIGNEENAME.Text = chkSAB.Checked ? "" : r["TH_FPartyName"].ToString();
                txtVEHICLENO.Text = r["TH_VehicleNo"].ToString();
                txtTRANSPORTMODE.Text = r["TH_VehicleProviderName"].ToString();
                pvtype = r["TH_PType"].ToString();
                txtREMARK.Text = r["TH_Remark"].ToString();
                chkISLEDGER.Checked = Convert.ToBoolean(r["TH_ISLEDGER"]);
                // The lines are added row by row rather than bound: under Mono, Rows.RemoveAt on a bound
                // grid (the X button) drops the grid row but leaves the DataRow in the table.
                dgvITEM.DataSource = null;
                dgvITEM.Rows.Clear();
                foreach (DataRow l in dtITEM.Rows)
                {
                    object[] cells = new object[23];
                    Array.Copy(l.ItemArray, 0, cells, 1, 22);
                    dgvITEM.Rows.Add(cells);
                }

                // the customer's state, as the customer list gives it
                cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "LEDGER OTHER");
                cmd.Parameters.AddWithValue("@SearchTerm", txtCUSTOMERID.Text.Trim());
                DataTable dtPARTY = new DataTable();
                new SqlDataAdapter(cmd).Fill(dtPARTY);
                statetype = "INTRA";
                foreach (DataRow p in dtPARTY.Rows)
                    if (p[0].ToString() == txtCUSTOMERID.Text.Trim()) statetype = p[7].ToString();
                BINDTAX();
                RECALCULATE();

                cmd = new SqlCommand("select isnull(sum(TH_CR),0) from PCSNP_TRIPHISTORY where TH_ARReceiptNo=@TH_ARReceiptNo and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm", con);
                cmd.Parameters.AddWithValue("@TH_ARReceiptNo", billno);
                cmd.Parameters.AddWithValue("@TH_Type", "ARSALE");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);
                con.Open();
                settamount = Convert.ToDouble(cmd.ExecuteScalar());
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
}
