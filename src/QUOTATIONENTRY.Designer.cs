using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    partial class QUOTATIONENTRY
    {
        private System.ComponentModel.IContainer components = null;

        SqlConnection con;
        SqlCommand cmd;
        SqlDataAdapter da;
        DataSet ds, dsTXN, dsTSN, dsETAX, dsFACTOR1, dsFACTOR2, dsPARTICULARDETAIL;
        DataTable dt;
        DataLAccess dlac = new DataLAccess();
        string taxon, taxon1, tsn, stax, stax1, cumtype, cumtype1, Structaxtype, Structaxtype1, taxod;
        double vat, vat1, vat2, cessper, cessamt, caldiscount, total, gettt, calTaxAmt, nontax, calVAT, calVAT1, calVAT2, value;
        string subvalue1, discper, particulartype, particularuom;
        int prowindex, row, count;
        double totquantity, tottaxamt, totnontaxamt, totsgst, totcgst, totigst, totamount, values, subtotal, getroundvalue;
        double roundvalue, settamount;
        string valuetype, seriesprefix;
        string date, session, organization, buid, mname, helptext, pvtype, statetype;
        string frmdt, todt, partyname, partycode, sdw;
        string sno, bheader, bfooter, otherinfo, imagepath, phno, mobno, emailid, gstinno, cstno, billformat;
        bool printimage;

        public delegate void delLSP(string passText, TextBox icode, TextBox custcode, string mnm, ComboBox sbfm, string fm, string ssn);

        public QUOTATIONENTRY()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripAlert = new System.Windows.Forms.ToolStripButton();
            this.toolStripPrint = new System.Windows.Forms.ToolStripButton();
            this.tsbBLP = new System.Windows.Forms.ToolStripButton();
            this.dgvCustomerList = new System.Windows.Forms.DataGridView();
            this.dgvMaterialList = new System.Windows.Forms.DataGridView();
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
            this.btnLEDGER = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.txtREMARK = new System.Windows.Forms.TextBox();
            this.chkISLEDGER = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtPARTICULAR = new System.Windows.Forms.TextBox();
            this.pbPRODUCTHELP = new System.Windows.Forms.PictureBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtHSN = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbTAX = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtMRP = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtPURCOST = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtQUANTITY = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtAMOUNT = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.dgvITEM = new System.Windows.Forms.DataGridView();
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
            this.label15 = new System.Windows.Forms.Label();
            this.txtTOTQTY = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtTAXAMT = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtNONTAXAMT = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtSGST = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtCGST = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtIGST = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtROUNDOFF = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtGROSSAMOUNT = new System.Windows.Forms.TextBox();
            this.pbSHOW = new System.Windows.Forms.PictureBox();
            this.pbPRINT = new System.Windows.Forms.PictureBox();
            this.btnSAVE = new System.Windows.Forms.Button();
            this.btnRESET = new System.Windows.Forms.Button();
            this.btnDELETE = new System.Windows.Forms.Button();
            this.btnCLOSE = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCustomerList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaterialList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvITEM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbREFHELP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSUPPHELP)).BeginInit();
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
            this.toolStripAlert,
            this.toolStripPrint,
            this.tsbBLP});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1264, 25);
            this.toolStrip1.TabIndex = 50;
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
            // toolStripAlert
            // 
            this.toolStripAlert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripAlert.Image = global::SALEPURCHASEMINIAPPLICATION.Properties.Resources.alert;
            this.toolStripAlert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripAlert.Name = "toolStripAlert";
            this.toolStripAlert.Size = new System.Drawing.Size(23, 22);
            this.toolStripAlert.Text = "Alert";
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
            this.tsbBLP.Text = "ITEM PROFILE";
            this.tsbBLP.ToolTipText = "Items sold to this customer (F3)";
            this.tsbBLP.Click += new System.EventHandler(this.tsbBLP_Click);
            // 
            // dgvCustomerList
            // 
            this.dgvCustomerList.AllowUserToAddRows = false;
            this.dgvCustomerList.AllowUserToDeleteRows = false;
            this.dgvCustomerList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvCustomerList.BackgroundColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.dgvCustomerList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCustomerList.Location = new System.Drawing.Point(110, 98);
            this.dgvCustomerList.MultiSelect = false;
            this.dgvCustomerList.Name = "dgvCustomerList";
            this.dgvCustomerList.ReadOnly = true;
            this.dgvCustomerList.RowHeadersVisible = false;
            this.dgvCustomerList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCustomerList.Size = new System.Drawing.Size(900, 300);
            this.dgvCustomerList.TabIndex = 60;
            this.dgvCustomerList.TabStop = false;
            this.dgvCustomerList.Visible = false;
            this.dgvCustomerList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvCustomerList_DataBindingComplete);
            this.dgvCustomerList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvCustomerList_KeyDown);
            // 
            // dgvMaterialList
            // 
            this.dgvMaterialList.AllowUserToAddRows = false;
            this.dgvMaterialList.AllowUserToDeleteRows = false;
            this.dgvMaterialList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvMaterialList.BackgroundColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.dgvMaterialList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMaterialList.Location = new System.Drawing.Point(12, 156);
            this.dgvMaterialList.MultiSelect = false;
            this.dgvMaterialList.Name = "dgvMaterialList";
            this.dgvMaterialList.ReadOnly = true;
            this.dgvMaterialList.RowHeadersVisible = false;
            this.dgvMaterialList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMaterialList.Size = new System.Drawing.Size(900, 300);
            this.dgvMaterialList.TabIndex = 61;
            this.dgvMaterialList.TabStop = false;
            this.dgvMaterialList.Visible = false;
            this.dgvMaterialList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvMaterialList_DataBindingComplete);
            this.dgvMaterialList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvMaterialList_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 41);
            this.label1.Name = "label1";
            this.label1.TabIndex = 40;
            this.label1.Text = "FIRM";
            // 
            // cmbFIRM
            // 
            this.cmbFIRM.FormattingEnabled = true;
            this.cmbFIRM.Location = new System.Drawing.Point(110, 38);
            this.cmbFIRM.Name = "cmbFIRM";
            this.cmbFIRM.Size = new System.Drawing.Size(260, 24);
            this.cmbFIRM.TabIndex = 1;
            this.cmbFIRM.TextChanged += new System.EventHandler(this.cmbFIRM_TextChanged);
            this.cmbFIRM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFIRM_KeyDown);
            this.cmbFIRM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbFIRM_KeyPress);
            // 
            // rbtnNEW
            // 
            this.rbtnNEW.Checked = true;
            this.rbtnNEW.Location = new System.Drawing.Point(390, 38);
            this.rbtnNEW.Name = "rbtnNEW";
            this.rbtnNEW.Size = new System.Drawing.Size(60, 24);
            this.rbtnNEW.TabIndex = 2;
            this.rbtnNEW.Text = "NEW";
            this.rbtnNEW.CheckedChanged += new System.EventHandler(this.rbtnNEW_CheckedChanged);
            // 
            // rbtnMODIFY
            // 
            this.rbtnMODIFY.Location = new System.Drawing.Point(460, 38);
            this.rbtnMODIFY.Name = "rbtnMODIFY";
            this.rbtnMODIFY.Size = new System.Drawing.Size(80, 24);
            this.rbtnMODIFY.TabIndex = 3;
            this.rbtnMODIFY.Text = "MODIFY";
            this.rbtnMODIFY.CheckedChanged += new System.EventHandler(this.rbtnMODIFY_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(570, 41);
            this.label2.Name = "label2";
            this.label2.TabIndex = 41;
            this.label2.Text = "QUOTATION NO.";
            // 
            // txtREFERENCENO
            // 
            this.txtREFERENCENO.Location = new System.Drawing.Point(690, 38);
            this.txtREFERENCENO.Name = "txtREFERENCENO";
            this.txtREFERENCENO.Size = new System.Drawing.Size(150, 23);
            this.txtREFERENCENO.TabIndex = 4;
            // 
            // pbREFHELP
            // 
            this.pbREFHELP.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.pbREFHELP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbREFHELP.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbREFHELP.Location = new System.Drawing.Point(844, 38);
            this.pbREFHELP.Name = "pbREFHELP";
            this.pbREFHELP.Size = new System.Drawing.Size(24, 23);
            this.pbREFHELP.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbREFHELP.TabIndex = 70;
            this.pbREFHELP.TabStop = false;
            this.pbREFHELP.Click += new System.EventHandler(this.pbREFHELP_Click);
            this.toolTip.SetToolTip(this.pbREFHELP, "Find a saved quotation (F1, modify mode)");
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(890, 41);
            this.label3.Name = "label3";
            this.label3.TabIndex = 42;
            this.label3.Text = "DATE";
            // 
            // dateINVOICE
            // 
            this.dateINVOICE.CustomFormat = "dd/MM/yyyy";
            this.dateINVOICE.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateINVOICE.Location = new System.Drawing.Point(940, 38);
            this.dateINVOICE.Name = "dateINVOICE";
            this.dateINVOICE.Size = new System.Drawing.Size(130, 23);
            this.dateINVOICE.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 75);
            this.label4.Name = "label4";
            this.label4.TabIndex = 43;
            this.label4.Text = "CUSTOMER";
            // 
            // txtCUSTOMERID
            // 
            this.txtCUSTOMERID.Location = new System.Drawing.Point(110, 72);
            this.txtCUSTOMERID.Name = "txtCUSTOMERID";
            this.txtCUSTOMERID.Size = new System.Drawing.Size(120, 23);
            this.txtCUSTOMERID.TabIndex = 6;
            this.txtCUSTOMERID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCUSTOMERID_KeyDown);
            this.txtCUSTOMERID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCUSTOMERID_KeyPress);
            this.txtCUSTOMERID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtCUSTOMERID_KeyUp);
            this.txtCUSTOMERID.Leave += new System.EventHandler(this.txtCUSTOMERID_Leave);
            this.txtCUSTOMERID.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtCUSTOMERID_PreviewKeyDown);
            // 
            // pbSUPPHELP
            // 
            this.pbSUPPHELP.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.pbSUPPHELP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbSUPPHELP.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbSUPPHELP.Location = new System.Drawing.Point(234, 72);
            this.pbSUPPHELP.Name = "pbSUPPHELP";
            this.pbSUPPHELP.Size = new System.Drawing.Size(24, 23);
            this.pbSUPPHELP.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbSUPPHELP.TabIndex = 71;
            this.pbSUPPHELP.TabStop = false;
            this.pbSUPPHELP.Click += new System.EventHandler(this.pbSUPPHELP_Click);
            this.toolTip.SetToolTip(this.pbSUPPHELP, "Find a customer");
            // 
            // txtCUSTOMERNAME
            // 
            this.txtCUSTOMERNAME.Location = new System.Drawing.Point(262, 72);
            this.txtCUSTOMERNAME.Name = "txtCUSTOMERNAME";
            this.txtCUSTOMERNAME.Size = new System.Drawing.Size(300, 23);
            this.txtCUSTOMERNAME.TabIndex = 44;
            this.txtCUSTOMERNAME.TabStop = false;
            this.txtCUSTOMERNAME.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSUPPLIERNAME_KeyDown);
            this.txtCUSTOMERNAME.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSUPPLIERNAME_KeyPress);
            // 
            // btnLEDGER
            // 
            this.btnLEDGER.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnLEDGER.Location = new System.Drawing.Point(570, 70);
            this.btnLEDGER.Name = "btnLEDGER";
            this.btnLEDGER.Size = new System.Drawing.Size(80, 27);
            this.btnLEDGER.TabIndex = 20;
            this.btnLEDGER.Text = "LEDGER";
            this.btnLEDGER.UseVisualStyleBackColor = false;
            this.btnLEDGER.Click += new System.EventHandler(this.btnLEDGER_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(670, 75);
            this.label5.Name = "label5";
            this.label5.TabIndex = 45;
            this.label5.Text = "REMARK";
            // 
            // txtREMARK
            // 
            this.txtREMARK.Location = new System.Drawing.Point(740, 72);
            this.txtREMARK.Name = "txtREMARK";
            this.txtREMARK.Size = new System.Drawing.Size(330, 23);
            this.txtREMARK.TabIndex = 7;
            // 
            // chkISLEDGER
            // 
            this.chkISLEDGER.AutoSize = true;
            this.chkISLEDGER.Location = new System.Drawing.Point(1085, 74);
            this.chkISLEDGER.Name = "chkISLEDGER";
            this.chkISLEDGER.TabIndex = 8;
            this.chkISLEDGER.Text = "IS LEDGER";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 110);
            this.label6.Name = "label6";
            this.label6.TabIndex = 46;
            this.label6.Text = "PARTICULAR";
            // 
            // txtPARTICULAR
            // 
            this.txtPARTICULAR.Location = new System.Drawing.Point(12, 130);
            this.txtPARTICULAR.Name = "txtPARTICULAR";
            this.txtPARTICULAR.Size = new System.Drawing.Size(300, 23);
            this.txtPARTICULAR.TabIndex = 9;
            this.txtPARTICULAR.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPARTICULAR_KeyDown);
            this.txtPARTICULAR.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPARTICULAR_KeyPress);
            this.txtPARTICULAR.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtPARTICULAR_KeyUp);
            this.txtPARTICULAR.Leave += new System.EventHandler(this.txtPARTICULAR_Leave);
            this.txtPARTICULAR.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtPARTICULAR_PreviewKeyDown);
            // 
            // pbPRODUCTHELP
            // 
            this.pbPRODUCTHELP.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.pbPRODUCTHELP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbPRODUCTHELP.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbPRODUCTHELP.Location = new System.Drawing.Point(316, 130);
            this.pbPRODUCTHELP.Name = "pbPRODUCTHELP";
            this.pbPRODUCTHELP.Size = new System.Drawing.Size(24, 23);
            this.pbPRODUCTHELP.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbPRODUCTHELP.TabIndex = 72;
            this.pbPRODUCTHELP.TabStop = false;
            this.pbPRODUCTHELP.Click += new System.EventHandler(this.pbPRODUCTHELP_Click);
            this.toolTip.SetToolTip(this.pbPRODUCTHELP, "Find a particular");
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(346, 110);
            this.label7.Name = "label7";
            this.label7.TabIndex = 47;
            this.label7.Text = "HSN/SAC";
            // 
            // txtHSN
            // 
            this.txtHSN.Location = new System.Drawing.Point(346, 130);
            this.txtHSN.Name = "txtHSN";
            this.txtHSN.Size = new System.Drawing.Size(90, 23);
            this.txtHSN.TabIndex = 10;
            this.txtHSN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHSN_KeyPress);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(440, 110);
            this.label8.Name = "label8";
            this.label8.TabIndex = 48;
            this.label8.Text = "TAX";
            // 
            // cmbTAX
            // 
            this.cmbTAX.FormattingEnabled = true;
            this.cmbTAX.Location = new System.Drawing.Point(440, 130);
            this.cmbTAX.Name = "cmbTAX";
            this.cmbTAX.Size = new System.Drawing.Size(100, 24);
            this.cmbTAX.TabIndex = 11;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(544, 110);
            this.label9.Name = "label9";
            this.label9.TabIndex = 49;
            this.label9.Text = "MRP";
            // 
            // txtMRP
            // 
            this.txtMRP.Location = new System.Drawing.Point(544, 130);
            this.txtMRP.Name = "txtMRP";
            this.txtMRP.Size = new System.Drawing.Size(80, 23);
            this.txtMRP.TabIndex = 12;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(628, 110);
            this.label10.Name = "label10";
            this.label10.TabIndex = 50;
            this.label10.Text = "RATE";
            // 
            // txtPURCOST
            // 
            this.txtPURCOST.Location = new System.Drawing.Point(628, 130);
            this.txtPURCOST.Name = "txtPURCOST";
            this.txtPURCOST.Size = new System.Drawing.Size(80, 23);
            this.txtPURCOST.TabIndex = 13;
            this.txtPURCOST.Leave += new System.EventHandler(this.txtPURCOST_Leave);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(712, 110);
            this.label12.Name = "label12";
            this.label12.TabIndex = 51;
            this.label12.Text = "QTY";
            // 
            // txtQUANTITY
            // 
            this.txtQUANTITY.Location = new System.Drawing.Point(712, 130);
            this.txtQUANTITY.Name = "txtQUANTITY";
            this.txtQUANTITY.Size = new System.Drawing.Size(70, 23);
            this.txtQUANTITY.TabIndex = 14;
            this.txtQUANTITY.Text = "1";
            this.txtQUANTITY.Leave += new System.EventHandler(this.txtQUANTITY_Leave);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(786, 110);
            this.label13.Name = "label13";
            this.label13.TabIndex = 52;
            this.label13.Text = "AMOUNT";
            // 
            // txtAMOUNT
            // 
            this.txtAMOUNT.Location = new System.Drawing.Point(786, 130);
            this.txtAMOUNT.Name = "txtAMOUNT";
            this.txtAMOUNT.Size = new System.Drawing.Size(100, 23);
            this.txtAMOUNT.TabIndex = 15;
            this.txtAMOUNT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAMOUNT_KeyPress);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(896, 110);
            this.label14.Name = "label14";
            this.label14.TabIndex = 53;
            this.label14.Text = "QOH";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(896, 133);
            this.label11.Name = "label11";
            this.label11.TabIndex = 54;
            this.label11.Text = "0";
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
            this.dgvITEM.Location = new System.Drawing.Point(12, 162);
            this.dgvITEM.Name = "dgvITEM";
            this.dgvITEM.ReadOnly = true;
            this.dgvITEM.RowHeadersVisible = false;
            this.dgvITEM.Size = new System.Drawing.Size(1240, 400);
            this.dgvITEM.TabIndex = 55;
            this.dgvITEM.TabStop = false;
            this.dgvITEM.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvITEM_CellContentClick);
            this.dgvITEM.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvITEM_DataBindingComplete);
            // 
            // colDELETE
            // 
            this.colDELETE.HeaderText = "DEL";
            this.colDELETE.Name = "colDELETE";
            this.colDELETE.Text = "X";
            this.colDELETE.UseColumnTextForButtonValue = true;
            this.colDELETE.Width = 35;
            // 
            // colSNO
            // 
            this.colSNO.DataPropertyName = "TH_SNO";
            this.colSNO.HeaderText = "S.No";
            this.colSNO.Name = "colSNO";
            this.colSNO.Width = 40;
            // 
            // colPARTICULAR
            // 
            this.colPARTICULAR.DataPropertyName = "TH_PARTICULAR";
            this.colPARTICULAR.HeaderText = "Particular";
            this.colPARTICULAR.Name = "colPARTICULAR";
            this.colPARTICULAR.Width = 200;
            // 
            // colHSN
            // 
            this.colHSN.DataPropertyName = "TH_HSNSAC";
            this.colHSN.HeaderText = "HSN/SAC";
            this.colHSN.Name = "colHSN";
            this.colHSN.Width = 75;
            // 
            // colMRP
            // 
            this.colMRP.DataPropertyName = "TH_MRP";
            this.colMRP.HeaderText = "MRP";
            this.colMRP.Name = "colMRP";
            this.colMRP.Width = 65;
            // 
            // colRATE
            // 
            this.colRATE.DataPropertyName = "TH_RATE";
            this.colRATE.HeaderText = "Rate";
            this.colRATE.Name = "colRATE";
            this.colRATE.Width = 65;
            // 
            // colQUANTITY
            // 
            this.colQUANTITY.DataPropertyName = "TH_QUANTITY";
            this.colQUANTITY.HeaderText = "Qty";
            this.colQUANTITY.Name = "colQUANTITY";
            this.colQUANTITY.Width = 55;
            // 
            // colDISCPER
            // 
            this.colDISCPER.DataPropertyName = "TH_DISCPER";
            this.colDISCPER.HeaderText = "Disc %";
            this.colDISCPER.Name = "colDISCPER";
            this.colDISCPER.Width = 55;
            // 
            // colDISCAMT
            // 
            this.colDISCAMT.DataPropertyName = "TH_DISCAMT";
            this.colDISCAMT.HeaderText = "Disc Amt";
            this.colDISCAMT.Name = "colDISCAMT";
            this.colDISCAMT.Width = 65;
            // 
            // colAMOUNT
            // 
            this.colAMOUNT.DataPropertyName = "TH_AMOUNT";
            this.colAMOUNT.HeaderText = "Amount";
            this.colAMOUNT.Name = "colAMOUNT";
            this.colAMOUNT.Width = 75;
            // 
            // colTAXCODE
            // 
            this.colTAXCODE.DataPropertyName = "TH_TAXCODE";
            this.colTAXCODE.HeaderText = "Tax Code";
            this.colTAXCODE.Name = "colTAXCODE";
            this.colTAXCODE.Width = 70;
            // 
            // colTAXPER
            // 
            this.colTAXPER.DataPropertyName = "TH_TAXPER";
            this.colTAXPER.HeaderText = "Tax %";
            this.colTAXPER.Name = "colTAXPER";
            this.colTAXPER.Width = 50;
            // 
            // colTAXABLE
            // 
            this.colTAXABLE.DataPropertyName = "TH_TAXAMT";
            this.colTAXABLE.HeaderText = "Taxable";
            this.colTAXABLE.Name = "colTAXABLE";
            this.colTAXABLE.Width = 75;
            // 
            // colNONTAX
            // 
            this.colNONTAX.DataPropertyName = "TH_NONTAXAMT";
            this.colNONTAX.HeaderText = "Non-Taxable";
            this.colNONTAX.Name = "colNONTAX";
            this.colNONTAX.Width = 80;
            // 
            // colTAX
            // 
            this.colTAX.DataPropertyName = "TH_TAX";
            this.colTAX.HeaderText = "Tax";
            this.colTAX.Name = "colTAX";
            this.colTAX.Width = 60;
            // 
            // colSGSTPER
            // 
            this.colSGSTPER.DataPropertyName = "TH_SGSTPER";
            this.colSGSTPER.HeaderText = "SGST %";
            this.colSGSTPER.Name = "colSGSTPER";
            this.colSGSTPER.Width = 55;
            // 
            // colSGSTAMT
            // 
            this.colSGSTAMT.DataPropertyName = "TH_SGSTAMT";
            this.colSGSTAMT.HeaderText = "SGST";
            this.colSGSTAMT.Name = "colSGSTAMT";
            this.colSGSTAMT.Width = 60;
            // 
            // colCGSTPER
            // 
            this.colCGSTPER.DataPropertyName = "TH_CGSTPER";
            this.colCGSTPER.HeaderText = "CGST %";
            this.colCGSTPER.Name = "colCGSTPER";
            this.colCGSTPER.Width = 55;
            // 
            // colCGSTAMT
            // 
            this.colCGSTAMT.DataPropertyName = "TH_CGSTAMT";
            this.colCGSTAMT.HeaderText = "CGST";
            this.colCGSTAMT.Name = "colCGSTAMT";
            this.colCGSTAMT.Width = 60;
            // 
            // colCESSPER
            // 
            this.colCESSPER.DataPropertyName = "TH_CESSPER";
            this.colCESSPER.HeaderText = "Cess %";
            this.colCESSPER.Name = "colCESSPER";
            this.colCESSPER.Width = 50;
            // 
            // colCESSAMT
            // 
            this.colCESSAMT.DataPropertyName = "TH_CESSAMT";
            this.colCESSAMT.HeaderText = "Cess";
            this.colCESSAMT.Name = "colCESSAMT";
            this.colCESSAMT.Width = 55;
            // 
            // colTYPE
            // 
            this.colTYPE.DataPropertyName = "TH_TripType";
            this.colTYPE.HeaderText = "Type";
            this.colTYPE.Name = "colTYPE";
            this.colTYPE.Width = 60;
            // 
            // colUOM
            // 
            this.colUOM.DataPropertyName = "TH_UOM";
            this.colUOM.HeaderText = "UOM";
            this.colUOM.Name = "colUOM";
            this.colUOM.Width = 50;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(12, 572);
            this.label15.Name = "label15";
            this.label15.TabIndex = 80;
            this.label15.Text = "TOTAL QTY";
            // 
            // txtTOTQTY
            // 
            this.txtTOTQTY.ReadOnly = true;
            this.txtTOTQTY.Location = new System.Drawing.Point(12, 592);
            this.txtTOTQTY.Name = "txtTOTQTY";
            this.txtTOTQTY.Size = new System.Drawing.Size(115, 23);
            this.txtTOTQTY.TabIndex = 81;
            this.txtTOTQTY.TabStop = false;
            this.txtTOTQTY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(137, 572);
            this.label16.Name = "label16";
            this.label16.TabIndex = 82;
            this.label16.Text = "TAXABLE";
            // 
            // txtTAXAMT
            // 
            this.txtTAXAMT.ReadOnly = true;
            this.txtTAXAMT.Location = new System.Drawing.Point(137, 592);
            this.txtTAXAMT.Name = "txtTAXAMT";
            this.txtTAXAMT.Size = new System.Drawing.Size(115, 23);
            this.txtTAXAMT.TabIndex = 83;
            this.txtTAXAMT.TabStop = false;
            this.txtTAXAMT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(262, 572);
            this.label17.Name = "label17";
            this.label17.TabIndex = 84;
            this.label17.Text = "NON-TAXABLE";
            // 
            // txtNONTAXAMT
            // 
            this.txtNONTAXAMT.ReadOnly = true;
            this.txtNONTAXAMT.Location = new System.Drawing.Point(262, 592);
            this.txtNONTAXAMT.Name = "txtNONTAXAMT";
            this.txtNONTAXAMT.Size = new System.Drawing.Size(115, 23);
            this.txtNONTAXAMT.TabIndex = 85;
            this.txtNONTAXAMT.TabStop = false;
            this.txtNONTAXAMT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(387, 572);
            this.label18.Name = "label18";
            this.label18.TabIndex = 86;
            this.label18.Text = "SGST";
            // 
            // txtSGST
            // 
            this.txtSGST.ReadOnly = true;
            this.txtSGST.Location = new System.Drawing.Point(387, 592);
            this.txtSGST.Name = "txtSGST";
            this.txtSGST.Size = new System.Drawing.Size(115, 23);
            this.txtSGST.TabIndex = 87;
            this.txtSGST.TabStop = false;
            this.txtSGST.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(512, 572);
            this.label19.Name = "label19";
            this.label19.TabIndex = 88;
            this.label19.Text = "CGST";
            // 
            // txtCGST
            // 
            this.txtCGST.ReadOnly = true;
            this.txtCGST.Location = new System.Drawing.Point(512, 592);
            this.txtCGST.Name = "txtCGST";
            this.txtCGST.Size = new System.Drawing.Size(115, 23);
            this.txtCGST.TabIndex = 89;
            this.txtCGST.TabStop = false;
            this.txtCGST.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(637, 572);
            this.label20.Name = "label20";
            this.label20.TabIndex = 90;
            this.label20.Text = "IGST";
            // 
            // txtIGST
            // 
            this.txtIGST.ReadOnly = true;
            this.txtIGST.Location = new System.Drawing.Point(637, 592);
            this.txtIGST.Name = "txtIGST";
            this.txtIGST.Size = new System.Drawing.Size(115, 23);
            this.txtIGST.TabIndex = 91;
            this.txtIGST.TabStop = false;
            this.txtIGST.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(762, 572);
            this.label21.Name = "label21";
            this.label21.TabIndex = 92;
            this.label21.Text = "ROUND OFF";
            // 
            // txtROUNDOFF
            // 
            this.txtROUNDOFF.ReadOnly = true;
            this.txtROUNDOFF.Location = new System.Drawing.Point(762, 592);
            this.txtROUNDOFF.Name = "txtROUNDOFF";
            this.txtROUNDOFF.Size = new System.Drawing.Size(115, 23);
            this.txtROUNDOFF.TabIndex = 93;
            this.txtROUNDOFF.TabStop = false;
            this.txtROUNDOFF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(887, 572);
            this.label22.Name = "label22";
            this.label22.TabIndex = 94;
            this.label22.Text = "GROSS AMOUNT";
            // 
            // txtGROSSAMOUNT
            // 
            this.txtGROSSAMOUNT.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGROSSAMOUNT.ReadOnly = true;
            this.txtGROSSAMOUNT.Location = new System.Drawing.Point(887, 592);
            this.txtGROSSAMOUNT.Name = "txtGROSSAMOUNT";
            this.txtGROSSAMOUNT.Size = new System.Drawing.Size(115, 23);
            this.txtGROSSAMOUNT.TabIndex = 95;
            this.txtGROSSAMOUNT.TabStop = false;
            this.txtGROSSAMOUNT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // pbSHOW
            // 
            this.pbSHOW.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.pbSHOW.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbSHOW.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbSHOW.Location = new System.Drawing.Point(12, 632);
            this.pbSHOW.Name = "pbSHOW";
            this.pbSHOW.Size = new System.Drawing.Size(40, 40);
            this.pbSHOW.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbSHOW.TabIndex = 73;
            this.pbSHOW.TabStop = false;
            this.pbSHOW.Click += new System.EventHandler(this.pbSHOW_Click);
            this.toolTip.SetToolTip(this.pbSHOW, "Preview the quotation");
            // 
            // pbPRINT
            // 
            this.pbPRINT.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.pbPRINT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbPRINT.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbPRINT.Image = global::SALEPURCHASEMINIAPPLICATION.Properties.Resources.print;
            this.pbPRINT.Location = new System.Drawing.Point(60, 632);
            this.pbPRINT.Name = "pbPRINT";
            this.pbPRINT.Size = new System.Drawing.Size(40, 40);
            this.pbPRINT.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbPRINT.TabIndex = 74;
            this.pbPRINT.TabStop = false;
            this.pbPRINT.Click += new System.EventHandler(this.pbPRINT_Click);
            this.toolTip.SetToolTip(this.pbPRINT, "Print the quotation (modify mode)");
            // 
            // btnSAVE
            // 
            this.btnSAVE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnSAVE.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSAVE.Image = global::SALEPURCHASEMINIAPPLICATION.Properties.Resources.save;
            this.btnSAVE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSAVE.Location = new System.Drawing.Point(816, 628);
            this.btnSAVE.Name = "btnSAVE";
            this.btnSAVE.Size = new System.Drawing.Size(104, 52);
            this.btnSAVE.TabIndex = 16;
            this.btnSAVE.Text = "SAVE";
            this.btnSAVE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSAVE.UseVisualStyleBackColor = false;
            this.btnSAVE.Click += new System.EventHandler(this.btnSAVE_Click);
            // 
            // btnRESET
            // 
            this.btnRESET.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnRESET.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRESET.Image = global::SALEPURCHASEMINIAPPLICATION.Properties.Resources.refresh;
            this.btnRESET.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnRESET.Location = new System.Drawing.Point(925, 628);
            this.btnRESET.Name = "btnRESET";
            this.btnRESET.Size = new System.Drawing.Size(104, 52);
            this.btnRESET.TabIndex = 17;
            this.btnRESET.Text = "RESET";
            this.btnRESET.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnRESET.UseVisualStyleBackColor = false;
            this.btnRESET.Click += new System.EventHandler(this.btnRESET_Click);
            // 
            // btnDELETE
            // 
            this.btnDELETE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnDELETE.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDELETE.Image = global::SALEPURCHASEMINIAPPLICATION.Properties.Resources.delete;
            this.btnDELETE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDELETE.Location = new System.Drawing.Point(1034, 628);
            this.btnDELETE.Name = "btnDELETE";
            this.btnDELETE.Size = new System.Drawing.Size(104, 52);
            this.btnDELETE.TabIndex = 18;
            this.btnDELETE.Text = "DELETE";
            this.btnDELETE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDELETE.UseVisualStyleBackColor = false;
            this.btnDELETE.Click += new System.EventHandler(this.btnDELETE_Click);
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnCLOSE.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCLOSE.Image = global::SALEPURCHASEMINIAPPLICATION.Properties.Resources.close_icon;
            this.btnCLOSE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCLOSE.Location = new System.Drawing.Point(1143, 628);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new System.Drawing.Size(104, 52);
            this.btnCLOSE.TabIndex = 19;
            this.btnCLOSE.Text = "CLOSE";
            this.btnCLOSE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCLOSE.UseVisualStyleBackColor = false;
            this.btnCLOSE.Click += new System.EventHandler(this.btnCLOSE_Click);
            // 
            // QUOTATIONENTRY
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(1264, 692);
            this.Controls.Add(this.dgvCustomerList);
            this.Controls.Add(this.dgvMaterialList);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbFIRM);
            this.Controls.Add(this.rbtnNEW);
            this.Controls.Add(this.rbtnMODIFY);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtREFERENCENO);
            this.Controls.Add(this.pbREFHELP);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dateINVOICE);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtCUSTOMERID);
            this.Controls.Add(this.pbSUPPHELP);
            this.Controls.Add(this.txtCUSTOMERNAME);
            this.Controls.Add(this.btnLEDGER);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtREMARK);
            this.Controls.Add(this.chkISLEDGER);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtPARTICULAR);
            this.Controls.Add(this.pbPRODUCTHELP);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtHSN);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.cmbTAX);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtMRP);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtPURCOST);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txtQUANTITY);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txtAMOUNT);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.dgvITEM);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.txtTOTQTY);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.txtTAXAMT);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.txtNONTAXAMT);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.txtSGST);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.txtCGST);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.txtIGST);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.txtROUNDOFF);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.txtGROSSAMOUNT);
            this.Controls.Add(this.pbSHOW);
            this.Controls.Add(this.pbPRINT);
            this.Controls.Add(this.btnSAVE);
            this.Controls.Add(this.btnRESET);
            this.Controls.Add(this.btnDELETE);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "QUOTATIONENTRY";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "QUOTATION ENTRY";
            this.Load += new System.EventHandler(this.QUOTATIONENTRY_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.QUOTATIONENTRY_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCustomerList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaterialList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvITEM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbREFHELP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSUPPHELP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPRODUCTHELP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSHOW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPRINT)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripClose;
        private System.Windows.Forms.ToolStripButton toolStripNew;
        private System.Windows.Forms.ToolStripButton toolStripAlert;
        private System.Windows.Forms.ToolStripButton toolStripPrint;
        private System.Windows.Forms.ToolStripButton tsbBLP;
        private System.Windows.Forms.DataGridView dgvCustomerList;
        private System.Windows.Forms.DataGridView dgvMaterialList;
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
        internal System.Windows.Forms.TextBox txtCUSTOMERID;
        private System.Windows.Forms.PictureBox pbSUPPHELP;
        internal System.Windows.Forms.TextBox txtCUSTOMERNAME;
        private System.Windows.Forms.Button btnLEDGER;
        private System.Windows.Forms.Label label5;
        internal System.Windows.Forms.TextBox txtREMARK;
        private System.Windows.Forms.CheckBox chkISLEDGER;
        private System.Windows.Forms.Label label6;
        internal System.Windows.Forms.TextBox txtPARTICULAR;
        private System.Windows.Forms.PictureBox pbPRODUCTHELP;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtHSN;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmbTAX;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtMRP;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtPURCOST;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtQUANTITY;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtAMOUNT;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.DataGridView dgvITEM;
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
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtTOTQTY;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtTAXAMT;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtNONTAXAMT;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtSGST;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txtCGST;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtIGST;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtROUNDOFF;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtGROSSAMOUNT;
        private System.Windows.Forms.PictureBox pbSHOW;
        private System.Windows.Forms.PictureBox pbPRINT;
        private System.Windows.Forms.Button btnSAVE;
        private System.Windows.Forms.Button btnRESET;
        private System.Windows.Forms.Button btnDELETE;
        private System.Windows.Forms.Button btnCLOSE;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
