/*
 * Builds a ledger report for one bank account and shows it in an embedded Crystal Reports viewer.
 * A caller first passes the date range, bank code and name, mode, session and firm through DATA,
 * and the Load handler then reads them. Load reads the opening balance, runs SUM queries over the
 * settlement table for payment and receipt totals, and derives a net balance. It then fetches the
 * detail rows and hands those rows and every total to a report file loaded from disk. Totals are
 * kept apart for rows where the bank is SETTBANKID and rows where it is SETTOBANKID, with the
 * second group's sides swapped. Amounts pass between steps as strings with two decimals.
 */
namespace SALEPURCHASEMINIAPPLICATION.REPORT
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Every intermediate value is a field because the Load handler fills them in sequence and then
    /// passes all of them to the report as parameters.
    /// </summary>
    public class BANKOUTSTANDINGLEDGERFORM : Form
    {
        /// <summary>
        /// Total of RECEIPT rows where this bank is SETTBANKID, dated before the from-date; only
        /// queried in the WITH DATE mode and set to "0.00" otherwise.
        /// </summary>
        private string cramt;
        private DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Total of PAYMENT rows where this bank is SETTBANKID, dated before the from-date; only
        /// queried in the WITH DATE mode and set to "0.00" otherwise.
        /// </summary>
        private string dramt;
        /// <summary>
        /// Replaced by a fresh DataSet before each query, so a table name can be reused without old
        /// rows carrying over.
        /// </summary>
        private DataSet ds;
        /// <summary>
        /// Holds the detail rows that become the report's data source.
        /// </summary>
        private DataTable dt;
        /// <summary>
        /// Mode string; only an exact, case-sensitive "WITH DATE" selects the date-bounded queries,
        /// and any other value reports the whole session.
        /// </summary>
        private string dw;
        /// <summary>
        /// Reassigned for every query; each adapter carries its own parameter set.
        /// </summary>
        private SqlDataAdapter da;
        private IContainer components;
        private SqlConnection con = new SqlConnection();
        private SqlConnection mcon;
        private string firm;
        private string subfirm;
        /// <summary>
        /// From-date as text; the SQL reads it with style 103, so it must be in dd/mm/yyyy form.
        /// </summary>
        private string frmdt;
        private string header;
        /// <summary>
        /// RECEIPT total where this bank is SETTOBANKID, before the from-date, placed on the debit
        /// side (sides swapped against SETTBANKID rows).
        /// </summary>
        private string odramt;
        /// <summary>
        /// PAYMENT total where this bank is SETTOBANKID, before the from-date, placed on the credit
        /// side.
        /// </summary>
        private string ocramt;
        /// <summary>
        /// Opening credit copied as raw text from the opening-balance table, not reformatted, so it
        /// must parse as a number when the net balance is computed.
        /// </summary>
        private string opncramt;
        /// <summary>
        /// Opening debit, kept as raw text like the opening credit.
        /// </summary>
        private string opndramt;
        /// <summary>
        /// PAYMENT total where this bank is SETTOBANKID up to the to-date, or for the whole
        /// session, on the credit side.
        /// </summary>
        private string otcramt;
        /// <summary>
        /// RECEIPT total where this bank is SETTOBANKID up to the to-date, or for the whole
        /// session, on the debit side.
        /// </summary>
        private string otdramt;
        /// <summary>
        /// Bank code; used as the key in every query and passed as the BANKCODE report parameter.
        /// </summary>
        private string partycode;
        private string partyname;
        private string partytype;
        private string session;
        /// <summary>
        /// Fixed text passed to the report as the SNO parameter.
        /// </summary>
        private string sno;
        private string spreturn;
        /// <summary>
        /// RECEIPT total where this bank is SETTBANKID up to the to-date, or for the whole session.
        /// </summary>
        private string tcramt;
        /// <summary>
        /// Net balance: debit-side totals minus credit-side totals, formatted to two decimals.
        /// </summary>
        private string tcrdr;
        /// <summary>
        /// PAYMENT total where this bank is SETTBANKID up to the to-date, or for the whole session.
        /// </summary>
        private string tdramt;
        private string tspreturn;
        /// <summary>
        /// To-date as text in dd/mm/yyyy form, read by the SQL with style 103.
        /// </summary>
        private string todt;
        private string type;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

        public BANKOUTSTANDINGLEDGERFORM()
        {
            // Must run before the next line, which reads the connection string from the object
            // this call prepares.
            this.dlac.CreateConnection();
            // Replaces the field's default connection with a separate one built from the same
            // connection string, so closing it in Load leaves dlac's own connection untouched.
            this.con = new SqlConnection(this.dlac.SqlCon.ConnectionString);
            this.InitializeComponent();
        }

        /// <summary>
        /// Runs once when the form loads, using the values DATA stored. It fetches each total in
        /// turn, then the detail rows, then binds the report. Any failure is shown in a message
        /// box, and the viewer is then left without a report.
        /// </summary>
        private void BANKLEDGERFORM_Load(object sender, EventArgs e)
        {
            try
            {
                this.sno = "Developed by TELRONO - +91-5550100000";
                // Built from the name and code DATA stored, so DATA must be called before the form
                // is shown.
                this.header = "LEDGER OF " + this.partyname + "(" + this.partycode + ")";
                // Only the first matching row is read; with no match, both opening amounts fall
                // back to "0.00".
                string oQuery = "select OpnDebit,OpnCredit from TELRONO_POPNBAL where OpnPCode=@OpnPCode and OpnActive=@OpnActive and OpnSession=@OpnSession and OpnFirm=@OpnFirm";
                this.da = new SqlDataAdapter(oQuery, this.con);
                this.da.SelectCommand.Parameters.AddWithValue("@OpnPCode", this.partycode);
                this.da.SelectCommand.Parameters.AddWithValue("@OpnActive", "Active");
                this.da.SelectCommand.Parameters.AddWithValue("@OpnSession", this.session);
                this.da.SelectCommand.Parameters.AddWithValue("@OpnFirm",this.firm);
                this.ds = new DataSet();
                this.da.Fill(this.ds, "TELRONO_POPNBAL");
                if (this.ds.Tables["TELRONO_POPNBAL"].Rows.Count > 0)
                {
                    // A NULL column yields an empty string from ToString, which is mapped to
                    // "0.00" here.
                    if (string.IsNullOrEmpty(this.ds.Tables["TELRONO_POPNBAL"].Rows[0]["OpnDebit"].ToString()))
                    {
                        this.opndramt = "0.00";
                    }
                    else
                    {
                        this.opndramt = this.ds.Tables["TELRONO_POPNBAL"].Rows[0]["OpnDebit"].ToString();
                    }
                    if (string.IsNullOrEmpty(this.ds.Tables["TELRONO_POPNBAL"].Rows[0]["OpnCredit"].ToString()))
                    {
                        this.opncramt = "0.00";
                    }
                    else
                    {
                        this.opncramt = this.ds.Tables["TELRONO_POPNBAL"].Rows[0]["OpnCredit"].ToString();
                    }
                }
                else
                {
                    this.opndramt = "0.00";
                    this.opncramt = "0.00";
                }


                // Equals is called on dw itself, so a null mode throws and ends up in the general
                // catch below.
                if (this.dw.Equals("WITH DATE"))
                {
                    // SUM without GROUP BY always returns exactly one row, with NULL when nothing
                    // matches. ISNULL turns NULL amounts into 0, and cancelled rows are excluded.
                    // The comparison is strictly before the from-date.
                    string bQuery0 = "select (SUM(CASE WHEN SETTDBTYPE='PAYMENT' then (ISNULL(convert(DECIMAL(18, 2), SETTBILLAMOUNT), 0)) ELSE 0 END)) as DAMT,(SUM(CASE WHEN SETTDBTYPE='RECEIPT' then (ISNULL(convert(DECIMAL(18, 2), SETTBILLAMOUNT), 0)) ELSE 0 END)) as CAMT from TELRONO_SETTBILLMASTER where SETTBANKID=@SETTBANKID and SETTBILLDATE < Convert(DateTime,@FRMDT,103) and SETTBILLSTATUS<>'CANCELLED' and SESSION=@SESSION and FIRM=@FIRM";
                    this.da = new SqlDataAdapter(bQuery0, this.con);
                    this.da.SelectCommand.Parameters.AddWithValue("@SETTBANKID", this.partycode);
                    this.da.SelectCommand.Parameters.AddWithValue("@FRMDT", this.frmdt);
                    this.da.SelectCommand.Parameters.AddWithValue("@SESSION", this.session);
                    this.da.SelectCommand.Parameters.AddWithValue("@FIRM", this.firm);
                    this.ds = new DataSet();
                    this.da.Fill(this.ds, "TELRONO_SETTBILLMASTER");
                    if (this.ds.Tables["TELRONO_SETTBILLMASTER"].Rows.Count > 0)
                    {
                        if (string.IsNullOrEmpty(this.ds.Tables["TELRONO_SETTBILLMASTER"].Rows[0]["DAMT"].ToString()))
                        {
                            this.dramt = "0.00";
                        }
                        else
                        {
                            // Parsing and reformatting rounds to two places; for example 1234.5
                            // becomes "1234.50".
                            this.dramt = Convert.ToDouble(this.ds.Tables["TELRONO_SETTBILLMASTER"].Rows[0]["DAMT"]).ToString("0.00");
                        }
                        if (string.IsNullOrEmpty(this.ds.Tables["TELRONO_SETTBILLMASTER"].Rows[0]["CAMT"].ToString()))
                        {
                            this.cramt = "0.00";
                        }
                        else
                        {
                            this.cramt = Convert.ToDouble(this.ds.Tables["TELRONO_SETTBILLMASTER"].Rows[0]["CAMT"]).ToString("0.00");
                        }
                    }
                    else
                    {
                        this.dramt = "0.00";
                    this.cramt = "0.00";
                }
                    // Same totals for rows where this bank is SETTOBANKID; the results are stored
                    // with debit and credit swapped.
                    string bQuery1 = "select (SUM(CASE WHEN SETTDBTYPE='PAYMENT' then (ISNULL(convert(DECIMAL(18, 2), SETTBILLAMOUNT), 0)) ELSE 0 END)) as DAMT,(SUM(CASE WHEN SETTDBTYPE='RECEIPT' then (ISNULL(convert(DECIMAL(18, 2), SETTBILLAMOUNT), 0)) ELSE 0 END)) as CAMT from TELRONO_SETTBILLMASTER where SETTOBANKID=@SETTBANKID and SETTBILLDATE < Convert(DateTime,@FRMDT,103) and SETTBILLSTATUS<>'CANCELLED' and SESSION=@SESSION and FIRM=@FIRM";
                    this.da = new SqlDataAdapter(bQuery1, this.con);
                    this.da.SelectCommand.Parameters.AddWithValue("@SETTBANKID", this.partycode);
                    this.da.SelectCommand.Parameters.AddWithValue("@FRMDT", this.frmdt);
                    this.da.SelectCommand.Parameters.AddWithValue("@SESSION", this.session);
                    this.da.SelectCommand.Parameters.AddWithValue("@FIRM", this.firm);
                    this.ds = new DataSet();
                    this.da.Fill(this.ds, "TELRONO_SETTBILLMASTER");
                    if (this.ds.Tables["TELRONO_SETTBILLMASTER"].Rows.Count > 0)
                    {
                        // RECEIPT total here feeds odramt, the debit side, mirroring the
                        // SETTBANKID query.
                        if (string.IsNullOrEmpty(this.ds.Tables["TELRONO_SETTBILLMASTER"].Rows[0]["CAMT"].ToString()))
                        {
                            this.odramt = "0.00";
                        }
                        else
                        {
                            this.odramt = Convert.ToDouble(this.ds.Tables["TELRONO_SETTBILLMASTER"].Rows[0]["CAMT"]).ToString("0.00");
                        }
                        if (string.IsNullOrEmpty(this.ds.Tables["TELRONO_SETTBILLMASTER"].Rows[0]["DAMT"].ToString()))
                        {
                            this.ocramt = "0.00";
                        }
                        else
                        {
                            this.ocramt = Convert.ToDouble(this.ds.Tables["TELRONO_SETTBILLMASTER"].Rows[0]["DAMT"]).ToString("0.00");
                        }
                    }
                    else
                    {
                        this.odramt = "0.00";
                        this.ocramt = "0.00";
                    }
                    // Has no lower date bound, so these totals include everything up to and
                    // including the to-date, including the period before the from-date.
                    string bQuery2 = "select (SUM(CASE WHEN SETTDBTYPE='PAYMENT' then (ISNULL(convert(DECIMAL(18, 2), SETTBILLAMOUNT), 0)) ELSE 0 END)) as DAMT,(SUM(CASE WHEN SETTDBTYPE='RECEIPT' then (ISNULL(convert(DECIMAL(18, 2), SETTBILLAMOUNT), 0)) ELSE 0 END)) as CAMT from TELRONO_SETTBILLMASTER where SETTBANKID=@SETTBANKID and SETTBILLDATE <= Convert(DateTime,@TODT,103) and SETTBILLSTATUS<>'CANCELLED' and SESSION=@SESSION and FIRM=@FIRM";
                    this.da = new SqlDataAdapter(bQuery2, this.con);
                    this.da.SelectCommand.Parameters.AddWithValue("@SETTBANKID", this.partycode);
                    this.da.SelectCommand.Parameters.AddWithValue("@TODT", this.todt);
                    this.da.SelectCommand.Parameters.AddWithValue("@SESSION", this.session);
                    this.da.SelectCommand.Parameters.AddWithValue("@FIRM",this.firm);
                    this.ds = new DataSet();
                    this.da.Fill(this.ds, "TELRONO_SETTBILLMASTER");
                    if (this.ds.Tables["TELRONO_SETTBILLMASTER"].Rows.Count > 0)
                    {
                        if (string.IsNullOrEmpty(this.ds.Tables["TELRONO_SETTBILLMASTER"].Rows[0]["DAMT"].ToString()))
                        {
                            this.tdramt = "0.00";
                        }
                        else
                        {
                            this.tdramt = Convert.ToDouble(this.ds.Tables["TELRONO_SETTBILLMASTER"].Rows[0]["DAMT"]).ToString("0.00");
                        }
                        if (string.IsNullOrEmpty(this.ds.Tables["TELRONO_SETTBILLMASTER"].Rows[0]["CAMT"].ToString()))
                        {
                            this.tcramt = "0.00";
                        }
                        else
                        {
                            this.tcramt = Convert.ToDouble(this.ds.Tables["TELRONO_SETTBILLMASTER"].Rows[0]["CAMT"]).ToString("0.00");
                        }
                    }
                    else
                    {
                        this.tdramt = "0.00";
                    this.tcramt = "0.00";
                }
                    // Same open-start range for SETTOBANKID rows, again stored with sides swapped.
                    string bQuery3 = "select (SUM(CASE WHEN SETTDBTYPE='PAYMENT' then (ISNULL(convert(DECIMAL(18, 2), SETTBILLAMOUNT), 0)) ELSE 0 END)) as DAMT,(SUM(CASE WHEN SETTDBTYPE='RECEIPT' then (ISNULL(convert(DECIMAL(18, 2), SETTBILLAMOUNT), 0)) ELSE 0 END)) as CAMT from TELRONO_SETTBILLMASTER where SETTOBANKID=@SETTBANKID and SETTBILLDATE <= Convert(DateTime,@TODT,103) and SETTBILLSTATUS<>'CANCELLED' and SESSION=@SESSION and FIRM=@FIRM";
                    this.da = new SqlDataAdapter(bQuery3, this.con);
                    this.da.SelectCommand.Parameters.AddWithValue("@SETTBANKID", this.partycode);
                    this.da.SelectCommand.Parameters.AddWithValue("@TODT", this.todt);
                    this.da.SelectCommand.Parameters.AddWithValue("@SESSION", this.session);
                    this.da.SelectCommand.Parameters.AddWithValue("@FIRM",this.firm);
                    this.ds = new DataSet();
                    this.da.Fill(this.ds, "TELRONO_SETTBILLMASTER");
                    if (this.ds.Tables["TELRONO_SETTBILLMASTER"].Rows.Count > 0)
                    {
                        if (string.IsNullOrEmpty(this.ds.Tables["TELRONO_SETTBILLMASTER"].Rows[0]["CAMT"].ToString()))
                        {
                            this.otdramt = "0.00";
                        }
                        else
                        {
                            this.otdramt = Convert.ToDouble(this.ds.Tables["TELRONO_SETTBILLMASTER"].Rows[0]["CAMT"]).ToString("0.00");
                        }
                        if (string.IsNullOrEmpty(this.ds.Tables["TELRONO_SETTBILLMASTER"].Rows[0]["DAMT"].ToString()))
                        {
                            this.otcramt = "0.00";
                        }
                        else
                        {
                            this.otcramt = Convert.ToDouble(this.ds.Tables["TELRONO_SETTBILLMASTER"].Rows[0]["DAMT"]).ToString("0.00");
                        }
                    }
                    else
                    {
                        this.otdramt = "0.00";
                    this.otcramt = "0.00";
                }
                    // Adds debit-side totals and subtracts credit-side totals; the
                    // before-from-date totals are left out because the to-date totals already
                    // contain them. Example: 500 + 200 + opening 1000 - 300 - 100 - 0 = "1300.00".
                    this.tcrdr = (((((Convert.ToDouble(this.tdramt) + Convert.ToDouble(this.otdramt)) + Convert.ToDouble(this.opndramt)) - Convert.ToDouble(this.tcramt)) - Convert.ToDouble(this.otcramt)) - Convert.ToDouble(this.opncramt)).ToString("0.00");
                    // Picks rows where the bank is on either side; the LEFT JOIN keeps rows with
                    // no matching party, leaving PartyName NULL.
                    string bQuery4 = "select TELRONO_PARTYMASTER.PartyName,TELRONO_SETTBILLMASTER.SETTBANKID,TELRONO_SETTBILLMASTER.SETTBANKNAME," +
                        "TELRONO_SETTBILLMASTER.SETTOBANKID,TELRONO_SETTBILLMASTER.SETTOBANKNAME,TELRONO_SETTBILLMASTER.SETTDBTYPE,TELRONO_SETTBILLMASTER.SETTDBHEAD," +
                        "TELRONO_SETTBILLMASTER.SETTFORM,TELRONO_SETTBILLMASTER.SETTBILLNO,TELRONO_SETTBILLMASTER.SETTBILLPVID,TELRONO_SETTBILLMASTER.SETTBILLDATE,"+
                        "TELRONO_SETTBILLMASTER.SETTBILLMODE,TELRONO_SETTBILLMASTER.SETTBILLAMOUNT,TELRONO_SETTBILLMASTER.SETTCHEQUE,"+
                        "TELRONO_SETTBILLMASTER.SETTCHEQUEDATE,TELRONO_SETTBILLMASTER.SETTPAYMENTDATE,TELRONO_SETTBILLMASTER.SETTREMARK from "+
                        "TELRONO_SETTBILLMASTER LEFT JOIN TELRONO_PARTYMASTER ON TELRONO_SETTBILLMASTER.SETTBILLPVID=TELRONO_PARTYMASTER.PartyId "+
                        "where (TELRONO_SETTBILLMASTER.SETTBANKID=@BANKID or TELRONO_SETTBILLMASTER.SETTOBANKID=@BANKID) and "+
                        "TELRONO_SETTBILLMASTER.SETTBILLDATE between Convert(DateTime,@FRMDATE,103) and Convert(DateTime,@TODATE,103) and TELRONO_SETTBILLMASTER.SETTBILLSTATUS<>'CANCELLED' and TELRONO_SETTBILLMASTER.SESSION=@SESSION and TELRONO_SETTBILLMASTER.FIRM=@FIRM";
                    this.da = new SqlDataAdapter(bQuery4, this.con);
                    this.da.SelectCommand.Parameters.AddWithValue("@BANKID", this.partycode);
                    // Like the totals queries, both dates are sent as text and read as dd/mm/yyyy
                    // on the server. BETWEEN includes both ends.
                    this.da.SelectCommand.Parameters.AddWithValue("@FRMDATE", this.frmdt);
                    this.da.SelectCommand.Parameters.AddWithValue("@TODATE", this.todt);
                    this.da.SelectCommand.Parameters.AddWithValue("@SESSION", this.session);
                    this.da.SelectCommand.Parameters.AddWithValue("@FIRM",this.firm);
                    // A fresh table each time keeps rows from any earlier fill out of the report.
                    this.dt = new DataTable();
                    this.da.Fill(this.dt);
                    // The report file is read from a fixed path; if it cannot be loaded, the
                    // exception reaches the general catch.
                    CrystalDecisions.CrystalReports.Engine.ReportDocument rptH = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    rptH.Load(@"C:\SPMISCELLANEOUSREPORTS\BANKOUTSTANDINGREPORT.rpt");
                    // The table columns must match the fields the report file expects, and each
                    // name below must match a parameter defined in it.
                    rptH.SetDataSource(this.dt);
                    rptH.SetParameterValue("FIRM", firm);
                    rptH.SetParameterValue("HEADER", this.header);
                    rptH.SetParameterValue("SNO", this.sno);
                    rptH.SetParameterValue("BANKCODE", this.partycode);
                    rptH.SetParameterValue("BANKNAME", this.partyname);
                    rptH.SetParameterValue("OPNDRAMT", this.opndramt);
                    rptH.SetParameterValue("OPNCRAMT", this.opncramt);
                    // The before-from-date totals are passed for display even though the net
                    // balance above does not add them.
                    rptH.SetParameterValue("DRAMT", this.dramt);
                    rptH.SetParameterValue("CRAMT", this.cramt);
                    rptH.SetParameterValue("ODRAMT", this.odramt);
                    rptH.SetParameterValue("OCRAMT", this.ocramt);
                    rptH.SetParameterValue("TRDR", this.tdramt);
                    rptH.SetParameterValue("TRCR", this.tcramt);
                    rptH.SetParameterValue("OTRDR", this.otdramt);
                    rptH.SetParameterValue("OTRCR", this.otcramt);
                    rptH.SetParameterValue("TCRDR", this.tcrdr);
                    // Assigning the source makes the viewer render the report.
                    this.crystalReportViewer1.ReportSource = rptH;
                    // The viewer keeps using the report document until the form closes, so the
                    // document is closed and disposed then rather than here.
                    this.FormClosed += (s, args) => { rptH.Close(); rptH.Dispose(); };
                    // Skips the whole-session branch; the finally block still runs.
                    return;
                }
                else
                {
                    // Zeroed so the shared report parameters have values and add nothing to the
                    // net balance below.
                    this.dramt = "0.00";
                    this.cramt = "0.00";
                    this.odramt = "0.00";
                    this.ocramt = "0.00";

                    // Same totals as the dated branch but with no date condition, covering the
                    // whole session and firm.
                    string oQuery5 = "select (SUM(CASE WHEN SETTDBTYPE='PAYMENT' then (ISNULL(convert(DECIMAL(18, 2), SETTBILLAMOUNT), 0)) ELSE 0 END)) as DAMT,(SUM(CASE WHEN SETTDBTYPE='RECEIPT' then (ISNULL(convert(DECIMAL(18, 2), SETTBILLAMOUNT), 0)) ELSE 0 END)) as CAMT from TELRONO_SETTBILLMASTER where SETTBANKID=@SETTBANKID and SETTBILLSTATUS<>'CANCELLED' and SESSION=@SESSION and FIRM=@FIRM";
                    this.da = new SqlDataAdapter(oQuery5, this.con);
                    this.da.SelectCommand.Parameters.AddWithValue("@SETTBANKID", this.partycode);
                    this.da.SelectCommand.Parameters.AddWithValue("@SESSION", this.session);
                    this.da.SelectCommand.Parameters.AddWithValue("@FIRM",this.firm);
                    this.ds = new DataSet();
                    this.da.Fill(this.ds, "TELRONO_SETTBILLMASTER");
                    if (this.ds.Tables["TELRONO_SETTBILLMASTER"].Rows.Count > 0)
                    {
                        if (string.IsNullOrEmpty(this.ds.Tables["TELRONO_SETTBILLMASTER"].Rows[0]["DAMT"].ToString()))
                        {
                            this.tdramt = "0.00";
                        }
                        else
                        {
                            this.tdramt = Convert.ToDouble(this.ds.Tables["TELRONO_SETTBILLMASTER"].Rows[0]["DAMT"]).ToString("0.00");
                        }
                        if (string.IsNullOrEmpty(this.ds.Tables["TELRONO_SETTBILLMASTER"].Rows[0]["CAMT"].ToString()))
                        {
                            this.tcramt = "0.00";
                        }
                        else
                        {
                            this.tcramt = Convert.ToDouble(this.ds.Tables["TELRONO_SETTBILLMASTER"].Rows[0]["CAMT"]).ToString("0.00");
                        }
                    }
                    else
                    {
                        this.tdramt = "0.00";
                        this.tcramt = "0.00";
                    }

                    // Whole-session totals for SETTOBANKID rows, stored with debit and credit
                    // swapped as in the dated branch.
                    string oQuery6 = "select (SUM(CASE WHEN SETTDBTYPE='PAYMENT' then (ISNULL(convert(DECIMAL(18, 2), SETTBILLAMOUNT), 0)) ELSE 0 END)) as DAMT,(SUM(CASE WHEN SETTDBTYPE='RECEIPT' then (ISNULL(convert(DECIMAL(18, 2), SETTBILLAMOUNT), 0)) ELSE 0 END)) as CAMT from TELRONO_SETTBILLMASTER where SETTOBANKID=@SETTBANKID and SETTBILLSTATUS<>'CANCELLED' and SESSION=@SESSION and FIRM=@FIRM";
                    this.da = new SqlDataAdapter(oQuery6, this.con);
                    this.da.SelectCommand.Parameters.AddWithValue("@SETTBANKID", this.partycode);
                    this.da.SelectCommand.Parameters.AddWithValue("@SESSION", this.session);
                    this.da.SelectCommand.Parameters.AddWithValue("@FIRM", this.firm);
                    this.ds = new DataSet();
                    this.da.Fill(this.ds, "TELRONO_SETTBILLMASTER");
                    if (this.ds.Tables["TELRONO_SETTBILLMASTER"].Rows.Count > 0)
                    {
                        if (string.IsNullOrEmpty(this.ds.Tables["TELRONO_SETTBILLMASTER"].Rows[0]["CAMT"].ToString()))
                        {
                            this.otdramt = "0.00";
                        }
                        else
                        {
                            this.otdramt = Convert.ToDouble(this.ds.Tables["TELRONO_SETTBILLMASTER"].Rows[0]["CAMT"]).ToString("0.00");
                        }
                        if (string.IsNullOrEmpty(this.ds.Tables["TELRONO_SETTBILLMASTER"].Rows[0]["DAMT"].ToString()))
                        {
                            this.otcramt = "0.00";
                        }
                        else
                        {
                            this.otcramt = Convert.ToDouble(this.ds.Tables["TELRONO_SETTBILLMASTER"].Rows[0]["DAMT"]).ToString("0.00");
                        }
                    }
                    else
                    {
                        this.otdramt = "0.00";
                        this.otcramt = "0.00";
                    }
                    // Also adds the before-from-date totals, which are all "0.00" in this branch.
                    // Example: 800 + 150 + opening 1000 + 0 + 0 - 400 - 50 - 0 - 0 - 0 =
                    // "1500.00".
                    this.tcrdr = (((((((Convert.ToDouble(this.tdramt) + Convert.ToDouble(this.otdramt)) + Convert.ToDouble(this.opndramt)) + Convert.ToDouble(this.dramt)) + Convert.ToDouble(this.odramt)) - Convert.ToDouble(this.tcramt)) - Convert.ToDouble(this.otcramt)) - Convert.ToDouble(this.opncramt) - Convert.ToDouble(this.cramt) - Convert.ToDouble(this.ocramt)).ToString("0.00");
                    // Same detail columns as the dated branch with no date filter.
                    string oQuery7 = "select TELRONO_PARTYMASTER.PartyName,TELRONO_SETTBILLMASTER.SETTBANKID,TELRONO_SETTBILLMASTER.SETTBANKNAME," +
                            "TELRONO_SETTBILLMASTER.SETTOBANKID,TELRONO_SETTBILLMASTER.SETTOBANKNAME,TELRONO_SETTBILLMASTER.SETTDBTYPE,TELRONO_SETTBILLMASTER.SETTDBHEAD," +
                            "TELRONO_SETTBILLMASTER.SETTFORM,TELRONO_SETTBILLMASTER.SETTBILLNO,TELRONO_SETTBILLMASTER.SETTBILLPVID,TELRONO_SETTBILLMASTER.SETTBILLDATE," +
                            "TELRONO_SETTBILLMASTER.SETTBILLMODE,TELRONO_SETTBILLMASTER.SETTBILLAMOUNT,TELRONO_SETTBILLMASTER.SETTCHEQUE," +
                            "TELRONO_SETTBILLMASTER.SETTCHEQUEDATE,TELRONO_SETTBILLMASTER.SETTPAYMENTDATE,TELRONO_SETTBILLMASTER.SETTREMARK from " +
                            "TELRONO_SETTBILLMASTER LEFT JOIN TELRONO_PARTYMASTER ON TELRONO_SETTBILLMASTER.SETTBILLPVID=TELRONO_PARTYMASTER.PartyId " +
                            "where (TELRONO_SETTBILLMASTER.SETTBANKID=@BANKID or TELRONO_SETTBILLMASTER.SETTOBANKID=@BANKID) and " +
                            "TELRONO_SETTBILLMASTER.SETTBILLSTATUS<>'CANCELLED' and TELRONO_SETTBILLMASTER.SESSION=@SESSION and TELRONO_SETTBILLMASTER.FIRM=@FIRM";
                    this.da = new SqlDataAdapter(oQuery7, this.con);
                    this.da.SelectCommand.Parameters.AddWithValue("@BANKID", this.partycode);
                    this.da.SelectCommand.Parameters.AddWithValue("@SESSION", this.session);
                    this.da.SelectCommand.Parameters.AddWithValue("@FIRM",this.firm);
                    this.dt = new DataTable();
                    this.da.Fill(this.dt);
                    CrystalDecisions.CrystalReports.Engine.ReportDocument rptH = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    rptH.Load(@"C:\SPMISCELLANEOUSREPORTS\BANKOUTSTANDINGREPORT.rpt");
                    rptH.SetDataSource(this.dt);
                    rptH.SetParameterValue("FIRM", firm);
                    rptH.SetParameterValue("HEADER", this.header);
                    rptH.SetParameterValue("SNO", this.sno);
                    rptH.SetParameterValue("BANKCODE", this.partycode);
                    rptH.SetParameterValue("BANKNAME", this.partyname);
                    rptH.SetParameterValue("OPNDRAMT", this.opndramt);
                    rptH.SetParameterValue("OPNCRAMT", this.opncramt);
                    rptH.SetParameterValue("DRAMT", this.dramt);
                    rptH.SetParameterValue("CRAMT", this.cramt);
                    rptH.SetParameterValue("ODRAMT", this.odramt);
                    rptH.SetParameterValue("OCRAMT", this.ocramt);
                    rptH.SetParameterValue("TRDR", this.tdramt);
                    rptH.SetParameterValue("TRCR", this.tcramt);
                    rptH.SetParameterValue("OTRDR", this.otdramt);
                    rptH.SetParameterValue("OTRCR", this.otcramt);
                    rptH.SetParameterValue("TCRDR", this.tcrdr);
                    this.crystalReportViewer1.ReportSource = rptH;
                    // Same disposal on close as in the dated branch.
                    this.FormClosed += (s, args) => { rptH.Close(); rptH.Dispose(); };
                }
            }
            catch (SqlException exSql)
            {
                // Catches database errors, including date text that does not convert with style
                // 103; only the message is shown.
                MessageBox.Show(exSql.Message);
            }
            catch (Exception ex)
            {
                // Catches other failures, such as a total that is not numeric when parsed, a
                // missing report file, or an unset mode.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Fill opens and closes a closed connection itself, and Close on a closed
                // connection does nothing, so this only matters if the connection was left open.
                this.con.Close();
            }
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so Escape closes the form even while the
        /// viewer has focus.
        /// </summary>
        private void BANKOUTSTANDINGLEDGERFORM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode ==  Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Must be called before the form is shown, because Load reads every value stored here. The
        /// bank code is read once from the text box, trimmed, so later edits to that box do not
        /// affect the report.
        /// </summary>
        public void DATA(string fdt, string tdt, string party, TextBox pcode, string sdw, string pvtype, string ssn, string fm)
        {
            this.frmdt = fdt;
            this.todt = tdt;
            this.partyname = party;
            this.partycode = pcode.Text.Trim();
            this.dw = sdw;
            this.partytype = pvtype;
            this.session = ssn;
            this.firm = fm;
        }

        /// <summary>
        /// Disposes designer components when disposing; the report document is released separately
        /// by the FormClosed handler.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up the viewer to fill the maximized, fixed-border form, hides its close button,
        /// logo and tool panel, loads the icon from resources, and wires the Load and KeyDown
        /// handlers that drive the report.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(BANKOUTSTANDINGLEDGERFORM));
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            base.SuspendLayout();
            this.crystalReportViewer1.ActiveViewIndex = -1;
            this.crystalReportViewer1.BorderStyle = BorderStyle.FixedSingle;
            this.crystalReportViewer1.Cursor = Cursors.Default;
            this.crystalReportViewer1.Dock = DockStyle.Fill;
            this.crystalReportViewer1.Location = new Point(0, 0);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.ShowCloseButton = false;
            this.crystalReportViewer1.ShowLogo = false;
            this.crystalReportViewer1.Size = new Size(0x1d8, 0x162);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            base.AutoScaleDimensions = new SizeF(7f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ButtonHighlight;
            base.ClientSize = new Size(0x1d8, 0x162);
            base.Controls.Add(this.crystalReportViewer1);
            this.Font = new Font("Tahoma", 9f);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (Icon)manager.GetObject("$this.Icon");
            base.KeyPreview = true;
            base.Name = "BANKOUTSTANDINGLEDGERFORM";
            this.Text = "BANK OUTSTANDING REPORT";
            base.WindowState = FormWindowState.Maximized;
            base.Load += new EventHandler(this.BANKLEDGERFORM_Load);
            this.KeyDown += new KeyEventHandler(BANKOUTSTANDINGLEDGERFORM_KeyDown);
            base.ResumeLayout(false);
        }
    }
}
