namespace SALEPURCHASEMINIAPPLICATION
{
    partial class BANKINTERTRANSFER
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
            this.label1 = new System.Windows.Forms.Label();
            this.dateTRANSFER = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbFROMBANK = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbTOBANK = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbMODE = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtCHEQUENO = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.dateCHEQUE = new System.Windows.Forms.DateTimePicker();
            this.label7 = new System.Windows.Forms.Label();
            this.txtAMOUNT = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtREMARK = new System.Windows.Forms.TextBox();
            this.btnSAVE = new System.Windows.Forms.Button();
            this.btnCLOSE = new System.Windows.Forms.Button();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripClose,
            this.toolStripNew});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(570, 25);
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
            // toolStripNew
            // 
            this.toolStripNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripNew.Image = global::SALEPURCHASEMINIAPPLICATION.Properties.Resources.new_icon;
            this.toolStripNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Size = new System.Drawing.Size(23, 22);
            this.toolStripNew.Text = "NEW";
            this.toolStripNew.Click += new System.EventHandler(this.toolStripNew_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = regularFont;
            this.label1.Location = new System.Drawing.Point(8, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 20);
            this.label1.TabIndex = 230;
            this.label1.Text = "DATE";
            // 
            // dateTRANSFER
            // 
            this.dateTRANSFER.CustomFormat = "dd/MM/yyyy";
            this.dateTRANSFER.Font = regularFont;
            this.dateTRANSFER.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTRANSFER.Location = new System.Drawing.Point(150, 40);
            this.dateTRANSFER.Name = "dateTRANSFER";
            this.dateTRANSFER.Size = new System.Drawing.Size(150, 27);
            this.dateTRANSFER.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = regularFont;
            this.label2.Location = new System.Drawing.Point(8, 77);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(99, 20);
            this.label2.TabIndex = 231;
            this.label2.Text = "FROM BANK";
            // 
            // cmbFROMBANK
            // 
            this.cmbFROMBANK.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFROMBANK.Font = regularFont;
            this.cmbFROMBANK.FormattingEnabled = true;
            this.cmbFROMBANK.Location = new System.Drawing.Point(150, 74);
            this.cmbFROMBANK.Name = "cmbFROMBANK";
            this.cmbFROMBANK.Size = new System.Drawing.Size(400, 28);
            this.cmbFROMBANK.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = regularFont;
            this.label3.Location = new System.Drawing.Point(8, 111);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 20);
            this.label3.TabIndex = 232;
            this.label3.Text = "TO BANK";
            // 
            // cmbTOBANK
            // 
            this.cmbTOBANK.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTOBANK.Font = regularFont;
            this.cmbTOBANK.FormattingEnabled = true;
            this.cmbTOBANK.Location = new System.Drawing.Point(150, 108);
            this.cmbTOBANK.Name = "cmbTOBANK";
            this.cmbTOBANK.Size = new System.Drawing.Size(400, 28);
            this.cmbTOBANK.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = regularFont;
            this.label4.Location = new System.Drawing.Point(8, 145);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(44, 20);
            this.label4.TabIndex = 233;
            this.label4.Text = "MODE";
            // 
            // cmbMODE
            // 
            this.cmbMODE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMODE.Font = regularFont;
            this.cmbMODE.FormattingEnabled = true;
            this.cmbMODE.Location = new System.Drawing.Point(150, 142);
            this.cmbMODE.Name = "cmbMODE";
            this.cmbMODE.Size = new System.Drawing.Size(150, 28);
            this.cmbMODE.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = regularFont;
            this.label5.Location = new System.Drawing.Point(8, 179);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(99, 20);
            this.label5.TabIndex = 234;
            this.label5.Text = "CHEQUE NO";
            // 
            // txtCHEQUENO
            // 
            this.txtCHEQUENO.Font = regularFont;
            this.txtCHEQUENO.Location = new System.Drawing.Point(150, 176);
            this.txtCHEQUENO.Name = "txtCHEQUENO";
            this.txtCHEQUENO.Size = new System.Drawing.Size(150, 27);
            this.txtCHEQUENO.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = regularFont;
            this.label6.Location = new System.Drawing.Point(310, 179);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(121, 20);
            this.label6.TabIndex = 235;
            this.label6.Text = "CHEQUE DATE";
            // 
            // dateCHEQUE
            // 
            this.dateCHEQUE.CustomFormat = "dd/MM/yyyy";
            this.dateCHEQUE.Font = regularFont;
            this.dateCHEQUE.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateCHEQUE.Location = new System.Drawing.Point(430, 176);
            this.dateCHEQUE.Name = "dateCHEQUE";
            this.dateCHEQUE.Size = new System.Drawing.Size(120, 27);
            this.dateCHEQUE.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = regularFont;
            this.label7.Location = new System.Drawing.Point(8, 213);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(66, 20);
            this.label7.TabIndex = 236;
            this.label7.Text = "AMOUNT";
            // 
            // txtAMOUNT
            // 
            this.txtAMOUNT.Font = regularFont;
            this.txtAMOUNT.Location = new System.Drawing.Point(150, 210);
            this.txtAMOUNT.Name = "txtAMOUNT";
            this.txtAMOUNT.Size = new System.Drawing.Size(150, 27);
            this.txtAMOUNT.TabIndex = 7;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = regularFont;
            this.label8.Location = new System.Drawing.Point(8, 247);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(66, 20);
            this.label8.TabIndex = 237;
            this.label8.Text = "REMARK";
            // 
            // txtREMARK
            // 
            this.txtREMARK.Font = regularFont;
            this.txtREMARK.Location = new System.Drawing.Point(150, 244);
            this.txtREMARK.Name = "txtREMARK";
            this.txtREMARK.Size = new System.Drawing.Size(400, 27);
            this.txtREMARK.TabIndex = 8;
            // 
            // btnSAVE
            // 
            this.btnSAVE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnSAVE.Font = boldFont;
            this.btnSAVE.Image = global::SALEPURCHASEMINIAPPLICATION.Properties.Resources.save;
            this.btnSAVE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSAVE.Location = new System.Drawing.Point(150, 286);
            this.btnSAVE.Name = "btnSAVE";
            this.btnSAVE.Size = new System.Drawing.Size(104, 52);
            this.btnSAVE.TabIndex = 9;
            this.btnSAVE.Text = "SAVE";
            this.btnSAVE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSAVE.UseVisualStyleBackColor = false;
            this.btnSAVE.Click += new System.EventHandler(this.btnSAVE_Click);
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnCLOSE.Font = boldFont;
            this.btnCLOSE.Image = global::SALEPURCHASEMINIAPPLICATION.Properties.Resources.close_icon;
            this.btnCLOSE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCLOSE.Location = new System.Drawing.Point(254, 286);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new System.Drawing.Size(104, 52);
            this.btnCLOSE.TabIndex = 10;
            this.btnCLOSE.Text = "CLOSE";
            this.btnCLOSE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCLOSE.UseVisualStyleBackColor = false;
            this.btnCLOSE.Click += new System.EventHandler(this.btnCLOSE_Click);
            // 
            // BANKINTERTRANSFER
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(570, 355);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dateTRANSFER);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbFROMBANK);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbTOBANK);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmbMODE);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtCHEQUENO);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.dateCHEQUE);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtAMOUNT);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtREMARK);
            this.Controls.Add(this.btnSAVE);
            this.Controls.Add(this.btnCLOSE);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "BANKINTERTRANSFER";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "INTER TRANSFER(BANK)";
            this.Load += new System.EventHandler(this.BANKINTERTRANSFER_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BANKINTERTRANSFER_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripClose;
        private System.Windows.Forms.ToolStripButton toolStripNew;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dateTRANSFER;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbFROMBANK;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbTOBANK;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbMODE;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtCHEQUENO;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DateTimePicker dateCHEQUE;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtAMOUNT;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtREMARK;
        private System.Windows.Forms.Button btnSAVE;
        private System.Windows.Forms.Button btnCLOSE;
    }
}
