using System;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION.REPORT
{
    public partial class GSTPURCHASEFORM : Form
    {
        string month, monthname, year, supplierid, session, subfirm, firm;

        public GSTPURCHASEFORM()
        {
            InitializeComponent();
        }

        public void GSTPURDATA(string purmon, ComboBox cmbpurmon, ComboBox puryear, TextBox suppid, string ssn, ComboBox subfm, string firm)
        {
            month = purmon;
            monthname = cmbpurmon.Text.Trim();
            year = puryear.Text.Trim();
            supplierid = suppid.Text.Trim();
            session = ssn;
            subfirm = subfm.Text.Trim();
            this.firm = firm;
        }
    }
}
