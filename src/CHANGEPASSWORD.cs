using System;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    public partial class CHANGEPASSWORD : Form
    {
        string userid, password, usertype;

        public CHANGEPASSWORD()
        {
            InitializeComponent();
        }

        public void DATA(string uid, string pwd, string type)
        {
            userid = uid;
            password = pwd;
            usertype = type;
        }
    }
}
