/*
 * Works out the tax rate for a sale entry from the tax structure code in cmbTAX by reading rows of
 * PCSNP_TAXSTRUCTURE through the shared connection con and adapter da. Results go into form fields
 * instead of a return value: vat holds the total rate, and taxon, stax, cumtype, Structaxtype and
 * their second-level copies hold the row settings. A structure whose TaxOn is "On Tax" points
 * through Tax_Serial_No to another row, and the two Factor values are added. Any other structure
 * uses its own Factor alone. An unknown code gives a zero rate and the type "N-NonTaxable", and
 * errors are shown in a message box instead of being thrown.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Management;
using System.Net.Configuration;
using System.Web;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    public partial class SALEENTRY : Form
    {
        /// <summary>
        /// Nothing is returned, so callers read vat and the related fields after this runs. On an
        /// error the fields keep whatever values they held when the exception was caught.
        /// </summary>
        private void GetGST()
        {
            try
            {
                // Both parts are cleared first so that factors from an earlier structure never get
                // into the sum on the On Tax path.
                vat1 = 0;
                vat2 = 0;
                string query = "select TaxOn from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@code";
                da = new SqlDataAdapter(query, con);
                // Trimming keeps spaces around the combo text from stopping the code from
                // matching.
                da.SelectCommand.Parameters.AddWithValue("@code", cmbTAX.Text.Trim());
                dsTXN = new DataSet();
                da.Fill(dsTXN, "PCSNP_TAXSTRUCTURE");
                if (dsTXN.Tables["PCSNP_TAXSTRUCTURE"].Rows.Count > 0)
                {
                    taxon = dsTXN.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["TaxOn"].ToString();
                    // The comparison is exact and case-sensitive. Any other TaxOn value, including
                    // an empty one, takes the single-factor path.
                    if (taxon == "On Tax")
                    {
                        string query2 = "select Tax_Serial_No from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@code";
                        da = new SqlDataAdapter(query2, con);
                        da.SelectCommand.Parameters.AddWithValue("@code", cmbTAX.Text.Trim());
                        dsTSN = new DataSet();
                        da.Fill(dsTSN, "PCSNP_TAXSTRUCTURE");
                        // Row 0 is present because the same code already matched a row in the
                        // first query.
                        tsn = dsTSN.Tables["PCSNP_TAXSTRUCTURE"].Rows[0]["Tax_Serial_No"].ToString();
                        // A serial of "0" or an empty one means there is no linked row, so the
                        // rate falls to zero.
                        if (tsn != "0" && !string.IsNullOrEmpty(tsn))
                        {
                            // Looks up the linked row by its S_No, not by structure code. Its
                            // values fill the first-level fields.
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
                                    vat1 = Convert.ToDouble(q);
                                }
                            }
                            else
                            {
                                vat1 = 0;
                                Structaxtype = "N-NonTaxable";
                            }
                            // Reads the structure's own row again to put its Factor and settings
                            // into the second-level fields. It also puts TaxOnDiscount into taxod,
                            // which only this path sets.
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
                            // Example: a linked Factor of 5 and a structure Factor of 2.5 give vat
                            // 7.5. If the structure row's Factor is NULL, vat is just 5.
                            vat = vat1 + vat2;

                        }
                        else
                        {
                            vat = 0;
                        }

                    }
                    else
                    {
                        // On this path the structure's own Factor is the whole rate, and the
                        // second-level fields are not touched.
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
                // Fill opens a closed connection and closes it itself. This Close also covers a
                // connection that was already open on entry, and it runs even after an error.
                con.Close();
            }

        }
    }
}
