namespace SALEPURCHASEMINIAPPLICATION
{
    partial class PAYMENTVOUCHERTWO
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PAYMENTVOUCHERTWO
            // 
            this.Name = "PAYMENTVOUCHERTWO";
            this.Text = "PAYMENT VOUCHER";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
