using System;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    public partial class CREATEGROUP : Form
    {
        public CREATEGROUP()
        {
            InitializeComponent();
        }
    }
}
