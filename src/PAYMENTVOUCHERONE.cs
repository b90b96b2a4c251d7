using System;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    /// <summary>
    /// Payment voucher (layout ONE): the form of RECEIPTVOUCHERONE writing PAYMENT rows (the party's TH_DR, the
    /// bank's PAYMENT settlement) numbered by the "Payment" series.
    /// </summary>
    public partial class PAYMENTVOUCHERONE : RECEIPTVOUCHERONE
    {
        public PAYMENTVOUCHERONE()
        {
            InitializeComponent();
            vouchertype = "PAYMENT";
            series = "Payment";
        }
    }
}
