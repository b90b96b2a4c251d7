using System;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    public partial class SETHEADERFOOTER : Form
    {
        public SETHEADERFOOTER()
        {
            InitializeComponent();
        }
    }
}
