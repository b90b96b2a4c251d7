/*
 * Shows a debtor/creditor outstanding report in a Crystal Reports viewer. A caller first passes
 * the filter values through DATA, which stores them in fields. When the form loads,
 * PAYMENTROUTEFORM_Load picks one of eight SQL queries from three switches: sub-firm given or not,
 * date range on or not, and group type given or not. It fills a DataTable from that query and
 * binds the table to a report file loaded from disk, with firm, footer and header values passed as
 * report parameters. The report document is disposed when the form closes, and any load error is
 * shown in a message box instead of a report.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace SALEPURCHASEMINIAPPLICATION.REPORT {
    public partial class DEBTORCREDITOROUTSTANDINGREPORTFORM : Form {
        /// <summary>
        /// Shared by every load branch; built in the constructor from the data-access connection
        /// string and closed in the finally block of the load handler.
        /// </summary>
        private SqlConnection con;
        /// <summary>
        /// Replaced on each load with an adapter for whichever of the eight queries was chosen.
        /// </summary>
        private SqlDataAdapter da;
        /// <summary>
        /// Receives the query result rows; the same table object becomes the report's data source.
        /// </summary>
        private DataTable dt;
        private DataSet ds;

        /// <summary>
        /// Used here only to obtain a connection string for this form's own SqlConnection.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Filter values copied in by DATA and read by the load handler; sno and header are filled
        /// in during load and passed to the report as parameters.
        /// </summary>
        string subfirm, firm, session, sno, pmtrt, wod, frmdt, todt, dramt = "0.00", cramt = "0.00",header, enbrecon = "All";
        /// <summary>
        /// Reads dlac.SqlCon only after CreateConnection has run, then builds a separate
        /// SqlConnection from its connection string.
        /// </summary>
        public DEBTORCREDITOROUTSTANDINGREPORTFORM() {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Must be called before the form is shown, because the Load handler reads these fields.
        /// The combo box texts are read once, at call time, so later edits to those combos do not
        /// change the report.
        /// </summary>
        public void DATA(string pt, string wd, string fdt, string tdt, ComboBox cmbRecon, ComboBox sbfm, string fm, string ssn) {
            this.pmtrt = pt;
            this.wod = wd;
            this.frmdt = fdt;
            this.todt = tdt;
            this.enbrecon = cmbRecon.Text;
            // Trimmed so that a sub-firm of only spaces counts as empty and the firm-level queries
            // are used.
            this.subfirm = sbfm.Text.Trim();
            this.firm = fm;
            this.session = ssn;
        }
        /// <summary>
        /// Runs when the form loads; the branches differ only in query text, bound parameters and
        /// the FIRM report parameter.
        /// </summary>
        private void PAYMENTROUTEFORM_Load(object sender, EventArgs e) {
            try {
                // Fixed text passed to the report as its SNO parameter in every branch.
                sno = "Developed by TELRONO - +91-5550100000";
                // An empty sub-firm selects the firm-level queries, whose opening-balance join
                // ignores sub-firm.
                if (string.IsNullOrEmpty(subfirm)) {
                    // Exact, case-sensitive comparison; any other value, including null, falls
                    // through to the branch without a date range.
                    if (wod == "WD") {
                        // The dates appear in the title exactly as the caller supplied the
                        // strings, not in the parsed DateTime form.
                        header = "PENDING PAYMENT FROM " + frmdt + " TO " + todt;
                        string sqlquery = "";
                        // An empty group type means parties of every group type are included.
                        if (string.IsNullOrEmpty(pmtrt)) {
                            // Joins history rows to active parties whose PartyForm is PartyMaster
                            // and to their opening balance for the same firm and session. Because
                            // both joins are INNER, a party with history but no matching
                            // opening-balance row is left out entirely. Rows with status 'D' are
                            // excluded, only the listed TH_Type values are kept, and BETWEEN
                            // includes both end dates.
                            sqlquery = "SELECT TELRONO_TRIPHISTORY.TH_ARReceiptNo, TELRONO_TRIPHISTORY.TH_BillToId, TELRONO_TRIPHISTORY.TH_AMOUNT, TELRONO_TRIPHISTORY.TH_Date," +
                        "TELRONO_TRIPHISTORY.TH_THStatus, TELRONO_TRIPHISTORY.TH_Type, TELRONO_TRIPHISTORY.FIRM, TELRONO_TRIPHISTORY.SESSION, TELRONO_TRIPHISTORY.TH_DR, TELRONO_TRIPHISTORY.TH_CR, TELRONO_TRIPHISTORY.TH_No," +
                        "TELRONO_POPNBAL.OpnBalType,TELRONO_POPNBAL.OpnDebit,TELRONO_POPNBAL.OpnCredit, " +
                        "TELRONO_PARTYMASTER.PartyName " +
                        "FROM TELRONO_TRIPHISTORY INNER JOIN " +
                        "TELRONO_PARTYMASTER ON TELRONO_TRIPHISTORY.TH_BillToId=TELRONO_PARTYMASTER.PartyId " +
                        "INNER JOIN TELRONO_POPNBAL on TELRONO_TRIPHISTORY.TH_BillToId=TELRONO_POPNBAL.OpnPCode " +
                        "and TELRONO_TRIPHISTORY.FIRM=TELRONO_POPNBAL.OpnFirm and TELRONO_TRIPHISTORY.SESSION=TELRONO_POPNBAL.OpnSession where TELRONO_PARTYMASTER.Status<>'InActive' and TELRONO_PARTYMASTER.PartyForm='PartyMaster' and " +
                        "TELRONO_TRIPHISTORY.FIRM=@Firm and " +
                        "TELRONO_TRIPHISTORY.SESSION=@Session and " +
                        "TELRONO_TRIPHISTORY.TH_THStatus<>'D' and " +
                        "(TELRONO_TRIPHISTORY.TH_Type='AR' or TELRONO_TRIPHISTORY.TH_Type='ARBILL' or TELRONO_TRIPHISTORY.TH_Type='ARSALE' or TELRONO_TRIPHISTORY.TH_Type='ARBILL-MH' or TELRONO_TRIPHISTORY.TH_Type='AS' or TELRONO_TRIPHISTORY.TH_Type='ASPURCHASE' or TELRONO_TRIPHISTORY.TH_Type='ASISSUE' or TELRONO_TRIPHISTORY.TH_Type='ASITH' or " +
                        "TELRONO_TRIPHISTORY.TH_Type='RECEIPT' or TELRONO_TRIPHISTORY.TH_Type='PAYMENT') and " +
                        "TELRONO_TRIPHISTORY.TH_Date between @FRMDT and @TODT";
                        }
                        else {
                            // Same query as the empty group-type case, with one extra condition
                            // limiting parties to the given GroupType.
                            sqlquery = "SELECT TELRONO_TRIPHISTORY.TH_ARReceiptNo, TELRONO_TRIPHISTORY.TH_BillToId, TELRONO_TRIPHISTORY.TH_AMOUNT, TELRONO_TRIPHISTORY.TH_Date," +
                            "TELRONO_TRIPHISTORY.TH_THStatus, TELRONO_TRIPHISTORY.TH_Type, TELRONO_TRIPHISTORY.FIRM, TELRONO_TRIPHISTORY.SESSION, TELRONO_TRIPHISTORY.TH_DR, TELRONO_TRIPHISTORY.TH_CR, TELRONO_TRIPHISTORY.TH_No," +
                        "TELRONO_POPNBAL.OpnBalType,TELRONO_POPNBAL.OpnDebit,TELRONO_POPNBAL.OpnCredit, " +
                            "TELRONO_PARTYMASTER.PartyName " +
                        "FROM TELRONO_TRIPHISTORY INNER JOIN " +
                        "TELRONO_PARTYMASTER ON TELRONO_TRIPHISTORY.TH_BillToId=TELRONO_PARTYMASTER.PartyId " +
                        "INNER JOIN TELRONO_POPNBAL on TELRONO_TRIPHISTORY.TH_BillToId=TELRONO_POPNBAL.OpnPCode " +
                        "and TELRONO_TRIPHISTORY.FIRM=TELRONO_POPNBAL.OpnFirm and TELRONO_TRIPHISTORY.SESSION=TELRONO_POPNBAL.OpnSession where TELRONO_PARTYMASTER.Status<>'InActive' and TELRONO_PARTYMASTER.GroupType=@GroupType and TELRONO_PARTYMASTER.PartyForm='PartyMaster' and " +
                        "TELRONO_TRIPHISTORY.FIRM=@Firm and " +
                        "TELRONO_TRIPHISTORY.SESSION=@Session and " +
                        "TELRONO_TRIPHISTORY.TH_THStatus<>'D' and " +
                        "(TELRONO_TRIPHISTORY.TH_Type='AR' or TELRONO_TRIPHISTORY.TH_Type='ARBILL' or TELRONO_TRIPHISTORY.TH_Type='ARSALE' or TELRONO_TRIPHISTORY.TH_Type='ARBILL-MH' or TELRONO_TRIPHISTORY.TH_Type='AS' or TELRONO_TRIPHISTORY.TH_Type='ASPURCHASE' or TELRONO_TRIPHISTORY.TH_Type='ASISSUE' or TELRONO_TRIPHISTORY.TH_Type='ASITH' or " +
                        "TELRONO_TRIPHISTORY.TH_Type='RECEIPT' or TELRONO_TRIPHISTORY.TH_Type='PAYMENT') and " +
                        "TELRONO_TRIPHISTORY.TH_Date between @FRMDT and @TODT";
                        }
                        // Parameters are bound by name, so their order here does not need to match
                        // the placeholders in the query text.
                        da = new SqlDataAdapter(sqlquery, con);
                        // Added in both cases; when pmtrt is empty the chosen query has no
                        // @GroupType placeholder, so this value does not filter anything.
                        da.SelectCommand.Parameters.AddWithValue("@GroupType", pmtrt);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        // Parsed with the current culture. A string that cannot be parsed throws
                        // FormatException, which is caught below and shown in a message box.
                        da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                        da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));
                        dt = new DataTable();
                        // Fill opens the connection itself if it is closed, and returns it to that
                        // state afterwards.
                        da.Fill(dt);
                        ReportDocument cryRpt = new ReportDocument();
                        // The report file is read from a fixed path on the local drive; its field
                        // definitions must match the column names selected above.
                        cryRpt.Load(@"C:\SPMISCELLANEOUSREPORTS\CDOUTSTANDINGREPORT.rpt");
                        cryRpt.SetDataSource(dt);
                        // At firm level, the report's FIRM parameter receives the firm value.
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("SNO", sno);
                        cryRpt.SetParameterValue("HEADER", header);
                        // Setting the source makes the viewer render the report with the bound
                        // rows and parameters.
                        crystalReportViewer1.ReportSource = cryRpt;
                        // The viewer keeps using the report while the form is open, so the
                        // document is closed and disposed only when the form closes.
                        this.FormClosed += (s, args) => { cryRpt.Close(); cryRpt.Dispose(); };
                    }
                    else {
                        // Without a date range the query covers every matching row in the firm and
                        // session, so the title carries no dates.
                        header = "PENDING PAYMENT";
                        string sqlquery = "";
                        if (string.IsNullOrEmpty(pmtrt)) {
                            // Same as the dated firm-level query, but with no TH_Date condition.
                            sqlquery = "SELECT TELRONO_TRIPHISTORY.TH_ARReceiptNo, TELRONO_TRIPHISTORY.TH_BillToId, TELRONO_TRIPHISTORY.TH_AMOUNT, TELRONO_TRIPHISTORY.TH_Date," +
                        "TELRONO_TRIPHISTORY.TH_THStatus, TELRONO_TRIPHISTORY.TH_Type, TELRONO_TRIPHISTORY.FIRM, TELRONO_TRIPHISTORY.SESSION, TELRONO_TRIPHISTORY.TH_DR, TELRONO_TRIPHISTORY.TH_CR, TELRONO_TRIPHISTORY.TH_No," +
                        "TELRONO_POPNBAL.OpnBalType,TELRONO_POPNBAL.OpnDebit,TELRONO_POPNBAL.OpnCredit, " +
                        "TELRONO_PARTYMASTER.PartyName " +
                        "FROM TELRONO_TRIPHISTORY INNER JOIN " +
                        "TELRONO_PARTYMASTER ON TELRONO_TRIPHISTORY.TH_BillToId=TELRONO_PARTYMASTER.PartyId " +
                        "INNER JOIN TELRONO_POPNBAL on TELRONO_TRIPHISTORY.TH_BillToId=TELRONO_POPNBAL.OpnPCode " +
                        "and TELRONO_TRIPHISTORY.FIRM=TELRONO_POPNBAL.OpnFirm and TELRONO_TRIPHISTORY.SESSION=TELRONO_POPNBAL.OpnSession where TELRONO_PARTYMASTER.Status<>'InActive' and TELRONO_PARTYMASTER.PartyForm='PartyMaster' and " +
                        "TELRONO_TRIPHISTORY.FIRM=@Firm and " +
                        "TELRONO_TRIPHISTORY.SESSION=@Session and " +
                        "TELRONO_TRIPHISTORY.TH_THStatus<>'D' and " +
                        "(TELRONO_TRIPHISTORY.TH_Type='AR' or TELRONO_TRIPHISTORY.TH_Type='ARBILL' or TELRONO_TRIPHISTORY.TH_Type='ARSALE' or TELRONO_TRIPHISTORY.TH_Type='ARBILL-MH' or TELRONO_TRIPHISTORY.TH_Type='AS' or TELRONO_TRIPHISTORY.TH_Type='ASPURCHASE' or TELRONO_TRIPHISTORY.TH_Type='ASISSUE' or TELRONO_TRIPHISTORY.TH_Type='ASITH' or " +
                        "TELRONO_TRIPHISTORY.TH_Type='RECEIPT' or TELRONO_TRIPHISTORY.TH_Type='PAYMENT')";
                        }
                        else {
                            // Firm-level, undated, with an extra condition on the party's
                            // GroupType.
                            sqlquery = "SELECT TELRONO_TRIPHISTORY.TH_ARReceiptNo, TELRONO_TRIPHISTORY.TH_BillToId, TELRONO_TRIPHISTORY.TH_AMOUNT, TELRONO_TRIPHISTORY.TH_Date," +
                        "TELRONO_TRIPHISTORY.TH_THStatus, TELRONO_TRIPHISTORY.TH_Type, TELRONO_TRIPHISTORY.FIRM, TELRONO_TRIPHISTORY.SESSION, TELRONO_TRIPHISTORY.TH_DR, TELRONO_TRIPHISTORY.TH_CR, TELRONO_TRIPHISTORY.TH_No," +
                        "TELRONO_POPNBAL.OpnBalType,TELRONO_POPNBAL.OpnDebit,TELRONO_POPNBAL.OpnCredit, " +
                            "TELRONO_PARTYMASTER.PartyName " +
                        "FROM TELRONO_TRIPHISTORY INNER JOIN " +
                        "TELRONO_PARTYMASTER ON TELRONO_TRIPHISTORY.TH_BillToId=TELRONO_PARTYMASTER.PartyId " +
                        "INNER JOIN TELRONO_POPNBAL on TELRONO_TRIPHISTORY.TH_BillToId=TELRONO_POPNBAL.OpnPCode " +
                        "and TELRONO_TRIPHISTORY.FIRM=TELRONO_POPNBAL.OpnFirm and TELRONO_TRIPHISTORY.SESSION=TELRONO_POPNBAL.OpnSession where TELRONO_PARTYMASTER.Status<>'InActive' and TELRONO_PARTYMASTER.GroupType=@GroupType and TELRONO_PARTYMASTER.PartyForm='PartyMaster' and " +
                        "TELRONO_TRIPHISTORY.FIRM=@Firm and " +
                        "TELRONO_TRIPHISTORY.SESSION=@Session and " +
                        "TELRONO_TRIPHISTORY.TH_THStatus<>'D' and " +
                        "(TELRONO_TRIPHISTORY.TH_Type='AR' or TELRONO_TRIPHISTORY.TH_Type='ARBILL' or TELRONO_TRIPHISTORY.TH_Type='ARSALE' or TELRONO_TRIPHISTORY.TH_Type='ARBILL-MH' or TELRONO_TRIPHISTORY.TH_Type='AS' or TELRONO_TRIPHISTORY.TH_Type='ASPURCHASE' or TELRONO_TRIPHISTORY.TH_Type='ASISSUE' or TELRONO_TRIPHISTORY.TH_Type='ASITH' or " +
                        "TELRONO_TRIPHISTORY.TH_Type='RECEIPT' or TELRONO_TRIPHISTORY.TH_Type='PAYMENT')";
                        }
                        // No date parameters are bound here, because neither undated query
                        // contains @FRMDT or @TODT.
                        da = new SqlDataAdapter(sqlquery, con);
                        da.SelectCommand.Parameters.AddWithValue("@GroupType", pmtrt);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        dt = new DataTable();
                        // An empty result still produces a report, just without detail rows.
                        da.Fill(dt);
                        ReportDocument cryRpt = new ReportDocument();
                        cryRpt.Load(@"C:\SPMISCELLANEOUSREPORTS\CDOUTSTANDINGREPORT.rpt");
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("FIRM", firm);
                        cryRpt.SetParameterValue("SNO", sno);
                        cryRpt.SetParameterValue("HEADER", header);
                        crystalReportViewer1.ReportSource = cryRpt;
                        // Registered once per load, so each report document gets its own close
                        // handler.
                        this.FormClosed += (s, args) => { cryRpt.Close(); cryRpt.Dispose(); };
                    }
                }
                else {
                    // Sub-firm branches filter history by SubFirm and also require the opening
                    // balance to belong to the same sub-firm.
                    if (wod == "WD") {
                        // Same title format as the firm-level dated branch.
                        header = "PENDING PAYMENT FROM " + frmdt + " TO " + todt;
                        string sqlquery = "";
                        if (string.IsNullOrEmpty(pmtrt)) {
                            // Adds SUBFIRM = OpnSubFirm to the opening-balance join. A party whose
                            // opening balance is stored only under another sub-firm, or under
                            // none, therefore drops out of this report.
                            sqlquery = "SELECT TELRONO_TRIPHISTORY.TH_ARReceiptNo, TELRONO_TRIPHISTORY.TH_BillToId, TELRONO_TRIPHISTORY.TH_AMOUNT, TELRONO_TRIPHISTORY.TH_Date," +
                        "TELRONO_TRIPHISTORY.TH_THStatus, TELRONO_TRIPHISTORY.TH_Type, TELRONO_TRIPHISTORY.FIRM, TELRONO_TRIPHISTORY.SESSION, TELRONO_TRIPHISTORY.TH_DR, TELRONO_TRIPHISTORY.TH_CR, TELRONO_TRIPHISTORY.TH_No," +
                        "TELRONO_POPNBAL.OpnBalType,TELRONO_POPNBAL.OpnDebit,TELRONO_POPNBAL.OpnCredit, " +
                        "TELRONO_PARTYMASTER.PartyName " +
                        "FROM TELRONO_TRIPHISTORY INNER JOIN " +
                        "TELRONO_PARTYMASTER ON TELRONO_TRIPHISTORY.TH_BillToId=TELRONO_PARTYMASTER.PartyId " +
                        "INNER JOIN TELRONO_POPNBAL on TELRONO_TRIPHISTORY.TH_BillToId=TELRONO_POPNBAL.OpnPCode " +
                        "and TELRONO_TRIPHISTORY.SUBFIRM=TELRONO_POPNBAL.OpnSubFirm and TELRONO_TRIPHISTORY.FIRM=TELRONO_POPNBAL.OpnFirm and TELRONO_TRIPHISTORY.SESSION=TELRONO_POPNBAL.OpnSession where TELRONO_PARTYMASTER.Status<>'InActive' and TELRONO_PARTYMASTER.PartyForm='PartyMaster' and " +
                        "TELRONO_TRIPHISTORY.SubFirm=@SubFirm and " +
                        "TELRONO_TRIPHISTORY.FIRM=@Firm and " +
                        "TELRONO_TRIPHISTORY.SESSION=@Session and " +
                        "TELRONO_TRIPHISTORY.TH_THStatus<>'D' and " +
                        "(TELRONO_TRIPHISTORY.TH_Type='AR' or TELRONO_TRIPHISTORY.TH_Type='ARBILL' or TELRONO_TRIPHISTORY.TH_Type='ARSALE' or TELRONO_TRIPHISTORY.TH_Type='ARBILL-MH' or TELRONO_TRIPHISTORY.TH_Type='AS' or TELRONO_TRIPHISTORY.TH_Type='ASPURCHASE' or TELRONO_TRIPHISTORY.TH_Type='ASISSUE' or TELRONO_TRIPHISTORY.TH_Type='ASITH' or " +
                        "TELRONO_TRIPHISTORY.TH_Type='RECEIPT' or TELRONO_TRIPHISTORY.TH_Type='PAYMENT') and " +
                        "TELRONO_TRIPHISTORY.TH_Date between @FRMDT and @TODT";
                        }
                        else {
                            // Sub-firm, dated, and limited to the given GroupType.
                            sqlquery = "SELECT TELRONO_TRIPHISTORY.TH_ARReceiptNo, TELRONO_TRIPHISTORY.TH_BillToId, TELRONO_TRIPHISTORY.TH_AMOUNT, TELRONO_TRIPHISTORY.TH_Date," +
                            "TELRONO_TRIPHISTORY.TH_THStatus, TELRONO_TRIPHISTORY.TH_Type, TELRONO_TRIPHISTORY.FIRM, TELRONO_TRIPHISTORY.SESSION, TELRONO_TRIPHISTORY.TH_DR, TELRONO_TRIPHISTORY.TH_CR, TELRONO_TRIPHISTORY.TH_No," +
                        "TELRONO_POPNBAL.OpnBalType,TELRONO_POPNBAL.OpnDebit,TELRONO_POPNBAL.OpnCredit, " +
                            "TELRONO_PARTYMASTER.PartyName " +
                        "FROM TELRONO_TRIPHISTORY INNER JOIN " +
                        "TELRONO_PARTYMASTER ON TELRONO_TRIPHISTORY.TH_BillToId=TELRONO_PARTYMASTER.PartyId " +
                        "INNER JOIN TELRONO_POPNBAL on TELRONO_TRIPHISTORY.TH_BillToId=TELRONO_POPNBAL.OpnPCode " +
                        "and TELRONO_TRIPHISTORY.SUBFIRM=TELRONO_POPNBAL.OpnSubFirm and TELRONO_TRIPHISTORY.FIRM=TELRONO_POPNBAL.OpnFirm and TELRONO_TRIPHISTORY.SESSION=TELRONO_POPNBAL.OpnSession where TELRONO_PARTYMASTER.Status<>'InActive' and TELRONO_PARTYMASTER.GroupType=@GroupType and TELRONO_PARTYMASTER.PartyForm='PartyMaster' and " +
                        "TELRONO_TRIPHISTORY.SubFirm=@SubFirm and " +
                        "TELRONO_TRIPHISTORY.FIRM=@Firm and " +
                        "TELRONO_TRIPHISTORY.SESSION=@Session and " +
                        "TELRONO_TRIPHISTORY.TH_THStatus<>'D' and " +
                        "(TELRONO_TRIPHISTORY.TH_Type='AR' or TELRONO_TRIPHISTORY.TH_Type='ARBILL' or TELRONO_TRIPHISTORY.TH_Type='ARSALE' or TELRONO_TRIPHISTORY.TH_Type='ARBILL-MH' or TELRONO_TRIPHISTORY.TH_Type='AS' or TELRONO_TRIPHISTORY.TH_Type='ASPURCHASE' or TELRONO_TRIPHISTORY.TH_Type='ASISSUE' or TELRONO_TRIPHISTORY.TH_Type='ASITH' or " +
                        "TELRONO_TRIPHISTORY.TH_Type='RECEIPT' or TELRONO_TRIPHISTORY.TH_Type='PAYMENT') and " +
                        "TELRONO_TRIPHISTORY.TH_Date between @FRMDT and @TODT";
                        }
                        da = new SqlDataAdapter(sqlquery, con);
                        da.SelectCommand.Parameters.AddWithValue("@GroupType", pmtrt);
                        // Bound in every sub-firm branch, because every sub-firm query filters on
                        // @SubFirm.
                        da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        // The same culture-dependent parsing as the firm-level branch; a bad date
                        // string ends the load in the catch below.
                        da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                        da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument cryRpt = new ReportDocument();
                        cryRpt.Load(@"C:\SPMISCELLANEOUSREPORTS\CDOUTSTANDINGREPORT.rpt");
                        cryRpt.SetDataSource(dt);
                        // Here the FIRM parameter receives the sub-firm, so the report caption
                        // shows the sub-firm rather than the firm.
                        cryRpt.SetParameterValue("FIRM", subfirm);
                        cryRpt.SetParameterValue("SNO", sno);
                        cryRpt.SetParameterValue("HEADER", header);
                        crystalReportViewer1.ReportSource = cryRpt;
                        // Disposes this branch's report document when the form closes.
                        this.FormClosed += (s, args) => { cryRpt.Close(); cryRpt.Dispose(); };
                    }
                    else {
                        // Undated sub-firm report: every matching row for the sub-firm, firm and
                        // session.
                        header = "PENDING PAYMENT";
                        string sqlquery = "";
                        if (string.IsNullOrEmpty(pmtrt)) {
                            // Sub-firm, undated, all group types.
                            sqlquery = "SELECT TELRONO_TRIPHISTORY.TH_ARReceiptNo, TELRONO_TRIPHISTORY.TH_BillToId, TELRONO_TRIPHISTORY.TH_AMOUNT, TELRONO_TRIPHISTORY.TH_Date," +
                        "TELRONO_TRIPHISTORY.TH_THStatus, TELRONO_TRIPHISTORY.TH_Type, TELRONO_TRIPHISTORY.FIRM, TELRONO_TRIPHISTORY.SESSION, TELRONO_TRIPHISTORY.TH_DR, TELRONO_TRIPHISTORY.TH_CR, TELRONO_TRIPHISTORY.TH_No," +
                        "TELRONO_POPNBAL.OpnBalType,TELRONO_POPNBAL.OpnDebit,TELRONO_POPNBAL.OpnCredit, " +
                        "TELRONO_PARTYMASTER.PartyName " +
                        "FROM TELRONO_TRIPHISTORY INNER JOIN " +
                        "TELRONO_PARTYMASTER ON TELRONO_TRIPHISTORY.TH_BillToId=TELRONO_PARTYMASTER.PartyId " +
                        "INNER JOIN TELRONO_POPNBAL on TELRONO_TRIPHISTORY.TH_BillToId=TELRONO_POPNBAL.OpnPCode " +
                        "and TELRONO_TRIPHISTORY.SUBFIRM=TELRONO_POPNBAL.OpnSubFirm and TELRONO_TRIPHISTORY.FIRM=TELRONO_POPNBAL.OpnFirm and TELRONO_TRIPHISTORY.SESSION=TELRONO_POPNBAL.OpnSession where TELRONO_PARTYMASTER.Status<>'InActive' and TELRONO_PARTYMASTER.PartyForm='PartyMaster' and " +
                        "TELRONO_TRIPHISTORY.SubFirm=@SubFirm and " +
                        "TELRONO_TRIPHISTORY.FIRM=@Firm and " +
                        "TELRONO_TRIPHISTORY.SESSION=@Session and " +
                        "TELRONO_TRIPHISTORY.TH_THStatus<>'D' and " +
                        "(TELRONO_TRIPHISTORY.TH_Type='AR' or TELRONO_TRIPHISTORY.TH_Type='ARBILL' or TELRONO_TRIPHISTORY.TH_Type='ARSALE' or TELRONO_TRIPHISTORY.TH_Type='ARBILL-MH' or TELRONO_TRIPHISTORY.TH_Type='AS' or TELRONO_TRIPHISTORY.TH_Type='ASPURCHASE' or TELRONO_TRIPHISTORY.TH_Type='ASISSUE' or TELRONO_TRIPHISTORY.TH_Type='ASITH' or " +
                        "TELRONO_TRIPHISTORY.TH_Type='RECEIPT' or TELRONO_TRIPHISTORY.TH_Type='PAYMENT')";
                        }
                        else {
                            // Sub-firm, undated, limited to the given GroupType.
                            sqlquery = "SELECT TELRONO_TRIPHISTORY.TH_ARReceiptNo, TELRONO_TRIPHISTORY.TH_BillToId, TELRONO_TRIPHISTORY.TH_AMOUNT, TELRONO_TRIPHISTORY.TH_Date," +
                        "TELRONO_TRIPHISTORY.TH_THStatus, TELRONO_TRIPHISTORY.TH_Type, TELRONO_TRIPHISTORY.FIRM, TELRONO_TRIPHISTORY.SESSION, TELRONO_TRIPHISTORY.TH_DR, TELRONO_TRIPHISTORY.TH_CR, TELRONO_TRIPHISTORY.TH_No," +
                        "TELRONO_POPNBAL.OpnBalType,TELRONO_POPNBAL.OpnDebit,TELRONO_POPNBAL.OpnCredit, " +
                            "TELRONO_PARTYMASTER.PartyName " +
                        "FROM TELRONO_TRIPHISTORY INNER JOIN " +
                        "TELRONO_PARTYMASTER ON TELRONO_TRIPHISTORY.TH_BillToId=TELRONO_PARTYMASTER.PartyId " +
                        "INNER JOIN TELRONO_POPNBAL on TELRONO_TRIPHISTORY.TH_BillToId=TELRONO_POPNBAL.OpnPCode " +
                        "and TELRONO_TRIPHISTORY.SUBFIRM=TELRONO_POPNBAL.OpnSubFirm and TELRONO_TRIPHISTORY.FIRM=TELRONO_POPNBAL.OpnFirm and TELRONO_TRIPHISTORY.SESSION=TELRONO_POPNBAL.OpnSession where TELRONO_PARTYMASTER.Status<>'InActive' and TELRONO_PARTYMASTER.GroupType=@GroupType and TELRONO_PARTYMASTER.PartyForm='PartyMaster' and " +
                        "TELRONO_TRIPHISTORY.SubFirm=@SubFirm and " +
                        "TELRONO_TRIPHISTORY.FIRM=@Firm and " +
                        "TELRONO_TRIPHISTORY.SESSION=@Session and " +
                        "TELRONO_TRIPHISTORY.TH_THStatus<>'D' and " +
                        "(TELRONO_TRIPHISTORY.TH_Type='AR' or TELRONO_TRIPHISTORY.TH_Type='ARBILL' or TELRONO_TRIPHISTORY.TH_Type='ARSALE' or TELRONO_TRIPHISTORY.TH_Type='ARBILL-MH' or TELRONO_TRIPHISTORY.TH_Type='AS' or TELRONO_TRIPHISTORY.TH_Type='ASPURCHASE' or TELRONO_TRIPHISTORY.TH_Type='ASISSUE' or TELRONO_TRIPHISTORY.TH_Type='ASITH' or " +
                        "TELRONO_TRIPHISTORY.TH_Type='RECEIPT' or TELRONO_TRIPHISTORY.TH_Type='PAYMENT')";
                        }
                        // Only group type, sub-firm, firm and session are bound; the undated
                        // sub-firm queries take no dates.
                        da = new SqlDataAdapter(sqlquery, con);
                        da.SelectCommand.Parameters.AddWithValue("@GroupType", pmtrt);
                        da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        dt = new DataTable();
                        // Any SQL error raised while filling goes to the SqlException handler
                        // below.
                        da.Fill(dt);
                        ReportDocument cryRpt = new ReportDocument();
                        cryRpt.Load(@"C:\SPMISCELLANEOUSREPORTS\CDOUTSTANDINGREPORT.rpt");
                        cryRpt.SetDataSource(dt);
                        // As in the dated sub-firm branch, the caption shows the sub-firm.
                        cryRpt.SetParameterValue("FIRM", subfirm);
                        cryRpt.SetParameterValue("SNO", sno);
                        cryRpt.SetParameterValue("HEADER", header);
                        crystalReportViewer1.ReportSource = cryRpt;
                        // Releases the report document when the form closes.
                        this.FormClosed += (s, args) => { cryRpt.Close(); cryRpt.Dispose(); };
                    }
                }
            }
            catch (SqlException se) {
                // The error text is shown and the viewer is left without a report source.
                MessageBox.Show(se.Message);
            }
            catch (Exception ex) {
                // Covers non-SQL failures such as date parsing, loading the report file or setting
                // report parameters.
                MessageBox.Show(ex.Message);
            }
            finally {
                // Runs on success and on failure; closing a connection that is already closed does
                // not throw.
                con.Close();
            }
        }
    }
}
