/*
 * Drives the order entry form end to end through App's helpers. Each test logs in, opens
 * ORDERENTRY and fills it the way the keyboard and help lists do. It then checks the rows written
 * to PCSNP_TRIPHISTORY, the form's totals, the Crystal report it builds, or LOGIN's pending-order
 * list. The constructor inserts a customer and two particulars whose names carry this instance's
 * tag, so lookups by customer or particular name find this test's rows in the shared database.
 * SaveOrder is the common path: PickCustomer and AddItem feed the form, btnSAVE_Click stores it,
 * and the order number is read back from the database.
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
    // Order entry (ORDERENTRY) as LOGIN opens it, its print (REPORT.ORDERPRINTFORM) and LOGIN's pending-order list.
    public class OrderEntryTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this static counter gives every instance
        /// its own number; joined to the millisecond time it keeps tags distinct even when two
        /// instances start in the same millisecond.
        /// </summary>
        static int seq;
        readonly string tag = "OE" + DateTime.Now.ToString("HHmmssfff") + "-" + (++seq);

        // a customer and two particulars of this test: GST18 rate 100 with 10% discount, NT rate 50
        string Customer { get { return tag + "C"; } }
        string Item1 { get { return tag + " PEN"; } }
        string Item2 { get { return tag + " BOOK"; } }

        /// <summary>
        /// Runs before every test, inserting one SUNDRY DEBTORS party and two GOODS products with
        /// QOH 5 each. PEN also gets PURRATE 80 and MRP 120 beside its SALERATE 100, and later
        /// checks show the form works from the 100.
        /// </summary>
        public OrderEntryTests()
        {
            App.Exec("insert into PCSNP_PARTYMASTER (PartyId,PartyName,City,GroupType,PartyForm,Status) values (@id,@name,'PUNE','SUNDRY DEBTORS','PartyMaster','Active')",
                "@id", Customer, "@name", tag + " TRADERS");
            App.Exec("insert into PCSNP_PRODUCTMASTER (PRODUCTNAME,HSN,UOM,PURTAX,TAX,MRP,PURRATE,SALERATE,DISCPER,QOH,TYPE) values (@n,'9608','NOS','GST18','GST18',120,80,100,10,5,'GOODS')", "@n", Item1);
            App.Exec("insert into PCSNP_PRODUCTMASTER (PRODUCTNAME,HSN,UOM,PURTAX,TAX,MRP,PURRATE,SALERATE,DISCPER,QOH,TYPE) values (@n,'4901','NOS','NT','NT',60,40,50,0,5,'GOODS')", "@n", Item2);
        }

        /// <summary>
        /// Short alias for App.Get, used throughout to reach a form's controls and fields by their
        /// names.
        /// </summary>
        static T C<T>(object form, string name) { return App.Get<T>(form, name); }

        /// <summary>
        /// The LOGIN is handed back as well because some tests pass its label13 or read its
        /// pending-order list.
        /// </summary>
        static ORDERENTRY Open(out LOGIN login)
        {
            login = App.Login();
            return App.Open(login, new ORDERENTRY());
        }

        // customer and particulars are picked as the keyboard does: type, the list appears, Enter takes the first row
        void PickCustomer(ORDERENTRY f)
        {
            C<TextBox>(f, "txtCUSTOMERID").Text = Customer;
            // The KeyUp carries an ordinary letter and the KeyDown carries Enter; both handlers
            // are called directly with a null sender.
            App.Call(f, "txtCUSTOMERID_KeyUp", null, new KeyEventArgs(Keys.C));
            App.Call(f, "txtCUSTOMERID_KeyDown", null, new KeyEventArgs(Keys.Enter));
        }

        static void AddItem(ORDERENTRY f, string name, string qty)
        {
            C<TextBox>(f, "txtPARTICULAR").Text = name;
            App.Call(f, "txtPARTICULAR_KeyUp", null, new KeyEventArgs(Keys.N));
            App.Call(f, "txtPARTICULAR_KeyDown", null, new KeyEventArgs(Keys.Enter));
            C<TextBox>(f, "txtQUANTITY").Text = qty;
            // Leaving the amount box is what puts the line into dgvITEM. If the particular is
            // already there at the same rate, its line is changed instead, as the totals test
            // shows.
            App.Call(f, "txtAMOUNT_Leave");
        }

        // a new order of two lines (2 x PEN, 3 x BOOK) saved through SAVE; returns its number
        string SaveOrder(ORDERENTRY f, string status = "P-Pending", string orderDate = "", string deliveryDate = "")
        {
            // Called twice on one form in the pending-list test. After the first save the form is
            // cleared for the next number, so the same steps start a second order.
            PickCustomer(f);
            AddItem(f, Item1, "2");
            AddItem(f, Item2, "3");
            C<ComboBox>(f, "cmbSTATUS").Text = status;
            C<MaskedTextBox>(f, "mtbOrderDate").Text = orderDate;
            C<MaskedTextBox>(f, "mtbDeliveryDate").Text = deliveryDate;
            // Only the save click runs with App.Answer set to No; it is set back to Yes so later
            // steps of the test meet that answer.
            App.Answer = DialogResult.No;
            App.Click(f, "btnSAVE_Click");
            App.Answer = DialogResult.Yes;
            // The number comes from the database rather than from txtREFERENCENO, because a
            // successful save clears the form and moves that box on to the next number.
            return App.Scalar("select max(TH_No) from PCSNP_TRIPHISTORY where TH_BillToId=@id and TH_Type='ORDER'", "@id", Customer);
        }

        // the row of the open help list (SEARCHFORM) whose column holds value is picked
        static void Pick(string column, string value)
        {
            // The help list opened by the preceding click is found as the newest open SEARCHFORM.
            SEARCHFORM search = OpenForm<SEARCHFORM>();
            DataGridView list = C<DataGridView>(search, "dgvSEARCH");
            // First throws if no row's column equals the value, failing the test at the pick.
            // Setting CurrentCell selects the row that PICK then takes.
            list.CurrentCell = list.Rows.Cast<DataGridViewRow>().First(r => r.Cells[column].Value.ToString() == value).Cells[0];
            search.PICK();
        }

        static DataTable Lines(string no)
        {
            // Only ORDER rows of that number are read, in line order, so Rows[0] is the first line
            // saved.
            return App.Rows("select * from PCSNP_TRIPHISTORY where TH_No=@no and TH_Type='ORDER' order by TH_SNO", "@no", no);
        }

        static T OpenForm<T>() where T : Form
        {
            // DoEvents lets a form that a click just opened finish showing before OpenForms is
            // searched. Last takes the newest form of the type and throws if none is open.
            Application.DoEvents();
            return Application.OpenForms.OfType<T>().Last();
        }

        [Fact]
        public void NewOrderIsSavedWithItsLines()
        {
            LOGIN login;
            ORDERENTRY f = Open(out login);
            // The number is read before saving so the test can check that the order is stored
            // under the number the form showed.
            string shown = C<TextBox>(f, "txtREFERENCENO").Text;
            Assert.StartsWith("O-", shown);

            string no = SaveOrder(f, "P-Pending", "01/05/2026", "");

            Assert.Equal(shown, no);
            Assert.Contains("ORDER ENTRY SAVED SUCCESSFULLY", App.Messages);
            DataTable rows = Lines(no);
            Assert.Equal(2, rows.Rows.Count);
            Assert.Equal(Item1, rows.Rows[0]["TH_PARTICULAR"]);
            Assert.Equal(2m, rows.Rows[0]["TH_QUANTITY"]);
            Assert.Equal(Item2, rows.Rows[1]["TH_PARTICULAR"]);
            // The first line carries the O- prefix, plus the party's name and group type as
            // inserted into PCSNP_PARTYMASTER by the constructor.
            Assert.Equal("O-", rows.Rows[0]["TH_Prefix"]);
            Assert.Equal(tag + " TRADERS", rows.Rows[0]["TH_BillToName"]);
            Assert.Equal("SUNDRY DEBTORS", rows.Rows[0]["TH_PType"]);
            Assert.Equal("OWNER", rows.Rows[0]["TH_Uid"]);
            Assert.Equal(App.SubFirm, rows.Rows[0]["SubFirm"]);
            // the form is ready for the next order, whose number follows
            Assert.Equal(0, C<DataGridView>(f, "dgvITEM").Rows.Count);
            // For example, a saved O-41 leaves O-42 in txtREFERENCENO. Substring(2) drops the O-
            // prefix before one is added.
            Assert.Equal("O-" + (int.Parse(no.Substring(2)) + 1), C<TextBox>(f, "txtREFERENCENO").Text);
            f.Close();
        }

        [Fact]
        public void ModifyReplacesTheLinesOfTheOrderPickedFromTheOrderList()
        {
            LOGIN login;
            ORDERENTRY f = Open(out login);
            string no = SaveOrder(f);

            // In modify mode the reference help lists saved orders, and picking one loads its
            // customer and lines into the form.
            C<RadioButton>(f, "rbtnMODIFY").Checked = true;
            App.Click(f, "pbREFHELP_Click");
            Pick("TH_No", no);

            DataGridView grid = C<DataGridView>(f, "dgvITEM");
            Assert.Equal(no, C<TextBox>(f, "txtREFERENCENO").Text);
            Assert.Equal(Customer, C<TextBox>(f, "txtCUSTOMERID").Text);
            Assert.Equal(2, grid.Rows.Count);
            // Column 0 is the remove column, and row index 1 removes the BOOK line. After PEN is
            // re-entered with 4, a single line remains.
            App.Call(f, "dgvITEM_CellContentClick", null, new DataGridViewCellEventArgs(0, 1));
            AddItem(f, Item1, "4");
            C<TextBox>(f, "txtREMARK").Text = "CHANGED";
            App.Answer = DialogResult.No;
            App.Click(f, "btnSAVE_Click");

            Assert.Contains("ORDER ENTRY UPDATED SUCCESSFULLY", App.Messages);
            DataTable rows = Lines(no);
            // The order's two earlier lines are replaced rather than kept beside the new one.
            Assert.Single(rows.Rows);
            Assert.Equal(Item1, rows.Rows[0]["TH_PARTICULAR"]);
            Assert.Equal(4m, rows.Rows[0]["TH_QUANTITY"]);
            Assert.Equal("CHANGED", rows.Rows[0]["TH_Remark"]);
            Assert.Equal("O-", rows.Rows[0]["TH_Prefix"]);
            f.Close();
        }

        [Fact]
        public void ModifyWithTheFirstLineRemovedSavesTheKeptAndTheAddedLine()
        {
            LOGIN login;
            ORDERENTRY f = Open(out login);
            string no = SaveOrder(f);
            C<RadioButton>(f, "rbtnMODIFY").Checked = true;
            App.Click(f, "pbREFHELP_Click");
            Pick("TH_No", no);

            // a click on the remove column's header removes nothing
            App.Call(f, "dgvITEM_CellContentClick", null, new DataGridViewCellEventArgs(0, -1));
            Assert.Equal(2, C<DataGridView>(f, "dgvITEM").Rows.Count);
            // Row 0 now removes PEN and leaves BOOK, so re-entering PEN adds it as a new line
            // after BOOK.
            App.Call(f, "dgvITEM_CellContentClick", null, new DataGridViewCellEventArgs(0, 0));
            AddItem(f, Item1, "4");
            App.Answer = DialogResult.No;
            App.Click(f, "btnSAVE_Click");

            DataTable rows = Lines(no);
            Assert.Equal(2, rows.Rows.Count);
            Assert.Equal(Item2, rows.Rows[0]["TH_PARTICULAR"]);
            Assert.Equal(3m, rows.Rows[0]["TH_QUANTITY"]);
            Assert.Equal("1", rows.Rows[0]["TH_SNO"].ToString());
            Assert.Equal(Item1, rows.Rows[1]["TH_PARTICULAR"]);
            Assert.Equal(4m, rows.Rows[1]["TH_QUANTITY"]);
            Assert.Equal("2", rows.Rows[1]["TH_SNO"].ToString());
            f.Close();
        }

        [Fact]
        public void DeleteMarksTheOrderDeleted()
        {
            LOGIN login;
            ORDERENTRY f = Open(out login);
            string no = SaveOrder(f);

            // Loads the saved order directly by number rather than through the help list.
            f.LoadExistingOrder(no, "ORDER", login.label13, App.SubFirm, App.Organization);
            App.Click(f, "btnDELETE_Click");

            Assert.Contains("ORDER ENTRY DELETED SUCCESSFULLY", App.Messages);
            // Delete keeps the rows and sets TH_THStatus to D on each line; TH_CUid records the
            // user.
            Assert.All(Lines(no).Rows.Cast<DataRow>(), r => Assert.Equal("D", r["TH_THStatus"]));
            Assert.Equal("OWNER", Lines(no).Rows[0]["TH_CUid"]);
            f.Close();
        }

        [Fact]
        public void PreviewShowsTheOrderLines()
        {
            LOGIN login;
            ORDERENTRY f = Open(out login);
            string no = SaveOrder(f);
            // Here the second argument is ORDERFORMAT, and the preview below is built from a file
            // ending in ORDERFORMAT.rpt.
            f.LoadExistingOrder(no, "ORDERFORMAT", login.label13, App.SubFirm, App.Organization);

            // The firm's phone number is saved, changed, and put back in finally, so the shared
            // PCSNP_FIRM row is restored even if the click throws. PHONENO still holds the changed
            // value after the restore, so the report read it during the click.
            string phone = App.Scalar("select Phone_No from PCSNP_FIRM where Organization_Name=@f", "@f", App.SubFirm);
            App.Exec("update PCSNP_FIRM set Phone_No=@p where Organization_Name=@f", "@p", "020-5550199", "@f", App.SubFirm);
            try { App.Click(f, "pbSHOW_Click"); }
            finally { App.Exec("update PCSNP_FIRM set Phone_No=@p where Organization_Name=@f", "@p", phone, "@f", App.SubFirm); }
            Form print = OpenForm<REPORT.ORDERPRINTFORM>();
            // The viewer's ReportSource is the ReportDocument the print form built, so its file,
            // parameters and data can be checked directly.
            ReportDocument rd = (ReportDocument)C<CrystalReportViewer>(print, "crystalReportViewer1").ReportSource;

            Assert.EndsWith("ORDERFORMAT.rpt", rd.FileName);
            Assert.Equal(App.SubFirm, rd.ParameterValues["SUBFIRM"]);
            Assert.Equal("020-5550199", rd.ParameterValues["PHONENO"]);
            DataTable t = rd.DataSourceTables[0];
            // The data table has one row per order line in saved order, and each row also carries
            // the party's name in PartyName.
            Assert.Equal(new[] { Item1, Item2 }, t.Rows.Cast<DataRow>().Select(r => r["TH_PARTICULAR"].ToString()).ToArray());
            Assert.All(t.Rows.Cast<DataRow>(), r => Assert.Equal(tag + " TRADERS", r["PartyName"]));
            print.Close();
            f.Close();
        }

        [Fact]
        public void PrintSendsTheOrderToThePrinter()
        {
            LOGIN login;
            ORDERENTRY f = Open(out login);
            string no = SaveOrder(f);
            f.LoadExistingOrder(no, "ORDERFORMAT", login.label13, App.SubFirm, App.Organization);

            // Console output is captured because the print path writes the report name and the
            // lines there. Console.Out is restored in finally so that a failing click does not
            // leave later output captured.
            System.IO.StringWriter printed = new System.IO.StringWriter();
            System.IO.TextWriter stdout = Console.Out;
            Console.SetOut(printed);
            try { App.Click(f, "pbPRINT_Click"); }
            finally { Console.SetOut(stdout); }

            Assert.Contains("REPORT ORDERFORMAT.rpt", printed.ToString());
            Assert.Contains(Item1, printed.ToString());
            Assert.Contains(Item2, printed.ToString());
            f.Close();
        }

        [Fact]
        public void HelpListsPickTheCustomerAndTheParticular()
        {
            LOGIN login;
            ORDERENTRY f = Open(out login);
            // Picking the customer from the help list fills the name box, and fills pvtype with
            // the GroupType inserted for the party.
            App.Click(f, "pbSUPPHELP_Click");
            Pick("PartyId", Customer);
            Assert.Equal(tag + " TRADERS", C<TextBox>(f, "txtCUSTOMERNAME").Text);
            Assert.Equal("SUNDRY DEBTORS", App.Get<string>(f, "pvtype"));

            App.Click(f, "pbPRODUCTHELP_Click");
            Pick("PRODUCTNAME", Item1);
            Assert.Equal(Item1, C<TextBox>(f, "txtPARTICULAR").Text);
            Assert.Equal("GST18", C<ComboBox>(f, "cmbTAX").Text);
            // 100 is the SALERATE inserted for PEN, not its PURRATE of 80, so on the order form
            // this box shows the sale rate.
            Assert.Equal(100.0, Convert.ToDouble(C<TextBox>(f, "txtPURCOST").Text));
            Assert.Equal("NOS", App.Get<string>(f, "particularuom"));
            f.Close();
        }

        [Fact]
        public void LastParticularsOfTheCustomerListTheOrderedItems()
        {
            LOGIN login;
            ORDERENTRY f = Open(out login);
            SaveOrder(f);
            PickCustomer(f);

            // With a customer picked, F3 on the form opens ITEMBLSP, listing the particulars of
            // that customer's saved order.
            App.Call(f, "ORDERENTRY_KeyDown", null, new KeyEventArgs(Keys.F3));
            ITEMBLSP lsp = OpenForm<ITEMBLSP>();
            DataGridView g = C<DataGridView>(lsp, "dgvLSP");
            // Names are sorted before comparing, so the grid's row order does not matter. BOOK
            // sorts before PEN because both names start with the same tag.
            Assert.Equal(new[] { Item2, Item1 }, g.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ItemName"].Value.ToString()).OrderBy(x => x).ToArray());
            lsp.Close();
            f.Close();
        }

        [Fact]
        public void LedgerOpensForTheCustomer()
        {
            LOGIN login;
            ORDERENTRY f = Open(out login);
            PickCustomer(f);
            App.Click(f, "btnLEDGER_Click");
            Assert.True(OpenForm<REPORT.PARTYOUTSTANDINGLEDGERFORM>().Visible);
            // App.Messages stays empty, so opening the ledger raised no message.
            Assert.Empty(App.Messages);
            OpenForm<REPORT.PARTYOUTSTANDINGLEDGERFORM>().Close();
            f.Close();
        }

        // the main window's list as btnLogin_Click sets it up when LOGIN read SHOWORDERLIST Y from the settings file
        static ListView PendingList(LOGIN login)
        {
            // The panels are switched here by hand because btnLogin_Click itself is not run. The
            // early return leaves the list unfilled when the setting is not Y.
            ListView lv = C<ListView>(login, "lvPendingOrders");
            C<Panel>(login, "panel1").Hide();
            C<Panel>(login, "panel2").Show();
            if (!App.Get<string>(login, "showorderlist").Equals("Y")) return lv;
            lv.Visible = true;
            App.Call(login, "SetupPendingOrderListView");
            App.Call(login, "SetListViewRowHeight");
            // The items are filled after the columns and row height are set. DoEvents then lets
            // the ListView lay them out, so the SubItem bounds that ClickCell reads are in place.
            login.LoadPendingOrders();
            Application.DoEvents();
            return lv;
        }

        static void ClickCell(LOGIN login, ListView lv, string no, int column)
        {
            // The click lands 5 pixels inside the chosen column's subitem and halfway down it, so
            // a lookup by position in the handler finds that row and column.
            ListViewItem item = lv.Items.Cast<ListViewItem>().First(i => i.Text == no);
            System.Drawing.Rectangle b = item.SubItems[column].Bounds;
            App.Call(login, "lvPendingOrders_MouseClick", lv, new MouseEventArgs(MouseButtons.Left, 1, b.X + 5, b.Y + b.Height / 2, 0));
        }

        [Fact]
        public void PendingListShowsPendingOrdersAndOpensAndViewsThem()
        {
            // Both settings are in force only inside the using block. SHOWORDERLIST shows the
            // list, and ORDERFORMAT names the report file, giving the ORDER.rpt checked below.
            using (new App.Settings("SHOWORDERLIST=Y", "ORDERFORMAT=ORDER"))
            {
                LOGIN login;
                ORDERENTRY f = Open(out login);
                string pending = SaveOrder(f, "P-Pending", "02/05/2026", "09/05/2026");
                // A completed order is saved beside the pending one so the test can check that
                // only pending orders are listed.
                string done = SaveOrder(f, "C-Completed");
                f.Close();

                ListView lv = PendingList(login);
                ListViewItem item = lv.Items.Cast<ListViewItem>().Single(i => i.Text == pending);
                Assert.DoesNotContain(lv.Items.Cast<ListViewItem>(), i => i.Text == done);
                Assert.Equal(tag + " TRADERS", item.SubItems[1].Text);
                // Columns 3 and 4 show the order date and the delivery date in the form they were
                // typed.
                Assert.Equal("02/05/2026", item.SubItems[3].Text);
                Assert.Equal("09/05/2026", item.SubItems[4].Text);

                // Column 6 opens the order in LOGIN's own oRDERENTRY field, already in modify
                // mode, with its lines and delivery date loaded.
                ClickCell(login, lv, pending, 6);
                ORDERENTRY opened = App.Get<ORDERENTRY>(login, "oRDERENTRY");
                Assert.True(opened.Visible);
                Assert.True(C<RadioButton>(opened, "rbtnMODIFY").Checked);
                Assert.Equal(pending, C<TextBox>(opened, "txtREFERENCENO").Text);
                Assert.Equal(2, C<DataGridView>(opened, "dgvITEM").Rows.Count);
                Assert.Equal("09/05/2026", C<MaskedTextBox>(opened, "mtbDeliveryDate").Text);

                // Column 5 previews the same order through ORDERPRINTFORM, with both of its lines.
                ClickCell(login, lv, pending, 5);
                Form print = OpenForm<REPORT.ORDERPRINTFORM>();
                ReportDocument rd = (ReportDocument)C<CrystalReportViewer>(print, "crystalReportViewer1").ReportSource;
                Assert.EndsWith("\\ORDER.rpt", rd.FileName);
                Assert.Equal(2, rd.DataSourceTables[0].Rows.Count);
                print.Close();

                // with SHOWORDERLIST Y a change in the order form refreshes the main window's list
                App.Click(opened, "btnDELETE_Click");
                // The deleted order is gone from lv without PendingList being called again.
                Assert.DoesNotContain(lv.Items.Cast<ListViewItem>(), i => i.Text == pending);
                opened.Close();

                // the list leaves the main window's connection closed, so a logout still gets through
                App.Set(login, "uid", "OWNER");
                App.Click(login, "btnLOGOUT_Click");
                Assert.True(C<Panel>(login, "panel1").Visible);
            }
        }

        /// <summary>
        /// The text of the status combo is stored as its first letter on every line.
        /// </summary>
        [Theory]
        [InlineData("P-Pending", "P")]
        [InlineData("C-Completed", "C")]
        public void StatusIsStoredAsItsLetter(string status, string stored)
        {
            LOGIN login;
            ORDERENTRY f = Open(out login);
            string no = SaveOrder(f, status);
            Assert.All(Lines(no).Rows.Cast<DataRow>(), r => Assert.Equal(stored, r["TH_THStatus"]));
            f.Close();
        }

        [Fact]
        public void DatesLeftEmptyAreStoredAsNullAndFullDatesAsDates()
        {
            LOGIN login;
            ORDERENTRY f = Open(out login);
            // An empty order date is stored as DBNull. The delivery date is read day first and
            // month second.
            string no = SaveOrder(f, "P-Pending", "", "15/06/2026");
            DataRow r = Lines(no).Rows[0];
            Assert.Equal(DBNull.Value, r["TH_INDATE"]);
            Assert.Equal(new DateTime(2026, 6, 15), r["TH_OUTDATE"]);
            f.Close();
        }

        [Fact]
        public void LinesCarryDiscountAndTaxAndTheTotalsAddThemUp()
        {
            LOGIN login;
            ORDERENTRY f = Open(out login);
            PickCustomer(f);
            AddItem(f, Item1, "2");
            AddItem(f, Item2, "3");

            // PEN: 2 x 100 = 200, 10% discount 20, GST18 on 180 = SGST 9% 16.20 + CGST 9% 16.20; BOOK: 150 not taxable
            DataGridViewRow pen = C<DataGridView>(f, "dgvITEM").Rows[0];
            // Cells 8, 9 and 14 hold the discount, the taxable amount and the line's tax. The
            // gross of 362.40 is 180 + 32.40 + 150, and the total quantity of 5 is 2 + 3.
            Assert.Equal(20.0, Convert.ToDouble(pen.Cells[8].Value));
            Assert.Equal(180.0, Convert.ToDouble(pen.Cells[9].Value));
            Assert.Equal(32.4, Convert.ToDouble(pen.Cells[14].Value));
            Assert.Equal("5", C<TextBox>(f, "txtTOTQTY").Text);
            Assert.Equal("180.00", C<TextBox>(f, "txtTAXAMT").Text);
            Assert.Equal("150.00", C<TextBox>(f, "txtNONTAXAMT").Text);
            Assert.Equal("16.20", C<TextBox>(f, "txtSGST").Text);
            Assert.Equal("16.20", C<TextBox>(f, "txtCGST").Text);
            Assert.Equal("362.40", C<TextBox>(f, "txtGROSSAMOUNT").Text);
            // entering the same particular again at the same rate changes its line instead of adding one
            AddItem(f, Item1, "1");
            Assert.Equal(2, C<DataGridView>(f, "dgvITEM").Rows.Count);
            Assert.Equal("256.20", C<TextBox>(f, "txtGROSSAMOUNT").Text);
            f.Close();
        }
    }
}
