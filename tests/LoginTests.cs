using System;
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
        static void User(string id, string password, string status, string logged)
        {
            App.Exec("delete from TELRONO_LOGIN where User_Id=@Id", "@Id", id);
            App.Exec("insert into TELRONO_LOGIN(User_Id,Password,User_Name,Type,Status,Logged) values(@Id,@Pwd,@Id,'T',@Status,@Logged)",
                "@Id", id, "@Pwd", EDPassword.Encrypt(password), "@Status", status, "@Logged", logged);
        }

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

        [Theory]
        [InlineData("", "x", "User ID Should not Empty")]
        [InlineData("LGNACTIVE", "", "Password Should not Empty")]
        [InlineData("LGNNOBODY", "x", "Incorrect User Id")]
        [InlineData("LGNACTIVE", "wrong", "Incorrect Password")]
        [InlineData("LGNEXPIRED", "pass", "User ID has been Expired")]
        [InlineData("LGNBUSY", "pass", "Software Already LoggedIn")]
        public void RefusedLoginSaysWhyAndKeepsTheLoginPanel(string id, string password, string answer)
        {
            User("LGNACTIVE", "pass", "Active", "0");
            User("LGNEXPIRED", "pass", "Inactive", "0");
            User("LGNBUSY", "pass", "Active", "1");
            LOGIN login;
            Assert.Contains(answer, Try(id, password, out login));
            Assert.False(App.Get<Panel>(login, "panel2").Visible);
            login.Close();
        }

        [Fact]
        public void RightPasswordWithoutEnrolmentDoesNotGetIn()
        {
            User("LGNOWNER", "pass", "Active", "0");
            Assert.Equal("0", App.Scalar("select count(*) from AUTOENROLL"));
            LOGIN login;
            Try("LGNOWNER", "pass", out login);
            Assert.False(App.Get<Panel>(login, "panel2").Visible);
            Assert.True(App.Get<Panel>(login, "panel1").Visible);
            Assert.DoesNotContain("->", login.Text);
            Assert.Equal("0", App.Scalar("select Logged from TELRONO_LOGIN where User_Id='LGNOWNER'"));
            login.Close();
        }

        [Fact]
        public void LogoutByButtonAndMenuMarksTheUserOutAndShowsTheLoginPanel()
        {
            foreach (string handler in new[] { "btnLOGOUT_Click", "lOGOUTToolStripMenuItem_Click" })
            {
                User("LGNOUT", "pass", "Active", "1");
                LOGIN login = App.Login();
                App.Set(login, "uid", "LGNOUT");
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
            SALEENTRY bill = Application.OpenForms.OfType<SALEENTRY>().Single();
            Assert.Same(login, bill.Owner);
            ToolStripMenuItem windows = App.Get<ToolStripMenuItem>(login, "wINDOWSToolStripMenuItem");
            ToolStripItem item = windows.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == bill.Text);
            App.Click(login, "btnGENERATEBILL_Click");
            Assert.Single(Application.OpenForms.OfType<SALEENTRY>());
            item.PerformClick();
            Application.DoEvents();
            Assert.True(bill.Visible);
            bill.Close();
            login.Close();
        }
    }
}
