using System;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    public partial class PARTYPRODUCTPURCHASEREPORT : Form
    {
        public PARTYPRODUCTPURCHASEREPORT()
        {
            InitializeComponent();
        }
    }
}
