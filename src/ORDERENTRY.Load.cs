/*
 * Sets up the order-entry form from its LOGIN owner and a settings file, turns the item boxes into
 * grid lines, loads saved orders for modification and takes picks handed back by the search form.
 * The methods share the form's fields (con, da, session, organization, statetype, pvtype, vat and
 * the tax detail fields), so the order of calls matters: statetype must be set before BINDTAX
 * rebuilds the tax list, and GetGST must run before a line is calculated. LOGIN must be the Owner
 * before the form loads, because hm and session come from it and PICKORDER reads them later. Each
 * method that queries the database closes con in its finally block.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SALEPURCHASEMINIAPPLICATION.CLASS;

namespace SALEPURCHASEMINIAPPLICATION
{
    public partial class ORDERENTRY : Form
    {
        /// <summary>
        /// Needs the Owner to be a LOGIN form: another form type makes the cast throw
        /// InvalidCastException, and a null Owner fails at f.label13 with NullReferenceException.
        /// Both are caught below and shown, and the rest of the setup is skipped.
        /// </summary>
        private void ORDERENTRY_Load(object sender, EventArgs e)
        {
            try
            {
                LOGIN f = (LOGIN)this.Owner;
                hm = f;
                session = f.label13.Text;
                // Takes everything after the first "->" in the login caption, so "X->Firm A" gives
                // "Firm A". Without "->", IndexOf returns -1 and the substring starts at index 1,
                // dropping only the first character.
                organization = f.Text.Substring(f.Text.IndexOf("->") + 2);
                buid = f.lbluid.Text;
                mname = Environment.MachineName;
                Text = "ORDER ENTRY->" + organization;
                // the same settings LOGIN reads for its pending-order list and the order print
                IniFile ini = new IniFile("C:\\SPMISCELLANEOUSREPORTS\\SETTING.ini");
                showorderlist = ini.IniReadValue("SP", "SHOWORDERLIST");
                billformat = ini.IniReadValue("SP", "ORDERFORMAT");
                valuetype = ini.IniReadValue("SP", "ROUNDTYPE");
                // TryParse leaves roundvalue at 0 when the key is missing or is not a number.
                double.TryParse(ini.IniReadValue("SP", "ROUNDVALUE"), out roundvalue);
                // a customer typed in without a pick from the list still saves a party type
                pvtype = "";
                // New orders start out as pending.
                cmbSTATUS.Text = "P-Pending";
                // binding the list and setting the default firm fire cmbFIRM_TextChanged, which resets the order
                da = new SqlDataAdapter("select Organization_Name from PCSNP_FIRM", con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_FIRM");
                cmbFIRM.DataSource = ds.Tables["PCSNP_FIRM"];
                cmbFIRM.DisplayMember = "Organization_Name";
                // Clearing the selection that binding made lets the Text assignment below make the
                // login organization the shown firm, rather than the list's first row.
                cmbFIRM.SelectedIndex = -1;
                cmbFIRM.Text = organization;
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
                // Close has no effect on a connection that is already closed, so it can run on
                // every path, including after a failed Fill.
                con.Close();
            }
        }

        /// <summary>
        /// Lists the tax structures that fit statetype: the GST (SGST+CGST) codes within the state, the IGST codes
        /// for another state, and NT always.
        /// </summary>
        private void BINDTAX()
        {
            try
            {
                da = new SqlDataAdapter("select Tax_Structure_Code from PCSNP_TAXSTRUCTURE where Tax_Code in (@Tax_Code,@NT) order by S_No", con);
                // statetype "INTER" selects the IGST codes; any other value, including "INTRA",
                // empty or null, selects the GST codes. NT is added in both cases.
                da.SelectCommand.Parameters.AddWithValue("@Tax_Code", statetype == "INTER" ? "IGST" : "GST");
                da.SelectCommand.Parameters.AddWithValue("@NT", "NT");
                DataTable dtTAX = new DataTable();
                da.Fill(dtTAX);
                // binding selects the first code; the code already in the box is kept
                string tax = cmbTAX.Text;
                cmbTAX.DataSource = dtTAX;
                cmbTAX.DisplayMember = "Tax_Structure_Code";
                cmbTAX.Text = tax;
            }
            catch (SqlException ex)
            {
                // Only SqlException is caught here; any other exception goes to the caller.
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
            // Quantity 1 lets an empty amount still be worked out as 1 × rate when the line is
            // added.
            txtQUANTITY.Text = "1";
            txtAMOUNT.Text = "";
            discper = "0";
            particulartype = "";
            label11.Text = "0";
        }

        /// <summary>
        /// Shows the next order number of the series without using it up; GETCURRORDERSERIESBIND takes it at save.
        /// A manual series (Ref_Auto other than 1) leaves the box empty for typing.
        /// </summary>
        private void GETORDERSERIESBIND()
        {
            try
            {
                // Matches the series of the selected sub-firm and the login firm that is either
                // tied to this session or marked "All". Only the first returned row is used, and
                // the query sets no order among several matches.
                da = new SqlDataAdapter("select Prefix,Reference_No,Ref_Auto from PCSNP_TRANSACTION where Transaction_Description=@Transaction_Description and SubFirm=@SubFirm and Firm=@Firm and (Session=@Session or LTrnType=@LTrnType)", con);
                da.SelectCommand.Parameters.AddWithValue("@Transaction_Description", "Order");
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@LTrnType", "All");
                DataTable dtSERIES = new DataTable();
                da.Fill(dtSERIES);
                // The box is cleared only after the query succeeds: a SqlException keeps the old
                // number, while a missing series leaves the box empty.
                txtREFERENCENO.Text = "";
                if (dtSERIES.Rows.Count > 0)
                {
                    seriesprefix = dtSERIES.Rows[0]["Prefix"].ToString();
                    // With Prefix "OR", Reference_No 15 and Ref_Auto 1, the box shows "OR15".
                    // seriesprefix is kept even for a manual series.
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
        /// Works out vat, the total factor of the tax structure in cmbTAX, and fills the tax detail
        /// fields. An unknown code gives 0 and "N-NonTaxable". A code whose TaxOn is "On Tax" adds
        /// the factor of the structure whose S_No is its Tax_Serial_No to its own factor. Any other
        /// code uses its own factor alone.
        /// </summary>
        private void GetGST()
        {
            try
            {
                // The two parts are reset so a previous code's parts cannot carry over. vat itself
                // is not reset, so a failure before it is assigned keeps the previous value.
                vat1 = 0;
                vat2 = 0;
                string query = "select TaxOn from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@code";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@code", cmbTAX.Text.Trim());
                dsTXN = new DataSet();
                da.Fill(dsTXN, "PCSNP_TAXSTRUCTURE");
                // No row means the code is not in PCSNP_TAXSTRUCTURE, for example an empty or
                // typed-in code.
                if (dsTXN.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                {
                    taxon = dsTXN.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOn"].ToString();
                    if (taxon == "On Tax")
                    {
                        string query2 = "select Tax_Serial_No from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@code";
                        da = new SqlDataAdapter(query2, con);
                        da.SelectCommand.Parameters.AddWithValue("@code", cmbTAX.Text.Trim());
                        dsTSN = new DataSet();
                        da.Fill(dsTSN, "PCSNP_TAXSTRUCTURE");
                        // Rows[0] exists here because the first query found a row for the same
                        // code.
                        tsn = dsTSN.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Tax_Serial_No"].ToString();
                        // A Tax_Serial_No of "0" or empty means there is no linked structure, and
                        // vat becomes 0. On this path the code's own Factor is not read.
                        if (tsn != "0" && !string.IsNullOrEmpty(tsn))
                        {
                            string query1 = "select Status,Factor,STax,TaxOn,Cummulative_Type,Tax_Type from PCSNP_TAXSTRUCTURE where S_No=@sno";
                            da = new SqlDataAdapter(query1, con);
                            da.SelectCommand.Parameters.AddWithValue("@sno", tsn);
                            dsETAX = new DataSet();
                            da.Fill(dsETAX, "PCSNP_TAXSTRUCTURE");
                            if (dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                            {
                                taxon1 = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOn"].ToString();
                                stax = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["STax"].ToString();
                                cumtype = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Cummulative_Type"].ToString();
                                Structaxtype = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Tax_Type"].ToString();
                                string q = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Factor"].ToString();
                                if (string.IsNullOrEmpty(q))
                                {
                                    vat1 = 0;
                                }
                                else
                                {
                                    // A Factor that is not a number throws FormatException, which
                                    // is caught by the general catch below.
                                    vat1 = Convert.ToDouble(q);
                                }
                            }
                            else
                            {
                                // If the linked S_No has no row, its part counts as 0 and
                                // Structaxtype stays "N-NonTaxable". The query below only fills
                                // the "1" fields and taxod.
                                vat1 = 0;
                                Structaxtype = "N-NonTaxable";
                            }
                            string query3 = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type,Tax_Code,TaxOnDiscount from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@code";
                            da = new SqlDataAdapter(query3, con);
                            da.SelectCommand.Parameters.AddWithValue("@code", cmbTAX.Text.Trim());
                            dsFACTOR1 = new DataSet();
                            da.Fill(dsFACTOR1, "PCSNP_TAXSTRUCTURE");
                            if (dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                            {
                                taxon = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOn"].ToString();
                                stax1 = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["STax"].ToString();
                                cumtype1 = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Cummulative_Type"].ToString();
                                Structaxtype1 = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Tax_Type"].ToString();
                                // taxod is read only on this "On Tax" path; the other paths leave
                                // its earlier value.
                                taxod = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOnDiscount"].ToString();
                                string q1 = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Factor"].ToString();
                                if (string.IsNullOrEmpty(q1))
                                {
                                    vat2 = 0;
                                }
                                else
                                {
                                    vat2 = Convert.ToDouble(q1);
                                }
                            }
                            // For example, a linked factor of 5 and an own factor of 18 give vat
                            // 23.
                            vat = vat1 + vat2;

                        }
                        else
                        {
                            vat = 0;
                        }

                    }
                    else
                    {
                        string query2 = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@code";
                        da = new SqlDataAdapter(query2, con);
                        da.SelectCommand.Parameters.AddWithValue("@code", cmbTAX.Text.Trim());
                        dsFACTOR2 = new DataSet();
                        da.Fill(dsFACTOR2, "PCSNP_TAXSTRUCTURE");
                        if (dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                        {
                            taxon = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOn"].ToString();
                            stax = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["STax"].ToString();
                            cumtype = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Cummulative_Type"].ToString();
                            Structaxtype = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Tax_Type"].ToString();
                            string q2 = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Factor"].ToString();
                            if (string.IsNullOrEmpty(q2))
                            {
                                vat = 0;
                            }
                            else
                            {
                                vat = Convert.ToDouble(q2);
                            }
                        }
                        else
                        {
                            vat = 0;
                            Structaxtype = "N-NonTaxable";
                        }

                    }
                }
                else
                {
                    vat = 0;
                    Structaxtype = "N-NonTaxable";
                }
            }
            catch (SqlException ox)
            {
                MessageBox.Show(ox.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ox)
            {
                MessageBox.Show(ox.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }

        }

        /// <summary>
        /// Leaving the amount box with a particular entered makes the entry a grid line: tax of cmbTAX, discount
        /// from the particular's DISCPER, the line, the totals; then the boxes are cleared for the next item.
        /// </summary>
        private void txtAMOUNT_Leave(object sender, EventArgs e)
        {
            try
            {
                // With no particular entered, leaving the amount box does nothing, so tabbing past
                // an empty entry adds no line.
                if (!string.IsNullOrEmpty(txtPARTICULAR.Text.Trim()))
                {
                    // GetGST runs first so vat and the tax fields match the current cmbTAX before
                    // GETCALCULATE and RECALCULATE run.
                    GetGST();
                    // An empty amount is worked out from quantity × rate: quantity 2 and rate 50
                    // give 100. A typed amount is used as it stands.
                    double amount = string.IsNullOrEmpty(txtAMOUNT.Text.Trim())
                        ? Convert.ToDouble(txtQUANTITY.Text.Trim()) * Convert.ToDouble(txtPURCOST.Text.Trim())
                        : Convert.ToDouble(txtAMOUNT.Text.Trim());
                    // Banker's rounding to two places: an amount of 1 with discper 12.5 gives
                    // 0.125, which rounds to 0.12.
                    caldiscount = Math.Round(amount * Convert.ToDouble(discper) / 100.0, 2, MidpointRounding.ToEven);
                    GETCALCULATE();
                    RECALCULATE();
                    txtPARTICULAR.Text = "";
                    particularuom = "";
                    DEFPARTICULARBIND();
                    // BeginInvoke defers the focus change until the Leave event has finished. A
                    // Focus call made inside Leave can be overridden by the focus change that is
                    // still under way.
                    this.BeginInvoke((MethodInvoker)delegate { txtPARTICULAR.Focus(); });
                }
            }
            catch (Exception ex)
            {
                // A non-numeric quantity, rate or amount ends up here. The boxes keep their
                // values, but GetGST has already replaced vat and the tax fields.
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Loads a saved order into the form in modify mode (LOGIN's pending list OPEN, the order search).
        /// </summary>
        public void LoadExistingOrder(string orderNo, string billtype, Label ssn, string subfm, string fm)
        {
            try
            {
                // The passed values replace those read at load, so later saves use this order's
                // session and firm.
                billformat = billtype;
                session = ssn.Text;
                organization = fm;
                rbtnMODIFY.Checked = true;
                cmbFIRM.Text = subfm;
                // The grid is unbound before Rows.Clear, because clearing the rows of a bound
                // DataGridView throws InvalidOperationException.
                dgvITEM.DataSource = null;
                dgvITEM.Rows.Clear();
                txtREFERENCENO.Text = orderNo;
                // Lines with status 'D' are skipped, and the lines are read in TH_ID order so the
                // grid keeps the order in which they were entered.
                string query = "select TH_SNO,TH_PARTICULAR,TH_HSNSAC,TH_MRP,TH_RATE,TH_QUANTITY,TH_DISCPER,TH_DISCAMT,TH_AMOUNT,TH_TAXCODE,TH_TAXPER,TH_TAXAMT,TH_NONTAXAMT,TH_TAX,TH_SGSTPER,TH_SGSTAMT,TH_CGSTPER,TH_CGSTAMT,TH_CESSPER,TH_CESSAMT,TH_TripType,TH_UOM,"
                    + "TH_Prefix,TH_BillToId,TH_BillToName,TH_PType,TH_Date,TH_INDATE,TH_OUTDATE,TH_THStatus,TH_Remark,TH_ISLEDGER from PCSNP_TRIPHISTORY"
                    + " where TH_No=@TH_No and TH_Type=@TH_Type and TH_THStatus<>@TH_THStatus and Session=@Session and SubFirm=@SubFirm and Firm=@Firm order by TH_ID";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", orderNo);
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "ORDER");
                da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "D");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfm);
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                DataTable dtORDER = new DataTable();
                da.Fill(dtORDER);
                // When no line matches, the grid is left empty and the number is shown, but the
                // customer, dates and remark keep their previous values.
                if (dtORDER.Rows.Count > 0)
                {
                    // Every line carries the header values, so they are taken from the first one.
                    DataRow r = dtORDER.Rows[0];
                    seriesprefix = r["TH_Prefix"].ToString();
                    txtCUSTOMERID.Text = r["TH_BillToId"].ToString();
                    txtCUSTOMERNAME.Text = r["TH_BillToName"].ToString();
                    pvtype = r["TH_PType"].ToString();
                    // A null TH_Date makes Convert.ToDateTime throw InvalidCastException, which is
                    // caught below, and the grid stays empty.
                    dateORDERENTRY.Value = Convert.ToDateTime(r["TH_Date"]);
                    mtbOrderDate.Text = r["TH_INDATE"] == DBNull.Value ? "" : Convert.ToDateTime(r["TH_INDATE"]).ToString("dd/MM/yyyy");
                    mtbDeliveryDate.Text = r["TH_OUTDATE"] == DBNull.Value ? "" : Convert.ToDateTime(r["TH_OUTDATE"]).ToString("dd/MM/yyyy");
                    // Any stored status other than "P" is shown as completed.
                    cmbSTATUS.Text = r["TH_THStatus"].ToString() == "P" ? "P-Pending" : "C-Completed";
                    txtREMARK.Text = r["TH_Remark"].ToString();
                    // A null TH_ISLEDGER leaves the box unchecked.
                    chkISLEDGER.Checked = r["TH_ISLEDGER"] != DBNull.Value && Convert.ToBoolean(r["TH_ISLEDGER"]);
                    // the lines go into the grid as entered ones (unbound), so the remove button takes them out for good
                    foreach (DataRow line in dtORDER.Rows)
                    {
                        row = dgvITEM.Rows.Add();
                        // Columns with an empty DataPropertyName stay blank. A DataPropertyName
                        // that is not one of the selected columns makes the indexer throw
                        // ArgumentException.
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
                    // INTRA is used when the stored customer id is not among the returned parties;
                    // if several rows share the id, the last one wins.
                    statetype = "INTRA";
                    foreach (DataRow p in dtPARTY.Rows)
                        if (p["PartyId"].ToString() == txtCUSTOMERID.Text.Trim())
                            statetype = p["StateType"].ToString();
                    // The tax list is rebuilt only after statetype is known, and the item boxes
                    // are reset before the totals are recalculated from the loaded lines.
                    BINDTAX();
                    DEFPARTICULARBIND();
                    RECALCULATE();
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

        // The order search (SEARCHFORM) hands its pick back through these, as the keyboard picks do.
        internal void PICKCUSTOMER(string id, string name, string ptype, string stype)
        {
            txtCUSTOMERID.Text = id;
            txtCUSTOMERNAME.Text = name;
            pvtype = ptype;
            // statetype must be set before BINDTAX so that the tax list fits the chosen customer's
            // state.
            statetype = stype;
            BINDTAX();
            dgvCustomerList.Visible = false;
            txtREMARK.Focus();
        }

        internal void PICKPARTICULAR(string name, string uom)
        {
            txtPARTICULAR.Text = name;
            // The name and unit are set before GETPARTICULARINFO runs, and the list is hidden
            // first.
            particularuom = uom;
            dgvMaterialList.Visible = false;
            GETPARTICULARINFO();
            txtHSN.Focus();
        }

        internal void PICKORDER(string orderNo)
        {
            // Reuses the current bill format, firm and LOGIN's session label. hm is set only in
            // ORDERENTRY_Load, so calling this before the form has loaded throws
            // NullReferenceException to the caller, outside LoadExistingOrder's handlers.
            LoadExistingOrder(orderNo, billformat, hm.label13, cmbFIRM.Text.Trim(), organization);
        }
    }
}
