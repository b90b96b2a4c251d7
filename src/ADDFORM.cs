using System;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    public partial class ADDFORM : Form
    {
        public ADDFORM()
        {
            InitializeComponent();
        }
    }
}
