namespace SALEPURCHASEMINIAPPLICATION
{
    partial class QUOTATIONREPORT
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // QUOTATIONREPORT
            // 
            this.Name = "QUOTATIONREPORT";
            this.Text = "QUOTATION REPORT";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
