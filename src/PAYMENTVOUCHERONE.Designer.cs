namespace SALEPURCHASEMINIAPPLICATION
{
    partial class PAYMENTVOUCHERONE
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PAYMENTVOUCHERONE
            // 
            this.Name = "PAYMENTVOUCHERONE";
            this.Text = "PAYMENT VOUCHER";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
