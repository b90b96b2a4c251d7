using System;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    public partial class SETTLEMENTMODEMASTER : Form
    {
        public SETTLEMENTMODEMASTER()
        {
            InitializeComponent();
        }
    }
}
