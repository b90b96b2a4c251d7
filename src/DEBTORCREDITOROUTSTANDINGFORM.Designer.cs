namespace SALEPURCHASEMINIAPPLICATION
{
    partial class DEBTORCREDITOROUTSTANDINGFORM
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent ()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DEBTORCREDITOROUTSTANDINGFORM));
            toolStrip1 = new System.Windows.Forms.ToolStrip();
            toolStripClose = new System.Windows.Forms.ToolStripButton();
            toolStripNew = new System.Windows.Forms.ToolStripButton();
            toolStripAlert = new System.Windows.Forms.ToolStripButton();
            toolStripPrint = new System.Windows.Forms.ToolStripButton();
            rbtnWD = new System.Windows.Forms.RadioButton();
            rbtnWOD = new System.Windows.Forms.RadioButton();
            label2 = new System.Windows.Forms.Label();
            dateFROM = new System.Windows.Forms.DateTimePicker();
            label3 = new System.Windows.Forms.Label();
            dateTO = new System.Windows.Forms.DateTimePicker();
            label1 = new System.Windows.Forms.Label();
            cmbGROUP = new System.Windows.Forms.ComboBox();
            btnCLOSE = new System.Windows.Forms.Button();
            btnOK = new System.Windows.Forms.Button();
            cmbENBRECONC = new System.Windows.Forms.ComboBox();
            label4 = new System.Windows.Forms.Label();
            label27 = new System.Windows.Forms.Label();
            cmbFIRM = new System.Windows.Forms.ComboBox();
            toolStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // toolStrip1
            // 
            toolStrip1.BackColor = System.Drawing.Color.FromArgb(0, 192, 0);
            toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripClose, toolStripNew, toolStripAlert, toolStripPrint });
            toolStrip1.Location = new System.Drawing.Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new System.Drawing.Size(500, 25);
            toolStrip1.TabIndex = 28;
            toolStrip1.Text = "toolStrip1";
            // 
            // toolStripClose
            // 
            toolStripClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripClose.Image = SALEPURCHASEMINIAPPLICATION.Properties.Resources.close_icon;
            toolStripClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripClose.Name = "toolStripClose";
            toolStripClose.Size = new System.Drawing.Size(23, 22);
            toolStripClose.Text = "toolStripButton1";
            toolStripClose.ToolTipText = "Close";
            toolStripClose.Click += toolStripClose_Click;
            // 
            // toolStripNew
            // 
            toolStripNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripNew.Image = SALEPURCHASEMINIAPPLICATION.Properties.Resources.new_icon;
            toolStripNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripNew.Name = "toolStripNew";
            toolStripNew.Size = new System.Drawing.Size(23, 22);
            toolStripNew.Text = "toolStripButton2";
            toolStripNew.ToolTipText = "New";
            // 
            // toolStripAlert
            // 
            toolStripAlert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripAlert.Image = SALEPURCHASEMINIAPPLICATION.Properties.Resources.alert;
            toolStripAlert.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripAlert.Name = "toolStripAlert";
            toolStripAlert.Size = new System.Drawing.Size(23, 22);
            toolStripAlert.Text = "toolStripButton3";
            toolStripAlert.ToolTipText = "Alert";
            // 
            // toolStripPrint
            // 
            toolStripPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripPrint.Image = SALEPURCHASEMINIAPPLICATION.Properties.Resources.print;
            toolStripPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripPrint.Name = "toolStripPrint";
            toolStripPrint.Size = new System.Drawing.Size(23, 22);
            toolStripPrint.Text = "toolStripButton4";
            toolStripPrint.ToolTipText = "Print";
            // 
            // rbtnWD
            // 
            rbtnWD.AutoSize = true;
            rbtnWD.Checked = true;
            rbtnWD.Font = new System.Drawing.Font("Century Schoolbook", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            rbtnWD.Location = new System.Drawing.Point(140, 38);
            rbtnWD.Name = "rbtnWD";
            rbtnWD.Size = new System.Drawing.Size(125, 24);
            rbtnWD.TabIndex = 1;
            rbtnWD.TabStop = true;
            rbtnWD.Text = "WITH DATE";
            rbtnWD.UseVisualStyleBackColor = true;
            // 
            // rbtnWOD
            // 
            rbtnWOD.AutoSize = true;
            rbtnWOD.Font = new System.Drawing.Font("Century Schoolbook", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            rbtnWOD.Location = new System.Drawing.Point(276, 38);
            rbtnWOD.Name = "rbtnWOD";
            rbtnWOD.Size = new System.Drawing.Size(161, 24);
            rbtnWOD.TabIndex = 2;
            rbtnWOD.Text = "WITHOUT DATE";
            rbtnWOD.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Century Schoolbook", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label2.Location = new System.Drawing.Point(10, 138);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(110, 20);
            label2.TabIndex = 35;
            label2.Text = "FROM DATE";
            // 
            // dateFROM
            // 
            dateFROM.CustomFormat = "dd MMMM yyyy";
            dateFROM.Font = new System.Drawing.Font("Century Schoolbook", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dateFROM.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dateFROM.Location = new System.Drawing.Point(135, 134);
            dateFROM.Name = "dateFROM";
            dateFROM.Size = new System.Drawing.Size(180, 27);
            dateFROM.TabIndex = 5;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("Century Schoolbook", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label3.Location = new System.Drawing.Point(10, 169);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(83, 20);
            label3.TabIndex = 37;
            label3.Text = "TO DATE";
            // 
            // dateTO
            // 
            dateTO.CustomFormat = "dd MMMM yyyy";
            dateTO.Font = new System.Drawing.Font("Century Schoolbook", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dateTO.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dateTO.Location = new System.Drawing.Point(135, 163);
            dateTO.Name = "dateTO";
            dateTO.Size = new System.Drawing.Size(180, 27);
            dateTO.TabIndex = 6;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Century Schoolbook", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label1.Location = new System.Drawing.Point(10, 107);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(54, 20);
            label1.TabIndex = 38;
            label1.Text = "TYPE";
            // 
            // cmbGROUP
            // 
            cmbGROUP.Font = new System.Drawing.Font("Century Schoolbook", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cmbGROUP.FormattingEnabled = true;
            cmbGROUP.Location = new System.Drawing.Point(135, 104);
            cmbGROUP.Name = "cmbGROUP";
            cmbGROUP.Size = new System.Drawing.Size(264, 28);
            cmbGROUP.TabIndex = 4;
            cmbGROUP.KeyDown += cmbTYPE_KeyDown;
            cmbGROUP.KeyPress += cmbTYPE_KeyPress;
            // 
            // btnCLOSE
            // 
            btnCLOSE.BackColor = System.Drawing.SystemColors.ControlLightLight;
            btnCLOSE.Font = new System.Drawing.Font("Century Schoolbook", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnCLOSE.Image = SALEPURCHASEMINIAPPLICATION.Properties.Resources.close_icon;
            btnCLOSE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            btnCLOSE.Location = new System.Drawing.Point(224, 200);
            btnCLOSE.Name = "btnCLOSE";
            btnCLOSE.Size = new System.Drawing.Size(90, 52);
            btnCLOSE.TabIndex = 8;
            btnCLOSE.Text = "CLOSE";
            btnCLOSE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            btnCLOSE.UseVisualStyleBackColor = false;
            btnCLOSE.Click += btnCLOSE_Click;
            // 
            // btnOK
            // 
            btnOK.BackColor = System.Drawing.SystemColors.ControlLightLight;
            btnOK.Font = new System.Drawing.Font("Century Schoolbook", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnOK.Image = SALEPURCHASEMINIAPPLICATION.Properties.Resources.ok;
            btnOK.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            btnOK.Location = new System.Drawing.Point(135, 200);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(90, 52);
            btnOK.TabIndex = 7;
            btnOK.Text = "OK";
            btnOK.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            btnOK.UseVisualStyleBackColor = false;
            btnOK.Click += btnOK_Click;
            // 
            // cmbENBRECONC
            // 
            cmbENBRECONC.Font = new System.Drawing.Font("Century Schoolbook", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cmbENBRECONC.FormattingEnabled = true;
            cmbENBRECONC.Items.AddRange(new object[] { "All", "Y", "N" });
            cmbENBRECONC.Location = new System.Drawing.Point(239, 269);
            cmbENBRECONC.Name = "cmbENBRECONC";
            cmbENBRECONC.Size = new System.Drawing.Size(118, 28);
            cmbENBRECONC.TabIndex = 4;
            cmbENBRECONC.TabStop = false;
            cmbENBRECONC.Text = "All";
            cmbENBRECONC.Visible = false;
            cmbENBRECONC.KeyDown += cmbENBRECONC_KeyDown;
            cmbENBRECONC.KeyPress += cmbENBRECONC_KeyPress;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new System.Drawing.Font("Century Schoolbook", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label4.Location = new System.Drawing.Point(2, 272);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(231, 20);
            label4.TabIndex = 40;
            label4.Text = "ENABLE RECONCILATION";
            label4.Visible = false;
            // 
            // label27
            // 
            label27.AutoSize = true;
            label27.Font = new System.Drawing.Font("Century Schoolbook", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label27.ForeColor = System.Drawing.Color.Black;
            label27.Location = new System.Drawing.Point(10, 77);
            label27.Name = "label27";
            label27.Size = new System.Drawing.Size(54, 20);
            label27.TabIndex = 261;
            label27.Text = "FIRM";
            // 
            // cmbFIRM
            // 
            cmbFIRM.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cmbFIRM.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cmbFIRM.DisplayMember = "City_Name";
            cmbFIRM.Font = new System.Drawing.Font("Century Schoolbook", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cmbFIRM.FormattingEnabled = true;
            cmbFIRM.Location = new System.Drawing.Point(135, 74);
            cmbFIRM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            cmbFIRM.MaxLength = 110;
            cmbFIRM.Name = "cmbFIRM";
            cmbFIRM.Size = new System.Drawing.Size(356, 28);
            cmbFIRM.TabIndex = 3;
            cmbFIRM.ValueMember = "City_Name";
            cmbFIRM.KeyDown += cmbFIRM_KeyDown;
            cmbFIRM.KeyPress += cmbFIRM_KeyPress;
            // 
            // DEBTORCREDITOROUTSTANDINGFORM
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.SystemColors.ButtonHighlight;
            ClientSize = new System.Drawing.Size(500, 264);
            Controls.Add(label27);
            Controls.Add(cmbFIRM);
            Controls.Add(cmbENBRECONC);
            Controls.Add(label4);
            Controls.Add(cmbGROUP);
            Controls.Add(label1);
            Controls.Add(dateTO);
            Controls.Add(label3);
            Controls.Add(dateFROM);
            Controls.Add(label2);
            Controls.Add(rbtnWOD);
            Controls.Add(rbtnWD);
            Controls.Add(btnCLOSE);
            Controls.Add(btnOK);
            Controls.Add(toolStrip1);
            Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MaximizeBox = false;
            Name = "DEBTORCREDITOROUTSTANDINGFORM";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "DEBTOR/CREDITOR BALANCE";
            Load += PAYMENTROUTE_Load;
            KeyDown += PAYMENTROUTE_KeyDown;
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripClose;
        private System.Windows.Forms.ToolStripButton toolStripNew;
        private System.Windows.Forms.ToolStripButton toolStripAlert;
        private System.Windows.Forms.ToolStripButton toolStripPrint;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCLOSE;
        private System.Windows.Forms.RadioButton rbtnWD;
        private System.Windows.Forms.RadioButton rbtnWOD;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dateFROM;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dateTO;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbGROUP;
        private System.Windows.Forms.ComboBox cmbENBRECONC;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.ComboBox cmbFIRM;
    }
}
