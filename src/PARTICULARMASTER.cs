using System;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    public partial class PARTICULARMASTER : Form
    {
        public PARTICULARMASTER()
        {
            InitializeComponent();
        }
    }
}
