namespace SALEPURCHASEMINIAPPLICATION
{
    partial class TRANSFEROPNBALANCE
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
            System.Drawing.Font regularFont = new System.Drawing.Font("Century Schoolbook", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            System.Drawing.Font boldFont = new System.Drawing.Font("Century Schoolbook", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripClose = new System.Windows.Forms.ToolStripButton();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbFIRM = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtFROMSESSION = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbSESSION = new System.Windows.Forms.ComboBox();
            this.btnTRANSFER = new System.Windows.Forms.Button();
            this.btnCLOSE = new System.Windows.Forms.Button();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripClose});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(438, 25);
            this.toolStrip1.TabIndex = 222;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripClose
            // 
            this.toolStripClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripClose.Image = global::SALEPURCHASEMINIAPPLICATION.Properties.Resources.close_icon;
            this.toolStripClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Size = new System.Drawing.Size(23, 22);
            this.toolStripClose.Text = "CLOSE";
            this.toolStripClose.Click += new System.EventHandler(this.btnCLOSE_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = regularFont;
            this.label1.Location = new System.Drawing.Point(8, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 20);
            this.label1.TabIndex = 230;
            this.label1.Text = "FIRM";
            // 
            // cmbFIRM
            // 
            this.cmbFIRM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFIRM.Font = regularFont;
            this.cmbFIRM.FormattingEnabled = true;
            this.cmbFIRM.Location = new System.Drawing.Point(160, 40);
            this.cmbFIRM.Name = "cmbFIRM";
            this.cmbFIRM.Size = new System.Drawing.Size(260, 28);
            this.cmbFIRM.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = regularFont;
            this.label2.Location = new System.Drawing.Point(8, 77);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(132, 20);
            this.label2.TabIndex = 231;
            this.label2.Text = "FROM SESSION";
            // 
            // txtFROMSESSION
            // 
            this.txtFROMSESSION.Font = regularFont;
            this.txtFROMSESSION.Location = new System.Drawing.Point(160, 74);
            this.txtFROMSESSION.Name = "txtFROMSESSION";
            this.txtFROMSESSION.ReadOnly = true;
            this.txtFROMSESSION.TabStop = false;
            this.txtFROMSESSION.Size = new System.Drawing.Size(150, 27);
            this.txtFROMSESSION.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = regularFont;
            this.label3.Location = new System.Drawing.Point(8, 111);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(110, 20);
            this.label3.TabIndex = 232;
            this.label3.Text = "TO SESSION";
            // 
            // cmbSESSION
            // 
            this.cmbSESSION.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSESSION.Font = regularFont;
            this.cmbSESSION.FormattingEnabled = true;
            this.cmbSESSION.Location = new System.Drawing.Point(160, 108);
            this.cmbSESSION.Name = "cmbSESSION";
            this.cmbSESSION.Size = new System.Drawing.Size(150, 28);
            this.cmbSESSION.TabIndex = 3;
            // 
            // btnTRANSFER
            // 
            this.btnTRANSFER.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnTRANSFER.Font = boldFont;
            this.btnTRANSFER.Image = global::SALEPURCHASEMINIAPPLICATION.Properties.Resources.ok;
            this.btnTRANSFER.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnTRANSFER.Location = new System.Drawing.Point(160, 150);
            this.btnTRANSFER.Name = "btnTRANSFER";
            this.btnTRANSFER.Size = new System.Drawing.Size(104, 52);
            this.btnTRANSFER.TabIndex = 4;
            this.btnTRANSFER.Text = "TRANSFER";
            this.btnTRANSFER.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnTRANSFER.UseVisualStyleBackColor = false;
            this.btnTRANSFER.Click += new System.EventHandler(this.btnTRANSFER_Click);
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnCLOSE.Font = boldFont;
            this.btnCLOSE.Image = global::SALEPURCHASEMINIAPPLICATION.Properties.Resources.close_icon;
            this.btnCLOSE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCLOSE.Location = new System.Drawing.Point(284, 150);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new System.Drawing.Size(104, 52);
            this.btnCLOSE.TabIndex = 5;
            this.btnCLOSE.Text = "CLOSE";
            this.btnCLOSE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCLOSE.UseVisualStyleBackColor = false;
            this.btnCLOSE.Click += new System.EventHandler(this.btnCLOSE_Click);
            // 
            // TRANSFEROPNBALANCE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(438, 222);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbFIRM);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtFROMSESSION);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbSESSION);
            this.Controls.Add(this.btnTRANSFER);
            this.Controls.Add(this.btnCLOSE);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "TRANSFEROPNBALANCE";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TRANSFER BALANCE";
            this.Load += new System.EventHandler(this.TRANSFEROPNBALANCE_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TRANSFEROPNBALANCE_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripClose;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbFIRM;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtFROMSESSION;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbSESSION;
        private System.Windows.Forms.Button btnTRANSFER;
        private System.Windows.Forms.Button btnCLOSE;
    }
}
