namespace SALEPURCHASEMINIAPPLICATION
{
    partial class PARTICULARMASTER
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
            this.lblPRODUCTNAME = new System.Windows.Forms.Label();
            this.txtPRODUCTNAME = new System.Windows.Forms.TextBox();
            this.lblHSN = new System.Windows.Forms.Label();
            this.txtHSN = new System.Windows.Forms.TextBox();
            this.lblUOM = new System.Windows.Forms.Label();
            this.txtUOM = new System.Windows.Forms.TextBox();
            this.lblTYPE = new System.Windows.Forms.Label();
            this.txtTYPE = new System.Windows.Forms.TextBox();
            this.lblPURTAX = new System.Windows.Forms.Label();
            this.cmbPURTAX = new System.Windows.Forms.ComboBox();
            this.lblTAX = new System.Windows.Forms.Label();
            this.cmbTAX = new System.Windows.Forms.ComboBox();
            this.lblMRP = new System.Windows.Forms.Label();
            this.txtMRP = new System.Windows.Forms.TextBox();
            this.lblPURRATE = new System.Windows.Forms.Label();
            this.txtPURRATE = new System.Windows.Forms.TextBox();
            this.lblSALERATE = new System.Windows.Forms.Label();
            this.txtSALERATE = new System.Windows.Forms.TextBox();
            this.lblDISCPER = new System.Windows.Forms.Label();
            this.txtDISCPER = new System.Windows.Forms.TextBox();
            this.lblQOH = new System.Windows.Forms.Label();
            this.txtQOH = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.dgvPRODUCT = new System.Windows.Forms.DataGridView();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPRODUCT)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripClose,
            this.toolStripNew});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(790, 25);
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripClose
            // 
            this.toolStripClose.Image = global::SALEPURCHASEMINIAPPLICATION.Properties.Resources.close_icon;
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Text = "Close";
            this.toolStripClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // toolStripNew
            // 
            this.toolStripNew.Image = global::SALEPURCHASEMINIAPPLICATION.Properties.Resources.new_icon;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Text = "New";
            this.toolStripNew.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // lblPRODUCTNAME
            // 
            this.lblPRODUCTNAME.AutoSize = true;
            this.lblPRODUCTNAME.Location = new System.Drawing.Point(12, 39);
            this.lblPRODUCTNAME.Name = "lblPRODUCTNAME";
            this.lblPRODUCTNAME.Text = "PRODUCT NAME";
            // 
            // txtPRODUCTNAME
            // 
            this.txtPRODUCTNAME.Location = new System.Drawing.Point(130, 36);
            this.txtPRODUCTNAME.Name = "txtPRODUCTNAME";
            this.txtPRODUCTNAME.Size = new System.Drawing.Size(240, 22);
            this.txtPRODUCTNAME.TabIndex = 0;
            // 
            // lblHSN
            // 
            this.lblHSN.AutoSize = true;
            this.lblHSN.Location = new System.Drawing.Point(400, 39);
            this.lblHSN.Name = "lblHSN";
            this.lblHSN.Text = "HSN";
            // 
            // txtHSN
            // 
            this.txtHSN.Location = new System.Drawing.Point(518, 36);
            this.txtHSN.Name = "txtHSN";
            this.txtHSN.Size = new System.Drawing.Size(240, 22);
            this.txtHSN.TabIndex = 1;
            // 
            // lblUOM
            // 
            this.lblUOM.AutoSize = true;
            this.lblUOM.Location = new System.Drawing.Point(12, 67);
            this.lblUOM.Name = "lblUOM";
            this.lblUOM.Text = "UOM";
            // 
            // txtUOM
            // 
            this.txtUOM.Location = new System.Drawing.Point(130, 64);
            this.txtUOM.Name = "txtUOM";
            this.txtUOM.Size = new System.Drawing.Size(240, 22);
            this.txtUOM.TabIndex = 2;
            // 
            // lblTYPE
            // 
            this.lblTYPE.AutoSize = true;
            this.lblTYPE.Location = new System.Drawing.Point(400, 67);
            this.lblTYPE.Name = "lblTYPE";
            this.lblTYPE.Text = "TYPE";
            // 
            // txtTYPE
            // 
            this.txtTYPE.Location = new System.Drawing.Point(518, 64);
            this.txtTYPE.Name = "txtTYPE";
            this.txtTYPE.Size = new System.Drawing.Size(240, 22);
            this.txtTYPE.TabIndex = 3;
            // 
            // lblPURTAX
            // 
            this.lblPURTAX.AutoSize = true;
            this.lblPURTAX.Location = new System.Drawing.Point(12, 95);
            this.lblPURTAX.Name = "lblPURTAX";
            this.lblPURTAX.Text = "PURCHASE TAX";
            // 
            // cmbPURTAX
            // 
            this.cmbPURTAX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPURTAX.Location = new System.Drawing.Point(130, 92);
            this.cmbPURTAX.Name = "cmbPURTAX";
            this.cmbPURTAX.Size = new System.Drawing.Size(240, 22);
            this.cmbPURTAX.TabIndex = 4;
            // 
            // lblTAX
            // 
            this.lblTAX.AutoSize = true;
            this.lblTAX.Location = new System.Drawing.Point(400, 95);
            this.lblTAX.Name = "lblTAX";
            this.lblTAX.Text = "SALE TAX";
            // 
            // cmbTAX
            // 
            this.cmbTAX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTAX.Location = new System.Drawing.Point(518, 92);
            this.cmbTAX.Name = "cmbTAX";
            this.cmbTAX.Size = new System.Drawing.Size(240, 22);
            this.cmbTAX.TabIndex = 5;
            // 
            // lblMRP
            // 
            this.lblMRP.AutoSize = true;
            this.lblMRP.Location = new System.Drawing.Point(12, 123);
            this.lblMRP.Name = "lblMRP";
            this.lblMRP.Text = "MRP";
            // 
            // txtMRP
            // 
            this.txtMRP.Location = new System.Drawing.Point(130, 120);
            this.txtMRP.Name = "txtMRP";
            this.txtMRP.Size = new System.Drawing.Size(240, 22);
            this.txtMRP.TabIndex = 6;
            // 
            // lblPURRATE
            // 
            this.lblPURRATE.AutoSize = true;
            this.lblPURRATE.Location = new System.Drawing.Point(400, 123);
            this.lblPURRATE.Name = "lblPURRATE";
            this.lblPURRATE.Text = "PURCHASE RATE";
            // 
            // txtPURRATE
            // 
            this.txtPURRATE.Location = new System.Drawing.Point(518, 120);
            this.txtPURRATE.Name = "txtPURRATE";
            this.txtPURRATE.Size = new System.Drawing.Size(240, 22);
            this.txtPURRATE.TabIndex = 7;
            // 
            // lblSALERATE
            // 
            this.lblSALERATE.AutoSize = true;
            this.lblSALERATE.Location = new System.Drawing.Point(12, 151);
            this.lblSALERATE.Name = "lblSALERATE";
            this.lblSALERATE.Text = "SALE RATE";
            // 
            // txtSALERATE
            // 
            this.txtSALERATE.Location = new System.Drawing.Point(130, 148);
            this.txtSALERATE.Name = "txtSALERATE";
            this.txtSALERATE.Size = new System.Drawing.Size(240, 22);
            this.txtSALERATE.TabIndex = 8;
            // 
            // lblDISCPER
            // 
            this.lblDISCPER.AutoSize = true;
            this.lblDISCPER.Location = new System.Drawing.Point(400, 151);
            this.lblDISCPER.Name = "lblDISCPER";
            this.lblDISCPER.Text = "DISCOUNT %";
            // 
            // txtDISCPER
            // 
            this.txtDISCPER.Location = new System.Drawing.Point(518, 148);
            this.txtDISCPER.Name = "txtDISCPER";
            this.txtDISCPER.Size = new System.Drawing.Size(240, 22);
            this.txtDISCPER.TabIndex = 9;
            // 
            // lblQOH
            // 
            this.lblQOH.AutoSize = true;
            this.lblQOH.Location = new System.Drawing.Point(12, 179);
            this.lblQOH.Name = "lblQOH";
            this.lblQOH.Text = "QOH";
            // 
            // txtQOH
            // 
            this.txtQOH.Location = new System.Drawing.Point(130, 176);
            this.txtQOH.Name = "txtQOH";
            this.txtQOH.Size = new System.Drawing.Size(240, 22);
            this.txtQOH.TabIndex = 10;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(12, 210);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 32);
            this.btnSave.TabIndex = 11;
            this.btnSave.Text = "&SAVE";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(118, 210);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(100, 32);
            this.btnReset.TabIndex = 12;
            this.btnReset.Text = "&RESET";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(224, 210);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(100, 32);
            this.btnDelete.TabIndex = 13;
            this.btnDelete.Text = "&DELETE";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(330, 210);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 32);
            this.btnClose.TabIndex = 14;
            this.btnClose.Text = "&CLOSE";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // dgvPRODUCT
            // 
            this.dgvPRODUCT.AllowUserToAddRows = false;
            this.dgvPRODUCT.AllowUserToDeleteRows = false;
            this.dgvPRODUCT.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dgvPRODUCT.Location = new System.Drawing.Point(12, 250);
            this.dgvPRODUCT.MultiSelect = false;
            this.dgvPRODUCT.Name = "dgvPRODUCT";
            this.dgvPRODUCT.ReadOnly = true;
            this.dgvPRODUCT.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPRODUCT.Size = new System.Drawing.Size(766, 238);
            this.dgvPRODUCT.TabIndex = 15;
            this.dgvPRODUCT.TabStop = false;
            this.dgvPRODUCT.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPRODUCT_CellClick);
            // 
            // PARTICULARMASTER
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(790, 500);
            this.Controls.Add(this.dgvPRODUCT);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtQOH);
            this.Controls.Add(this.lblQOH);
            this.Controls.Add(this.txtDISCPER);
            this.Controls.Add(this.lblDISCPER);
            this.Controls.Add(this.txtSALERATE);
            this.Controls.Add(this.lblSALERATE);
            this.Controls.Add(this.txtPURRATE);
            this.Controls.Add(this.lblPURRATE);
            this.Controls.Add(this.txtMRP);
            this.Controls.Add(this.lblMRP);
            this.Controls.Add(this.cmbTAX);
            this.Controls.Add(this.lblTAX);
            this.Controls.Add(this.cmbPURTAX);
            this.Controls.Add(this.lblPURTAX);
            this.Controls.Add(this.txtTYPE);
            this.Controls.Add(this.lblTYPE);
            this.Controls.Add(this.txtUOM);
            this.Controls.Add(this.lblUOM);
            this.Controls.Add(this.txtHSN);
            this.Controls.Add(this.lblHSN);
            this.Controls.Add(this.txtPRODUCTNAME);
            this.Controls.Add(this.lblPRODUCTNAME);
            this.Controls.Add(this.toolStrip1);
            this.KeyPreview = true;
            this.Name = "PARTICULARMASTER";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PRODUCT MASTER";
            this.Load += new System.EventHandler(this.PARTICULARMASTER_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PARTICULARMASTER_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPRODUCT)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripClose;
        private System.Windows.Forms.ToolStripButton toolStripNew;
        private System.Windows.Forms.Label lblPRODUCTNAME;
        private System.Windows.Forms.TextBox txtPRODUCTNAME;
        private System.Windows.Forms.Label lblHSN;
        private System.Windows.Forms.TextBox txtHSN;
        private System.Windows.Forms.Label lblUOM;
        private System.Windows.Forms.TextBox txtUOM;
        private System.Windows.Forms.Label lblTYPE;
        private System.Windows.Forms.TextBox txtTYPE;
        private System.Windows.Forms.Label lblPURTAX;
        private System.Windows.Forms.ComboBox cmbPURTAX;
        private System.Windows.Forms.Label lblTAX;
        private System.Windows.Forms.ComboBox cmbTAX;
        private System.Windows.Forms.Label lblMRP;
        private System.Windows.Forms.TextBox txtMRP;
        private System.Windows.Forms.Label lblPURRATE;
        private System.Windows.Forms.TextBox txtPURRATE;
        private System.Windows.Forms.Label lblSALERATE;
        private System.Windows.Forms.TextBox txtSALERATE;
        private System.Windows.Forms.Label lblDISCPER;
        private System.Windows.Forms.TextBox txtDISCPER;
        private System.Windows.Forms.Label lblQOH;
        private System.Windows.Forms.TextBox txtQOH;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.DataGridView dgvPRODUCT;
    }
}
