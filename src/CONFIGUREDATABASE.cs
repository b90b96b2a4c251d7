using System;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    public partial class CONFIGUREDATABASE : Form
    {
        public CONFIGUREDATABASE()
        {
            InitializeComponent();
        }
    }
}
