namespace SALEPURCHASEMINIAPPLICATION
{
    partial class CREATEALTERQUERY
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
            this.toolStripNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripAlert = new System.Windows.Forms.ToolStripButton();
            this.toolStripPrint = new System.Windows.Forms.ToolStripButton();
            this.txtQUERY = new System.Windows.Forms.TextBox();
            this.btnEXECUTE = new System.Windows.Forms.Button();
            this.btnRESET = new System.Windows.Forms.Button();
            this.btnCLOSE = new System.Windows.Forms.Button();
            this.lblRESULT = new System.Windows.Forms.Label();
            this.dgvRESULT = new System.Windows.Forms.DataGridView();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRESULT)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripClose,
            this.toolStripNew,
            this.toolStripAlert,
            this.toolStripPrint});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(800, 25);
            this.toolStrip1.TabIndex = 99;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripClose
            // 
            this.toolStripClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripClose.Image = global::SALEPURCHASEMINIAPPLICATION.Properties.Resources.close_icon;
            this.toolStripClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Size = new System.Drawing.Size(23, 22);
            this.toolStripClose.Text = "toolStripButton1";
            this.toolStripClose.ToolTipText = "Close";
            this.toolStripClose.Click += new System.EventHandler(this.btnCLOSE_Click);
            // 
            // toolStripNew
            // 
            this.toolStripNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripNew.Image = global::SALEPURCHASEMINIAPPLICATION.Properties.Resources.new_icon;
            this.toolStripNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Size = new System.Drawing.Size(23, 22);
            this.toolStripNew.Text = "toolStripButton2";
            this.toolStripNew.ToolTipText = "New";
            this.toolStripNew.Click += new System.EventHandler(this.btnRESET_Click);
            // 
            // toolStripAlert
            // 
            this.toolStripAlert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripAlert.Image = global::SALEPURCHASEMINIAPPLICATION.Properties.Resources.alert;
            this.toolStripAlert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripAlert.Name = "toolStripAlert";
            this.toolStripAlert.Size = new System.Drawing.Size(23, 22);
            this.toolStripAlert.Text = "toolStripButton3";
            this.toolStripAlert.ToolTipText = "Alert";
            // 
            // toolStripPrint
            // 
            this.toolStripPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripPrint.Image = global::SALEPURCHASEMINIAPPLICATION.Properties.Resources.print;
            this.toolStripPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripPrint.Name = "toolStripPrint";
            this.toolStripPrint.Size = new System.Drawing.Size(23, 22);
            this.toolStripPrint.Text = "toolStripButton4";
            this.toolStripPrint.ToolTipText = "Print";
            // 
            // txtQUERY
            // 
            this.txtQUERY.Font = regularFont;
            this.txtQUERY.Location = new System.Drawing.Point(10, 35);
            this.txtQUERY.Multiline = true;
            this.txtQUERY.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtQUERY.Name = "txtQUERY";
            this.txtQUERY.Size = new System.Drawing.Size(780, 150);
            this.txtQUERY.TabIndex = 1;
            // 
            // btnEXECUTE
            // 
            this.btnEXECUTE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnEXECUTE.Font = boldFont;
            this.btnEXECUTE.Image = global::SALEPURCHASEMINIAPPLICATION.Properties.Resources.ok;
            this.btnEXECUTE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnEXECUTE.Location = new System.Drawing.Point(10, 192);
            this.btnEXECUTE.Name = "btnEXECUTE";
            this.btnEXECUTE.Size = new System.Drawing.Size(104, 52);
            this.btnEXECUTE.TabIndex = 2;
            this.btnEXECUTE.Text = "EXECUTE";
            this.btnEXECUTE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnEXECUTE.UseVisualStyleBackColor = false;
            this.btnEXECUTE.Click += new System.EventHandler(this.btnEXECUTE_Click);
            // 
            // btnRESET
            // 
            this.btnRESET.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnRESET.Font = boldFont;
            this.btnRESET.Image = global::SALEPURCHASEMINIAPPLICATION.Properties.Resources.refresh;
            this.btnRESET.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnRESET.Location = new System.Drawing.Point(113, 192);
            this.btnRESET.Name = "btnRESET";
            this.btnRESET.Size = new System.Drawing.Size(104, 52);
            this.btnRESET.TabIndex = 3;
            this.btnRESET.Text = "RESET";
            this.btnRESET.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnRESET.UseVisualStyleBackColor = false;
            this.btnRESET.Click += new System.EventHandler(this.btnRESET_Click);
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnCLOSE.Font = boldFont;
            this.btnCLOSE.Image = global::SALEPURCHASEMINIAPPLICATION.Properties.Resources.close_icon;
            this.btnCLOSE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCLOSE.Location = new System.Drawing.Point(216, 192);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new System.Drawing.Size(104, 52);
            this.btnCLOSE.TabIndex = 4;
            this.btnCLOSE.Text = "CLOSE";
            this.btnCLOSE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCLOSE.UseVisualStyleBackColor = false;
            this.btnCLOSE.Click += new System.EventHandler(this.btnCLOSE_Click);
            // 
            // lblRESULT
            // 
            this.lblRESULT.AutoSize = true;
            this.lblRESULT.Font = regularFont;
            this.lblRESULT.Location = new System.Drawing.Point(330, 210);
            this.lblRESULT.Name = "lblRESULT";
            this.lblRESULT.Size = new System.Drawing.Size(400, 20);
            this.lblRESULT.TabIndex = 100;
            this.lblRESULT.Text = " ";
            // 
            // dgvRESULT
            // 
            this.dgvRESULT.AllowUserToAddRows = false;
            this.dgvRESULT.AllowUserToDeleteRows = false;
            this.dgvRESULT.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dgvRESULT.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRESULT.Location = new System.Drawing.Point(10, 250);
            this.dgvRESULT.Name = "dgvRESULT";
            this.dgvRESULT.ReadOnly = true;
            this.dgvRESULT.Size = new System.Drawing.Size(780, 300);
            this.dgvRESULT.TabIndex = 5;
            // 
            // CREATEALTERQUERY
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(800, 560);
            this.Controls.Add(this.txtQUERY);
            this.Controls.Add(this.btnEXECUTE);
            this.Controls.Add(this.btnRESET);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.lblRESULT);
            this.Controls.Add(this.dgvRESULT);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "CREATEALTERQUERY";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CREATE/ALTER QUERY";
            this.Load += new System.EventHandler(this.CREATEALTERQUERY_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CREATEALTERQUERY_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRESULT)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripClose;
        private System.Windows.Forms.ToolStripButton toolStripNew;
        private System.Windows.Forms.ToolStripButton toolStripAlert;
        private System.Windows.Forms.ToolStripButton toolStripPrint;
        private System.Windows.Forms.TextBox txtQUERY;
        private System.Windows.Forms.Button btnEXECUTE;
        private System.Windows.Forms.Button btnRESET;
        private System.Windows.Forms.Button btnCLOSE;
        private System.Windows.Forms.Label lblRESULT;
        private System.Windows.Forms.DataGridView dgvRESULT;
    }
}
