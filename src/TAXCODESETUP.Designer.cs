namespace SALEPURCHASEMINIAPPLICATION
{
    partial class TAXCODESETUP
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
            this.lblTAXSTRUCTURECODE = new System.Windows.Forms.Label();
            this.txtTAXSTRUCTURECODE = new System.Windows.Forms.TextBox();
            this.lblTAXCODE = new System.Windows.Forms.Label();
            this.cmbTAXCODE = new System.Windows.Forms.ComboBox();
            this.lblFACTOR = new System.Windows.Forms.Label();
            this.txtFACTOR = new System.Windows.Forms.TextBox();
            this.lblTAXON = new System.Windows.Forms.Label();
            this.cmbTAXON = new System.Windows.Forms.ComboBox();
            this.lblSTAX = new System.Windows.Forms.Label();
            this.cmbSTAX = new System.Windows.Forms.ComboBox();
            this.lblTAXTYPE = new System.Windows.Forms.Label();
            this.cmbTAXTYPE = new System.Windows.Forms.ComboBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.dgvTAX = new System.Windows.Forms.DataGridView();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTAX)).BeginInit();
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
            // lblTAXSTRUCTURECODE
            // 
            this.lblTAXSTRUCTURECODE.AutoSize = true;
            this.lblTAXSTRUCTURECODE.Location = new System.Drawing.Point(12, 39);
            this.lblTAXSTRUCTURECODE.Name = "lblTAXSTRUCTURECODE";
            this.lblTAXSTRUCTURECODE.Text = "CODE";
            // 
            // txtTAXSTRUCTURECODE
            // 
            this.txtTAXSTRUCTURECODE.Location = new System.Drawing.Point(130, 36);
            this.txtTAXSTRUCTURECODE.Name = "txtTAXSTRUCTURECODE";
            this.txtTAXSTRUCTURECODE.Size = new System.Drawing.Size(240, 22);
            this.txtTAXSTRUCTURECODE.TabIndex = 0;
            // 
            // lblTAXCODE
            // 
            this.lblTAXCODE.AutoSize = true;
            this.lblTAXCODE.Location = new System.Drawing.Point(400, 39);
            this.lblTAXCODE.Name = "lblTAXCODE";
            this.lblTAXCODE.Text = "TAX";
            // 
            // cmbTAXCODE
            // 
            this.cmbTAXCODE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTAXCODE.Items.AddRange(new object[] { "SGST", "GST", "IGST", "NT" });
            this.cmbTAXCODE.Location = new System.Drawing.Point(518, 36);
            this.cmbTAXCODE.Name = "cmbTAXCODE";
            this.cmbTAXCODE.Size = new System.Drawing.Size(240, 22);
            this.cmbTAXCODE.TabIndex = 1;
            // 
            // lblFACTOR
            // 
            this.lblFACTOR.AutoSize = true;
            this.lblFACTOR.Location = new System.Drawing.Point(12, 67);
            this.lblFACTOR.Name = "lblFACTOR";
            this.lblFACTOR.Text = "RATE %";
            // 
            // txtFACTOR
            // 
            this.txtFACTOR.Location = new System.Drawing.Point(130, 64);
            this.txtFACTOR.Name = "txtFACTOR";
            this.txtFACTOR.Size = new System.Drawing.Size(240, 22);
            this.txtFACTOR.TabIndex = 2;
            // 
            // lblTAXON
            // 
            this.lblTAXON.AutoSize = true;
            this.lblTAXON.Location = new System.Drawing.Point(400, 67);
            this.lblTAXON.Name = "lblTAXON";
            this.lblTAXON.Text = "TAX ON";
            // 
            // cmbTAXON
            // 
            this.cmbTAXON.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTAXON.Location = new System.Drawing.Point(518, 64);
            this.cmbTAXON.Name = "cmbTAXON";
            this.cmbTAXON.Size = new System.Drawing.Size(240, 22);
            this.cmbTAXON.TabIndex = 3;
            // 
            // lblSTAX
            // 
            this.lblSTAX.AutoSize = true;
            this.lblSTAX.Location = new System.Drawing.Point(12, 95);
            this.lblSTAX.Name = "lblSTAX";
            this.lblSTAX.Text = "EXTRA/INCLUSIVE";
            // 
            // cmbSTAX
            // 
            this.cmbSTAX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSTAX.Items.AddRange(new object[] { "Extra", "Inclusive" });
            this.cmbSTAX.Location = new System.Drawing.Point(130, 92);
            this.cmbSTAX.Name = "cmbSTAX";
            this.cmbSTAX.Size = new System.Drawing.Size(240, 22);
            this.cmbSTAX.TabIndex = 4;
            // 
            // lblTAXTYPE
            // 
            this.lblTAXTYPE.AutoSize = true;
            this.lblTAXTYPE.Location = new System.Drawing.Point(400, 95);
            this.lblTAXTYPE.Name = "lblTAXTYPE";
            this.lblTAXTYPE.Text = "TAX TYPE";
            // 
            // cmbTAXTYPE
            // 
            this.cmbTAXTYPE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTAXTYPE.Items.AddRange(new object[] { "T-Taxable", "N-NonTaxable" });
            this.cmbTAXTYPE.Location = new System.Drawing.Point(518, 92);
            this.cmbTAXTYPE.Name = "cmbTAXTYPE";
            this.cmbTAXTYPE.Size = new System.Drawing.Size(240, 22);
            this.cmbTAXTYPE.TabIndex = 5;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(12, 126);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 32);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "&SAVE";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(118, 126);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(100, 32);
            this.btnReset.TabIndex = 7;
            this.btnReset.Text = "&RESET";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(224, 126);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(100, 32);
            this.btnDelete.TabIndex = 8;
            this.btnDelete.Text = "&DELETE";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(330, 126);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 32);
            this.btnClose.TabIndex = 9;
            this.btnClose.Text = "&CLOSE";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // dgvTAX
            // 
            this.dgvTAX.AllowUserToAddRows = false;
            this.dgvTAX.AllowUserToDeleteRows = false;
            this.dgvTAX.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dgvTAX.Location = new System.Drawing.Point(12, 166);
            this.dgvTAX.MultiSelect = false;
            this.dgvTAX.Name = "dgvTAX";
            this.dgvTAX.ReadOnly = true;
            this.dgvTAX.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTAX.Size = new System.Drawing.Size(766, 282);
            this.dgvTAX.TabIndex = 10;
            this.dgvTAX.TabStop = false;
            this.dgvTAX.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTAX_CellClick);
            // 
            // TAXCODESETUP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(790, 460);
            this.Controls.Add(this.dgvTAX);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.cmbTAXTYPE);
            this.Controls.Add(this.lblTAXTYPE);
            this.Controls.Add(this.cmbSTAX);
            this.Controls.Add(this.lblSTAX);
            this.Controls.Add(this.cmbTAXON);
            this.Controls.Add(this.lblTAXON);
            this.Controls.Add(this.txtFACTOR);
            this.Controls.Add(this.lblFACTOR);
            this.Controls.Add(this.cmbTAXCODE);
            this.Controls.Add(this.lblTAXCODE);
            this.Controls.Add(this.txtTAXSTRUCTURECODE);
            this.Controls.Add(this.lblTAXSTRUCTURECODE);
            this.Controls.Add(this.toolStrip1);
            this.KeyPreview = true;
            this.Name = "TAXCODESETUP";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TAX CODE SETUP";
            this.Load += new System.EventHandler(this.TAXCODESETUP_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TAXCODESETUP_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTAX)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripClose;
        private System.Windows.Forms.ToolStripButton toolStripNew;
        private System.Windows.Forms.Label lblTAXSTRUCTURECODE;
        private System.Windows.Forms.TextBox txtTAXSTRUCTURECODE;
        private System.Windows.Forms.Label lblTAXCODE;
        private System.Windows.Forms.ComboBox cmbTAXCODE;
        private System.Windows.Forms.Label lblFACTOR;
        private System.Windows.Forms.TextBox txtFACTOR;
        private System.Windows.Forms.Label lblTAXON;
        private System.Windows.Forms.ComboBox cmbTAXON;
        private System.Windows.Forms.Label lblSTAX;
        private System.Windows.Forms.ComboBox cmbSTAX;
        private System.Windows.Forms.Label lblTAXTYPE;
        private System.Windows.Forms.ComboBox cmbTAXTYPE;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.DataGridView dgvTAX;
    }
}
