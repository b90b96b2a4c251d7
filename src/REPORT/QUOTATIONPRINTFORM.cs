/*
 * Shows one quotation in a Crystal Reports viewer. A caller first passes in the bill number,
 * report format, session, sub-firm and firm through GETBILLDATA or OTHERTRIPCFTDATA, then shows
 * the form. The Load handler reads those fields and runs three queries on one connection: the
 * sub-firm's header and footer settings, its contact details, and the quotation lines joined to
 * the bill-to party. The lines become the report's data source, and the results of the first two
 * queries become report parameters. Escape closes the form, and closing it releases the report
 * document.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

namespace SALEPURCHASEMINIAPPLICATION.REPORT
{
    public partial class QUOTATIONPRINTFORM : Form
    {
        /// <summary>
        /// The form has its own connection, built from the shared access object's connection
        /// string. Each adapter Fill opens and closes it as needed, and Load closes it again in its
        /// finally block.
        /// </summary>
        private SqlConnection con;
        private SqlDataAdapter da;
        /// <summary>
        /// ds is replaced for each lookup query, so only the current query's table is read from it.
        /// dt holds the quotation lines bound to the report.
        /// </summary>
        private DataSet ds;
        private DataTable dt;

        string sno = "", phno = "", mobno = "", emailid = "", gstinno = "", cstno = "";
        private bool printimage;
        private string bheader, bfooter, otherinfo, imagepath;

        /// <summary>
        /// GETBILLDATA or OTHERTRIPCFTDATA fills these fields, and only the Load handler reads
        /// them, so one of those methods must run before the form is shown.
        /// </summary>
        private string billno, triptype, billformat, session, subfirm, firm;
        DataLAccess dlac = new DataLAccess();

        public QUOTATIONPRINTFORM()
        {
            // CreateConnection must run before SqlCon is read, because only SqlCon's connection
            // string is taken into con.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Takes the bill number from the text box and the sub-firm from the combo box's text,
        /// trimming surrounding spaces from the sub-firm before Load uses it as a query parameter.
        /// </summary>
        public void GETBILLDATA(TextBox bno, string billtype, string ssn, ComboBox subfm, string fm)
        {
            billno = bno.Text;
            billformat = billtype;
            session = ssn;
            subfirm = subfm.Text.Trim();
            firm = fm;
        }

        /// <summary>
        /// Stores the same values as GETBILLDATA for callers that hold a list box and a plain
        /// sub-firm string. The bill number is the list box's Text, its selected item's text, and
        /// the sub-firm is stored untrimmed.
        /// </summary>
        public void OTHERTRIPCFTDATA(ListBox bno, string ttype, string billtype, string ssn, string subfm, string fm)
        {
            billno = bno.Text;
            billformat = billtype;
            session = ssn;
            subfirm = subfm;
            firm = fm;
        }

        private void QUOTATIONPRINTFORM_Load(object sender, EventArgs e)
        {
            try
            {
                sno = "Developed by TELRONO - +91-5550100100";

                // If a sub-firm has several settings rows, only the first one returned is used.
                string fetchheaderfooter = "select BILLHEADER,BILLFOOTER,OTHERINFO,IMAGEPATH,PRINTIMAGE from TELRONO_HEADERFOOTER where SUBFIRM=@SUBFIRM";
                this.da = new SqlDataAdapter(fetchheaderfooter, this.con);

                da.SelectCommand.Parameters.AddWithValue("@SUBFIRM", subfirm);

                this.ds = new DataSet();
                da.Fill(ds, "TELRONO_HEADERFOOTER");
                if (ds.Tables["TELRONO_HEADERFOOTER"].Rows.Count > 0)
                {
                    bheader = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["BILLHEADER"].ToString();
                    bfooter = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["BILLFOOTER"].ToString();
                    otherinfo = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["OTHERINFO"].ToString();
                    imagepath = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["IMAGEPATH"].ToString();
                    // Convert.ToBoolean throws on a NULL PRINTIMAGE, which ends Load in the
                    // general catch below with no report shown.
                    printimage = Convert.ToBoolean(ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["PRINTIMAGE"]);
                }
                else
                {
                    // With no settings row, the header and footer are blank, the logo path falls
                    // back to a fixed file and the image is switched off.
                    bheader = "";
                    bfooter = "";
                    imagepath = "C:\\SPMISCELLANEOUSREPORTS\\LOGO.jpg";
                    printimage = false;
                }

                // the sub-firm's contact details, as the quotation's own print takes them
                string finfoc = "select Phone_No,Mobile_No,Email_Id,TIN_No,CST_No from TELRONO_FIRM where Organization_Name=@Organization_Name";
                this.da = new SqlDataAdapter(finfoc, this.con);
                da.SelectCommand.Parameters.AddWithValue("@Organization_Name", subfirm);
                this.ds = new DataSet();
                da.Fill(ds, "TELRONO_ORGANIZATION");
                if (ds.Tables["TELRONO_ORGANIZATION"].Rows.Count > 0)
                {
                    phno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Phone_No"].ToString();
                    mobno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Mobile_No"].ToString();
                    emailid = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Email_Id"].ToString();
                    gstinno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["TIN_No"].ToString();
                    cstno = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["CST_No"].ToString();
                }

                // The inner join drops any line whose bill-to party is missing; the subfirm header
                // row is left joined. TH_Type is fixed to QUOTATION, and lines print in TH_ID order.
                string selectquery = "SELECT TELRONO_TRIPHISTORY.TH_ID,TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_ARReceiptNo, TELRONO_TRIPHISTORY.TH_Date, TELRONO_TRIPHISTORY.TH_HSNSAC,TELRONO_TRIPHISTORY.TH_TripType,TELRONO_TRIPHISTORY.TH_PARTICULAR,TELRONO_TRIPHISTORY.TH_RATE,TELRONO_TRIPHISTORY.TH_QUANTITY,TELRONO_TRIPHISTORY.TH_UOM,TELRONO_TRIPHISTORY.TH_TAXCODE,TELRONO_TRIPHISTORY.TH_DISCPER,TELRONO_TRIPHISTORY.TH_DISCAMT,TELRONO_TRIPHISTORY.TH_AMOUNT,TELRONO_TRIPHISTORY.TH_TAX,TELRONO_TRIPHISTORY.TH_TAXAMT,TELRONO_TRIPHISTORY.TH_NONTAXAMT,TELRONO_TRIPHISTORY.TH_TAXPER,TELRONO_TRIPHISTORY.TH_SGSTPER,TELRONO_TRIPHISTORY.TH_SGSTAMT,TELRONO_TRIPHISTORY.TH_CGSTPER,TELRONO_TRIPHISTORY.TH_CGSTAMT,TELRONO_TRIPHISTORY.TH_CESSPER,TELRONO_TRIPHISTORY.TH_CESSAMT,TELRONO_TRIPHISTORY.TH_ROUNDOFF,TELRONO_TRIPHISTORY.TH_GROSSAMOUNT," +
                    "TELRONO_TRIPHISTORY.TH_VehicleProviderName,TELRONO_TRIPHISTORY.TH_VehicleNo,TELRONO_PARTYMASTER.PartyName,TELRONO_PARTYMASTER.MobileNo,TELRONO_PARTYMASTER.Address,TELRONO_PARTYMASTER.Area,TELRONO_PARTYMASTER.City,TELRONO_PARTYMASTER.State,TELRONO_PARTYMASTER.StateCode,TELRONO_PARTYMASTER.Pincode,TELRONO_PARTYMASTER.PanNo,TELRONO_PARTYMASTER.GSTIN,TELRONO_PARTYMASTER.CustomerType,TELRONO_HEADERFOOTER.PRINTIMAGE,TELRONO_HEADERFOOTER.LOGOIMAGE,TELRONO_HEADERFOOTER.PRINTSIGN,TELRONO_HEADERFOOTER.SIGNIMAGE FROM TELRONO_TRIPHISTORY INNER JOIN TELRONO_PARTYMASTER ON TELRONO_TRIPHISTORY.TH_BillToId=TELRONO_PARTYMASTER.PartyId LEFT JOIN TELRONO_HEADERFOOTER ON TELRONO_TRIPHISTORY.SubFirm=TELRONO_HEADERFOOTER.SUBFIRM where TELRONO_TRIPHISTORY.TH_No=@TH_No and TELRONO_TRIPHISTORY.TH_Type=@TH_Type and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm order by TELRONO_TRIPHISTORY.TH_ID";
                // This is the third adapter, and neither ds nor the earlier adapters are read
                // after this point.
                this.da = new SqlDataAdapter(selectquery, this.con);

                da.SelectCommand.Parameters.AddWithValue("@TH_No", billno);
                // The type is hard-wired, so a bill number that belongs to another document type
                // returns no rows here.
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "QUOTATION");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                this.dt = new DataTable();
                da.Fill(dt);
                // With no rows the viewer stays empty and no message is shown.
                if (dt.Rows.Count > 0)
                {
                    CrystalDecisions.CrystalReports.Engine.ReportDocument rptH = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    // The report file name is the caller's format plus .rpt in a fixed folder, so
                    // a format of QUOTATION loads QUOTATION.rpt there. A missing file throws into
                    // the general catch.
                    rptH.Load(@"C:\SPMISCELLANEOUSREPORTS\" + billformat + ".rpt");
                    rptH.SetDataSource(dt);

                    // Each name must exist as a parameter in the loaded .rpt. Phone, mobile, email
                    // and GSTIN are those of the sub-firm, empty when it has no TELRONO_FIRM row.
                    rptH.SetParameterValue("FIRM", firm);
                    rptH.SetParameterValue("SUBFIRM", subfirm);
                    rptH.SetParameterValue("BILLHEADER", bheader);
                    rptH.SetParameterValue("BILLFOOTER", bfooter);
                    rptH.SetParameterValue("OTHERINFO", otherinfo);
                    rptH.SetParameterValue("IMAGEPATH", imagepath);
                    rptH.SetParameterValue("PRINTIMAGE", printimage);
                    rptH.SetParameterValue("PHONENO", phno);
                    rptH.SetParameterValue("MOBILENO", mobno);
                    rptH.SetParameterValue("EMAILID", emailid);
                    rptH.SetParameterValue("FGSTINNO", gstinno);
                    rptH.SetParameterValue("SNO", sno);

                    // The viewer keeps using rptH, so it cannot be disposed here; the FormClosed
                    // handler closes and disposes it once the form closes.
                    this.crystalReportViewer1.ReportSource = rptH;
                    this.FormClosed += (s, args) => { rptH.Close(); rptH.Dispose(); };
                }

            }
            catch (SqlException se)
            {
                // SqlException is caught before the general Exception. Both end as a message box
                // and leave the form open with an empty viewer.
                MessageBox.Show(se.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs after success and failure alike, and closing a connection that Fill has
                // already closed has no effect.
                this.con.Close();
            }
        }

        /// <summary>
        /// KeyPreview is set in the designer, so Escape reaches this handler even while the viewer
        /// has focus.
        /// </summary>
        private void QUOTATIONPRINTFORM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
    }
}
