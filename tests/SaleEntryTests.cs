/*
 * Drives the sale bill form through LOGIN the way a user would: it sets control text, calls the
 * form's key, click and cell handlers through App, and then reads back the PCSNP_TRIPHISTORY and
 * PCSNP_PRODUCTMASTER rows and the report sources handed to the preview and ledger windows. Each
 * test first inserts its own party and products with unique ids from Id, so assertions can filter
 * history rows by bill-to id without meeting other tests' bills. The helpers follow the form's
 * order of work: Open, then Customer, then one Item per line, then Save or another button. Load
 * needs a saved bill number, and PickInSearch expects a help button to have opened a SEARCHFORM
 * already.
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
    // The sale bill (SALEENTRY) as LOGIN opens it: new, modify, delete, preview, ledger, last sale
    // prices, consignee; then the tax and total rules and the checks that refuse a save.
    public class SaleEntryTests
    {
        /// <summary>
        /// Counter added to every id, so two ids made within the same millisecond still differ.
        /// </summary>
        static int seq;
        /// <summary>
        /// Ticks count 100 ns, so dividing by 10000 gives milliseconds, and the remainder by
        /// 10000000 keeps the last seven digits; for example, Id("C") at a millisecond count ending
        /// 1234567 with seq 3 gives "SEC12345673".
        /// </summary>
        static string Id(string p) { return "SE" + p + (DateTime.Now.Ticks / 10000 % 10000000) + (seq++); }

        /// <summary>
        /// Inserts an active debtor whose name is its id plus " NAME", which tests compare with the
        /// name box and report rows; only the tax test passes a state code.
        /// </summary>
        static string Party(string stateCode = "")
        {
            string id = Id("C");
            App.Exec("insert into PCSNP_PARTYMASTER(PartyId,PartyName,MobileNo,City,StateCode,GroupType,PartyForm,Status) values(@I,@N,'9000000000','PUNE',@S,'SUNDRY DEBTORS','PartyMaster','Active')",
                "@I", id, "@N", id + " NAME", "@S", stateCode);
            return id;
        }

        /// <summary>
        /// One tax code serves purchase and sale, and one rate fills MRP, purchase and sale rate,
        /// so the rate given is the price a line gets; stock starts at 50 unless given, and the
        /// stock assertions count down from it.
        /// </summary>
        static string Product(string tax, decimal rate, decimal discper = 0, decimal qoh = 50)
        {
            string name = Id("P");
            App.Exec("insert into PCSNP_PRODUCTMASTER(PRODUCTNAME,HSN,UOM,PURTAX,TAX,MRP,PURRATE,SALERATE,DISCPER,QOH,TYPE) values(@N,'1234','NOS',@T,@T,@R,@R,@R,@D,@Q,'GOODS')",
                "@N", name, "@T", tax, "@R", rate, "@D", discper, "@Q", qoh);
            return name;
        }

        /// <summary>
        /// Reads a product's stock straight from its row after a save or delete.
        /// </summary>
        static decimal Qoh(string product) { return Convert.ToDecimal(App.Scalar("select QOH from PCSNP_PRODUCTMASTER where PRODUCTNAME=@N", "@N", product)); }

        /// <summary>
        /// Finds a control of the form by its name through App.Get.
        /// </summary>
        static T C<T>(Form f, string name) { return App.Get<T>(f, name); }

        static SALEENTRY Open()
        {
            // Every test reaches the sale form through a LOGIN.
            LOGIN login = App.Login();
            App.Answer = DialogResult.No;   // no printing after a save
            return App.Open(login, new SALEENTRY());
        }

        // typed into the customer box and taken from its list with Enter
        static void Customer(SALEENTRY f, string id)
        {
            TextBox t = C<TextBox>(f, "txtCUSTOMERID");
            t.Text = id;
            // Setting Text raises no key events in Windows Forms, so the KeyUp handler is called
            // directly to let the form react to the typed id before Enter takes the entry.
            App.Call(f, "txtCUSTOMERID_KeyUp", t, new KeyEventArgs(Keys.D1));
            App.Key(f, t, Keys.Enter);
        }

        // typed into the particular box, taken from its list, then Enter on the amount makes the line
        static void Item(SALEENTRY f, string product, string qty, string tax = null)
        {
            TextBox t = C<TextBox>(f, "txtPARTICULAR");
            t.Text = product;
            App.Call(f, "txtPARTICULAR_KeyUp", t, new KeyEventArgs(Keys.D1));
            App.Key(f, t, Keys.Enter);
            C<TextBox>(f, "txtQUANTITY").Text = qty;
            // The tax box is left as the pick set it, unless a code is given, as the inter-state
            // case does.
            if (tax != null) C<ComboBox>(f, "cmbTAX").Text = tax;
            // Enter on the amount box adds or replaces the grid line and updates the total boxes
            // the tests read.
            App.Key(f, C<TextBox>(f, "txtAMOUNT"), Keys.Enter);
        }

        /// <summary>
        /// Returns a total box's formatted text, so tests compare strings with two decimals such as
        /// "336.00".
        /// </summary>
        static string Total(SALEENTRY f, string box) { return C<TextBox>(f, box).Text; }

        static DataTable Lines(string party, string type = "SALE")
        {
            // Lines come back in TH_SNO order, so Rows[0] is the first line; type "ARSALE" returns
            // the party's ledger rows instead.
            return App.Rows("select * from PCSNP_TRIPHISTORY where TH_BillToId=@B and TH_Type=@T order by TH_SNO", "@B", party, "@T", type);
        }

        static string Save(SALEENTRY f, string party)
        {
            App.Click(f, "btnSAVE_Click");
            // Returns the largest TH_No among the party's sale rows, which is the bill just saved
            // while the party has one bill.
            return App.Scalar("select max(TH_No) from PCSNP_TRIPHISTORY where TH_BillToId=@B and TH_Type='SALE'", "@B", party);
        }

        static void PickInSearch(string text)
        {
            // Takes the most recently opened search window, the one the help button just opened.
            SEARCHFORM s = Application.OpenForms.OfType<SEARCHFORM>().Last();
            // Lets pending window messages run so the search form has loaded before the filter
            // text is set.
            Application.DoEvents();
            C<TextBox>(s, "txtSEARCH").Text = text;
            // The typed text is expected to narrow the grid so that its first row is the wanted
            // record; PICK then hands that row to the sale form.
            s.dgvSEARCH.CurrentCell = s.dgvSEARCH.Rows[0].Cells[0];
            s.PICK();
            // Runs messages again so the sale form has taken the picked values before the test
            // reads its boxes.
            Application.DoEvents();
        }

        static void Load(SALEENTRY f, string billno)
        {
            // Modify is checked before the reference help opens, so the search lists saved bills
            // and the pick loads one into the form.
            C<RadioButton>(f, "rbtnMODIFY").Checked = true;
            App.Click(f, "pbREFHELP_Click");
            PickInSearch(billno);
        }

        [Fact]
        public void NewBill_SavesLinesLedgerRowAndStock()
        {
            string party = Party();
            string a = Product("GST18", 100), b = Product("NT", 25);
            SALEENTRY f = Open();
            // The number shown before saving must be the number the bill is saved under.
            string shown = C<TextBox>(f, "txtREFERENCENO").Text;
            Customer(f, party);
            Item(f, a, "2");
            Item(f, b, "4");
            // 2 × 100 taxable = 200, plus 9% SGST 18 and 9% CGST 18, plus 4 × 25 = 100
            // non-taxable, gives 336.00.
            Assert.Equal("336.00", Total(f, "txtGROSSAMOUNT"));
            string billno = Save(f, party);

            Assert.Equal(shown, billno);
            Assert.Contains("SALE ENTRY SAVED SUCCESSFULLY", App.Messages);
            DataTable lines = Lines(party);
            Assert.Equal(2, lines.Rows.Count);
            Assert.Equal(a, lines.Rows[0]["TH_PARTICULAR"]);
            // The first line carries the taxable value and both tax halves; the second carries
            // only the non-taxable value.
            Assert.Equal(200m, lines.Rows[0]["TH_TAXAMT"]);
            Assert.Equal(18m, lines.Rows[0]["TH_SGSTAMT"]);
            Assert.Equal(18m, lines.Rows[0]["TH_CGSTAMT"]);
            Assert.Equal(100m, lines.Rows[1]["TH_NONTAXAMT"]);
            // New lines are saved with status "C"; Delete turns them to "D".
            Assert.Equal("C", lines.Rows[0]["TH_THStatus"]);
            DataTable ledger = Lines(party, "ARSALE");
            Assert.Equal(1, ledger.Rows.Count);
            // One ledger row per bill, debited with the bill total and tied to the bill through
            // TH_ARReceiptNo.
            Assert.Equal(336m, ledger.Rows[0]["TH_DR"]);
            Assert.Equal(billno, ledger.Rows[0]["TH_ARReceiptNo"]);
            // Stock falls by each line's quantity: 50 - 2 = 48 and 50 - 4 = 46.
            Assert.Equal(48m, Qoh(a));
            Assert.Equal(46m, Qoh(b));
            // the form is ready for the next bill
            Assert.Equal(0, C<DataGridView>(f, "dgvITEM").Rows.Count);
            Assert.NotEqual(billno, C<TextBox>(f, "txtREFERENCENO").Text);
            f.Close();
        }

        [Fact]
        public void HelpLists_PickCustomerAndParticular()
        {
            string party = Party();
            string a = Product("GST12", 20);
            SALEENTRY f = Open();
            // The help buttons open a search window; the pick fills the customer name and, for a
            // product, its name and tax code.
            App.Click(f, "pbSUPPHELP_Click");
            PickInSearch(party);
            Assert.Equal(party + " NAME", C<TextBox>(f, "txtCUSTOMERNAME").Text);
            App.Click(f, "pbPRODUCTHELP_Click");
            PickInSearch(a);
            Assert.Equal(a, C<TextBox>(f, "txtPARTICULAR").Text);
            Assert.Equal("GST12", C<ComboBox>(f, "cmbTAX").Text);
            // No quantity is typed here, yet the saved line carries the product's unit and its
            // sale rate of 20.
            App.Key(f, C<TextBox>(f, "txtAMOUNT"), Keys.Enter);
            Save(f, party);
            DataRow line = Lines(party).Rows[0];
            Assert.Equal("NOS", line["TH_UOM"]);
            Assert.Equal(20m, line["TH_RATE"]);
            f.Close();
        }

        [Fact]
        public void Modify_LoadsBillThroughSaleProfileAndSavesItAgain()
        {
            string party = Party();
            string a = Product("GST18", 100), b = Product("GST5", 40);
            SALEENTRY f = Open();
            Customer(f, party);
            Item(f, a, "2");
            string billno = Save(f, party);
            // Marks 50 as received against the bill, so the later save can be checked to keep a
            // settled amount it did not compute.
            App.Exec("update PCSNP_TRIPHISTORY set TH_CR=50 where TH_ARReceiptNo=@N and TH_Type='ARSALE'", "@N", billno);

            Load(f, billno);
            Assert.Equal(billno, C<TextBox>(f, "txtREFERENCENO").Text);
            Assert.Equal(party, C<TextBox>(f, "txtCUSTOMERID").Text);
            Assert.Equal(1, C<DataGridView>(f, "dgvITEM").Rows.Count);
            // The reloaded bill is 2 × 100 plus 18% = 236.00; adding 1 × 40 at 5% gives 40 + 1 + 1
            // = 42, so 278.00.
            Assert.Equal("236.00", Total(f, "txtGROSSAMOUNT"));
            Item(f, b, "1");
            Assert.Equal("278.00", Total(f, "txtGROSSAMOUNT"));
            // the first line removed with its X button (a click on the header removes nothing)
            DataGridView g = C<DataGridView>(f, "dgvITEM");
            // Row index -1 is the header row.
            App.Call(f, "dgvITEM_CellContentClick", g, new DataGridViewCellEventArgs(0, -1));
            App.Call(f, "dgvITEM_CellContentClick", g, new DataGridViewCellEventArgs(0, 0));
            // Removing the first line leaves only the 42.00 line.
            Assert.Equal("42.00", Total(f, "txtGROSSAMOUNT"));
            App.Click(f, "btnSAVE_Click");

            Assert.Contains("SALE ENTRY UPDATED SUCCESSFULLY", App.Messages);
            DataTable lines = Lines(party);
            Assert.Equal(1, lines.Rows.Count);
            Assert.Equal(b, lines.Rows[0]["TH_PARTICULAR"]);
            // The remaining line is renumbered to 1 and keeps the bill number and its "B-" prefix.
            Assert.Equal(1, lines.Rows[0]["TH_SNO"]);
            Assert.Equal(billno, lines.Rows[0]["TH_No"]);
            Assert.Equal("B-", lines.Rows[0]["TH_Prefix"]);
            DataTable ledger = Lines(party, "ARSALE");
            Assert.Equal(1, ledger.Rows.Count);
            // The ledger debit follows the new total, while the credit of 50 set earlier stays.
            Assert.Equal(42m, ledger.Rows[0]["TH_DR"]);
            Assert.Equal(50m, ledger.Rows[0]["TH_CR"]);
            // Stock of the removed product goes back from 48 to 50, and the added product drops to
            // 49.
            Assert.Equal(50m, Qoh(a));
            Assert.Equal(49m, Qoh(b));

            // a bill loaded and then left for a new one does not hand on its settled amount
            Load(f, billno);
            // New is chosen after a bill was loaded, so any settled amount of the loaded bill must
            // not reach the next bill.
            C<RadioButton>(f, "rbtnNEW").Checked = true;
            string other = Party();
            Customer(f, other);
            Item(f, b, "1");
            Save(f, other);
            // The new bill's ledger row starts with no credit, although the loaded bill had 50.
            Assert.Equal(0m, Lines(other, "ARSALE").Rows[0]["TH_CR"]);
            f.Close();
        }

        [Fact]
        public void Delete_VoidsBillAndLedgerRowAndReturnsStock()
        {
            string party = Party();
            string a = Product("GST12", 10);
            SALEENTRY f = Open();
            Customer(f, party);
            Item(f, a, "5");
            string billno = Save(f, party);
            // 50 - 5 = 45 after the save.
            Assert.Equal(45m, Qoh(a));

            Load(f, billno);
            App.Click(f, "btnDELETE_Click");

            Assert.Contains("SALE ENTRY DELETED SUCCESSFULLY", App.Messages);
            // Delete marks the bill lines and the ledger row "D" instead of removing them, and
            // stock returns to 50.
            Assert.Equal("D", Lines(party).Rows[0]["TH_THStatus"]);
            Assert.Equal("D", Lines(party, "ARSALE").Rows[0]["TH_THStatus"]);
            Assert.Equal(50m, Qoh(a));
            f.Close();
        }

        [Fact]
        public void Print_PreviewAndPrinterGetTheBillLines()
        {
            string party = Party();
            string a = Product("GST18", 100), b = Product("NT", 5);
            // Sets a phone only where the firm has none, so the PHONENO parameter compared later
            // has a value.
            App.Exec("update PCSNP_FIRM set Phone_No='020-5550100' where Organization_Name=@f and isnull(Phone_No,'')=''", "@f", App.SubFirm);
            SALEENTRY f;
            // The setting is in force while the form opens; the report file asserted later follows
            // BILLFORMAT.
            using (new App.Settings("BILLFORMAT=BILL")) f = Open();
            Customer(f, party);
            Item(f, a, "1");
            Item(f, b, "3");
            string billno = Save(f, party);

            Load(f, billno);
            // Show opens a BILLPRINTFORM whose viewer holds a ReportDocument; its first data table
            // holds the rows the report prints.
            App.Click(f, "pbSHOW_Click");

            BILLPRINTFORM p = Application.OpenForms.OfType<BILLPRINTFORM>().Last();
            ReportDocument doc = (ReportDocument)C<CrystalReportViewer>(p, "crystalReportViewer1").ReportSource;
            DataTable rows = doc.DataSourceTables[0];
            // Report rows follow the bill's line order and carry the party name from the party
            // master.
            Assert.Equal(new[] { a, b }, rows.Rows.Cast<DataRow>().Select(r => r["TH_PARTICULAR"].ToString()).ToArray());
            Assert.Equal(party + " NAME", rows.Rows[0]["PartyName"]);
            Assert.EndsWith("\\BILL.rpt", doc.FileName);
            Assert.Equal("ORIGINAL", doc.ParameterValues["BILLCOPY"]);
            Assert.Equal(App.Scalar("select Phone_No from PCSNP_FIRM where Organization_Name=@f", "@f", App.SubFirm), doc.ParameterValues["PHONENO"]);
            p.Close();

            // direct print: the stand-in printer writes the report to standard output
            var printed = new System.IO.StringWriter();
            // Standard output is captured and put back in finally, so a failing click does not
            // leave Console redirected for later tests.
            var stdout = Console.Out;
            Console.SetOut(printed);
            try { App.Click(f, "pbPRINT_Click"); }
            finally { Console.SetOut(stdout); }
            Assert.Contains("PRINT to", printed.ToString());
            Assert.Contains(b, printed.ToString());
            f.Close();
        }

        [Fact]
        public void Ledger_ShowsOpeningAndBillsWithRunningBalance()
        {
            string party = Party();
            string a = Product("NT", 100);
            // An opening balance of 40 Dr for this party in the current session and firm.
            App.Exec("insert into TELRONO_POPNBAL(OpnPCode,OpnBalType,OpnDebit,OpnCredit,OpnActive,OpnSession,OpnSubFirm,OpnFirm) values(@P,'Dr',40,0,'Active',@S,@F,@F)",
                "@P", party, "@S", App.Session, "@F", App.Organization);
            SALEENTRY f = Open();
            Customer(f, party);
            Item(f, a, "1");
            Save(f, party);
            // The customer is entered again because each save leaves the form ready for a new
            // bill.
            Customer(f, party);
            Item(f, a, "2");
            Save(f, party);

            Customer(f, party);
            App.Click(f, "btnLEDGER_Click");

            PARTYOUTSTANDINGLEDGERFORM l = Application.OpenForms.OfType<PARTYOUTSTANDINGLEDGERFORM>().Last();
            ReportDocument doc = (ReportDocument)C<CrystalReportViewer>(l, "crystalReportViewer1").ReportSource;
            DataTable rows = doc.DataSourceTables[0];
            // Running balance: 40 + 1 × 100 = 140 after the first bill, then 140 + 2 × 100 = 340.
            Assert.Equal(new[] { 140m, 340m }, rows.Rows.Cast<DataRow>().Select(r => (decimal)r["BALANCE"]).ToArray());
            // The parameters are formatted text: the opening debit 40.00 and the closing total
            // 340.00.
            Assert.Equal("40.00", doc.ParameterValues["OPNDRAMT"]);
            Assert.Equal("340.00", doc.ParameterValues["TCRDR"]);
            l.Close();
            f.Close();
        }

        [Fact]
        public void LastSalePrice_ListsTheCustomersLastItems()
        {
            string party = Party();
            string a = Product("GST18", 100);
            SALEENTRY f = Open();
            Customer(f, party);
            Item(f, a, "2");
            string billno = Save(f, party);

            Customer(f, party);
            // The customer is set again first, because the save emptied the form.
            App.Click(f, "tsbBLP_Click");

            ITEMBLSP p = Application.OpenForms.OfType<ITEMBLSP>().Last();
            DataGridView g = C<DataGridView>(p, "dgvLSP");
            // One row for the one bill; columns 0, 2 and 4 hold the bill number, the particular
            // and the rate.
            Assert.Equal(1, g.Rows.Count);
            Assert.Equal(billno, g.Rows[0].Cells[0].Value.ToString());
            Assert.Equal(a, g.Rows[0].Cells[2].Value.ToString());
            Assert.Equal(100m, Convert.ToDecimal(g.Rows[0].Cells[4].Value));
            // The sale form stays disabled while the list is open, and the list's Close button
            // enables it again.
            Assert.False(f.Enabled);
            App.Click(p, "btnCLOSE_Click");
            Assert.True(f.Enabled);
            f.Close();
        }

        [Fact]
        public void Consignee_AddedAndShippedTo()
        {
            string party = Party();
            string a = Product("NT", 10);
            SALEENTRY f = Open();
            Customer(f, party);
            C<CheckBox>(f, "chkSAB").Checked = false;
            App.Click(f, "pbADDCONSIGNEE_Click");

            CONSIGNEEMASTER c = Application.OpenForms.OfType<CONSIGNEEMASTER>().Last();
            C<TextBox>(c, "txtPARTYNAME").Text = "GODOWN " + party;
            C<TextBox>(c, "txtCITY").Text = "NASIK";
            App.Click(c, "btnSAVE_Click");

            DataTable ship = App.Rows("select * from TELRONO_PARTYSHIPPEDMASTER where PartyCode=@P", "@P", party);
            Assert.Equal(1, ship.Rows.Count);
            // A party's first consignee id is the party id with "-1", and the new consignee is put
            // into the sale form's boxes.
            Assert.Equal(party + "-1", ship.Rows[0]["PId"]);
            Assert.Equal("NASIK", ship.Rows[0]["City"]);
            Assert.Equal(party + "-1", C<TextBox>(f, "txtCONSIGNEEID").Text);
            Assert.Equal("GODOWN " + party, C<TextBox>(f, "txtCONSIGNEENAME").Text);

            Item(f, a, "1");
            Save(f, party);
            DataRow line = Lines(party).Rows[0];
            // The saved line ships to the consignee id and has TH_VaraiPavti false.
            Assert.Equal(party + "-1", line["TH_FPartyId"]);
            Assert.False((bool)line["TH_VaraiPavti"]);
            f.Close();
        }

        [Fact]
        public void Tax_IntraStateSplitsGstInterStateChargesIgst()
        {
            string intra = Party("27");
            string inter = Party("29");
            string a = Product("GST18", 100);
            // Every firm row gets this TIN for the test and an empty one in finally, so other
            // tests do not keep it.
            App.Exec("update PCSNP_FIRM set TIN_No='27AAAAA0000A1Z5'");
            try
            {
                SALEENTRY f = Open();
                Customer(f, intra);
                ComboBox tax = C<ComboBox>(f, "cmbTAX");
                // The tax list is rebuilt per customer: the state 27 party gets GST codes, the
                // state 29 party gets IGST codes.
                string[] codes = tax.Items.Cast<DataRowView>().Select(r => r[0].ToString()).ToArray();
                Assert.Contains("GST18", codes);
                Assert.DoesNotContain("IGST18", codes);
                Item(f, a, "1");
                // 100 × 9% = 9.00 each for SGST and CGST, no IGST, total 118.00.
                Assert.Equal(new[] { "9.00", "9.00", "0.00", "118.00" }, new[] { Total(f, "txtSGST"), Total(f, "txtCGST"), Total(f, "txtIGST"), Total(f, "txtGROSSAMOUNT") });
                // Reset empties the bill before the second customer.
                App.Click(f, "btnRESET_Click");

                Customer(f, inter);
                codes = tax.Items.Cast<DataRowView>().Select(r => r[0].ToString()).ToArray();
                Assert.Contains("IGST18", codes);
                Assert.DoesNotContain("GST18", codes);
                // The IGST code is set on the line explicitly.
                Item(f, a, "1", "IGST18");
                // The same 18% is now one IGST amount of 18.00, and the total stays 118.00.
                Assert.Equal(new[] { "0.00", "0.00", "18.00", "118.00" }, new[] { Total(f, "txtSGST"), Total(f, "txtCGST"), Total(f, "txtIGST"), Total(f, "txtGROSSAMOUNT") });
                Save(f, inter);
                DataRow line = Lines(inter).Rows[0];
                Assert.Equal("IGST18", line["TH_TAXCODE"]);
                Assert.Equal(18m, line["TH_TAX"]);
                // The ledger row carries the bill's IGST total.
                Assert.Equal(18m, Lines(inter, "ARSALE").Rows[0]["TH_IGSTAMT"]);
                f.Close();
            }
            finally
            {
                App.Exec("update PCSNP_FIRM set TIN_No=''");
            }
        }

        [Fact]
        public void Tax_InclusiveOnTaxStructureBacksOutTheTax()
        {
            string sgst = Id("S"), gst = Id("G");
            // The SGST row is Inclusive on the discounted value at factor 9; its S_No, read back
            // next, becomes the Tax_Serial_No of the GST row, which taxes "On Tax" at another 9.
            App.Exec("insert into PCSNP_TAXSTRUCTURE(Tax_Structure_Code,Tax_Serial_No,Tax_Code,Factor,TaxOn,STax,Cummulative_Type,Tax_Type,TaxOnDiscount,Status) values(@C,0,'SGST',9,'On Discounted Value','Inclusive','Percentage','T-Taxable','N','Active')", "@C", sgst);
            string sno = App.Scalar("select S_No from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@C", "@C", sgst);
            App.Exec("insert into PCSNP_TAXSTRUCTURE(Tax_Structure_Code,Tax_Serial_No,Tax_Code,Factor,TaxOn,STax,Cummulative_Type,Tax_Type,TaxOnDiscount,Status) values(@C,@S,'GST',9,'On Tax','Extra','Percentage','T-Taxable','N','Active')", "@C", gst, "@S", sno);
            string party = Party();
            // The product is priced 118 and uses the new GST structure as its tax code.
            string a = Product(gst, 118);
            SALEENTRY f = Open();
            Customer(f, party);
            Item(f, a, "1");
            // The 118 already holds both 9% taxes, so the taxable value is backed out as 118 /
            // 1.18 = 100.00, with 9.00 SGST and 9.00 CGST, and the total stays 118.00.
            Assert.Equal(new[] { "100.00", "9.00", "9.00", "118.00" }, new[] { Total(f, "txtTAXAMT"), Total(f, "txtSGST"), Total(f, "txtCGST"), Total(f, "txtGROSSAMOUNT") });
            f.Close();
        }

        [Fact]
        public void Tax_DiscountAndNonTaxableLines()
        {
            string party = Party();
            string a = Product("GST18", 100, 10), b = Product("NT", 30);
            SALEENTRY f = Open();
            Customer(f, party);
            Item(f, a, "1");
            Item(f, b, "1");
            DataGridView g = C<DataGridView>(f, "dgvITEM");
            // Cell 8 shows the product's discount percent, 10.
            Assert.Equal("10", g.Rows[0].Cells[8].FormattedValue.ToString());
            // 100 less 10% = 90 taxable; 9% of 90 = 8.10 twice; with 30 non-taxable, 90 + 8.10 +
            // 8.10 + 30 = 136.20.
            Assert.Equal(new[] { "90.00", "30.00", "8.10", "8.10", "136.20" }, new[] { Total(f, "txtTAXAMT"), Total(f, "txtNONTAXAMT"), Total(f, "txtSGST"), Total(f, "txtCGST"), Total(f, "txtGROSSAMOUNT") });
            // the same item again replaces its line
            Item(f, a, "2");
            // Still two rows, and the taxable value doubles to 2 × 90 = 180.
            Assert.Equal(2, g.Rows.Count);
            Assert.Equal("180.00", Total(f, "txtTAXAMT"));
            f.Close();
        }

        [Fact]
        public void RoundOff_FollowsTheRoundTypeAndValue()
        {
            string party = Party();
            string low = Product("NT", 10.30m), high = Product("NT", 10.60m);
            SALEENTRY f;
            // Round type and round value are in force while the form opens.
            using (new App.Settings("ROUNDTYPE=Both", "ROUNDVALUE=50")) f = Open();
            Customer(f, party);
            Item(f, low, "1");
            // 10.30 has a fraction of .30, under the ROUNDVALUE of 50, so it rounds down by 0.30
            // to 10.00.
            Assert.Equal(new[] { "-0.30", "10.00" }, new[] { Total(f, "txtROUNDOFF"), Total(f, "txtGROSSAMOUNT") });
            Item(f, high, "1");
            // Both lines make 20.90; the fraction .90 is at least .50, so it rounds up by 0.10 to
            // 21.00.
            Assert.Equal(new[] { "0.10", "21.00" }, new[] { Total(f, "txtROUNDOFF"), Total(f, "txtGROSSAMOUNT") });
            string billno = Save(f, party);
            Assert.Equal(21m, Lines(party, "ARSALE").Rows[0]["TH_DR"]);
            // The ledger debit is the rounded total, and the round-off is stored on the first
            // line.
            Assert.Equal(0.10m, Lines(party).Rows[0]["TH_ROUNDOFF"]);
            f.Close();
        }

        [Fact]
        public void Save_RefusedWithoutCustomerLinesOrValidVehicle()
        {
            string party = Party();
            string a = Product("NT", 10);
            SALEENTRY f = Open();
            // Every save here is refused; only the missing-line message is asserted, and at the
            // end no lines exist for the party.
            App.Click(f, "btnSAVE_Click");                       // no customer
            C<TextBox>(f, "txtCUSTOMERID").Text = party + "X";
            App.Click(f, "btnSAVE_Click");                       // unknown customer
            Customer(f, party);
            App.Click(f, "btnSAVE_Click");                       // no line
            Assert.Contains("MUST BE ONE PARTICULAR IN A SALE", App.Messages);
            Item(f, a, "1");
            C<TextBox>(f, "txtVEHICLENO").Text = "NOT A NUMBER";
            App.Click(f, "btnSAVE_Click");                       // bad vehicle number
            // With a valid vehicle number and an empty reference number, the missing invoice
            // number is the only reason left to refuse.
            C<TextBox>(f, "txtREFERENCENO").Text = "";
            C<TextBox>(f, "txtVEHICLENO").Text = "MH12AB1234";
            App.Click(f, "btnSAVE_Click");                       // no invoice number
            Assert.Equal(0, Lines(party).Rows.Count);
            Assert.DoesNotContain("SALE ENTRY SAVED SUCCESSFULLY", App.Messages);
            f.Close();
        }
    }
}
