using System;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    /// <summary>
    /// Receipt voucher in layout TWO (TELRONO_DEFAULTFORM): the controls and work of RECEIPTVOUCHERONE,
    /// laid out in two columns, the bank and cheque on the right.
    /// </summary>
    public partial class RECEIPTVOUCHERTWO : RECEIPTVOUCHERONE
    {
        public RECEIPTVOUCHERTWO()
        {
            InitializeComponent();
        }
    }
}
