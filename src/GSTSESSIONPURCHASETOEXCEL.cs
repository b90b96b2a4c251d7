using System;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    // GSTPURCHASETOEXCELONE over the whole session: same firm box, grid, totals and Excel export,
    // without the month and year boxes.
    public partial class GSTSESSIONPURCHASETOEXCEL : GSTPURCHASETOEXCELONE
    {
        public GSTSESSIONPURCHASETOEXCEL()
        {
            wholesession = true;
            InitializeComponent();
        }
    }
}
