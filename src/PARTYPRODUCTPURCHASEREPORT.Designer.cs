namespace SALEPURCHASEMINIAPPLICATION
{
    partial class PARTYPRODUCTPURCHASEREPORT
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PARTYPRODUCTPURCHASEREPORT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.KeyPreview = true;
            this.Name = "PARTYPRODUCTPURCHASEREPORT";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ISSUE/PURCHASE REPORT";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
