using System;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    /// <summary>
    /// Payment voucher (layout TWO): the form of RECEIPTVOUCHERTWO writing PAYMENT rows (the party's TH_DR, the
    /// bank's PAYMENT settlement) numbered by the "Payment" series.
    /// </summary>
    public partial class PAYMENTVOUCHERTWO : RECEIPTVOUCHERTWO
    {
        public PAYMENTVOUCHERTWO()
        {
            InitializeComponent();
            vouchertype = "PAYMENT";
            series = "Payment";
        }
    }
}
