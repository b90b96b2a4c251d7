using System;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    public partial class TAXSTRUCTURE : Form
    {
        public TAXSTRUCTURE()
        {
            InitializeComponent();
        }
    }
}
