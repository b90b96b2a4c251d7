/*
 * Works out the tax rate for the tax structure chosen in cmbTAX by reading rows of
 * PCSNP_TAXSTRUCTURE through the shared adapter da and connection con. When that structure's TaxOn
 * is "On Tax", the rate is the Factor of the structure named by its Tax_Serial_No plus its own
 * Factor. Otherwise the rate is its own Factor alone. The result and the row details land in form
 * fields such as vat, vat1, vat2, taxon and Structaxtype, and con is closed at the end.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace SALEPURCHASEMINIAPPLICATION
{
    public partial class QUOTATIONENTRY : Form
    {
        #region GET GST  PERECENTAGE

        private void GetGST()
        {
            try
            {
                // vat1 and vat2 are cleared first so a missing row in the "On Tax" path adds zero,
                // not a value left from an earlier call.
                vat1 = 0;
                vat2 = 0;
                string taxOnQuery = "select TaxOn from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@code";
                da = new SqlDataAdapter(taxOnQuery, con);
                // The combo text is trimmed and passed as a parameter, so the same key reaches
                // each of the three lookups that use @code.
                da.SelectCommand.Parameters.AddWithValue("@code", cmbTAX.Text.Trim());
                dsTXN = new DataSet();
                da.Fill(dsTXN, "PCSNP_TAXSTRUCTURE");

                if (dsTXN.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                {
                    taxon = dsTXN.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOn"].ToString();

                    // Only the exact string "On Tax" takes the two-part path; any other TaxOn
                    // value, including empty, uses the structure's own Factor alone.
                    if (taxon == "On Tax")
                    {
                        //Start TAX

                        string serialQuery = "select Tax_Serial_No from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@code";
                        da = new SqlDataAdapter(serialQuery, con);
                        da.SelectCommand.Parameters.AddWithValue("@code", cmbTAX.Text.Trim());
                        dsTSN = new DataSet();
                        da.Fill(dsTSN, "PCSNP_TAXSTRUCTURE");

                        // Row 0 exists here because the same code returned a row at the check
                        // above.
                        tsn = dsTSN.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Tax_Serial_No"].ToString();
                        // A serial of "0" or empty means no structure is linked, so the rate is 0
                        // and vat1 and vat2 stay at their cleared zeros.
                        if (tsn != "0" && !string.IsNullOrEmpty(tsn))
                        {

                            string linkedTaxQuery = "select Status,Factor,STax,TaxOn,Cummulative_Type,Tax_Type from PCSNP_TAXSTRUCTURE where S_No=@sno";
                            da = new SqlDataAdapter(linkedTaxQuery, con);
                            da.SelectCommand.Parameters.AddWithValue("@sno", tsn);
                            dsETAX = new DataSet();
                            da.Fill(dsETAX, "PCSNP_TAXSTRUCTURE");

                            string ownTaxQuery;

                            if (dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                            {
                                taxon1 = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOn"].ToString();
                                stax = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["STax"].ToString();
                                cumtype = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Cummulative_Type"].ToString();
                                Structaxtype = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Tax_Type"].ToString();
                                string linkedFactor = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Factor"].ToString();
                                if (string.IsNullOrEmpty(linkedFactor))
                                {
                                    vat1 = 0;
                                }
                                else
                                {
                                    vat1 = Convert.ToDouble(linkedFactor);
                                }
                            }
                            else
                            {
                                // With no linked row, vat1 counts as zero and the structure is
                                // marked non-taxable, but the structure's own Factor is still
                                // looked up and added below.
                                vat1 = 0;
                                Structaxtype = "N-NonTaxable";
                            }

                            ownTaxQuery = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type,Tax_Code,TaxOnDiscount from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@code";
                            da = new SqlDataAdapter(ownTaxQuery, con);
                            da.SelectCommand.Parameters.AddWithValue("@code", cmbTAX.Text.Trim());
                            dsFACTOR1 = new DataSet();
                            da.Fill(dsFACTOR1, "PCSNP_TAXSTRUCTURE");

                            if (dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                            {
                                // This overwrites taxon with the structure's own TaxOn. The
                                // own-row fields go into the "1"-suffixed variables (stax1,
                                // cumtype1, Structaxtype1), so the linked row's stax, cumtype and
                                // Structaxtype stay intact.
                                taxon = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOn"].ToString();
                                stax1 = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["STax"].ToString();
                                cumtype1 = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Cummulative_Type"].ToString();
                                Structaxtype1 = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Tax_Type"].ToString();

                                taxod = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOnDiscount"].ToString();
                                string ownFactor = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Factor"].ToString();

                                if (string.IsNullOrEmpty(ownFactor))
                                {
                                    vat2 = 0;
                                }
                                else
                                {
                                    vat2 = Convert.ToDouble(ownFactor);
                                }
                            }
                            // Example: a linked Factor of 9 and an own Factor of 9 give vat = 18.
                            // If the own row is missing, vat2 is still 0, so vat equals vat1.
                            vat = vat1 + vat2;
                        }
                        else
                        {
                            vat = 0;
                        }



                        //END TAX
                    }
                    else
                    {
                        // This is the single-factor path: the rate comes from this structure's own
                        // Factor and its fields go into the unsuffixed variables.
                        string taxQuery = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@code";
                        da = new SqlDataAdapter(taxQuery, con);
                        da.SelectCommand.Parameters.AddWithValue("@code", cmbTAX.Text.Trim());
                        dsFACTOR2 = new DataSet();
                        da.Fill(dsFACTOR2, "PCSNP_TAXSTRUCTURE");

                        if (dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                        {
                            taxon = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOn"].ToString();
                            stax = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["STax"].ToString();
                            cumtype = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Cummulative_Type"].ToString();
                            Structaxtype = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Tax_Type"].ToString();
                            string factor = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Factor"].ToString();

                            if (string.IsNullOrEmpty(factor))
                            {
                                // Every path that finishes without an exception sets vat, either
                                // here, in the branches above, or in the two non-taxable
                                // fallbacks.
                                vat = 0;
                            }
                            else
                            {
                                vat = Convert.ToDouble(factor);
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
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The connection is closed whether or not a query failed, so the next caller finds
                // con in a known state.
                con.Close();
            }
        }



        #endregion
    }
}
