/*
 * Sums the sale item grid into the total boxes and applies a round-off rule to the gross amount.
 * It also fetches the current bill reference number, checks whether a customer ledger exists and
 * validates vehicle numbers. RECALCULATE chooses its rounding from the valuetype and roundvalue
 * fields. The database helpers share the form's con and cmd fields, open the connection per call
 * and close it again in finally.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Speech.Synthesis;
using System.Text.RegularExpressions;
using System.Web;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using System.Management;
namespace SALEPURCHASEMINIAPPLICATION
{
    public partial class SALEENTRY : Form
    {
        private void RECALCULATE()
        {
            try
            {
                // The totals are form fields, so they are reset first; without this each call
                // would add onto the previous sums.
                totquantity = 0;
                tottaxamt = 0;
                totnontaxamt = 0;
                totsgst = 0;
                totcgst = 0;
                totigst = 0;
                totamount = 0;
                for (int count = 0; count < dgvITEM.Rows.Count ; count++)
                {
                    totquantity = totquantity + Convert.ToDouble(dgvITEM.Rows[count].Cells[6].FormattedValue);
                    tottaxamt = tottaxamt + Convert.ToDouble(dgvITEM.Rows[count].Cells[12].FormattedValue);
                    totnontaxamt = totnontaxamt + Convert.ToDouble(dgvITEM.Rows[count].Cells[13].FormattedValue);
                    totsgst = totsgst + Convert.ToDouble(dgvITEM.Rows[count].Cells[16].FormattedValue);
                    totcgst = totcgst + Convert.ToDouble(dgvITEM.Rows[count].Cells[18].FormattedValue);

                    // SGST and CGST are summed for every row, but column 14 counts toward IGST
                    // only when column 10 is exactly one of these four labels.
                    if (dgvITEM.Rows[count].Cells[10].FormattedValue.ToString().Equals("IGST5") || dgvITEM.Rows[count].Cells[10].FormattedValue.ToString().Equals("IGST12") || dgvITEM.Rows[count].Cells[10].FormattedValue.ToString().Equals("IGST18") 
                    || dgvITEM.Rows[count].Cells[10].FormattedValue.ToString().Equals("IGST28"))
                    {
                        totigst = totigst + Convert.ToDouble(dgvITEM.Rows[count].Cells[14].FormattedValue);
                    }
                }
                txtTOTQTY.Text = totquantity.ToString();
                txtTAXAMT.Text = tottaxamt.ToString("0.00");
                txtNONTAXAMT.Text = totnontaxamt.ToString("0.00");
                
                txtSGST.Text = totsgst.ToString("0.00");
                txtCGST.Text = totcgst.ToString("0.00");
                txtIGST.Text = totigst.ToString("0.00");

                totamount = tottaxamt + totnontaxamt + totsgst + totcgst + totigst;
                // The total is formatted to two decimals and split at the point, so the fraction
                // becomes whole hundredths: 1234.56 gives {"1234", "56"} and values 56.
                string[] roundoff = (tottaxamt + totnontaxamt + totsgst + totcgst + totigst).ToString("0.00").Split('.');

                values = Convert.ToDouble(roundoff[1]);
                // A zero fraction needs no rounding, so the integer part becomes the gross amount.
                if (values == 0)
                {
                    subtotal = Convert.ToDouble(roundoff[0]);
                    getroundvalue = 0.00;
                }
                else if (valuetype == "Low")
                {
                    // "Low" only rounds down: with roundvalue 50, 1234.30 becomes 1234 with
                    // round-off -0.30, while fractions at or above roundvalue stay unrounded.
                    if (values < roundvalue)
                    {
                        subtotal = Math.Floor(totamount);
                        getroundvalue = -(values / 100);
                    }
                    else
                    {
                        subtotal = totamount;
                        getroundvalue = 0.00;
                    }
                }
                else if (valuetype == "Both")
                {
                    // "Both" rounds down below roundvalue and up otherwise: with roundvalue 50,
                    // 1234.56 becomes 1235 with round-off (100 - 56) / 100 = 0.44.
                    if (values < roundvalue)
                    {
                        subtotal = Math.Floor(totamount);
                        getroundvalue = -(values / 100);
                    }
                    else
                    {
                        subtotal = Math.Ceiling(totamount);
                        getroundvalue = (100 - values) / 100;
                    }
                }
                else if (valuetype == "High")
                {
                    // "High" only rounds up, once the fraction reaches roundvalue; smaller
                    // fractions are kept.
                    if (values >= roundvalue)
                    {
                        subtotal = Math.Ceiling(totamount);
                        getroundvalue = (100 - values) / 100;
                    }
                    else
                    {
                        subtotal = totamount;
                        getroundvalue = 0.00;
                    }
                }
                else
                {
                    // Any other valuetype, null included, turns rounding off.
                    subtotal = totamount;
                    getroundvalue = 0.00;
                }
                txtROUNDOFF.Text = getroundvalue.ToString("0.00");
                txtGROSSAMOUNT.Text = subtotal.ToString("0.00");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void GETCURRBILLSERIESBIND()
        {
            try
            {
                // GETCURRBILLSERIES returns the current prefix and number for this session, the
                // sub-firm typed in cmbFIRM and the organization, through two 30-character output
                // parameters.
                cmd = new SqlCommand("GETCURRBILLSERIES", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "Bill");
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
                // The prefix is also kept alone in seriesprefix; the reference shown joins prefix
                // and number with no separator.
                seriesprefix = cmd.Parameters["@CurrPrefix"].Value.ToString();
                txtREFERENCENO.Text = cmd.Parameters["@CurrPrefix"].Value.ToString() + cmd.Parameters["@CurrNo"].Value.ToString();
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
                // Closing in finally releases the connection when ExecuteNonQuery throws; Close on
                // an already closed SqlConnection does nothing.
                con.Close();
            }
        }
        private string CUSTOMEREXIST()
        {
            try
            {
                // Action "1" with the trimmed customer id makes SP_LEDGER_EXIST fill @result,
                // whose text is returned as it is.
                cmd = new SqlCommand("SP_LEDGER_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");
                cmd.Parameters.AddWithValue("@LedgerId", txtCUSTOMERID.Text.Trim());
                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                return cmd.Parameters["@result"].Value.ToString();
            }
            catch (SqlException)
            {
                // Any error yields the same text as a missing ledger, so callers cannot tell a
                // failure from an absent customer.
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
        private bool IsValidVehicleNumber(string vehicleNo)
        {
            // A blank number counts as valid, which makes the field optional.
            if (string.IsNullOrWhiteSpace(vehicleNo))
            {
                return true;
            }

            // Trimming and upper-casing lets input like " ab12cd3456 " match the upper-case-only
            // pattern.
            vehicleNo = vehicleNo.Trim().ToUpperInvariant();

            // The anchored pattern takes two letters, one or two digits, one to three letters and
            // one to four digits (AB12CD3456), or two digits, BH, four digits and one or two
            // letters (22BH1234AB).
            string pattern = @"^(?:[A-Z]{2}[0-9]{1,2}[A-Z]{1,3}[0-9]{1,4}|[0-9]{2}BH[0-9]{4}[A-Z]{1,2})$";
            return Regex.IsMatch(vehicleNo, pattern);
        }
    }
}
