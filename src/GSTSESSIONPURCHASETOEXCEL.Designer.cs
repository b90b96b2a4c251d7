namespace SALEPURCHASEMINIAPPLICATION
{
    partial class GSTSESSIONPURCHASETOEXCEL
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
            // GSTSESSIONPURCHASETOEXCEL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 550);
            this.KeyPreview = true;
            this.Name = "GSTSESSIONPURCHASETOEXCEL";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GST SESSION PURCHASE TO EXCEL";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
