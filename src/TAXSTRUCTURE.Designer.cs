namespace SALEPURCHASEMINIAPPLICATION
{
    partial class TAXSTRUCTURE
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TAXSTRUCTURE
            // 
            this.Name = "TAXSTRUCTURE";
            this.Text = "TAX STRUCTURE";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
