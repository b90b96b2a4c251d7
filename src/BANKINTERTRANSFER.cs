using System;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    public partial class BANKINTERTRANSFER : Form
    {
        public BANKINTERTRANSFER()
        {
            InitializeComponent();
        }
    }
}
