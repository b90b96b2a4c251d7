/*
 * Declares five delegate types on the partial form, each taking either one or two TextBox controls
 * or a single string, so matching methods can be passed and invoked.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Data.SqlClient;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    public partial class REGISTEREDORGANIZATION : System.Windows.Forms.Form
    {
        /// <summary>
        /// This is the only delegate here with two TextBox parameters.
        /// </summary>
        public delegate void delPassData(TextBox text, TextBox text1);
        public delegate void delPassData1(TextBox com_code);
        /// <summary>
        /// This is the only delegate here that takes a string rather than a control.
        /// </summary>
        public delegate void delPassData2(string str);
        public delegate void delPassData3(TextBox text);
        public delegate void delPassData4(TextBox text1);
    }
}
