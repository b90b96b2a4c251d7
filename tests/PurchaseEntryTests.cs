/*
 * Exercises the purchase entry form against the shared database. Helpers insert a uniquely named
 * supplier and product for each test, then drive PURCHASEENTRY through App by typing and pressing
 * keys. The tests read back the PCSNP_TRIPHISTORY lines, the ASPURCHASE ledger row and the
 * product's QOH. NewPurchase is the common path: PickSupplier, the invoice number and one Item
 * call per product and quantity pair, then btnSAVE_Click. Modify and delete reach a saved purchase
 * through LoadThroughSearch by its invoice number, and the tests that change PCSNP_FIRM or the
 * settings either restore them in finally or hold them inside a using block.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using Xunit;

namespace SALEPURCHASEMINIAPPLICATION.Tests
{
    public class PurchaseEntryTests
    {
        /// <summary>
        /// This counter is static and shared by every test of the class, so two names made in the
        /// same millisecond still differ.
        /// </summary>
        static int n;
        // unique names per test: the database is shared by the whole run
        static string U(string s) { return "PE" + s + (++n) + DateTime.Now.ToString("HHmmssfff"); }

        /// <summary>
        /// StateCode defaults to empty; only the IGST test passes one.
        /// </summary>
        static string Supplier(string stateCode = "")
        {
            string id = U("S");
            App.Exec("insert into PCSNP_PARTYMASTER (PartyId,PartyName,StateCode,GroupType,PartyForm,Status) values (@id,@name,@sc,'SUNDRY CREDITORS','PartyMaster','Active')",
                "@id", id, "@name", id + " TRADERS", "@sc", stateCode);
            return id;
        }

        /// <summary>
        /// TAX is always GST5 and SALERATE is always 450, so a line that shows the given PURRATE
        /// and PURTAX proves the purchase figures were taken. Each product starts with QOH 10.
        /// </summary>
        static string Product(decimal purrate, string purtax, decimal discper = 0)
        {
            string name = U("P");
            App.Exec("insert into PCSNP_PRODUCTMASTER (PRODUCTNAME,HSN,UOM,PURTAX,TAX,MRP,PURRATE,SALERATE,DISCPER,QOH,TYPE) values (@n,'1001','NOS',@pt,'GST5',500,@pr,450,@d,10,'GOODS')",
                "@n", name, "@pt", purtax, "@pr", purrate, "@d", discper);
            return name;
        }

        /// <summary>
        /// Read after saves to check how each save moved the stock.
        /// </summary>
        static decimal Qoh(string product) { return Convert.ToDecimal(App.Scalar("select QOH from PCSNP_PRODUCTMASTER where PRODUCTNAME=@n", "@n", product)); }

        static DataTable Rows(string refno, string type)
        {
            // Rows are also filtered by App.Session, so only rows of the current session count.
            // Ordering by TH_SNO makes the row indexes follow line order.
            return App.Rows("select * from PCSNP_TRIPHISTORY where TH_No=@no and TH_Type=@t and Session=@s order by TH_SNO", "@no", refno, "@t", type, "@s", App.Session);
        }

        static T C<T>(Form f, string name) { return App.Get<T>(f, name); }

        static PURCHASEENTRY Open() { return App.Open(App.Login(), new PURCHASEENTRY()); }

        // types the supplier id and takes the first row of the look-up list with Enter
        static void PickSupplier(PURCHASEENTRY pe, string id)
        {
            TextBox t = C<TextBox>(pe, "txtSUPPLIERID");
            t.Text = id;
            // KeyUp with a digit key brings up the look-up list for the typed id; Enter through
            // App.Key then takes its first row.
            App.Call(pe, "txtSUPPLIERID_KeyUp", t, new KeyEventArgs(Keys.D1));
            App.Key(pe, t, Keys.Enter);
        }

        // types the particular, takes it from the look-up list, sets the quantity and presses Enter on the amount
        static void Item(PURCHASEENTRY pe, string product, string qty, string tax = null)
        {
            TextBox t = C<TextBox>(pe, "txtPARTICULAR");
            t.Text = product;
            App.Call(pe, "txtPARTICULAR_KeyUp", t, new KeyEventArgs(Keys.D1));
            App.Key(pe, t, Keys.Enter);
            // The tax is set after the particular is picked, because picking fills cmbTAX from the
            // product; a null tax keeps that value.
            if (tax != null) C<ComboBox>(pe, "cmbTAX").Text = tax;
            C<TextBox>(pe, "txtQUANTITY").Text = qty;
            // Enter on the amount box adds the line, or changes the existing line of the same
            // particular.
            App.Key(pe, C<TextBox>(pe, "txtAMOUNT"), Keys.Enter);
        }

        static string NewPurchase(PURCHASEENTRY pe, string supplier, string invoice, params string[] items)
        {
            // Read before saving because a successful save moves the box on to a new number.
            string refno = C<TextBox>(pe, "txtREFERENCENO").Text;
            PickSupplier(pe, supplier);
            C<TextBox>(pe, "txtINVOICENO").Text = invoice;
            // items alternate product and quantity, so p, "3", q, "2" makes two lines; an odd
            // count would index past the end of the array.
            for (int i = 0; i < items.Length; i += 2) Item(pe, items[i], items[i + 1]);
            App.Click(pe, "btnSAVE_Click");
            return refno;
        }

        // the row holding the text, picked in the SEARCHFORM just opened
        static void Pick(string text)
        {
            // The text is typed into the search box, then Down and Enter take the row that text
            // brought up.
            SEARCHFORM search = Application.OpenForms.OfType<SEARCHFORM>().Last();
            TextBox find = C<TextBox>(search, "txtSEARCH");
            find.Text = text;
            App.Key(search, find, Keys.Down);
            App.Key(search, find, Keys.Enter);
        }

        // modify mode, F1, the saved purchase picked by its invoice number
        static void LoadThroughSearch(PURCHASEENTRY pe, string invoice)
        {
            C<RadioButton>(pe, "rbtnMODIFY").Checked = true;
            // F1 on the reference box opens the search of saved purchases.
            App.Key(pe, C<TextBox>(pe, "txtREFERENCENO"), Keys.F1);
            Pick(invoice);
        }

        [Fact]
        public void NewPurchase_SavesLinesLedgerRowAndRaisesStock()
        {
            string s = Supplier(), p = Product(100, "GST18"), inv = U("I");
            PURCHASEENTRY pe = Open();
            string refno = C<TextBox>(pe, "txtREFERENCENO").Text;
            Assert.StartsWith("PR-", refno);

            NewPurchase(pe, s, inv, p, "3");

            Assert.Contains("PURCHASE ENTRY SAVED SUCCESSFULLY", App.Messages);
            // Single throws unless exactly one line was stored.
            DataRow line = Rows(refno, "PURCHASE").Rows.Cast<DataRow>().Single();
            Assert.Equal(p, line["TH_PARTICULAR"]);
            Assert.Equal(inv, line["TH_InwardInvoiceNo"]);
            Assert.Equal(s, line["TH_BillToId"]);
            Assert.Equal("SUNDRY CREDITORS", line["TH_PType"]);
            Assert.Equal(3m, line["TH_QUANTITY"]);
            // 3 x 100 is 300 taxable. GST18 splits into SGST 9% and CGST 9%, 27 each, so the
            // ledger credit of 354 is 300 + 27 + 27.
            Assert.Equal(300m, line["TH_TAXAMT"]);
            Assert.Equal(27m, line["TH_SGSTAMT"]);
            Assert.Equal(27m, line["TH_CGSTAMT"]);
            Assert.Equal("C", line["TH_THStatus"]);
            DataRow ledger = App.Rows("select * from PCSNP_TRIPHISTORY where TH_ARReceiptNo=@no and TH_Type='ASPURCHASE'", "@no", refno).Rows.Cast<DataRow>().Single();
            Assert.Equal(354m, ledger["TH_CR"]);
            Assert.Equal("PURCHASE", ledger["TH_TripType"]);
            // QOH starts at 10 from Product, so buying 3 leaves 13.
            Assert.Equal(13m, Qoh(p));
            Assert.NotEqual(refno, C<TextBox>(pe, "txtREFERENCENO").Text);
            pe.Close();
        }

        [Fact]
        public void HelpLists_PickSupplierAndParticular()
        {
            string s = Supplier(), p = Product(100, "GST18", 5);
            PURCHASEENTRY pe = Open();
            App.Click(pe, "pbSUPPHELP_Click");
            Pick(s);
            Assert.Equal(s, C<TextBox>(pe, "txtSUPPLIERID").Text);
            Assert.Equal(s + " TRADERS", C<TextBox>(pe, "txtSUPPLIERNAME").Text);
            Assert.Equal("SUNDRY CREDITORS", C<string>(pe, "pvtype"));

            App.Click(pe, "pbPRODUCTHELP_Click");
            Pick(p);
            Assert.Equal(p, C<TextBox>(pe, "txtPARTICULAR").Text);
            Assert.Equal("NOS", C<string>(pe, "particularuom"));
            Assert.Equal("GST18", C<ComboBox>(pe, "cmbTAX").Text);
            // This is the purchase rate of 100, not the SALERATE of 450.
            Assert.Equal("100.00", C<TextBox>(pe, "txtPURCOST").Text);
            // label11 shows 10.00, the same figure as the QOH that Product inserts.
            Assert.Equal("10.00", C<Label>(pe, "label11").Text);
            pe.Close();
        }

        [Fact]
        public void Modify_ThroughSearchForm_ReplacesLinesAndMovesStock()
        {
            string s = Supplier(), p = Product(100, "GST18"), q = Product(50, "GST5"), r = Product(20, "NT"), inv = U("I");
            PURCHASEENTRY pe = Open();
            string refno = NewPurchase(pe, s, inv, p, "3", q, "2");
            Assert.Equal(13m, Qoh(p));
            Assert.Equal(12m, Qoh(q));
            // an amount already settled against the purchase stays on its ledger row
            App.Exec("update PCSNP_TRIPHISTORY set TH_DR=100 where TH_ARReceiptNo=@no and TH_Type='ASPURCHASE'", "@no", refno);

            LoadThroughSearch(pe, inv);
            Assert.Equal(refno, C<TextBox>(pe, "txtREFERENCENO").Text);
            Assert.Equal(s, C<TextBox>(pe, "txtSUPPLIERID").Text);
            // 459 is p at 300 plus 54 of GST18, and q at 100 plus 5 of GST5.
            Assert.Equal("459.00", C<TextBox>(pe, "txtGROSSAMOUNT").Text);
            DataGridView grid = C<DataGridView>(pe, "dgvITEM");
            Assert.Equal(2, grid.Rows.Count);

            // Re-entering p with 5 changes its line, row 1 (q) is removed through column 0, and r
            // is added, so the grid stays at two lines.
            Item(pe, p, "5");
            App.Call(pe, "dgvITEM_CellContentClick", grid, new DataGridViewCellEventArgs(0, 1));
            Item(pe, r, "4");
            Assert.Equal(2, grid.Rows.Count);
            App.Click(pe, "btnSAVE_Click");

            Assert.Contains("PURCHASE ENTRY UPDATED SUCCESSFULLY", App.Messages);
            DataTable lines = Rows(refno, "PURCHASE");
            Assert.Equal(new[] { p, r }, lines.Rows.Cast<DataRow>().Select(l => (string)l["TH_PARTICULAR"]));
            Assert.Equal(new[] { 5m, 4m }, lines.Rows.Cast<DataRow>().Select(l => (decimal)l["TH_QUANTITY"]));
            // The lines are stored numbered 1 and 2 and keep the PR- prefix.
            Assert.Equal(new[] { 1, 2 }, lines.Rows.Cast<DataRow>().Select(l => (int)l["TH_SNO"]));
            Assert.Equal("PR-", lines.Rows[1]["TH_Prefix"]);
            // Stock moves by the change on each line. p goes from 13 to 15, q drops back to 10 as
            // its 2 are taken away, and r goes from 10 to 14.
            Assert.Equal(15m, Qoh(p));
            Assert.Equal(10m, Qoh(q));
            Assert.Equal(14m, Qoh(r));
            DataRow ledger = App.Rows("select * from PCSNP_TRIPHISTORY where TH_ARReceiptNo=@no and TH_Type='ASPURCHASE'", "@no", refno).Rows.Cast<DataRow>().Single();
            // 670 is p at 5 x 100 plus 18% (590) and r at 4 x 20 untaxed (80). The TH_DR of 100 is
            // kept and TH_MUid records the user.
            Assert.Equal(670m, ledger["TH_CR"]);
            Assert.Equal(100m, ledger["TH_DR"]);
            Assert.Equal("OWNER", ledger["TH_MUid"]);

            // a purchase loaded and then left for a new one does not hand on its settled amount
            LoadThroughSearch(pe, inv);
            C<RadioButton>(pe, "rbtnNEW").Checked = true;
            string next = NewPurchase(pe, Supplier(), U("I"), r, "1");
            // The new purchase's ledger row starts at TH_DR 0, not at the 100 of the purchase
            // loaded before it.
            Assert.Equal(0m, Rows(next, "ASPURCHASE").Rows[0]["TH_DR"]);
            pe.Close();
        }

        [Fact]
        public void Delete_MarksThePurchaseDeletedAndTakesItsStockBack()
        {
            string s = Supplier(), p = Product(100, "GST18"), inv = U("I");
            PURCHASEENTRY pe = Open();
            string refno = NewPurchase(pe, s, inv, p, "4");
            Assert.Equal(14m, Qoh(p));

            LoadThroughSearch(pe, inv);
            // Delete marks the line and the ledger row D, takes QOH from 14 back to 10, and
            // empties the reference box.
            App.Click(pe, "btnDELETE_Click");

            Assert.Contains("PURCHASE ENTRY DELETED SUCCESSFULLY", App.Messages);
            Assert.Equal("D", Rows(refno, "PURCHASE").Rows[0]["TH_THStatus"]);
            Assert.Equal("D", Rows(refno, "ASPURCHASE").Rows[0]["TH_THStatus"]);
            Assert.Equal(10m, Qoh(p));
            Assert.Equal("", C<TextBox>(pe, "txtREFERENCENO").Text);
            pe.Close();
        }

        [Fact]
        public void Ledger_ShowsTheSuppliersPurchase()
        {
            string s = Supplier(), p = Product(100, "GST18"), inv = U("I");
            PURCHASEENTRY pe = Open();
            string refno = NewPurchase(pe, s, inv, p, "3");
            // The supplier is picked again because the save cleared the form.
            PickSupplier(pe, s);
            App.Click(pe, "btnLEDGER_Click");

            REPORT.PARTYOUTSTANDINGLEDGERFORM ledger = Application.OpenForms.OfType<REPORT.PARTYOUTSTANDINGLEDGERFORM>().Last();
            ReportDocument doc = (ReportDocument)C<CrystalReportViewer>(ledger, "crystalReportViewer1").ReportSource;
            // The ledger report's data holds just this supplier's ASPURCHASE row, with a credit of
            // 354.
            DataRow row = doc.DataSourceTables[0].Rows.Cast<DataRow>().Single();
            Assert.Equal(refno, row["TH_No"]);
            Assert.Equal("ASPURCHASE", row["TH_Type"]);
            Assert.Equal(354m, row["TH_CR"]);
            Assert.Equal("SUNDRY CREDITORS", doc.ParameterValues["PARTYTYPE"]);
            ledger.Close();
            pe.Close();
        }

        [Fact]
        public void InvoiceNumber_IsRequiredAndDefaultsToTheReference()
        {
            string s = Supplier(), p = Product(100, "GST18");
            PURCHASEENTRY pe = Open();
            string refno = C<TextBox>(pe, "txtREFERENCENO").Text;
            TextBox invoice = C<TextBox>(pe, "txtINVOICENO");
            PickSupplier(pe, s);
            Item(pe, p, "1");

            // With no invoice number the save stores nothing, and the reference number stays as it
            // was.
            App.Click(pe, "btnSAVE_Click");
            Assert.Equal(0, Rows(refno, "PURCHASE").Rows.Count);
            Assert.Equal(refno, C<TextBox>(pe, "txtREFERENCENO").Text);

            // Leaving the empty invoice box fills it with the reference number.
            App.Click(pe, "txtINVOICENO_Leave");
            Assert.Equal(refno, invoice.Text);

            invoice.Text = "X";
            CheckBox same = C<CheckBox>(pe, "chkSAMEASREF");
            // Checking chkSAMEASREF overwrites the typed X with the reference number; unchecking
            // it empties the box.
            same.Checked = true;
            Assert.Equal(refno, invoice.Text);
            same.Checked = false;
            Assert.Equal("", invoice.Text);
            pe.Close();
        }

        [Fact]
        public void Line_TakesPurchaseRateTaxAndDiscount_AndInterStateSupplierGetsIgst()
        {
            // The firm TIN is saved, set to one beginning with 27, and restored in finally. The
            // supplier with StateCode 27 shares those first two characters and is offered GST18;
            // the one with 29 is offered IGST18 instead.
            string firmTin = App.Scalar("select TIN_No from PCSNP_FIRM");
            App.Exec("update PCSNP_FIRM set TIN_No='27ABCDE1234F1Z5'");
            try
            {
                string intra = Supplier("27"), inter = Supplier("29"), p = Product(100, "GST18", 10);
                PURCHASEENTRY pe = Open();
                PickSupplier(pe, intra);
                ComboBox tax = C<ComboBox>(pe, "cmbTAX");
                Assert.Contains("GST18", Codes(tax));
                Assert.DoesNotContain("IGST18", Codes(tax));
                Item(pe, p, "2");
                DataGridViewRow line = C<DataGridView>(pe, "dgvITEM").Rows[0];
                // The cells hold rate 100, tax GST18, a discount of 20 (10% of 200) and a taxable
                // amount of 180. The gross of 212.40 is 180 plus 18%.
                Assert.Equal(100.0, Convert.ToDouble(line.Cells[5].Value));
                Assert.Equal("GST18", line.Cells[10].Value);
                Assert.Equal(20.0, Convert.ToDouble(line.Cells[8].Value));
                Assert.Equal(180.0, Convert.ToDouble(line.Cells[12].Value));
                Assert.Equal("212.40", C<TextBox>(pe, "txtGROSSAMOUNT").Text);

                // Reset clears the first supplier's line, so the second supplier is picked on an
                // empty form.
                App.Click(pe, "btnRESET_Click");
                PickSupplier(pe, inter);
                Assert.Contains("IGST18", Codes(tax));
                Assert.DoesNotContain("GST18", Codes(tax));
                // 100 less a discount of 10 is 90, and IGST at 18% is 16.20 with SGST at 0, giving
                // a gross of 106.20.
                Item(pe, p, "1", "IGST18");
                Assert.Equal("16.20", C<TextBox>(pe, "txtIGST").Text);
                Assert.Equal("0.00", C<TextBox>(pe, "txtSGST").Text);
                Assert.Equal("106.20", C<TextBox>(pe, "txtGROSSAMOUNT").Text);
                pe.Close();
            }
            finally
            {
                App.Exec("update PCSNP_FIRM set TIN_No=@t", "@t", firmTin);
            }
        }

        [Fact]
        public void Total_IsRoundedByTheRoundTypeAndValueOfTheSettingsFile()
        {
            string supplier = Supplier(), p = Product(847.60m, "NT");
            PURCHASEENTRY pe;
            // The settings are in force only while Open runs, yet the rounding still applies
            // afterwards, so the form reads them when it opens.
            using (new App.Settings("ROUNDTYPE=Both", "ROUNDVALUE=50")) pe = Open();
            PickSupplier(pe, supplier);
            Item(pe, p, "1");
            // 847.60 is untaxed and is rounded up by 0.40 to 848.00.
            Assert.Equal(new[] { "0.40", "848.00" }, new[] { C<TextBox>(pe, "txtROUNDOFF").Text, C<TextBox>(pe, "txtGROSSAMOUNT").Text });
            pe.Close();
        }

        static string[] Codes(ComboBox c)
        {
            // GetItemText gives each item's display text, so data-bound items are compared by what
            // the list shows.
            return c.Items.Cast<object>().Select(i => c.GetItemText(i)).ToArray();
        }
    }
}
