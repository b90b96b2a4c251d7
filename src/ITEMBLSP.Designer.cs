namespace SALEPURCHASEMINIAPPLICATION
{
    partial class ITEMBLSP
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ITEMBLSP));
            this.dgvLSP = new System.Windows.Forms.DataGridView();
            this.lblAMOUNT = new System.Windows.Forms.Label();
            this.lblQUANTITY = new System.Windows.Forms.Label();
            this.btnCLOSE = new System.Windows.Forms.Button();
            this.txtTopItemList = new System.Windows.Forms.TextBox();
            this.lblHelpText = new System.Windows.Forms.Label();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLSP)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvLSP
            // 
            this.dgvLSP.AllowUserToAddRows = false;
            this.dgvLSP.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvLSP.BackgroundColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.dgvLSP.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLSP.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column4,
            this.Column3,
            this.Column7,
            this.Column6,
            this.Column8,
            this.Column11,
            this.Column12});
            this.dgvLSP.Location = new System.Drawing.Point(3, 3);
            this.dgvLSP.Name = "dgvLSP";
            this.dgvLSP.RowHeadersWidth = 10;
            this.dgvLSP.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvLSP.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvLSP.Size = new System.Drawing.Size(1276, 481);
            this.dgvLSP.TabIndex = 2;
            this.dgvLSP.TabStop = false;
            this.dgvLSP.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvLSP_DataBindingComplete);
            // 
            // lblAMOUNT
            // 
            this.lblAMOUNT.AutoSize = true;
            this.lblAMOUNT.BackColor = System.Drawing.Color.Thistle;
            this.lblAMOUNT.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAMOUNT.Location = new System.Drawing.Point(756, 490);
            this.lblAMOUNT.Name = "lblAMOUNT";
            this.lblAMOUNT.Size = new System.Drawing.Size(105, 19);
            this.lblAMOUNT.TabIndex = 8;
            this.lblAMOUNT.Text = "Amount : 0.00";
            // 
            // lblQUANTITY
            // 
            this.lblQUANTITY.AutoSize = true;
            this.lblQUANTITY.BackColor = System.Drawing.Color.PeachPuff;
            this.lblQUANTITY.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQUANTITY.Location = new System.Drawing.Point(444, 490);
            this.lblQUANTITY.Name = "lblQUANTITY";
            this.lblQUANTITY.Size = new System.Drawing.Size(89, 19);
            this.lblQUANTITY.TabIndex = 7;
            this.lblQUANTITY.Text = "Quantity : 0";
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.btnCLOSE.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCLOSE.Image = global::SALEPURCHASEMINIAPPLICATION.Properties.Resources.close_icon;
            this.btnCLOSE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCLOSE.Location = new System.Drawing.Point(1204, 490);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new System.Drawing.Size(75, 40);
            this.btnCLOSE.TabIndex = 1;
            this.btnCLOSE.Text = "CLOSE";
            this.btnCLOSE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCLOSE.UseVisualStyleBackColor = false;
            this.btnCLOSE.Click += new System.EventHandler(this.btnCLOSE_Click);
            // 
            // txtTopItemList
            // 
            this.txtTopItemList.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTopItemList.Location = new System.Drawing.Point(45, 507);
            this.txtTopItemList.MaxLength = 5;
            this.txtTopItemList.Name = "txtTopItemList";
            this.txtTopItemList.Size = new System.Drawing.Size(110, 23);
            this.txtTopItemList.TabIndex = 9;
            this.txtTopItemList.Text = "10";
            this.txtTopItemList.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTopItemList.TextChanged += new System.EventHandler(this.txtTopItemList_TextChanged);
            this.txtTopItemList.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTopItemList_KeyPress);
            // 
            // lblHelpText
            // 
            this.lblHelpText.AutoSize = true;
            this.lblHelpText.BackColor = System.Drawing.Color.PeachPuff;
            this.lblHelpText.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHelpText.Location = new System.Drawing.Point(4, 486);
            this.lblHelpText.Name = "lblHelpText";
            this.lblHelpText.Size = new System.Drawing.Size(195, 19);
            this.lblHelpText.TabIndex = 10;
            this.lblHelpText.Text = "Sale(Last Top N Paritculars)";
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Invoice/Quotation/ Order No.(Last)";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 130;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Invoice/Quotation/ Order Date(Last)";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 120;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Particular";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 360;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Quantity(Last)";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "Sale Rate(Last)";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "Sale Tax(Last)";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Width = 90;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "Amount(Last)";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            // 
            // Column11
            // 
            this.Column11.HeaderText = "Quantity(Lifetime)";
            this.Column11.Name = "Column11";
            this.Column11.ReadOnly = true;
            this.Column11.Width = 120;
            // 
            // Column12
            // 
            this.Column12.HeaderText = "Amount(Lifetime)";
            this.Column12.Name = "Column12";
            this.Column12.ReadOnly = true;
            this.Column12.Width = 120;
            // 
            // ITEMBLSP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.ClientSize = new System.Drawing.Size(1281, 532);
            this.Controls.Add(this.lblHelpText);
            this.Controls.Add(this.txtTopItemList);
            this.Controls.Add(this.lblAMOUNT);
            this.Controls.Add(this.lblQUANTITY);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.dgvLSP);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "ITEMBLSP";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ITEMBLSP";
            this.Load += new System.EventHandler(this.ITEMBLSP_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ITEMBLSP_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLSP)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.DataGridView dgvLSP;
        private System.Windows.Forms.Label lblAMOUNT;
        private System.Windows.Forms.Label lblQUANTITY;
        private System.Windows.Forms.Button btnCLOSE;
        private System.Windows.Forms.TextBox txtTopItemList;
        private System.Windows.Forms.Label lblHelpText;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column12;
    }
}
