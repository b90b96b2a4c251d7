/*
 * Covers the report dialogs end to end: Trip and Party write rows straight into the tables, Dialog
 * opens a dialog through a login and sets its sub-firm and range, Set fills the other combos, and
 * Ok clicks OK, closes both forms and returns the ReportDocument. The checks then read the rows,
 * the layout file name and the parameters of that document. Column turns one data column into a
 * sorted array, so the order of rows in the report never affects a check.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using SALEPURCHASEMINIAPPLICATION.REPORT;
using Xunit;

namespace SALEPURCHASEMINIAPPLICATION.Tests
{
    // Each test writes its rows under its own sub-firm (or party / bank id), opens the report dialog as LOGIN
    // does, clicks OK and reads what the viewer's ReportDocument received.
    public class ReportTests
    {
        /// <summary>
        /// The range that Dialog sets: rows on days 5 and 6 fall inside it and a row on day 25
        /// falls after its end; some tests move the start to day 10, which puts day 15 inside and
        /// day 5 before it.
        /// </summary>
        static readonly DateTime May1 = new DateTime(2026, 5, 1), May20 = new DateTime(2026, 5, 20);

        /// <summary>
        /// Writes one PCSNP_TRIPHISTORY row: TH_No and TH_ARReceiptNo are both RPT followed by no,
        /// amount and debit are 100, credit is 0, and head goes into TH_TripType; the status (C, D
        /// or P) and the type decide which reports list the row.
        /// </summary>
        static void Trip(string sub, string type, int no, string status, int day, string party = "RPTP", string head = "")
        {
            App.Exec("insert into PCSNP_TRIPHISTORY (TH_Prefix,TH_No,TH_ARReceiptNo,TH_Date,TH_BillToId,TH_BillToName,TH_AMOUNT,TH_DR,TH_CR,TH_TripType,TH_THStatus,TH_Type,Session,SubFirm,Firm) " +
                "values ('RPT',@No,@No,@Date,@Party,'RPT PARTY',100,100,0,@Head,@Status,@Type,@Session,@Sub,@Firm)",
                "@No", "RPT" + no, "@Date", new DateTime(2026, 5, day), "@Party", party, "@Head", head, "@Status", status,
                "@Type", type, "@Session", App.Session, "@Sub", sub, "@Firm", App.Organization);
        }

        /// <summary>
        /// Writes a party or a bank: the form column tells PartyMaster from BankMaster, and the
        /// name is the id followed by NAME, which the bank test checks.
        /// </summary>
        static void Party(string id, string form, string group = "")
        {
            App.Exec("insert into PCSNP_PARTYMASTER (PartyId,PartyName,GroupType,PartyForm,Status) values (@Id,@Name,@Group,@Form,'Active')",
                "@Id", id, "@Name", id + " NAME", "@Group", group, "@Form", form);
        }

        // the dialog opened from the main window with its firm box and date range set
        static T Dialog<T>(T dialog, string sub) where T : Form
        {
            // Opening through a login gives the dialog its session and firm before its boxes are
            // set.
            App.Open(App.Login(), dialog);
            // The text of cmbFIRM chooses the sub-firm the report filters on; the debtor/creditor
            // case also passes an empty string.
            App.Get<ComboBox>(dialog, "cmbFIRM").Text = sub;
            App.Get<DateTimePicker>(dialog, "dateFROM").Value = May1;
            App.Get<DateTimePicker>(dialog, "dateTO").Value = May20;
            return dialog;
        }

        static void Set(Form dialog, string combo, string text) { App.Get<ComboBox>(dialog, combo).Text = text; }

        // OK, then the report the newest viewer of type V was handed
        static ReportDocument Ok<V>(Form dialog) where V : Form
        {
            // OK opens the viewer, and the newest open viewer of type V is the one it opened.
            App.Click(dialog, "btnOK_Click");
            V viewer = Application.OpenForms.OfType<V>().Last();
            ReportDocument doc = (ReportDocument)App.Get<CrystalReportViewer>(viewer, "crystalReportViewer1").ReportSource;
            // Both forms are closed before the assert, so a failing case does not leave them open
            // for later tests.
            viewer.Close();
            dialog.Close();
            // A null source fails with the messages App recorded, so the reason the dialog gave is
            // shown in the test output.
            Assert.True(doc != null, "no report: " + string.Join(" | ", App.Messages));
            return doc;
        }

        static string[] Column(ReportDocument doc, string column)
        {
            // Takes the values of one column of the first data table as strings and sorts them;
            // for example, rows RPT2 and RPT1 give RPT1, RPT2.
            return doc.DataSourceTables[0].Rows.Cast<DataRow>().Select(r => r[column].ToString()).OrderBy(s => s).ToArray();
        }

        [Fact]
        public void SaleReportShowsTheSubFirmsSalesOfTheRange()
        {
            // Only RPT1 and RPT2 qualify: RPT3 is after the range, RPT4 is an ORDER and RPT5
            // belongs to another sub-firm; RPT2 with status D is still listed because the status
            // is left at ALL.
            Trip("RPT SALE", "SALE", 1, "C", 5);
            Trip("RPT SALE", "SALE", 2, "D", 6);
            Trip("RPT SALE", "SALE", 3, "C", 25);
            Trip("RPT SALE", "ORDER", 4, "C", 5);
            Trip("RPT OTHER", "SALE", 5, "C", 5);
            ReportDocument doc = Ok<SALEREPORTFORM>(Dialog(new SALEREPORT(), "RPT SALE"));
            Assert.Equal(new[] { "RPT1", "RPT2" }, Column(doc, "TH_No"));
            Assert.EndsWith("SALEREPORT.rpt", doc.FileName);
            Assert.Equal("SALE(ALL) FROM 01 May 2026 TO 20 May 2026", doc.ParameterValues["HEADER"]);
            Assert.Equal("RPT SALE", doc.ParameterValues["SUBFIRM"]);
            Assert.Equal(App.Organization, doc.ParameterValues["FIRM"]);
        }

        [Theory]
        [InlineData("COMPLETED", "RPT1")]
        [InlineData("CANCELLED", "RPT2")]
        public void SaleReportStatusPicksCompletedOrCancelledBills(string status, string no)
        {
            // Each case gets its own sub-firm, so the rows of the two cases do not mix.
            string sub = "RPT SALE " + status;
            Trip(sub, "SALE", 1, "C", 5);
            Trip(sub, "SALE", 2, "D", 6);
            SALEREPORT dialog = Dialog(new SALEREPORT(), sub);
            // COMPLETED keeps the C row RPT1, and CANCELLED keeps the D row RPT2.
            Set(dialog, "cmbSTATUS", status);
            Assert.Equal(new[] { no }, Column(Ok<SALEREPORTFORM>(dialog), "TH_No"));
        }

        [Fact]
        public void PurchaseReportShowsTheSubFirmsPurchasesOfTheRange()
        {
            // RPT2 is after the range and RPT3 has type ASPURCHASE rather than PURCHASE, which
            // leaves RPT1.
            Trip("RPT PURCHASE", "PURCHASE", 1, "C", 5);
            Trip("RPT PURCHASE", "PURCHASE", 2, "C", 25);
            Trip("RPT PURCHASE", "ASPURCHASE", 3, "C", 5);
            ReportDocument doc = Ok<PURCHASEREPORTFORM>(Dialog(new PURCHASEREPORT(), "RPT PURCHASE"));
            Assert.Equal(new[] { "RPT1" }, Column(doc, "TH_No"));
            Assert.EndsWith("PURCHASEREPORT.rpt", doc.FileName);
        }

        [Fact]
        public void QuotationReportShowsCompletedQuotations()
        {
            Trip("RPT QUOTATION", "QUOTATION", 1, "C", 5);
            Trip("RPT QUOTATION", "QUOTATION", 2, "D", 5);
            QUOTATIONREPORT dialog = Dialog(new QUOTATIONREPORT(), "RPT QUOTATION");
            // With COMPLETED the D row RPT2 is left out.
            Set(dialog, "cmbSTATUS", "COMPLETED");
            ReportDocument doc = Ok<QUOTATIONREPORTFORM>(dialog);
            Assert.Equal(new[] { "RPT1" }, Column(doc, "TH_No"));
            Assert.EndsWith("QUOTATIONREPORT.rpt", doc.FileName);
        }

        [Fact]
        public void OrderReportShowsPendingOrders()
        {
            // PENDING keeps the P row RPT1 and drops the completed RPT2.
            Trip("RPT ORDER", "ORDER", 1, "P", 5);
            Trip("RPT ORDER", "ORDER", 2, "C", 5);
            ORDERREPORT dialog = Dialog(new ORDERREPORT(), "RPT ORDER");
            Set(dialog, "cmbSTATUS", "PENDING");
            Assert.Equal(new[] { "RPT1" }, Column(Ok<ORDERREPORTFORM>(dialog), "TH_No"));
        }

        [Theory]
        [InlineData("DETAILED", "ALL", "TAXCOLLECTIONREPORT.rpt", new[] { "RPT1", "RPT2" })]
        [InlineData("STATE-WISE", "COMPLETED", "TAXCOLLECTIONSTATEREPORT.rpt", new[] { "RPT1" })]
        public void TaxCollectionReportPicksLayoutAndStatus(string type, string status, string rpt, string[] nos)
        {
            // DETAILED with ALL keeps both the C row and the D row in range (RPT1, RPT2);
            // STATE-WISE with COMPLETED keeps only RPT1 and switches to the state layout file.
            // RPT3 is after the range in both cases.
            string sub = "RPT TAX " + type;
            Trip(sub, "SALE", 1, "C", 5);
            Trip(sub, "SALE", 2, "D", 6);
            Trip(sub, "SALE", 3, "C", 25);
            TAXCOLLECTIONREPORT dialog = Dialog(new TAXCOLLECTIONREPORT(), sub);
            Set(dialog, "cmbTYPE", type);
            Set(dialog, "cmbSTATUS", status);
            ReportDocument doc = Ok<TAXCOLLECTIONFORM>(dialog);
            Assert.Equal(nos, Column(doc, "TH_No"));
            Assert.EndsWith(rpt, doc.FileName);
        }

        [Theory]
        [InlineData("Y", "", "", new[] { "RPT1", "RPT2" })]
        [InlineData("Y", "RECEIPT", "", new[] { "RPT1" })]
        [InlineData("Y", "", "RPT BANK HEAD", new[] { "RPT2" })]
        [InlineData("N", "", "", new[] { "RPT1", "RPT2", "RPT3" })]
        public void CashBookPicksTypeHeadAndDates(string withdate, string type, string head, string[] nos)
        {
            // Both the sub-firm and the party are built from every argument, so each of the four
            // cases reads only its own rows.
            string sub = "RPT CB " + withdate + type + head, party = "RPTCB" + withdate + type + head;
            Party(party, "PartyMaster");
            // RPT1 and RPT3 are receipts under the cash head, RPT2 is a payment under the bank
            // head, and RPT4 is a deleted receipt that no case lists.
            Trip(sub, "RECEIPT", 1, "C", 5, party, "RPT CASH HEAD");
            Trip(sub, "PAYMENT", 2, "C", 6, party, "RPT BANK HEAD");
            Trip(sub, "RECEIPT", 3, "C", 25, party, "RPT CASH HEAD");
            Trip(sub, "RECEIPT", 4, "D", 5, party, "RPT CASH HEAD");
            CASHBOOKREPORT dialog = Dialog(new CASHBOOKREPORT(), sub);
            // Before any box is changed, the head combo already offers the bank head written
            // above.
            Assert.Contains("RPT BANK HEAD", App.Get<ComboBox>(dialog, "cmbHEAD").Items.Cast<string>());
            // Y applies the range and so drops RPT3 on day 25, while N ignores dates and keeps it.
            // An empty type or head adds no filter, RECEIPT keeps only RPT1, and the bank head
            // keeps only RPT2.
            Set(dialog, "cmbWITHDATE", withdate);
            Set(dialog, "cmbTYPE", type);
            Set(dialog, "cmbHEAD", head);
            ReportDocument doc = Ok<DAYBOOKREPORTFORM>(dialog);
            // The cash book is checked on TH_ARReceiptNo, which Trip sets to the same value as
            // TH_No.
            Assert.Equal(nos, Column(doc, "TH_ARReceiptNo"));
            Assert.Equal(sub, doc.ParameterValues["SUBFIRM"]);
            Assert.Equal(App.Organization, doc.ParameterValues["FIRM"]);
        }

        [Theory]
        [InlineData("Y", new[] { "RPT1" })]
        [InlineData("N", new[] { "RPT1", "RPT2" })]
        public void ReceiptVoucherReportShowsReceiptsOfTheRangeOrSession(string withdate, string[] nos)
        {
            string sub = "RPT RV " + withdate;
            Trip(sub, "RECEIPT", 1, "C", 5);
            Trip(sub, "RECEIPT", 2, "C", 25);
            Trip(sub, "PAYMENT", 3, "C", 5);
            // On this dialog cmbSTATUS takes Y or N for the date range rather than a status.
            RECEIPTVOUCHERREPORT dialog = Dialog(new RECEIPTVOUCHERREPORT(), sub);
            // Y keeps RPT1, which is in range, and N also keeps RPT2 on day 25; the PAYMENT row
            // RPT3 is never listed.
            Set(dialog, "cmbSTATUS", withdate);
            ReportDocument doc = Ok<RECEIPTVOUCHERREPORTFORM>(dialog);
            Assert.Equal(nos, Column(doc, "TH_ARReceiptNo"));
            Assert.EndsWith("RECEIPTVOUCHERREPORT.rpt", doc.FileName);
        }

        [Fact]
        public void PaymentVoucherReportShowsPaymentsOnly()
        {
            Trip("RPT PV", "PAYMENT", 1, "C", 5);
            Trip("RPT PV", "RECEIPT", 2, "C", 5);
            // The payment dialog shows its report in the receipt voucher viewer form but with its
            // own layout file, and only the PAYMENT row RPT1 is listed.
            ReportDocument doc = Ok<RECEIPTVOUCHERREPORTFORM>(Dialog(new PAYMENTVOUCHERREPORT(), "RPT PV"));
            Assert.Equal(new[] { "RPT1" }, Column(doc, "TH_ARReceiptNo"));
            Assert.EndsWith("PAYMENTVOUCHERREPORT.rpt", doc.FileName);
            Assert.Equal("PAYMENT VOUCHER REPORT FROM 01 May 2026 TO 20 May 2026", doc.ParameterValues["HEADER"]);
        }

        [Theory]
        [InlineData(true, 1)]
        [InlineData(false, 2)]
        public void BankOutstandingShowsTheBanksLedger(bool withdate, int rows)
        {
            // The bank id includes the case's flag, for example RPTBKTrue, so the two cases keep
            // separate ledgers.
            string bank = "RPTBK" + withdate;
            Party(bank, "BankMaster");
            // Opening debit of 1000 for the bank in the session.
            App.Exec("insert into TELRONO_POPNBAL (OpnPCode,OpnDebit,OpnCredit,OpnActive,OpnSession,OpnFirm) values (@Bank,1000,0,'Active',@Session,@Firm)",
                "@Bank", bank, "@Session", App.Session, "@Firm", App.Organization);
            // The settlements are a 500 receipt on day 5, a 200 payment on day 15 and a 999
            // payment with status CANCELLED on day 15.
            foreach (object[] s in new[] { new object[] { "RECEIPT", 500, 5, "" }, new object[] { "PAYMENT", 200, 15, "" }, new object[] { "PAYMENT", 999, 15, "CANCELLED" } })
                App.Exec("insert into PCSNP_SETTBILLMASTER (SETTBANKID,SETTDBTYPE,SETTBILLAMOUNT,SETTBILLDATE,SETTBILLSTATUS,Session,Firm) values (@Bank,@Type,@Amount,@Date,@Status,@Session,@Firm)",
                    "@Bank", bank, "@Type", s[0], "@Amount", s[1], "@Date", new DateTime(2026, 5, (int)s[2]), "@Status", s[3], "@Session", App.Session, "@Firm", App.Organization);
            BANKOUTSTANDINGFORM dialog = App.Open(App.Login(), new BANKOUTSTANDINGFORM());
            // Choosing the bank by its value copies its id into txtBANKID.
            App.Get<ComboBox>(dialog, "cmbBANK").SelectedValue = bank;
            Assert.Equal(bank, App.Get<TextBox>(dialog, "txtBANKID").Text);
            // Checking rbtnWOD means the report runs without dates; the start moves to day 10, so
            // the day-5 receipt falls before the range.
            App.Get<RadioButton>(dialog, "rbtnWOD").Checked = !withdate;
            App.Get<DateTimePicker>(dialog, "dateFROM").Value = new DateTime(2026, 5, 10);
            App.Get<DateTimePicker>(dialog, "dateTO").Value = May20;
            ReportDocument doc = Ok<BANKOUTSTANDINGLEDGERFORM>(dialog);
            // With dates only the day-15 payment is a row and the 500 receipt shows up in CRAMT;
            // without dates both are rows and CRAMT is 0.00. The cancelled payment is never a row,
            // and TCRDR is 700.00 in both cases.
            Assert.Equal(rows, doc.DataSourceTables[0].Rows.Count);
            Assert.Equal(withdate ? "500.00" : "0.00", doc.ParameterValues["CRAMT"]);
            Assert.Equal("700.00", doc.ParameterValues["TCRDR"]);
            Assert.Equal(bank + " NAME", doc.ParameterValues["BANKNAME"]);
        }

        [Theory]
        [InlineData(true, 1, "200.00")]
        [InlineData(false, 2, "100.00")]
        public void PartyOutstandingShowsThePartysLedger(bool withdate, int rows, string opening)
        {
            string party = "RPTPO" + withdate;
            // The party is put in SUNDRY DEBTORS, which comes back as PARTYTYPE.
            Party(party, "PartyMaster", "SUNDRY DEBTORS");
            App.Exec("insert into TELRONO_POPNBAL (OpnPCode,OpnDebit,OpnCredit,OpnActive,OpnSession,OpnFirm) values (@Party,100,0,'Active',@Session,@Firm)",
                "@Party", party, "@Session", App.Session, "@Firm", App.Organization);
            // Two ARSALE debits of 100 each, on day 5 and on day 15.
            Trip("RPT PO", "ARSALE", 1, "C", 5, party);
            Trip("RPT PO", "ARSALE", 2, "C", 15, party);
            PARTYOUTSTANDINGFORM dialog = Dialog(new PARTYOUTSTANDINGFORM(), "RPT PO");
            App.Get<ComboBox>(dialog, "cmbPARTY").SelectedValue = party;
            // With dates starting on day 10, the day-5 sale moves into the opening, 100 + 100 =
            // 200, and one row remains; without dates the opening stays 100 and both sales are
            // rows. TCRDR is 100 + 100 + 100 = 300 in both cases.
            App.Get<RadioButton>(dialog, "rbtnWOD").Checked = !withdate;
            App.Get<DateTimePicker>(dialog, "dateFROM").Value = new DateTime(2026, 5, 10);
            ReportDocument doc = Ok<PARTYOUTSTANDINGLEDGERFORM>(dialog);
            Assert.Equal(rows, doc.DataSourceTables[0].Rows.Count);
            Assert.Equal(opening, doc.ParameterValues["OPNDRAMT"]);
            Assert.Equal("300.00", doc.ParameterValues["TCRDR"]);
            Assert.Equal("SUNDRY DEBTORS", doc.ParameterValues["PARTYTYPE"]);
        }

        [Theory]
        [InlineData("RPT DC", true, new[] { "RPT1", "RPT2" })]
        [InlineData("", true, new[] { "RPT1", "RPT2" })]
        [InlineData("RPT DC", false, new[] { "RPT1", "RPT2", "RPT4" })]
        public void DebtorCreditorOutstandingShowsTheGroupsLedgerRows(string sub, bool withdate, string[] nos)
        {
            // The party id includes the length of the sub-firm and the date flag, for example
            // RPTDC6True, so each case has its own party.
            string party = "RPTDC" + sub.Length + withdate;
            Party(party, "PartyMaster", "SUNDRY DEBTORS");
            // Opening debit of 50, filed under the sub-firm RPT DC.
            App.Exec("insert into TELRONO_POPNBAL (OpnPCode,OpnBalType,OpnDebit,OpnCredit,OpnActive,OpnSession,OpnSubFirm,OpnFirm) values (@Party,'DR',50,0,'Active',@Session,'RPT DC',@Firm)",
                "@Party", party, "@Session", App.Session, "@Firm", App.Organization);
            // The RPT1 sale and the RPT2 receipt are in range, RPT3 is deleted and RPT4 is on day
            // 25.
            Trip("RPT DC", "ARSALE", 1, "C", 5, party);
            Trip("RPT DC", "RECEIPT", 2, "C", 6, party);
            Trip("RPT DC", "ARSALE", 3, "D", 6, party);
            Trip("RPT DC", "ARSALE", 4, "C", 25, party);
            // An empty sub-firm still finds the RPT DC rows, and FIRM then falls back to the
            // organization.
            DEBTORCREDITOROUTSTANDINGFORM dialog = Dialog(new DEBTORCREDITOROUTSTANDINGFORM(), sub);
            // The group combo starts on SUNDRY DEBTORS, which is the party's group.
            Assert.Equal("SUNDRY DEBTORS", App.Get<ComboBox>(dialog, "cmbGROUP").Text);
            App.Get<RadioButton>(dialog, "rbtnWOD").Checked = !withdate;
            ReportDocument doc = Ok<DEBTORCREDITOROUTSTANDINGREPORTFORM>(dialog);
            // The report can hold other parties of the group, so only this party's rows are
            // compared: with dates the result is RPT1 and RPT2, without dates RPT4 is added, and
            // RPT3 is never listed.
            Assert.Equal(nos, doc.DataSourceTables[0].Select("TH_BillToId='" + party + "'").Select(r => r["TH_No"].ToString()).OrderBy(s => s).ToArray());
            Assert.Equal(sub == "" ? App.Organization : sub, doc.ParameterValues["FIRM"]);
        }
    }
}
