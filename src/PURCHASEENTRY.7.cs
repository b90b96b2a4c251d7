using System.Data.SqlClient;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    public partial class PURCHASEENTRY : Form
    {
    }
}
