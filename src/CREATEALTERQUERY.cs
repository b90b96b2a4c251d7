using System;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    public partial class CREATEALTERQUERY : Form
    {
        public CREATEALTERQUERY()
        {
            InitializeComponent();
        }
    }
}
