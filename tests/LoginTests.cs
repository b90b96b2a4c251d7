/*
 * Drives the LOGIN form in-process: the tests fill its text boxes, call its handlers by name
 * through App, and check the result in TELRONO_LOGIN and AUTOENROLL and in which of panel1 and
 * panel2 is visible. User writes a login row directly, so each case starts from a known status and
 * Logged flag. Try collects all console output written while the login handler runs, so the spoken
 * answer can be matched as text. The later tests cover logout, the Windows menu, and whether each
 * entry of the work panel opens a screen owned by the login window.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SALEPURCHASEMINIAPPLICATION.CLASS;
using Xunit;

namespace SALEPURCHASEMINIAPPLICATION.Tests
{
    // The login job through LOGIN as Program.cs creates it: the checks speak their answer (the speech stand-in
    // prints it); a user who passes them stays out while no enrolment exists.
    public class LoginTests
    {
        /// <summary>
        /// Deletes any row for the id before inserting, so calling it again for the same id does
        /// not add a duplicate; the password is stored as EDPassword.Encrypt returns it, and the id
        /// doubles as User_Name.
        /// </summary>
        static void User(string id, string password, string status, string logged)
        {
            App.Exec("delete from TELRONO_LOGIN where User_Id=@Id", "@Id", id);
            App.Exec("insert into TELRONO_LOGIN(User_Id,Password,User_Name,Type,Status,Logged) values(@Id,@Pwd,@Id,'T',@Status,@Logged)",
                "@Id", id, "@Pwd", EDPassword.Encrypt(password), "@Status", status, "@Logged", logged);
        }

        /// <summary>
        /// Shows the form and pumps messages before touching its controls. Console.Out is swapped
        /// only around the click and restored in finally, so a throwing handler does not leave the
        /// runner's console redirected. The form comes back through out so the caller can inspect
        /// and close it.
        /// </summary>
        static string Try(string id, string password, out LOGIN login)
        {
            App.AnswerBoxes();
            login = new LOGIN();
            login.Show();
            Application.DoEvents();
            App.Get<TextBox>(login, "txtUID").Text = id;
            App.Get<TextBox>(login, "txtPWD").Text = password;
            TextWriter was = Console.Out;
            StringWriter spoken = new StringWriter();
            Console.SetOut(spoken);
            try { App.Click(login, "btnLogin_Click"); }
            finally { Console.SetOut(was); }
            return spoken.ToString();
        }

        /// <summary>
        /// LGNNOBODY has no row, LGNEXPIRED is Inactive and LGNBUSY already has Logged=1; LGNACTIVE
        /// with an empty or wrong password, plus an empty id, covers the remaining answers.
        /// </summary>
        [Theory]
        [InlineData("", "x", "User ID Should not Empty")]
        [InlineData("LGNACTIVE", "", "Password Should not Empty")]
        [InlineData("LGNNOBODY", "x", "Incorrect User Id")]
        [InlineData("LGNACTIVE", "wrong", "Incorrect Password")]
        [InlineData("LGNEXPIRED", "pass", "User ID has been Expired")]
        [InlineData("LGNBUSY", "pass", "Software Already LoggedIn")]
        public void RefusedLoginSaysWhyAndKeepsTheLoginPanel(string id, string password, string answer)
        {
            // All three fixture users are rewritten for every case, so the order in which the
            // theory runs its rows does not matter.
            User("LGNACTIVE", "pass", "Active", "0");
            User("LGNEXPIRED", "pass", "Inactive", "0");
            User("LGNBUSY", "pass", "Active", "1");
            LOGIN login;
            // Contains, not Equal, because the captured text also holds the line ending and
            // anything else printed during the click.
            Assert.Contains(answer, Try(id, password, out login));
            // A hidden work panel shows that the refused user was kept at the login panel.
            Assert.False(App.Get<Panel>(login, "panel2").Visible);
            login.Close();
        }

        [Fact]
        public void RightPasswordWithoutEnrolmentDoesNotGetIn()
        {
            User("LGNOWNER", "pass", "Active", "0");
            // The test means something only while AUTOENROLL is empty, so it asserts that first
            // instead of assuming it.
            Assert.Equal("0", App.Scalar("select count(*) from AUTOENROLL"));
            LOGIN login;
            Try("LGNOWNER", "pass", out login);
            Assert.False(App.Get<Panel>(login, "panel2").Visible);
            Assert.True(App.Get<Panel>(login, "panel1").Visible);
            Assert.DoesNotContain("->", login.Text);
            // Logged must stay 0, or the next login of this user would be refused as already
            // logged in.
            Assert.Equal("0", App.Scalar("select Logged from TELRONO_LOGIN where User_Id='LGNOWNER'"));
            login.Close();
        }

        [Fact]
        public void LogoutByButtonAndMenuMarksTheUserOutAndShowsTheLoginPanel()
        {
            // Each logout entry point gets one pass with the same set-up; User resets Logged to 1
            // at the start of each pass.
            foreach (string handler in new[] { "btnLOGOUT_Click", "lOGOUTToolStripMenuItem_Click" })
            {
                User("LGNOUT", "pass", "Active", "1");
                LOGIN login = App.Login();
                // Puts the fixture user into the form's uid field; the Logged check below reads
                // that user's row.
                App.Set(login, "uid", "LGNOUT");
                // The panels are switched by hand to the logged-in state, so the checks below show
                // that the handler switched them back.
                App.Get<Panel>(login, "panel1").Visible = false;
                App.Get<Panel>(login, "panel2").Visible = true;
                App.Click(login, handler);
                Assert.Equal("0", App.Scalar("select Logged from TELRONO_LOGIN where User_Id='LGNOUT'"));
                Assert.True(App.Get<Panel>(login, "panel1").Visible);
                Assert.False(App.Get<Panel>(login, "panel2").Visible);
                Assert.DoesNotContain("->", login.Text);
                login.Close();
            }
        }

        [Fact]
        public void ScreenOpenedFromTheMenuIsListedInTheWindowsMenuAndBroughtForwardByIt()
        {
            LOGIN login = App.Login();
            App.Click(login, "gENERATEBILLToolStripMenuItem_Click");
            // Single also fails if another SALEENTRY is still open from an earlier test.
            SALEENTRY bill = Application.OpenForms.OfType<SALEENTRY>().Single();
            Assert.Same(login, bill.Owner);
            ToolStripMenuItem windows = App.Get<ToolStripMenuItem>(login, "wINDOWSToolStripMenuItem");
            // The Windows menu entry is matched by the screen's caption; Single fails on a missing
            // or doubled entry.
            ToolStripItem item = windows.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == bill.Text);
            App.Click(login, "btnGENERATEBILL_Click");
            // A second request for the same screen must not open another instance.
            Assert.Single(Application.OpenForms.OfType<SALEENTRY>());
            item.PerformClick();
            Application.DoEvents();
            Assert.True(bill.Visible);
            bill.Close();
            login.Close();
        }

        // every menu item and button of the work panel opens its screen, owned by the main window, with no error
        [Fact]
        public void EveryMenuItemAndButtonOpensItsScreen()
        {
            LOGIN login = App.Login();
            // Sets App.Answer to No before any screen is opened.
            App.Answer = DialogResult.No;
            List<string> failed = new List<string>();
            Panel work = App.Get<Panel>(login, "panel2");
            App.Get<Panel>(login, "panel1").Visible = false;
            work.Visible = true;
            login.MENUENABLED();
            // Collects the second-level items of every menu strip in the work panel, followed by
            // the buttons placed directly on that panel.
            IEnumerable<object> items = work.Controls.OfType<MenuStrip>().SelectMany(m => m.Items.OfType<ToolStripMenuItem>())
                .SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>()).Cast<object>().Concat(work.Controls.OfType<Button>());
            foreach (object item in items)
            {
                string name = item is Control ? ((Control)item).Name : ((ToolStripItem)item).Name;
                // Unnamed entries and the logout and exit entries are skipped; clicking logout or
                // exit would take the main window away.
                if (name == "" || name.StartsWith("lOGOUT") || name.StartsWith("eXIT") || name == "btnLOGOUT") continue;
                // PerformClick does nothing on a hidden button or item, so each one is made
                // visible first.
                if (item is Button) ((Button)item).Visible = true; else ((ToolStripItem)item).Visible = true;
                App.Messages.Clear();
                if (item is Button) ((Button)item).PerformClick(); else ((ToolStripItem)item).PerformClick();
                Application.DoEvents();
                Form opened = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Owner == login && f.Visible);
                // A click counts as failed when no visible form owned by the main window is found,
                // or when any message was recorded; the name and messages are kept for the final
                // report.
                if (opened == null || App.Messages.Count > 0) failed.Add(name + " " + string.Join(";", App.Messages));
                // Every form except the main window is disposed, so the next click's search cannot
                // find the previous screen; ToList copies the list first because disposing changes
                // OpenForms.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != login).ToList()) f.Dispose();
            }
            // The main window is closed before the assertion, so a failure does not leave it open.
            login.Close();
            Assert.Empty(failed);
        }
    }
}
