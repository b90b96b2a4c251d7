namespace SALEPURCHASEMINIAPPLICATION
{
    partial class GSTSESSIONPURCHASETOEXCEL
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // GSTSESSIONPURCHASETOEXCEL
            // 
            this.Name = "GSTSESSIONPURCHASETOEXCEL";
            this.Text = "GST SESSION PURCHASE TO EXCEL";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
