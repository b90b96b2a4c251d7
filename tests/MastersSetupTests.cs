/*
 * Drives the setup masters the way a user does and checks the result in the database and in the
 * screens that read it. Each test opens a master form, sets its controls by name through C, and
 * runs its button and grid handlers by name through App. It then counts rows with SQL and opens a
 * consuming screen such as a voucher, a print form or LOGIN's menu. Rows are keyed by the
 * per-instance tag, so tests don't collide with seeded data or with each other. A row is always
 * picked through the grid first, since save and delete act on the picked row.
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
    // The setup masters as LOGIN opens them: settlement modes, bill header and footer, document types, default
    // layouts and permission names. Each row is saved, picked from the grid, changed, deleted and read back by
    // the screen that uses it; then the checks each master makes before it saves.
    public class MastersSetupTests
    {
        /// <summary>
        /// Shared by all instances; bumping it in each tag keeps two tags apart even when both are
        /// made in the same millisecond.
        /// </summary>
        static int seq;
        readonly string tag = "MS" + DateTime.Now.ToString("HHmmssfff") + (++seq);
        /// <summary>
        /// The exact messages of a full cycle; the middle one shows that saving a picked row
        /// updates it instead of inserting a second one.
        /// </summary>
        static readonly string[] SavedUpdatedDeleted = { "Record Saved Successfully", "Record Updated Successfully", "Record Deleted Successfully" };

        static T C<T>(object form, string name) { return App.Get<T>(form, name); }

        /// <summary>
        /// For tests that need no second screen from the same LOGIN, so each gets its own login.
        /// </summary>
        static T Open<T>(T form) where T : Form { return App.Open(App.Login(), form); }

        // the grid row whose column holds value, clicked as the user picks it
        static void Pick(Form f, string grid, string column, string value)
        {
            // First throws if no row has the value, and a null cell throws on ToString, so a
            // missing row fails the test at once.
            DataGridView g = C<DataGridView>(f, grid);
            DataGridViewRow row = g.Rows.Cast<DataGridViewRow>().First(r => r.Cells[column].Value.ToString() == value);
            // Column index 0 with the row's index reproduces a click on that row; the handler is
            // given a null sender.
            App.Call(f, grid + "_CellClick", null, new DataGridViewCellEventArgs(0, row.Index));
        }

        static int Count(string sql, params object[] args) { return int.Parse(App.Scalar(sql, args)); }

        [Fact]
        public void SettlementModeIsSavedChangedDeletedAndOfferedByTheVoucher()
        {
            LOGIN login = App.Login();
            SETTLEMENTMODEMASTER f = App.Open(login, new SETTLEMENTMODEMASTER());
            TextBox mode = C<TextBox>(f, "txtSETTLEMENTMODE");
            mode.Text = tag;
            App.Click(f, "btnSave_Click");
            // Exactly one row proves the save inserted the mode once.
            Assert.Equal(1, Count("select count(*) from PCSNP_SETTLEMENTMODE where SettlementMode=@m", "@m", tag));
            RECEIPTVOUCHERONE voucher = App.Open(login, new RECEIPTVOUCHERONE());
            // The voucher's mode list is data-bound, so its items are DataRowView and the mode is
            // read from the SettlementMode column.
            Assert.Contains(tag, C<ComboBox>(voucher, "cmbMODE").Items.Cast<DataRowView>().Select(r => r["SettlementMode"].ToString()));
            voucher.Close();

            // Picking loads the row into the text box, and the next save becomes an update of that
            // row.
            Pick(f, "dgvSETTLEMENT", "SettlementMode", tag);
            Assert.Equal(tag, mode.Text);
            mode.Text = tag + " CARD";
            App.Click(f, "btnSave_Click");
            // The old name is gone and the new one present, so the save renamed the row rather
            // than adding one.
            Assert.Equal(0, Count("select count(*) from PCSNP_SETTLEMENTMODE where SettlementMode=@m", "@m", tag));
            Assert.Equal(1, Count("select count(*) from PCSNP_SETTLEMENTMODE where SettlementMode=@m", "@m", tag + " CARD"));

            Pick(f, "dgvSETTLEMENT", "SettlementMode", tag + " CARD");
            App.Click(f, "btnDelete_Click");
            // The like pattern matches both names the test used.
            Assert.Equal(0, Count("select count(*) from PCSNP_SETTLEMENTMODE where SettlementMode like @m", "@m", tag + "%"));
            Assert.Equal(SavedUpdatedDeleted, App.Messages);
            f.Close();
        }

        [Fact]
        public void SettlementModeMustBeGivenAndNew()
        {
            SETTLEMENTMODEMASTER f = Open(new SETTLEMENTMODEMASTER());
            // The first save has an empty box; it adds nothing to App.Messages, so the only
            // message expected is the duplicate refusal.
            App.Click(f, "btnSave_Click");
            C<TextBox>(f, "txtSETTLEMENTMODE").Text = "CASH";
            App.Click(f, "btnSave_Click");
            Assert.Equal(new[] { "Settlement Mode already exist" }, App.Messages);
            // CASH still has one row, so the refused save did not insert a duplicate.
            Assert.Equal(1, Count("select count(*) from PCSNP_SETTLEMENTMODE where SettlementMode='CASH'"));
            f.Close();
        }

        // the sale bill (quotation, order) tag of the sub-firm as its print form hands it to the report
        ReportDocument Print(string sub, string type)
        {
            Form p;
            if (type == "ORDER")
            {
                REPORT.ORDERPRINTFORM o = new REPORT.ORDERPRINTFORM();
                o.GETBILLDATA(new TextBox { Text = tag }, "ORDERFORMAT", App.Session, new ComboBox { Text = sub }, App.Organization);
                p = o;
            }
            else if (type == "QUOTATION")
            {
                REPORT.QUOTATIONPRINTFORM q = new REPORT.QUOTATIONPRINTFORM();
                q.GETBILLDATA(new TextBox { Text = tag }, "QUOTATIONFORMAT", App.Session, new ComboBox { Text = sub }, App.Organization);
                p = q;
            }
            else
            {
                REPORT.BILLPRINTFORM b = new REPORT.BILLPRINTFORM();
                b.GETBILLDATA(new TextBox { Text = tag }, "BILLFORMAT", new ComboBox { Text = "ORIGINAL" }, App.Session, new ComboBox { Text = sub }, App.Organization);
                p = b;
            }
            // Showing the form and pumping events lets it hand its report to the viewer; the
            // document is read only after the form is closed.
            p.Show();
            Application.DoEvents();
            ReportDocument doc = (ReportDocument)C<CrystalReportViewer>(p, "crystalReportViewer1").ReportSource;
            p.Close();
            return doc;
        }

        [Fact]
        public void HeaderFooterIsSavedChangedDeletedAndPrintedOnTheSubFirmsBills()
        {
            string sub = tag + " FIRM";
            // The sub-firm must exist as a firm row before the header form can take it in cmbFIRM.
            App.Exec("insert into PCSNP_FIRM (Organization_Name) values (@s)", "@s", sub);
            App.Exec("insert into PCSNP_PARTYMASTER (PartyId,PartyName,PartyForm,Status) values (@p,@p,'PartyMaster','Active')", "@p", tag);
            // Each print form looks up its own TH_Type, so one row per type shares the same
            // number.
            foreach (string type in new[] { "SALE", "QUOTATION", "ORDER" })
                App.Exec("insert into PCSNP_TRIPHISTORY (TH_No,TH_Date,TH_BillToId,TH_PARTICULAR,TH_AMOUNT,TH_VaraiPavti,TH_Type,Session,SubFirm,Firm) values (@No,@Date,@No,'PEN',10,0,@Type,@Ssn,@Sub,@Firm)",
                    "@No", tag, "@Date", new DateTime(2026, 5, 2), "@Type", type, "@Ssn", App.Session, "@Sub", sub, "@Firm", App.Organization);
            SETHEADERFOOTER f = Open(new SETHEADERFOOTER());
            C<ComboBox>(f, "cmbFIRM").Text = sub;
            C<TextBox>(f, "txtBILLHEADER").Text = sub + "\r\nMAIN ROAD";
            C<TextBox>(f, "txtBILLFOOTER").Text = "THANK YOU";
            C<TextBox>(f, "txtOTHERINFO").Text = "GSTIN 27AAAAA0000A1Z5";
            C<TextBox>(f, "txtIMAGEPATH").Text = "logo.jpg";
            C<CheckBox>(f, "chkPRINTIMAGE").Checked = true;
            App.Click(f, "btnSave_Click");

            ReportDocument bill = Print(sub, "SALE");
            Assert.Equal(sub + "\r\nMAIN ROAD", bill.ParameterValues["BILLHEADER"]);
            Assert.Equal("THANK YOU", bill.ParameterValues["BILLFOOTER"]);
            Assert.Equal("GSTIN 27AAAAA0000A1Z5", bill.ParameterValues["OTHERINFO"]);
            Assert.Equal("logo.jpg", bill.ParameterValues["IMAGEPATH"]);
            Assert.Equal(true, bill.ParameterValues["PRINTIMAGE"]);
            // The sign flag reaches the report as a column of the data row, not as a parameter;
            // chkPRINTSIGN was left unchecked, so it is false.
            Assert.Equal(false, bill.DataSourceTables[0].Rows[0]["PRINTSIGN"]);

            // Picking reloads the saved values, shown by the footer and image flag read back next.
            Pick(f, "dgvHEADERFOOTER", "SUBFIRM", sub);
            Assert.Equal("THANK YOU", C<TextBox>(f, "txtBILLFOOTER").Text);
            Assert.True(C<CheckBox>(f, "chkPRINTIMAGE").Checked);
            C<TextBox>(f, "txtBILLHEADER").Text = "NEW HEADER";
            C<CheckBox>(f, "chkPRINTIMAGE").Checked = false;
            C<CheckBox>(f, "chkPRINTSIGN").Checked = true;
            // This save updates the picked row, so the quotation sees the new header, no image and
            // the sign flag set.
            App.Click(f, "btnSave_Click");
            ReportDocument quotation = Print(sub, "QUOTATION");
            Assert.Equal("NEW HEADER", quotation.ParameterValues["BILLHEADER"]);
            Assert.Equal(false, quotation.ParameterValues["PRINTIMAGE"]);
            Assert.Equal(true, quotation.DataSourceTables[0].Rows[0]["PRINTSIGN"]);

            // without its header row the prints keep their lines, with a blank header and the default logo
            Pick(f, "dgvHEADERFOOTER", "SUBFIRM", sub);
            App.Click(f, "btnDelete_Click");
            // No header row is left for the sub-firm; the prints below fall back to their defaults
            // for it.
            Assert.Equal(0, Count("select count(*) from TELRONO_HEADERFOOTER where SUBFIRM=@s", "@s", sub));
            foreach (ReportDocument plain in new[] { "SALE", "QUOTATION", "ORDER" }.Select(type => Print(sub, type)))
            {
                Assert.Equal("", plain.ParameterValues["BILLHEADER"]);
                Assert.Equal(@"C:\SPMISCELLANEOUSREPORTS\LOGO.jpg", plain.ParameterValues["IMAGEPATH"]);
                // The bill rows still print, so the header row only decorates them.
                Assert.Equal("PEN", plain.DataSourceTables[0].Rows[0]["TH_PARTICULAR"]);
            }
            Assert.Equal(SavedUpdatedDeleted, App.Messages);
            f.Close();
        }

        [Fact]
        public void HeaderFooterNeedsAFirmAndAnImagePathToPrintTheImage()
        {
            string sub = tag + " FIRM";
            App.Exec("insert into PCSNP_FIRM (Organization_Name) values (@s)", "@s", sub);
            SETHEADERFOOTER f = Open(new SETHEADERFOOTER());
            C<TextBox>(f, "txtBILLHEADER").Text = "HEADER";
            // The first save has no firm chosen, and the second asks to print an image with no
            // path; neither saves nor shows a message.
            App.Click(f, "btnSave_Click");
            C<ComboBox>(f, "cmbFIRM").Text = sub;
            C<CheckBox>(f, "chkPRINTIMAGE").Checked = true;
            App.Click(f, "btnSave_Click");
            Assert.Empty(App.Messages);
            // One count covers both refused saves: no row for the sub-firm and none with the
            // header text.
            Assert.Equal(0, Count("select count(*) from TELRONO_HEADERFOOTER where SUBFIRM=@s or BILLHEADER='HEADER'", "@s", sub));
            f.Close();
        }

        [Fact]
        public void DocumentTypeIsSavedChangedDeletedAndOfferedByTransactionType()
        {
            // The type's name starts with its code before "- ", like the seeded "B- Bill". For a
            // tag MS1, code is "MS1-" and type is "MS1- NOTE".
            string code = tag + "-", type = code + " NOTE";
            LOGIN login = App.Login();
            PreTransactionType f = App.Open(login, new PreTransactionType());
            C<TextBox>(f, "txtPRETRANSACTIONTYPE").Text = type;
            C<ComboBox>(f, "cmbCHECKCOLUMNTYPE").Text = "TH_No";
            C<ComboBox>(f, "cmbCHECKPOS").Text = "SALE";
            App.Click(f, "btnSave_Click");
            // Only name, check column and check position were entered; TrnType, PrefixType and
            // CheckTableType come from the form itself.
            DataRow row = App.Rows("select * from PCSNP_PRETRANSACTIONTYPE where PreTransaction_Type=@t", "@t", type).Rows[0];
            Assert.Equal(new object[] { "Ssn", "Y", "PCSNP_TRIPHISTORY", "TH_No", "SALE" },
                new[] { row["TrnType"], row["PrefixType"], row["CheckTableType"], row["CheckColumnType"], row["CheckPos"] });

            // TRANSACTIONTYPE lists it and, through SP_CHECKTRANNO, refuses a number a sale bill already has
            App.Exec("insert into PCSNP_TRIPHISTORY (TH_No,TH_Type,Session,SubFirm,Firm) values (@No,'SALE',@Ssn,@Sub,@Firm)",
                "@No", code + "7", "@Ssn", App.Session, "@Sub", App.SubFirm, "@Firm", App.Organization);
            TRANSACTIONTYPE t = App.Open(login, new TRANSACTIONTYPE());
            ComboBox ttype = C<ComboBox>(t, "cmbTType");
            Assert.Contains(type, ttype.Items.Cast<DataRowView>().Select(r => r["PreTransaction_Type"].ToString()));
            ttype.Text = type;
            C<ComboBox>(t, "cmbCodeType").Text = "1- By Reference no.";
            C<TextBox>(t, "txtCodePrefix").Text = code;
            C<TextBox>(t, "txtCode").Text = "7";
            App.Click(t, "btnSave_Click");
            // Only the last message is checked, since the screen may show others on the way.
            Assert.Equal("Reference No. already exist...Please write different one", App.Messages.Last());
            t.Close();

            Pick(f, "dgvPRETRANTYPE", "PreTransaction_Type", type);
            Assert.Equal("SALE", C<ComboBox>(f, "cmbCHECKPOS").Text);
            C<ComboBox>(f, "cmbPREFIXTYPE").Text = "N";
            // Saving the picked row with prefix type N updates it; TRANSACTIONTYPE reads the new
            // value into prefixtype when the type is chosen.
            App.Click(f, "btnSave_Click");
            t = App.Open(login, new TRANSACTIONTYPE());
            C<ComboBox>(t, "cmbTType").Text = type;
            Assert.Equal("N", t.prefixtype);
            t.Close();

            Pick(f, "dgvPRETRANTYPE", "PreTransaction_Type", type);
            App.Click(f, "btnDelete_Click");
            Assert.Equal(0, Count("select count(*) from PCSNP_PRETRANSACTIONTYPE where PreTransaction_Type=@t", "@t", type));
            // TRANSACTIONTYPE adds messages of its own, so only the record messages of this master
            // are compared.
            Assert.Equal(SavedUpdatedDeleted, App.Messages.Where(m => m.StartsWith("Record")));
            f.Close();
        }

        [Fact]
        public void DocumentTypeNeedsCodeAndNameAndMustBeNew()
        {
            PreTransactionType f = Open(new PreTransactionType());
            TextBox type = C<TextBox>(f, "txtPRETRANSACTIONTYPE");
            App.Click(f, "btnSave_Click");
            type.Text = tag;
            // A name alone is refused without a message; the count of 0 for tag below shows
            // nothing was saved.
            App.Click(f, "btnSave_Click");
            type.Text = "B- Bill";
            App.Click(f, "btnSave_Click");
            Assert.Equal(new[] { "Transaction Type already exist" }, App.Messages);
            Assert.Equal(0, Count("select count(*) from PCSNP_PRETRANSACTIONTYPE where PreTransaction_Type=@t", "@t", tag));
            Assert.Equal(1, Count("select count(*) from PCSNP_PRETRANSACTIONTYPE where PreTransaction_Type='B- Bill'"));
            f.Close();
        }

        // the receipt voucher layout LOGIN opens from its menu
        static Type Receipt(LOGIN login)
        {
            // The menu handler opens whichever layout DEFAULTFORM names. The newest matching form
            // owned by login is taken and closed, and its type is returned; Last throws if none
            // opened.
            App.Call(login, "aRRECEIPTToolStripMenuItem_Click");
            Form form = Application.OpenForms.Cast<Form>().Last(x => x.Owner == login && x.Name.StartsWith("RECEIPTVOUCHER"));
            form.Close();
            return form.GetType();
        }

        [Fact]
        public void DefaultFormChoosesTheVoucherLayoutLoginOpens()
        {
            // The finally block puts back RECEIPTVOUCHERONE for RECEIPT VOUCHER whatever fails,
            // since other tests open the receipt voucher through LOGIN.
            try
            {
                LOGIN login = App.Login();
                DEFAULTFORM f = App.Open(login, new DEFAULTFORM());
                ComboBox formtype = C<ComboBox>(f, "cmbFORMTYPE"), formname = C<ComboBox>(f, "cmbFORMNAME");
                Pick(f, "dgvDEFAULTFORM", "FormType", "RECEIPT VOUCHER");
                Assert.Equal("RECEIPTVOUCHERONE", formname.Text);
                // Only the two receipt layouts are offered for this form type.
                Assert.Equal(new[] { "RECEIPTVOUCHERONE", "RECEIPTVOUCHERTWO" }, formname.Items.Cast<string>());
                formname.Text = "RECEIPTVOUCHERTWO";
                App.Click(f, "btnSave_Click");
                Assert.Equal(typeof(RECEIPTVOUCHERTWO), Receipt(login));

                Pick(f, "dgvDEFAULTFORM", "FormType", "RECEIPT VOUCHER");
                App.Click(f, "btnDelete_Click");
                Assert.Equal(0, Count("select count(*) from TELRONO_DEFAULTFORM where FormType='RECEIPT VOUCHER'"));
                // With no row for the type, LOGIN opens the first layout.
                Assert.Equal(typeof(RECEIPTVOUCHERONE), Receipt(login));

                formtype.Text = "RECEIPT VOUCHER";
                formname.Text = "RECEIPTVOUCHERTWO";
                // No row is picked after the delete, so this save inserts; hence the order
                // updated, deleted, saved.
                App.Click(f, "btnSave_Click");
                Assert.Equal("RECEIPTVOUCHERTWO", App.Scalar("select FormName from TELRONO_DEFAULTFORM where FormType='RECEIPT VOUCHER'"));
                Assert.Equal(new[] { "Record Updated Successfully", "Record Deleted Successfully", "Record Saved Successfully" }, App.Messages);
                f.Close();
            }
            finally
            {
                App.Exec("delete from TELRONO_DEFAULTFORM where FormType='RECEIPT VOUCHER'");
                App.Exec("insert into TELRONO_DEFAULTFORM (FormType,FormName) values ('RECEIPT VOUCHER','RECEIPTVOUCHERONE')");
            }
        }

        [Fact]
        public void DefaultFormNeedsTypeAndLayout()
        {
            DEFAULTFORM f = Open(new DEFAULTFORM());
            App.Click(f, "btnSave_Click");
            C<ComboBox>(f, "cmbFORMTYPE").Text = "PAYMENT VOUCHER";
            // A type with no layout is refused without a message, and the existing PAYMENT VOUCHER
            // row keeps PAYMENTVOUCHERONE.
            App.Click(f, "btnSave_Click");
            Assert.Empty(App.Messages);
            Assert.Equal("PAYMENTVOUCHERONE", App.Scalar("select FormName from TELRONO_DEFAULTFORM where FormType='PAYMENT VOUCHER'"));
            f.Close();
        }

        [Fact]
        public void PermissionNameIsAddedForEveryUserRenamedAndDeleted()
        {
            string name = tag + " REPORT";
            // A login made for the test, so "every user" includes one that exists only now.
            App.Exec("insert into TELRONO_LOGIN (User_Id,Password,User_Name,Type,Status,Logged) values (@u,'',@u,'L','Active','0')", "@u", tag);
            ADDFORM f = Open(new ADDFORM());
            TextBox menu = C<TextBox>(f, "txtMENUNAME");
            menu.Text = name;
            App.Click(f, "btnSave_Click");
            // Counts users with no permission row for the menu; 0 means the save added one for
            // every login.
            string missing = "select count(*) from TELRONO_LOGIN where User_Id not in (select UserId from PCSNP_USERPERMISSION where MenuName=@m)";
            Assert.Equal(0, Count(missing, "@m", name));
            // New permissions are active but not granted.
            Assert.Equal(new object[] { true, false }, App.Rows("select IsActive,IsTrue from PCSNP_USERPERMISSION where UserId=@u and MenuName=@m", "@u", tag, "@m", name).Rows[0].ItemArray);

            // A grant given before the rename lets the test see that renaming keeps each user's
            // grant.
            App.Exec("update PCSNP_USERPERMISSION set IsTrue=1 where UserId='OWNER' and MenuName=@m", "@m", name);
            Pick(f, "dgvMENU", "MenuName", name);
            menu.Text = tag + " LEDGER";
            App.Click(f, "btnSave_Click");
            Assert.Equal(0, Count("select count(*) from PCSNP_USERPERMISSION where MenuName=@m", "@m", name));
            Assert.Equal(0, Count(missing, "@m", tag + " LEDGER"));
            Assert.Equal("True", App.Scalar("select IsTrue from PCSNP_USERPERMISSION where UserId='OWNER' and MenuName=@m", "@m", tag + " LEDGER"));

            Pick(f, "dgvMENU", "MenuName", tag + " LEDGER");
            App.Click(f, "btnDelete_Click");
            // The like pattern checks that neither the old nor the new name is left for any user.
            Assert.Equal(0, Count("select count(*) from PCSNP_USERPERMISSION where MenuName like @m", "@m", tag + "%"));
            Assert.Equal(SavedUpdatedDeleted, App.Messages);
            f.Close();
        }

        [Fact]
        public void PermissionNameMustBeGivenAndNew()
        {
            ADDFORM f = Open(new ADDFORM());
            App.Click(f, "btnSave_Click");
            C<TextBox>(f, "txtMENUNAME").Text = "SALE REPORT";
            App.Click(f, "btnSave_Click");
            Assert.Equal(new[] { "Menu Name already exist" }, App.Messages);
            // SALE REPORT already exists for OWNER; it still has one row after the refused save.
            Assert.Equal(1, Count("select count(*) from PCSNP_USERPERMISSION where UserId='OWNER' and MenuName='SALE REPORT'"));
            f.Close();
        }
    }
}
