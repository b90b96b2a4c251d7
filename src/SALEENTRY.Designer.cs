using System.Data;
using System.Data.SqlClient;

namespace SALEPURCHASEMINIAPPLICATION
{
    partial class SALEENTRY
    {
        private System.ComponentModel.IContainer components = null;

        public SALEENTRY()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripPrint = new System.Windows.Forms.ToolStripButton();
            this.tsbBLP = new System.Windows.Forms.ToolStripButton();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbFIRM = new System.Windows.Forms.ComboBox();
            this.rbtnNEW = new System.Windows.Forms.RadioButton();
            this.rbtnMODIFY = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.txtREFERENCENO = new System.Windows.Forms.TextBox();
            this.pbREFHELP = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dateINVOICE = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.txtCUSTOMERID = new System.Windows.Forms.TextBox();
            this.pbSUPPHELP = new System.Windows.Forms.PictureBox();
            this.txtCUSTOMERNAME = new System.Windows.Forms.TextBox();
            this.chkSAB = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtCONSIGNEEID = new System.Windows.Forms.TextBox();
            this.pbADDCONSIGNEE = new System.Windows.Forms.PictureBox();
            this.txtCONSIGNEENAME = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtREMARK = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtPARTICULAR = new System.Windows.Forms.TextBox();
            this.pbPRODUCTHELP = new System.Windows.Forms.PictureBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtHSN = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtMRP = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtPURCOST = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtQUANTITY = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtAMOUNT = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cmbTAX = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.dgvITEM = new System.Windows.Forms.DataGridView();
            this.label16 = new System.Windows.Forms.Label();
            this.txtTOTQTY = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtTAXAMT = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtNONTAXAMT = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtSGST = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtCGST = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtIGST = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtROUNDOFF = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txtGROSSAMOUNT = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtTRANSPORTMODE = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.txtVEHICLENO = new System.Windows.Forms.TextBox();
            this.chkISLEDGER = new System.Windows.Forms.CheckBox();
            this.label26 = new System.Windows.Forms.Label();
            this.cmbBILLCOPYTYPE = new System.Windows.Forms.ComboBox();
            this.btnSAVE = new System.Windows.Forms.Button();
            this.btnRESET = new System.Windows.Forms.Button();
            this.btnDELETE = new System.Windows.Forms.Button();
            this.btnLEDGER = new System.Windows.Forms.Button();
            this.btnCLOSE = new System.Windows.Forms.Button();
            this.pbSHOW = new System.Windows.Forms.PictureBox();
            this.pbPRINT = new System.Windows.Forms.PictureBox();
            this.dgvCustomerList = new System.Windows.Forms.DataGridView();
            this.dgvConsigneeList = new System.Windows.Forms.DataGridView();
            this.dgvMaterialList = new System.Windows.Forms.DataGridView();
            this.colDELETE = new System.Windows.Forms.DataGridViewButtonColumn();
            this.colSNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPARTICULAR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHSN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMRP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRATE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQUANTITY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDISCPER = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDISCAMT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAMOUNT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTAXCODE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTAXPER = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTAXABLE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNONTAX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTAX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSGSTPER = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSGSTAMT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCGSTPER = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCGSTAMT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCESSPER = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCESSAMT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTYPE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUOM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvITEM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCustomerList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvConsigneeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaterialList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbREFHELP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSUPPHELP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbADDCONSIGNEE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPRODUCTHELP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSHOW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPRINT)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripClose,
            this.toolStripNew,
            this.toolStripPrint,
            this.tsbBLP});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1100, 25);
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripClose
            // 
            this.toolStripClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripClose.Image = global::SALEPURCHASEMINIAPPLICATION.Properties.Resources.close_icon;
            this.toolStripClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Size = new System.Drawing.Size(23, 22);
            this.toolStripClose.Text = "Close";
            this.toolStripClose.Click += new System.EventHandler(this.toolStripClose_Click);
            // 
            // toolStripNew
            // 
            this.toolStripNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripNew.Image = global::SALEPURCHASEMINIAPPLICATION.Properties.Resources.new_icon;
            this.toolStripNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Size = new System.Drawing.Size(23, 22);
            this.toolStripNew.Text = "New";
            this.toolStripNew.Click += new System.EventHandler(this.toolStripNew_Click);
            // 
            // toolStripPrint
            // 
            this.toolStripPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripPrint.Image = global::SALEPURCHASEMINIAPPLICATION.Properties.Resources.print;
            this.toolStripPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripPrint.Name = "toolStripPrint";
            this.toolStripPrint.Size = new System.Drawing.Size(23, 22);
            this.toolStripPrint.Text = "Print";
            this.toolStripPrint.Click += new System.EventHandler(this.toolStripPrint_Click);
            // 
            // tsbBLP
            // 
            this.tsbBLP.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbBLP.Name = "tsbBLP";
            this.tsbBLP.Text = "LAST SALE PRICE (F3)";
            this.tsbBLP.Click += new System.EventHandler(this.tsbBLP_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 39);
            this.label1.Name = "label1";
            this.label1.Text = "FIRM";
            // 
            // cmbFIRM
            // 
            this.cmbFIRM.Location = new System.Drawing.Point(80, 36);
            this.cmbFIRM.Name = "cmbFIRM";
            this.cmbFIRM.Size = new System.Drawing.Size(220, 22);
            this.cmbFIRM.TabIndex = 0;
            this.cmbFIRM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFIRM_KeyDown);
            this.cmbFIRM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbFIRM_KeyPress);
            this.cmbFIRM.TextChanged += new System.EventHandler(this.cmbFIRM_TextChanged);
            // 
            // rbtnNEW
            // 
            this.rbtnNEW.AutoSize = true;
            this.rbtnNEW.Location = new System.Drawing.Point(312, 37);
            this.rbtnNEW.Name = "rbtnNEW";
            this.rbtnNEW.TabIndex = 1;
            this.rbtnNEW.Text = "NEW";
            this.rbtnNEW.Checked = true;
            this.rbtnNEW.CheckedChanged += new System.EventHandler(this.rbtnNEW_CheckedChanged);
            // 
            // rbtnMODIFY
            // 
            this.rbtnMODIFY.AutoSize = true;
            this.rbtnMODIFY.Location = new System.Drawing.Point(372, 37);
            this.rbtnMODIFY.Name = "rbtnMODIFY";
            this.rbtnMODIFY.TabIndex = 2;
            this.rbtnMODIFY.Text = "MODIFY";
            this.rbtnMODIFY.CheckedChanged += new System.EventHandler(this.rbtnMODIFY_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(462, 39);
            this.label2.Name = "label2";
            this.label2.Text = "INVOICE NO.";
            // 
            // txtREFERENCENO
            // 
            this.txtREFERENCENO.Location = new System.Drawing.Point(545, 36);
            this.txtREFERENCENO.Name = "txtREFERENCENO";
            this.txtREFERENCENO.Size = new System.Drawing.Size(140, 22);
            this.txtREFERENCENO.TabIndex = 3;
            // 
            // pbREFHELP
            // 
            this.pbREFHELP.Location = new System.Drawing.Point(689, 36);
            this.pbREFHELP.Name = "pbREFHELP";
            this.pbREFHELP.Size = new System.Drawing.Size(22, 22);
            this.pbREFHELP.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.pbREFHELP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbREFHELP.Cursor = System.Windows.Forms.Cursors.Hand;
            this.toolTip.SetToolTip(this.pbREFHELP, "SALE BILL LIST (F1)");
            this.pbREFHELP.Click += new System.EventHandler(this.pbREFHELP_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(725, 39);
            this.label3.Name = "label3";
            this.label3.Text = "DATE";
            // 
            // dateINVOICE
            // 
            this.dateINVOICE.Location = new System.Drawing.Point(765, 36);
            this.dateINVOICE.Name = "dateINVOICE";
            this.dateINVOICE.Size = new System.Drawing.Size(110, 22);
            this.dateINVOICE.TabIndex = 4;
            this.dateINVOICE.CustomFormat = "dd/MM/yyyy";
            this.dateINVOICE.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 69);
            this.label4.Name = "label4";
            this.label4.Text = "BILL TO";
            // 
            // txtCUSTOMERID
            // 
            this.txtCUSTOMERID.Location = new System.Drawing.Point(80, 66);
            this.txtCUSTOMERID.Name = "txtCUSTOMERID";
            this.txtCUSTOMERID.Size = new System.Drawing.Size(140, 22);
            this.txtCUSTOMERID.TabIndex = 5;
            this.txtCUSTOMERID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCUSTOMERID_KeyPress);
            this.txtCUSTOMERID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCUSTOMERID_KeyDown);
            this.txtCUSTOMERID.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtCUSTOMERID_PreviewKeyDown);
            this.txtCUSTOMERID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtCUSTOMERID_KeyUp);
            this.txtCUSTOMERID.Leave += new System.EventHandler(this.txtCUSTOMERID_Leave);
            // 
            // pbSUPPHELP
            // 
            this.pbSUPPHELP.Location = new System.Drawing.Point(224, 66);
            this.pbSUPPHELP.Name = "pbSUPPHELP";
            this.pbSUPPHELP.Size = new System.Drawing.Size(22, 22);
            this.pbSUPPHELP.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.pbSUPPHELP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbSUPPHELP.Cursor = System.Windows.Forms.Cursors.Hand;
            this.toolTip.SetToolTip(this.pbSUPPHELP, "CUSTOMER LIST");
            this.pbSUPPHELP.Click += new System.EventHandler(this.pbSUPPHELP_Click);
            // 
            // txtCUSTOMERNAME
            // 
            this.txtCUSTOMERNAME.Location = new System.Drawing.Point(250, 66);
            this.txtCUSTOMERNAME.Name = "txtCUSTOMERNAME";
            this.txtCUSTOMERNAME.Size = new System.Drawing.Size(360, 22);
            this.txtCUSTOMERNAME.TabIndex = 6;
            this.txtCUSTOMERNAME.TabStop = false;
            this.txtCUSTOMERNAME.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSUPPLIERNAME_KeyPress);
            this.txtCUSTOMERNAME.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSUPPLIERNAME_KeyDown);
            // 
            // chkSAB
            // 
            this.chkSAB.AutoSize = true;
            this.chkSAB.Location = new System.Drawing.Point(625, 68);
            this.chkSAB.Name = "chkSAB";
            this.chkSAB.TabIndex = 7;
            this.chkSAB.Text = "SHIP TO SAME AS BILL TO";
            this.chkSAB.Checked = true;
            this.chkSAB.CheckedChanged += new System.EventHandler(this.chkSAB_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 99);
            this.label5.Name = "label5";
            this.label5.Text = "SHIP TO";
            // 
            // txtCONSIGNEEID
            // 
            this.txtCONSIGNEEID.Location = new System.Drawing.Point(80, 96);
            this.txtCONSIGNEEID.Name = "txtCONSIGNEEID";
            this.txtCONSIGNEEID.Size = new System.Drawing.Size(140, 22);
            this.txtCONSIGNEEID.TabIndex = 8;
            this.txtCONSIGNEEID.Enabled = false;
            this.txtCONSIGNEEID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCONSIGNEEID_KeyPress);
            this.txtCONSIGNEEID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCONSIGNEEID_KeyDown);
            this.txtCONSIGNEEID.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtCONSIGNEEID_PreviewKeyDown);
            this.txtCONSIGNEEID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtCONSIGNEEID_KeyUp);
            this.txtCONSIGNEEID.Leave += new System.EventHandler(this.txtCONSIGNEEID_Leave);
            // 
            // pbADDCONSIGNEE
            // 
            this.pbADDCONSIGNEE.Location = new System.Drawing.Point(224, 96);
            this.pbADDCONSIGNEE.Name = "pbADDCONSIGNEE";
            this.pbADDCONSIGNEE.Size = new System.Drawing.Size(22, 22);
            this.pbADDCONSIGNEE.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.pbADDCONSIGNEE.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbADDCONSIGNEE.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbADDCONSIGNEE.Enabled = false;
            this.toolTip.SetToolTip(this.pbADDCONSIGNEE, "ADD CONSIGNEE (F2)");
            this.pbADDCONSIGNEE.Click += new System.EventHandler(this.pbADDCONSIGNEE_Click);
            // 
            // txtCONSIGNEENAME
            // 
            this.txtCONSIGNEENAME.Location = new System.Drawing.Point(250, 96);
            this.txtCONSIGNEENAME.Name = "txtCONSIGNEENAME";
            this.txtCONSIGNEENAME.Size = new System.Drawing.Size(360, 22);
            this.txtCONSIGNEENAME.TabIndex = 9;
            this.txtCONSIGNEENAME.Enabled = false;
            this.txtCONSIGNEENAME.TabStop = false;
            this.txtCONSIGNEENAME.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSUPPLIERNAME_KeyPress);
            this.txtCONSIGNEENAME.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSUPPLIERNAME_KeyDown);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(625, 99);
            this.label6.Name = "label6";
            this.label6.Text = "REMARK";
            // 
            // txtREMARK
            // 
            this.txtREMARK.Location = new System.Drawing.Point(690, 96);
            this.txtREMARK.Name = "txtREMARK";
            this.txtREMARK.Size = new System.Drawing.Size(398, 22);
            this.txtREMARK.TabIndex = 10;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 128);
            this.label7.Name = "label7";
            this.label7.Text = "PARTICULAR";
            // 
            // txtPARTICULAR
            // 
            this.txtPARTICULAR.Location = new System.Drawing.Point(12, 146);
            this.txtPARTICULAR.Name = "txtPARTICULAR";
            this.txtPARTICULAR.Size = new System.Drawing.Size(300, 22);
            this.txtPARTICULAR.TabIndex = 11;
            this.txtPARTICULAR.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPARTICULAR_KeyPress);
            this.txtPARTICULAR.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPARTICULAR_KeyDown);
            this.txtPARTICULAR.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtPARTICULAR_PreviewKeyDown);
            this.txtPARTICULAR.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtPARTICULAR_KeyUp);
            this.txtPARTICULAR.Leave += new System.EventHandler(this.txtPARTICULAR_Leave);
            // 
            // pbPRODUCTHELP
            // 
            this.pbPRODUCTHELP.Location = new System.Drawing.Point(316, 146);
            this.pbPRODUCTHELP.Name = "pbPRODUCTHELP";
            this.pbPRODUCTHELP.Size = new System.Drawing.Size(22, 22);
            this.pbPRODUCTHELP.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.pbPRODUCTHELP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbPRODUCTHELP.Cursor = System.Windows.Forms.Cursors.Hand;
            this.toolTip.SetToolTip(this.pbPRODUCTHELP, "PARTICULAR LIST");
            this.pbPRODUCTHELP.Click += new System.EventHandler(this.pbPRODUCTHELP_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(344, 128);
            this.label8.Name = "label8";
            this.label8.Text = "HSN/SAC";
            // 
            // txtHSN
            // 
            this.txtHSN.Location = new System.Drawing.Point(344, 146);
            this.txtHSN.Name = "txtHSN";
            this.txtHSN.Size = new System.Drawing.Size(80, 22);
            this.txtHSN.TabIndex = 12;
            this.txtHSN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHSN_KeyPress);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(430, 128);
            this.label9.Name = "label9";
            this.label9.Text = "MRP";
            // 
            // txtMRP
            // 
            this.txtMRP.Location = new System.Drawing.Point(430, 146);
            this.txtMRP.Name = "txtMRP";
            this.txtMRP.Size = new System.Drawing.Size(80, 22);
            this.txtMRP.TabIndex = 13;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(516, 128);
            this.label10.Name = "label10";
            this.label10.Text = "SALE RATE";
            // 
            // txtPURCOST
            // 
            this.txtPURCOST.Location = new System.Drawing.Point(516, 146);
            this.txtPURCOST.Name = "txtPURCOST";
            this.txtPURCOST.Size = new System.Drawing.Size(80, 22);
            this.txtPURCOST.TabIndex = 14;
            this.txtPURCOST.Leave += new System.EventHandler(this.txtPURCOST_Leave);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(602, 128);
            this.label12.Name = "label12";
            this.label12.Text = "QTY";
            // 
            // txtQUANTITY
            // 
            this.txtQUANTITY.Location = new System.Drawing.Point(602, 146);
            this.txtQUANTITY.Name = "txtQUANTITY";
            this.txtQUANTITY.Size = new System.Drawing.Size(60, 22);
            this.txtQUANTITY.TabIndex = 15;
            this.txtQUANTITY.Text = "1";
            this.txtQUANTITY.Leave += new System.EventHandler(this.txtQUANTITY_Leave);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(774, 128);
            this.label13.Name = "label13";
            this.label13.Text = "AMOUNT";
            // 
            // txtAMOUNT
            // 
            this.txtAMOUNT.Location = new System.Drawing.Point(774, 146);
            this.txtAMOUNT.Name = "txtAMOUNT";
            this.txtAMOUNT.Size = new System.Drawing.Size(100, 22);
            this.txtAMOUNT.TabIndex = 17;
            this.txtAMOUNT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAMOUNT_KeyPress);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(668, 128);
            this.label14.Name = "label14";
            this.label14.Text = "TAX";
            // 
            // cmbTAX
            // 
            this.cmbTAX.Location = new System.Drawing.Point(668, 146);
            this.cmbTAX.Name = "cmbTAX";
            this.cmbTAX.Size = new System.Drawing.Size(100, 22);
            this.cmbTAX.TabIndex = 16;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(884, 128);
            this.label15.Name = "label15";
            this.label15.Text = "QOH";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(884, 149);
            this.label11.Name = "label11";
            this.label11.Text = "0";
            this.label11.ForeColor = System.Drawing.Color.Maroon;
            // 
            // dgvITEM
            // 
            this.dgvITEM.AllowUserToAddRows = false;
            this.dgvITEM.AllowUserToDeleteRows = false;
            this.dgvITEM.AutoGenerateColumns = false;
            this.dgvITEM.BackgroundColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.dgvITEM.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvITEM.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDELETE,
            this.colSNO,
            this.colPARTICULAR,
            this.colHSN,
            this.colMRP,
            this.colRATE,
            this.colQUANTITY,
            this.colDISCPER,
            this.colDISCAMT,
            this.colAMOUNT,
            this.colTAXCODE,
            this.colTAXPER,
            this.colTAXABLE,
            this.colNONTAX,
            this.colTAX,
            this.colSGSTPER,
            this.colSGSTAMT,
            this.colCGSTPER,
            this.colCGSTAMT,
            this.colCESSPER,
            this.colCESSAMT,
            this.colTYPE,
            this.colUOM});
            this.dgvITEM.Location = new System.Drawing.Point(12, 176);
            this.dgvITEM.Name = "dgvITEM";
            this.dgvITEM.Size = new System.Drawing.Size(1076, 360);
            this.dgvITEM.TabIndex = 18;
            this.dgvITEM.TabStop = false;
            this.dgvITEM.RowHeadersWidth = 20;
            this.dgvITEM.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvITEM_CellContentClick);
            this.dgvITEM.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvITEM_DataBindingComplete);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(12, 544);
            this.label16.Name = "label16";
            this.label16.Text = "TOTAL QTY";
            // 
            // txtTOTQTY
            // 
            this.txtTOTQTY.Location = new System.Drawing.Point(12, 562);
            this.txtTOTQTY.Name = "txtTOTQTY";
            this.txtTOTQTY.Size = new System.Drawing.Size(126, 22);
            this.txtTOTQTY.TabIndex = 19;
            this.txtTOTQTY.BackColor = System.Drawing.SystemColors.Info;
            this.txtTOTQTY.ReadOnly = true;
            this.txtTOTQTY.TabStop = false;
            this.txtTOTQTY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(146, 544);
            this.label17.Name = "label17";
            this.label17.Text = "TAXABLE AMT";
            // 
            // txtTAXAMT
            // 
            this.txtTAXAMT.Location = new System.Drawing.Point(146, 562);
            this.txtTAXAMT.Name = "txtTAXAMT";
            this.txtTAXAMT.Size = new System.Drawing.Size(126, 22);
            this.txtTAXAMT.TabIndex = 20;
            this.txtTAXAMT.BackColor = System.Drawing.SystemColors.Info;
            this.txtTAXAMT.ReadOnly = true;
            this.txtTAXAMT.TabStop = false;
            this.txtTAXAMT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(280, 544);
            this.label18.Name = "label18";
            this.label18.Text = "NON TAXABLE AMT";
            // 
            // txtNONTAXAMT
            // 
            this.txtNONTAXAMT.Location = new System.Drawing.Point(280, 562);
            this.txtNONTAXAMT.Name = "txtNONTAXAMT";
            this.txtNONTAXAMT.Size = new System.Drawing.Size(126, 22);
            this.txtNONTAXAMT.TabIndex = 21;
            this.txtNONTAXAMT.BackColor = System.Drawing.SystemColors.Info;
            this.txtNONTAXAMT.ReadOnly = true;
            this.txtNONTAXAMT.TabStop = false;
            this.txtNONTAXAMT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(414, 544);
            this.label19.Name = "label19";
            this.label19.Text = "SGST";
            // 
            // txtSGST
            // 
            this.txtSGST.Location = new System.Drawing.Point(414, 562);
            this.txtSGST.Name = "txtSGST";
            this.txtSGST.Size = new System.Drawing.Size(126, 22);
            this.txtSGST.TabIndex = 22;
            this.txtSGST.BackColor = System.Drawing.SystemColors.Info;
            this.txtSGST.ReadOnly = true;
            this.txtSGST.TabStop = false;
            this.txtSGST.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(548, 544);
            this.label20.Name = "label20";
            this.label20.Text = "CGST";
            // 
            // txtCGST
            // 
            this.txtCGST.Location = new System.Drawing.Point(548, 562);
            this.txtCGST.Name = "txtCGST";
            this.txtCGST.Size = new System.Drawing.Size(126, 22);
            this.txtCGST.TabIndex = 23;
            this.txtCGST.BackColor = System.Drawing.SystemColors.Info;
            this.txtCGST.ReadOnly = true;
            this.txtCGST.TabStop = false;
            this.txtCGST.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(682, 544);
            this.label21.Name = "label21";
            this.label21.Text = "IGST";
            // 
            // txtIGST
            // 
            this.txtIGST.Location = new System.Drawing.Point(682, 562);
            this.txtIGST.Name = "txtIGST";
            this.txtIGST.Size = new System.Drawing.Size(126, 22);
            this.txtIGST.TabIndex = 24;
            this.txtIGST.BackColor = System.Drawing.SystemColors.Info;
            this.txtIGST.ReadOnly = true;
            this.txtIGST.TabStop = false;
            this.txtIGST.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(816, 544);
            this.label22.Name = "label22";
            this.label22.Text = "ROUND OFF";
            // 
            // txtROUNDOFF
            // 
            this.txtROUNDOFF.Location = new System.Drawing.Point(816, 562);
            this.txtROUNDOFF.Name = "txtROUNDOFF";
            this.txtROUNDOFF.Size = new System.Drawing.Size(126, 22);
            this.txtROUNDOFF.TabIndex = 25;
            this.txtROUNDOFF.BackColor = System.Drawing.SystemColors.Info;
            this.txtROUNDOFF.ReadOnly = true;
            this.txtROUNDOFF.TabStop = false;
            this.txtROUNDOFF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(950, 544);
            this.label23.Name = "label23";
            this.label23.Text = "GROSS AMOUNT";
            // 
            // txtGROSSAMOUNT
            // 
            this.txtGROSSAMOUNT.Location = new System.Drawing.Point(950, 562);
            this.txtGROSSAMOUNT.Name = "txtGROSSAMOUNT";
            this.txtGROSSAMOUNT.Size = new System.Drawing.Size(126, 22);
            this.txtGROSSAMOUNT.TabIndex = 26;
            this.txtGROSSAMOUNT.BackColor = System.Drawing.SystemColors.Info;
            this.txtGROSSAMOUNT.ReadOnly = true;
            this.txtGROSSAMOUNT.TabStop = false;
            this.txtGROSSAMOUNT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtGROSSAMOUNT.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(12, 603);
            this.label24.Name = "label24";
            this.label24.Text = "TRANSPORT MODE";
            // 
            // txtTRANSPORTMODE
            // 
            this.txtTRANSPORTMODE.Location = new System.Drawing.Point(120, 600);
            this.txtTRANSPORTMODE.Name = "txtTRANSPORTMODE";
            this.txtTRANSPORTMODE.Size = new System.Drawing.Size(180, 22);
            this.txtTRANSPORTMODE.TabIndex = 27;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(312, 603);
            this.label25.Name = "label25";
            this.label25.Text = "VEHICLE NO.";
            // 
            // txtVEHICLENO
            // 
            this.txtVEHICLENO.Location = new System.Drawing.Point(390, 600);
            this.txtVEHICLENO.Name = "txtVEHICLENO";
            this.txtVEHICLENO.Size = new System.Drawing.Size(120, 22);
            this.txtVEHICLENO.TabIndex = 28;
            this.txtVEHICLENO.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtVEHICLENO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVEHICLENO_KeyPress);
            // 
            // chkISLEDGER
            // 
            this.chkISLEDGER.AutoSize = true;
            this.chkISLEDGER.Location = new System.Drawing.Point(525, 602);
            this.chkISLEDGER.Name = "chkISLEDGER";
            this.chkISLEDGER.TabIndex = 29;
            this.chkISLEDGER.Text = "LEDGER";
            this.chkISLEDGER.Checked = true;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(600, 603);
            this.label26.Name = "label26";
            this.label26.Text = "BILL COPY";
            // 
            // cmbBILLCOPYTYPE
            // 
            this.cmbBILLCOPYTYPE.Location = new System.Drawing.Point(668, 600);
            this.cmbBILLCOPYTYPE.Name = "cmbBILLCOPYTYPE";
            this.cmbBILLCOPYTYPE.Size = new System.Drawing.Size(120, 22);
            this.cmbBILLCOPYTYPE.TabIndex = 30;
            this.cmbBILLCOPYTYPE.Items.AddRange(new object[] {
            "ORIGINAL",
            "DUPLICATE",
            "TRIPLICATE"});
            this.cmbBILLCOPYTYPE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbBILLCOPYTYPE_KeyPress);
            this.cmbBILLCOPYTYPE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbBILLCOPYTYPE_KeyDown);
            // 
            // btnSAVE
            // 
            this.btnSAVE.Location = new System.Drawing.Point(588, 636);
            this.btnSAVE.Name = "btnSAVE";
            this.btnSAVE.Size = new System.Drawing.Size(100, 52);
            this.btnSAVE.TabIndex = 31;
            this.btnSAVE.Text = "SAVE";
            this.btnSAVE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnSAVE.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSAVE.Image = global::SALEPURCHASEMINIAPPLICATION.Properties.Resources.save;
            this.btnSAVE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSAVE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSAVE.UseVisualStyleBackColor = false;
            this.btnSAVE.Click += new System.EventHandler(this.btnSAVE_Click);
            // 
            // btnRESET
            // 
            this.btnRESET.Location = new System.Drawing.Point(688, 636);
            this.btnRESET.Name = "btnRESET";
            this.btnRESET.Size = new System.Drawing.Size(100, 52);
            this.btnRESET.TabIndex = 32;
            this.btnRESET.Text = "RESET";
            this.btnRESET.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnRESET.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRESET.Image = global::SALEPURCHASEMINIAPPLICATION.Properties.Resources.refresh;
            this.btnRESET.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnRESET.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnRESET.UseVisualStyleBackColor = false;
            this.btnRESET.Click += new System.EventHandler(this.btnRESET_Click);
            // 
            // btnDELETE
            // 
            this.btnDELETE.Location = new System.Drawing.Point(788, 636);
            this.btnDELETE.Name = "btnDELETE";
            this.btnDELETE.Size = new System.Drawing.Size(100, 52);
            this.btnDELETE.TabIndex = 33;
            this.btnDELETE.Text = "DELETE";
            this.btnDELETE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnDELETE.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDELETE.Image = global::SALEPURCHASEMINIAPPLICATION.Properties.Resources.delete;
            this.btnDELETE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDELETE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDELETE.UseVisualStyleBackColor = false;
            this.btnDELETE.Click += new System.EventHandler(this.btnDELETE_Click);
            // 
            // btnLEDGER
            // 
            this.btnLEDGER.Location = new System.Drawing.Point(888, 636);
            this.btnLEDGER.Name = "btnLEDGER";
            this.btnLEDGER.Size = new System.Drawing.Size(100, 52);
            this.btnLEDGER.TabIndex = 34;
            this.btnLEDGER.Text = "LEDGER";
            this.btnLEDGER.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnLEDGER.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLEDGER.UseVisualStyleBackColor = false;
            this.btnLEDGER.Click += new System.EventHandler(this.btnLEDGER_Click);
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.Location = new System.Drawing.Point(988, 636);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new System.Drawing.Size(100, 52);
            this.btnCLOSE.TabIndex = 35;
            this.btnCLOSE.Text = "CLOSE";
            this.btnCLOSE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnCLOSE.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCLOSE.Image = global::SALEPURCHASEMINIAPPLICATION.Properties.Resources.close_icon;
            this.btnCLOSE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCLOSE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCLOSE.UseVisualStyleBackColor = false;
            this.btnCLOSE.Click += new System.EventHandler(this.btnCLOSE_Click);
            // 
            // pbSHOW
            // 
            this.pbSHOW.Location = new System.Drawing.Point(490, 642);
            this.pbSHOW.Name = "pbSHOW";
            this.pbSHOW.Size = new System.Drawing.Size(40, 40);
            this.pbSHOW.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.pbSHOW.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbSHOW.Cursor = System.Windows.Forms.Cursors.Hand;
            this.toolTip.SetToolTip(this.pbSHOW, "PREVIEW");
            this.pbSHOW.Click += new System.EventHandler(this.pbSHOW_Click);
            // 
            // pbPRINT
            // 
            this.pbPRINT.Location = new System.Drawing.Point(536, 642);
            this.pbPRINT.Name = "pbPRINT";
            this.pbPRINT.Size = new System.Drawing.Size(40, 40);
            this.pbPRINT.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.pbPRINT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbPRINT.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbPRINT.Image = global::SALEPURCHASEMINIAPPLICATION.Properties.Resources.print;
            this.pbPRINT.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.toolTip.SetToolTip(this.pbPRINT, "PRINT");
            this.pbPRINT.Click += new System.EventHandler(this.pbPRINT_Click);
            // 
            // dgvCustomerList
            // 
            this.dgvCustomerList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvCustomerList.Location = new System.Drawing.Point(80, 90);
            this.dgvCustomerList.Name = "dgvCustomerList";
            this.dgvCustomerList.Size = new System.Drawing.Size(700, 220);
            this.dgvCustomerList.AllowUserToAddRows = false;
            this.dgvCustomerList.AllowUserToDeleteRows = false;
            this.dgvCustomerList.BackgroundColor = System.Drawing.Color.White;
            this.dgvCustomerList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCustomerList.MultiSelect = false;
            this.dgvCustomerList.ReadOnly = true;
            this.dgvCustomerList.RowHeadersVisible = false;
            this.dgvCustomerList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCustomerList.TabStop = false;
            this.dgvCustomerList.Visible = false;
            this.dgvCustomerList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvCustomerList_DataBindingComplete);
            this.dgvCustomerList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvCustomerList_KeyDown);
            // 
            // dgvConsigneeList
            // 
            this.dgvConsigneeList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvConsigneeList.Location = new System.Drawing.Point(80, 120);
            this.dgvConsigneeList.Name = "dgvConsigneeList";
            this.dgvConsigneeList.Size = new System.Drawing.Size(700, 220);
            this.dgvConsigneeList.AllowUserToAddRows = false;
            this.dgvConsigneeList.AllowUserToDeleteRows = false;
            this.dgvConsigneeList.BackgroundColor = System.Drawing.Color.White;
            this.dgvConsigneeList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvConsigneeList.MultiSelect = false;
            this.dgvConsigneeList.ReadOnly = true;
            this.dgvConsigneeList.RowHeadersVisible = false;
            this.dgvConsigneeList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvConsigneeList.TabStop = false;
            this.dgvConsigneeList.Visible = false;
            this.dgvConsigneeList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvConsigneeList_DataBindingComplete);
            this.dgvConsigneeList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvConsigneeList_KeyDown);
            // 
            // dgvMaterialList
            // 
            this.dgvMaterialList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvMaterialList.Location = new System.Drawing.Point(12, 170);
            this.dgvMaterialList.Name = "dgvMaterialList";
            this.dgvMaterialList.Size = new System.Drawing.Size(700, 220);
            this.dgvMaterialList.AllowUserToAddRows = false;
            this.dgvMaterialList.AllowUserToDeleteRows = false;
            this.dgvMaterialList.BackgroundColor = System.Drawing.Color.White;
            this.dgvMaterialList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMaterialList.MultiSelect = false;
            this.dgvMaterialList.ReadOnly = true;
            this.dgvMaterialList.RowHeadersVisible = false;
            this.dgvMaterialList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMaterialList.TabStop = false;
            this.dgvMaterialList.Visible = false;
            this.dgvMaterialList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvMaterialList_DataBindingComplete);
            this.dgvMaterialList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvMaterialList_KeyDown);
            // 
            // colDELETE
            // 
            this.colDELETE.HeaderText = "DEL";
            this.colDELETE.Name = "colDELETE";
            this.colDELETE.Text = "X";
            this.colDELETE.UseColumnTextForButtonValue = true;
            this.colDELETE.Width = 40;
            // 
            // colSNO
            // 
            this.colSNO.DataPropertyName = "TH_SNO";
            this.colSNO.HeaderText = "S.NO.";
            this.colSNO.Name = "colSNO";
            this.colSNO.ReadOnly = true;
            this.colSNO.Width = 45;
            // 
            // colPARTICULAR
            // 
            this.colPARTICULAR.DataPropertyName = "TH_PARTICULAR";
            this.colPARTICULAR.HeaderText = "PARTICULAR";
            this.colPARTICULAR.Name = "colPARTICULAR";
            this.colPARTICULAR.ReadOnly = true;
            this.colPARTICULAR.Width = 250;
            // 
            // colHSN
            // 
            this.colHSN.DataPropertyName = "TH_HSNSAC";
            this.colHSN.HeaderText = "HSN/SAC";
            this.colHSN.Name = "colHSN";
            this.colHSN.ReadOnly = true;
            this.colHSN.Width = 80;
            // 
            // colMRP
            // 
            this.colMRP.DataPropertyName = "TH_MRP";
            this.colMRP.HeaderText = "MRP";
            this.colMRP.Name = "colMRP";
            this.colMRP.ReadOnly = true;
            this.colMRP.Width = 70;
            // 
            // colRATE
            // 
            this.colRATE.DataPropertyName = "TH_RATE";
            this.colRATE.HeaderText = "RATE";
            this.colRATE.Name = "colRATE";
            this.colRATE.ReadOnly = true;
            this.colRATE.Width = 70;
            // 
            // colQUANTITY
            // 
            this.colQUANTITY.DataPropertyName = "TH_QUANTITY";
            this.colQUANTITY.HeaderText = "QTY";
            this.colQUANTITY.Name = "colQUANTITY";
            this.colQUANTITY.ReadOnly = true;
            this.colQUANTITY.Width = 60;
            // 
            // colDISCPER
            // 
            this.colDISCPER.DataPropertyName = "TH_DISCPER";
            this.colDISCPER.HeaderText = "DISC %";
            this.colDISCPER.Name = "colDISCPER";
            this.colDISCPER.ReadOnly = true;
            this.colDISCPER.Width = 55;
            // 
            // colDISCAMT
            // 
            this.colDISCAMT.DataPropertyName = "TH_DISCAMT";
            this.colDISCAMT.HeaderText = "DISC AMT";
            this.colDISCAMT.Name = "colDISCAMT";
            this.colDISCAMT.ReadOnly = true;
            this.colDISCAMT.Width = 70;
            // 
            // colAMOUNT
            // 
            this.colAMOUNT.DataPropertyName = "TH_AMOUNT";
            this.colAMOUNT.HeaderText = "AMOUNT";
            this.colAMOUNT.Name = "colAMOUNT";
            this.colAMOUNT.ReadOnly = true;
            this.colAMOUNT.Width = 85;
            // 
            // colTAXCODE
            // 
            this.colTAXCODE.DataPropertyName = "TH_TAXCODE";
            this.colTAXCODE.HeaderText = "TAX";
            this.colTAXCODE.Name = "colTAXCODE";
            this.colTAXCODE.ReadOnly = true;
            this.colTAXCODE.Width = 70;
            // 
            // colTAXPER
            // 
            this.colTAXPER.DataPropertyName = "TH_TAXPER";
            this.colTAXPER.HeaderText = "TAX %";
            this.colTAXPER.Name = "colTAXPER";
            this.colTAXPER.ReadOnly = true;
            this.colTAXPER.Width = 55;
            // 
            // colTAXABLE
            // 
            this.colTAXABLE.DataPropertyName = "TH_TAXAMT";
            this.colTAXABLE.HeaderText = "TAXABLE";
            this.colTAXABLE.Name = "colTAXABLE";
            this.colTAXABLE.ReadOnly = true;
            this.colTAXABLE.Width = 85;
            // 
            // colNONTAX
            // 
            this.colNONTAX.DataPropertyName = "TH_NONTAXAMT";
            this.colNONTAX.HeaderText = "NON TAXABLE";
            this.colNONTAX.Name = "colNONTAX";
            this.colNONTAX.ReadOnly = true;
            this.colNONTAX.Width = 85;
            // 
            // colTAX
            // 
            this.colTAX.DataPropertyName = "TH_TAX";
            this.colTAX.HeaderText = "GST";
            this.colTAX.Name = "colTAX";
            this.colTAX.ReadOnly = true;
            this.colTAX.Width = 70;
            // 
            // colSGSTPER
            // 
            this.colSGSTPER.DataPropertyName = "TH_SGSTPER";
            this.colSGSTPER.HeaderText = "SGST %";
            this.colSGSTPER.Name = "colSGSTPER";
            this.colSGSTPER.ReadOnly = true;
            this.colSGSTPER.Width = 55;
            // 
            // colSGSTAMT
            // 
            this.colSGSTAMT.DataPropertyName = "TH_SGSTAMT";
            this.colSGSTAMT.HeaderText = "SGST";
            this.colSGSTAMT.Name = "colSGSTAMT";
            this.colSGSTAMT.ReadOnly = true;
            this.colSGSTAMT.Width = 70;
            // 
            // colCGSTPER
            // 
            this.colCGSTPER.DataPropertyName = "TH_CGSTPER";
            this.colCGSTPER.HeaderText = "CGST %";
            this.colCGSTPER.Name = "colCGSTPER";
            this.colCGSTPER.ReadOnly = true;
            this.colCGSTPER.Width = 55;
            // 
            // colCGSTAMT
            // 
            this.colCGSTAMT.DataPropertyName = "TH_CGSTAMT";
            this.colCGSTAMT.HeaderText = "CGST";
            this.colCGSTAMT.Name = "colCGSTAMT";
            this.colCGSTAMT.ReadOnly = true;
            this.colCGSTAMT.Width = 70;
            // 
            // colCESSPER
            // 
            this.colCESSPER.DataPropertyName = "TH_CESSPER";
            this.colCESSPER.HeaderText = "CESS %";
            this.colCESSPER.Name = "colCESSPER";
            this.colCESSPER.ReadOnly = true;
            this.colCESSPER.Width = 55;
            // 
            // colCESSAMT
            // 
            this.colCESSAMT.DataPropertyName = "TH_CESSAMT";
            this.colCESSAMT.HeaderText = "CESS";
            this.colCESSAMT.Name = "colCESSAMT";
            this.colCESSAMT.ReadOnly = true;
            this.colCESSAMT.Width = 60;
            // 
            // colTYPE
            // 
            this.colTYPE.DataPropertyName = "TH_TripType";
            this.colTYPE.HeaderText = "TYPE";
            this.colTYPE.Name = "colTYPE";
            this.colTYPE.ReadOnly = true;
            this.colTYPE.Width = 70;
            // 
            // colUOM
            // 
            this.colUOM.DataPropertyName = "TH_UOM";
            this.colUOM.HeaderText = "UOM";
            this.colUOM.Name = "colUOM";
            this.colUOM.ReadOnly = true;
            this.colUOM.Width = 60;
            // 
            // SALEENTRY
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(1100, 700);
            this.Controls.Add(this.dgvCustomerList);
            this.Controls.Add(this.dgvConsigneeList);
            this.Controls.Add(this.dgvMaterialList);
            this.Controls.Add(this.pbPRINT);
            this.Controls.Add(this.pbSHOW);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.btnLEDGER);
            this.Controls.Add(this.btnDELETE);
            this.Controls.Add(this.btnRESET);
            this.Controls.Add(this.btnSAVE);
            this.Controls.Add(this.cmbBILLCOPYTYPE);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.chkISLEDGER);
            this.Controls.Add(this.txtVEHICLENO);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.txtTRANSPORTMODE);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.txtGROSSAMOUNT);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.txtROUNDOFF);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.txtIGST);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.txtCGST);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.txtSGST);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.txtNONTAXAMT);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.txtTAXAMT);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.txtTOTQTY);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.dgvITEM);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.cmbTAX);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.txtAMOUNT);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txtQUANTITY);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txtPURCOST);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtMRP);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtHSN);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.pbPRODUCTHELP);
            this.Controls.Add(this.txtPARTICULAR);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtREMARK);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtCONSIGNEENAME);
            this.Controls.Add(this.pbADDCONSIGNEE);
            this.Controls.Add(this.txtCONSIGNEEID);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.chkSAB);
            this.Controls.Add(this.txtCUSTOMERNAME);
            this.Controls.Add(this.pbSUPPHELP);
            this.Controls.Add(this.txtCUSTOMERID);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.dateINVOICE);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.pbREFHELP);
            this.Controls.Add(this.txtREFERENCENO);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.rbtnMODIFY);
            this.Controls.Add(this.rbtnNEW);
            this.Controls.Add(this.cmbFIRM);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "SALEENTRY";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SALE ENTRY";
            this.Load += new System.EventHandler(this.SALEENTRY_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SALEENTRY_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvITEM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCustomerList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvConsigneeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaterialList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbREFHELP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSUPPHELP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbADDCONSIGNEE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPRODUCTHELP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSHOW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPRINT)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripClose;
        private System.Windows.Forms.ToolStripButton toolStripNew;
        private System.Windows.Forms.ToolStripButton toolStripPrint;
        private System.Windows.Forms.ToolStripButton tsbBLP;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbFIRM;
        private System.Windows.Forms.RadioButton rbtnNEW;
        private System.Windows.Forms.RadioButton rbtnMODIFY;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtREFERENCENO;
        private System.Windows.Forms.PictureBox pbREFHELP;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dateINVOICE;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtCUSTOMERID;
        private System.Windows.Forms.PictureBox pbSUPPHELP;
        private System.Windows.Forms.TextBox txtCUSTOMERNAME;
        internal System.Windows.Forms.CheckBox chkSAB;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtCONSIGNEEID;
        private System.Windows.Forms.PictureBox pbADDCONSIGNEE;
        private System.Windows.Forms.TextBox txtCONSIGNEENAME;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtREMARK;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtPARTICULAR;
        private System.Windows.Forms.PictureBox pbPRODUCTHELP;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtHSN;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtMRP;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtPURCOST;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtQUANTITY;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtAMOUNT;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox cmbTAX;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.DataGridView dgvITEM;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtTOTQTY;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtTAXAMT;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtNONTAXAMT;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txtSGST;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtCGST;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtIGST;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtROUNDOFF;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox txtGROSSAMOUNT;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txtTRANSPORTMODE;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox txtVEHICLENO;
        private System.Windows.Forms.CheckBox chkISLEDGER;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.ComboBox cmbBILLCOPYTYPE;
        private System.Windows.Forms.Button btnSAVE;
        private System.Windows.Forms.Button btnRESET;
        private System.Windows.Forms.Button btnDELETE;
        private System.Windows.Forms.Button btnLEDGER;
        private System.Windows.Forms.Button btnCLOSE;
        private System.Windows.Forms.PictureBox pbSHOW;
        private System.Windows.Forms.PictureBox pbPRINT;
        private System.Windows.Forms.DataGridView dgvCustomerList;
        private System.Windows.Forms.DataGridView dgvConsigneeList;
        private System.Windows.Forms.DataGridView dgvMaterialList;
        private System.Windows.Forms.DataGridViewButtonColumn colDELETE;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSNO;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPARTICULAR;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHSN;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMRP;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRATE;
        private System.Windows.Forms.DataGridViewTextBoxColumn colQUANTITY;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDISCPER;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDISCAMT;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAMOUNT;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTAXCODE;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTAXPER;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTAXABLE;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNONTAX;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTAX;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSGSTPER;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSGSTAMT;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCGSTPER;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCGSTAMT;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCESSPER;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCESSAMT;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTYPE;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUOM;
        private System.Windows.Forms.ToolTip toolTip;

        // fields
        DataLAccess dlac = new DataLAccess();
        SqlConnection con; SqlCommand cmd; SqlDataAdapter da; DataSet ds; DataTable dt;
        DataSet dsTXN, dsTSN, dsETAX, dsFACTOR1, dsFACTOR2, dsPARTICULARDETAIL, dsVPINFO, dsSHIPPED, dsSUBREPORT;
        string session, organization, buid, mname, helptext, billformat;
        string statetype = "INTRA", pvtype = "", seriesprefix = "";
        double settamount = 0;
        double vat, vat1, vat2;
        string taxon, taxon1, tsn, stax, stax1, cumtype, cumtype1, Structaxtype = "", Structaxtype1, taxod;
        string particulartype = "", particularuom = "", discper = "0";
        double caldiscount, cessper, cessamt;
        double total, gettt, calTaxAmt, nontax, calVAT, calVAT1, calVAT2, value;
        string subvalue1;
        int prowindex = -1, row;
        double totquantity, tottaxamt, totnontaxamt, totsgst, totcgst, totigst, totamount;
        double values, subtotal, getroundvalue;
        string valuetype;
        double roundvalue;
        int count;
        string frmdt, todt, partyname, partycode, sdw;
        string sno, phno, mobno, emailid, gstinno, cstno, bheader, bfooter, otherinfo, imagepath;
        bool printimage, sab;
        string shippedName, shippedAddress, shippedState, shippedMobileno, shippedGstinno;
    }
}
