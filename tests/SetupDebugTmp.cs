using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;
namespace SALEPURCHASEMINIAPPLICATION.Tests
{
    public class SetupDebugTmp
    {
        [Fact]
        public void Shots()
        {
            LOGIN login = App.Login();
            Form[] forms = { new CREATEUSER(), new USERPERMISSION(), new CHANGEPASSWORD(), new COMPANYMODIFICATION(), new CHOOSEFIRM(), new CONFIGUREDATABASE(), new DATABASEBACKUP(), new CREATEALTERQUERY(), new DELETEDATA(), new DELETERPURCHASEENTRYBULK() };
            foreach (Form f in forms)
            {
                App.Open(login, f);
                if (f is USERPERMISSION) { ComboBox c = App.Get<ComboBox>(f, "cmbUSER"); c.SelectedIndex = 0; }
                if (f is CREATEALTERQUERY) { App.Get<TextBox>(f, "txtQUERY").Text = "select User_Id,Type from TELRONO_LOGIN"; App.Click(f, "btnEXECUTE_Click"); }
                f.BringToFront(); f.Activate();
                for (int i = 0; i < 20; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                var p = System.Diagnostics.Process.Start("import", "-window root -crop " + f.Width + "x" + f.Height + "+" + f.Left + "+" + f.Top + " /tmp/shots/" + f.GetType().Name + ".png");
                p.WaitForExit();
                f.Close();
            }
        }
    }
}
