using System;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    public partial class DEFAULTFORM : Form
    {
        public DEFAULTFORM()
        {
            InitializeComponent();
        }
    }
}
