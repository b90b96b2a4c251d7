using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SALEPURCHASEMINIAPPLICATION.CLASS;

namespace SALEPURCHASEMINIAPPLICATION
{
    public partial class PURCHASEENTRY : Form
    {
        private void PURCHASEENTRY_Load(object sender, EventArgs e)
        {
            LOGIN f = (LOGIN)this.Owner;
            session = f.label13.Text;
            organization = f.Text.Substring(f.Text.IndexOf("->") + 2);
            buid = f.lbluid.Text;
            mname = Environment.MachineName;
            pvtype = ""; statetype = "INTRA"; Structaxtype = ""; settamount = 0;
            this.Text = "PURCHASE ENTRY->" + organization;
            // the round-off rule, kept with the program's other settings
            IniFile ini = new IniFile("C:\\SPMISCELLANEOUSREPORTS\\SETTING.ini");
            valuetype = ini.IniReadValue("SP", "ROUNDTYPE");
            double.TryParse(ini.IniReadValue("SP", "ROUNDVALUE"), out roundvalue);
            try
            {
                // Binding and then naming the firm fire cmbFIRM_TextChanged, which clears the form and
                // fetches the tax list and the next reference number.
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
        /// Lists in cmbTAX the tax structures that fit the supplier's state: IGST structures for an
        /// inter-state supplier, the SGST+CGST ("On Tax") structures otherwise, and the non-taxable
        /// ones for both.
        /// </summary>
        private void BINDTAX()
        {
            try
            {
                da = new SqlDataAdapter("select Tax_Structure_Code from PCSNP_TAXSTRUCTURE where " + (statetype == "INTER" ? "Tax_Structure_Code like 'IGST%'" : "TaxOn='On Tax'") + " or Tax_Type='N-NonTaxable' order by S_No", con);
                DataTable dtTAX = new DataTable();
                da.Fill(dtTAX);
                cmbTAX.DisplayMember = "Tax_Structure_Code";
                cmbTAX.DataSource = dtTAX;
                cmbTAX.SelectedIndex = -1;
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
        /// Puts the item boxes back to the default, empty particular (quantity 1), ready for the
        /// next item. The header and the grid are left alone.
        /// </summary>
        private void DEFPARTICULARBIND()
        {
            dgvMaterialList.DataSource = null; dgvMaterialList.Visible = false;
            txtPARTICULAR.Text = ""; txtHSN.Text = ""; txtMRP.Text = ""; txtPURCOST.Text = ""; txtQUANTITY.Text = "1"; txtAMOUNT.Text = "";
            cmbTAX.Text = ""; label11.Text = "0";
            particularuom = ""; particulartype = ""; discper = "0";
        }

        /// <summary>
        /// Shows the next "PR Reference" number of the series without taking it; the save takes it
        /// through GETCURRREFRENCEBIND. A manual series (Ref_Auto 2) leaves the box for typing.
        /// </summary>
        private void GETREFERENCEBIND()
        {
            try
            {
                da = new SqlDataAdapter("select isnull(Prefix,'') as Prefix,isnull(Reference_No,1) as Reference_No from PCSNP_TRANSACTION where Transaction_Description='PR Reference' and Ref_Auto=1 and SubFirm=@SubFirm and Firm=@Firm and (Session=@Session or LTrnType='All')", con);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                DataTable dtREF = new DataTable();
                da.Fill(dtREF);
                if (dtREF.Rows.Count > 0)
                {
                    seriesprefix = dtREF.Rows[0]["Prefix"].ToString();
                    txtREFERENCENO.Text = seriesprefix + dtREF.Rows[0]["Reference_No"].ToString();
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
        /// Turns the item in the entry boxes into a grid line (Enter or Tab on the amount): tax
        /// factors of cmbTAX, the product's discount on the amount, the line, the totals, then the
        /// boxes are cleared for the next item.
        /// </summary>
        private void ADDPARTICULAR()
        {
            try
            {
                GetGST();
                double amount = !String.IsNullOrEmpty(txtAMOUNT.Text.Trim()) ? Convert.ToDouble(txtAMOUNT.Text.Trim())
                    : (String.IsNullOrEmpty(txtQUANTITY.Text.Trim()) || String.IsNullOrEmpty(txtPURCOST.Text.Trim())) ? 0 : Convert.ToDouble(txtQUANTITY.Text.Trim()) * Convert.ToDouble(txtPURCOST.Text.Trim());
                caldiscount = Math.Round(amount * (String.IsNullOrEmpty(discper) ? 0 : Convert.ToDouble(discper)) / 100, 2, MidpointRounding.ToEven);
                GETCALCULATE();
                RECALCULATE();
                DEFPARTICULARBIND();
                txtPARTICULAR.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The supplier picked in SEARCHFORM, taken as a pick from dgvSupplierList is.
        /// </summary>
        internal void SUPPLIERPICK(string id, string name, string ptype, string stype)
        {
            txtSUPPLIERID.Text = id; txtSUPPLIERNAME.Text = name;
            pvtype = ptype; statetype = stype;
            BINDTAX();
            dgvSupplierList.Visible = false;
            txtREMARK.Focus();
        }

        /// <summary>
        /// The particular picked in SEARCHFORM, taken as a pick from dgvMaterialList is.
        /// </summary>
        internal void PARTICULARPICK(string name, string uom)
        {
            txtPARTICULAR.Text = name; particularuom = uom;
            dgvMaterialList.Visible = false;
            GETPARTICULARINFO();
            txtHSN.Focus();
        }

        /// <summary>
        /// Loads a saved purchase for modify: header from its first line, the lines into dgvITEM in
        /// column order, the totals, and the amount already settled (TH_DR) of its ledger row, which
        /// the modify save writes back.
        /// </summary>
        internal void LOADPURCHASE(string refno)
        {
            try
            {
                da = new SqlDataAdapter("select TH_SNO,TH_PARTICULAR,TH_HSNSAC,TH_MRP,TH_RATE,TH_QUANTITY,TH_DISCPER,TH_DISCAMT,TH_AMOUNT,TH_TAXCODE,TH_TAXPER,TH_TAXAMT,TH_NONTAXAMT,TH_TAX,TH_SGSTPER,TH_SGSTAMT,TH_CGSTPER,TH_CGSTAMT,TH_CESSPER,TH_CESSAMT,TH_TripType,TH_UOM," +
                    "TH_Prefix,TH_InwardInvoiceNo,TH_Date,TH_ENTRYDATE,TH_BillToId,TH_BillToName,TH_PType,TH_Remark,TH_ISLEDGER," +
                    "(select isnull(sum(TH_DR),0) from PCSNP_TRIPHISTORY where TH_ARReceiptNo=@TH_No and TH_Type='ASPURCHASE' and Session=@Session and SubFirm=@SubFirm and Firm=@Firm) as SETTAMOUNT from PCSNP_TRIPHISTORY where TH_No=@TH_No and TH_Type='PURCHASE' and TH_THStatus<>'D' and Session=@Session and SubFirm=@SubFirm and Firm=@Firm order by TH_SNO", con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", refno);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                DataTable dtITEM = new DataTable();
                da.Fill(dtITEM);
                if (dtITEM.Rows.Count == 0) return;
                DataRow r = dtITEM.Rows[0];
                txtREFERENCENO.Text = refno; seriesprefix = r["TH_Prefix"].ToString();
                txtINVOICENO.Text = r["TH_InwardInvoiceNo"].ToString();
                dateINVOICE.Value = Convert.ToDateTime(r["TH_Date"]); dateINVENTRY.Value = Convert.ToDateTime(r["TH_ENTRYDATE"]);
                txtSUPPLIERID.Text = r["TH_BillToId"].ToString(); txtSUPPLIERNAME.Text = r["TH_BillToName"].ToString();
                pvtype = r["TH_PType"].ToString(); txtREMARK.Text = r["TH_Remark"].ToString();
                chkISLEDGER.Checked = Convert.ToBoolean(r["TH_ISLEDGER"]);
                // The lines go in as the grid's own rows (no DataSource), which GETCALCULATE and the
                // remove button handle as in new mode.
                dgvITEM.DataSource = null; dgvITEM.Rows.Clear();
                foreach (DataRow line in dtITEM.Rows)
                {
                    int i = dgvITEM.Rows.Add();
                    for (int c = 1; c < dgvITEM.Columns.Count; c++) dgvITEM[c, i].Value = line[c - 1];
                }
                settamount = Convert.ToDouble(r["SETTAMOUNT"]);
                RECALCULATE();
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
