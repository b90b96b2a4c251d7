using System;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    public partial class CREATEUSER : Form
    {
        public CREATEUSER()
        {
            InitializeComponent();
        }
    }
}
