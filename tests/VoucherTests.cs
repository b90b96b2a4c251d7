/*
 * Tests receipt and payment vouchers, bank-to-bank transfers and the session balance transfer from
 * end to end. Each test seeds ledgers and opening balances through App.Exec, then drives the real
 * form by setting its controls and invoking its save handler. It then reads the stored rows back
 * and checks the day book and ledger reports built from them. Every seeded row carries
 * App.Session, App.SubFirm and App.Organization so that the forms and reports find it. The
 * validation tests check that a rejected save shows exactly one message and writes no row for the
 * ledgers involved.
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
    // Vouchers, bank transfers and the balance transfer, saved through their forms and read back by the reports.
    public class VoucherTests
    {
        /// <summary>
        /// Shared by all tests and incremented by U, so two ids made in the same millisecond still
        /// differ.
        /// </summary>
        static int n;
        /// <summary>
        /// An id is "VC", the prefix, the counter and the time of day to the millisecond; for
        /// example, prefix "P" on the third call at 10:15:30.123 gives "VCP3101530123".
        /// </summary>
        static string U(string s) { return "VC" + s + (++n) + DateTime.Now.ToString("HHmmssfff"); }

        // a ledger (PartyMaster, OtherMaster or BankMaster) with its opening balance of the session
        static string Ledger(string form, decimal opndr = 0, decimal opncr = 0)
        {
            // The prefix is the form name's first letter, so PartyMaster, OtherMaster and
            // BankMaster give P, O and B.
            string id = U(form.Substring(0, 1));
            // The name is always id + " NAME", which the tests use to predict PartyName and the
            // bank names passed to reports; every ledger, banks included, gets group SUNDRY
            // DEBTORS.
            App.Exec("insert into PCSNP_PARTYMASTER (PartyId,PartyName,GroupType,PartyForm,Status) values (@id,@name,'SUNDRY DEBTORS',@form,'Active')",
                "@id", id, "@name", id + " NAME", "@form", form);
            // The balance type is written as DR even when only a credit opening is given; both
            // amounts default to zero.
            App.Exec("insert into TELRONO_POPNBAL (OpnPCode,OpnBalType,OpnDebit,OpnCredit,OpnActive,OpnSession,OpnSubFirm,OpnFirm) values (@id,'DR',@dr,@cr,'Active',@s,@sub,@f)",
                "@id", id, "@dr", opndr, "@cr", opncr, "@s", App.Session, "@sub", App.SubFirm, "@f", App.Organization);
            return id;
        }

        /// <summary>
        /// Adds a trip row dated inside the session, with TH_AMOUNT = dr + cr; status defaults to
        /// "C", and the balance transfer test passes "D" for a row that must not count.
        /// </summary>
        static void Trip(string party, string type, decimal dr, decimal cr, string status = "C")
        {
            App.Exec("insert into PCSNP_TRIPHISTORY (TH_No,TH_ARReceiptNo,TH_Date,TH_BillToId,TH_AMOUNT,TH_DR,TH_CR,TH_THStatus,TH_Type,Session,SubFirm,Firm) values ('VC','VC',@d,@p,@a,@dr,@cr,@st,@t,@s,@sub,@f)",
                "@d", new DateTime(2026, 5, 5), "@p", party, "@a", dr + cr, "@dr", dr, "@cr", cr, "@st", status, "@t", type,
                "@s", App.Session, "@sub", App.SubFirm, "@f", App.Organization);
        }

        static T C<T>(Form f, string name) { return App.Get<T>(f, name); }

        // as LOGIN opens a voucher: DATA, then Owner and Show
        static T Open<T>(T f) where T : Form
        {
            // DATA is called only for the form types that take it; it sets the owner that a saved
            // row's TH_Uid is later expected to hold.
            if (f is RECEIPTVOUCHERONE v) v.DATA("OWNER", "owner", "T");
            if (f is TRANSFEROPNBALANCE t) t.DATA("OWNER", "owner", "T");
            // The form is opened through App.Open together with the form App.Login returns, and
            // the opened form is handed back.
            return App.Open(App.Login(), f);
        }

        static void Pick(Form f, string combo, string value)
        {
            ComboBox c = C<ComboBox>(f, combo);
            // Null clears the selection so validation tests can leave party or bank empty;
            // otherwise the item is chosen by value, which is the ledger id.
            if (value == null) c.SelectedIndex = -1; else c.SelectedValue = value;
        }

        // fills the voucher and saves it; the number it showed before the save
        static string Save(RECEIPTVOUCHERONE f, string party, string bank, string mode, string amount, string cheque = "")
        {
            Pick(f, "cmbPARTY", party);
            Pick(f, "cmbBANK", bank);
            ComboBox m = C<ComboBox>(f, "cmbMODE");
            // The mode is chosen by its displayed text; text that matches nothing gives index -1
            // and leaves no mode selected.
            m.SelectedIndex = m.FindStringExact(mode);
            C<TextBox>(f, "txtCHEQUENO").Text = cheque;
            C<TextBox>(f, "txtAMOUNT").Text = amount;
            // Read before the click because a successful save moves the box on to the next number,
            // while a rejected save leaves it unchanged.
            string no = C<TextBox>(f, "txtVOUCHERNO").Text;
            App.Click(f, "btnSAVE_Click");
            return no;
        }

        // what a viewer handed to the Crystal stand-in
        static ReportDocument Report(Form viewer)
        {
            // Showing the viewer and pumping messages lets its load code run and assign the report
            // source before it is read.
            viewer.Show();
            Application.DoEvents();
            ReportDocument doc = (ReportDocument)C<CrystalReportViewer>(viewer, "crystalReportViewer1").ReportSource;
            viewer.Close();
            // If no report was set, the failure message lists everything App.Messages collected,
            // so the reason shows.
            Assert.True(doc != null, "no report: " + string.Join(" | ", App.Messages));
            return doc;
        }

        static ReportDocument DayBook(string type, string head)
        {
            DAYBOOKREPORTFORM f = new DAYBOOKREPORTFORM();
            // The filters go in as throwaway ComboBoxes with only Text set; the date range spans
            // the whole session, which covers the trip date 2026-05-05.
            f.DBDATA(new ComboBox { Text = type }, new ComboBox { Text = head }, "01/04/2026", "31/03/2027", new ComboBox { Text = "N" }, App.Session, new ComboBox { Text = App.SubFirm }, App.Organization);
            return Report(f);
        }

        static ReportDocument BankLedger(string bank, string session)
        {
            BANKOUTSTANDINGLEDGERFORM f = new BANKOUTSTANDINGLEDGERFORM();
            // The session argument lets the balance transfer test read the next session's ledger
            // instead of the current one.
            f.DATA("01/04/2026", "31/03/2027", bank + " NAME", new TextBox { Text = bank }, "WHOLE SESSION", "BankMaster", session, App.Organization);
            return Report(f);
        }

        static ReportDocument PartyLedger(string party, string session)
        {
            PARTYOUTSTANDINGLEDGERFORM f = new PARTYOUTSTANDINGLEDGERFORM(null);
            f.DATA("01/04/2026", "31/03/2027", party + " NAME", party, "N", "SUNDRY DEBTORS", session, new ComboBox { Text = App.SubFirm }, App.Organization);
            return Report(f);
        }

        static DataRow One(string sql, string id)
        {
            // Asserts exactly one match, so a missing or duplicated row fails here rather than at
            // a later column check.
            DataTable dt = App.Rows(sql, "@id", id);
            Assert.Equal(1, dt.Rows.Count);
            return dt.Rows[0];
        }

        [Fact]
        public void ReceiptIntoABankIsNumberedAndShownInTheDayBookAndBankLedger()
        {
            string party = Ledger("PartyMaster"), bank = Ledger("BankMaster");
            RECEIPTVOUCHERONE f = Open(new RECEIPTVOUCHERONE());
            string no = Save(f, party, bank, "CHEQUE", "250.50", "CHQ77");
            Assert.StartsWith("R-", no);
            Assert.Contains("RECEIPT " + no + " SAVED SUCCESSFULLY", App.Messages);
            // After a save the box already shows the next voucher number.
            Assert.NotEqual(no, C<TextBox>(f, "txtVOUCHERNO").Text);

            DataRow th = One("select * from PCSNP_TRIPHISTORY where TH_BillToId=@id", party);
            // A receipt puts the amount in TH_CR with TH_DR at 0, and TH_TripType holds the bank's
            // name.
            Assert.Equal(new object[] { "RECEIPT", no, 250.50m, 0m, bank + " NAME", "C", "OWNER", App.SubFirm },
                new[] { th["TH_Type"], th["TH_ARReceiptNo"], th["TH_CR"], th["TH_DR"], th["TH_TripType"], th["TH_THStatus"], th["TH_Uid"], th["SubFirm"] });
            DataRow sett = One("select * from PCSNP_SETTBILLMASTER where SETTBANKID=@id", bank);
            Assert.Equal(new object[] { "RECEIPT", "CHEQUE", "CHQ77", no, party, 250.50m },
                new[] { sett["SETTDBTYPE"], sett["SETTBILLMODE"], sett["SETTCHEQUE"], sett["SETTBILLNO"], sett["SETTBILLPVID"], sett["SETTBILLAMOUNT"] });

            // The day book, filtered by receipt type and bank name, must hold exactly this
            // voucher, against the party's name.
            DataRow[] day = DayBook("RECEIPT", bank + " NAME").DataSourceTables[0].Select("TH_ARReceiptNo='" + no + "'");
            Assert.Equal(party + " NAME", Assert.Single(day)["PartyName"]);
            ReportDocument ledger = BankLedger(bank, App.Session);
            Assert.Equal(party + " NAME", ledger.DataSourceTables[0].Rows.Cast<DataRow>().Single()["PartyName"]);
            Assert.Equal("250.50", ledger.ParameterValues["TRCR"]);
            // The bank opened at 0, so the net is 0 - 250.50 = -250.50.
            Assert.Equal("-250.50", ledger.ParameterValues["TCRDR"]);
        }

        [Fact]
        public void CashPaymentOfLayoutTwoDebitsTheLedgerWithoutABankRow()
        {
            string other = Ledger("OtherMaster");
            PAYMENTVOUCHERTWO f = Open(new PAYMENTVOUCHERTWO());
            string no = Save(f, other, null, "CASH", "75");
            Assert.StartsWith("P-", no);

            DataRow th = One("select * from PCSNP_TRIPHISTORY where TH_BillToId=@id", other);
            // A payment is recorded on the debit side, and a cash payment with no bank leaves no
            // settlement row.
            Assert.Equal(new object[] { "PAYMENT", no, 75m, 0m, "CASH" }, new[] { th["TH_Type"], th["TH_ARReceiptNo"], th["TH_DR"], th["TH_CR"], th["TH_TripType"] });
            Assert.Equal("0", App.Scalar("select count(*) from PCSNP_SETTBILLMASTER where SETTBILLPVID=@id", "@id", other));

            Assert.Single(DayBook("PAYMENT", "CASH").DataSourceTables[0].Select("TH_ARReceiptNo='" + no + "'"));
            ReportDocument ledger = PartyLedger(other, App.Session);
            Assert.Equal(no, ledger.DataSourceTables[0].Rows.Cast<DataRow>().Single()["TH_ARReceiptNo"]);
            // Opening 0 plus the 75 debit gives "75.00".
            Assert.Equal("75.00", ledger.ParameterValues["TCRDR"]);
        }

        [Fact]
        public void BankTransferIsPaidOutOfOneBankIntoTheOther()
        {
            // The paying bank opens with 1000 on the debit side; the receiving bank opens at 0.
            string from = Ledger("BankMaster", 1000), to = Ledger("BankMaster");
            BANKINTERTRANSFER f = Open(new BANKINTERTRANSFER());
            Pick(f, "cmbFROMBANK", from);
            Pick(f, "cmbTOBANK", to);
            C<TextBox>(f, "txtAMOUNT").Text = "400";
            App.Click(f, "btnSAVE_Click");
            Assert.Contains("TRANSFER SAVED SUCCESSFULLY", App.Messages);

            DataRow sett = One("select * from PCSNP_SETTBILLMASTER where SETTBANKID=@id", from);
            Assert.Equal(new object[] { to, to + " NAME", "PAYMENT", 400m }, new[] { sett["SETTOBANKID"], sett["SETTOBANKNAME"], sett["SETTDBTYPE"], sett["SETTBILLAMOUNT"] });
            ReportDocument out1 = BankLedger(from, App.Session), in1 = BankLedger(to, App.Session);
            // The paying bank shows one row, with 400 in TRDR, and 1000 + 400 = 1400.00 net.
            Assert.Equal(new object[] { 1, "400.00", "1400.00" }, new object[] { out1.DataSourceTables[0].Rows.Count, out1.ParameterValues["TRDR"], out1.ParameterValues["TCRDR"] });
            // The receiving bank shows the 400 in OTRCR, and 0 - 400 = -400.00 net.
            Assert.Equal(new object[] { 1, "400.00", "-400.00" }, new object[] { in1.DataSourceTables[0].Rows.Count, in1.ParameterValues["OTRCR"], in1.ParameterValues["TCRDR"] });
        }

        // each balance with its paise
        [Fact]
        public void TransferBalanceCarriesEachClosingBalanceIntoTheNextSession()
        {
            string next = "VC-2027-2028";
            // Creates the target session row, which the test later picks by its text in
            // cmbSESSION.
            App.Exec("insert into PCSNP_SESSION (Session,StartDate,EndDate,SsnType,FileName,Status,Firm) values (@s,'2027-04-01','2028-03-31','AS','','False',@f)",
                "@s", next, "@f", App.Organization);
            // The expected closings are: debtor 100.25 + 500 - 200 = 400.25 DR, with the 999 row
            // in status D left out; creditor 300.51 CR; bank 1000 - 299.25 = 700.75 DR.
            string debtor = Ledger("PartyMaster", 100.25m), creditor = Ledger("PartyMaster"), bank = Ledger("BankMaster", 1000);
            Trip(debtor, "ARSALE", 500, 0);
            Trip(debtor, "RECEIPT", 0, 200);
            Trip(debtor, "ARSALE", 999, 0, "D");
            Trip(creditor, "ASPURCHASE", 0, 300.51m);
            App.Exec("insert into PCSNP_SETTBILLMASTER (SETTBANKID,SETTDBTYPE,SETTBILLAMOUNT,SETTBILLDATE,SETTBILLSTATUS,Session,Firm) values (@b,'RECEIPT',299.25,'2026-05-05','ACTIVE',@s,@f)",
                "@b", bank, "@s", App.Session, "@f", App.Organization);
            // an opening the next session already had is replaced, not added to
            App.Exec("insert into TELRONO_POPNBAL (OpnPCode,OpnDebit,OpnCredit,OpnActive,OpnSession,OpnFirm) values (@p,55,0,'Active',@s,@f)",
                "@p", debtor, "@s", next, "@f", App.Organization);

            TRANSFEROPNBALANCE f = Open(new TRANSFEROPNBALANCE());
            ComboBox to = C<ComboBox>(f, "cmbSESSION");
            to.SelectedIndex = to.FindStringExact(next);
            App.Click(f, "btnTRANSFER_Click");
            // Only the message prefix is checked, since the rest of the text is not fixed here.
            Assert.Contains(App.Messages, m => m.StartsWith("BALANCES OF "));

            string sql = "select OpnBalType,OpnDebit,OpnCredit from TELRONO_POPNBAL where OpnPCode=@id and OpnSession='" + next + "'";
            // The debtor's 55 already in the next session is replaced, giving 400.25 rather than
            // 455.25.
            Assert.Equal(new object[] { "DR", 400.25m, 0m }, One(sql, debtor).ItemArray);
            Assert.Equal(new object[] { "CR", 0m, 300.51m }, One(sql, creditor).ItemArray);
            Assert.Equal(new object[] { "DR", 700.75m, 0m }, One(sql, bank).ItemArray);
            // Both ledgers of the next session must read the carried balances as their opening
            // debit.
            Assert.Equal("400.25", PartyLedger(debtor, next).ParameterValues["OPNDRAMT"]);
            Assert.Equal("700.75", BankLedger(bank, next).ParameterValues["OPNDRAMT"]);
        }

        [Theory]
        [InlineData(false, "CHEQUE", true, "100", "SELECT THE PARTY")]
        [InlineData(true, "CHEQUE", false, "100", "SELECT THE BANK")]
        [InlineData(true, "CASH", false, "0", "ENTER A VALID AMOUNT")]
        public void VoucherIsNotSavedWithoutPartyBankOrAmount(bool withparty, string mode, bool withbank, string amount, string message)
        {
            // Both ledgers are created in every case, so the row count below checks a real party
            // id.
            string party = Ledger("PartyMaster"), bank = Ledger("BankMaster");
            RECEIPTVOUCHERONE f = Open(new RECEIPTVOUCHERONE());
            // Each case leaves out one requirement: the party, the bank for a cheque, or a
            // non-zero amount.
            string no = Save(f, withparty ? party : null, withbank ? bank : null, mode, amount);
            Assert.Equal(new[] { message }, App.Messages);
            // A rejected save keeps the shown voucher number, because no number was used up.
            Assert.Equal(no, C<TextBox>(f, "txtVOUCHERNO").Text);
            Assert.Equal("0", App.Scalar("select count(*) from PCSNP_TRIPHISTORY where TH_BillToId=@id", "@id", party));
        }

        [Theory]
        [InlineData(false, "400", "SELECT BOTH BANKS")]
        [InlineData(true, "400", "SELECT TWO DIFFERENT BANKS")]
        [InlineData(null, "", "ENTER A VALID AMOUNT")]
        public void BankTransferNeedsTwoBanksAndAnAmount(bool? same, string amount, string message)
        {
            string from = Ledger("BankMaster"), to = Ledger("BankMaster");
            BANKINTERTRANSFER f = Open(new BANKINTERTRANSFER());
            Pick(f, "cmbFROMBANK", from);
            // False leaves the second bank unselected, true selects the first bank again, and null
            // selects a different bank so that only the empty amount fails.
            Pick(f, "cmbTOBANK", same == false ? null : same == true ? from : to);
            C<TextBox>(f, "txtAMOUNT").Text = amount;
            App.Click(f, "btnSAVE_Click");
            Assert.Equal(new[] { message }, App.Messages);
            // No settlement row may exist for the paying bank after a rejected transfer.
            Assert.Equal("0", App.Scalar("select count(*) from PCSNP_SETTBILLMASTER where SETTBANKID=@id", "@id", from));
        }
    }
}
