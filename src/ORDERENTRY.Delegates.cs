/*
 * Declares four delegate signatures on the ORDERENTRY form. Each one takes strings and form
 * controls, and a ComboBox plus ssn and fm strings appear in every signature.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace SALEPURCHASEMINIAPPLICATION
{
    public partial class ORDERENTRY : Form
    {

        public delegate void PASSDELBILLDATA(TextBox bno, string billtype, string ssn, ComboBox subfm, string fm);
        public delegate void delLSP(string passText, TextBox icode, TextBox custcode, string mnm, ComboBox sbfm, string fm, string ssn);
        public delegate void delPASSLEDGERDATA(string fdt, string tdt, string party, string pcode, string dw, string partytype, string ssn, ComboBox sbfm, string fm);
        public delegate void delPassPV(string strhelp, string ssn, ComboBox subfm, string fm);
    }
}
