using System;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    public partial class GSTSESSIONPURCHASETOEXCEL : Form
    {
        public GSTSESSIONPURCHASETOEXCEL()
        {
            InitializeComponent();
        }
    }
}
