namespace SALEPURCHASEMINIAPPLICATION
{
    partial class PreTransactionType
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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripAlert = new System.Windows.Forms.ToolStripButton();
            this.toolStripPrint = new System.Windows.Forms.ToolStripButton();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPRETRANSACTIONTYPE = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbTRNTYPE = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbPREFIXTYPE = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbCHECKTABLETYPE = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbCHECKCOLUMNTYPE = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbCHECKPOS = new System.Windows.Forms.ComboBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.dgvPRETRANTYPE = new System.Windows.Forms.DataGridView();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPRETRANTYPE)).BeginInit();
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
            this.toolStrip1.Size = new System.Drawing.Size(640, 25);
            this.toolStrip1.TabIndex = 30;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripClose
            // 
            this.toolStripClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripClose.Image = global::SALEPURCHASEMINIAPPLICATION.Properties.Resources.close_icon;
            this.toolStripClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Size = new System.Drawing.Size(23, 22);
            this.toolStripClose.ToolTipText = "Close";
            this.toolStripClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // toolStripNew
            // 
            this.toolStripNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripNew.Image = global::SALEPURCHASEMINIAPPLICATION.Properties.Resources.new_icon;
            this.toolStripNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Size = new System.Drawing.Size(23, 22);
            this.toolStripNew.ToolTipText = "New";
            this.toolStripNew.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // toolStripAlert
            // 
            this.toolStripAlert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripAlert.Image = global::SALEPURCHASEMINIAPPLICATION.Properties.Resources.alert;
            this.toolStripAlert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripAlert.Name = "toolStripAlert";
            this.toolStripAlert.Size = new System.Drawing.Size(23, 22);
            this.toolStripAlert.ToolTipText = "Alert";
            // 
            // toolStripPrint
            // 
            this.toolStripPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripPrint.Image = global::SALEPURCHASEMINIAPPLICATION.Properties.Resources.print;
            this.toolStripPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripPrint.Name = "toolStripPrint";
            this.toolStripPrint.Size = new System.Drawing.Size(23, 22);
            this.toolStripPrint.ToolTipText = "Print";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "DOCUMENT TYPE";
            // 
            // txtPRETRANSACTIONTYPE
            // 
            this.txtPRETRANSACTIONTYPE.Location = new System.Drawing.Point(200, 40);
            this.txtPRETRANSACTIONTYPE.MaxLength = 100;
            this.txtPRETRANSACTIONTYPE.Name = "txtPRETRANSACTIONTYPE";
            this.txtPRETRANSACTIONTYPE.Size = new System.Drawing.Size(300, 27);
            this.txtPRETRANSACTIONTYPE.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 76);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 20);
            this.label2.TabIndex = 0;
            this.label2.Text = "SESSION TYPE";
            // 
            // cmbTRNTYPE
            // 
            this.cmbTRNTYPE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTRNTYPE.FormattingEnabled = true;
            this.cmbTRNTYPE.Items.AddRange(new object[] {
            "Ssn",
            "All"});
            this.cmbTRNTYPE.Location = new System.Drawing.Point(200, 73);
            this.cmbTRNTYPE.Name = "cmbTRNTYPE";
            this.cmbTRNTYPE.Size = new System.Drawing.Size(120, 28);
            this.cmbTRNTYPE.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 109);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(150, 20);
            this.label3.TabIndex = 0;
            this.label3.Text = "PREFIX REQUIRED";
            // 
            // cmbPREFIXTYPE
            // 
            this.cmbPREFIXTYPE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPREFIXTYPE.FormattingEnabled = true;
            this.cmbPREFIXTYPE.Items.AddRange(new object[] {
            "Y",
            "N"});
            this.cmbPREFIXTYPE.Location = new System.Drawing.Point(200, 106);
            this.cmbPREFIXTYPE.Name = "cmbPREFIXTYPE";
            this.cmbPREFIXTYPE.Size = new System.Drawing.Size(120, 28);
            this.cmbPREFIXTYPE.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 142);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(150, 20);
            this.label4.TabIndex = 0;
            this.label4.Text = "CHECK TABLE";
            // 
            // cmbCHECKTABLETYPE
            // 
            this.cmbCHECKTABLETYPE.FormattingEnabled = true;
            this.cmbCHECKTABLETYPE.Items.AddRange(new object[] {
            "PCSNP_TRIPHISTORY"});
            this.cmbCHECKTABLETYPE.Location = new System.Drawing.Point(200, 139);
            this.cmbCHECKTABLETYPE.Name = "cmbCHECKTABLETYPE";
            this.cmbCHECKTABLETYPE.Size = new System.Drawing.Size(300, 28);
            this.cmbCHECKTABLETYPE.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 175);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(150, 20);
            this.label5.TabIndex = 0;
            this.label5.Text = "CHECK COLUMN";
            // 
            // cmbCHECKCOLUMNTYPE
            // 
            this.cmbCHECKCOLUMNTYPE.FormattingEnabled = true;
            this.cmbCHECKCOLUMNTYPE.Items.AddRange(new object[] {
            "TH_No",
            "TH_ARReceiptNo"});
            this.cmbCHECKCOLUMNTYPE.Location = new System.Drawing.Point(200, 172);
            this.cmbCHECKCOLUMNTYPE.Name = "cmbCHECKCOLUMNTYPE";
            this.cmbCHECKCOLUMNTYPE.Size = new System.Drawing.Size(300, 28);
            this.cmbCHECKCOLUMNTYPE.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 208);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(150, 20);
            this.label6.TabIndex = 0;
            this.label6.Text = "CHECK TYPE";
            // 
            // cmbCHECKPOS
            // 
            this.cmbCHECKPOS.FormattingEnabled = true;
            this.cmbCHECKPOS.Items.AddRange(new object[] {
            "SALE",
            "PURCHASE",
            "ORDER",
            "QUOTATION",
            "RECEIPT",
            "PAYMENT"});
            this.cmbCHECKPOS.Location = new System.Drawing.Point(200, 205);
            this.cmbCHECKPOS.Name = "cmbCHECKPOS";
            this.cmbCHECKPOS.Size = new System.Drawing.Size(300, 28);
            this.cmbCHECKPOS.TabIndex = 6;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnSave.Font = new System.Drawing.Font("Century Schoolbook", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Image = global::SALEPURCHASEMINIAPPLICATION.Properties.Resources.save;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSave.Location = new System.Drawing.Point(12, 245);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(104, 52);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "&SAVE";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnReset
            // 
            this.btnReset.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnReset.Font = new System.Drawing.Font("Century Schoolbook", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReset.Image = global::SALEPURCHASEMINIAPPLICATION.Properties.Resources.refresh;
            this.btnReset.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnReset.Location = new System.Drawing.Point(116, 245);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(104, 52);
            this.btnReset.TabIndex = 8;
            this.btnReset.Text = "&RESET";
            this.btnReset.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnReset.UseVisualStyleBackColor = false;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnDelete.Font = new System.Drawing.Font("Century Schoolbook", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Image = global::SALEPURCHASEMINIAPPLICATION.Properties.Resources.delete;
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDelete.Location = new System.Drawing.Point(220, 245);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(104, 52);
            this.btnDelete.TabIndex = 9;
            this.btnDelete.Text = "&DELETE";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnClose.Font = new System.Drawing.Font("Century Schoolbook", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Image = global::SALEPURCHASEMINIAPPLICATION.Properties.Resources.close_icon;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnClose.Location = new System.Drawing.Point(324, 245);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(104, 52);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "&CLOSE";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // dgvPRETRANTYPE
            // 
            this.dgvPRETRANTYPE.AllowUserToAddRows = false;
            this.dgvPRETRANTYPE.AllowUserToDeleteRows = false;
            this.dgvPRETRANTYPE.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvPRETRANTYPE.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dgvPRETRANTYPE.Location = new System.Drawing.Point(12, 305);
            this.dgvPRETRANTYPE.MultiSelect = false;
            this.dgvPRETRANTYPE.Name = "dgvPRETRANTYPE";
            this.dgvPRETRANTYPE.ReadOnly = true;
            this.dgvPRETRANTYPE.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPRETRANTYPE.Size = new System.Drawing.Size(616, 220);
            this.dgvPRETRANTYPE.TabIndex = 11;
            this.dgvPRETRANTYPE.TabStop = false;
            this.dgvPRETRANTYPE.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPRETRANTYPE_CellClick);
            // 
            // PreTransactionType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(640, 535);
            this.Controls.Add(this.dgvPRETRANTYPE);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.cmbCHECKPOS);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cmbCHECKCOLUMNTYPE);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmbCHECKTABLETYPE);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmbPREFIXTYPE);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbTRNTYPE);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtPRETRANSACTIONTYPE);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Century Schoolbook", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "PreTransactionType";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PRE TRANSACTION TYPE";
            this.Load += new System.EventHandler(this.PreTransactionType_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PreTransactionType_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPRETRANTYPE)).EndInit();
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
        private System.Windows.Forms.TextBox txtPRETRANSACTIONTYPE;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbTRNTYPE;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbPREFIXTYPE;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbCHECKTABLETYPE;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbCHECKCOLUMNTYPE;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbCHECKPOS;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.DataGridView dgvPRETRANTYPE;
    }
}
