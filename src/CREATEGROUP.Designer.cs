namespace SALEPURCHASEMINIAPPLICATION
{
    partial class CREATEGROUP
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
            this.lblGROUPNAME = new System.Windows.Forms.Label();
            this.txtGROUPNAME = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.dgvGROUP = new System.Windows.Forms.DataGridView();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGROUP)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripClose,
            this.toolStripNew});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(440, 25);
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
            // lblGROUPNAME
            // 
            this.lblGROUPNAME.AutoSize = true;
            this.lblGROUPNAME.Location = new System.Drawing.Point(12, 39);
            this.lblGROUPNAME.Name = "lblGROUPNAME";
            this.lblGROUPNAME.Text = "GROUP NAME";
            // 
            // txtGROUPNAME
            // 
            this.txtGROUPNAME.Location = new System.Drawing.Point(130, 36);
            this.txtGROUPNAME.Name = "txtGROUPNAME";
            this.txtGROUPNAME.Size = new System.Drawing.Size(298, 22);
            this.txtGROUPNAME.TabIndex = 0;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(12, 70);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 32);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "&SAVE";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(118, 70);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(100, 32);
            this.btnReset.TabIndex = 2;
            this.btnReset.Text = "&RESET";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(224, 70);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(100, 32);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "&DELETE";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(330, 70);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 32);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "&CLOSE";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // dgvGROUP
            // 
            this.dgvGROUP.AllowUserToAddRows = false;
            this.dgvGROUP.AllowUserToDeleteRows = false;
            this.dgvGROUP.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dgvGROUP.Location = new System.Drawing.Point(12, 110);
            this.dgvGROUP.MultiSelect = false;
            this.dgvGROUP.Name = "dgvGROUP";
            this.dgvGROUP.ReadOnly = true;
            this.dgvGROUP.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvGROUP.Size = new System.Drawing.Size(416, 278);
            this.dgvGROUP.TabIndex = 5;
            this.dgvGROUP.TabStop = false;
            this.dgvGROUP.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGROUP_CellClick);
            // 
            // CREATEGROUP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 400);
            this.Controls.Add(this.dgvGROUP);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtGROUPNAME);
            this.Controls.Add(this.lblGROUPNAME);
            this.Controls.Add(this.toolStrip1);
            this.KeyPreview = true;
            this.Name = "CREATEGROUP";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GROUP/SUBGROUP MASTER";
            this.Load += new System.EventHandler(this.CREATEGROUP_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CREATEGROUP_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGROUP)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripClose;
        private System.Windows.Forms.ToolStripButton toolStripNew;
        private System.Windows.Forms.Label lblGROUPNAME;
        private System.Windows.Forms.TextBox txtGROUPNAME;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.DataGridView dgvGROUP;
    }
}
