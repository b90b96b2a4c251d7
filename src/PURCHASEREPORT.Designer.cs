namespace SALEPURCHASEMINIAPPLICATION
{
    partial class PURCHASEREPORT
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PURCHASEREPORT
            // 
            this.Name = "PURCHASEREPORT";
            this.Text = "PURCHASE REPORT";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
