using System;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    public partial class RECEIPTVOUCHERONE : Form
    {
        string userid, password, usertype;

        public RECEIPTVOUCHERONE()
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
