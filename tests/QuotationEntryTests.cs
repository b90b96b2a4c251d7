/*
 * Drives the quotation entry form through the same handlers a user triggers, then checks both the
 * form's boxes and the PCSNP_TRIPHISTORY rows it writes. The constructor builds a customer and two
 * products for each test object from a unique tag, so no lookup here can match another test's
 * rows. PickCustomer and AddItem fire the KeyUp handler and then the KeyDown Enter handler, and
 * PickQuotation switches the form to modify and selects a row in the SEARCHFORM list. Tests that
 * need a saved quotation call SaveQuotation first and only then reopen it with PickQuotation, so
 * that order of calls matters.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using Xunit;

namespace SALEPURCHASEMINIAPPLICATION.Tests
{
    // Quotation entry (QUOTATIONENTRY) as LOGIN opens it, its print (REPORT.QUOTATIONPRINTFORM), its help lists
    // (SEARCHFORM), the customer's last-sale-price profile (ITEMBLSP) and ledger.
    public class QuotationEntryTests
    {
        /// <summary>
        /// Counts the test instances made in this class; with the time in the tag it keeps apart
        /// two instances created in the same millisecond.
        /// </summary>
        static int seq;
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own tag, for example
        /// QE143015123-4, and every id and name below is derived from it.
        /// </summary>
        readonly string tag = "QE" + DateTime.Now.ToString("HHmmssfff") + "-" + (++seq);

        // a customer and two particulars of this test: GST18 rate 100 with 10% discount, NT rate 50
        string Customer { get { return tag + "C"; } }
        /// <summary>
        /// Both product names begin with the tag, which is what tells this test's products apart
        /// from those of other tests in the shared tables.
        /// </summary>
        string Item1 { get { return tag + " PEN"; } }
        string Item2 { get { return tag + " BOOK"; } }

        /// <summary>
        /// Inserts the customer as an active SUNDRY DEBTORS party and adds the two products; the
        /// expected totals in the tests are worked out from these values.
        /// </summary>
        public QuotationEntryTests()
        {
            App.Exec("insert into PCSNP_PARTYMASTER (PartyId,PartyName,City,GroupType,PartyForm,Status) values (@id,@name,'PUNE','SUNDRY DEBTORS','PartyMaster','Active')",
                "@id", Customer, "@name", tag + " TRADERS");
            // PEN has tax code GST18, sale rate 100, purchase rate 80, a 10% discount, unit NOS
            // and HSN 9608.
            App.Exec("insert into PCSNP_PRODUCTMASTER (PRODUCTNAME,HSN,UOM,PURTAX,TAX,MRP,PURRATE,SALERATE,DISCPER,QOH,TYPE) values (@n,'9608','NOS','GST18','GST18',120,80,100,10,5,'GOODS')", "@n", Item1);
            // BOOK has tax code NT with no discount, sale rate 50 and unit KG, so its amount goes
            // into the non-taxable total.
            App.Exec("insert into PCSNP_PRODUCTMASTER (PRODUCTNAME,HSN,UOM,PURTAX,TAX,MRP,PURRATE,SALERATE,DISCPER,QOH,TYPE) values (@n,'4901','KG','NT','NT',60,40,50,0,5,'GOODS')", "@n", Item2);
        }

        /// <summary>
        /// Short form of App.Get, which reads a named control or field of a form as type T.
        /// </summary>
        static T C<T>(object form, string name) { return App.Get<T>(form, name); }

        /// <summary>
        /// Logs in and opens a fresh quotation entry from that login, handing the LOGIN back
        /// through the out parameter.
        /// </summary>
        static QUOTATIONENTRY Open(out LOGIN login)
        {
            login = App.Login();
            return App.Open(login, new QUOTATIONENTRY());
        }

        /// <summary>
        /// DoEvents lets the click that opened the form finish showing it, and Last then takes the
        /// most recent matching entry in Application.OpenForms.
        /// </summary>
        static T OpenForm<T>() where T : Form
        {
            Application.DoEvents();
            return Application.OpenForms.OfType<T>().Last();
        }

        // customer and particulars are picked as the keyboard does: type, the list appears, Enter takes the first
        // row; Enter on the amount box makes the line
        void PickCustomer(QUOTATIONENTRY f)
        {
            C<TextBox>(f, "txtCUSTOMERID").Text = Customer;
            App.Call(f, "txtCUSTOMERID_KeyUp", null, new KeyEventArgs(Keys.C));
            // After the Enter the form holds the party's name and group, which SaveQuotation and
            // the ledger test rely on.
            App.Call(f, "txtCUSTOMERID_KeyDown", null, new KeyEventArgs(Keys.Enter));
        }

        /// <summary>
        /// Fills one line: the product is picked the same way as the customer, then the quantity is
        /// set, then Enter in txtAMOUNT adds the line to dgvITEM and empties txtPARTICULAR, as the
        /// first test asserts.
        /// </summary>
        static void AddItem(QUOTATIONENTRY f, string name, string qty)
        {
            C<TextBox>(f, "txtPARTICULAR").Text = name;
            App.Call(f, "txtPARTICULAR_KeyUp", null, new KeyEventArgs(Keys.N));
            App.Call(f, "txtPARTICULAR_KeyDown", null, new KeyEventArgs(Keys.Enter));
            C<TextBox>(f, "txtQUANTITY").Text = qty;
            // App.Key sends the Enter to the amount box itself rather than calling a named
            // handler.
            App.Key(f, C<TextBox>(f, "txtAMOUNT"), Keys.Enter);
        }

        // a new quotation of two lines (2 x PEN, 3 x BOOK) saved through SAVE; returns its number
        string SaveQuotation(QUOTATIONENTRY f)
        {
            PickCustomer(f);
            C<TextBox>(f, "txtREMARK").Text = "FIRST";
            AddItem(f, Item1, "2");
            AddItem(f, Item2, "3");
            // No is the answer App gives to the question SAVE asks; it is set back to Yes straight
            // after, so later prompts in the test get Yes.
            App.Answer = DialogResult.No;
            App.Click(f, "btnSAVE_Click");
            App.Answer = DialogResult.Yes;
            // The highest quotation number for this test's customer is the one just saved, because
            // only this test writes rows for that customer id.
            return App.Scalar("select max(TH_No) from PCSNP_TRIPHISTORY where TH_BillToId=@id and TH_Type='QUOTATION'", "@id", Customer);
        }

        static DataTable Lines(string no)
        {
            // Returns every row of one quotation number with type QUOTATION, in line order; rows
            // of other types that share the number are left out.
            return App.Rows("select * from PCSNP_TRIPHISTORY where TH_No=@no and TH_Type='QUOTATION' order by TH_SNO", "@no", no);
        }

        // the quotation picked from the quotation list of F1 / the help button, as in modify
        static void PickQuotation(QUOTATIONENTRY f, string no)
        {
            // Modify has to be checked before the help button is clicked, so that the list offers
            // saved quotations.
            C<RadioButton>(f, "rbtnMODIFY").Checked = true;
            App.Click(f, "pbREFHELP_Click");
            SEARCHFORM search = OpenForm<SEARCHFORM>();
            DataGridView list = C<DataGridView>(search, "dgvSEARCH");
            // Finds the row whose TH_No is the given number and makes its first cell current;
            // First throws if the number is not in the list.
            list.CurrentCell = list.Rows.Cast<DataGridViewRow>().First(r => r.Cells["TH_No"].Value.ToString() == no).Cells[0];
            // PICK carries the current row back into the quotation form, which then holds that
            // quotation's header and lines.
            search.PICK();
        }

        [Fact]
        public void NewQuotationIsSavedWithItsLinesAndTax()
        {
            LOGIN login;
            QUOTATIONENTRY f = Open(out login);
            // The number is read before anything is entered because the form shows it on opening;
            // the save is expected to keep this same number.
            string shown = C<TextBox>(f, "txtREFERENCENO").Text;
            // Numbers are the Q- prefix followed by an integer, which the final checks parse to
            // work out the next number.
            Assert.StartsWith("Q-", shown);
            Assert.Equal("QUOTATION ENTRY->" + App.Organization, f.Text);

            PickCustomer(f);
            AddItem(f, Item1, "2");
            AddItem(f, Item2, "3");
            // 2 x 100 less 10% = 180 taxable with 9% SGST and 9% CGST; 3 x 50 = 150 not taxable
            Assert.Equal(2, C<DataGridView>(f, "dgvITEM").Rows.Count);
            Assert.Equal("", C<TextBox>(f, "txtPARTICULAR").Text);
            Assert.Equal("180.00", C<TextBox>(f, "txtTAXAMT").Text);
            Assert.Equal("150.00", C<TextBox>(f, "txtNONTAXAMT").Text);
            Assert.Equal("16.20", C<TextBox>(f, "txtSGST").Text);
            Assert.Equal("16.20", C<TextBox>(f, "txtCGST").Text);
            // Gross is 180 + 16.20 + 16.20 + 150 = 362.40.
            Assert.Equal("362.40", C<TextBox>(f, "txtGROSSAMOUNT").Text);
            C<TextBox>(f, "txtREMARK").Text = "FIRST";
            App.Answer = DialogResult.No;
            App.Click(f, "btnSAVE_Click");
            App.Answer = DialogResult.Yes;

            Assert.Contains("QUOTATION ENTRY SAVED SUCCESSFULLY", App.Messages);
            // Reading the lines by the number shown at the start proves that the save kept that
            // number.
            DataTable rows = App.Rows("select * from PCSNP_TRIPHISTORY where TH_No=@no and TH_Type='QUOTATION' order by TH_SNO", "@no", shown);
            Assert.Equal(2, rows.Rows.Count);
            DataRow pen = rows.Rows[0], book = rows.Rows[1];
            Assert.Equal(Item1, pen["TH_PARTICULAR"]);
            Assert.Equal(2m, pen["TH_QUANTITY"]);
            Assert.Equal("GST18", pen["TH_TAXCODE"]);
            // TH_DISCAMT of 20 is 10% of 2 x 100, and TH_TAX of 32.4 is the two 16.2 halves
            // together.
            Assert.Equal(20m, pen["TH_DISCAMT"]);
            Assert.Equal(180m, pen["TH_TAXAMT"]);
            Assert.Equal(32.4m, pen["TH_TAX"]);
            Assert.Equal(16.2m, pen["TH_SGSTAMT"]);
            Assert.Equal("NOS", pen["TH_UOM"]);
            Assert.Equal(Item2, book["TH_PARTICULAR"]);
            Assert.Equal(150m, book["TH_NONTAXAMT"]);
            Assert.Equal("KG", book["TH_UOM"]);
            Assert.Equal("Q-", pen["TH_Prefix"]);
            Assert.Equal(tag + " TRADERS", pen["TH_BillToName"]);
            Assert.Equal("SUNDRY DEBTORS", pen["TH_PType"]);
            Assert.Equal("FIRST", pen["TH_Remark"]);
            // C is the status of a live entry; delete turns it into D, as the delete test checks.
            Assert.Equal("C", pen["TH_THStatus"]);
            // OWNER is the user id stored for the login that App.Login makes.
            Assert.Equal("OWNER", pen["TH_Uid"]);
            Assert.Equal(App.SubFirm, pen["SubFirm"]);
            Assert.Equal(App.Session, pen["Session"]);
            // the form is ready for the next quotation, whose number follows
            Assert.Equal(0, C<DataGridView>(f, "dgvITEM").Rows.Count);
            // After a save the form shows the next number, one higher; for example, saving Q-41
            // leaves Q-42 on the form.
            Assert.Equal("Q-" + (int.Parse(shown.Substring(2)) + 1), C<TextBox>(f, "txtREFERENCENO").Text);
            f.Close();
        }

        [Fact]
        public void ModifyReplacesTheLinesOfTheQuotationPickedFromTheList()
        {
            LOGIN login;
            QUOTATIONENTRY f = Open(out login);
            // SaveQuotation stores PEN x2 and then BOOK x3 with the remark FIRST.
            string no = SaveQuotation(f);

            PickQuotation(f, no);
            DataGridView grid = C<DataGridView>(f, "dgvITEM");
            Assert.Equal(no, C<TextBox>(f, "txtREFERENCENO").Text);
            Assert.Equal(Customer, C<TextBox>(f, "txtCUSTOMERID").Text);
            Assert.Equal("FIRST", C<TextBox>(f, "txtREMARK").Text);
            Assert.Equal(2, grid.Rows.Count);
            Assert.Equal("362.40", C<TextBox>(f, "txtGROSSAMOUNT").Text);
            // A content click on column 0 of row 0 removes the PEN line, leaving BOOK as the only
            // line in the grid.
            App.Call(f, "dgvITEM_CellContentClick", null, new DataGridViewCellEventArgs(0, 0));
            // Adding PEN again with quantity 4 gives 4 x 100 = 400, less 10%, so 360 taxable.
            AddItem(f, Item1, "4");
            // Column 1 holds the serial numbers, which are renumbered after the removal so that
            // BOOK is 1 and the new PEN is 2.
            Assert.Equal(new[] { "1", "2" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].FormattedValue.ToString()).ToArray());
            C<TextBox>(f, "txtREMARK").Text = "CHANGED";
            App.Answer = DialogResult.No;
            App.Click(f, "btnSAVE_Click");

            Assert.Contains("QUOTATION ENTRY UPDATED SUCCESSFULLY", App.Messages);
            // Modify rewrote the lines rather than adding to them: there are two rows, ordered by
            // the new serials.
            DataTable rows = Lines(no);
            Assert.Equal(2, rows.Rows.Count);
            Assert.Equal(Item2, rows.Rows[0]["TH_PARTICULAR"]);
            Assert.Equal(Item1, rows.Rows[1]["TH_PARTICULAR"]);
            Assert.Equal(4m, rows.Rows[1]["TH_QUANTITY"]);
            Assert.Equal(360m, rows.Rows[1]["TH_TAXAMT"]);
            // The new remark is stored on the rows, and the Q- prefix is kept on the rewritten
            // lines.
            Assert.Equal("CHANGED", rows.Rows[0]["TH_Remark"]);
            Assert.Equal("Q-", rows.Rows[1]["TH_Prefix"]);
            f.Close();
        }

        [Fact]
        public void DeleteMarksOnlyTheQuotationDeleted()
        {
            LOGIN login;
            QUOTATIONENTRY f = Open(out login);
            string no = SaveQuotation(f);
            // a sale bill that happens to carry the same number stays as it is
            App.Exec("insert into PCSNP_TRIPHISTORY (TH_No,TH_Type,TH_THStatus,TH_BillToId,Session,SubFirm,Firm) values (@no,'SALE','C',@id,@s,@sf,@f)",
                "@no", no, "@id", Customer, "@s", App.Session, "@sf", App.SubFirm, "@f", App.Organization);

            PickQuotation(f, no);
            // Delete acts on the quotation that PickQuotation loaded.
            App.Click(f, "btnDELETE_Click");

            Assert.Contains("QUOTATION ENTRY DELETED SUCCESSFULLY", App.Messages);
            // Every line of the quotation stays in the table with status D instead of being
            // removed, and TH_CUid holds OWNER afterwards.
            Assert.All(Lines(no).Rows.Cast<DataRow>(), r => Assert.Equal("D", r["TH_THStatus"]));
            Assert.Equal("OWNER", Lines(no).Rows[0]["TH_CUid"]);
            Assert.Equal("C", App.Scalar("select TH_THStatus from PCSNP_TRIPHISTORY where TH_No=@no and TH_Type='SALE' and TH_BillToId=@id", "@no", no, "@id", Customer));
            // The grid is empty after the delete.
            Assert.Equal(0, C<DataGridView>(f, "dgvITEM").Rows.Count);
            f.Close();
        }

        [Fact]
        public void PreviewShowsTheQuotationLinesAndTheFirmDetails()
        {
            // Gives the sub-firm a phone number only when it has none, so that PHONENO has a value
            // to compare; a number that is already set is left as it is.
            App.Exec("update PCSNP_FIRM set Phone_No='020-5550100' where Organization_Name=@f and isnull(Phone_No,'')=''", "@f", App.SubFirm);
            LOGIN login;
            QUOTATIONENTRY f = Open(out login);
            string no = SaveQuotation(f);
            PickQuotation(f, no);

            // Preview opens the print form with a Crystal viewer, and the viewer's ReportSource is
            // the loaded ReportDocument.
            App.Click(f, "pbSHOW_Click");
            Form print = OpenForm<REPORT.QUOTATIONPRINTFORM>();
            ReportDocument rd = (ReportDocument)C<CrystalReportViewer>(print, "crystalReportViewer1").ReportSource;

            Assert.EndsWith("QUOTATION.rpt", rd.FileName);
            // SUBFIRM comes from the login's sub-firm, and PHONENO comes from that sub-firm's
            // PCSNP_FIRM row.
            Assert.Equal(App.SubFirm, rd.ParameterValues["SUBFIRM"]);
            Assert.Equal(App.Scalar("select Phone_No from PCSNP_FIRM where Organization_Name=@f", "@f", App.SubFirm), rd.ParameterValues["PHONENO"]);
            DataTable t = rd.DataSourceTables[0];
            // The report's first data table holds the quotation's lines in their saved order, and
            // each line carries the party's name.
            Assert.Equal(new[] { Item1, Item2 }, t.Rows.Cast<DataRow>().Select(r => r["TH_PARTICULAR"].ToString()).ToArray());
            Assert.All(t.Rows.Cast<DataRow>(), r => Assert.Equal(tag + " TRADERS", r["PartyName"]));
            print.Close();
            f.Close();
        }

        [Fact]
        public void PrintSendsTheQuotationToThePrinter()
        {
            LOGIN login;
            QUOTATIONENTRY f = Open(out login);
            string no = SaveQuotation(f);
            PickQuotation(f, no);

            // In this run printing writes a text record to the console, which is captured here;
            // the finally puts the old writer back even if the click throws, so later output still
            // goes to the real console.
            TextWriter stdout = Console.Out;
            StringWriter printed = new StringWriter();
            Console.SetOut(printed);
            try { App.Click(f, "pbPRINT_Click"); }
            finally { Console.SetOut(stdout); }

            string text = printed.ToString();
            // The record names the print target, the report file, both products and the SUBFIRM
            // parameter.
            Assert.Contains("PRINT to", text);
            Assert.Contains("REPORT QUOTATION.rpt", text);
            Assert.Contains(Item1, text);
            Assert.Contains(Item2, text);
            Assert.Contains("SUBFIRM = " + App.SubFirm, text);
            f.Close();
        }

        [Fact]
        public void LastSalePriceProfileListsTheCustomersQuotedItems()
        {
            LOGIN login;
            QUOTATIONENTRY f = Open(out login);
            // The quotation saved first is what gives the customer its quoted items; the form is
            // empty again after the save, so the customer is picked a second time.
            SaveQuotation(f);
            PickCustomer(f);

            App.Click(f, "tsbBLP_Click");
            ITEMBLSP blsp = OpenForm<ITEMBLSP>();
            DataGridView lsp = C<DataGridView>(blsp, "dgvLSP");
            string[] items = lsp.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ItemName"].FormattedValue.ToString()).ToArray();

            Assert.Contains(Item1, items);
            Assert.Contains(Item2, items);
            // While the profile form is open the quotation form is disabled, and the profile's
            // close button enables it again.
            Assert.False(f.Enabled);
            App.Click(blsp, "btnCLOSE_Click");
            Assert.True(f.Enabled);
            f.Close();
        }

        [Fact]
        public void LedgerOpensWithTheCustomersRows()
        {
            // Opening debit of 500 for the customer, in the login's session and sub-firm.
            App.Exec("insert into TELRONO_POPNBAL (OpnPCode,OpnBalType,OpnDebit,OpnCredit,OpnActive,OpnSession,OpnSubFirm,OpnFirm) values (@id,'DR',500,0,'Active',@s,@sf,@f)",
                "@id", Customer, "@s", App.Session, "@sf", App.SubFirm, "@f", App.Organization);
            // A receipt of 200 dated today; its receipt number is the tag plus R, so the row can
            // be found again.
            App.Exec("insert into PCSNP_TRIPHISTORY (TH_ARReceiptNo,TH_Date,TH_Type,TH_THStatus,TH_BillToId,TH_CR,Session,SubFirm,Firm) values (@no,@d,'RECEIPT','C',@id,200,@s,@sf,@f)",
                "@no", tag + "R", "@d", DateTime.Today, "@id", Customer, "@s", App.Session, "@sf", App.SubFirm, "@f", App.Organization);
            LOGIN login;
            QUOTATIONENTRY f = Open(out login);
            PickCustomer(f);

            App.Click(f, "btnLEDGER_Click");
            Form ledger = OpenForm<REPORT.PARTYOUTSTANDINGLEDGERFORM>();
            ReportDocument rd = (ReportDocument)C<CrystalReportViewer>(ledger, "crystalReportViewer1").ReportSource;

            // The ledger's parameters are taken from the customer picked on the quotation form.
            Assert.Equal(Customer, rd.ParameterValues["PARTYCODE"]);
            Assert.Equal("SUNDRY DEBTORS", rd.ParameterValues["PARTYTYPE"]);
            Assert.Equal("500.00", rd.ParameterValues["OPNDRAMT"]);
            // Single fits because the receipt is the customer's only transaction, so the table has
            // exactly one row.
            DataRow receipt = rd.DataSourceTables[0].Rows.Cast<DataRow>().Single();
            Assert.Equal(tag + "R", receipt["TH_ARReceiptNo"]);
            // The balance of 300 is the 500 opening debit less the 200 credit.
            Assert.Equal(300m, receipt["BALANCE"]);
            ledger.Close();
            f.Close();
        }

        [Fact]
        public void HelpListsPickTheCustomerAndTheParticularAsTheKeyboardDoes()
        {
            LOGIN login;
            QUOTATIONENTRY f = Open(out login);

            // The customer help button opens the party list without anything typed.
            App.Click(f, "pbSUPPHELP_Click");
            SEARCHFORM search = OpenForm<SEARCHFORM>();
            DataGridView list = C<DataGridView>(search, "dgvSEARCH");
            // Picks this test's party from the list by its PartyId.
            list.CurrentCell = list.Rows.Cast<DataGridViewRow>().First(r => r.Cells["PartyId"].Value.ToString() == Customer).Cells[0];
            search.PICK();
            Assert.Equal(tag + " TRADERS", C<TextBox>(f, "txtCUSTOMERNAME").Text);
            // pvtype is a field that the pick fills with the party's group.
            Assert.Equal("SUNDRY DEBTORS", C<string>(f, "pvtype"));

            App.Click(f, "pbPRODUCTHELP_Click");
            search = OpenForm<SEARCHFORM>();
            list = C<DataGridView>(search, "dgvSEARCH");
            // Rows of the product list are matched by PRODUCTNAME.
            list.CurrentCell = list.Rows.Cast<DataGridViewRow>().First(r => r.Cells["PRODUCTNAME"].Value.ToString() == Item1).Cells[0];
            search.PICK();
            Assert.Equal(Item1, C<TextBox>(f, "txtPARTICULAR").Text);
            Assert.Equal("9608", C<TextBox>(f, "txtHSN").Text);
            Assert.Equal("GST18", C<ComboBox>(f, "cmbTAX").Text);
            // txtPURCOST shows 100.00, which is PEN's sale rate and not its purchase rate of 80.
            Assert.Equal("100.00", C<TextBox>(f, "txtPURCOST").Text);
            // particularuom is a field that holds the picked product's unit.
            Assert.Equal("NOS", C<string>(f, "particularuom"));
            f.Close();
        }

        [Fact]
        public void ClickOnTheRemoveColumnHeaderRemovesNoLine()
        {
            LOGIN login;
            QUOTATIONENTRY f = Open(out login);
            PickCustomer(f);
            AddItem(f, Item1, "2");

            // Row index -1 is the column header; the grid's one line must stay in place.
            App.Call(f, "dgvITEM_CellContentClick", null, new DataGridViewCellEventArgs(0, -1));

            Assert.Equal(1, C<DataGridView>(f, "dgvITEM").Rows.Count);
            f.Close();
        }
    }
}
