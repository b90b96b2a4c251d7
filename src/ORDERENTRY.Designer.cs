using System.Data;
using System.Data.SqlClient;

namespace SALEPURCHASEMINIAPPLICATION
{
    partial class ORDERENTRY
    {
        DataLAccess dlac = new DataLAccess();
        SqlConnection con; SqlCommand cmd; SqlDataAdapter da; DataTable dt; DataSet ds;
        DataSet dsPARTICULARDETAIL, dsTXN, dsTSN, dsETAX, dsFACTOR1, dsFACTOR2;
        LOGIN hm;
        string session, organization, buid, mname, helptext, pvtype, statetype, seriesprefix, showorderlist, billformat;
        string particularuom, particulartype, discper, subvalue1, valuetype;
        string taxon, taxon1, stax, cumtype, Structaxtype, tsn, stax1, cumtype1, Structaxtype1, taxod;
        string frmdt, todt, partyname, partycode, sdw;
        string sno, bheader, bfooter, otherinfo, imagepath, phno, mobno, emailid, gstinno, cstno;
        bool printimage;
        double settamount, caldiscount, cessper, cessamt, vat, vat1, vat2;
        double total, gettt, calTaxAmt, nontax, calVAT, calVAT1, calVAT2, value;
        double totquantity, tottaxamt, totnontaxamt, totsgst, totcgst, totigst, totamount;
        double values, subtotal, getroundvalue, roundvalue;
        int prowindex, row, count;

        public ORDERENTRY()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbFIRM = new System.Windows.Forms.ComboBox();
            this.rbtnNEW = new System.Windows.Forms.RadioButton();
            this.rbtnMODIFY = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.txtREFERENCENO = new System.Windows.Forms.TextBox();
            this.pbREFHELP = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dateORDERENTRY = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.mtbOrderDate = new System.Windows.Forms.MaskedTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtCUSTOMERID = new System.Windows.Forms.TextBox();
            this.pbSUPPHELP = new System.Windows.Forms.PictureBox();
            this.txtCUSTOMERNAME = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtREMARK = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtPARTICULAR = new System.Windows.Forms.TextBox();
            this.pbPRODUCTHELP = new System.Windows.Forms.PictureBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtHSN = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtMRP = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtPURCOST = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtQUANTITY = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cmbTAX = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtAMOUNT = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.dgvITEM = new System.Windows.Forms.DataGridView();
            this.label20 = new System.Windows.Forms.Label();
            this.txtTOTQTY = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtTAXAMT = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtNONTAXAMT = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txtSGST = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtCGST = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.txtIGST = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.txtROUNDOFF = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.txtGROSSAMOUNT = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.mtbDeliveryDate = new System.Windows.Forms.MaskedTextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.cmbSTATUS = new System.Windows.Forms.ComboBox();
            this.chkISLEDGER = new System.Windows.Forms.CheckBox();
            this.pbSHOW = new System.Windows.Forms.PictureBox();
            this.pbPRINT = new System.Windows.Forms.PictureBox();
            this.btnSAVE = new System.Windows.Forms.Button();
            this.btnRESET = new System.Windows.Forms.Button();
            this.btnDELETE = new System.Windows.Forms.Button();
            this.btnLEDGER = new System.Windows.Forms.Button();
            this.btnCLOSE = new System.Windows.Forms.Button();
            this.dgvCustomerList = new System.Windows.Forms.DataGridView();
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
            this.toolStripClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripPrint = new System.Windows.Forms.ToolStripButton();
            this.tsbBLP = new System.Windows.Forms.ToolStripButton();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvITEM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCustomerList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaterialList)).BeginInit();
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
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1100, 25);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 14);
            this.label1.Text = "FIRM";
            // 
            // cmbFIRM
            // 
            this.cmbFIRM.Location = new System.Drawing.Point(100, 36);
            this.cmbFIRM.Name = "cmbFIRM";
            this.cmbFIRM.Size = new System.Drawing.Size(220, 22);
            this.cmbFIRM.TabIndex = 0;
            this.cmbFIRM.TextChanged += new System.EventHandler(this.cmbFIRM_TextChanged);
            this.cmbFIRM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFIRM_KeyDown);
            this.cmbFIRM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbFIRM_KeyPress);
            // 
            // rbtnNEW
            // 
            this.rbtnNEW.AutoSize = true;
            this.rbtnNEW.Checked = true;
            this.rbtnNEW.Location = new System.Drawing.Point(335, 37);
            this.rbtnNEW.Name = "rbtnNEW";
            this.rbtnNEW.Size = new System.Drawing.Size(50, 18);
            this.rbtnNEW.TabIndex = 1;
            this.rbtnNEW.Text = "NEW";
            this.rbtnNEW.CheckedChanged += new System.EventHandler(this.rbtnNEW_CheckedChanged);
            // 
            // rbtnMODIFY
            // 
            this.rbtnMODIFY.AutoSize = true;
            this.rbtnMODIFY.Location = new System.Drawing.Point(390, 37);
            this.rbtnMODIFY.Name = "rbtnMODIFY";
            this.rbtnMODIFY.Size = new System.Drawing.Size(70, 18);
            this.rbtnMODIFY.TabIndex = 2;
            this.rbtnMODIFY.Text = "MODIFY";
            this.rbtnMODIFY.CheckedChanged += new System.EventHandler(this.rbtnMODIFY_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(470, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 14);
            this.label2.Text = "ORDER NO.";
            // 
            // txtREFERENCENO
            // 
            this.txtREFERENCENO.Location = new System.Drawing.Point(565, 36);
            this.txtREFERENCENO.Name = "txtREFERENCENO";
            this.txtREFERENCENO.Size = new System.Drawing.Size(150, 22);
            this.txtREFERENCENO.TabIndex = 3;
            // 
            // pbREFHELP
            // 
            this.pbREFHELP.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.pbREFHELP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbREFHELP.Location = new System.Drawing.Point(719, 36);
            this.pbREFHELP.Name = "pbREFHELP";
            this.pbREFHELP.Size = new System.Drawing.Size(22, 22);
            this.toolTip.SetToolTip(this.pbREFHELP, "ORDER LIST");
            this.pbREFHELP.Click += new System.EventHandler(this.pbREFHELP_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(760, 39);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 14);
            this.label3.Text = "DATE";
            // 
            // dateORDERENTRY
            // 
            this.dateORDERENTRY.CustomFormat = "dd/MM/yyyy";
            this.dateORDERENTRY.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateORDERENTRY.Location = new System.Drawing.Point(800, 36);
            this.dateORDERENTRY.Name = "dateORDERENTRY";
            this.dateORDERENTRY.Size = new System.Drawing.Size(120, 22);
            this.dateORDERENTRY.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 69);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 14);
            this.label4.Text = "ORDER DATE";
            // 
            // mtbOrderDate
            // 
            this.mtbOrderDate.Location = new System.Drawing.Point(100, 66);
            this.mtbOrderDate.Mask = "00/00/0000";
            this.mtbOrderDate.Name = "mtbOrderDate";
            this.mtbOrderDate.Size = new System.Drawing.Size(90, 22);
            this.mtbOrderDate.TabIndex = 5;
            this.mtbOrderDate.GotFocus += new System.EventHandler(this.mtbOrderDate_GotFocus);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(470, 69);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(58, 14);
            this.label6.Text = "CUSTOMER";
            // 
            // txtCUSTOMERID
            // 
            this.txtCUSTOMERID.Location = new System.Drawing.Point(565, 66);
            this.txtCUSTOMERID.Name = "txtCUSTOMERID";
            this.txtCUSTOMERID.Size = new System.Drawing.Size(150, 22);
            this.txtCUSTOMERID.TabIndex = 6;
            this.txtCUSTOMERID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCUSTOMERID_KeyPress);
            this.txtCUSTOMERID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCUSTOMERID_KeyDown);
            this.txtCUSTOMERID.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtCUSTOMERID_PreviewKeyDown);
            this.txtCUSTOMERID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtCUSTOMERID_KeyUp);
            this.txtCUSTOMERID.Leave += new System.EventHandler(this.txtCUSTOMERID_Leave);
            // 
            // pbSUPPHELP
            // 
            this.pbSUPPHELP.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.pbSUPPHELP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbSUPPHELP.Location = new System.Drawing.Point(719, 66);
            this.pbSUPPHELP.Name = "pbSUPPHELP";
            this.pbSUPPHELP.Size = new System.Drawing.Size(22, 22);
            this.toolTip.SetToolTip(this.pbSUPPHELP, "CUSTOMER LIST");
            this.pbSUPPHELP.Click += new System.EventHandler(this.pbSUPPHELP_Click);
            // 
            // txtCUSTOMERNAME
            // 
            this.txtCUSTOMERNAME.Location = new System.Drawing.Point(745, 66);
            this.txtCUSTOMERNAME.Name = "txtCUSTOMERNAME";
            this.txtCUSTOMERNAME.Size = new System.Drawing.Size(343, 22);
            this.txtCUSTOMERNAME.TabIndex = 7;
            this.txtCUSTOMERNAME.TabStop = false;
            this.txtCUSTOMERNAME.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSUPPLIERNAME_KeyPress);
            this.txtCUSTOMERNAME.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSUPPLIERNAME_KeyDown);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 99);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(44, 14);
            this.label7.Text = "REMARK";
            // 
            // txtREMARK
            // 
            this.txtREMARK.Location = new System.Drawing.Point(100, 96);
            this.txtREMARK.Name = "txtREMARK";
            this.txtREMARK.Size = new System.Drawing.Size(988, 22);
            this.txtREMARK.TabIndex = 8;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 128);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(72, 14);
            this.label8.Text = "PARTICULAR";
            // 
            // txtPARTICULAR
            // 
            this.txtPARTICULAR.Location = new System.Drawing.Point(12, 146);
            this.txtPARTICULAR.Name = "txtPARTICULAR";
            this.txtPARTICULAR.Size = new System.Drawing.Size(300, 22);
            this.txtPARTICULAR.TabIndex = 9;
            this.txtPARTICULAR.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPARTICULAR_KeyPress);
            this.txtPARTICULAR.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPARTICULAR_KeyDown);
            this.txtPARTICULAR.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtPARTICULAR_PreviewKeyDown);
            this.txtPARTICULAR.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtPARTICULAR_KeyUp);
            this.txtPARTICULAR.Leave += new System.EventHandler(this.txtPARTICULAR_Leave);
            // 
            // pbPRODUCTHELP
            // 
            this.pbPRODUCTHELP.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.pbPRODUCTHELP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbPRODUCTHELP.Location = new System.Drawing.Point(316, 146);
            this.pbPRODUCTHELP.Name = "pbPRODUCTHELP";
            this.pbPRODUCTHELP.Size = new System.Drawing.Size(22, 22);
            this.toolTip.SetToolTip(this.pbPRODUCTHELP, "PARTICULAR LIST");
            this.pbPRODUCTHELP.Click += new System.EventHandler(this.pbPRODUCTHELP_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(344, 128);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(51, 14);
            this.label9.Text = "HSN/SAC";
            // 
            // txtHSN
            // 
            this.txtHSN.Location = new System.Drawing.Point(344, 146);
            this.txtHSN.Name = "txtHSN";
            this.txtHSN.Size = new System.Drawing.Size(80, 22);
            this.txtHSN.TabIndex = 10;
            this.txtHSN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHSN_KeyPress);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(430, 128);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(23, 14);
            this.label10.Text = "MRP";
            // 
            // txtMRP
            // 
            this.txtMRP.Location = new System.Drawing.Point(430, 146);
            this.txtMRP.Name = "txtMRP";
            this.txtMRP.Size = new System.Drawing.Size(80, 22);
            this.txtMRP.TabIndex = 11;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(516, 128);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(65, 14);
            this.label12.Text = "SALE RATE";
            // 
            // txtPURCOST
            // 
            this.txtPURCOST.Location = new System.Drawing.Point(516, 146);
            this.txtPURCOST.Name = "txtPURCOST";
            this.txtPURCOST.Size = new System.Drawing.Size(80, 22);
            this.txtPURCOST.TabIndex = 12;
            this.txtPURCOST.Leave += new System.EventHandler(this.txtPURCOST_Leave);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(602, 128);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(23, 14);
            this.label13.Text = "QTY";
            // 
            // txtQUANTITY
            // 
            this.txtQUANTITY.Location = new System.Drawing.Point(602, 146);
            this.txtQUANTITY.Name = "txtQUANTITY";
            this.txtQUANTITY.Size = new System.Drawing.Size(60, 22);
            this.txtQUANTITY.TabIndex = 13;
            this.txtQUANTITY.Text = "1";
            this.txtQUANTITY.Leave += new System.EventHandler(this.txtQUANTITY_Leave);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(668, 128);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(23, 14);
            this.label14.Text = "TAX";
            // 
            // cmbTAX
            // 
            this.cmbTAX.Location = new System.Drawing.Point(668, 146);
            this.cmbTAX.Name = "cmbTAX";
            this.cmbTAX.Size = new System.Drawing.Size(100, 22);
            this.cmbTAX.TabIndex = 14;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(774, 128);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(44, 14);
            this.label15.Text = "AMOUNT";
            // 
            // txtAMOUNT
            // 
            this.txtAMOUNT.Location = new System.Drawing.Point(774, 146);
            this.txtAMOUNT.Name = "txtAMOUNT";
            this.txtAMOUNT.Size = new System.Drawing.Size(100, 22);
            this.txtAMOUNT.TabIndex = 15;
            this.txtAMOUNT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAMOUNT_KeyPress);
            this.txtAMOUNT.Leave += new System.EventHandler(this.txtAMOUNT_Leave);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(880, 128);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(23, 14);
            this.label16.Text = "QOH";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(880, 149);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(9, 14);
            this.label11.Text = "0";
            // 
            // dgvITEM
            // 
            this.dgvITEM.AllowUserToAddRows = false;
            this.dgvITEM.AllowUserToDeleteRows = false;
            this.dgvITEM.AutoGenerateColumns = false;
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
            this.dgvITEM.Location = new System.Drawing.Point(12, 178);
            this.dgvITEM.Name = "dgvITEM";
            this.dgvITEM.ReadOnly = true;
            this.dgvITEM.RowHeadersVisible = false;
            this.dgvITEM.Size = new System.Drawing.Size(1076, 330);
            this.dgvITEM.TabIndex = 16;
            this.dgvITEM.TabStop = false;
            this.dgvITEM.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvITEM_CellContentClick);
            this.dgvITEM.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvITEM_DataBindingComplete);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(12, 516);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(65, 14);
            this.label20.Text = "TOTAL QTY";
            // 
            // txtTOTQTY
            // 
            this.txtTOTQTY.Location = new System.Drawing.Point(12, 534);
            this.txtTOTQTY.Name = "txtTOTQTY";
            this.txtTOTQTY.ReadOnly = true;
            this.txtTOTQTY.Size = new System.Drawing.Size(126, 22);
            this.txtTOTQTY.TabIndex = 17;
            this.txtTOTQTY.TabStop = false;
            this.txtTOTQTY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(147, 516);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(79, 14);
            this.label21.Text = "TAXABLE AMT";
            // 
            // txtTAXAMT
            // 
            this.txtTAXAMT.Location = new System.Drawing.Point(147, 534);
            this.txtTAXAMT.Name = "txtTAXAMT";
            this.txtTAXAMT.ReadOnly = true;
            this.txtTAXAMT.Size = new System.Drawing.Size(126, 22);
            this.txtTAXAMT.TabIndex = 18;
            this.txtTAXAMT.TabStop = false;
            this.txtTAXAMT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(282, 516);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(107, 14);
            this.label22.Text = "NON-TAXABLE AMT";
            // 
            // txtNONTAXAMT
            // 
            this.txtNONTAXAMT.Location = new System.Drawing.Point(282, 534);
            this.txtNONTAXAMT.Name = "txtNONTAXAMT";
            this.txtNONTAXAMT.ReadOnly = true;
            this.txtNONTAXAMT.Size = new System.Drawing.Size(126, 22);
            this.txtNONTAXAMT.TabIndex = 19;
            this.txtNONTAXAMT.TabStop = false;
            this.txtNONTAXAMT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(417, 516);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(30, 14);
            this.label23.Text = "SGST";
            // 
            // txtSGST
            // 
            this.txtSGST.Location = new System.Drawing.Point(417, 534);
            this.txtSGST.Name = "txtSGST";
            this.txtSGST.ReadOnly = true;
            this.txtSGST.Size = new System.Drawing.Size(126, 22);
            this.txtSGST.TabIndex = 20;
            this.txtSGST.TabStop = false;
            this.txtSGST.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(552, 516);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(30, 14);
            this.label24.Text = "CGST";
            // 
            // txtCGST
            // 
            this.txtCGST.Location = new System.Drawing.Point(552, 534);
            this.txtCGST.Name = "txtCGST";
            this.txtCGST.ReadOnly = true;
            this.txtCGST.Size = new System.Drawing.Size(126, 22);
            this.txtCGST.TabIndex = 21;
            this.txtCGST.TabStop = false;
            this.txtCGST.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(687, 516);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(30, 14);
            this.label25.Text = "IGST";
            // 
            // txtIGST
            // 
            this.txtIGST.Location = new System.Drawing.Point(687, 534);
            this.txtIGST.Name = "txtIGST";
            this.txtIGST.ReadOnly = true;
            this.txtIGST.Size = new System.Drawing.Size(126, 22);
            this.txtIGST.TabIndex = 22;
            this.txtIGST.TabStop = false;
            this.txtIGST.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(822, 516);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(65, 14);
            this.label26.Text = "ROUND OFF";
            // 
            // txtROUNDOFF
            // 
            this.txtROUNDOFF.Location = new System.Drawing.Point(822, 534);
            this.txtROUNDOFF.Name = "txtROUNDOFF";
            this.txtROUNDOFF.ReadOnly = true;
            this.txtROUNDOFF.Size = new System.Drawing.Size(126, 22);
            this.txtROUNDOFF.TabIndex = 23;
            this.txtROUNDOFF.TabStop = false;
            this.txtROUNDOFF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(957, 516);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(86, 14);
            this.label27.Text = "GROSS AMOUNT";
            // 
            // txtGROSSAMOUNT
            // 
            this.txtGROSSAMOUNT.Location = new System.Drawing.Point(957, 534);
            this.txtGROSSAMOUNT.Name = "txtGROSSAMOUNT";
            this.txtGROSSAMOUNT.ReadOnly = true;
            this.txtGROSSAMOUNT.Size = new System.Drawing.Size(126, 22);
            this.txtGROSSAMOUNT.TabIndex = 24;
            this.txtGROSSAMOUNT.TabStop = false;
            this.txtGROSSAMOUNT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(12, 575);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(93, 14);
            this.label17.Text = "DELIVERY DATE";
            // 
            // mtbDeliveryDate
            // 
            this.mtbDeliveryDate.Location = new System.Drawing.Point(110, 572);
            this.mtbDeliveryDate.Mask = "00/00/0000";
            this.mtbDeliveryDate.Name = "mtbDeliveryDate";
            this.mtbDeliveryDate.Size = new System.Drawing.Size(90, 22);
            this.mtbDeliveryDate.TabIndex = 25;
            this.mtbDeliveryDate.GotFocus += new System.EventHandler(this.mtbDeliveryDate_GotFocus);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(214, 575);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(44, 14);
            this.label18.Text = "STATUS";
            // 
            // cmbSTATUS
            // 
            this.cmbSTATUS.Items.AddRange(new object[] {
            "P-Pending",
            "C-Completed"});
            this.cmbSTATUS.Location = new System.Drawing.Point(264, 572);
            this.cmbSTATUS.Name = "cmbSTATUS";
            this.cmbSTATUS.Size = new System.Drawing.Size(110, 22);
            this.cmbSTATUS.TabIndex = 26;
            this.cmbSTATUS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSTATUS_KeyPress);
            this.cmbSTATUS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSTATUS_KeyDown);
            // 
            // chkISLEDGER
            // 
            this.chkISLEDGER.AutoSize = true;
            this.chkISLEDGER.Location = new System.Drawing.Point(386, 574);
            this.chkISLEDGER.Name = "chkISLEDGER";
            this.chkISLEDGER.Size = new System.Drawing.Size(66, 18);
            this.chkISLEDGER.TabIndex = 27;
            this.chkISLEDGER.Text = "LEDGER";
            // 
            // pbSHOW
            // 
            this.pbSHOW.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.pbSHOW.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbSHOW.Location = new System.Drawing.Point(470, 572);
            this.pbSHOW.Name = "pbSHOW";
            this.pbSHOW.Size = new System.Drawing.Size(40, 40);
            this.toolTip.SetToolTip(this.pbSHOW, "PREVIEW");
            this.pbSHOW.Click += new System.EventHandler(this.pbSHOW_Click);
            // 
            // pbPRINT
            // 
            this.pbPRINT.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.pbPRINT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbPRINT.Image = global::SALEPURCHASEMINIAPPLICATION.Properties.Resources.print;
            this.pbPRINT.Location = new System.Drawing.Point(516, 572);
            this.pbPRINT.Name = "pbPRINT";
            this.pbPRINT.Size = new System.Drawing.Size(40, 40);
            this.pbPRINT.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.toolTip.SetToolTip(this.pbPRINT, "PRINT");
            this.pbPRINT.Click += new System.EventHandler(this.pbPRINT_Click);
            // 
            // btnSAVE
            // 
            this.btnSAVE.Image = global::SALEPURCHASEMINIAPPLICATION.Properties.Resources.save;
            this.btnSAVE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSAVE.Location = new System.Drawing.Point(568, 570);
            this.btnSAVE.Name = "btnSAVE";
            this.btnSAVE.Size = new System.Drawing.Size(104, 52);
            this.btnSAVE.TabIndex = 28;
            this.btnSAVE.Text = "SAVE";
            this.btnSAVE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSAVE.Click += new System.EventHandler(this.btnSAVE_Click);
            // 
            // btnRESET
            // 
            this.btnRESET.Image = global::SALEPURCHASEMINIAPPLICATION.Properties.Resources.refresh;
            this.btnRESET.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnRESET.Location = new System.Drawing.Point(672, 570);
            this.btnRESET.Name = "btnRESET";
            this.btnRESET.Size = new System.Drawing.Size(104, 52);
            this.btnRESET.TabIndex = 29;
            this.btnRESET.Text = "RESET";
            this.btnRESET.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnRESET.Click += new System.EventHandler(this.btnRESET_Click);
            // 
            // btnDELETE
            // 
            this.btnDELETE.Image = global::SALEPURCHASEMINIAPPLICATION.Properties.Resources.delete;
            this.btnDELETE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDELETE.Location = new System.Drawing.Point(776, 570);
            this.btnDELETE.Name = "btnDELETE";
            this.btnDELETE.Size = new System.Drawing.Size(104, 52);
            this.btnDELETE.TabIndex = 30;
            this.btnDELETE.Text = "DELETE";
            this.btnDELETE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDELETE.Click += new System.EventHandler(this.btnDELETE_Click);
            // 
            // btnLEDGER
            // 
            this.btnLEDGER.Location = new System.Drawing.Point(880, 570);
            this.btnLEDGER.Name = "btnLEDGER";
            this.btnLEDGER.Size = new System.Drawing.Size(104, 52);
            this.btnLEDGER.TabIndex = 31;
            this.btnLEDGER.Text = "LEDGER";
            this.btnLEDGER.Click += new System.EventHandler(this.btnLEDGER_Click);
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.Image = global::SALEPURCHASEMINIAPPLICATION.Properties.Resources.close_icon;
            this.btnCLOSE.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCLOSE.Location = new System.Drawing.Point(984, 570);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new System.Drawing.Size(104, 52);
            this.btnCLOSE.TabIndex = 32;
            this.btnCLOSE.Text = "CLOSE";
            this.btnCLOSE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCLOSE.Click += new System.EventHandler(this.btnCLOSE_Click);
            // 
            // dgvCustomerList
            // 
            this.dgvCustomerList.AllowUserToAddRows = false;
            this.dgvCustomerList.AllowUserToDeleteRows = false;
            this.dgvCustomerList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dgvCustomerList.Location = new System.Drawing.Point(565, 89);
            this.dgvCustomerList.MultiSelect = false;
            this.dgvCustomerList.Name = "dgvCustomerList";
            this.dgvCustomerList.ReadOnly = true;
            this.dgvCustomerList.RowHeadersVisible = false;
            this.dgvCustomerList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCustomerList.Size = new System.Drawing.Size(523, 220);
            this.dgvCustomerList.TabIndex = 33;
            this.dgvCustomerList.Visible = false;
            this.dgvCustomerList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvCustomerList_DataBindingComplete);
            this.dgvCustomerList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvCustomerList_KeyDown);
            // 
            // dgvMaterialList
            // 
            this.dgvMaterialList.AllowUserToAddRows = false;
            this.dgvMaterialList.AllowUserToDeleteRows = false;
            this.dgvMaterialList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dgvMaterialList.Location = new System.Drawing.Point(12, 169);
            this.dgvMaterialList.MultiSelect = false;
            this.dgvMaterialList.Name = "dgvMaterialList";
            this.dgvMaterialList.ReadOnly = true;
            this.dgvMaterialList.RowHeadersVisible = false;
            this.dgvMaterialList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMaterialList.Size = new System.Drawing.Size(560, 220);
            this.dgvMaterialList.TabIndex = 34;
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
            this.colDELETE.Width = 35;
            // 
            // colSNO
            // 
            this.colSNO.DataPropertyName = "TH_SNO";
            this.colSNO.HeaderText = "S.NO.";
            this.colSNO.Name = "colSNO";
            this.colSNO.Width = 40;
            // 
            // colPARTICULAR
            // 
            this.colPARTICULAR.DataPropertyName = "TH_PARTICULAR";
            this.colPARTICULAR.HeaderText = "PARTICULAR";
            this.colPARTICULAR.Name = "colPARTICULAR";
            this.colPARTICULAR.Width = 220;
            // 
            // colHSN
            // 
            this.colHSN.DataPropertyName = "TH_HSNSAC";
            this.colHSN.HeaderText = "HSN/SAC";
            this.colHSN.Name = "colHSN";
            this.colHSN.Width = 70;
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
            this.colRATE.HeaderText = "RATE";
            this.colRATE.Name = "colRATE";
            this.colRATE.Width = 70;
            // 
            // colQUANTITY
            // 
            this.colQUANTITY.DataPropertyName = "TH_QUANTITY";
            this.colQUANTITY.HeaderText = "QTY";
            this.colQUANTITY.Name = "colQUANTITY";
            this.colQUANTITY.Width = 55;
            // 
            // colDISCPER
            // 
            this.colDISCPER.DataPropertyName = "TH_DISCPER";
            this.colDISCPER.HeaderText = "DISC %";
            this.colDISCPER.Name = "colDISCPER";
            this.colDISCPER.Width = 50;
            // 
            // colDISCAMT
            // 
            this.colDISCAMT.DataPropertyName = "TH_DISCAMT";
            this.colDISCAMT.HeaderText = "DISC AMT";
            this.colDISCAMT.Name = "colDISCAMT";
            this.colDISCAMT.Width = 65;
            // 
            // colAMOUNT
            // 
            this.colAMOUNT.DataPropertyName = "TH_AMOUNT";
            this.colAMOUNT.HeaderText = "AMOUNT";
            this.colAMOUNT.Name = "colAMOUNT";
            this.colAMOUNT.Width = 80;
            // 
            // colTAXCODE
            // 
            this.colTAXCODE.DataPropertyName = "TH_TAXCODE";
            this.colTAXCODE.HeaderText = "TAX CODE";
            this.colTAXCODE.Name = "colTAXCODE";
            this.colTAXCODE.Width = 75;
            // 
            // colTAXPER
            // 
            this.colTAXPER.DataPropertyName = "TH_TAXPER";
            this.colTAXPER.HeaderText = "TAX %";
            this.colTAXPER.Name = "colTAXPER";
            this.colTAXPER.Width = 50;
            // 
            // colTAXABLE
            // 
            this.colTAXABLE.DataPropertyName = "TH_TAXAMT";
            this.colTAXABLE.HeaderText = "TAXABLE";
            this.colTAXABLE.Name = "colTAXABLE";
            this.colTAXABLE.Width = 75;
            // 
            // colNONTAX
            // 
            this.colNONTAX.DataPropertyName = "TH_NONTAXAMT";
            this.colNONTAX.HeaderText = "NON-TAX";
            this.colNONTAX.Name = "colNONTAX";
            this.colNONTAX.Width = 75;
            // 
            // colTAX
            // 
            this.colTAX.DataPropertyName = "TH_TAX";
            this.colTAX.HeaderText = "TAX";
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
            this.colCESSPER.HeaderText = "CESS %";
            this.colCESSPER.Name = "colCESSPER";
            this.colCESSPER.Width = 55;
            // 
            // colCESSAMT
            // 
            this.colCESSAMT.DataPropertyName = "TH_CESSAMT";
            this.colCESSAMT.HeaderText = "CESS";
            this.colCESSAMT.Name = "colCESSAMT";
            this.colCESSAMT.Width = 55;
            // 
            // colTYPE
            // 
            this.colTYPE.DataPropertyName = "TH_TripType";
            this.colTYPE.HeaderText = "TYPE";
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
            // toolStripClose
            // 
            this.toolStripClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripClose.Image = global::SALEPURCHASEMINIAPPLICATION.Properties.Resources.close_icon;
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Text = "Close";
            this.toolStripClose.Click += new System.EventHandler(this.toolStripClose_Click);
            // 
            // toolStripNew
            // 
            this.toolStripNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripNew.Image = global::SALEPURCHASEMINIAPPLICATION.Properties.Resources.new_icon;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Text = "New";
            this.toolStripNew.Click += new System.EventHandler(this.toolStripNew_Click);
            // 
            // toolStripPrint
            // 
            this.toolStripPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripPrint.Image = global::SALEPURCHASEMINIAPPLICATION.Properties.Resources.print;
            this.toolStripPrint.Name = "toolStripPrint";
            this.toolStripPrint.Text = "Print";
            this.toolStripPrint.Click += new System.EventHandler(this.toolStripPrint_Click);
            // 
            // tsbBLP
            // 
            this.tsbBLP.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbBLP.Name = "tsbBLP";
            this.tsbBLP.Text = "LAST PARTICULARS (F3)";
            this.tsbBLP.ToolTipText = "Last particulars of the customer (F3)";
            this.tsbBLP.Click += new System.EventHandler(this.tsbBLP_Click);
            // 
            // ORDERENTRY
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 634);
            this.Controls.Add(this.dgvCustomerList);
            this.Controls.Add(this.dgvMaterialList);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbFIRM);
            this.Controls.Add(this.rbtnNEW);
            this.Controls.Add(this.rbtnMODIFY);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtREFERENCENO);
            this.Controls.Add(this.pbREFHELP);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dateORDERENTRY);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.mtbOrderDate);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtCUSTOMERID);
            this.Controls.Add(this.pbSUPPHELP);
            this.Controls.Add(this.txtCUSTOMERNAME);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtREMARK);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtPARTICULAR);
            this.Controls.Add(this.pbPRODUCTHELP);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtHSN);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtMRP);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txtPURCOST);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txtQUANTITY);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.cmbTAX);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.txtAMOUNT);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.dgvITEM);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.txtTOTQTY);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.txtTAXAMT);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.txtNONTAXAMT);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.txtSGST);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.txtCGST);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.txtIGST);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.txtROUNDOFF);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.txtGROSSAMOUNT);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.mtbDeliveryDate);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.cmbSTATUS);
            this.Controls.Add(this.chkISLEDGER);
            this.Controls.Add(this.pbSHOW);
            this.Controls.Add(this.pbPRINT);
            this.Controls.Add(this.btnSAVE);
            this.Controls.Add(this.btnRESET);
            this.Controls.Add(this.btnDELETE);
            this.Controls.Add(this.btnLEDGER);
            this.Controls.Add(this.btnCLOSE);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "ORDERENTRY";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ORDER ENTRY";
            this.Load += new System.EventHandler(this.ORDERENTRY_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ORDERENTRY_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvITEM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCustomerList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaterialList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbFIRM;
        private System.Windows.Forms.RadioButton rbtnNEW;
        private System.Windows.Forms.RadioButton rbtnMODIFY;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtREFERENCENO;
        private System.Windows.Forms.PictureBox pbREFHELP;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dateORDERENTRY;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.MaskedTextBox mtbOrderDate;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtCUSTOMERID;
        private System.Windows.Forms.PictureBox pbSUPPHELP;
        private System.Windows.Forms.TextBox txtCUSTOMERNAME;
        private System.Windows.Forms.Label label7;
        internal System.Windows.Forms.TextBox txtREMARK;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtPARTICULAR;
        private System.Windows.Forms.PictureBox pbPRODUCTHELP;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtHSN;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtMRP;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtPURCOST;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtQUANTITY;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox cmbTAX;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtAMOUNT;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.DataGridView dgvITEM;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtTOTQTY;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtTAXAMT;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtNONTAXAMT;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox txtSGST;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txtCGST;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox txtIGST;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox txtROUNDOFF;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox txtGROSSAMOUNT;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.MaskedTextBox mtbDeliveryDate;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox cmbSTATUS;
        private System.Windows.Forms.CheckBox chkISLEDGER;
        private System.Windows.Forms.PictureBox pbSHOW;
        private System.Windows.Forms.PictureBox pbPRINT;
        private System.Windows.Forms.Button btnSAVE;
        private System.Windows.Forms.Button btnRESET;
        private System.Windows.Forms.Button btnDELETE;
        private System.Windows.Forms.Button btnLEDGER;
        private System.Windows.Forms.Button btnCLOSE;
        private System.Windows.Forms.DataGridView dgvCustomerList;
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
        private System.Windows.Forms.ToolStripButton toolStripClose;
        private System.Windows.Forms.ToolStripButton toolStripNew;
        private System.Windows.Forms.ToolStripButton toolStripPrint;
        private System.Windows.Forms.ToolStripButton tsbBLP;
        private System.Windows.Forms.ToolTip toolTip;

    }
}
