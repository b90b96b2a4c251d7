using System;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    public partial class DATABASEBACKUP : Form
    {
        public DATABASEBACKUP()
        {
            InitializeComponent();
        }
    }
}
