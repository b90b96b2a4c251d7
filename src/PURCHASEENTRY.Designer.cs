using System.Windows.Forms;
using System.Data.SqlClient;
namespace SALEPURCHASEMINIAPPLICATION
{
    public partial class PURCHASEENTRY
    {
        public delegate void delPASSLEDGERDATA(string fdt,string tdt,string party,string pcode,string dw,string partytype,string ssn,ComboBox sbfm,string fm);
        public delegate void delPassPV(string strhelp,string ssn,ComboBox subfm,string fm);
        
    }
}
