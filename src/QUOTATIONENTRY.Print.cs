/*
 * Prints the open quotation through a Crystal Reports template, and opens a lookup form for the
 * entered customer. GETPRINT reuses the form's shared adapter, dataset, table and connection
 * fields for three queries in turn: the subfirm's header and footer, the firm's contact details,
 * and the quotation lines. The lines become the report's data source, and the first two results
 * are passed as report parameters. An empty result from either of the first two queries leaves
 * blank or default values, but an empty third result prints nothing. Errors are shown in a message
 * box, and the connection is closed at the end either way.
 */
using System;
using System.Data;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using System.Speech.Synthesis;
using System.Windows.Forms.VisualStyles;

using System.Data.SqlClient;

using CrystalDecisions.CrystalReports.Engine;
using System.Drawing.Printing;// for report

namespace SALEPURCHASEMINIAPPLICATION
{
    public partial class QUOTATIONENTRY : Form
    {
        private void GETPRINT()
        {
            try
            {
                // Passed to the report as its SNO parameter.
                sno = "Developed by TELRONO - +00-0000000000";

                string bhs = "select BILLHEADER,BILLFOOTER,OTHERINFO,IMAGEPATH,PRINTIMAGE from TELRONO_HEADERFOOTER where SUBFIRM=@SUBFIRM";
                da = new SqlDataAdapter(bhs, con);
                da.SelectCommand.Parameters.AddWithValue("@SUBFIRM", cmbFIRM.Text.Trim());
                ds = new DataSet();
                // Fill opens the connection itself when it is closed. If con is already open, Fill
                // leaves it open, so the finally block closes it.
                da.Fill(ds, "TELRONO_HEADERFOOTER");
                if (ds.Tables["TELRONO_HEADERFOOTER"].Rows.Count > 0)
                {
                    bheader = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["BILLHEADER"].ToString();
                    bfooter = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["BILLFOOTER"].ToString();
                    otherinfo = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["OTHERINFO"].ToString();
                    imagepath = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["IMAGEPATH"].ToString();
                    // A NULL PRINTIMAGE makes Convert.ToBoolean throw an InvalidCastException,
                    // which ends up in the general catch, and nothing prints.
                    printimage = Convert.ToBoolean(ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["PRINTIMAGE"]);
                }
                else
                {
                    // With no header row, the report gets empty header and footer text, the fixed
                    // logo path and no logo.
                    bheader = ""; bfooter = ""; imagepath = @"C:\SPMISCELLANEOUSREPORTS\LOGO.jpg"; printimage = false;
                }

                // The firm row is looked up by Organization_Name using the subfirm combo text, not
                // the organization field.
                string finfoc = "select Phone_No,Mobile_No,Email_Id,TIN_No,CST_No from TELRONO_FIRM where Organization_Name=@Organization_Name";
                da = new SqlDataAdapter(finfoc, con);
                da.SelectCommand.Parameters.AddWithValue("@Organization_Name", cmbFIRM.Text.Trim());
                ds = new DataSet();
                da.Fill(ds, "TELRONO_ORGANIZATION");
                if (ds.Tables["TELRONO_ORGANIZATION"].Rows.Count > 0)
                {
                    phno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Phone_No"].ToString();
                    mobno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Mobile_No"].ToString();
                    emailid = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Email_Id"].ToString();
                    gstinno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["TIN_No"].ToString();
                    cstno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["CST_No"].ToString();
                }
                else
                {
                    // With no matching firm row, every contact parameter is sent as an empty
                    // string.
                    phno = mobno = emailid = gstinno = cstno = "";
                }

                // The inner join drops any line whose bill-to party has no matching row; the
                // subfirm's header row is left joined. The order by TH_ID keeps the lines in the
                // order they were saved.
                string itm = "SELECT TELRONO_TRIPHISTORY.TH_ID,TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_ARReceiptNo, TELRONO_TRIPHISTORY.TH_Date, TELRONO_TRIPHISTORY.TH_HSNSAC,TELRONO_TRIPHISTORY.TH_TripType,TELRONO_TRIPHISTORY.TH_PARTICULAR,TELRONO_TRIPHISTORY.TH_RATE,TELRONO_TRIPHISTORY.TH_QUANTITY,TELRONO_TRIPHISTORY.TH_UOM,TELRONO_TRIPHISTORY.TH_TAXCODE,TELRONO_TRIPHISTORY.TH_DISCPER,TELRONO_TRIPHISTORY.TH_DISCAMT,TELRONO_TRIPHISTORY.TH_AMOUNT,TELRONO_TRIPHISTORY.TH_TAX,TELRONO_TRIPHISTORY.TH_TAXAMT,TELRONO_TRIPHISTORY.TH_NONTAXAMT,TELRONO_TRIPHISTORY.TH_TAXPER,TELRONO_TRIPHISTORY.TH_SGSTPER,TELRONO_TRIPHISTORY.TH_SGSTAMT,TELRONO_TRIPHISTORY.TH_CGSTPER,TELRONO_TRIPHISTORY.TH_CGSTAMT,TELRONO_TRIPHISTORY.TH_CESSPER,TELRONO_TRIPHISTORY.TH_CESSAMT,TELRONO_TRIPHISTORY.TH_ROUNDOFF,TELRONO_TRIPHISTORY.TH_GROSSAMOUNT,TELRONO_TRIPHISTORY.TH_VehicleProviderName,TELRONO_TRIPHISTORY.TH_VehicleNo,TELRONO_PARTYMASTER.PartyName,TELRONO_PARTYMASTER.MobileNo,TELRONO_PARTYMASTER.Address,TELRONO_PARTYMASTER.Area,TELRONO_PARTYMASTER.City,TELRONO_PARTYMASTER.State,TELRONO_PARTYMASTER.StateCode,TELRONO_PARTYMASTER.Pincode,TELRONO_PARTYMASTER.PanNo,TELRONO_PARTYMASTER.GSTIN,TELRONO_PARTYMASTER.CustomerType,TELRONO_HEADERFOOTER.PRINTIMAGE,TELRONO_HEADERFOOTER.LOGOIMAGE,TELRONO_HEADERFOOTER.PRINTSIGN,TELRONO_HEADERFOOTER.SIGNIMAGE FROM TELRONO_TRIPHISTORY INNER JOIN TELRONO_PARTYMASTER ON TELRONO_TRIPHISTORY.TH_BillToId=TELRONO_PARTYMASTER.PartyId LEFT JOIN TELRONO_HEADERFOOTER ON TELRONO_TRIPHISTORY.SubFirm=TELRONO_HEADERFOOTER.SUBFIRM where TELRONO_TRIPHISTORY.TH_No=@TH_No and TELRONO_TRIPHISTORY.TH_Type=@TH_Type and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm order by TELRONO_TRIPHISTORY.TH_ID";
                da = new SqlDataAdapter(itm, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                // Only rows saved with type QUOTATION for this reference number, session, subfirm
                // and firm are printed.
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "QUOTATION");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dt = new DataTable();
                da.Fill(dt);
                // When no lines match, nothing is printed and no message is shown.
                if (dt.Rows.Count > 0)
                {
                    ReportDocument cryRpt = new ReportDocument();
                    // billformat picks the .rpt file name in the fixed folder. A missing file
                    // makes Load throw, which reaches the general catch.
                    cryRpt.Load(@"C:\SPMISCELLANEOUSREPORTS\" + billformat + ".rpt");
                    // The report's field names must match the column names in the query above.
                    cryRpt.SetDataSource(dt);
                    cryRpt.SetParameterValue("FIRM", organization);
                    cryRpt.SetParameterValue("SUBFIRM", cmbFIRM.Text.Trim());
                    cryRpt.SetParameterValue("BILLHEADER", bheader);
                    cryRpt.SetParameterValue("BILLFOOTER", bfooter);
                    cryRpt.SetParameterValue("OTHERINFO", otherinfo);
                    cryRpt.SetParameterValue("IMAGEPATH", imagepath);
                    cryRpt.SetParameterValue("PRINTIMAGE", printimage);
                    cryRpt.SetParameterValue("PHONENO", phno);
                    cryRpt.SetParameterValue("MOBILENO", mobno);
                    cryRpt.SetParameterValue("EMAILID", emailid);
                    cryRpt.SetParameterValue("FGSTINNO", gstinno);
                    cryRpt.SetParameterValue("SNO", sno);
                    
                    // A new PrintDocument's settings name the system default printer, so the
                    // report goes there without a print dialog.
                    PrintDocument pdoc = new PrintDocument();
                    cryRpt.PrintOptions.PrinterName = pdoc.PrinterSettings.PrinterName;
                    // Prints one collated copy. Start and end pages of 0 ask for all pages.
                    cryRpt.PrintToPrinter(1, true, 0, 0);
                    // Close and Dispose release the report engine's resources once printing has
                    // been sent.
                    cryRpt.Close();
                    cryRpt.Dispose();
                }
            }
            catch (SqlException sqle)
            {
                // SQL errors get their own caption, separate from other failures.
                MessageBox.Show(sqle.Message, "ERROR 3877", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception eq)
            {
                MessageBox.Show(eq.Message, "ERROR 3881", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs after success, after either catch and after an empty result, so the
                // connection is never left open by this method.
                con.Close();
            }
        }

        private void tsbBLP_Click(object sender, EventArgs e)
        {
            // The lookup form opens only when a customer ID has been entered.
            if (!String.IsNullOrEmpty(txtCUSTOMERID.Text.Trim()))
            {
                helptext = "Quotation Profile";
                // The lookup form receives this form as its owner argument.
                ITEMBLSP helplspform = new ITEMBLSP(this);
                delLSP lsp = new delLSP(helplspform.LSP);
                // The lookup form gets the caption text, both customer text boxes, mname, the firm
                // combo, organization and session through the delLSP delegate before it is shown.
                lsp(helptext, txtCUSTOMERID, txtCUSTOMERNAME, mname,  cmbFIRM, organization, session);

                helplspform.Show();
            }
        }

        /// <summary>
        /// Disposes the designer's component container when called from Dispose rather than from a
        /// finalizer, then lets the base Form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
