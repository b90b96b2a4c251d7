/*
 * Builds and shows a day-book report of completed entries from PCSNP_TRIPHISTORY, each joined to
 * its party name, inside a Crystal Reports viewer. A caller first passes the filter choices
 * through DBDATA. When the form loads, the Load handler uses those choices to pick one of eight
 * SQL queries, fills a DataTable and binds it to a .rpt report. The connection is created in the
 * constructor and closed after every load attempt, and the report document lives until the form
 * closes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;

namespace SALEPURCHASEMINIAPPLICATION.REPORT
{
    public partial class DAYBOOKREPORTFORM : Form
    {
        /// <summary>
        /// The adapter and table are rebuilt on every load; dt becomes the report's data source, so
        /// each column the report reads must be selected by every query variant.
        /// </summary>
        private SqlDataAdapter da;
        private DataTable dt;
        /// <summary>
        /// DataLAccess supplies the connection string; CreateConnection has to run before SqlCon is
        /// read in the constructor.
        /// </summary>
        private DataLAccess dlac = new DataLAccess();
        private SqlConnection con;

        /// <summary>
        /// dbtype filters on TH_Type and dbhead filters on TH_TripType; an empty string means that
        /// filter is not applied.
        /// </summary>
        private string dbtype = "";
        private string dbhead = "";
        private string fromdate,todate;
        /// <summary>
        /// Only "N" turns off the date-range filter. The default "Y", or any other value, keeps it,
        /// so a date range is required unless DBDATA sets "N".
        /// </summary>
        private string datetype = "Y";
        private string header = "";
        private string session, subfirm;
        private string firm;

        public DAYBOOKREPORTFORM()
        {
            this.dlac.CreateConnection();
            // A separate SqlConnection is built from the same connection string and is never
            // opened here; SqlDataAdapter.Fill opens a closed connection for the query and closes
            // it again.
            this.con = new SqlConnection(this.dlac.SqlCon.ConnectionString);

            InitializeComponent();
        }

        /// <summary>
        /// Must be called before the form loads, because the Load handler reads only these fields.
        /// Combo box text is trimmed, so an entry of spaces only counts as empty and drops its
        /// filter.
        /// </summary>
        public void DBDATA(ComboBox cmbdbtype,ComboBox cmbdbhead,string fdt,string tdt,ComboBox cmbwd,string ssn,ComboBox cmbfirm,string fm)
        {
            this.dbtype = cmbdbtype.Text.Trim();
            this.dbhead = cmbdbhead.Text.Trim();
            this.fromdate = fdt;
            this.todate = tdt;
            this.datetype = cmbwd.Text.Trim();
            this.session = ssn;
            this.subfirm = cmbfirm.Text.Trim();
            this.firm = fm;
            
        }

        /// <summary>
        /// Selects the query from two facts, whether datetype is "N" and which of dbtype and dbhead
        /// are empty, then sets the report header to match.
        /// </summary>
        private void DAYBOOKREPORTFORM_Load(object sender, EventArgs e)
        {
            try
            {
                string qsel = "";

                if (this.datetype.Equals("N"))
                {
                    this.header = "DAYBOOK REPORT";

                    // With neither filter set, only RECEIPT and PAYMENT rows are listed. For
                    // example, dbtype "" with dbhead "X" takes the third branch: RECEIPT or
                    // PAYMENT, and TH_TripType = 'X'.
                    if (string.IsNullOrEmpty(this.dbtype) && string.IsNullOrEmpty(this.dbhead))
                    {
                        qsel = "select PCSNP_TRIPHISTORY.TH_Date,PCSNP_TRIPHISTORY.TH_ARReceiptNo,PCSNP_TRIPHISTORY.TH_Amount,PCSNP_TRIPHISTORY.TH_TripType,PCSNP_TRIPHISTORY.TH_Type, PCSNP_TRIPHISTORY.TH_Remark, PCSNP_PARTYMASTER.PartyName from PCSNP_TRIPHISTORY INNER JOIN PCSNP_PARTYMASTER ON PCSNP_TRIPHISTORY.TH_BillToId=PCSNP_PARTYMASTER.PartyId where (PCSNP_TRIPHISTORY.TH_Type=@TH_Type1 or PCSNP_TRIPHISTORY.TH_Type=@TH_Type2) and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm";
                    }
                    else if (!string.IsNullOrEmpty(this.dbtype) && string.IsNullOrEmpty(this.dbhead))
                    {
                        // A chosen type replaces the RECEIPT/PAYMENT pair, so any TH_Type value
                        // the combo box offers is matched exactly.
                        qsel = "select PCSNP_TRIPHISTORY.TH_Date,PCSNP_TRIPHISTORY.TH_ARReceiptNo,PCSNP_TRIPHISTORY.TH_Amount,PCSNP_TRIPHISTORY.TH_TripType,PCSNP_TRIPHISTORY.TH_Type, PCSNP_TRIPHISTORY.TH_Remark, PCSNP_PARTYMASTER.PartyName from PCSNP_TRIPHISTORY INNER JOIN PCSNP_PARTYMASTER ON PCSNP_TRIPHISTORY.TH_BillToId=PCSNP_PARTYMASTER.PartyId where PCSNP_TRIPHISTORY.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm";
                    }
                    else if (string.IsNullOrEmpty(this.dbtype) && !string.IsNullOrEmpty(this.dbhead))
                    {
                        qsel = "select PCSNP_TRIPHISTORY.TH_Date,PCSNP_TRIPHISTORY.TH_ARReceiptNo,PCSNP_TRIPHISTORY.TH_Amount,PCSNP_TRIPHISTORY.TH_TripType,PCSNP_TRIPHISTORY.TH_Type, PCSNP_TRIPHISTORY.TH_Remark, PCSNP_PARTYMASTER.PartyName from PCSNP_TRIPHISTORY INNER JOIN PCSNP_PARTYMASTER ON PCSNP_TRIPHISTORY.TH_BillToId=PCSNP_PARTYMASTER.PartyId where (PCSNP_TRIPHISTORY.TH_Type=@TH_Type1 or PCSNP_TRIPHISTORY.TH_Type=@TH_Type2) and PCSNP_TRIPHISTORY.TH_TripType=@TH_TripType and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm";
                    }
                    else
                    {
                        // Both filters set: TH_Type and TH_TripType must both match exactly.
                        qsel = "select PCSNP_TRIPHISTORY.TH_Date,PCSNP_TRIPHISTORY.TH_ARReceiptNo,PCSNP_TRIPHISTORY.TH_Amount,PCSNP_TRIPHISTORY.TH_TripType,PCSNP_TRIPHISTORY.TH_Type, PCSNP_TRIPHISTORY.TH_Remark, PCSNP_PARTYMASTER.PartyName from PCSNP_TRIPHISTORY INNER JOIN PCSNP_PARTYMASTER ON PCSNP_TRIPHISTORY.TH_BillToId=PCSNP_PARTYMASTER.PartyId where PCSNP_TRIPHISTORY.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.TH_TripType=@TH_TripType and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm";
                    }
                }
                else
                {
                    // Date-filtered queries use BETWEEN, which includes both endpoints.
                    this.header = "DAYBOOK REPORT FROM "  + this.fromdate + " TO " + this.todate;

                    if (string.IsNullOrEmpty(this.dbtype) && string.IsNullOrEmpty(this.dbhead))
                    {
                        qsel = "select PCSNP_TRIPHISTORY.TH_Date,PCSNP_TRIPHISTORY.TH_ARReceiptNo,PCSNP_TRIPHISTORY.TH_Amount,PCSNP_TRIPHISTORY.TH_TripType,PCSNP_TRIPHISTORY.TH_Type, PCSNP_TRIPHISTORY.TH_Remark, PCSNP_PARTYMASTER.PartyName from PCSNP_TRIPHISTORY INNER JOIN PCSNP_PARTYMASTER ON PCSNP_TRIPHISTORY.TH_BillToId=PCSNP_PARTYMASTER.PartyId where PCSNP_TRIPHISTORY.TH_Date between @FromDate and @ToDate and (PCSNP_TRIPHISTORY.TH_Type=@TH_Type1 or PCSNP_TRIPHISTORY.TH_Type=@TH_Type2) and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm";
                    }
                    else if (!string.IsNullOrEmpty(this.dbtype) && string.IsNullOrEmpty(this.dbhead))
                    {
                        qsel = "select PCSNP_TRIPHISTORY.TH_Date,PCSNP_TRIPHISTORY.TH_ARReceiptNo,PCSNP_TRIPHISTORY.TH_Amount,PCSNP_TRIPHISTORY.TH_TripType,PCSNP_TRIPHISTORY.TH_Type, PCSNP_TRIPHISTORY.TH_Remark, PCSNP_PARTYMASTER.PartyName from PCSNP_TRIPHISTORY INNER JOIN PCSNP_PARTYMASTER ON PCSNP_TRIPHISTORY.TH_BillToId=PCSNP_PARTYMASTER.PartyId where PCSNP_TRIPHISTORY.TH_Date between @FromDate and @ToDate and PCSNP_TRIPHISTORY.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm";
                    }
                    else if (string.IsNullOrEmpty(this.dbtype) && !string.IsNullOrEmpty(this.dbhead))
                    {
                        qsel = "select PCSNP_TRIPHISTORY.TH_Date,PCSNP_TRIPHISTORY.TH_ARReceiptNo,PCSNP_TRIPHISTORY.TH_Amount,PCSNP_TRIPHISTORY.TH_TripType,PCSNP_TRIPHISTORY.TH_Type, PCSNP_TRIPHISTORY.TH_Remark, PCSNP_PARTYMASTER.PartyName from PCSNP_TRIPHISTORY INNER JOIN PCSNP_PARTYMASTER ON PCSNP_TRIPHISTORY.TH_BillToId=PCSNP_PARTYMASTER.PartyId where PCSNP_TRIPHISTORY.TH_Date between @FromDate and @ToDate and (PCSNP_TRIPHISTORY.TH_Type=@TH_Type1 or PCSNP_TRIPHISTORY.TH_Type=@TH_Type2) and PCSNP_TRIPHISTORY.TH_TripType=@TH_TripType and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm";
                    }
                    else
                    {
                        qsel = "select PCSNP_TRIPHISTORY.TH_Date,PCSNP_TRIPHISTORY.TH_ARReceiptNo,PCSNP_TRIPHISTORY.TH_Amount,PCSNP_TRIPHISTORY.TH_TripType,PCSNP_TRIPHISTORY.TH_Type, PCSNP_TRIPHISTORY.TH_Remark, PCSNP_PARTYMASTER.PartyName from PCSNP_TRIPHISTORY INNER JOIN PCSNP_PARTYMASTER ON PCSNP_TRIPHISTORY.TH_BillToId=PCSNP_PARTYMASTER.PartyId where PCSNP_TRIPHISTORY.TH_Date between @FromDate and @ToDate and PCSNP_TRIPHISTORY.TH_Type=@TH_Type and PCSNP_TRIPHISTORY.TH_TripType=@TH_TripType and PCSNP_TRIPHISTORY.TH_THStatus=@TH_THStatus and PCSNP_TRIPHISTORY.Session=@Session and PCSNP_TRIPHISTORY.SubFirm=@SubFirm and PCSNP_TRIPHISTORY.Firm=@Firm";
                    }
                }


                // All parameters are added whatever query was chosen, so one parameter list serves
                // all eight variants.
                da = new SqlDataAdapter(qsel, this.con);

                // Runs even when datetype is "N", so fromdate and todate must still convert to
                // DateTime; a bad value throws and ends up in the general catch below.
                da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(this.fromdate));
                da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(this.todate));

                da.SelectCommand.Parameters.AddWithValue("@TH_TripType", this.dbhead);
                da.SelectCommand.Parameters.AddWithValue("@TH_Type", this.dbtype);
                // These fixed values feed the two-type OR used when dbtype is empty.
                da.SelectCommand.Parameters.AddWithValue("@TH_Type1", "RECEIPT");
                da.SelectCommand.Parameters.AddWithValue("@TH_Type2", "PAYMENT");
                // Only rows with status "C" are ever reported.
                da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "C");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                this.dt = new DataTable();

                da.Fill(this.dt);

                // When no rows match, no report is bound and the viewer stays blank, with no
                // message.
                if(this.dt.Rows.Count > 0)
                {
                    ReportDocument rd = new ReportDocument();
                    // The layout is read from this fixed path, so the form works only where the
                    // file exists at that path.
                    rd.Load(@"C:\SPMISCELLANEOUSREPORTS\DAYBOOKREPORT.rpt");
                    rd.SetDataSource(dt);
                    // The names FIRM, SUBFIRM and HEADER must match the parameter names defined in
                    // the .rpt, otherwise SetParameterValue throws.
                    rd.SetParameterValue("FIRM", firm);
                    rd.SetParameterValue("SUBFIRM", subfirm);
                    rd.SetParameterValue("HEADER",(this.header));
                    crystalReportViewer1.ReportSource = rd;
                    // The viewer keeps using rd while the form is open, so it is closed and
                    // disposed only when the form closes, not at the end of this handler.
                    this.FormClosed += (s, args) => { rd.Close(); rd.Dispose(); };
                }
            }
            catch (SqlException ex)
            {
                // SqlException is caught before the general handler; both show the full exception
                // text and leave the form open with an empty viewer.
                MessageBox.Show(ex.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                // Runs on success and failure alike, so the connection is closed after every load
                // attempt.
                this.con.Close();
            }
        }

        /// <summary>
        /// Disposes only the designer's component container, then lets the base Form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
