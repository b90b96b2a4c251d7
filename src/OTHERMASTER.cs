using System;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    public partial class OTHERMASTER : Form
    {
        public OTHERMASTER()
        {
            InitializeComponent();
        }
    }
}
