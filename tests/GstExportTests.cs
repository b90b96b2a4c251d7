/*
 * Tests for the GST register screens: each test writes party and item-line rows straight into the
 * database, opens a screen from a freshly built login window, chooses a sub-firm and period,
 * presses OK and compares the grid, the totals fields and the exported sheet or report viewer with
 * values worked out by hand. Party and Line write rows in the shape the entry screens save them.
 * Open drives the usual firm, month, year and OK sequence. Grid, Rates, Totals and Export turn the
 * screen's state into strings and numbers for the assertions. Each test uses a sub-firm name of
 * its own, so the screen's sub-firm choice filters out rows written by other tests.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using SALEPURCHASEMINIAPPLICATION.REPORT;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace SALEPURCHASEMINIAPPLICATION.Tests
{
    // Bills are written under a sub-firm of their own per test; the form is opened from the main
    // window, OK fills the grid and EXPORT TO EXCEL hands the cells to the Excel stand-in, whose CSV
    // is read back and deleted.
    public class GstExportTests
    {
        /// <summary>
        /// Both dates fall inside the month the tests choose; other dates are written inline where
        /// a row must fall outside it.
        /// </summary>
        static readonly DateTime May5 = new DateTime(2026, 5, 5), May20 = new DateTime(2026, 5, 20);

        /// <summary>
        /// The party's name is its id plus " NAME", which is what the grids show in the party
        /// column.
        /// </summary>
        static void Party(string id, string gstin = "27AAAAA0000A1Z5")
        {
            App.Exec("insert into PCSNP_PARTYMASTER (PartyId,PartyName,GSTIN,GroupType,PartyForm,Status) values (@Id,@Name,@Gstin,'SUNDRY CREDITORS','PartyMaster','Active')",
                "@Id", id, "@Name", id + " NAME", "@Gstin", gstin);
        }

        // one item line as the sale / purchase entry saves it; tax code GSTnn splits the tax into
        // CGST and SGST, IGSTnn keeps both rates at 0
        static void Line(string type, string sub, int no, DateTime date, string party, string taxcode, decimal taxable, decimal nontax,
            string status = "C", string product = "GST ITEM", decimal qty = 1, string session = null)
        {
            // The rate is read from the tax code: "GST18" gives 18, "IGST12" gives 12 and "NT"
            // gives 0. IGST is removed before GST, otherwise "IGST12" would leave "I12" and fail
            // to convert.
            decimal rate = taxcode.StartsWith("NT") ? 0 : Convert.ToDecimal(taxcode.Replace("IGST", "").Replace("GST", ""));
            // Worked example: GST18 on 1000 gives tax 180, half rate 9 and CGST = SGST = 90;
            // IGST12 on 100 gives tax 12 with both halves 0.
            decimal tax = taxable * rate / 100, half = taxcode.StartsWith("GST") ? rate / 2 : 0;
            // Lines sharing a number form one bill with TH_No "GS-n" and inward invoice "INVn";
            // the taxable amount goes into TH_TAXAMT and the tax into TH_TAX, and the session
            // defaults to the active one.
            App.Exec("insert into PCSNP_TRIPHISTORY (TH_Prefix,TH_No,TH_Date,TH_ENTRYDATE,TH_InwardInvoiceNo,TH_BillToId,TH_BillToName,TH_PARTICULAR,TH_QUANTITY,TH_AMOUNT," +
                "TH_TAXCODE,TH_TAXPER,TH_TAXAMT,TH_NONTAXAMT,TH_TAX,TH_SGSTPER,TH_SGSTAMT,TH_CGSTPER,TH_CGSTAMT,TH_THStatus,TH_Type,Session,SubFirm,Firm) " +
                "values ('GS-',@No,@Date,@Date,@Inv,@Party,@PartyName,@Product,@Qty,@Amount,@Code,@Rate,@Taxable,@NonTax,@Tax,@Half,@HalfAmt,@Half,@HalfAmt,@Status,@Type,@Session,@Sub,@Firm)",
                "@No", "GS-" + no, "@Date", date, "@Inv", "INV" + no, "@Party", party, "@PartyName", party + " NAME", "@Product", product, "@Qty", qty,
                "@Amount", taxable + nontax, "@Code", taxcode, "@Rate", rate, "@Taxable", taxable, "@NonTax", nontax, "@Tax", tax,
                "@Half", half, "@HalfAmt", half == 0 ? 0 : tax / 2, "@Status", status, "@Type", type, "@Session", session ?? App.Session,
                "@Sub", sub, "@Firm", App.Organization);
        }

        static T Open<T>(T form, string sub, string month = "May", string year = "2026") where T : Form
        {
            // A new login window is built for each call, which also clears Messages and resets
            // Answer.
            App.Open(App.Login(), form);
            App.Get<ComboBox>(form, "cmbFIRM").Text = sub;
            App.Get<ComboBox>(form, "cmbMonth").Text = month;
            App.Get<ComboBox>(form, "cmbYear").Text = year;
            App.Click(form, "btnOK_Click");
            return form;
        }

        static string[][] Grid(Form form, string grid)
        {
            // Each cell is read as its FormattedValue text, so the assertions compare what the
            // grid displays.
            return App.Get<DataGridView>(form, grid).Rows.Cast<DataGridViewRow>()
                .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.FormattedValue)).ToArray()).ToArray();
        }

        // CGST % and SGST % (cells 7 and 9 of layout TWO) with two decimals: the database stand-in
        // casts 9.00 to '9' where SQL Server gives '9.00'
        static string[][] Rates(string[][] rows)
        {
            decimal d;
            // Rows of ten or fewer cells, such as the sheet's empty row 0 and short heading rows,
            // are skipped.
            foreach (string[] r in rows.Where(r => r.Length > 9))
                foreach (int i in new[] { 7, 9 })
                    if (decimal.TryParse(r[i], out d)) r[i] = d.ToString("0.00");
            return rows;
        }

        /// <summary>
        /// Each totals field must be declared double, since Get unboxes to double.
        /// </summary>
        static double[] Totals(Form form, params string[] fields) { return fields.Select(f => App.Get<double>(form, f)).ToArray(); }

        // EXPORT TO EXCEL, then the sheet's rows (1-based: sheet[7] is row 7); the CSV is deleted
        static string[][] Export(Form form)
        {
            // The Excel Application class records the path of the last CSV it wrote; a changed
            // path is taken as proof that this click exported.
            string before = Excel.Application.LastCsvPath;
            App.Click(form, "btnEXPORTTOEXCEL_Click");
            string path = Excel.Application.LastCsvPath;
            Assert.True(path != before, "no export: " + string.Join(" | ", App.Messages));
            string[] lines = File.ReadAllLines(path);
            File.Delete(path);
            // An empty row is put first so that an index equals the sheet's 1-based row; lines are
            // split on commas, so a cell holding a comma would span two entries.
            return new[] { new string[0] }.Concat(lines.Select(l => l.Split(','))).ToArray();
        }

        [Fact]
        public void SaleToExcelListsTheMonthsSaleBillsWithTotals()
        {
            string sub = "GST SALE", p1 = "GSTS1", p2 = "GSTS2";
            Party(p1, "27AAAAA1111A1Z5"); Party(p2, "27BBBBB2222B1Z5");
            // Bill 1 has a GST18 line on 1000 and a non-taxable line of 50, so its row reads 50,
            // 1000, 90, 90 and gross 50 + 1000 + 90 + 90 = 1230.
            Line("SALE", sub, 1, May5, p1, "GST18", 1000, 0);
            Line("SALE", sub, 1, May5, p1, "NT", 0, 50);
            Line("SALE", sub, 2, May20, p2, "GST12", 200, 0);
            // Bill 3 has status D, bill 4 falls in the next month and bill 5 is a purchase; none
            // reaches the grid, so only status C SALE lines of the chosen month count.
            Line("SALE", sub, 3, May20, p2, "GST18", 500, 0, status: "D");
            Line("SALE", sub, 4, new DateTime(2026, 6, 1), p2, "GST18", 500, 0);
            Line("PURCHASE", sub, 5, May5, p2, "GST18", 500, 0);
            GSTSALETOEXCEL form = Open(new GSTSALETOEXCEL(), sub);

            Assert.Equal(new[] {
                new[] { "1", "GSTS1 NAME", "27AAAAA1111A1Z5", "GS-1", "05/05/2026", "50.00", "1000.00", "90.00", "90.00", "1230.00" },
                new[] { "2", "GSTS2 NAME", "27BBBBB2222B1Z5", "GS-2", "20/05/2026", "0.00", "200.00", "12.00", "12.00", "224.00" } }, Grid(form, "dgvSALEREPORT"));
            // Totals worked: non-taxable 50, taxable 1000 + 200 = 1200, each half 90 + 12 = 102
            // and gross 1230 + 224 = 1454.
            Assert.Equal(new[] { 50, 1200, 102, 102, 1454.0 }, Totals(form, "totalnontax", "totaltax", "totalcgst", "totalsgst", "grosstotal"));

            string[][] sheet = Export(form);
            // Heading rows: row 2 holds the sub-firm, row 3 the report name and row 5 the month
            // line.
            Assert.Equal(new[] { sub, "SALES", "MONTH : May 2026" }, new[] { sheet[2][0], sheet[3][0], sheet[5][0] });
            Assert.Equal(new[] { "S.No", "Party Name", "GSTIN", "Invoice No.", "Date" }, sheet[7].Take(5));
            Assert.Equal(new[] { "1", "GSTS1 NAME", "27AAAAA1111A1Z5", "GS-1", "05/05/2026", "50.00", "1000.00", "90.00", "90.00", "1230.00" }, sheet[8]);
            Assert.Equal(new[] { "2", "GSTS2 NAME", "27BBBBB2222B1Z5", "GS-2", "20/05/2026", "0.00", "200.00", "12.00", "12.00", "224.00" }, sheet[9]);
            // The sheet's total row drops trailing zeros, unlike the grid cells.
            Assert.Equal(new[] { "TOTAL", "50", "1200", "102", "102", "1454" }, sheet[11].Skip(4));
            form.Close();
        }

        [Fact]
        public void PurchaseToExcelOneListsTheMonthsPurchaseBillsWithTotals()
        {
            string sub = "GST PUR ONE", p = "GSTO1";
            Party(p);
            Line("PURCHASE", sub, 1, May5, p, "GST18", 1000, 20);
            Line("PURCHASE", sub, 2, May20, p, "GST5", 100, 0);
            // Bill 3 with status D and the ASPURCHASE line sharing number 1 are both left out of
            // the register.
            Line("PURCHASE", sub, 3, May20, p, "GST18", 100, 0, status: "D");
            Line("ASPURCHASE", sub, 1, May5, p, "GST18", 1000, 20);
            GSTPURCHASETOEXCELONE form = Open(new GSTPURCHASETOEXCELONE(), sub);

            // The invoice column shows the supplier's inward invoice INVn; GST5 on 100 gives 2.50
            // each and gross 105.
            Assert.Equal(new[] {
                new[] { "1", "GSTO1 NAME", "27AAAAA0000A1Z5", "INV1", "05/05/2026", "20.00", "1000.00", "90.00", "90.00", "1200.00" },
                new[] { "2", "GSTO1 NAME", "27AAAAA0000A1Z5", "INV2", "20/05/2026", "0.00", "100.00", "2.50", "2.50", "105.00" } }, Grid(form, "dgvPURCHASEREPORT"));
            // Worked: taxable 1100, each half 90 + 2.5 = 92.5, gross 1200 + 105 = 1305.
            Assert.Equal(new[] { 20, 1100, 92.5, 92.5, 1305.0 }, Totals(form, "totalnontax", "totaltax", "totalcgst", "totalsgst", "grosstotal"));

            string[][] sheet = Export(form);
            Assert.Equal(new[] { sub, "PURCHASE", "MONTH : May 2026" }, new[] { sheet[2][0], sheet[3][0], sheet[5][0] });
            Assert.Equal("Supplier Invoice No.", sheet[7][3]);
            Assert.Equal(new[] { "1", "GSTO1 NAME", "27AAAAA0000A1Z5", "INV1", "05/05/2026", "20.00", "1000.00", "90.00", "90.00", "1200.00" }, sheet[8]);
            Assert.Equal(new[] { "TOTAL", "20", "1100", "92.5", "92.5", "1305" }, sheet[11].Skip(4));
            form.Close();
        }

        [Fact]
        public void PurchaseToExcelTwoSplitsCgstSgstAndIgst()
        {
            string sub = "GST PUR TWO", p = "GSTW1";
            Party(p);
            Line("PURCHASE", sub, 1, May5, p, "GST18", 1000, 50);
            Line("PURCHASE", sub, 2, May20, p, "IGST12", 100, 0);
            GSTPURCHASETOEXCELTWO form = Open(new GSTPURCHASETOEXCELTWO(), sub);

            // Layout TWO has fifteen cells, with rate and amount pairs for CGST, SGST and IGST,
            // then total GST and gross. The IGST12 line shows 12 in the IGST columns, 0.00 in CGST
            // and SGST, and rate cells that are empty or a single space.
            Assert.Equal(new[] {
                new[] { "1", "GSTW1 NAME", "27AAAAA0000A1Z5", "INV1", "05/05/2026", "50.00", "1000.00", "9.00", "90.00", "9.00", "90.00", " ", "0.00", "180.00", "1230.00" },
                new[] { "2", "GSTW1 NAME", "27AAAAA0000A1Z5", "INV2", "20/05/2026", "0.00", "100.00", "", "0.00", " ", "0.00", "12", "12.00", "12.00", "112.00" } }, Rates(Grid(form, "dgvPURCHASEREPORT")));
            // Worked: total GST 180 + 12 = 192 and gross 1230 + 112 = 1342.
            Assert.Equal(new[] { 50, 1100, 90, 90, 12, 192, 1342.0 }, Totals(form, "totalnontaxamt", "totaltaxamt", "totalcgst", "totalsgst", "totaligst", "totalgst", "grosstotal"));

            string[][] sheet = Export(form);
            Assert.Equal(new[] { sub, "GST INPUT TAX REPORT", "GSTIN - ", "MONTH : May 2026" }, new[] { sheet[2][0], sheet[3][0], sheet[4][0], sheet[5][0] });
            Assert.Equal(15, sheet[7].Length);
            // The export writes dates with dashes, unlike the grid's slashes.
            Assert.Equal(new[] { "1", "GSTW1 NAME", "27AAAAA0000A1Z5", "INV1", "05-05-2026", "50.00", "1000.00", "9.00", "90.00", "9.00", "90.00", " ", "0.00", "180.00", "1230.00" }, Rates(sheet)[8]);
            // The total row leaves each rate column empty and fills only the amounts.
            Assert.Equal(new[] { "TOTAL", "50", "1100", "", "90", "", "90", "", "12", "192", "1342" }, sheet[11].Skip(4));
            form.Close();
        }

        [Fact]
        public void PurchaseToExcelTwoPdfShowsTheSameRegisterInTheViewer()
        {
            string sub = "GST PUR PDF", p = "GSTF1";
            Party(p);
            Line("PURCHASE", sub, 1, May5, p, "GST18", 1000, 50);
            Line("PURCHASE", sub, 2, May20, p, "IGST12", 100, 0);
            GSTPURCHASETOEXCELTWO form = Open(new GSTPURCHASETOEXCELTWO(), sub);
            // with no month chosen it says so and opens no viewer
            string month = App.Get<ComboBox>(form, "cmbMonth").Text;
            // With the month cleared, the PDF button must show exactly one message and open no
            // viewer; the count is taken first so that viewers already open are not mistaken for a
            // new one.
            App.Get<ComboBox>(form, "cmbMonth").Text = "";
            int viewers = Application.OpenForms.OfType<GSTPURCHASEFORM>().Count();
            App.Click(form, "btnEXPORTTOPDF_Click");
            Assert.Equal(new[] { "PLEASE SELECT A VALID MONTH" }, App.Messages);
            Assert.Equal(viewers, Application.OpenForms.OfType<GSTPURCHASEFORM>().Count());
            App.Get<ComboBox>(form, "cmbMonth").Text = month;
            App.Click(form, "btnEXPORTTOPDF_Click");

            // Last() takes the viewer opened by this click.
            GSTPURCHASEFORM viewer = Application.OpenForms.OfType<GSTPURCHASEFORM>().Last();
            ReportDocument doc = (ReportDocument)App.Get<CrystalReportViewer>(viewer, "crystalReportViewer1").ReportSource;
            Assert.True(doc != null, "no report: " + string.Join(" | ", App.Messages));
            // The report's first data table holds the bills in invoice order, with the same gross
            // totals as the grid.
            Assert.Equal(new[] { "INV1", "INV2" }, doc.DataSourceTables[0].Rows.Cast<System.Data.DataRow>().Select(r => r["TH_InwardInvoiceNo"].ToString()));
            Assert.Equal(new[] { 1230m, 112m }, doc.DataSourceTables[0].Rows.Cast<System.Data.DataRow>().Select(r => Convert.ToDecimal(r["TH_GROSSTOTAL"])));
            Assert.Equal("GST INPUT TAX REPORT - MONTH : May 2026", doc.ParameterValues["HEADER"]);
            Assert.Equal(sub, doc.ParameterValues["SUBFIRM"]);
            viewer.Close();
            form.Close();
        }

        [Fact]
        public void SessionPurchaseToExcelListsTheWholeSession()
        {
            string sub = "GST PUR SESSION", p = "GSTN1";
            Party(p);
            Line("PURCHASE", sub, 1, May5, p, "GST18", 1000, 0);
            Line("PURCHASE", sub, 2, new DateTime(2027, 2, 10), p, "GST18", 100, 0);
            // The line in the following year carries the active session and is listed; this line
            // carries another session and is not.
            Line("PURCHASE", sub, 3, new DateTime(2026, 2, 10), p, "GST18", 100, 0, session: "2025-2026");
            GSTSESSIONPURCHASETOEXCEL form = App.Open(App.Login(), new GSTSESSIONPURCHASETOEXCEL());
            // The session screen hides the month choice and covers the whole session.
            Assert.False(App.Get<ComboBox>(form, "cmbMonth").Visible);
            App.Get<ComboBox>(form, "cmbFIRM").Text = sub;
            App.Click(form, "btnOK_Click");

            Assert.Equal(new[] { "INV1", "INV2" }, Grid(form, "dgvPURCHASEREPORT").Select(r => r[3]));
            // Worked: 1000 + 180 = 1180 plus 100 + 18 = 118 gives 1298.
            Assert.Equal(1298.0, App.Get<double>(form, "grosstotal"));
            string[][] sheet = Export(form);
            Assert.Equal("SESSION : " + App.Session, sheet[5][0]);
            Assert.Equal(new[] { "INV1", "INV2" }, new[] { sheet[8][3], sheet[9][3] });
            Assert.Equal("1298", sheet[11][9]);
            form.Close();
        }

        [Fact]
        public void EmptyMonthLeavesTheGridEmptyAndExportsNothing()
        {
            string before = Excel.Application.LastCsvPath;
            // No rows exist for this month, so the grid stays empty, the total stays 0 and the
            // export button writes no CSV and shows no box.
            GSTPURCHASETOEXCELONE form = Open(new GSTPURCHASETOEXCELONE(), "GST EMPTY", "August");
            Assert.Empty(Grid(form, "dgvPURCHASEREPORT"));
            Assert.Equal(0.0, App.Get<double>(form, "grosstotal"));
            App.Click(form, "btnEXPORTTOEXCEL_Click");
            Assert.Equal(before, Excel.Application.LastCsvPath);
            Assert.Empty(App.Messages);
            form.Close();
        }

        [Theory]
        [InlineData("GSTPURCHASETOEXCELONE", typeof(GSTPURCHASETOEXCELONE))]
        [InlineData("GSTPURCHASETOEXCELTWO", typeof(GSTPURCHASETOEXCELTWO))]
        public void PurchaseMenuOpensTheLayoutOfTheDefaultForm(string formname, Type layout)
        {
            // The FormName stored for this FormType decides which layout the menu item opens.
            App.Exec("update TELRONO_DEFAULTFORM set FormName=@Name where FormType='GST PURCHASE TO EXCEL'", "@Name", formname);
            try
            {
                LOGIN login = App.Login();
                App.Call(login, "gSTPURCHASETOEXCELToolStripMenuItem_Click");
                // The newest form owned by this login window is the one the menu opened.
                Form form = Application.OpenForms.Cast<Form>().Last(f => f.Owner == login);
                Assert.Equal(layout, form.GetType());
                form.Close();
            }
            finally
            {
                // The finally sets FormName back to GSTPURCHASETOEXCELONE whether or not the
                // assertions pass, so later tests see that layout.
                App.Exec("update TELRONO_DEFAULTFORM set FormName='GSTPURCHASETOEXCELONE' where FormType='GST PURCHASE TO EXCEL'");
            }
        }

        [Fact]
        public void PurchaseToExcelTwoSupplierLookupLimitsTheRegisterToThatSupplier()
        {
            string sub = "GST PUR SUPPLIER", p1 = "GSTLA1", p2 = "GSTLB1";
            Party(p1); Party(p2);
            Line("PURCHASE", sub, 1, May5, p1, "GST18", 1000, 0);
            Line("PURCHASE", sub, 2, May5, p2, "GST18", 100, 0);
            GSTPURCHASETOEXCELTWO form = App.Open(App.Login(), new GSTPURCHASETOEXCELTWO());
            TextBox id = App.Get<TextBox>(form, "txtSUPPLIERID");
            id.Text = "GSTLB";
            // Key-up with the partial id "GSTLB" shows the supplier list; Enter then takes the
            // match and fills both the id and the name.
            App.Call(form, "txtSUPPLIERID_KeyUp", id, new KeyEventArgs(Keys.B));
            Assert.True(App.Get<DataGridView>(form, "dgvSupplierList").Visible);
            App.Call(form, "txtSUPPLIERID_KeyDown", id, new KeyEventArgs(Keys.Enter));
            Assert.Equal(new[] { p2, p2 + " NAME" }, new[] { id.Text, App.Get<TextBox>(form, "txtSUPPLIERNAME").Text });
            // Shift+Tab out of the box hides the list, not the box
            App.Call(form, "txtSUPPLIERID_KeyUp", id, new KeyEventArgs(Keys.B));
            // Shift+Tab reaches the handler as a PreviewKeyDown on the id box.
            App.Call(form, "txtSUPPLIERID_PreviewKeyDown", id, new PreviewKeyDownEventArgs(Keys.Shift | Keys.Tab));
            Assert.Equal(new[] { true, false }, new[] { id.Visible, App.Get<DataGridView>(form, "dgvSupplierList").Visible });

            App.Get<ComboBox>(form, "cmbFIRM").Text = sub;
            App.Get<ComboBox>(form, "cmbMonth").Text = "May";
            App.Get<ComboBox>(form, "cmbYear").Text = "2026";
            App.Click(form, "btnOK_Click");
            // With a supplier chosen, OK lists only that supplier's bill.
            Assert.Equal(new[] { "INV2" }, Grid(form, "dgvPURCHASEREPORT").Select(r => r[3]));
            form.Close();
        }

        [Theory]
        [InlineData("", new[] { "GSTPA1 NAME|ITEM A|5.00|500.00", "GSTPA1 NAME|ITEM B|1.00|50.00", "GSTPB1 NAME|ITEM A|2.00|20.00" })]
        [InlineData("GSTPB1", new[] { "GSTPB1 NAME|ITEM A|2.00|20.00" })]
        public void PartyProductPurchaseSumsEachSuppliersProducts(string supplier, string[] rows)
        {
            string sub = "GST PARTY PRODUCT" + supplier, a = "GSTPA1", b = "GSTPB1";
            // Both theory cases use the same party ids, so the parties are inserted only when
            // missing; the sub-firm name takes the supplier so each case has its own lines.
            if (App.Scalar("select PartyId from PCSNP_PARTYMASTER where PartyId=@Id", "@Id", a) == null) { Party(a); Party(b); }
            // For supplier A, ITEM A sums bills 1 and 2 to quantity 2 + 3 = 5 and amount 200 + 300
            // = 500. Bill 3 (status D), bill 4 (after dateTO) and the ASPURCHASE line are left
            // out.
            Line("PURCHASE", sub, 1, May5, a, "NT", 0, 200, product: "ITEM A", qty: 2);
            Line("PURCHASE", sub, 1, May5, a, "NT", 0, 50, product: "ITEM B", qty: 1);
            Line("PURCHASE", sub, 2, May20, a, "NT", 0, 300, product: "ITEM A", qty: 3);
            Line("PURCHASE", sub, 3, May20, a, "NT", 0, 900, product: "ITEM A", qty: 9, status: "D");
            Line("PURCHASE", sub, 4, new DateTime(2026, 5, 25), a, "NT", 0, 900, product: "ITEM A", qty: 9);
            Line("ASPURCHASE", sub, 1, May5, a, "NT", 0, 250, product: "");
            Line("PURCHASE", sub, 5, May20, b, "NT", 0, 20, product: "ITEM A", qty: 2);
            PARTYPRODUCTPURCHASEREPORT form = App.Open(App.Login(), new PARTYPRODUCTPURCHASEREPORT());
            App.Get<ComboBox>(form, "cmbFIRM").Text = sub;
            // With an empty supplier the combo is left as it is and every supplier's rows are
            // listed.
            if (supplier != "") App.Get<ComboBox>(form, "cmbSUPPLIER").SelectedValue = supplier;
            App.Get<DateTimePicker>(form, "dateFROM").Value = May5;
            App.Get<DateTimePicker>(form, "dateTO").Value = May20;
            App.Click(form, "btnOK_Click");
            // Each grid row is joined with "|" into party, product, quantity and amount, grouped
            // by supplier and then by product.
            Assert.Equal(rows, Grid(form, "dgvREPORT").Select(r => string.Join("|", r)));
            form.Close();
        }
    }
}
