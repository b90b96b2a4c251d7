namespace SALEPURCHASEMINIAPPLICATION
{
    partial class SEARCHFORM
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
            this.txtSEARCH = new System.Windows.Forms.TextBox();
            this.dgvSEARCH = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSEARCH)).BeginInit();
            this.SuspendLayout();
            // 
            // txtSEARCH
            // 
            this.txtSEARCH.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtSEARCH.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtSEARCH.Name = "txtSEARCH";
            this.txtSEARCH.TabIndex = 0;
            this.txtSEARCH.TextChanged += new System.EventHandler(this.txtSEARCH_TextChanged);
            // 
            // dgvSEARCH
            // 
            this.dgvSEARCH.AllowUserToAddRows = false;
            this.dgvSEARCH.AllowUserToDeleteRows = false;
            this.dgvSEARCH.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvSEARCH.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSEARCH.MultiSelect = false;
            this.dgvSEARCH.Name = "dgvSEARCH";
            this.dgvSEARCH.ReadOnly = true;
            this.dgvSEARCH.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSEARCH.TabIndex = 1;
            this.dgvSEARCH.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSEARCH_CellDoubleClick);
            // 
            // SEARCHFORM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 450);
            this.Controls.Add(this.dgvSEARCH);
            this.Controls.Add(this.txtSEARCH);
            this.KeyPreview = true;
            this.Name = "SEARCHFORM";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SEARCH";
            this.Load += new System.EventHandler(this.SEARCHFORM_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SEARCHFORM_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSEARCH)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtSEARCH;
        public System.Windows.Forms.DataGridView dgvSEARCH;
    }
}
