using System;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    public partial class DELETERPURCHASEENTRYBULK : Form
    {
        public DELETERPURCHASEENTRYBULK()
        {
            InitializeComponent();
        }
    }
}
