/*
 * Shows one order as a Crystal report. A caller first stores the bill number, report format,
 * session, sub-firm and firm through one of three setter methods, which must run before the form
 * loads because Load reads only these fields. Load then runs three queries in turn on one
 * connection: the sub-firm's header and footer settings, its contact details, and the order lines
 * joined with the bill-to party and header rows. If any lines come back, a .rpt file named after
 * the bill format is bound to them, with the other values passed as report parameters. Escape
 * closes the form, and closing releases the report.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
namespace SALEPURCHASEMINIAPPLICATION.REPORT
{
    public partial class ORDERPRINTFORM : Form
    {
        /// <summary>
        /// Only the connection string of dlac's SqlCon is reused; every adapter below runs on the
        /// form's own con.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        SqlConnection con;
        SqlDataAdapter da;
        DataSet ds;
        DataTable dt;
        public ORDERPRINTFORM()
        {
            dlac.CreateConnection();
            con=new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// The contact fields start empty, so when no firm row matches, the report parameters
        /// receive "" rather than null.
        /// </summary>
        string sno = "";
        string phno = "";
        string mobno = "";
        string emailid = "";
        string gstinno = "";
        string cstno = "";
        bool printimage;
        string bfooter;
        string otherinfo;
        string imagepath;
        string bheader;
        string billno;
        string triptype;
        string billformat;
        string session;
        string subfirm;
        string firm;

        /// <summary>
        /// Copies the control texts at call time, so later edits to the TextBox or ComboBox do not
        /// reach a form that is already built.
        /// </summary>
        public void GETBILLDATA(TextBox bno,string billtype,string ssn,ComboBox subfm,string fm)
        {

            billno = bno.Text;          
            billformat = billtype;
            session = ssn;
            subfirm = subfm.Text;
            firm = fm;
        }

        /// <summary>
        /// Same as GETBILLDATA, but the session comes from a Label and the other values arrive as
        /// plain strings.
        /// </summary>
        public void GETLBILLDATA(string bno, string billtype, Label ssn, string subfm, string fm)
        {

            billno = bno;
            billformat = billtype;
            session = ssn.Text;
            subfirm = subfm;
            firm = fm;
        }
        /// <summary>
        /// billno is the ListBox's Text, which is the selected item's text, or empty when nothing
        /// is selected.
        /// </summary>
        public void OTHERTRIPCFTDATA(ListBox bno, string ttype,string billtype, string ssn, string subfm, string fm)
        {
            billno = bno.Text;            
            billformat = billtype;
            session = ssn;
            subfirm = subfm;
            firm = fm;
        }

        private void ORDERPRINTFORM_Load(object sender, EventArgs e)
        {
            try
            {               
                sno = "Developed by TELRONO - +91-5550100000";

                // If several header rows share a sub-firm, only the first row returned is used.
                string qryformat = "select BILLHEADER,BILLFOOTER,OTHERINFO,IMAGEPATH,PRINTIMAGE from TELRONO_HEADERFOOTER where SUBFIRM=@SUBFIRM";
                da = new SqlDataAdapter(qryformat, con);
                da.SelectCommand.Parameters.AddWithValue("@SUBFIRM", subfirm);
                ds = new DataSet();
                da.Fill(ds, "TELRONO_HEADERFOOTER");
                if (ds.Tables["TELRONO_HEADERFOOTER"].Rows.Count > 0)
                {

                    bheader = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["BILLHEADER"].ToString();
                    bfooter = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["BILLFOOTER"].ToString();
                    otherinfo = ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["OTHERINFO"].ToString();
                    imagepath= ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["IMAGEPATH"].ToString();
                    // A NULL PRINTIMAGE makes Convert.ToBoolean throw; the general catch below
                    // then shows the message and no report is loaded.
                    printimage = Convert.ToBoolean(ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["PRINTIMAGE"]);
                }
                else
                {
                    // With no header row, the report gets an empty header and footer, a fixed logo
                    // path, and image printing turned off.
                    bheader = "";
                    bfooter = "";
                    imagepath = @"C:\SPMISCELLANEOUSREPORTS\LOGO.jpg";
                    printimage = false;
                }
                // the sub-firm's contact details, as the order's direct print (ORDERENTRY.GETPRINT) takes them
                string qryfirm = "select Phone_No,Mobile_No,Email_Id,TIN_No,CST_No from TELRONO_FIRM where Organization_Name=@Organization_Name";
                // da and ds are replaced for each query, so no rows are left over from the header
                // lookup.
                da = new SqlDataAdapter(qryfirm, con);
                da.SelectCommand.Parameters.AddWithValue("@Organization_Name", subfirm);
                ds = new DataSet();
                da.Fill(ds, "TELRONO_FIRM");
                // When no firm row matches, the contact fields keep their earlier values, which
                // are "" on the first load.
                if (ds.Tables["TELRONO_FIRM"].Rows.Count > 0)
                {
                    phno = ds.Tables["TELRONO_FIRM"].Rows[0]["Phone_No"].ToString();
                    mobno = ds.Tables["TELRONO_FIRM"].Rows[0]["Mobile_No"].ToString();
                    emailid = ds.Tables["TELRONO_FIRM"].Rows[0]["Email_Id"].ToString();
                    gstinno = ds.Tables["TELRONO_FIRM"].Rows[0]["TIN_No"].ToString();
                }
                // Only lines of type ORDER that match bill number, session, sub-firm and firm are
                // read; the inner join drops lines whose bill-to party has no master row, and the
                // sub-firm's header row is left joined.
                // Ordering by TH_ID keeps lines in entry order.
                string qrycft = "SELECT TELRONO_TRIPHISTORY.TH_ID,TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_ARReceiptNo, TELRONO_TRIPHISTORY.TH_Date, TELRONO_TRIPHISTORY.TH_HSNSAC,TELRONO_TRIPHISTORY.TH_TripType,TELRONO_TRIPHISTORY.TH_PARTICULAR,TELRONO_TRIPHISTORY.TH_RATE,TELRONO_TRIPHISTORY.TH_QUANTITY,TELRONO_TRIPHISTORY.TH_UOM,TELRONO_TRIPHISTORY.TH_TAXCODE,TELRONO_TRIPHISTORY.TH_DISCPER,TELRONO_TRIPHISTORY.TH_DISCAMT,TELRONO_TRIPHISTORY.TH_AMOUNT,TELRONO_TRIPHISTORY.TH_TAX,TELRONO_TRIPHISTORY.TH_TAXAMT,TELRONO_TRIPHISTORY.TH_NONTAXAMT,TELRONO_TRIPHISTORY.TH_TAXPER,TELRONO_TRIPHISTORY.TH_SGSTPER,TELRONO_TRIPHISTORY.TH_SGSTAMT,TELRONO_TRIPHISTORY.TH_CGSTPER,TELRONO_TRIPHISTORY.TH_CGSTAMT,TELRONO_TRIPHISTORY.TH_CESSPER,TELRONO_TRIPHISTORY.TH_CESSAMT,TELRONO_TRIPHISTORY.TH_ROUNDOFF,TELRONO_TRIPHISTORY.TH_GROSSAMOUNT,TELRONO_TRIPHISTORY.TH_VehicleProviderName,TELRONO_TRIPHISTORY.TH_VehicleNo,TELRONO_TRIPHISTORY.TH_INDATE,TELRONO_TRIPHISTORY.TH_OUTDATE,TELRONO_TRIPHISTORY.TH_THStatus,TELRONO_PARTYMASTER.PartyName,TELRONO_PARTYMASTER.MobileNo,TELRONO_PARTYMASTER.Address,TELRONO_PARTYMASTER.Area,TELRONO_PARTYMASTER.City,TELRONO_PARTYMASTER.State,TELRONO_PARTYMASTER.StateCode,TELRONO_PARTYMASTER.Pincode,TELRONO_PARTYMASTER.PanNo,TELRONO_PARTYMASTER.GSTIN,TELRONO_PARTYMASTER.CustomerType,TELRONO_HEADERFOOTER.PRINTIMAGE,TELRONO_HEADERFOOTER.LOGOIMAGE,TELRONO_HEADERFOOTER.PRINTSIGN,TELRONO_HEADERFOOTER.SIGNIMAGE FROM TELRONO_TRIPHISTORY INNER JOIN TELRONO_PARTYMASTER ON TELRONO_TRIPHISTORY.TH_BillToId=TELRONO_PARTYMASTER.PartyId LEFT JOIN TELRONO_HEADERFOOTER ON TELRONO_TRIPHISTORY.SubFirm=TELRONO_HEADERFOOTER.SUBFIRM where TELRONO_TRIPHISTORY.TH_No=@TH_No and TELRONO_TRIPHISTORY.TH_Type=@TH_Type and TELRONO_TRIPHISTORY.Session=@Session and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm order by TELRONO_TRIPHISTORY.TH_ID";
                da = new SqlDataAdapter(qrycft, con);
                da.SelectCommand.Parameters.AddWithValue("@TH_No", billno);
                // The type is fixed, so only lines stored as ORDER can appear, even if the same
                // bill number exists under another type.
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", "ORDER");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dt = new DataTable();
                da.Fill(dt);
                // When no lines match, the viewer stays empty and no message is shown.
                if (dt.Rows.Count > 0)
                {
                   
                    ReportDocument rd = new ReportDocument();
                    // For example, a billformat of ORDERFORMAT loads
                    // C:\SPMISCELLANEOUSREPORTS\ORDERFORMAT.rpt; the file must exist in that
                    // folder.
                    rd.Load(@"C:\SPMISCELLANEOUSREPORTS\" + billformat + ".rpt");
                    rd.SetDataSource(dt);
                    // These names must match parameter fields defined in the loaded .rpt file.
                    rd.SetParameterValue("FIRM", firm);
                    rd.SetParameterValue("SUBFIRM", subfirm);
                    rd.SetParameterValue("BILLHEADER", bheader);
                    rd.SetParameterValue("BILLFOOTER", bfooter);
                    rd.SetParameterValue("OTHERINFO", otherinfo);
                    rd.SetParameterValue("IMAGEPATH", imagepath);  
                    rd.SetParameterValue("PRINTIMAGE", printimage);
                    rd.SetParameterValue("PHONENO", phno);
                    rd.SetParameterValue("MOBILENO", mobno);
                    rd.SetParameterValue("EMAILID", emailid);
                    rd.SetParameterValue("FGSTINNO", gstinno);
                    rd.SetParameterValue("SNO",sno);
                    crystalReportViewer1.ReportSource = rd;
                    // rd is local to Load, so this handler keeps it alive until the form closes,
                    // then closes and disposes it.
                    this.FormClosed += (s, args) => { rd.Close(); rd.Dispose(); };
                }
            }
            catch (SqlException ex)
            {
                // Both catch blocks only show the message, which leaves the form open with an
                // empty viewer.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs whether or not a step failed; calling Close on a connection that is already
                // closed does nothing.
                con.Close();
            }
        }

        /// <summary>
        /// KeyPreview is set in the designer, so the form receives Escape even while the report
        /// viewer has focus.
        /// </summary>
        private void ORDERPRINTFORM_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode== Keys.Escape)
            {
                Close();
            }
        }
    }
}
