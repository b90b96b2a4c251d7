namespace SALEPURCHASEMINIAPPLICATION
{
    partial class BANKMASTER
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BANKMASTER
            // 
            this.Name = "BANKMASTER";
            this.Text = "BANK MASTER";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
