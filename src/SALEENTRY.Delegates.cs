/*
 * Declares five delegate types nested in the SALEENTRY form, each returning nothing and taking
 * strings plus TextBox or ComboBox references, so a method called through one can read or change
 * those controls.
 */
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    public partial class SALEENTRY : Form
    {
        public delegate void PASSDELBILLDATA(TextBox bno, string billtype, ComboBox billcopytype,string ssn ,ComboBox subfm, string fm);
        public delegate void delPassPV(string strhelp, string ssn, ComboBox subfm, string fm);
        public delegate void delLSP(string passText, TextBox icode, TextBox custcode, string mnm, ComboBox sbfm, string fm, string ssn);
        public delegate void delPASSBILLTODATA(string ht, TextBox pcode);
        public delegate void delPASSLEDGERDATA(string fdt, string tdt, string party, string pcode, string dw, string partytype, string ssn,ComboBox sbfm,string fm);
    }
}
