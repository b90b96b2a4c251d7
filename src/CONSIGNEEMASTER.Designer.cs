namespace SALEPURCHASEMINIAPPLICATION
{
    partial class CONSIGNEEMASTER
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
            this.components = new System.ComponentModel.Container();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripNew = new System.Windows.Forms.ToolStripButton();
            this.lblPARTYCODE = new System.Windows.Forms.Label();
            this.txtPARTYCODE = new System.Windows.Forms.TextBox();
            this.lblPID = new System.Windows.Forms.Label();
            this.txtPID = new System.Windows.Forms.TextBox();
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
            this.dgvCONSIGNEE = new System.Windows.Forms.DataGridView();
            this.btnSAVE = new System.Windows.Forms.Button();
            this.btnRESET = new System.Windows.Forms.Button();
            this.btnCLOSE = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCONSIGNEE)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripClose,
            this.toolStripNew});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(760, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripClose
            // 
            this.toolStripClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Size = new System.Drawing.Size(40, 22);
            this.toolStripClose.Text = "Close";
            this.toolStripClose.Click += new System.EventHandler(this.toolStripClose_Click);
            // 
            // toolStripNew
            // 
            this.toolStripNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Size = new System.Drawing.Size(40, 22);
            this.toolStripNew.Text = "New";
            this.toolStripNew.Click += new System.EventHandler(this.toolStripNew_Click);
            // 
            // lblPARTYCODE
            // 
            this.lblPARTYCODE.AutoSize = true;
            this.lblPARTYCODE.Location = new System.Drawing.Point(12, 38);
            this.lblPARTYCODE.Name = "lblPARTYCODE";
            this.lblPARTYCODE.Text = "BILL TO";
            // 
            // txtPARTYCODE
            // 
            this.txtPARTYCODE.Location = new System.Drawing.Point(120, 35);
            this.txtPARTYCODE.Name = "txtPARTYCODE";
            this.txtPARTYCODE.ReadOnly = true;
            this.txtPARTYCODE.Size = new System.Drawing.Size(240, 22);
            this.txtPARTYCODE.TabStop = false;
            // 
            // lblPID
            // 
            this.lblPID.AutoSize = true;
            this.lblPID.Location = new System.Drawing.Point(12, 69);
            this.lblPID.Name = "lblPID";
            this.lblPID.Text = "SHIP TO ID";
            // 
            // txtPID
            // 
            this.txtPID.Location = new System.Drawing.Point(120, 66);
            this.txtPID.Name = "txtPID";
            this.txtPID.ReadOnly = true;
            this.txtPID.TabStop = false;
            this.txtPID.Size = new System.Drawing.Size(240, 22);
            this.txtPID.TabIndex = 1;
            // 
            // lblPARTYNAME
            // 
            this.lblPARTYNAME.AutoSize = true;
            this.lblPARTYNAME.Location = new System.Drawing.Point(392, 69);
            this.lblPARTYNAME.Name = "lblPARTYNAME";
            this.lblPARTYNAME.Text = "NAME";
            // 
            // txtPARTYNAME
            // 
            this.txtPARTYNAME.Location = new System.Drawing.Point(500, 66);
            this.txtPARTYNAME.Name = "txtPARTYNAME";
            this.txtPARTYNAME.Size = new System.Drawing.Size(240, 22);
            this.txtPARTYNAME.TabIndex = 2;
            // 
            // lblMOBILENO
            // 
            this.lblMOBILENO.AutoSize = true;
            this.lblMOBILENO.Location = new System.Drawing.Point(12, 99);
            this.lblMOBILENO.Name = "lblMOBILENO";
            this.lblMOBILENO.Text = "MOBILE NO.";
            // 
            // txtMOBILENO
            // 
            this.txtMOBILENO.Location = new System.Drawing.Point(120, 96);
            this.txtMOBILENO.Name = "txtMOBILENO";
            this.txtMOBILENO.Size = new System.Drawing.Size(240, 22);
            this.txtMOBILENO.TabIndex = 3;
            // 
            // lblADDRESS
            // 
            this.lblADDRESS.AutoSize = true;
            this.lblADDRESS.Location = new System.Drawing.Point(392, 99);
            this.lblADDRESS.Name = "lblADDRESS";
            this.lblADDRESS.Text = "ADDRESS";
            // 
            // txtADDRESS
            // 
            this.txtADDRESS.Location = new System.Drawing.Point(500, 96);
            this.txtADDRESS.Name = "txtADDRESS";
            this.txtADDRESS.Size = new System.Drawing.Size(240, 22);
            this.txtADDRESS.TabIndex = 4;
            // 
            // lblAREA
            // 
            this.lblAREA.AutoSize = true;
            this.lblAREA.Location = new System.Drawing.Point(12, 129);
            this.lblAREA.Name = "lblAREA";
            this.lblAREA.Text = "AREA";
            // 
            // txtAREA
            // 
            this.txtAREA.Location = new System.Drawing.Point(120, 126);
            this.txtAREA.Name = "txtAREA";
            this.txtAREA.Size = new System.Drawing.Size(240, 22);
            this.txtAREA.TabIndex = 5;
            // 
            // lblCITY
            // 
            this.lblCITY.AutoSize = true;
            this.lblCITY.Location = new System.Drawing.Point(392, 129);
            this.lblCITY.Name = "lblCITY";
            this.lblCITY.Text = "CITY";
            // 
            // txtCITY
            // 
            this.txtCITY.Location = new System.Drawing.Point(500, 126);
            this.txtCITY.Name = "txtCITY";
            this.txtCITY.Size = new System.Drawing.Size(240, 22);
            this.txtCITY.TabIndex = 6;
            // 
            // lblSTATE
            // 
            this.lblSTATE.AutoSize = true;
            this.lblSTATE.Location = new System.Drawing.Point(12, 159);
            this.lblSTATE.Name = "lblSTATE";
            this.lblSTATE.Text = "STATE";
            // 
            // txtSTATE
            // 
            this.txtSTATE.Location = new System.Drawing.Point(120, 156);
            this.txtSTATE.Name = "txtSTATE";
            this.txtSTATE.Size = new System.Drawing.Size(240, 22);
            this.txtSTATE.TabIndex = 7;
            // 
            // lblSTATECODE
            // 
            this.lblSTATECODE.AutoSize = true;
            this.lblSTATECODE.Location = new System.Drawing.Point(392, 159);
            this.lblSTATECODE.Name = "lblSTATECODE";
            this.lblSTATECODE.Text = "STATE CODE";
            // 
            // txtSTATECODE
            // 
            this.txtSTATECODE.Location = new System.Drawing.Point(500, 156);
            this.txtSTATECODE.Name = "txtSTATECODE";
            this.txtSTATECODE.Size = new System.Drawing.Size(240, 22);
            this.txtSTATECODE.TabIndex = 8;
            // 
            // lblPINCODE
            // 
            this.lblPINCODE.AutoSize = true;
            this.lblPINCODE.Location = new System.Drawing.Point(12, 189);
            this.lblPINCODE.Name = "lblPINCODE";
            this.lblPINCODE.Text = "PINCODE";
            // 
            // txtPINCODE
            // 
            this.txtPINCODE.Location = new System.Drawing.Point(120, 186);
            this.txtPINCODE.Name = "txtPINCODE";
            this.txtPINCODE.Size = new System.Drawing.Size(240, 22);
            this.txtPINCODE.TabIndex = 9;
            // 
            // lblPANNO
            // 
            this.lblPANNO.AutoSize = true;
            this.lblPANNO.Location = new System.Drawing.Point(392, 189);
            this.lblPANNO.Name = "lblPANNO";
            this.lblPANNO.Text = "PAN NO.";
            // 
            // txtPANNO
            // 
            this.txtPANNO.Location = new System.Drawing.Point(500, 186);
            this.txtPANNO.Name = "txtPANNO";
            this.txtPANNO.Size = new System.Drawing.Size(240, 22);
            this.txtPANNO.TabIndex = 10;
            // 
            // lblGSTIN
            // 
            this.lblGSTIN.AutoSize = true;
            this.lblGSTIN.Location = new System.Drawing.Point(12, 219);
            this.lblGSTIN.Name = "lblGSTIN";
            this.lblGSTIN.Text = "GSTIN";
            // 
            // txtGSTIN
            // 
            this.txtGSTIN.Location = new System.Drawing.Point(120, 216);
            this.txtGSTIN.Name = "txtGSTIN";
            this.txtGSTIN.Size = new System.Drawing.Size(240, 22);
            this.txtGSTIN.TabIndex = 11;
            // 
            // lblCUSTOMERTYPE
            // 
            this.lblCUSTOMERTYPE.AutoSize = true;
            this.lblCUSTOMERTYPE.Location = new System.Drawing.Point(392, 219);
            this.lblCUSTOMERTYPE.Name = "lblCUSTOMERTYPE";
            this.lblCUSTOMERTYPE.Text = "CUSTOMER TYPE";
            // 
            // txtCUSTOMERTYPE
            // 
            this.txtCUSTOMERTYPE.Location = new System.Drawing.Point(500, 216);
            this.txtCUSTOMERTYPE.Name = "txtCUSTOMERTYPE";
            this.txtCUSTOMERTYPE.Size = new System.Drawing.Size(240, 22);
            this.txtCUSTOMERTYPE.TabIndex = 12;
            // 
            // dgvCONSIGNEE
            // 
            this.dgvCONSIGNEE.AllowUserToAddRows = false;
            this.dgvCONSIGNEE.AllowUserToDeleteRows = false;
            this.dgvCONSIGNEE.BackgroundColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.dgvCONSIGNEE.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCONSIGNEE.Location = new System.Drawing.Point(12, 290);
            this.dgvCONSIGNEE.MultiSelect = false;
            this.dgvCONSIGNEE.Name = "dgvCONSIGNEE";
            this.dgvCONSIGNEE.ReadOnly = true;
            this.dgvCONSIGNEE.RowHeadersWidth = 20;
            this.dgvCONSIGNEE.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCONSIGNEE.Size = new System.Drawing.Size(736, 200);
            this.dgvCONSIGNEE.TabIndex = 16;
            this.dgvCONSIGNEE.TabStop = false;
            this.dgvCONSIGNEE.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCONSIGNEE_CellDoubleClick);
            // 
            // btnSAVE
            // 
            this.btnSAVE.Location = new System.Drawing.Point(428, 252);
            this.btnSAVE.Name = "btnSAVE";
            this.btnSAVE.Size = new System.Drawing.Size(100, 28);
            this.btnSAVE.TabIndex = 13;
            this.btnSAVE.Text = "SAVE";
            this.btnSAVE.UseVisualStyleBackColor = true;
            this.btnSAVE.Click += new System.EventHandler(this.btnSAVE_Click);
            // 
            // btnRESET
            // 
            this.btnRESET.Location = new System.Drawing.Point(538, 252);
            this.btnRESET.Name = "btnRESET";
            this.btnRESET.Size = new System.Drawing.Size(100, 28);
            this.btnRESET.TabIndex = 14;
            this.btnRESET.Text = "RESET";
            this.btnRESET.UseVisualStyleBackColor = true;
            this.btnRESET.Click += new System.EventHandler(this.btnRESET_Click);
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.Location = new System.Drawing.Point(648, 252);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new System.Drawing.Size(100, 28);
            this.btnCLOSE.TabIndex = 15;
            this.btnCLOSE.Text = "CLOSE";
            this.btnCLOSE.UseVisualStyleBackColor = true;
            this.btnCLOSE.Click += new System.EventHandler(this.btnCLOSE_Click);
            // 
            // CONSIGNEEMASTER
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 502);
            this.Controls.Add(this.dgvCONSIGNEE);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.btnRESET);
            this.Controls.Add(this.btnSAVE);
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
            this.Controls.Add(this.txtPID);
            this.Controls.Add(this.lblPID);
            this.Controls.Add(this.txtPARTYCODE);
            this.Controls.Add(this.lblPARTYCODE);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "CONSIGNEEMASTER";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CONSIGNEE MASTER";
            this.Load += new System.EventHandler(this.CONSIGNEEMASTER_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CONSIGNEEMASTER_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCONSIGNEE)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripClose;
        private System.Windows.Forms.ToolStripButton toolStripNew;
        private System.Windows.Forms.Label lblPARTYCODE;
        private System.Windows.Forms.TextBox txtPARTYCODE;
        private System.Windows.Forms.Label lblPID;
        private System.Windows.Forms.TextBox txtPID;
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
        private System.Windows.Forms.DataGridView dgvCONSIGNEE;
        private System.Windows.Forms.Button btnSAVE;
        private System.Windows.Forms.Button btnRESET;
        private System.Windows.Forms.Button btnCLOSE;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
