using System;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    public partial class DELETEDATA : Form
    {
        public DELETEDATA()
        {
            InitializeComponent();
        }
    }
}
