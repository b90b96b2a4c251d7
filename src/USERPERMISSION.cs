using System;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    public partial class USERPERMISSION : Form
    {
        public USERPERMISSION()
        {
            InitializeComponent();
        }
    }
}
