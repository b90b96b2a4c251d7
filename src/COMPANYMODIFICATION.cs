using System;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    public partial class COMPANYMODIFICATION : Form
    {
        public COMPANYMODIFICATION()
        {
            InitializeComponent();
        }
    }
}
