/*
 * Declares a delegate type nested in the form, for methods taking three strings, three combo boxes
 * and a text box.
 */
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
namespace SALEPURCHASEMINIAPPLICATION
{
public partial class GSTPURCHASETOEXCELTWO : Form
{
/// <summary>
/// Methods bound to this type must accept all seven arguments in this exact order.
/// </summary>
public delegate void delPASSGSTPUR(string purmon, ComboBox cmbpurmon, ComboBox puryear, TextBox suppid, string ssn, ComboBox subfm, string firm);
}
}
