namespace SALEPURCHASEMINIAPPLICATION
{
    partial class OTHERMASTER
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // OTHERMASTER
            // 
            this.Name = "OTHERMASTER";
            this.Text = "OTHER MASTER";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
