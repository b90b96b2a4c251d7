using System;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    public partial class PAYMENTVOUCHERONE : Form
    {
        string userid, password, usertype;

        public PAYMENTVOUCHERONE()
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
