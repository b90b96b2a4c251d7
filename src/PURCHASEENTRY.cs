/*
 * Works out the tax rate for the tax structure code picked in cmbTAX by reading rows of
 * PCSNP_TAXSTRUCTURE and leaves the result in form-level fields such as vat, taxon, stax, cumtype
 * and Structaxtype for other code to use. All queries share the form's connection con and reuse
 * the adapter field da, so each query replaces the adapter before the next one runs. A code marked
 * "On Tax" follows Tax_Serial_No to a second row and adds both factors, while any other code uses
 * its own factor alone.
 */
using System;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    public partial class PURCHASEENTRY : Form
    {
        /// <summary>
        /// Reads the first row for the selected code to choose the rule, then fills the tax fields.
        /// A missing code leaves vat at 0 and marks the type non-taxable. Any error is shown in a
        /// message box instead of being thrown, so callers may see fields from an earlier run that
        /// this run never reached.
        /// </summary>
        void GetGST()
        {
            try
            {
                // Both parts are reset first, so a linked or base row that is missing counts as 0
                // and no value carries over from the last code chosen.
                vat1 = 0;
                vat2 = 0;
                string sql = "select TaxOn from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@code";
                da = new SqlDataAdapter(sql, con);
                // The trimmed combo text is passed as a parameter, so the code is matched as a
                // value and never becomes part of the SQL text.
                da.SelectCommand.Parameters.AddWithValue("@code", cmbTAX.Text.Trim());
                dsTXN = new DataSet();
                da.Fill(dsTXN, "PCSNP_TAXSTRUCTURE");
                if (dsTXN.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                {
                    taxon = dsTXN.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOn"].ToString();
                    // "On Tax" means this structure's tax is charged on top of another tax row,
                    // which Tax_Serial_No points to.
                    if (taxon == "On Tax")
                    {
                        
                            string sql1 = "select Tax_Serial_No from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@code";
                            da = new SqlDataAdapter(sql1, con);
                            da.SelectCommand.Parameters.AddWithValue("@code", cmbTAX.Text.Trim());
                            dsTSN = new DataSet();
                            da.Fill(dsTSN, "PCSNP_TAXSTRUCTURE");
                            tsn = dsTSN.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Tax_Serial_No"].ToString();
                            // A serial number of "0" or empty means no linked row, so the rate
                            // falls to 0.
                            if (tsn != "0" && !string.IsNullOrEmpty(tsn))
                            {
                                string sql2 = "select Status,Factor,STax,TaxOn,Cummulative_Type,Tax_Type from PCSNP_TAXSTRUCTURE where S_No=@sno";
                                da = new SqlDataAdapter(sql2, con);
                                // The serial number is matched against S_No, the key of the linked
                                // row, not against Tax_Structure_Code.
                                da.SelectCommand.Parameters.AddWithValue("@sno", tsn);
                                dsETAX = new DataSet();
                                da.Fill(dsETAX, "PCSNP_TAXSTRUCTURE");
                                if (dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                                {
                                    taxon1 = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOn"].ToString();
                                    stax = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["STax"].ToString();
                                    cumtype = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Cummulative_Type"].ToString();
                                    Structaxtype = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Tax_Type"].ToString();
                                    string vat3 = dsETAX.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Factor"].ToString();
                                    if (string.IsNullOrEmpty(vat3))
                                    {
                                        vat1 = 0;
                                    }
                                    else
                                    {
                                        vat1 = Convert.ToDouble(vat3);
                                    }
                                }
                                else
                                {
                                    // With no linked row only vat1 is set to 0, and the code's own
                                    // factor is still added below.
                                    vat1 = 0;
                                    Structaxtype = "N-NonTaxable";
                                }

                                string TXN = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type,Tax_Code,TaxOnDiscount from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@code";
                                da = new SqlDataAdapter(TXN, con);
                                da.SelectCommand.Parameters.AddWithValue("@code", cmbTAX.Text.Trim());
                                dsFACTOR1 = new DataSet();
                                da.Fill(dsFACTOR1, "PCSNP_TAXSTRUCTURE");
                                if (dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                                {
                                    taxon = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOn"].ToString();
                                    stax1 = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["STax"].ToString();
                                    cumtype1 = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Cummulative_Type"].ToString();
                                    Structaxtype1 = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Tax_Type"].ToString();
                                    // TaxOnDiscount is read only in this "On Tax" path, so other
                                    // codes leave taxod as it was.
                                    taxod = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOnDiscount"].ToString();
                                    string vat4 = dsFACTOR1.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Factor"].ToString();
                                    if (string.IsNullOrEmpty(vat4))
                                    {
                                        vat2 = 0;
                                    }
                                    else
                                    {
                                        vat2 = Convert.ToDouble(vat4);
                                    }

                                }
                                // The rate is the plain sum of the two factors. For example, a
                                // linked Factor of "2.5" and a selected Factor of "2.5" give vat =
                                // 5.0.
                                vat = vat1 + vat2;
                            }
                            else
                            {
                                vat = 0;
                            }
                    }
                    else
                    {
                        // A code that is not "On Tax" uses its own Factor directly, and an empty
                        // Factor counts as 0.
                        string sql2 = "select Factor,TaxOn,STax,Cummulative_Type,Tax_Type from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@code";
                        da = new SqlDataAdapter(sql2, con);
                        da.SelectCommand.Parameters.AddWithValue("@code", cmbTAX.Text.Trim());
                        dsFACTOR2 = new DataSet();
                        da.Fill(dsFACTOR2, "PCSNP_TAXSTRUCTURE");
                        if (dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                        {
                            taxon = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOn"].ToString();
                            stax = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["STax"].ToString();
                            cumtype = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Cummulative_Type"].ToString();
                            Structaxtype = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Tax_Type"].ToString();
                            string vat5 = dsFACTOR2.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Factor"].ToString();
                            if (string.IsNullOrEmpty(vat5))
                            {
                                vat = 0;
                            }
                            else
                            {
                                vat = Convert.ToDouble(vat5);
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
                // A database error and any other error get the same message box, and the more
                // specific SqlException handler has to come first.
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);

            }

            catch (Exception er)
            {
                MessageBox.Show(er.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);

            }
            finally
            {
                // Fill opens a closed connection and closes it again by itself. Closing here as
                // well makes sure con ends up closed even when an error stops the method partway
                // through.
                con.Close();
            }
        }
    }
}
