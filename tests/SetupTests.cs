/*
 * Exercises the user, company, database and session screens as LOGIN opens them: it fills controls
 * through App, calls their click and cell handlers, and then reads back the rows or files they
 * leave. Each test instance gets its own tag, used as user id, sub-firm, table name or bill
 * number, so rows from different tests do not meet in the shared database. Where a test changes
 * shared rows or settings (organization phone or location, connection string, backup drive), it
 * keeps the old value and puts it back in a finally block. Some tests set App.Answer to answer the
 * question a click raises, and App.Messages is compared with the messages the screens showed.
 */
using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SALEPURCHASEMINIAPPLICATION.CLASS;
using Xunit;

namespace SALEPURCHASEMINIAPPLICATION.Tests
{
    // Users and setup as LOGIN opens them: users and their permissions, password, company, firm choice,
    // database settings, backup, typed queries, data deletion, bulk purchase delete, number series and
    // sessions. Rows and files are checked; then the rules each job rests on.
    public class SetupTests
    {
        /// <summary>
        /// Shared by all instances; with the time it keeps apart tags of tests that start in the
        /// same millisecond.
        /// </summary>
        static int seq;
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own tag: "ST", the time
        /// of day to the millisecond as nine digits, and the counter.
        /// </summary>
        readonly string tag = "ST" + DateTime.Now.ToString("HHmmssfff") + (++seq);

        static T C<T>(object form, string name) { return App.Get<T>(form, name); }

        /// <summary>
        /// Parses a scalar count as an int.
        /// </summary>
        static int Count(string sql, params object[] args) { return int.Parse(App.Scalar(sql, args)); }

        static void User(string id, string pwd, string type = "H")
        {
            // Inserts an active, logged-out user whose name is its id, with the password stored as
            // EDPassword.Encrypt returns it, the form the screens compare against.
            App.Exec("insert into TELRONO_LOGIN (User_Id,Password,User_Name,Type,Status,Logged) values (@Id,@Pwd,@Id,@Type,'Active','0')",
                "@Id", id, "@Pwd", EDPassword.Encrypt(pwd), "@Type", type);
        }

        static string TempFolder()
        {
            // A new folder under the temp path, named with a GUID, so separate tests never share
            // backup files.
            string dir = Path.Combine(Path.GetTempPath(), "setuptests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // Returned with a trailing separator, so it can go into the drive box or PCSNP_DRIVE
            // as a folder path.
            return dir + Path.DirectorySeparatorChar;
        }

        static void Trip(string no, string type, string session, string sub, DateTime date, string product = "", decimal qty = 0, string status = "C")
        {
            // Inserts one history row with amount 100 for the given number, type, session and
            // sub-firm; status defaults to "C", the state the delete screens act on.
            App.Exec("insert into PCSNP_TRIPHISTORY (TH_No,TH_Date,TH_BillToName,TH_PARTICULAR,TH_QUANTITY,TH_AMOUNT,TH_THStatus,TH_Type,Session,SubFirm,Firm) " +
                "values (@No,@Date,'ST SUPPLIER',@P,@Q,100,@S,@Type,@Session,@Sub,@Firm)",
                "@No", no, "@Date", date, "@P", product, "@Q", qty, "@S", status, "@Type", type, "@Session", session, "@Sub", sub, "@Firm", App.Organization);
        }

        [Fact]
        public void CreateUserSavesTheLoginAndExpiryRowsAndUpdatesThem()
        {
            CREATEUSER f = App.Open(App.Login(), new CREATEUSER());
            C<TextBox>(f, "txtUSERID").Text = tag;
            C<TextBox>(f, "txtUSERNAME").Text = "SETUP USER";
            C<ComboBox>(f, "cmbTYPE").Text = "H";
            C<TextBox>(f, "txtPASSWORD").Text = "pw1";
            C<TextBox>(f, "txtCONFIRM").Text = "pw1";
            C<DateTimePicker>(f, "dateEXPIRY").Value = new DateTime(2030, 1, 31);
            // The first save writes both the login row and the user row with its expiry date and
            // status.
            App.Click(f, "btnSAVE_Click");
            DataRow login = App.Rows("select Password,User_Name,Type,Status,Logged from TELRONO_LOGIN where User_Id=@Id", "@Id", tag).Rows[0];
            Assert.Equal(EDPassword.Encrypt("pw1"), login["Password"]);
            Assert.Equal(new object[] { "SETUP USER", "H", "Active", "0" }, new[] { login["User_Name"], login["Type"], login["Status"], login["Logged"] });
            Assert.Equal("31/01/2030 Active", App.Rows("select Expiry_Date,Status from TELRONO_CREATEUSER where UserId=@Id", "@Id", tag)
                .Rows.Cast<DataRow>().Select(r => ((DateTime)r[0]).ToString("dd/MM/yyyy") + " " + r[1]).Single());

            DataGridView grid = C<DataGridView>(f, "dgvUSER");
            int row = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells["User_Id"].Value.ToString() == tag).Index;
            // Clicking the user's grid row loads it back, and the password box shows plain "pw1"
            // rather than the stored encrypted value.
            App.Call(f, "dgvUSER_CellClick", null, new DataGridViewCellEventArgs(0, row));
            Assert.Equal("pw1", C<TextBox>(f, "txtPASSWORD").Text);
            C<ComboBox>(f, "cmbSTATUS").Text = "Inactive";
            // Saving the same user id again updates both tables, and the second message says
            // Updated.
            App.Click(f, "btnSAVE_Click");
            Assert.Equal(1, Count("select count(*) from TELRONO_LOGIN where User_Id=@Id and Status='Inactive'", "@Id", tag));
            Assert.Equal(1, Count("select count(*) from TELRONO_CREATEUSER where UserId=@Id and Status='Inactive'", "@Id", tag));
            Assert.Equal(new[] { "User Created Successfully", "User Updated Successfully" }, App.Messages);
            f.Close();
        }

        [Fact]
        public void CreateUserNeedsTheSamePasswordTwice()
        {
            CREATEUSER f = App.Open(App.Login(), new CREATEUSER());
            C<TextBox>(f, "txtUSERID").Text = tag;
            C<TextBox>(f, "txtUSERNAME").Text = "SETUP USER";
            C<ComboBox>(f, "cmbTYPE").Text = "M";
            C<TextBox>(f, "txtPASSWORD").Text = "pw1";
            C<TextBox>(f, "txtCONFIRM").Text = "pw2";
            App.Click(f, "btnSAVE_Click");
            // Only the mismatch message appears, and no login row is written.
            Assert.Equal(new[] { "Password and Confirm Password must be same" }, App.Messages);
            Assert.Equal(0, Count("select count(*) from TELRONO_LOGIN where User_Id=@Id", "@Id", tag));
            f.Close();
        }

        // the ticks saved for a user are the menus LOGIN's MENUENABLEDDISABLED enables at that user's login
        [Fact]
        public void UserPermissionTicksAreTheMenusLoginEnablesForThatUser()
        {
            User(tag, "pw");
            LOGIN login = App.Login();
            USERPERMISSION f = App.Open(login, new USERPERMISSION());
            ComboBox user = C<ComboBox>(f, "cmbUSER");
            // Picking the user fills the grid with one row per distinct menu name, all unticked
            // for a user without saved permissions.
            user.SelectedIndex = user.FindStringExact(tag);
            DataTable dt = (DataTable)C<DataGridView>(f, "dgvPERMISSION").DataSource;
            Assert.Equal(Count("select count(distinct MenuName) from PCSNP_USERPERMISSION"), dt.Rows.Count);
            Assert.All(dt.Rows.Cast<DataRow>(), r => Assert.False((bool)r["IsTrue"]));
            foreach (DataRow r in dt.Rows)
                r["IsTrue"] = new[] { "CREATE USER", "SALE REPORT", "GENERATE BILL" }.Contains(r["MenuName"].ToString());
            // Saves exactly three ticked menus.
            App.Click(f, "btnSAVE_Click");
            Assert.Equal(new[] { "Permission Saved Successfully" }, App.Messages);
            Assert.Equal(3, Count("select count(*) from PCSNP_USERPERMISSION where UserId=@Id and IsTrue=1", "@Id", tag));

            dt.Select("MenuName='GENERATE BILL'")[0]["IsTrue"] = false;
            App.Click(f, "btnSAVE_Click");
            // After unticking one, the user's row count still equals the grid rows, so a second
            // save rewrites the rows instead of adding a second set.
            Assert.Equal(dt.Rows.Count, Count("select count(*) from PCSNP_USERPERMISSION where UserId=@Id", "@Id", tag));

            C<TextBox>(login, "txtUID").Text = tag;
            // MENUDISABLE and then MENUENABLEDDISABLED are called for the user typed into txtUID;
            // CREATE USER and SALE REPORT end up enabled, while GENERATE BILL, unticked by the
            // second save, and the never-ticked menus do not.
            App.Call(login, "MENUDISABLE");
            App.Call(login, "MENUENABLEDDISABLED");
            Assert.True(C<ToolStripMenuItem>(login, "cREATEUSERToolStripMenuItem").Enabled);
            Assert.True(C<Button>(login, "btnSALEREPORT").Enabled);
            Assert.False(C<Button>(login, "btnGENERATEBILL").Enabled);
            Assert.False(C<ToolStripMenuItem>(login, "cOMPANYMODIFICATIONToolStripMenuItem").Enabled);
            Assert.False(C<ToolStripMenuItem>(login, "uSERPERMISSIONToolStripMenuItem").Enabled);
            f.Close();
        }

        [Fact]
        public void ChangePasswordStoresTheNewPassword()
        {
            User(tag, "old");
            CHANGEPASSWORD f = new CHANGEPASSWORD();
            // DATA is called before the form opens, so the form shows the user id given there.
            f.DATA(tag, "old", "H");
            App.Open(App.Login(), f);
            Assert.Equal(tag, C<TextBox>(f, "txtUSERID").Text);
            C<TextBox>(f, "txtOLDPASSWORD").Text = "old";
            C<TextBox>(f, "txtNEWPASSWORD").Text = "new";
            C<TextBox>(f, "txtCONFIRMPASSWORD").Text = "new";
            App.Click(f, "btnSAVE_Click");
            Assert.Equal(new[] { "Password Changed Successfully" }, App.Messages);
            Assert.Equal(EDPassword.Encrypt("new"), App.Scalar("select Password from TELRONO_LOGIN where User_Id=@Id", "@Id", tag));
            f.Close();
        }

        [Theory]
        [InlineData("wrong", "new", "new", "Incorrect Old Password")]
        [InlineData("old", "new", "other", "New Password and Confirm Password doesn't match")]
        [InlineData("old", "", "", "Password shouldn't be empty")]
        public void ChangePasswordKeepsTheOldOneWhen(string old, string pwd, string confirm, string message)
        {
            User(tag, "old");
            CHANGEPASSWORD f = new CHANGEPASSWORD();
            f.DATA(tag, "old", "H");
            App.Open(App.Login(), f);
            C<TextBox>(f, "txtOLDPASSWORD").Text = old;
            C<TextBox>(f, "txtNEWPASSWORD").Text = pwd;
            C<TextBox>(f, "txtCONFIRMPASSWORD").Text = confirm;
            App.Click(f, "btnSAVE_Click");
            Assert.Equal(new[] { message }, App.Messages);
            // In each case its message is the only one, and the stored password is still the
            // encrypted "old".
            Assert.Equal(EDPassword.Encrypt("old"), App.Scalar("select Password from TELRONO_LOGIN where User_Id=@Id", "@Id", tag));
            f.Close();
        }

        [Fact]
        public void CompanyModificationEditsTheOrganizationAndItsSubFirms()
        {
            // The organization phone is kept first, and finally puts it back, because the
            // organization row is shared with other tests.
            string phone = App.Scalar("select Phone_No from TELRONO_ORGANIZATION where User_Level='T'");
            COMPANYMODIFICATION f = App.Open(App.Login(), new COMPANYMODIFICATION());
            try
            {
                Assert.Equal(App.Organization, C<TextBox>(f, "txtORGANIZATION").Text);
                C<TextBox>(f, "txtPHONE").Text = tag;
                App.Click(f, "btnUPDATE_Click");
                Assert.Equal(tag, App.Scalar("select Phone_No from TELRONO_ORGANIZATION where User_Level='T'"));
            }
            finally
            {
                App.Exec("update TELRONO_ORGANIZATION set Phone_No=@P where User_Level='T'", "@P", phone);
            }

            C<TextBox>(f, "txtFIRMNAME").Text = tag;
            C<TextBox>(f, "txtTIN").Text = "TIN1";
            // Saves a sub-firm named by the tag with the TIN typed.
            App.Click(f, "btnSAVE_Click");
            Assert.Equal("TIN1", App.Scalar("select TIN_No from PCSNP_FIRM where Organization_Name=@N", "@N", tag));
            DataGridView grid = C<DataGridView>(f, "dgvFIRM");
            int row = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells["Organization_Name"].Value.ToString() == tag).Index;
            // Clicking its grid row loads it back; the next save with an email updates that row
            // and keeps the TIN.
            App.Call(f, "dgvFIRM_CellClick", null, new DataGridViewCellEventArgs(0, row));
            Assert.Equal("TIN1", C<TextBox>(f, "txtTIN").Text);
            C<TextBox>(f, "txtEMAIL").Text = "a@b.c";
            App.Click(f, "btnSAVE_Click");
            Assert.Equal("a@b.c TIN1", App.Scalar("select Email_Id+' '+TIN_No from PCSNP_FIRM where Organization_Name=@N", "@N", tag));
            C<TextBox>(f, "txtFIRMNAME").Text = tag;
            // Delete asks a question naming the sub-firm before the row goes, as the message list
            // shows.
            App.Click(f, "btnDELETE_Click");
            Assert.Equal(0, Count("select count(*) from PCSNP_FIRM where Organization_Name=@N", "@N", tag));
            Assert.Equal(new[] { "Organization Updated Successfully", "Sub-Firm Saved Successfully", "Sub-Firm Updated Successfully",
                "Do you want to delete the sub-firm " + tag + " ?", "Sub-Firm Deleted Successfully" }, App.Messages);
            f.Close();
        }

        // F11: the chosen firm goes to the title; a user who is not Admin gets the permissions applied again
        [Theory]
        [InlineData("H", false)]
        [InlineData("Admin", true)]
        public void ChooseFirmSetsTheTitleAndAppliesPermissionsOfAUserNotAdmin(string level, bool enabled)
        {
            // A permission row for this user with CREATE USER unticked.
            App.Exec("insert into PCSNP_USERPERMISSION (UserId,MenuName,IsActive,IsTrue) values (@Id,'CREATE USER',1,0)", "@Id", tag);
            LOGIN login = App.Login();
            // The title is given another firm after the arrow and the menu is enabled, so both
            // changes made by OK can be seen.
            login.Text = "TELRONO->OTHER";
            C<ToolStripMenuItem>(login, "cREATEUSERToolStripMenuItem").Enabled = true;
            CHOOSEFIRM f = new CHOOSEFIRM();
            // SLVLDATA gets the level and the user id through a LOGIN.delULEVEL delegate.
            new LOGIN.delULEVEL(f.SLVLDATA).Invoke(level, tag);
            App.Open(login, f);
            ComboBox firm = C<ComboBox>(f, "cmbFIRM");
            firm.Text = App.Organization;
            App.Click(f, "btnOK_Click");
            Assert.Equal("TELRONO->" + App.Organization, login.Text);
            // For "H" the unticked permission turns the menu off; for "Admin" it stays as it was.
            Assert.Equal(enabled, C<ToolStripMenuItem>(login, "cREATEUSERToolStripMenuItem").Enabled);
            // OK closes and disposes the form.
            Assert.True(f.IsDisposed);
        }

        // saved into the settings file DataLAccess reads; the test run's own connection string is put back
        [Fact]
        public void ConfigureDatabaseTestsAndSavesTheConnectionSettings()
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // The run's own SPCON string is kept so finally can put it back.
            string original = config.ConnectionStrings.ConnectionStrings["SPCON"].ConnectionString;
            try
            {
                CONFIGUREDATABASE f = App.Open(App.Login(), new CONFIGUREDATABASE());
                var csb = new System.Data.SqlClient.SqlConnectionStringBuilder(original);
                // The form opens with the server and the database of the current connection
                // string.
                Assert.Equal(csb.DataSource, C<TextBox>(f, "txtSERVER").Text);
                Assert.Equal(csb.InitialCatalog, C<TextBox>(f, "txtDATABASE").Text);
                App.Click(f, "btnTEST_Click");
                C<TextBox>(f, "txtDATABASE").Text = "SETUPCHECK";
                C<TextBox>(f, "txtPASSWORD").Text = "secret";
                // The second test fails to log in with the changed database and password; Save
                // then writes the settings all the same.
                App.Click(f, "btnTEST_Click");
                App.Click(f, "btnSAVE_Click");
                // (Mono's SqlException gives its message twice)
                Assert.Equal(new[] { "Connection Successful", "Login failed for user 'sa'.\nLogin failed for user 'sa'.", "Database Configured Successfully. Please restart the application." }, App.Messages);
                csb.InitialCatalog = "SETUPCHECK";
                csb.Password = "secret";
                // The saved string equals the original rebuilt with only the catalog and password
                // changed, read from a newly opened configuration.
                Assert.Equal(csb.ConnectionString, ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).ConnectionStrings.ConnectionStrings["SPCON"].ConnectionString);
                f.Close();
            }
            finally
            {
                config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                config.ConnectionStrings.ConnectionStrings["SPCON"].ConnectionString = original;
                config.Save(ConfigurationSaveMode.Modified);
                // RefreshSection makes ConfigurationManager read the restored section again
                // instead of a cached copy.
                ConfigurationManager.RefreshSection("connectionStrings");
            }
        }

        [Fact]
        public void DatabaseBackupWritesABackupFileIntoTheFolder()
        {
            string dir = TempFolder();
            DATABASEBACKUP f = App.Open(App.Login(), new DATABASEBACKUP());
            // The drive box starts from PCSNP_DRIVE.
            Assert.Equal(App.Scalar("select Drive from PCSNP_DRIVE"), C<TextBox>(f, "txtDRIVE").Text);
            C<TextBox>(f, "txtDRIVE").Text = dir;
            App.Click(f, "btnBACKUP_Click");
            // Exactly one non-empty .bak file, whose path is shown in lblFILE and in the message.
            string file = Directory.GetFiles(dir, "*.bak").Single();
            Assert.True(new FileInfo(file).Length > 0);
            Assert.Equal(file, C<Label>(f, "lblFILE").Text);
            Assert.Equal(new[] { "Database Backup Successfully : " + file }, App.Messages);
            f.Close();
            Directory.Delete(dir, true);
        }

        [Fact]
        public void CreateAlterQueryRunsTheTypedSqlAndShowsRowsOrTheCount()
        {
            CREATEALTERQUERY f = App.Open(App.Login(), new CREATEALTERQUERY());
            C<TextBox>(f, "txtQUERY").Text = "insert into PCSNP_GROUPMASTER (GroupName) values ('" + tag + "')";
            App.Click(f, "btnEXECUTE_Click");
            // Statements that change rows report the rows affected; queries report the rows found
            // and fill the grid.
            Assert.Equal("1 Row(s) Affected", C<Label>(f, "lblRESULT").Text);
            C<TextBox>(f, "txtQUERY").Text = "select GroupName from PCSNP_GROUPMASTER where GroupName='" + tag + "'";
            App.Click(f, "btnEXECUTE_Click");
            Assert.Equal("1 Row(s) Found", C<Label>(f, "lblRESULT").Text);
            Assert.Equal(tag, C<DataGridView>(f, "dgvRESULT").Rows[0].Cells["GroupName"].Value);
            C<TextBox>(f, "txtQUERY").Text = "select nothing from NOSUCHTABLE";
            App.Click(f, "btnEXECUTE_Click");
            // A failing statement shows one message and clears the result label.
            Assert.Single(App.Messages);
            Assert.Equal("", C<Label>(f, "lblRESULT").Text);
            f.Close();
        }

        // ALTER TABLE adds and drops columns; the row stays
        [Fact]
        public void CreateAlterQueryAltersATableAndKeepsItsRows()
        {
            CREATEALTERQUERY f = App.Open(App.Login(), new CREATEALTERQUERY());
            foreach (string sql in new[] { "create table " + tag + " (A int, B nvarchar(10))", "insert into " + tag + " values (7,'x')",
                "alter table " + tag + " add C nvarchar(50), D decimal(18,2)", "alter table " + tag + " drop column A", "update " + tag + " set D=2.5", "select * from " + tag })
            {
                C<TextBox>(f, "txtQUERY").Text = sql;
                App.Click(f, "btnEXECUTE_Click");
            }
            // No message for any of the six statements means each one ran; after column A is
            // dropped, the row holds B's "x", the new C empty and D 2.5.
            Assert.Empty(App.Messages);
            Assert.Equal(new object[] { "x", DBNull.Value, 2.5m }, ((DataTable)C<DataGridView>(f, "dgvRESULT").DataSource).Rows.Cast<DataRow>().Single().ItemArray);
            f.Close();
        }

        [Fact]
        public void DeleteDataDeletesTheTransactionsOfTheChosenSessionAfterConfirmation()
        {
            string ssn = "2090-2091";
            // A session far after the current one, so only this test's rows carry it.
            App.Exec("insert into PCSNP_SESSION (Session,StartDate,EndDate,SsnType,FileName,Status,Firm) values (@S,'2090-04-01','2091-03-31','AS','','False',@F)", "@S", ssn, "@F", App.Organization);
            Trip(tag + "A", "SALE", ssn, tag, new DateTime(2090, 5, 1));
            // A row for the same sub-firm in the current session, which must survive.
            Trip(tag + "B", "SALE", App.Session, tag, new DateTime(2026, 5, 1));
            App.Exec("insert into PCSNP_SETTBILLMASTER (SETTBILLNO,Session,Firm) values (@No,@S,@F)", "@No", tag, "@S", ssn, "@F", App.Organization);
            DELETEDATA f = App.Open(App.Login(), new DELETEDATA());
            ComboBox session = C<ComboBox>(f, "cmbSESSION");
            session.SelectedIndex = session.FindStringExact(ssn);
            App.Answer = DialogResult.No;
            // With the answer No, nothing is deleted.
            App.Click(f, "btnDELETE_Click");
            Assert.Equal(1, Count("select count(*) from PCSNP_TRIPHISTORY where Session=@S", "@S", ssn));
            App.Answer = DialogResult.Yes;
            App.Click(f, "btnDELETE_Click");
            Assert.Equal(0, Count("select count(*) from PCSNP_TRIPHISTORY where Session=@S", "@S", ssn));
            Assert.Equal(0, Count("select count(*) from PCSNP_SETTBILLMASTER where Session=@S", "@S", ssn));
            Assert.Equal(1, Count("select count(*) from PCSNP_TRIPHISTORY where TH_No=@No", "@No", tag + "B"));
            // Yes deletes that session's history and bill-master rows, but keeps the session row
            // itself and the current session's row.
            Assert.Equal(1, Count("select count(*) from PCSNP_SESSION where Session=@S", "@S", ssn));
            Assert.Equal("Data Deleted Successfully", App.Messages.Last());
            f.Close();
        }

        [Fact]
        public void DeletePurchaseEntryBulkMarksTheEntriesOfTheRangeDeletedAndTakesBackTheirStock()
        {
            string product = tag + "P";
            // The product starts with stock 10; Trip rows do not change it.
            App.Exec("insert into PCSNP_PRODUCTMASTER (PRODUCTNAME,QOH) values (@P,10)", "@P", product);
            // Bill 1 lies in the range, with 4 of the product and its ASPURCHASE row; bill 2, with
            // 3, falls after the end of the range.
            Trip(tag + "1", "PURCHASE", App.Session, tag, new DateTime(2026, 5, 5), product, 4);
            Trip(tag + "1", "ASPURCHASE", App.Session, tag, new DateTime(2026, 5, 5));
            Trip(tag + "2", "PURCHASE", App.Session, tag, new DateTime(2026, 6, 5), product, 3);
            DELETERPURCHASEENTRYBULK f = App.Open(App.Login(), new DELETERPURCHASEENTRYBULK());
            C<ComboBox>(f, "cmbFIRM").Text = tag;
            C<DateTimePicker>(f, "dateFROM").Value = new DateTime(2026, 5, 1);
            C<DateTimePicker>(f, "dateTO").Value = new DateTime(2026, 5, 20);
            App.Click(f, "btnSHOW_Click");
            DataGridView grid = C<DataGridView>(f, "dgvPURCHASE");
            // Only bill 1 is listed, once, although it has two rows.
            Assert.Equal(new[] { tag + "1" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["TH_No"].Value.ToString()));
            App.Click(f, "btnDELETE_Click");
            // Sorted by number and type, bill 1's ASPURCHASE and PURCHASE rows become "D" and bill
            // 2 stays "C".
            Assert.Equal("D D C", string.Join(" ", App.Rows("select TH_THStatus from PCSNP_TRIPHISTORY where SubFirm=@S order by TH_No,TH_Type", "@S", tag)
                .Rows.Cast<DataRow>().Select(r => r[0])));
            // Stock goes back by bill 1's quantity only: 10 - 4 = 6.
            Assert.Equal(6m, decimal.Parse(App.Scalar("select QOH from PCSNP_PRODUCTMASTER where PRODUCTNAME=@P", "@P", product)));
            Assert.Equal(0, grid.Rows.Count);
            // After the delete the list is shown again and is empty, which gives the last message.
            Assert.Equal(new[] { "1 purchase entries will be deleted. Do you want to continue ?", "1 PURCHASE ENTRIES DELETED SUCCESSFULLY", "No Purchase Entry Found" }, App.Messages);
            f.Close();
        }

        // the series of a document type for a sub-firm, as TRANSACTIONTYPE saves it
        static TRANSACTIONTYPE Series(string sub, string type, string prefix, string code)
        {
            // Firm, type, numbering by reference, prefix and starting number are set before the
            // save; the form is returned open so a caller can read its grid.
            TRANSACTIONTYPE f = App.Open(App.Login(), new TRANSACTIONTYPE());
            C<ComboBox>(f, "cmbFIRM").Text = sub;
            C<ComboBox>(f, "cmbTType").Text = type;
            C<ComboBox>(f, "cmbCodeType").Text = "1- By Reference no.";
            C<TextBox>(f, "txtCodePrefix").Text = prefix;
            C<TextBox>(f, "txtCode").Text = code;
            App.Click(f, "btnSave_Click");
            return f;
        }

        [Fact]
        public void ReferenceSetupSavesAndUpdatesTheNumberSeriesOfADocumentType()
        {
            Series(tag, "B- Bill", "SB-", "5").Close();
            Assert.Equal(new[] { "Record Saved Successfully" }, App.Messages);
            // The saved row joined with "|": type code, description, LTrnType, number, location,
            // prefix, and Ref_Auto 1 for numbering by reference.
            Assert.Equal("B-|Bill|Ssn|5|MAIN|SB-|1", App.Scalar("select Transaction_Type+'|'+Transaction_Description+'|'+LTrnType+'|'+cast(Reference_No as nvarchar(10))+'|'+Transaction_Location+'|'+Prefix+'|'+cast(Ref_Auto as nvarchar(10)) from PCSNP_TRANSACTION where SubFirm=@S and Session=@Ssn", "@S", tag, "@Ssn", App.Session));
            TRANSACTIONTYPE f = Series(tag, "B- Bill", "SB-", "9");
            Assert.Equal("9", App.Scalar("select Reference_No from PCSNP_TRANSACTION where SubFirm=@S", "@S", tag));
            Assert.Equal(new[] { "Record Updated Successfully" }, App.Messages);
            // A second save for the same sub-firm and type changes the number to 9, and the grid
            // still holds one row.
            Assert.Equal(1, C<DataGridView>(f, "dataGridView1").Rows.Count);
            f.Close();
        }

        // the series are found by the company's location: a location changed in the company modification takes them along
        [Fact]
        public void ReferenceSetupKeepsTheSeriesAfterTheCompanyLocationChanged()
        {
            string location = App.Scalar("select Location from TELRONO_ORGANIZATION where User_Level='T'");
            Series(tag, "B- Bill", "SB-", "5").Close();
            try
            {
                COMPANYMODIFICATION m = App.Open(App.Login(), new COMPANYMODIFICATION());
                // Changes the organization's location.
                C<TextBox>(m, "txtLOCATION").Text = "PUNE";
                App.Click(m, "btnUPDATE_Click");
                m.Close();
                Series(tag, "B- Bill", "SB-", "300").Close();
                // The series saved before the change is still found, so the save updates it.
                Assert.Equal(new[] { "Record Updated Successfully" }, App.Messages);
                SALEENTRY sale = App.Open(App.Login(), new SALEENTRY());
                C<ComboBox>(sale, "cmbFIRM").Text = tag;
                // A sale form for that sub-firm shows the prefix with the updated number.
                Assert.Equal("SB-300", C<TextBox>(sale, "txtREFERENCENO").Text);
                sale.Close();
            }
            finally
            {
                App.Exec("update TELRONO_ORGANIZATION set Location=@L where User_Level='T'", "@L", location);
                // Restores the organization location and moves series rows left at the new
                // location back.
                App.Exec("update PCSNP_TRANSACTION set Transaction_Location=@L where Transaction_Location='PUNE'", "@L", location);
            }
        }

        // a manual series keeps the type code, with neither prefix nor number
        [Fact]
        public void ReferenceSetupManualSeriesKeepsTheTypeCodeOnly()
        {
            TRANSACTIONTYPE f = App.Open(App.Login(), new TRANSACTIONTYPE());
            C<ComboBox>(f, "cmbFIRM").Text = tag;
            C<ComboBox>(f, "cmbTType").Text = "Q- Quotation";
            C<ComboBox>(f, "cmbCodeType").Text = "2- Manually";
            C<TextBox>(f, "txtCodePrefix").Text = "X";
            C<TextBox>(f, "txtCode").Text = "1";
            App.Click(f, "btnSave_Click");
            // Manual numbering keeps "Q-", stores an empty prefix and number 0 in place of the
            // typed ones, and sets Ref_Auto 2.
            Assert.Equal("Q-||0|2", App.Scalar("select Transaction_Type+'|'+Prefix+'|'+cast(Reference_No as nvarchar(10))+'|'+cast(Ref_Auto as nvarchar(10)) from PCSNP_TRANSACTION where SubFirm=@S and Transaction_Description='Quotation'", "@S", tag));
            f.Close();
        }

        // SP_CHECKTRANNO: a number already used by a document of that type in the session is refused
        [Fact]
        public void ReferenceSetupRefusesANumberAlreadyUsed()
        {
            // A SALE document with the prefix and number 7 already exists in the session.
            Trip("SB-7", "SALE", App.Session, tag, new DateTime(2026, 5, 1));
            Series(tag, "B- Bill", "SB-", "7").Close();
            Assert.Equal(new[] { "Reference No. already exist...Please write different one" }, App.Messages);
            Assert.Equal(0, Count("select count(*) from PCSNP_TRANSACTION where SubFirm=@S", "@S", tag));
            // The same number for the order type is accepted, giving one row.
            Series(tag, "O- Order", "SB-", "7").Close();
            Assert.Equal(1, Count("select count(*) from PCSNP_TRANSACTION where SubFirm=@S", "@S", tag));
        }

        // the session screen as LOGIN's SESSION button opens it, with a session typed or picked
        static CREATEDELETESESSION Session(string ssn)
        {
            CREATEDELETESESSION f = new CREATEDELETESESSION();
            // Owner details with level "T" are passed before the form opens.
            f.DATA("OWNER", "owner", "T");
            App.Open(App.Login(), f);
            // Typing a session name into the box loads that session's details, which the later
            // tests read.
            C<ComboBox>(f, "cmbSession").Text = ssn;
            return f;
        }

        static CREATEDELETESESSION Session(string ssn, DateTime start, DateTime end)
        {
            CREATEDELETESESSION f = Session(ssn);
            C<DateTimePicker>(f, "dateStart").Value = start;
            C<DateTimePicker>(f, "dateEnd").Value = end;
            return f;
        }

        [Fact]
        public void SessionIsCreatedWithTheSeriesOfTheCurrentOneThenDeletedAfterABackup()
        {
            string dir = TempFolder();
            string drive = App.Scalar("select Drive from PCSNP_DRIVE");
            CREATEDELETESESSION f = Session("2040-2041", new DateTime(2040, 4, 1), new DateTime(2041, 3, 31));
            App.Click(f, "btnSave_Click");
            Assert.Equal(new[] { "Session Saved Successfully" }, App.Messages);
            // The session row is stored with the dates as set, type AS and Status False.
            Assert.Equal("01/04/2040 31/03/2041 AS False", App.Rows("select StartDate,EndDate,SsnType,Status from PCSNP_SESSION where Session='2040-2041' and Firm=@F", "@F", App.Organization)
                .Rows.Cast<DataRow>().Select(r => ((DateTime)r[0]).ToString("dd/MM/yyyy") + " " + ((DateTime)r[1]).ToString("dd/MM/yyyy") + " " + r[2] + " " + r[3]).Single());
            // Every Ssn series of the current session is copied into the new one with its number
            // restarted at 1, so the two counts match.
            Assert.Equal(Count("select count(*) from PCSNP_TRANSACTION where LTrnType='Ssn' and Session=@S and SubFirm=@F", "@S", App.Session, "@F", App.SubFirm),
                Count("select count(*) from PCSNP_TRANSACTION where LTrnType='Ssn' and Reference_No=1 and Session='2040-2041' and SubFirm=@F", "@F", App.SubFirm));
            // A successful save closes the form.
            Assert.True(f.IsDisposed);

            // The backup drive points to the temp folder during the delete, and finally restores
            // it.
            App.Exec("update PCSNP_DRIVE set Drive=@D", "@D", dir);
            try
            {
                f = Session("2040-2041");
                // Reopening by name loads the saved start date.
                Assert.Equal(new DateTime(2040, 4, 1), C<DateTimePicker>(f, "dateStart").Value.Date);
                // OK answers the delete question.
                App.Answer = DialogResult.OK;
                App.Click(f, "btnDelete_Click");
            }
            finally
            {
                App.Exec("update PCSNP_DRIVE set Drive=@D", "@D", drive);
            }
            Assert.Equal("Session Deleted Successfully", App.Messages.Last());
            // The delete first writes a non-empty .bak into the drive folder, then removes the
            // session and its series rows.
            Assert.True(new FileInfo(Directory.GetFiles(dir, "*.bak").Single()).Length > 0);
            Assert.Equal(0, Count("select count(*) from PCSNP_SESSION where Session='2040-2041'"));
            Assert.Equal(0, Count("select count(*) from PCSNP_TRANSACTION where Session='2040-2041'"));
            Directory.Delete(dir, true);
        }

        [Theory]
        [InlineData("2041-42", 2041, 2042, "Invalid financial year format. Please use the format yyyy-yyyy.")]
        [InlineData("2020-2021", 2020, 2021, "The new financial year must be after the current year")]
        [InlineData("2041-2043", 2041, 2043, "The financial year should be in valid format.. Please use the format like 2026-2027.")]
        [InlineData("2041-2042", 2041, 2043, "The financial year start date and end date must be correct.")]
        public void SessionYearMustFollowTheCurrentOneAndRunFromAprilToMarch(string ssn, int from, int to, string message)
        {
            // The messages below depend on which session is current, so the test checks it first.
            Assert.Equal("2026-2027", App.Session);
            // The cases are an end year in two digits, a year before the current one, years two
            // apart, and a proper name whose end date is a year too late.
            CREATEDELETESESSION f = Session(ssn, new DateTime(from, 4, 1), new DateTime(to, 3, 31));
            App.Click(f, "btnSave_Click");
            Assert.Equal(new[] { message }, App.Messages);
            // Each refusal shows only its message and writes no session row.
            Assert.Equal(0, Count("select count(*) from PCSNP_SESSION where Session=@S", "@S", ssn));
            f.Close();
        }

        // picking a session shows its own dates and whether it is the default one
        [Fact]
        public void SessionPickedShowsItsDatesAndDefaultFlag()
        {
            App.Exec("insert into PCSNP_SESSION (Session,StartDate,EndDate,SsnType,FileName,Status,Firm) values ('2092-2093','2092-04-01','2093-03-31','AS','','False',@F)", "@F", App.Organization);
            CREATEDELETESESSION f = Session(App.Session);
            // The current session opens ticked as the default.
            Assert.True(C<CheckBox>(f, "chkSession").Checked);
            C<ComboBox>(f, "cmbSession").Text = "2092-2093";
            Assert.Equal(new DateTime(2093, 3, 31), C<DateTimePicker>(f, "dateEnd").Value.Date);
            // Picking the other session loads its end date and clears the default flag.
            Assert.False(C<CheckBox>(f, "chkSession").Checked);
            f.Close();
        }
    }
}
