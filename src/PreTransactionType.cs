using System;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    public partial class PreTransactionType : Form
    {
        public PreTransactionType()
        {
            InitializeComponent();
        }
    }
}
