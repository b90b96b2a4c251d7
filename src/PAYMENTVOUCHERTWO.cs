using System;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    public partial class PAYMENTVOUCHERTWO : Form
    {
        string userid, password, usertype;

        public PAYMENTVOUCHERTWO()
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
