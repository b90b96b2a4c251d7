/*
 * Runs the ledger, product, group and tax masters through save, pick, change and delete in a
 * session opened by App.Login. Results are read back from the PCSNP tables and through the screens
 * that use them: the sale entry's customer and product look-ups, the bank outstanding report, the
 * receipt voucher and the party group list. Every test instance writes names and ids that start
 * with its own tag, so its rows stay apart from those of other tests and runs, and the like tag%
 * cleanups reach only them. Every test checks App.Messages against the exact notices it expects.
 * The closing theory covers the empty-name and duplicate-name checks.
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
    // The ledger, product, group and tax masters as LOGIN opens them. Each row is saved, picked from the grid,
    // changed, deleted and read back by the screen that uses it; then the checks each master makes before it saves.
    public class MastersTests
    {
        /// <summary>
        /// Shared by all instances; xUnit builds a new instance for each test, so every test draws
        /// the next value.
        /// </summary>
        static int seq;
        /// <summary>
        /// Time of day to the millisecond plus the counter; the third instance created at
        /// 14:03:07.125 gets MA1403071253.
        /// </summary>
        readonly string tag = "MA" + DateTime.Now.ToString("HHmmssfff") + (++seq);
        /// <summary>
        /// The notices in the order one save, one update and one delete produce them; tests that do
        /// exactly those three steps compare App.Messages to this array.
        /// </summary>
        static readonly string[] SavedUpdatedDeleted = { "Record Saved Successfully", "Record Updated Successfully", "Record Deleted Successfully" };

        /// <summary>
        /// Forwards to App.Get; kept short because almost every step reads a control.
        /// </summary>
        static T C<T>(object form, string name) { return App.Get<T>(form, name); }

        /// <summary>
        /// Finds the first grid row whose cell in the column reads as the value and invokes the
        /// grid's CellClick handler for column 0 of that row, as a user's click would. First throws
        /// when no row matches, and a null cell throws at ToString; either way the test fails.
        /// </summary>
        static void Pick(Form f, string grid, string column, string value)
        {
            DataGridView g = C<DataGridView>(f, grid);
            DataGridViewRow row = g.Rows.Cast<DataGridViewRow>().First(r => r.Cells[column].Value.ToString() == value);
            App.Call(f, grid + "_CellClick", null, new DataGridViewCellEventArgs(0, row.Index));
        }

        /// <summary>
        /// Parses the scalar as an int, which fits the count(*) queries it is used with.
        /// </summary>
        static int Count(string sql, params object[] args) { return int.Parse(App.Scalar(sql, args)); }

        // a ledger master as LOGIN opens it: DATA before the owner is set and the form shown
        static T Ledger<T>(LOGIN login, T f) where T : PARTYMASTER
        {
            f.DATA("OWNER", "owner", "T");
            return App.Open(login, f);
        }

        static object[] Opening(string id)
        {
            // Reads the party's opening-balance row for the current session and organization.
            DataTable dt = App.Rows("select OpnBalType,OpnDebit,OpnCredit,OpnActive,OpnSubFirm from TELRONO_POPNBAL where OpnPCode=@i and OpnSession=@s and OpnFirm=@f",
                "@i", id, "@s", App.Session, "@f", App.Organization);
            // Exactly one row is required, so an update that added a second opening row instead of
            // changing the first fails here.
            Assert.Equal(1, dt.Rows.Count);
            return dt.Rows[0].ItemArray;
        }

        // the sale entry's customer look-up (SP_LEDGERKEYUP) for the typed text, taken with Enter
        static DataGridView Customer(SALEENTRY s, string text)
        {
            TextBox t = C<TextBox>(s, "txtCUSTOMERID");
            t.Text = text;
            App.Call(s, "txtCUSTOMERID_KeyUp", t, new KeyEventArgs(Keys.D1));
            App.Key(s, t, Keys.Enter);
            // The list grid is returned so a caller can check how many customers the look-up
            // offered.
            return C<DataGridView>(s, "dgvCustomerList");
        }

        // a bill line of the product through the sale entry's particular look-up
        static void Item(SALEENTRY s, string product, string qty)
        {
            TextBox t = C<TextBox>(s, "txtPARTICULAR");
            t.Text = product;
            App.Call(s, "txtPARTICULAR_KeyUp", t, new KeyEventArgs(Keys.D1));
            App.Key(s, t, Keys.Enter);
            C<TextBox>(s, "txtQUANTITY").Text = qty;
            // The amount box is emptied before Enter is pressed on it, so the gross total the
            // tests read comes from what the screen works out for the line.
            C<TextBox>(s, "txtAMOUNT").Text = "";
            App.Key(s, C<TextBox>(s, "txtAMOUNT"), Keys.Enter);
        }

        SALEENTRY SaleTo(LOGIN login)
        {
            // The customer is inserted directly as an active party whose id and name are both
            // tag+C, so the sale entry's look-up can find it.
            App.Exec("insert into PCSNP_PARTYMASTER(PartyId,PartyName,PartyForm,Status) values(@i,@i,'PartyMaster','Active')", "@i", tag + "C");
            SALEENTRY s = App.Open(login, new SALEENTRY());
            Customer(s, tag + "C");
            return s;
        }

        [Fact]
        public void PartyIsSavedChangedDeletedAndFoundByTheSaleEntry()
        {
            LOGIN login = App.Login();
            PARTYMASTER f = Ledger(login, new PARTYMASTER());
            // The form proposes the next party id before anything is typed; that id is read here
            // and used for all queries below.
            string id = C<TextBox>(f, "txtPARTYID").Text;
            C<TextBox>(f, "txtPARTYNAME").Text = tag;
            C<TextBox>(f, "txtCITY").Text = "PUNE";
            C<TextBox>(f, "txtGSTIN").Text = "27AAAAA0000A1Z5";
            C<ComboBox>(f, "cmbGROUP").Text = "SUNDRY DEBTORS";
            C<TextBox>(f, "txtOPENINGBAL").Text = "1500";
            C<ComboBox>(f, "cmbBALTYPE").Text = "CR";
            App.Click(f, "btnSave_Click");
            Assert.Equal(new object[] { tag, "PUNE", "27AAAAA0000A1Z5", "SUNDRY DEBTORS", "PartyMaster", "Active" },
                App.Rows("select PartyName,City,GSTIN,GroupType,PartyForm,Status from PCSNP_PARTYMASTER where PartyId=@i", "@i", id).Rows[0].ItemArray);
            // An opening of 1500 CR is stored as debit 0 and credit 1500, active, under the
            // current sub-firm.
            Assert.Equal(new object[] { "CR", 0m, 1500m, "Active", App.SubFirm }, Opening(id));
            // After a save the id box moves on by one, for example from 57 to 58.
            Assert.Equal((int.Parse(id) + 1).ToString(), C<TextBox>(f, "txtPARTYID").Text);

            SALEENTRY s = App.Open(login, new SALEENTRY());
            Customer(s, tag);
            Assert.Equal(id, C<TextBox>(s, "txtCUSTOMERID").Text);
            Assert.Equal(tag, C<TextBox>(s, "txtCUSTOMERNAME").Text);
            // The sale entry keeps the chosen party's group in its pvtype field.
            Assert.Equal("SUNDRY DEBTORS", App.Get<string>(s, "pvtype"));

            Pick(f, "dgvPARTY", "PartyName", tag);
            Assert.Equal("PUNE", C<TextBox>(f, "txtCITY").Text);
            Assert.Equal(1500m, decimal.Parse(C<TextBox>(f, "txtOPENINGBAL").Text));
            Assert.Equal("CR", C<ComboBox>(f, "cmbBALTYPE").Text);
            C<TextBox>(f, "txtPARTYNAME").Text = tag + " TRADERS";
            C<TextBox>(f, "txtOPENINGBAL").Text = "200";
            C<ComboBox>(f, "cmbBALTYPE").Text = "DR";
            C<ComboBox>(f, "cmbSTATUS").Text = "InActive";
            App.Click(f, "btnSave_Click");
            Assert.Equal(tag + " TRADERS", App.Scalar("select PartyName from PCSNP_PARTYMASTER where PartyId=@i", "@i", id));
            // After the change to 200 DR the same opening row holds debit 200 and credit 0, and it
            // still reads Active although the party was set InActive.
            Assert.Equal(new object[] { "DR", 200m, 0m, "Active", App.SubFirm }, Opening(id));
            // an inactive party is no longer offered
            Assert.Equal(0, Customer(s, tag).Rows.Count);
            s.Close();

            // The row is picked again under its new name before the delete.
            Pick(f, "dgvPARTY", "PartyName", tag + " TRADERS");
            App.Click(f, "btnDelete_Click");
            Assert.Equal(0, Count("select count(*) from PCSNP_PARTYMASTER where PartyId=@i", "@i", id));
            // Deleting the party also removes its opening-balance row.
            Assert.Equal(0, Count("select count(*) from TELRONO_POPNBAL where OpnPCode=@i", "@i", id));
            Assert.Equal(SavedUpdatedDeleted, App.Messages);
            f.Close();
        }

        [Fact]
        public void BankIsSavedWithItsOpeningBalanceAndListedByTheBankLedger()
        {
            LOGIN login = App.Login();
            BANKMASTER f = Ledger(login, new BANKMASTER());
            string id = C<TextBox>(f, "txtPARTYID").Text;
            C<TextBox>(f, "txtPARTYNAME").Text = tag;
            // No balance type is chosen here; the report below shows the 2500 as a debit opening.
            C<TextBox>(f, "txtOPENINGBAL").Text = "2500";
            App.Click(f, "btnSave_Click");
            Assert.Equal("BankMaster", App.Scalar("select PartyForm from PCSNP_PARTYMASTER where PartyId=@i", "@i", id));

            BANKOUTSTANDINGFORM dialog = App.Open(login, new BANKOUTSTANDINGFORM());
            ComboBox bank = C<ComboBox>(dialog, "cmbBANK");
            Assert.Contains(tag, bank.Items.Cast<DataRowView>().Select(r => r["PartyName"].ToString()));
            // The bank is chosen by id through SelectedValue, not by its visible name.
            bank.SelectedValue = id;
            C<RadioButton>(dialog, "rbtnWOD").Checked = true;
            App.Click(dialog, "btnOK_Click");
            // Last takes the viewer opened most recently by the OK click.
            BANKOUTSTANDINGLEDGERFORM viewer = Application.OpenForms.OfType<BANKOUTSTANDINGLEDGERFORM>().Last();
            ReportDocument doc = (ReportDocument)C<CrystalReportViewer>(viewer, "crystalReportViewer1").ReportSource;
            // The report receives the opening amount as a parameter; it is parsed as a decimal so
            // the check does not depend on the text's format.
            Assert.Equal(2500m, decimal.Parse(doc.ParameterValues["OPNDRAMT"].ToString()));
            Assert.Equal(tag, doc.ParameterValues["BANKNAME"]);
            viewer.Close();
            dialog.Close();

            Pick(f, "dgvPARTY", "PartyName", tag);
            C<TextBox>(f, "txtPARTYNAME").Text = tag + " BANK";
            App.Click(f, "btnSave_Click");
            Assert.Equal(tag + " BANK", App.Scalar("select PartyName from PCSNP_PARTYMASTER where PartyId=@i and PartyForm='BankMaster'", "@i", id));
            Pick(f, "dgvPARTY", "PartyName", tag + " BANK");
            App.Click(f, "btnDelete_Click");
            Assert.Equal(0, Count("select count(*) from PCSNP_PARTYMASTER where PartyId=@i", "@i", id));
            Assert.Equal(SavedUpdatedDeleted, App.Messages);
            f.Close();
        }

        [Fact]
        public void OtherLedgerIsSavedAndOfferedByTheReceiptVoucher()
        {
            LOGIN login = App.Login();
            // Opened directly through App.Open, without the DATA call that Ledger makes for the
            // other ledger masters.
            OTHERMASTER f = App.Open(login, new OTHERMASTER());
            string id = C<TextBox>(f, "txtPARTYID").Text;
            C<TextBox>(f, "txtPARTYNAME").Text = tag;
            App.Click(f, "btnSave_Click");
            Assert.Equal("OtherMaster", App.Scalar("select PartyForm from PCSNP_PARTYMASTER where PartyId=@i", "@i", id));
            RECEIPTVOUCHERONE voucher = App.Open(login, new RECEIPTVOUCHERONE());
            // The receipt voucher's party list must already include the new ledger when the
            // voucher is opened after the save.
            Assert.Contains(tag, C<ComboBox>(voucher, "cmbPARTY").Items.Cast<DataRowView>().Select(r => r["PartyName"].ToString()));
            voucher.Close();

            Pick(f, "dgvPARTY", "PartyName", tag);
            C<TextBox>(f, "txtPARTYNAME").Text = tag + " RENT";
            App.Click(f, "btnSave_Click");
            Assert.Equal(tag + " RENT", App.Scalar("select PartyName from PCSNP_PARTYMASTER where PartyId=@i", "@i", id));
            Pick(f, "dgvPARTY", "PartyName", tag + " RENT");
            App.Click(f, "btnDelete_Click");
            Assert.Equal(0, Count("select count(*) from PCSNP_PARTYMASTER where PartyId=@i", "@i", id));
            Assert.Equal(SavedUpdatedDeleted, App.Messages);
            f.Close();
        }

        [Fact]
        public void ProductIsSavedChangedDeletedAndTakenIntoABillLine()
        {
            LOGIN login = App.Login();
            PARTICULARMASTER f = App.Open(login, new PARTICULARMASTER());
            C<TextBox>(f, "txtPRODUCTNAME").Text = tag;
            C<TextBox>(f, "txtHSN").Text = "8471";
            C<TextBox>(f, "txtUOM").Text = "NOS";
            C<ComboBox>(f, "cmbTAX").Text = "GST18";
            C<ComboBox>(f, "cmbPURTAX").Text = "GST12";
            C<TextBox>(f, "txtSALERATE").Text = "100";
            C<TextBox>(f, "txtQOH").Text = "10";
            App.Click(f, "btnSave_Click");
            // The query lists PURTAX before TAX, so GST12 from cmbPURTAX comes before GST18 from
            // cmbTAX.
            Assert.Equal(new object[] { "8471", "NOS", "GST12", "GST18", 100m, 10m },
                App.Rows("select HSN,UOM,PURTAX,TAX,SALERATE,QOH from PCSNP_PRODUCTMASTER where PRODUCTNAME=@n", "@n", tag).Rows[0].ItemArray);

            SALEENTRY s = SaleTo(login);
            Item(s, tag, "2");
            // Two at 100 gives 200; with the sale tax GST18 that adds 36, making 236.00; the
            // purchase tax GST12 plays no part in this bill line.
            Assert.Equal("236.00", C<TextBox>(s, "txtGROSSAMOUNT").Text);
            s.Close();

            Pick(f, "dgvPRODUCT", "PRODUCTNAME", tag);
            Assert.Equal("GST18", C<ComboBox>(f, "cmbTAX").Text);
            C<TextBox>(f, "txtPRODUCTNAME").Text = tag + " PRO";
            C<ComboBox>(f, "cmbTAX").Text = "NT";
            App.Click(f, "btnSave_Click");
            Assert.Equal("NT", App.Scalar("select TAX from PCSNP_PRODUCTMASTER where PRODUCTNAME=@n", "@n", tag + " PRO"));
            // Renaming changes the same row: no row is left under the old name.
            Assert.Equal(0, Count("select count(*) from PCSNP_PRODUCTMASTER where PRODUCTNAME=@n", "@n", tag));
            Pick(f, "dgvPRODUCT", "PRODUCTNAME", tag + " PRO");
            App.Click(f, "btnDelete_Click");
            Assert.Equal(0, Count("select count(*) from PCSNP_PRODUCTMASTER where PRODUCTNAME like @n", "@n", tag + "%"));
            Assert.Equal(SavedUpdatedDeleted, App.Messages);
            f.Close();
        }

        [Fact]
        public void GroupIsOfferedToPartiesAndItsRenameReachesThem()
        {
            LOGIN login = App.Login();
            CREATEGROUP f = App.Open(login, new CREATEGROUP());
            C<TextBox>(f, "txtGROUPNAME").Text = tag;
            App.Click(f, "btnSave_Click");
            PARTYMASTER party = Ledger(login, new PARTYMASTER());
            Assert.Contains(tag, C<ComboBox>(party, "cmbGROUP").Items.Cast<DataRowView>().Select(r => r["GroupName"].ToString()));
            party.Close();
            // A party row is inserted directly under the new group so the rename below can be seen
            // reaching it.
            App.Exec("insert into PCSNP_PARTYMASTER(PartyId,PartyName,GroupType,PartyForm) values(@i,@i,@g,'PartyMaster')", "@i", tag + "P", "@g", tag);

            Pick(f, "dgvGROUP", "GroupName", tag);
            C<TextBox>(f, "txtGROUPNAME").Text = tag + " DEBTORS";
            App.Click(f, "btnSave_Click");
            Assert.Equal(1, Count("select count(*) from PCSNP_GROUPMASTER where GroupName=@g", "@g", tag + " DEBTORS"));
            // The group rename is carried into the GroupType of the parties that used the old
            // name.
            Assert.Equal(tag + " DEBTORS", App.Scalar("select GroupType from PCSNP_PARTYMASTER where PartyId=@i", "@i", tag + "P"));
            Pick(f, "dgvGROUP", "GroupName", tag + " DEBTORS");
            App.Click(f, "btnDelete_Click");
            Assert.Equal(0, Count("select count(*) from PCSNP_GROUPMASTER where GroupName like @g", "@g", tag + "%"));
            Assert.Equal(SavedUpdatedDeleted, App.Messages);
            f.Close();
        }

        [Fact]
        public void TaxCodeAndStructureGiveTheRateOfABillLine()
        {
            string code = tag + "S", structure = tag + "G";
            LOGIN login = App.Login();
            TAXCODESETUP t = App.Open(login, new TAXCODESETUP());
            C<TextBox>(t, "txtTAXSTRUCTURECODE").Text = code;
            C<TextBox>(t, "txtFACTOR").Text = "7.5";
            App.Click(t, "btnSave_Click");
            DataRow b = App.Rows("select * from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@c", "@c", code).Rows[0];
            // A code saved from the setup form becomes an SGST row with serial 0 and the given
            // factor, taxed on the discounted value as an extra percentage.
            Assert.Equal(new object[] { 0, "SGST", 7.5m, "On Discounted Value", "Extra", "Percentage", "T-Taxable" },
                new[] { b["Tax_Serial_No"], b["Tax_Code"], b["Factor"], b["TaxOn"], b["STax"], b["Cummulative_Type"], b["Tax_Type"] });

            TAXSTRUCTURE f = App.Open(login, new TAXSTRUCTURE());
            C<TextBox>(f, "txtTAXSTRUCTURECODE").Text = structure;
            C<ComboBox>(f, "cmbTAXON").Text = code;
            C<TextBox>(f, "txtFACTOR").Text = "7.5";
            App.Click(f, "btnSave_Click");
            DataRow g = App.Rows("select * from PCSNP_TAXSTRUCTURE where Tax_Structure_Code=@c", "@c", structure).Rows[0];
            // The structure's row points at the code row through its S_No and is saved as GST,
            // taxed On Tax.
            Assert.Equal(new object[] { b["S_No"], "GST", "On Tax" }, new[] { g["Tax_Serial_No"], g["Tax_Code"], g["TaxOn"] });
            App.Exec("insert into PCSNP_PRODUCTMASTER(PRODUCTNAME,UOM,TAX,SALERATE,QOH) values(@n,'NOS',@t,100,10)", "@n", tag, "@t", structure);
            SALEENTRY s = SaleTo(login);
            Item(s, tag, "1");
            // 115.00 is 100 plus 7.5 for each of the two 7.5 factors.
            Assert.Equal("115.00", C<TextBox>(s, "txtGROSSAMOUNT").Text);

            // the base rate changed in the code setup reaches the structure's next line
            Pick(t, "dgvTAX", "Tax_Structure_Code", code);
            // The factor is shown again with two decimals.
            Assert.Equal("7.50", C<TextBox>(t, "txtFACTOR").Text);
            C<TextBox>(t, "txtFACTOR").Text = "2.5";
            App.Click(t, "btnSave_Click");
            App.Exec("insert into PCSNP_PRODUCTMASTER(PRODUCTNAME,UOM,TAX,SALERATE,QOH) values(@n,'NOS',@t,100,10)", "@n", tag + "B", "@t", structure);
            Item(s, tag + "B", "1");
            // 225.00 is the first line's 115 plus 100 + 2.5 + 7.5 for the new line, so the changed
            // base rate reaches only the line added after the change.
            Assert.Equal("225.00", C<TextBox>(s, "txtGROSSAMOUNT").Text);
            s.Close();

            // The structure, which refers to the code row, is deleted before the code itself.
            Pick(f, "dgvTAX", "Tax_Structure_Code", structure);
            Assert.Equal(code, C<ComboBox>(f, "cmbTAXON").Text);
            App.Click(f, "btnDelete_Click");
            Pick(t, "dgvTAX", "Tax_Structure_Code", code);
            App.Click(t, "btnDelete_Click");
            Assert.Equal(0, Count("select count(*) from PCSNP_TAXSTRUCTURE where Tax_Structure_Code like @c", "@c", tag + "%"));
            // Two saves, one update and two deletes, in that order; picking rows adds no notice.
            Assert.Equal(new[] { "Record Saved Successfully", "Record Saved Successfully", "Record Updated Successfully", "Record Deleted Successfully", "Record Deleted Successfully" }, App.Messages);
            f.Close();
            t.Close();
        }

        // each master refuses an empty name (a tip, nothing written) and a name another row has
        [Theory]
        [InlineData("PARTYMASTER", "txtPARTYNAME", "PCSNP_PARTYMASTER", "PartyName", "Name already exist")]
        [InlineData("PARTICULARMASTER", "txtPRODUCTNAME", "PCSNP_PRODUCTMASTER", "PRODUCTNAME", "Product Name already exist")]
        [InlineData("CREATEGROUP", "txtGROUPNAME", "PCSNP_GROUPMASTER", "GroupName", "Group Name already exist")]
        [InlineData("TAXSTRUCTURE", "txtTAXSTRUCTURECODE", "PCSNP_TAXSTRUCTURE", "Tax_Structure_Code", "Code already exist")]
        public void NameMustBeGivenAndNew(string master, string box, string table, string column, string message)
        {
            // A row holding the tag in the name column is written first, so the second save below
            // meets a duplicate.
            App.Exec("insert into " + table + "(" + column + ") values(@n)", "@n", tag);
            LOGIN login = App.Login();
            // The master is built by type name from the application assembly, so one theory covers
            // four form types.
            Form f = (Form)Activator.CreateInstance(typeof(LOGIN).Assembly.GetType("SALEPURCHASEMINIAPPLICATION." + master));
            if (f is PARTYMASTER)
            {
                // The pre-inserted party row gets its id from its name and the BankMaster kind,
                // and the form gets its DATA call before it is opened, as Ledger does.
                App.Exec("update PCSNP_PARTYMASTER set PartyId=PartyName,PartyForm='BankMaster' where PartyName=@n", "@n", tag);
                ((PARTYMASTER)f).DATA("OWNER", "owner", "T");
            }
            App.Open(login, f);
            // The first save runs with the name still empty and must add nothing to App.Messages.
            App.Click(f, "btnSave_Click");
            C<TextBox>(f, box).Text = tag;
            App.Click(f, "btnSave_Click");
            // Only the duplicate message may appear; the empty name produces no entry.
            Assert.Equal(new[] { message }, App.Messages);
            Assert.Equal(1, Count("select count(*) from " + table + " where " + column + "=@n", "@n", tag));
            // Neither save wrote a row with an empty name.
            Assert.Equal(0, Count("select count(*) from " + table + " where " + column + "=''"));
            // The tag row is deleted by exact name here, since no like cleanup follows in this
            // theory.
            App.Exec("delete from " + table + " where " + column + "=@n", "@n", tag);
            f.Close();
        }
    }
}
