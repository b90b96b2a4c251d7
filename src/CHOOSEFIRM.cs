using System;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    public partial class CHOOSEFIRM : Form
    {
        string userlevel, userid;

        public CHOOSEFIRM()
        {
            InitializeComponent();
        }

        public void SLVLDATA(string ulevel, string uid)
        {
            userlevel = ulevel;
            userid = uid;
        }
    }
}
