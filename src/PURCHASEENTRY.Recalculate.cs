/*
 * Totals the purchase item grid into the summary text boxes and applies a configurable round-off
 * to the grand total. It also fetches the next purchase reference number and checks that a
 * supplier ledger exists, each through one stored procedure call. Both database methods share the
 * form-level cmd and con fields, open con just for the call, and close it again in finally. Totals
 * are kept in form fields as well as shown in text boxes.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Common;

namespace SALEPURCHASEMINIAPPLICATION
{
    public partial class PURCHASEENTRY : Form
    {
        private void RECALCULATE()
        {
            try
            {
                // These totals are form fields that outlive each call, so they must be reset or
                // the next recalculation would add onto the old sums.
                totquantity = 0;
                tottaxamt = 0;
                totnontaxamt = 0;
                totsgst = 0;
                totcgst = 0;
                totigst = 0;
                totamount = 0;

                for (int rows = 0; rows < dgvITEM.Rows.Count; rows++)
                {
                    totquantity = totquantity + Convert.ToDouble(dgvITEM.Rows[rows].Cells[6].FormattedValue);
                    tottaxamt = tottaxamt + Convert.ToDouble(dgvITEM.Rows[rows].Cells[12].FormattedValue);
                    totnontaxamt = totnontaxamt + Convert.ToDouble(dgvITEM.Rows[rows].Cells[13].FormattedValue);
                    totsgst = totsgst + Convert.ToDouble(dgvITEM.Rows[rows].Cells[16].FormattedValue);
                    totcgst = totcgst + Convert.ToDouble(dgvITEM.Rows[rows].Cells[18].FormattedValue);

                    // Column 14 counts as IGST only when column 10 holds one of these four exact
                    // names; any other text leaves that row out of the IGST total.
                    if (dgvITEM.Rows[rows].Cells[10].FormattedValue.ToString().Equals("IGST5") || dgvITEM.Rows[rows].Cells[10].FormattedValue.ToString().Equals("IGST12") || dgvITEM.Rows[rows].Cells[10].FormattedValue.ToString().Equals("IGST18") || dgvITEM.Rows[rows].Cells[10].FormattedValue.ToString().Equals("IGST28"))
                    {
                        totigst = totigst + Convert.ToDouble(dgvITEM.Rows[rows].Cells[14].FormattedValue);
                    }
                }

                txtTOTQTY.Text = totquantity.ToString();
                txtTAXAMT.Text = tottaxamt.ToString("0.00");
                txtNONTAXAMT.Text = totnontaxamt.ToString("0.00");
                txtSGST.Text = totsgst.ToString("0.00");
                txtCGST.Text = totcgst.ToString("0.00");
                txtIGST.Text = totigst.ToString("0.00");
               
                // The grand total is taxable plus non-taxable plus all three taxes.
                totamount = tottaxamt + totnontaxamt + totsgst + totcgst + totigst;
                // The two-decimal string is split on the point so that values holds the fractional
                // part as 0 to 99; for example, 1234.37 gives "1234" and "37", so values is 37.
                string[] Split = ((tottaxamt + totnontaxamt + totsgst + totcgst + totigst).ToString("0.00")).Split('.');
                values = Convert.ToDouble(Split[1]);

                // A zero fraction needs no rounding, so the whole-number part becomes the gross
                // amount.
                if (values == 0)
                {
                    subtotal = Convert.ToDouble(Split[0]);
                    getroundvalue = 0;
                }
                else if (valuetype == "Low")
                {
                    // With roundvalue 50, a total of 1234.37 falls below it, giving a gross of
                    // 1234 and a round-off of -0.37; a total of 1234.62 is left unchanged.
                    if (values < roundvalue)
                    {
                        subtotal = Math.Floor(totamount);
                        getroundvalue = -(values / 100);
                    }
                    else
                    {
                        subtotal = totamount;
                        getroundvalue = 0;
                    }
                }
                else if (valuetype == "Both")
                {
                    if (values < roundvalue)
                    {
                        subtotal = Math.Floor(totamount);
                        getroundvalue = -(values / 100);
                    }
                    else
                    {
                        // Fractions at or above roundvalue round up, so 1234.62 gives a gross of
                        // 1235 and a round-off of (100 - 62) / 100 = 0.38.
                        subtotal = Math.Ceiling(totamount);
                        getroundvalue = (100 - values) / 100;
                    }
                }
                else if (valuetype == "High")
                {
                    // "High" only ever rounds up, and only when the fraction reaches roundvalue;
                    // any other valuetype text falls through to the final branch with no rounding.
                    if (values >= roundvalue)
                    {
                        subtotal = Math.Ceiling(totamount);
                        getroundvalue = (100 - values) / 100;
                    }
                    else
                    {
                        subtotal = totamount;
                        getroundvalue = 0;
                    }
                }
                else
                {
                    subtotal = totamount;
                    getroundvalue = 0;
                }

                txtROUNDOFF.Text = getroundvalue.ToString("0.00");
                txtGROSSAMOUNT.Text = subtotal.ToString("0.00");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        /// <summary>
        /// Passes the fixed description "PR Reference", the session, the trimmed firm from cmbFIRM
        /// and the organization. It reads two output parameters of up to 30 characters each, stores
        /// the prefix in seriesprefix, and shows the prefix followed by the number as the
        /// reference.
        /// </summary>
        private void GETCURRREFRENCEBIND()
        {
            try
            {
                cmd = new SqlCommand("GETCURRPRREFERENCESERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.AddWithValue("@Transaction_Description", "PR Reference");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);

                cmd.Parameters.Add("@CurrPrefix", SqlDbType.VarChar, 30);
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);

                cmd.Parameters["@CurrPrefix"].Direction = ParameterDirection.Output;
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;

                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

                // The output parameter values can still be read after the connection is closed.
                seriesprefix = cmd.Parameters["@CurrPrefix"].Value.ToString();
                txtREFERENCENO.Text = cmd.Parameters["@CurrPrefix"].Value.ToString() + cmd.Parameters["@CurrNo"].Value.ToString();
                return;
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                con.Close();
            }
        }

        private string SUPPLIEREXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_LEDGER_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.AddWithValue("@Action", "1");
                cmd.Parameters.AddWithValue("@LedgerId", txtSUPPLIERID.Text.Trim());

                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = ParameterDirection.Output;

                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

                return (cmd.Parameters["@result"].Value.ToString());
            }
            catch (SqlException)
            {
                return "Does Not Exist";
            }
            catch (Exception)
            {
                return "Does Not Exist";
            }
            finally
            {
                con.Close();
            }
        }
    }
}
