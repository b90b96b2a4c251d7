namespace SALEPURCHASEMINIAPPLICATION
{
    partial class COMPANYMODIFICATION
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
            this.label1 = new System.Windows.Forms.Label();
            this.txtORGANIZATION = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtLOCATION = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPHONE = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtMOBILE = new System.Windows.Forms.TextBox();
            this.btnUPDATE = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.txtFIRMNAME = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtFIRMPHONE = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtFIRMMOBILE = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtEMAIL = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtTIN = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtCST = new System.Windows.Forms.TextBox();
            this.btnSAVE = new System.Windows.Forms.Button();
            this.btnDELETE = new System.Windows.Forms.Button();
            this.btnRESET = new System.Windows.Forms.Button();
            this.btnCLOSE = new System.Windows.Forms.Button();
            this.dgvFIRM = new System.Windows.Forms.DataGridView();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFIRM)).BeginInit();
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
            this.toolStrip1.Size = new System.Drawing.Size(700, 25);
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
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = regularFont;
            this.label1.Location = new System.Drawing.Point(15, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(140, 20);
            this.label1.TabIndex = 100;
            this.label1.Text = "ORGANIZATION";
            // 
            // txtORGANIZATION
            // 
            this.txtORGANIZATION.Font = regularFont;
            this.txtORGANIZATION.Location = new System.Drawing.Point(170, 37);
            this.txtORGANIZATION.Name = "txtORGANIZATION";
            this.txtORGANIZATION.ReadOnly = true;
            this.txtORGANIZATION.Size = new System.Drawing.Size(400, 27);
            this.txtORGANIZATION.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = regularFont;
            this.label2.Location = new System.Drawing.Point(15, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 20);
            this.label2.TabIndex = 101;
            this.label2.Text = "LOCATION";
            // 
            // txtLOCATION
            // 
            this.txtLOCATION.Font = regularFont;
            this.txtLOCATION.Location = new System.Drawing.Point(170, 69);
            this.txtLOCATION.Name = "txtLOCATION";
            this.txtLOCATION.Size = new System.Drawing.Size(180, 27);
            this.txtLOCATION.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = regularFont;
            this.label3.Location = new System.Drawing.Point(15, 104);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(96, 20);
            this.label3.TabIndex = 102;
            this.label3.Text = "PHONE NO";
            // 
            // txtPHONE
            // 
            this.txtPHONE.Font = regularFont;
            this.txtPHONE.Location = new System.Drawing.Point(170, 101);
            this.txtPHONE.Name = "txtPHONE";
            this.txtPHONE.Size = new System.Drawing.Size(180, 27);
            this.txtPHONE.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = regularFont;
            this.label4.Location = new System.Drawing.Point(360, 104);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 20);
            this.label4.TabIndex = 103;
            this.label4.Text = "MOBILE";
            // 
            // txtMOBILE
            // 
            this.txtMOBILE.Font = regularFont;
            this.txtMOBILE.Location = new System.Drawing.Point(450, 101);
            this.txtMOBILE.Name = "txtMOBILE";
            this.txtMOBILE.Size = new System.Drawing.Size(180, 27);
            this.txtMOBILE.TabIndex = 4;
            // 
            // btnUPDATE
            // 
            this.btnUPDATE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnUPDATE.Font = boldFont;
            this.btnUPDATE.Image = global::SALEPURCHASEMINIAPPLICATION.Properties.Resources.save;
            this.btnUPDATE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnUPDATE.Location = new System.Drawing.Point(170, 136);
            this.btnUPDATE.Name = "btnUPDATE";
            this.btnUPDATE.Size = new System.Drawing.Size(104, 52);
            this.btnUPDATE.TabIndex = 5;
            this.btnUPDATE.Text = "SAVE";
            this.btnUPDATE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnUPDATE.UseVisualStyleBackColor = false;
            this.btnUPDATE.Click += new System.EventHandler(this.btnUPDATE_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = regularFont;
            this.label5.Location = new System.Drawing.Point(15, 208);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(96, 20);
            this.label5.TabIndex = 104;
            this.label5.Text = "SUB-FIRM";
            // 
            // txtFIRMNAME
            // 
            this.txtFIRMNAME.Font = regularFont;
            this.txtFIRMNAME.Location = new System.Drawing.Point(170, 205);
            this.txtFIRMNAME.Name = "txtFIRMNAME";
            this.txtFIRMNAME.Size = new System.Drawing.Size(400, 27);
            this.txtFIRMNAME.TabIndex = 6;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = regularFont;
            this.label6.Location = new System.Drawing.Point(15, 240);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(96, 20);
            this.label6.TabIndex = 105;
            this.label6.Text = "PHONE NO";
            // 
            // txtFIRMPHONE
            // 
            this.txtFIRMPHONE.Font = regularFont;
            this.txtFIRMPHONE.Location = new System.Drawing.Point(170, 237);
            this.txtFIRMPHONE.Name = "txtFIRMPHONE";
            this.txtFIRMPHONE.Size = new System.Drawing.Size(180, 27);
            this.txtFIRMPHONE.TabIndex = 7;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = regularFont;
            this.label7.Location = new System.Drawing.Point(360, 240);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(72, 20);
            this.label7.TabIndex = 106;
            this.label7.Text = "MOBILE";
            // 
            // txtFIRMMOBILE
            // 
            this.txtFIRMMOBILE.Font = regularFont;
            this.txtFIRMMOBILE.Location = new System.Drawing.Point(450, 237);
            this.txtFIRMMOBILE.Name = "txtFIRMMOBILE";
            this.txtFIRMMOBILE.Size = new System.Drawing.Size(180, 27);
            this.txtFIRMMOBILE.TabIndex = 8;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = regularFont;
            this.label8.Location = new System.Drawing.Point(15, 272);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(96, 20);
            this.label8.TabIndex = 107;
            this.label8.Text = "EMAIL ID";
            // 
            // txtEMAIL
            // 
            this.txtEMAIL.Font = regularFont;
            this.txtEMAIL.Location = new System.Drawing.Point(170, 269);
            this.txtEMAIL.Name = "txtEMAIL";
            this.txtEMAIL.Size = new System.Drawing.Size(460, 27);
            this.txtEMAIL.TabIndex = 9;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = regularFont;
            this.label9.Location = new System.Drawing.Point(15, 304);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(72, 20);
            this.label9.TabIndex = 108;
            this.label9.Text = "TIN NO";
            // 
            // txtTIN
            // 
            this.txtTIN.Font = regularFont;
            this.txtTIN.Location = new System.Drawing.Point(170, 301);
            this.txtTIN.Name = "txtTIN";
            this.txtTIN.Size = new System.Drawing.Size(180, 27);
            this.txtTIN.TabIndex = 10;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = regularFont;
            this.label10.Location = new System.Drawing.Point(360, 304);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(72, 20);
            this.label10.TabIndex = 109;
            this.label10.Text = "CST NO";
            // 
            // txtCST
            // 
            this.txtCST.Font = regularFont;
            this.txtCST.Location = new System.Drawing.Point(450, 301);
            this.txtCST.Name = "txtCST";
            this.txtCST.Size = new System.Drawing.Size(180, 27);
            this.txtCST.TabIndex = 11;
            // 
            // btnSAVE
            // 
            this.btnSAVE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnSAVE.Font = boldFont;
            this.btnSAVE.Image = global::SALEPURCHASEMINIAPPLICATION.Properties.Resources.save;
            this.btnSAVE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSAVE.Location = new System.Drawing.Point(170, 336);
            this.btnSAVE.Name = "btnSAVE";
            this.btnSAVE.Size = new System.Drawing.Size(104, 52);
            this.btnSAVE.TabIndex = 12;
            this.btnSAVE.Text = "SAVE";
            this.btnSAVE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSAVE.UseVisualStyleBackColor = false;
            this.btnSAVE.Click += new System.EventHandler(this.btnSAVE_Click);
            // 
            // btnDELETE
            // 
            this.btnDELETE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnDELETE.Font = boldFont;
            this.btnDELETE.Image = global::SALEPURCHASEMINIAPPLICATION.Properties.Resources.delete;
            this.btnDELETE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDELETE.Location = new System.Drawing.Point(273, 336);
            this.btnDELETE.Name = "btnDELETE";
            this.btnDELETE.Size = new System.Drawing.Size(104, 52);
            this.btnDELETE.TabIndex = 13;
            this.btnDELETE.Text = "DELETE";
            this.btnDELETE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDELETE.UseVisualStyleBackColor = false;
            this.btnDELETE.Click += new System.EventHandler(this.btnDELETE_Click);
            // 
            // btnRESET
            // 
            this.btnRESET.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnRESET.Font = boldFont;
            this.btnRESET.Image = global::SALEPURCHASEMINIAPPLICATION.Properties.Resources.refresh;
            this.btnRESET.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnRESET.Location = new System.Drawing.Point(376, 336);
            this.btnRESET.Name = "btnRESET";
            this.btnRESET.Size = new System.Drawing.Size(104, 52);
            this.btnRESET.TabIndex = 14;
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
            this.btnCLOSE.Location = new System.Drawing.Point(479, 336);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new System.Drawing.Size(104, 52);
            this.btnCLOSE.TabIndex = 15;
            this.btnCLOSE.Text = "CLOSE";
            this.btnCLOSE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCLOSE.UseVisualStyleBackColor = false;
            this.btnCLOSE.Click += new System.EventHandler(this.btnCLOSE_Click);
            // 
            // dgvFIRM
            // 
            this.dgvFIRM.AllowUserToAddRows = false;
            this.dgvFIRM.AllowUserToDeleteRows = false;
            this.dgvFIRM.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dgvFIRM.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFIRM.Location = new System.Drawing.Point(10, 400);
            this.dgvFIRM.Name = "dgvFIRM";
            this.dgvFIRM.ReadOnly = true;
            this.dgvFIRM.Size = new System.Drawing.Size(680, 190);
            this.dgvFIRM.TabIndex = 16;
            this.dgvFIRM.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFIRM_CellClick);
            // 
            // COMPANYMODIFICATION
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(700, 600);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtORGANIZATION);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtLOCATION);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtPHONE);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtMOBILE);
            this.Controls.Add(this.btnUPDATE);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtFIRMNAME);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtFIRMPHONE);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtFIRMMOBILE);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtEMAIL);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtTIN);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtCST);
            this.Controls.Add(this.btnSAVE);
            this.Controls.Add(this.btnDELETE);
            this.Controls.Add(this.btnRESET);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.dgvFIRM);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "COMPANYMODIFICATION";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "COMPANY MODIFICATION";
            this.Load += new System.EventHandler(this.COMPANYMODIFICATION_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.COMPANYMODIFICATION_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFIRM)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripClose;
        private System.Windows.Forms.ToolStripButton toolStripNew;
        private System.Windows.Forms.ToolStripButton toolStripAlert;
        private System.Windows.Forms.ToolStripButton toolStripPrint;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtORGANIZATION;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtLOCATION;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtPHONE;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtMOBILE;
        private System.Windows.Forms.Button btnUPDATE;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtFIRMNAME;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtFIRMPHONE;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtFIRMMOBILE;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtEMAIL;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtTIN;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtCST;
        private System.Windows.Forms.Button btnSAVE;
        private System.Windows.Forms.Button btnDELETE;
        private System.Windows.Forms.Button btnRESET;
        private System.Windows.Forms.Button btnCLOSE;
        private System.Windows.Forms.DataGridView dgvFIRM;
    }
}
