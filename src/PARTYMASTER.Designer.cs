namespace SALEPURCHASEMINIAPPLICATION
{
    partial class PARTYMASTER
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
            this.lblPARTYID = new System.Windows.Forms.Label();
            this.txtPARTYID = new System.Windows.Forms.TextBox();
            this.lblPARTYNAME = new System.Windows.Forms.Label();
            this.txtPARTYNAME = new System.Windows.Forms.TextBox();
            this.lblMOBILENO = new System.Windows.Forms.Label();
            this.txtMOBILENO = new System.Windows.Forms.TextBox();
            this.lblADDRESS = new System.Windows.Forms.Label();
            this.txtADDRESS = new System.Windows.Forms.TextBox();
            this.lblAREA = new System.Windows.Forms.Label();
            this.txtAREA = new System.Windows.Forms.TextBox();
            this.lblCITY = new System.Windows.Forms.Label();
            this.txtCITY = new System.Windows.Forms.TextBox();
            this.lblSTATE = new System.Windows.Forms.Label();
            this.txtSTATE = new System.Windows.Forms.TextBox();
            this.lblSTATECODE = new System.Windows.Forms.Label();
            this.txtSTATECODE = new System.Windows.Forms.TextBox();
            this.lblPINCODE = new System.Windows.Forms.Label();
            this.txtPINCODE = new System.Windows.Forms.TextBox();
            this.lblPANNO = new System.Windows.Forms.Label();
            this.txtPANNO = new System.Windows.Forms.TextBox();
            this.lblGSTIN = new System.Windows.Forms.Label();
            this.txtGSTIN = new System.Windows.Forms.TextBox();
            this.lblCUSTOMERTYPE = new System.Windows.Forms.Label();
            this.txtCUSTOMERTYPE = new System.Windows.Forms.TextBox();
            this.lblGROUP = new System.Windows.Forms.Label();
            this.cmbGROUP = new System.Windows.Forms.ComboBox();
            this.lblSTATUS = new System.Windows.Forms.Label();
            this.cmbSTATUS = new System.Windows.Forms.ComboBox();
            this.lblOPENINGBAL = new System.Windows.Forms.Label();
            this.txtOPENINGBAL = new System.Windows.Forms.TextBox();
            this.cmbBALTYPE = new System.Windows.Forms.ComboBox();
            this.lblFIRM = new System.Windows.Forms.Label();
            this.cmbFIRM = new System.Windows.Forms.ComboBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.dgvPARTY = new System.Windows.Forms.DataGridView();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPARTY)).BeginInit();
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
            // lblPARTYID
            // 
            this.lblPARTYID.AutoSize = true;
            this.lblPARTYID.Location = new System.Drawing.Point(12, 39);
            this.lblPARTYID.Name = "lblPARTYID";
            this.lblPARTYID.Text = "PARTY ID";
            // 
            // txtPARTYID
            // 
            this.txtPARTYID.Location = new System.Drawing.Point(130, 36);
            this.txtPARTYID.Name = "txtPARTYID";
            this.txtPARTYID.ReadOnly = true;
            this.txtPARTYID.Size = new System.Drawing.Size(240, 22);
            this.txtPARTYID.TabIndex = 0;
            // 
            // lblPARTYNAME
            // 
            this.lblPARTYNAME.AutoSize = true;
            this.lblPARTYNAME.Location = new System.Drawing.Point(400, 39);
            this.lblPARTYNAME.Name = "lblPARTYNAME";
            this.lblPARTYNAME.Text = "NAME";
            // 
            // txtPARTYNAME
            // 
            this.txtPARTYNAME.Location = new System.Drawing.Point(518, 36);
            this.txtPARTYNAME.Name = "txtPARTYNAME";
            this.txtPARTYNAME.Size = new System.Drawing.Size(240, 22);
            this.txtPARTYNAME.TabIndex = 1;
            // 
            // lblMOBILENO
            // 
            this.lblMOBILENO.AutoSize = true;
            this.lblMOBILENO.Location = new System.Drawing.Point(12, 67);
            this.lblMOBILENO.Name = "lblMOBILENO";
            this.lblMOBILENO.Text = "MOBILE NO.";
            // 
            // txtMOBILENO
            // 
            this.txtMOBILENO.Location = new System.Drawing.Point(130, 64);
            this.txtMOBILENO.Name = "txtMOBILENO";
            this.txtMOBILENO.Size = new System.Drawing.Size(240, 22);
            this.txtMOBILENO.TabIndex = 2;
            // 
            // lblADDRESS
            // 
            this.lblADDRESS.AutoSize = true;
            this.lblADDRESS.Location = new System.Drawing.Point(400, 67);
            this.lblADDRESS.Name = "lblADDRESS";
            this.lblADDRESS.Text = "ADDRESS";
            // 
            // txtADDRESS
            // 
            this.txtADDRESS.Location = new System.Drawing.Point(518, 64);
            this.txtADDRESS.Name = "txtADDRESS";
            this.txtADDRESS.Size = new System.Drawing.Size(240, 22);
            this.txtADDRESS.TabIndex = 3;
            // 
            // lblAREA
            // 
            this.lblAREA.AutoSize = true;
            this.lblAREA.Location = new System.Drawing.Point(12, 95);
            this.lblAREA.Name = "lblAREA";
            this.lblAREA.Text = "AREA";
            // 
            // txtAREA
            // 
            this.txtAREA.Location = new System.Drawing.Point(130, 92);
            this.txtAREA.Name = "txtAREA";
            this.txtAREA.Size = new System.Drawing.Size(240, 22);
            this.txtAREA.TabIndex = 4;
            // 
            // lblCITY
            // 
            this.lblCITY.AutoSize = true;
            this.lblCITY.Location = new System.Drawing.Point(400, 95);
            this.lblCITY.Name = "lblCITY";
            this.lblCITY.Text = "CITY";
            // 
            // txtCITY
            // 
            this.txtCITY.Location = new System.Drawing.Point(518, 92);
            this.txtCITY.Name = "txtCITY";
            this.txtCITY.Size = new System.Drawing.Size(240, 22);
            this.txtCITY.TabIndex = 5;
            // 
            // lblSTATE
            // 
            this.lblSTATE.AutoSize = true;
            this.lblSTATE.Location = new System.Drawing.Point(12, 123);
            this.lblSTATE.Name = "lblSTATE";
            this.lblSTATE.Text = "STATE";
            // 
            // txtSTATE
            // 
            this.txtSTATE.Location = new System.Drawing.Point(130, 120);
            this.txtSTATE.Name = "txtSTATE";
            this.txtSTATE.Size = new System.Drawing.Size(240, 22);
            this.txtSTATE.TabIndex = 6;
            // 
            // lblSTATECODE
            // 
            this.lblSTATECODE.AutoSize = true;
            this.lblSTATECODE.Location = new System.Drawing.Point(400, 123);
            this.lblSTATECODE.Name = "lblSTATECODE";
            this.lblSTATECODE.Text = "STATE CODE";
            // 
            // txtSTATECODE
            // 
            this.txtSTATECODE.Location = new System.Drawing.Point(518, 120);
            this.txtSTATECODE.Name = "txtSTATECODE";
            this.txtSTATECODE.Size = new System.Drawing.Size(240, 22);
            this.txtSTATECODE.TabIndex = 7;
            // 
            // lblPINCODE
            // 
            this.lblPINCODE.AutoSize = true;
            this.lblPINCODE.Location = new System.Drawing.Point(12, 151);
            this.lblPINCODE.Name = "lblPINCODE";
            this.lblPINCODE.Text = "PINCODE";
            // 
            // txtPINCODE
            // 
            this.txtPINCODE.Location = new System.Drawing.Point(130, 148);
            this.txtPINCODE.Name = "txtPINCODE";
            this.txtPINCODE.Size = new System.Drawing.Size(240, 22);
            this.txtPINCODE.TabIndex = 8;
            // 
            // lblPANNO
            // 
            this.lblPANNO.AutoSize = true;
            this.lblPANNO.Location = new System.Drawing.Point(400, 151);
            this.lblPANNO.Name = "lblPANNO";
            this.lblPANNO.Text = "PAN NO.";
            // 
            // txtPANNO
            // 
            this.txtPANNO.Location = new System.Drawing.Point(518, 148);
            this.txtPANNO.Name = "txtPANNO";
            this.txtPANNO.Size = new System.Drawing.Size(240, 22);
            this.txtPANNO.TabIndex = 9;
            // 
            // lblGSTIN
            // 
            this.lblGSTIN.AutoSize = true;
            this.lblGSTIN.Location = new System.Drawing.Point(12, 179);
            this.lblGSTIN.Name = "lblGSTIN";
            this.lblGSTIN.Text = "GSTIN";
            // 
            // txtGSTIN
            // 
            this.txtGSTIN.Location = new System.Drawing.Point(130, 176);
            this.txtGSTIN.Name = "txtGSTIN";
            this.txtGSTIN.Size = new System.Drawing.Size(240, 22);
            this.txtGSTIN.TabIndex = 10;
            // 
            // lblCUSTOMERTYPE
            // 
            this.lblCUSTOMERTYPE.AutoSize = true;
            this.lblCUSTOMERTYPE.Location = new System.Drawing.Point(400, 179);
            this.lblCUSTOMERTYPE.Name = "lblCUSTOMERTYPE";
            this.lblCUSTOMERTYPE.Text = "CUSTOMER TYPE";
            // 
            // txtCUSTOMERTYPE
            // 
            this.txtCUSTOMERTYPE.Location = new System.Drawing.Point(518, 176);
            this.txtCUSTOMERTYPE.Name = "txtCUSTOMERTYPE";
            this.txtCUSTOMERTYPE.Size = new System.Drawing.Size(240, 22);
            this.txtCUSTOMERTYPE.TabIndex = 11;
            // 
            // lblGROUP
            // 
            this.lblGROUP.AutoSize = true;
            this.lblGROUP.Location = new System.Drawing.Point(12, 207);
            this.lblGROUP.Name = "lblGROUP";
            this.lblGROUP.Text = "GROUP";
            // 
            // cmbGROUP
            // 
            this.cmbGROUP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGROUP.Location = new System.Drawing.Point(130, 204);
            this.cmbGROUP.Name = "cmbGROUP";
            this.cmbGROUP.Size = new System.Drawing.Size(240, 22);
            this.cmbGROUP.TabIndex = 12;
            // 
            // lblSTATUS
            // 
            this.lblSTATUS.AutoSize = true;
            this.lblSTATUS.Location = new System.Drawing.Point(400, 207);
            this.lblSTATUS.Name = "lblSTATUS";
            this.lblSTATUS.Text = "STATUS";
            // 
            // cmbSTATUS
            // 
            this.cmbSTATUS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSTATUS.Items.AddRange(new object[] { "Active", "InActive" });
            this.cmbSTATUS.Location = new System.Drawing.Point(518, 204);
            this.cmbSTATUS.Name = "cmbSTATUS";
            this.cmbSTATUS.Size = new System.Drawing.Size(240, 22);
            this.cmbSTATUS.TabIndex = 13;
            // 
            // lblOPENINGBAL
            // 
            this.lblOPENINGBAL.AutoSize = true;
            this.lblOPENINGBAL.Location = new System.Drawing.Point(12, 235);
            this.lblOPENINGBAL.Name = "lblOPENINGBAL";
            this.lblOPENINGBAL.Text = "OPENING BAL.";
            // 
            // txtOPENINGBAL
            // 
            this.txtOPENINGBAL.Location = new System.Drawing.Point(130, 232);
            this.txtOPENINGBAL.Name = "txtOPENINGBAL";
            this.txtOPENINGBAL.Size = new System.Drawing.Size(170, 22);
            this.txtOPENINGBAL.TabIndex = 14;
            // 
            // cmbBALTYPE
            // 
            this.cmbBALTYPE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBALTYPE.Items.AddRange(new object[] { "DR", "CR" });
            this.cmbBALTYPE.Location = new System.Drawing.Point(306, 232);
            this.cmbBALTYPE.Name = "cmbBALTYPE";
            this.cmbBALTYPE.Size = new System.Drawing.Size(64, 22);
            this.cmbBALTYPE.TabIndex = 15;
            // 
            // lblFIRM
            // 
            this.lblFIRM.AutoSize = true;
            this.lblFIRM.Location = new System.Drawing.Point(400, 235);
            this.lblFIRM.Name = "lblFIRM";
            this.lblFIRM.Text = "SUB FIRM";
            // 
            // cmbFIRM
            // 
            this.cmbFIRM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFIRM.Location = new System.Drawing.Point(518, 232);
            this.cmbFIRM.Name = "cmbFIRM";
            this.cmbFIRM.Size = new System.Drawing.Size(240, 22);
            this.cmbFIRM.TabIndex = 16;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(12, 266);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 32);
            this.btnSave.TabIndex = 17;
            this.btnSave.Text = "&SAVE";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(118, 266);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(100, 32);
            this.btnReset.TabIndex = 18;
            this.btnReset.Text = "&RESET";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(224, 266);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(100, 32);
            this.btnDelete.TabIndex = 19;
            this.btnDelete.Text = "&DELETE";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(330, 266);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 32);
            this.btnClose.TabIndex = 20;
            this.btnClose.Text = "&CLOSE";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // dgvPARTY
            // 
            this.dgvPARTY.AllowUserToAddRows = false;
            this.dgvPARTY.AllowUserToDeleteRows = false;
            this.dgvPARTY.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dgvPARTY.Location = new System.Drawing.Point(12, 306);
            this.dgvPARTY.MultiSelect = false;
            this.dgvPARTY.Name = "dgvPARTY";
            this.dgvPARTY.ReadOnly = true;
            this.dgvPARTY.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPARTY.Size = new System.Drawing.Size(766, 242);
            this.dgvPARTY.TabIndex = 21;
            this.dgvPARTY.TabStop = false;
            this.dgvPARTY.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPARTY_CellClick);
            // 
            // PARTYMASTER
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(790, 560);
            this.Controls.Add(this.dgvPARTY);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.cmbFIRM);
            this.Controls.Add(this.lblFIRM);
            this.Controls.Add(this.cmbBALTYPE);
            this.Controls.Add(this.txtOPENINGBAL);
            this.Controls.Add(this.lblOPENINGBAL);
            this.Controls.Add(this.cmbSTATUS);
            this.Controls.Add(this.lblSTATUS);
            this.Controls.Add(this.cmbGROUP);
            this.Controls.Add(this.lblGROUP);
            this.Controls.Add(this.txtCUSTOMERTYPE);
            this.Controls.Add(this.lblCUSTOMERTYPE);
            this.Controls.Add(this.txtGSTIN);
            this.Controls.Add(this.lblGSTIN);
            this.Controls.Add(this.txtPANNO);
            this.Controls.Add(this.lblPANNO);
            this.Controls.Add(this.txtPINCODE);
            this.Controls.Add(this.lblPINCODE);
            this.Controls.Add(this.txtSTATECODE);
            this.Controls.Add(this.lblSTATECODE);
            this.Controls.Add(this.txtSTATE);
            this.Controls.Add(this.lblSTATE);
            this.Controls.Add(this.txtCITY);
            this.Controls.Add(this.lblCITY);
            this.Controls.Add(this.txtAREA);
            this.Controls.Add(this.lblAREA);
            this.Controls.Add(this.txtADDRESS);
            this.Controls.Add(this.lblADDRESS);
            this.Controls.Add(this.txtMOBILENO);
            this.Controls.Add(this.lblMOBILENO);
            this.Controls.Add(this.txtPARTYNAME);
            this.Controls.Add(this.lblPARTYNAME);
            this.Controls.Add(this.txtPARTYID);
            this.Controls.Add(this.lblPARTYID);
            this.Controls.Add(this.toolStrip1);
            this.KeyPreview = true;
            this.Name = "PARTYMASTER";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PARTY MASTER";
            this.Load += new System.EventHandler(this.PARTYMASTER_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PARTYMASTER_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPARTY)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripClose;
        private System.Windows.Forms.ToolStripButton toolStripNew;
        private System.Windows.Forms.Label lblPARTYID;
        private System.Windows.Forms.TextBox txtPARTYID;
        private System.Windows.Forms.Label lblPARTYNAME;
        private System.Windows.Forms.TextBox txtPARTYNAME;
        private System.Windows.Forms.Label lblMOBILENO;
        private System.Windows.Forms.TextBox txtMOBILENO;
        private System.Windows.Forms.Label lblADDRESS;
        private System.Windows.Forms.TextBox txtADDRESS;
        private System.Windows.Forms.Label lblAREA;
        private System.Windows.Forms.TextBox txtAREA;
        private System.Windows.Forms.Label lblCITY;
        private System.Windows.Forms.TextBox txtCITY;
        private System.Windows.Forms.Label lblSTATE;
        private System.Windows.Forms.TextBox txtSTATE;
        private System.Windows.Forms.Label lblSTATECODE;
        private System.Windows.Forms.TextBox txtSTATECODE;
        private System.Windows.Forms.Label lblPINCODE;
        private System.Windows.Forms.TextBox txtPINCODE;
        private System.Windows.Forms.Label lblPANNO;
        private System.Windows.Forms.TextBox txtPANNO;
        private System.Windows.Forms.Label lblGSTIN;
        private System.Windows.Forms.TextBox txtGSTIN;
        private System.Windows.Forms.Label lblCUSTOMERTYPE;
        private System.Windows.Forms.TextBox txtCUSTOMERTYPE;
        private System.Windows.Forms.Label lblGROUP;
        private System.Windows.Forms.ComboBox cmbGROUP;
        private System.Windows.Forms.Label lblSTATUS;
        private System.Windows.Forms.ComboBox cmbSTATUS;
        private System.Windows.Forms.Label lblOPENINGBAL;
        private System.Windows.Forms.TextBox txtOPENINGBAL;
        private System.Windows.Forms.ComboBox cmbBALTYPE;
        private System.Windows.Forms.Label lblFIRM;
        private System.Windows.Forms.ComboBox cmbFIRM;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.DataGridView dgvPARTY;
    }
}
