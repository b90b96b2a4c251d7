/*
 * Reuses the inherited sale-report filter dialog with a purchase title, overriding SHOWREPORT so
 * the same filter values open the purchase viewer.
 */
namespace SALEPURCHASEMINIAPPLICATION
{
    /// <summary>
    /// The filter dialog of SALEREPORT for REPORT.PURCHASEREPORTFORM.
    /// </summary>
    public partial class PURCHASEREPORT : SALEREPORT
    {
        public PURCHASEREPORT()
        {
            InitializeComponent();
            title = "PURCHASE REPORT";
        }

        protected override void SHOWREPORT()
        {
            // A new viewer opens on each call, and the dialog stays open.
            REPORT.PURCHASEREPORTFORM ff = new REPORT.PURCHASEREPORTFORM();
            ff.DATA(dateFROM.Text, dateTO.Text, cmbSTATUS, session, cmbFIRM, organization);
            ff.Show();
        }
    }
}
