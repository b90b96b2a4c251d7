/*
 * A SALEREPORT subclass that only sets its title and, on SHOWREPORT, hands the date range, status
 * and firm boxes, session and organization to a new REPORT.QUOTATIONREPORTFORM it shows.
 */
namespace SALEPURCHASEMINIAPPLICATION
{
    /// <summary>
    /// The filter dialog of SALEREPORT for REPORT.QUOTATIONREPORTFORM.
    /// </summary>
    public partial class QUOTATIONREPORT : SALEREPORT
    {
        public QUOTATIONREPORT()
        {
            InitializeComponent();
            title = "QUOTATION REPORT";
        }

        protected override void SHOWREPORT()
        {
            REPORT.QUOTATIONREPORTFORM ff = new REPORT.QUOTATIONREPORTFORM();
            ff.DATA(dateFROM.Text, dateTO.Text, cmbSTATUS, session, cmbFIRM, organization);
            ff.Show();
        }
    }
}
