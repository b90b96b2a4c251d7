namespace SALEPURCHASEMINIAPPLICATION
{
    partial class DELETERPURCHASEENTRYBULK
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
            // DELETERPURCHASEENTRYBULK
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.KeyPreview = true;
            this.Name = "DELETERPURCHASEENTRYBULK";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DELETE PURCHASE ENTRY(BULK)";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
