using System;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    public partial class TAXCODESETUP : Form
    {
        public TAXCODESETUP()
        {
            InitializeComponent();
        }
    }
}
