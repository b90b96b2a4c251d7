/*
 * Loads one sale bill's data from SQL Server and shows it in a Crystal Reports viewer. A caller
 * first sets the bill number, report format, copy type, session, sub-firm and firm through
 * GETBILLDATA or OTHERTRIPCFTDATA, then shows the form, whose Load handler reads those fields.
 * Load runs its queries in order: header/footer settings, sub-firm contact details, a per-bill
 * flag, the shipped-to party chosen by that flag, then the bill lines. Results land in fields that
 * become report parameters. The report file is picked by format name, bound to the line rows and
 * disposed when the form closes, and Escape closes the form.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace SALEPURCHASEMINIAPPLICATION.REPORT
{
    public partial class BILLPRINTFORM : Form
    {
        /// <summary>
        /// dlac only supplies the connection string; every query here runs on con, which the
        /// constructor builds from it.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        SqlConnection con;
        /// <summary>
        /// da and ds are reused: each query step assigns a new adapter and, for ds, a new DataSet,
        /// so earlier results are dropped.
        /// </summary>
        SqlDataAdapter da;
        DataSet ds, dsSHIPPED, dsVPINFO, dsSUBREPORT;
        DataTable dt;

        string sno = "";
        /// <summary>
        /// Contact fields start empty and keep that value when the firm lookup in Load finds no
        /// row.
        /// </summary>
        string phno = "";
        string mobno = "";
        string emailid = "";
        string gstinno = "";
        string cstno = "";

        bool printimage;
        /// <summary>
        /// sab picks which party table supplies the shipped-to block: false for the shipped-party
        /// master, true for the main party master.
        /// </summary>
        bool sab;
        
        string bheader;
        string bfooter;
        string otherinfo;
        string imagepath;

        string billno;
        string triptype;
        string billformat;
        string session, subfirm, firm;
        /// <summary>
        /// Stays "ORIGINAL" when the form is filled through OTHERTRIPCFTDATA, which does not set
        /// it.
        /// </summary>
        string billcopytype = "ORIGINAL";

        /// <summary>
        /// Shipped-to values become report parameters; Load resets them to empty when the
        /// shipped-party query returns no row.
        /// </summary>
        string shippedName="";
        string shippedAddress="";
        string shippedState="";
        string shippedMobileno="";
        string shippedGstinno="";

        
        public BILLPRINTFORM()
        {
            // CreateConnection runs first so that dlac.SqlCon exists. con is a separate connection
            // built from its connection string and left closed, since SqlDataAdapter.Fill opens
            // and closes a closed connection by itself.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        public void GETBILLDATA(TextBox bno, string billtype, ComboBox cmbBILLCOPYTYPE, string ssn, ComboBox subfm, string fm)
        {
            // Values are copied from the controls at call time, so this must be called before the
            // form loads; later edits to the controls do not reach the report. The copy type is
            // trimmed before it becomes the BILLCOPY parameter.
            this.billno = bno.Text;
            this.billformat = billtype;
            this.billcopytype = cmbBILLCOPYTYPE.Text.Trim();
            this.session = ssn;
            this.subfirm = subfm.Text;
            this.firm = fm;
        }
        public void OTHERTRIPCFTDATA(ListBox bno, string ttype, string billtype, string ssn, string subfm, string fm)
        {
            // For a ListBox, Text is the selected item's text, or empty when nothing is selected.
            this.billno = bno.Text;
            this.billformat = billtype;
            this.session = ssn;
            this.subfirm = subfm;
            this.firm = fm;
        }
        
        private void BILLPRINTTRIPCFTFORM_Load(object sender, EventArgs e)
        {
            try
            {
                sno = "Developed by TELRONO - +91-0000000000";

                string query = "select BILLHEADER,BILLFOOTER,OTHERINFO,IMAGEPATH,PRINTIMAGE from TELRONO_HEADERFOOTER where SUBFIRM=@SUBFIRM";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@SUBFIRM", subfirm);
                ds = new DataSet();
                da.Fill(ds, "TELRONO_HEADERFOOTER");
                // Only the first row for the sub-firm is used. Convert.ToBoolean throws on a
                // DBNull PRINTIMAGE, which ends Load in the general catch with no report shown.
                if (ds.Tables["TELRONO_HEADERFOOTER"].Rows.Count > 0)
                {
                    bheader = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["BILLHEADER"].ToString();
                    bfooter = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["BILLFOOTER"].ToString();
                    otherinfo = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["OTHERINFO"].ToString();
                    imagepath = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["IMAGEPATH"].ToString();
                    printimage = Convert.ToBoolean(ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["PRINTIMAGE"]);
                }
                else
                {
                    bheader = "";
                    bfooter = "";
                    // Fallback logo location, paired with printimage set to false, used when the
                    // sub-firm has no header/footer row.
                    imagepath = @"C:\SPMISCELLANEOUSREPORTS\LOGO.jpg";
                    printimage = false;
                }

                // the sub-firm's contact details, as the bill's own print takes them
                string finfoc = "select Phone_No,Mobile_No,Email_Id,TIN_No,CST_No from TELRONO_FIRM where Organization_Name=@Organization_Name";
                da = new SqlDataAdapter(finfoc, con);
                da.SelectCommand.Parameters.AddWithValue("@Organization_Name", this.subfirm);
                ds = new DataSet();
                da.Fill(ds, "TELRONO_FIRM");
                if (ds.Tables["TELRONO_FIRM"].Rows.Count > 0)
                {
                    phno = ds.Tables["TELRONO_FIRM"].Rows[0]["Phone_No"].ToString();
                    mobno = ds.Tables["TELRONO_FIRM"].Rows[0]["Mobile_No"].ToString();
                    emailid = ds.Tables["TELRONO_FIRM"].Rows[0]["Email_Id"].ToString();
                    gstinno = ds.Tables["TELRONO_FIRM"].Rows[0]["TIN_No"].ToString();
                    cstno = ds.Tables["TELRONO_FIRM"].Rows[0]["CST_No"].ToString();
                }

                // The five filters (number, type SALE, session, sub-firm, firm) identify the bill.
                // Only the first matching row's flag is read, and no row gives false.
                string tqry = "SELECT TELRONO_TRIPHISTORY.TH_VaraiPavti FROM TELRONO_TRIPHISTORY where TELRONO_TRIPHISTORY.TH_No=@TH_No and TELRONO_TRIPHISTORY.TH_Type=@TH_Type and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm";
                da = new SqlDataAdapter(tqry, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", this.billno);
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "SALE");
                da.SelectCommand.Parameters.AddWithValue("@Session", this.session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", this.subfirm);
                da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                dsVPINFO = new DataSet();
                da.Fill(dsVPINFO, "TELRONO_TRIPHISTORY");
                if (dsVPINFO.Tables["TELRONO_TRIPHISTORY"].Rows.Count > 0)
                {
                    sab = Convert.ToBoolean(dsVPINFO.Tables["TELRONO_TRIPHISTORY"].Rows[0]["TH_VaraiPavti"]);
                }
                else
                {
                    sab = false;
                }

                string tqry1 = "";
                // Both branches join on TH_FPartyId but to different tables and keys: PId in the
                // shipped-party master when sab is false, PartyId in the party master when true.
                // Both select the same column names, so the reads below work for either.
                if (sab == false)
                {
                    tqry1 = "SELECT TELRONO_PARTYSHIPPEDMASTER.PartyName,TELRONO_PARTYSHIPPEDMASTER.MobileNo,TELRONO_PARTYSHIPPEDMASTER.Address,TELRONO_PARTYSHIPPEDMASTER.Area,TELRONO_PARTYSHIPPEDMASTER.City,TELRONO_PARTYSHIPPEDMASTER.State,TELRONO_PARTYSHIPPEDMASTER.StateCode,TELRONO_PARTYSHIPPEDMASTER.Pincode,TELRONO_PARTYSHIPPEDMASTER.PanNo,TELRONO_PARTYSHIPPEDMASTER.GSTIN,TELRONO_PARTYSHIPPEDMASTER.CustomerType FROM TELRONO_TRIPHISTORY INNER JOIN TELRONO_PARTYSHIPPEDMASTER ON TELRONO_TRIPHISTORY.TH_FPartyId=TELRONO_PARTYSHIPPEDMASTER.PId where TELRONO_TRIPHISTORY.TH_No=@TH_No and TELRONO_TRIPHISTORY.TH_Type=@TH_Type and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm";
                }
                else
                {
                    tqry1 = "SELECT TELRONO_PARTYMASTER.PartyName,TELRONO_PARTYMASTER.MobileNo,TELRONO_PARTYMASTER.Address,TELRONO_PARTYMASTER.Area,TELRONO_PARTYMASTER.City,TELRONO_PARTYMASTER.State,TELRONO_PARTYMASTER.StateCode,TELRONO_PARTYMASTER.Pincode,TELRONO_PARTYMASTER.PanNo,TELRONO_PARTYMASTER.GSTIN,TELRONO_PARTYMASTER.CustomerType FROM TELRONO_TRIPHISTORY INNER JOIN TELRONO_PARTYMASTER ON TELRONO_TRIPHISTORY.TH_FPartyId=TELRONO_PARTYMASTER.PartyId where TELRONO_TRIPHISTORY.TH_No=@TH_No and TELRONO_TRIPHISTORY.TH_Type=@TH_Type and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm";
                }
                da = new SqlDataAdapter(tqry1, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", this.billno);
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "SALE");
                da.SelectCommand.Parameters.AddWithValue("@Session", this.session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", this.subfirm);
                da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                dsSHIPPED = new DataSet();
                da.Fill(dsSHIPPED, "TELRONO_TRIPHISTORY");
                if (dsSHIPPED.Tables["TELRONO_TRIPHISTORY"].Rows.Count > 0)
                {
                    shippedName = dsSHIPPED.Tables["TELRONO_TRIPHISTORY"].Rows[0]["PartyName"].ToString();
                    shippedAddress = dsSHIPPED.Tables["TELRONO_TRIPHISTORY"].Rows[0]["Address"].ToString();
                    // For example, State "Goa" with StateCode "30" gives "State : Goa Code : 30".
                    shippedState = "State : " + dsSHIPPED.Tables["TELRONO_TRIPHISTORY"].Rows[0]["State"].ToString() + " Code : " + dsSHIPPED.Tables["TELRONO_TRIPHISTORY"].Rows[0]["StateCode"].ToString();
                    shippedMobileno = dsSHIPPED.Tables["TELRONO_TRIPHISTORY"].Rows[0]["MobileNo"].ToString();
                    shippedGstinno = dsSHIPPED.Tables["TELRONO_TRIPHISTORY"].Rows[0]["GSTIN"].ToString();
                }
                else
                {
                    shippedName = "";
                    shippedAddress = "";
                    shippedState = "";
                    shippedMobileno = "";
                    shippedGstinno = "";
                }

                // The header/footer table is left joined, so a sub-firm with no header row still
                // prints its lines with the defaults above. Lines are ordered by TH_ID so they
                // print in entry order.
                string tqry12 = "SELECT TELRONO_TRIPHISTORY.TH_ID,TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_ARReceiptNo, TELRONO_TRIPHISTORY.TH_Date, TELRONO_TRIPHISTORY.TH_HSNSAC,TELRONO_TRIPHISTORY.TH_TripType,TELRONO_TRIPHISTORY.TH_PARTICULAR,TELRONO_TRIPHISTORY.TH_RATE,TELRONO_TRIPHISTORY.TH_QUANTITY,TELRONO_TRIPHISTORY.TH_UOM,TELRONO_TRIPHISTORY.TH_TAXCODE,TELRONO_TRIPHISTORY.TH_DISCPER,TELRONO_TRIPHISTORY.TH_DISCAMT,TELRONO_TRIPHISTORY.TH_AMOUNT,TELRONO_TRIPHISTORY.TH_TAX,TELRONO_TRIPHISTORY.TH_TAXAMT,TELRONO_TRIPHISTORY.TH_NONTAXAMT,TELRONO_TRIPHISTORY.TH_TAXPER,TELRONO_TRIPHISTORY.TH_SGSTPER,TELRONO_TRIPHISTORY.TH_SGSTAMT,TELRONO_TRIPHISTORY.TH_CGSTPER,TELRONO_TRIPHISTORY.TH_CGSTAMT,TELRONO_TRIPHISTORY.TH_CESSPER,TELRONO_TRIPHISTORY.TH_CESSAMT,TELRONO_TRIPHISTORY.TH_ROUNDOFF,TELRONO_TRIPHISTORY.TH_GROSSAMOUNT,TELRONO_TRIPHISTORY.TH_VehicleProviderName,TELRONO_TRIPHISTORY.TH_VehicleNo,TELRONO_PARTYMASTER.PartyName,TELRONO_PARTYMASTER.MobileNo,TELRONO_PARTYMASTER.Address,TELRONO_PARTYMASTER.Area,TELRONO_PARTYMASTER.City,TELRONO_PARTYMASTER.State,TELRONO_PARTYMASTER.StateCode,TELRONO_PARTYMASTER.Pincode,TELRONO_PARTYMASTER.PanNo,TELRONO_PARTYMASTER.GSTIN,TELRONO_PARTYMASTER.CustomerType,TELRONO_HEADERFOOTER.PRINTIMAGE,TELRONO_HEADERFOOTER.LOGOIMAGE,TELRONO_HEADERFOOTER.PRINTSIGN,TELRONO_HEADERFOOTER.SIGNIMAGE FROM TELRONO_TRIPHISTORY INNER JOIN TELRONO_PARTYMASTER ON TELRONO_TRIPHISTORY.TH_BillToId=TELRONO_PARTYMASTER.PartyId LEFT JOIN TELRONO_HEADERFOOTER ON TELRONO_TRIPHISTORY.SubFirm=TELRONO_HEADERFOOTER.SUBFIRM where TELRONO_TRIPHISTORY.TH_No=@TH_No and TELRONO_TRIPHISTORY.TH_Type=@TH_Type and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm order by TELRONO_TRIPHISTORY.TH_ID";

                // Bill-to data comes from TH_BillToId, separate from the shipped-to party above.
                // The inner join drops lines whose bill-to party row is missing.
                da = new SqlDataAdapter(tqry12, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", this.billno);
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "SALE");
                da.SelectCommand.Parameters.AddWithValue("@Session", this.session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", this.subfirm);
                da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
                dt = new DataTable();

                dsSUBREPORT = new DataSet();

                // The same query runs twice. dt feeds the main report and the first table of
                // dsSUBREPORT feeds the first subreport, so each gets its own row set.
                da.Fill(dt);
                da.Fill(dsSUBREPORT);
                // When no lines match, no report is set and the viewer stays empty without any
                // message.
                if (dt.Rows.Count > 0)
                {
                    CrystalDecisions.CrystalReports.Engine.ReportDocument rptDoc = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    // The file is chosen by billformat; for example, "SALEBILL" loads
                    // C:\SPMISCELLANEOUSREPORTS\SALEBILL.rpt. A missing file raises an exception
                    // that the catch below shows.
                    rptDoc.Load(@"C:\SPMISCELLANEOUSREPORTS\" + this.billformat + ".rpt");

                    // Subreports[0] needs the report to contain at least one subreport; otherwise
                    // the index fails and the catch shows the error.
                    rptDoc.Subreports[0].SetDataSource(dsSUBREPORT.Tables[0]);

                    rptDoc.SetDataSource(dt);
                    // Each parameter name must exist in the .rpt file, because SetParameterValue
                    // throws on an unknown name and the catch below would then show that error
                    // instead of the report.
                    rptDoc.SetParameterValue("FIRM", this.firm);
                    rptDoc.SetParameterValue("SUBFIRM", this.subfirm);

                    rptDoc.SetParameterValue("BILLHEADER", this.bheader);
                    rptDoc.SetParameterValue("BILLFOOTER", this.bfooter);
                    rptDoc.SetParameterValue("OTHERINFO", this.otherinfo);
                    rptDoc.SetParameterValue("IMAGEPATH", this.imagepath);
                    rptDoc.SetParameterValue("PRINTIMAGE", this.printimage);

                    rptDoc.SetParameterValue("PHONENO", this.phno);
                    rptDoc.SetParameterValue("MOBILENO", this.mobno);
                    rptDoc.SetParameterValue("EMAILID", this.emailid);
                    rptDoc.SetParameterValue("FGSTINNO", this.gstinno);
                    rptDoc.SetParameterValue("BILLCOPY", this.billcopytype);

                    rptDoc.SetParameterValue("ShippedName", this.shippedName);
                    rptDoc.SetParameterValue("ShippedAddress", this.shippedAddress);
                    rptDoc.SetParameterValue("ShippedState", this.shippedState);
                    rptDoc.SetParameterValue("ShippedMobileNo", this.shippedMobileno);
                    rptDoc.SetParameterValue("ShippedGstinNo", this.shippedGstinno);

                    // sno is sent unchanged as the SNO parameter.
                    rptDoc.SetParameterValue("SNO", this.sno);

                    crystalReportViewer1.ReportSource = rptDoc;
                    // The viewer keeps using the document while it is displayed, so the document
                    // is closed and disposed only once the form has closed.
                    this.FormClosed += (s, args) => { rptDoc.Close(); rptDoc.Dispose(); };
                }
            }
            catch (SqlException ee)
            {
                // Both handlers only show the message, so any failure leaves the viewer without a
                // report.
                MessageBox.Show(ee.Message);
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
            finally
            {
                
                // Closing an already closed connection does nothing, so this is harmless after
                // Fill has managed the connection itself.
                con.Close();
            }
        }
        private void BILLPRINTFORM_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in the designer, so the form receives Escape even while the viewer
            // has focus.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
        
    }
}
