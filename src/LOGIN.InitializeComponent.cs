/*
 * Builds the LOGIN form as two panels docked Fill over the same 1205 by 640 client area. panel1
 * holds the sign-in fields and buttons. panel2 holds the menu strip, two columns of shortcut
 * buttons, the pending-orders list, status labels and a reminder box. Which panel shows depends
 * only on their Visible flags: panel2 starts hidden. KeyPreview lets the form's KeyDown handler
 * see keys before the focused control does.
 */
namespace SALEPURCHASEMINIAPPLICATION
{
    partial class LOGIN
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Creates every control first, then suspends layout on each container so the property
        /// settings cause no relayout until the ResumeLayout calls at the end; pbCLOSE is bracketed
        /// by BeginInit and EndInit the same way. Shortcut buttons sit in two columns at x 10 and
        /// 165, each 38 tall with a 4 pixel gap, so row n starts at 40 + 42n. The thirteenth row, n
        /// = 12, lands at 544.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtUID = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPWD = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbSession = new System.Windows.Forms.ComboBox();
            this.btnLogin = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnCONFIGURE = new System.Windows.Forms.Button();
            this.txtContactInfo = new System.Windows.Forms.TextBox();
            this.btnSUBMITISSUETICKET = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.cOMPANYToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cOMPANYMODIFICATIONToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cREATEUSERToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uSERPERMISSIONToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cHANGEPASSWORDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dATABASEBACKUPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dEFAULTFORMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rEFERENCESETUPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dELETEDATAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lOGOUTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eXITToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mASTERToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cREATEPRODUCTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pARTYMASTERToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gROUPMASTERoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sETHEADERFOOTERToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bANKMASTERToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oTHERMASTERToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tAXCODESETUPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tAXSTRUCTUREToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sETTLEMENTMASTERToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tRANSACTIONToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gENERATEBILLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.qUOTATIONToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pURCHASEENTRYToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aRRECEIPTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aSPAYMENTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iNTERTRANSFERBANKToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dELETEPURCHASEENTRYBULKToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oRDERToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oRDERToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.oRDERREPORTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oUTSTANDINGRPTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iSSUEPURCHASEREPORTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cDOUTSTANDINGREPORTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pARTYOUTSTANDINGREPORTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bANKOUTSTANDINGREPORTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.qUOTATIONREPORTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rEPORTSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sALEREPORTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tAXCOLLECTIONREPORTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gSTSALETOEXCELToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gSTPURCHASETOEXCELToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gSTSESSIONPURCHASETOEXCELToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cASHBOOKREPORTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rECEIPTVOUCHERREPORTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pAYMENTVOUCHERREPORTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pURCHASEREPORTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wINDOWSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCREATEPRODUCT = new System.Windows.Forms.Button();
            this.btnPARTYMASTER = new System.Windows.Forms.Button();
            this.btnGROUPMASTER = new System.Windows.Forms.Button();
            this.btnSETHEADERFOOTER = new System.Windows.Forms.Button();
            this.btnBANKMASTER = new System.Windows.Forms.Button();
            this.btnGENERATEBILL = new System.Windows.Forms.Button();
            this.btnQUOTATION = new System.Windows.Forms.Button();
            this.btnPURCHASEENTRY = new System.Windows.Forms.Button();
            this.btnARRECEIPT = new System.Windows.Forms.Button();
            this.btnASPAYMENT = new System.Windows.Forms.Button();
            this.btnORDER = new System.Windows.Forms.Button();
            this.btnORDERREPORT = new System.Windows.Forms.Button();
            this.btnPURCHASEREPORT = new System.Windows.Forms.Button();
            this.btnCDOUTSTANDING = new System.Windows.Forms.Button();
            this.btnPARTYOUTSTANDING = new System.Windows.Forms.Button();
            this.btnBANKOUTSTANDING = new System.Windows.Forms.Button();
            this.btnQUOTATIONREPORT = new System.Windows.Forms.Button();
            this.btnSALEREPORT = new System.Windows.Forms.Button();
            this.btnTAXCOLLECTIONREPORT = new System.Windows.Forms.Button();
            this.btnTRANSFERBAL = new System.Windows.Forms.Button();
            this.btnSESSION = new System.Windows.Forms.Button();
            this.btnREFSETUP = new System.Windows.Forms.Button();
            this.btnPRETRANTYPE = new System.Windows.Forms.Button();
            this.btnADDFORM = new System.Windows.Forms.Button();
            this.btnCAQUERY = new System.Windows.Forms.Button();
            this.btnLOGOUT = new System.Windows.Forms.Button();
            this.lvPendingOrders = new System.Windows.Forms.ListView();
            this.label4 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lbluid = new System.Windows.Forms.Label();
            this.lbluserlevel = new System.Windows.Forms.Label();
            this.pnlReminder = new System.Windows.Forms.Panel();
            this.pbCLOSE = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.pnlReminder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCLOSE)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnSUBMITISSUETICKET);
            this.panel1.Controls.Add(this.txtContactInfo);
            this.panel1.Controls.Add(this.btnCONFIGURE);
            this.panel1.Controls.Add(this.btnReset);
            this.panel1.Controls.Add(this.btnLogin);
            this.panel1.Controls.Add(this.cmbSession);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.txtPWD);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txtUID);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1205, 640);
            this.panel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Century Schoolbook", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(400, 200);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 20);
            this.label1.Text = "USER ID";
            // 
            // txtUID
            // 
            this.txtUID.Font = new System.Drawing.Font("Century Schoolbook", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUID.Location = new System.Drawing.Point(540, 197);
            this.txtUID.Name = "txtUID";
            this.txtUID.Size = new System.Drawing.Size(240, 27);
            this.txtUID.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Century Schoolbook", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(400, 240);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 20);
            this.label2.Text = "PASSWORD";
            // 
            // txtPWD
            // 
            this.txtPWD.Font = new System.Drawing.Font("Century Schoolbook", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPWD.Location = new System.Drawing.Point(540, 237);
            this.txtPWD.UseSystemPasswordChar = true;
            this.txtPWD.Name = "txtPWD";
            this.txtPWD.Size = new System.Drawing.Size(240, 27);
            this.txtPWD.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Century Schoolbook", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(400, 280);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 20);
            this.label3.Text = "SESSION";
            // 
            // cmbSession
            // 
            this.cmbSession.Font = new System.Drawing.Font("Century Schoolbook", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSession.FormattingEnabled = true;
            this.cmbSession.Location = new System.Drawing.Point(540, 277);
            this.cmbSession.Name = "cmbSession";
            this.cmbSession.Size = new System.Drawing.Size(240, 28);
            this.cmbSession.TabIndex = 2;
            this.cmbSession.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSession_KeyDown);
            this.cmbSession.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSession_KeyPress);
            // 
            // btnLogin
            // 
            this.btnLogin.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnLogin.Font = new System.Drawing.Font("Century Schoolbook", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLogin.Location = new System.Drawing.Point(400, 325);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(120, 40);
            this.btnLogin.TabIndex = 3;
            this.btnLogin.Text = "LOGIN";
            this.btnLogin.UseVisualStyleBackColor = false;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // btnReset
            // 
            this.btnReset.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnReset.Font = new System.Drawing.Font("Century Schoolbook", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReset.Location = new System.Drawing.Point(530, 325);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(120, 40);
            this.btnReset.TabIndex = 4;
            this.btnReset.Text = "RESET";
            this.btnReset.UseVisualStyleBackColor = false;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnCONFIGURE
            // 
            this.btnCONFIGURE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnCONFIGURE.Font = new System.Drawing.Font("Century Schoolbook", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCONFIGURE.Location = new System.Drawing.Point(660, 325);
            this.btnCONFIGURE.Name = "btnCONFIGURE";
            this.btnCONFIGURE.Size = new System.Drawing.Size(120, 40);
            this.btnCONFIGURE.TabIndex = 5;
            this.btnCONFIGURE.Text = "CONFIGURE";
            this.btnCONFIGURE.UseVisualStyleBackColor = false;
            this.btnCONFIGURE.Click += new System.EventHandler(this.btnCONFIGURE_Click);
            // 
            // txtContactInfo
            // 
            this.txtContactInfo.Font = new System.Drawing.Font("Century Schoolbook", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtContactInfo.Location = new System.Drawing.Point(400, 380);
            this.txtContactInfo.Multiline = true;
            this.txtContactInfo.TabStop = false;
            this.txtContactInfo.Name = "txtContactInfo";
            this.txtContactInfo.Size = new System.Drawing.Size(380, 60);
            this.txtContactInfo.TabIndex = 6;
            this.txtContactInfo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtContactInfo_KeyDown);
            this.txtContactInfo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtContactInfo_KeyPress);
            // 
            // btnSUBMITISSUETICKET
            // 
            this.btnSUBMITISSUETICKET.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnSUBMITISSUETICKET.Font = new System.Drawing.Font("Century Schoolbook", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSUBMITISSUETICKET.Location = new System.Drawing.Point(400, 450);
            this.btnSUBMITISSUETICKET.Name = "btnSUBMITISSUETICKET";
            this.btnSUBMITISSUETICKET.Size = new System.Drawing.Size(380, 36);
            this.btnSUBMITISSUETICKET.TabIndex = 7;
            this.btnSUBMITISSUETICKET.Text = "SUBMIT ISSUE TICKET";
            this.btnSUBMITISSUETICKET.UseVisualStyleBackColor = false;
            this.btnSUBMITISSUETICKET.Click += new System.EventHandler(this.btnSUBMITISSUETICKET_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.menuStrip1);
            this.panel2.Controls.Add(this.pnlReminder);
            this.panel2.Controls.Add(this.lbluserlevel);
            this.panel2.Controls.Add(this.lbluid);
            this.panel2.Controls.Add(this.label13);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.label12);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.lvPendingOrders);
            this.panel2.Controls.Add(this.btnLOGOUT);
            this.panel2.Controls.Add(this.btnCAQUERY);
            this.panel2.Controls.Add(this.btnADDFORM);
            this.panel2.Controls.Add(this.btnPRETRANTYPE);
            this.panel2.Controls.Add(this.btnREFSETUP);
            this.panel2.Controls.Add(this.btnSESSION);
            this.panel2.Controls.Add(this.btnTRANSFERBAL);
            this.panel2.Controls.Add(this.btnTAXCOLLECTIONREPORT);
            this.panel2.Controls.Add(this.btnSALEREPORT);
            this.panel2.Controls.Add(this.btnQUOTATIONREPORT);
            this.panel2.Controls.Add(this.btnBANKOUTSTANDING);
            this.panel2.Controls.Add(this.btnPARTYOUTSTANDING);
            this.panel2.Controls.Add(this.btnCDOUTSTANDING);
            this.panel2.Controls.Add(this.btnPURCHASEREPORT);
            this.panel2.Controls.Add(this.btnORDERREPORT);
            this.panel2.Controls.Add(this.btnORDER);
            this.panel2.Controls.Add(this.btnASPAYMENT);
            this.panel2.Controls.Add(this.btnARRECEIPT);
            this.panel2.Controls.Add(this.btnPURCHASEENTRY);
            this.panel2.Controls.Add(this.btnQUOTATION);
            this.panel2.Controls.Add(this.btnGENERATEBILL);
            this.panel2.Controls.Add(this.btnBANKMASTER);
            this.panel2.Controls.Add(this.btnSETHEADERFOOTER);
            this.panel2.Controls.Add(this.btnGROUPMASTER);
            this.panel2.Controls.Add(this.btnPARTYMASTER);
            this.panel2.Controls.Add(this.btnCREATEPRODUCT);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1205, 640);
            this.panel2.TabIndex = 1;
            this.panel2.Visible = false;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Font = new System.Drawing.Font("Century Schoolbook", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cOMPANYToolStripMenuItem,
            this.mASTERToolStripMenuItem,
            this.tRANSACTIONToolStripMenuItem,
            this.oRDERToolStripMenuItem,
            this.oUTSTANDINGRPTToolStripMenuItem,
            this.rEPORTSToolStripMenuItem,
            this.wINDOWSToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1205, 27);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // cOMPANYToolStripMenuItem
            // 
            this.cOMPANYToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cOMPANYMODIFICATIONToolStripMenuItem,
            this.cREATEUSERToolStripMenuItem,
            this.uSERPERMISSIONToolStripMenuItem,
            this.cHANGEPASSWORDToolStripMenuItem,
            this.dATABASEBACKUPToolStripMenuItem,
            this.dEFAULTFORMToolStripMenuItem,
            this.rEFERENCESETUPToolStripMenuItem,
            this.dELETEDATAToolStripMenuItem,
            this.lOGOUTToolStripMenuItem,
            this.eXITToolStripMenuItem});
            this.cOMPANYToolStripMenuItem.Name = "cOMPANYToolStripMenuItem";
            this.cOMPANYToolStripMenuItem.Size = new System.Drawing.Size(82, 23);
            this.cOMPANYToolStripMenuItem.Text = "COMPANY";
            // 
            // cOMPANYMODIFICATIONToolStripMenuItem
            // 
            this.cOMPANYMODIFICATIONToolStripMenuItem.Name = "cOMPANYMODIFICATIONToolStripMenuItem";
            this.cOMPANYMODIFICATIONToolStripMenuItem.Size = new System.Drawing.Size(320, 24);
            this.cOMPANYMODIFICATIONToolStripMenuItem.Text = "COMPANY MODIFICATION";
            this.cOMPANYMODIFICATIONToolStripMenuItem.Click += new System.EventHandler(this.cOMPANYMODIFICATIONToolStripMenuItem_Click);
            // 
            // cREATEUSERToolStripMenuItem
            // 
            this.cREATEUSERToolStripMenuItem.Name = "cREATEUSERToolStripMenuItem";
            this.cREATEUSERToolStripMenuItem.Size = new System.Drawing.Size(320, 24);
            this.cREATEUSERToolStripMenuItem.Text = "CREATE USER";
            this.cREATEUSERToolStripMenuItem.Click += new System.EventHandler(this.cREATEUSERToolStripMenuItem_Click);
            // 
            // uSERPERMISSIONToolStripMenuItem
            // 
            this.uSERPERMISSIONToolStripMenuItem.Name = "uSERPERMISSIONToolStripMenuItem";
            this.uSERPERMISSIONToolStripMenuItem.Size = new System.Drawing.Size(320, 24);
            this.uSERPERMISSIONToolStripMenuItem.Text = "USER PERMISSION";
            this.uSERPERMISSIONToolStripMenuItem.Click += new System.EventHandler(this.uSERPERMISSIONToolStripMenuItem_Click);
            // 
            // cHANGEPASSWORDToolStripMenuItem
            // 
            this.cHANGEPASSWORDToolStripMenuItem.Name = "cHANGEPASSWORDToolStripMenuItem";
            this.cHANGEPASSWORDToolStripMenuItem.Size = new System.Drawing.Size(320, 24);
            this.cHANGEPASSWORDToolStripMenuItem.Text = "CHANGE PASSWORD";
            this.cHANGEPASSWORDToolStripMenuItem.Click += new System.EventHandler(this.cHANGEPASSWORDToolStripMenuItem_Click);
            // 
            // dATABASEBACKUPToolStripMenuItem
            // 
            this.dATABASEBACKUPToolStripMenuItem.Name = "dATABASEBACKUPToolStripMenuItem";
            this.dATABASEBACKUPToolStripMenuItem.Size = new System.Drawing.Size(320, 24);
            this.dATABASEBACKUPToolStripMenuItem.Text = "DATABASE BACKUP";
            this.dATABASEBACKUPToolStripMenuItem.Click += new System.EventHandler(this.dATABASEBACKUPToolStripMenuItem_Click);
            // 
            // dEFAULTFORMToolStripMenuItem
            // 
            this.dEFAULTFORMToolStripMenuItem.Name = "dEFAULTFORMToolStripMenuItem";
            this.dEFAULTFORMToolStripMenuItem.Size = new System.Drawing.Size(320, 24);
            this.dEFAULTFORMToolStripMenuItem.Text = "DEFAULT FORM";
            this.dEFAULTFORMToolStripMenuItem.Visible = false;
            this.dEFAULTFORMToolStripMenuItem.Click += new System.EventHandler(this.dEFAULTFORMToolStripMenuItem_Click);
            // 
            // rEFERENCESETUPToolStripMenuItem
            // 
            this.rEFERENCESETUPToolStripMenuItem.Name = "rEFERENCESETUPToolStripMenuItem";
            this.rEFERENCESETUPToolStripMenuItem.Size = new System.Drawing.Size(320, 24);
            this.rEFERENCESETUPToolStripMenuItem.Text = "REFERENCE SETUP";
            this.rEFERENCESETUPToolStripMenuItem.Click += new System.EventHandler(this.rEFERENCESETUPToolStripMenuItem_Click);
            // 
            // dELETEDATAToolStripMenuItem
            // 
            this.dELETEDATAToolStripMenuItem.Name = "dELETEDATAToolStripMenuItem";
            this.dELETEDATAToolStripMenuItem.Size = new System.Drawing.Size(320, 24);
            this.dELETEDATAToolStripMenuItem.Text = "DELETE DATA";
            this.dELETEDATAToolStripMenuItem.Click += new System.EventHandler(this.dELETEDATAToolStripMenuItem_Click);
            // 
            // lOGOUTToolStripMenuItem
            // 
            this.lOGOUTToolStripMenuItem.Name = "lOGOUTToolStripMenuItem";
            this.lOGOUTToolStripMenuItem.Size = new System.Drawing.Size(320, 24);
            this.lOGOUTToolStripMenuItem.Text = "LOGOUT";
            this.lOGOUTToolStripMenuItem.Click += new System.EventHandler(this.lOGOUTToolStripMenuItem_Click);
            // 
            // eXITToolStripMenuItem
            // 
            this.eXITToolStripMenuItem.Name = "eXITToolStripMenuItem";
            this.eXITToolStripMenuItem.Size = new System.Drawing.Size(320, 24);
            this.eXITToolStripMenuItem.Text = "EXIT";
            this.eXITToolStripMenuItem.Click += new System.EventHandler(this.eXITToolStripMenuItem_Click);
            // 
            // mASTERToolStripMenuItem
            // 
            this.mASTERToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cREATEPRODUCTToolStripMenuItem,
            this.pARTYMASTERToolStripMenuItem,
            this.gROUPMASTERoolStripMenuItem,
            this.sETHEADERFOOTERToolStripMenuItem,
            this.bANKMASTERToolStripMenuItem,
            this.oTHERMASTERToolStripMenuItem,
            this.tAXCODESETUPToolStripMenuItem,
            this.tAXSTRUCTUREToolStripMenuItem,
            this.sETTLEMENTMASTERToolStripMenuItem});
            this.mASTERToolStripMenuItem.Name = "mASTERToolStripMenuItem";
            this.mASTERToolStripMenuItem.Size = new System.Drawing.Size(72, 23);
            this.mASTERToolStripMenuItem.Text = "MASTER";
            // 
            // cREATEPRODUCTToolStripMenuItem
            // 
            this.cREATEPRODUCTToolStripMenuItem.Name = "cREATEPRODUCTToolStripMenuItem";
            this.cREATEPRODUCTToolStripMenuItem.Size = new System.Drawing.Size(320, 24);
            this.cREATEPRODUCTToolStripMenuItem.Text = "CREATE PRODUCT";
            this.cREATEPRODUCTToolStripMenuItem.Click += new System.EventHandler(this.cREATEPRODUCTToolStripMenuItem_Click);
            // 
            // pARTYMASTERToolStripMenuItem
            // 
            this.pARTYMASTERToolStripMenuItem.Name = "pARTYMASTERToolStripMenuItem";
            this.pARTYMASTERToolStripMenuItem.Size = new System.Drawing.Size(320, 24);
            this.pARTYMASTERToolStripMenuItem.Text = "PARTY MASTER";
            this.pARTYMASTERToolStripMenuItem.Click += new System.EventHandler(this.pARTYMASTERToolStripMenuItem_Click);
            // 
            // gROUPMASTERoolStripMenuItem
            // 
            this.gROUPMASTERoolStripMenuItem.Name = "gROUPMASTERoolStripMenuItem";
            this.gROUPMASTERoolStripMenuItem.Size = new System.Drawing.Size(320, 24);
            this.gROUPMASTERoolStripMenuItem.Text = "GROUP/SUBGROUP MASTER";
            this.gROUPMASTERoolStripMenuItem.Click += new System.EventHandler(this.gROUPMASTERoolStripMenuItem_Click);
            // 
            // sETHEADERFOOTERToolStripMenuItem
            // 
            this.sETHEADERFOOTERToolStripMenuItem.Name = "sETHEADERFOOTERToolStripMenuItem";
            this.sETHEADERFOOTERToolStripMenuItem.Size = new System.Drawing.Size(320, 24);
            this.sETHEADERFOOTERToolStripMenuItem.Text = "SET HEADER && FOOTER";
            this.sETHEADERFOOTERToolStripMenuItem.Click += new System.EventHandler(this.sETHEADERFOOTERToolStripMenuItem_Click);
            // 
            // bANKMASTERToolStripMenuItem
            // 
            this.bANKMASTERToolStripMenuItem.Name = "bANKMASTERToolStripMenuItem";
            this.bANKMASTERToolStripMenuItem.Size = new System.Drawing.Size(320, 24);
            this.bANKMASTERToolStripMenuItem.Text = "BANK MASTER";
            this.bANKMASTERToolStripMenuItem.Click += new System.EventHandler(this.bANKMASTERToolStripMenuItem_Click);
            // 
            // oTHERMASTERToolStripMenuItem
            // 
            this.oTHERMASTERToolStripMenuItem.Name = "oTHERMASTERToolStripMenuItem";
            this.oTHERMASTERToolStripMenuItem.Size = new System.Drawing.Size(320, 24);
            this.oTHERMASTERToolStripMenuItem.Text = "OTHER MASTER";
            this.oTHERMASTERToolStripMenuItem.Click += new System.EventHandler(this.oTHERMASTERToolStripMenuItem_Click);
            // 
            // tAXCODESETUPToolStripMenuItem
            // 
            this.tAXCODESETUPToolStripMenuItem.Name = "tAXCODESETUPToolStripMenuItem";
            this.tAXCODESETUPToolStripMenuItem.Size = new System.Drawing.Size(320, 24);
            this.tAXCODESETUPToolStripMenuItem.Text = "TAX CODE SETUP";
            this.tAXCODESETUPToolStripMenuItem.Click += new System.EventHandler(this.tAXCODESETUPToolStripMenuItem_Click);
            // 
            // tAXSTRUCTUREToolStripMenuItem
            // 
            this.tAXSTRUCTUREToolStripMenuItem.Name = "tAXSTRUCTUREToolStripMenuItem";
            this.tAXSTRUCTUREToolStripMenuItem.Size = new System.Drawing.Size(320, 24);
            this.tAXSTRUCTUREToolStripMenuItem.Text = "TAX STRUCTURE";
            this.tAXSTRUCTUREToolStripMenuItem.Click += new System.EventHandler(this.tAXSTRUCTUREToolStripMenuItem_Click);
            // 
            // sETTLEMENTMASTERToolStripMenuItem
            // 
            this.sETTLEMENTMASTERToolStripMenuItem.Name = "sETTLEMENTMASTERToolStripMenuItem";
            this.sETTLEMENTMASTERToolStripMenuItem.Size = new System.Drawing.Size(320, 24);
            this.sETTLEMENTMASTERToolStripMenuItem.Text = "SETTLEMENT MASTER";
            this.sETTLEMENTMASTERToolStripMenuItem.Click += new System.EventHandler(this.sETTLEMENTMASTERToolStripMenuItem_Click);
            // 
            // tRANSACTIONToolStripMenuItem
            // 
            this.tRANSACTIONToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gENERATEBILLToolStripMenuItem,
            this.qUOTATIONToolStripMenuItem,
            this.pURCHASEENTRYToolStripMenuItem,
            this.aRRECEIPTToolStripMenuItem,
            this.aSPAYMENTToolStripMenuItem,
            this.iNTERTRANSFERBANKToolStripMenuItem,
            this.dELETEPURCHASEENTRYBULKToolStripMenuItem});
            this.tRANSACTIONToolStripMenuItem.Name = "tRANSACTIONToolStripMenuItem";
            this.tRANSACTIONToolStripMenuItem.Size = new System.Drawing.Size(122, 23);
            this.tRANSACTIONToolStripMenuItem.Text = "TRANSACTION";
            // 
            // gENERATEBILLToolStripMenuItem
            // 
            this.gENERATEBILLToolStripMenuItem.Name = "gENERATEBILLToolStripMenuItem";
            this.gENERATEBILLToolStripMenuItem.Size = new System.Drawing.Size(320, 24);
            this.gENERATEBILLToolStripMenuItem.Text = "GENERATE BILL";
            this.gENERATEBILLToolStripMenuItem.Click += new System.EventHandler(this.gENERATEBILLToolStripMenuItem_Click);
            // 
            // qUOTATIONToolStripMenuItem
            // 
            this.qUOTATIONToolStripMenuItem.Name = "qUOTATIONToolStripMenuItem";
            this.qUOTATIONToolStripMenuItem.Size = new System.Drawing.Size(320, 24);
            this.qUOTATIONToolStripMenuItem.Text = "QUOTATION";
            this.qUOTATIONToolStripMenuItem.Click += new System.EventHandler(this.qUOTATIONToolStripMenuItem_Click);
            // 
            // pURCHASEENTRYToolStripMenuItem
            // 
            this.pURCHASEENTRYToolStripMenuItem.Name = "pURCHASEENTRYToolStripMenuItem";
            this.pURCHASEENTRYToolStripMenuItem.Size = new System.Drawing.Size(320, 24);
            this.pURCHASEENTRYToolStripMenuItem.Text = "PURCHASE ENTRY";
            this.pURCHASEENTRYToolStripMenuItem.Click += new System.EventHandler(this.pURCHASEENTRYToolStripMenuItem_Click);
            // 
            // aRRECEIPTToolStripMenuItem
            // 
            this.aRRECEIPTToolStripMenuItem.Name = "aRRECEIPTToolStripMenuItem";
            this.aRRECEIPTToolStripMenuItem.Size = new System.Drawing.Size(320, 24);
            this.aRRECEIPTToolStripMenuItem.Text = "RECEIPT VOUCHER";
            this.aRRECEIPTToolStripMenuItem.Click += new System.EventHandler(this.aRRECEIPTToolStripMenuItem_Click);
            // 
            // aSPAYMENTToolStripMenuItem
            // 
            this.aSPAYMENTToolStripMenuItem.Name = "aSPAYMENTToolStripMenuItem";
            this.aSPAYMENTToolStripMenuItem.Size = new System.Drawing.Size(320, 24);
            this.aSPAYMENTToolStripMenuItem.Text = "PAYMENT VOUCHER";
            this.aSPAYMENTToolStripMenuItem.Click += new System.EventHandler(this.aSPAYMENTToolStripMenuItem_Click);
            // 
            // iNTERTRANSFERBANKToolStripMenuItem
            // 
            this.iNTERTRANSFERBANKToolStripMenuItem.Name = "iNTERTRANSFERBANKToolStripMenuItem";
            this.iNTERTRANSFERBANKToolStripMenuItem.Size = new System.Drawing.Size(320, 24);
            this.iNTERTRANSFERBANKToolStripMenuItem.Text = "INTER TRANSFER(BANK)";
            this.iNTERTRANSFERBANKToolStripMenuItem.Click += new System.EventHandler(this.iNTERTRANSFERBANKToolStripMenuItem_Click);
            // 
            // dELETEPURCHASEENTRYBULKToolStripMenuItem
            // 
            this.dELETEPURCHASEENTRYBULKToolStripMenuItem.Name = "dELETEPURCHASEENTRYBULKToolStripMenuItem";
            this.dELETEPURCHASEENTRYBULKToolStripMenuItem.Size = new System.Drawing.Size(320, 24);
            this.dELETEPURCHASEENTRYBULKToolStripMenuItem.Text = "DELETE PURCHASE ENTRY(BULK)";
            this.dELETEPURCHASEENTRYBULKToolStripMenuItem.Click += new System.EventHandler(this.dELETEPURCHASEENTRYBULKToolStripMenuItem_Click);
            // 
            // oRDERToolStripMenuItem
            // 
            this.oRDERToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.oRDERToolStripMenuItem1,
            this.oRDERREPORTToolStripMenuItem});
            this.oRDERToolStripMenuItem.Name = "oRDERToolStripMenuItem";
            this.oRDERToolStripMenuItem.Size = new System.Drawing.Size(62, 23);
            this.oRDERToolStripMenuItem.Text = "ORDER";
            // 
            // oRDERToolStripMenuItem1
            // 
            this.oRDERToolStripMenuItem1.Name = "oRDERToolStripMenuItem1";
            this.oRDERToolStripMenuItem1.Size = new System.Drawing.Size(320, 24);
            this.oRDERToolStripMenuItem1.Text = "ORDER ENTRY";
            this.oRDERToolStripMenuItem1.Click += new System.EventHandler(this.oRDERToolStripMenuItem1_Click);
            // 
            // oRDERREPORTToolStripMenuItem
            // 
            this.oRDERREPORTToolStripMenuItem.Name = "oRDERREPORTToolStripMenuItem";
            this.oRDERREPORTToolStripMenuItem.Size = new System.Drawing.Size(320, 24);
            this.oRDERREPORTToolStripMenuItem.Text = "ORDER REPORT";
            this.oRDERREPORTToolStripMenuItem.Click += new System.EventHandler(this.oRDERREPORTToolStripMenuItem_Click);
            // 
            // oUTSTANDINGRPTToolStripMenuItem
            // 
            this.oUTSTANDINGRPTToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.iSSUEPURCHASEREPORTToolStripMenuItem,
            this.cDOUTSTANDINGREPORTToolStripMenuItem,
            this.pARTYOUTSTANDINGREPORTToolStripMenuItem,
            this.bANKOUTSTANDINGREPORTToolStripMenuItem,
            this.qUOTATIONREPORTToolStripMenuItem});
            this.oUTSTANDINGRPTToolStripMenuItem.Name = "oUTSTANDINGRPTToolStripMenuItem";
            this.oUTSTANDINGRPTToolStripMenuItem.Size = new System.Drawing.Size(172, 23);
            this.oUTSTANDINGRPTToolStripMenuItem.Text = "OUTSTANDING RPT.";
            // 
            // iSSUEPURCHASEREPORTToolStripMenuItem
            // 
            this.iSSUEPURCHASEREPORTToolStripMenuItem.Name = "iSSUEPURCHASEREPORTToolStripMenuItem";
            this.iSSUEPURCHASEREPORTToolStripMenuItem.Size = new System.Drawing.Size(320, 24);
            this.iSSUEPURCHASEREPORTToolStripMenuItem.Text = "ISSUE/PURCHASE REPORT";
            this.iSSUEPURCHASEREPORTToolStripMenuItem.Click += new System.EventHandler(this.iSSUEPURCHASEREPORTToolStripMenuItem_Click);
            // 
            // cDOUTSTANDINGREPORTToolStripMenuItem
            // 
            this.cDOUTSTANDINGREPORTToolStripMenuItem.Name = "cDOUTSTANDINGREPORTToolStripMenuItem";
            this.cDOUTSTANDINGREPORTToolStripMenuItem.Size = new System.Drawing.Size(320, 24);
            this.cDOUTSTANDINGREPORTToolStripMenuItem.Text = "C/D OUTSTANDING REPORT";
            this.cDOUTSTANDINGREPORTToolStripMenuItem.Click += new System.EventHandler(this.cDOUTSTANDINGREPORTToolStripMenuItem_Click);
            // 
            // pARTYOUTSTANDINGREPORTToolStripMenuItem
            // 
            this.pARTYOUTSTANDINGREPORTToolStripMenuItem.Name = "pARTYOUTSTANDINGREPORTToolStripMenuItem";
            this.pARTYOUTSTANDINGREPORTToolStripMenuItem.Size = new System.Drawing.Size(320, 24);
            this.pARTYOUTSTANDINGREPORTToolStripMenuItem.Text = "PARTY OUTSTANDING REPORT";
            this.pARTYOUTSTANDINGREPORTToolStripMenuItem.Click += new System.EventHandler(this.pARTYOUTSTANDINGREPORTToolStripMenuItem_Click);
            // 
            // bANKOUTSTANDINGREPORTToolStripMenuItem
            // 
            this.bANKOUTSTANDINGREPORTToolStripMenuItem.Name = "bANKOUTSTANDINGREPORTToolStripMenuItem";
            this.bANKOUTSTANDINGREPORTToolStripMenuItem.Size = new System.Drawing.Size(320, 24);
            this.bANKOUTSTANDINGREPORTToolStripMenuItem.Text = "BANK OUTSTANDING REPORT";
            this.bANKOUTSTANDINGREPORTToolStripMenuItem.Click += new System.EventHandler(this.bANKOUTSTANDINGREPORTToolStripMenuItem_Click);
            // 
            // qUOTATIONREPORTToolStripMenuItem
            // 
            this.qUOTATIONREPORTToolStripMenuItem.Name = "qUOTATIONREPORTToolStripMenuItem";
            this.qUOTATIONREPORTToolStripMenuItem.Size = new System.Drawing.Size(320, 24);
            this.qUOTATIONREPORTToolStripMenuItem.Text = "QUOTATION REPORT";
            this.qUOTATIONREPORTToolStripMenuItem.Click += new System.EventHandler(this.qUOTATIONREPORTToolStripMenuItem_Click);
            // 
            // rEPORTSToolStripMenuItem
            // 
            this.rEPORTSToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sALEREPORTToolStripMenuItem,
            this.tAXCOLLECTIONREPORTToolStripMenuItem,
            this.gSTSALETOEXCELToolStripMenuItem,
            this.gSTPURCHASETOEXCELToolStripMenuItem,
            this.gSTSESSIONPURCHASETOEXCELToolStripMenuItem,
            this.cASHBOOKREPORTToolStripMenuItem,
            this.rECEIPTVOUCHERREPORTToolStripMenuItem,
            this.pAYMENTVOUCHERREPORTToolStripMenuItem,
            this.pURCHASEREPORTToolStripMenuItem});
            this.rEPORTSToolStripMenuItem.Name = "rEPORTSToolStripMenuItem";
            this.rEPORTSToolStripMenuItem.Size = new System.Drawing.Size(82, 23);
            this.rEPORTSToolStripMenuItem.Text = "REPORTS";
            // 
            // sALEREPORTToolStripMenuItem
            // 
            this.sALEREPORTToolStripMenuItem.Name = "sALEREPORTToolStripMenuItem";
            this.sALEREPORTToolStripMenuItem.Size = new System.Drawing.Size(320, 24);
            this.sALEREPORTToolStripMenuItem.Text = "SALE REPORT";
            this.sALEREPORTToolStripMenuItem.Click += new System.EventHandler(this.sALEREPORTToolStripMenuItem_Click);
            // 
            // tAXCOLLECTIONREPORTToolStripMenuItem
            // 
            this.tAXCOLLECTIONREPORTToolStripMenuItem.Name = "tAXCOLLECTIONREPORTToolStripMenuItem";
            this.tAXCOLLECTIONREPORTToolStripMenuItem.Size = new System.Drawing.Size(320, 24);
            this.tAXCOLLECTIONREPORTToolStripMenuItem.Text = "TAX COLLECTION REPORT";
            this.tAXCOLLECTIONREPORTToolStripMenuItem.Click += new System.EventHandler(this.tAXCOLLECTIONREPORTToolStripMenuItem_Click);
            // 
            // gSTSALETOEXCELToolStripMenuItem
            // 
            this.gSTSALETOEXCELToolStripMenuItem.Name = "gSTSALETOEXCELToolStripMenuItem";
            this.gSTSALETOEXCELToolStripMenuItem.Size = new System.Drawing.Size(320, 24);
            this.gSTSALETOEXCELToolStripMenuItem.Text = "GST SALE TO EXCEL";
            this.gSTSALETOEXCELToolStripMenuItem.Click += new System.EventHandler(this.gSTSALETOEXCELToolStripMenuItem_Click);
            // 
            // gSTPURCHASETOEXCELToolStripMenuItem
            // 
            this.gSTPURCHASETOEXCELToolStripMenuItem.Name = "gSTPURCHASETOEXCELToolStripMenuItem";
            this.gSTPURCHASETOEXCELToolStripMenuItem.Size = new System.Drawing.Size(320, 24);
            this.gSTPURCHASETOEXCELToolStripMenuItem.Text = "GST PURCHASE TO EXCEL";
            this.gSTPURCHASETOEXCELToolStripMenuItem.Click += new System.EventHandler(this.gSTPURCHASETOEXCELToolStripMenuItem_Click);
            // 
            // gSTSESSIONPURCHASETOEXCELToolStripMenuItem
            // 
            this.gSTSESSIONPURCHASETOEXCELToolStripMenuItem.Name = "gSTSESSIONPURCHASETOEXCELToolStripMenuItem";
            this.gSTSESSIONPURCHASETOEXCELToolStripMenuItem.Size = new System.Drawing.Size(320, 24);
            this.gSTSESSIONPURCHASETOEXCELToolStripMenuItem.Text = "GST SESSION PURCHASE TO EXCEL";
            this.gSTSESSIONPURCHASETOEXCELToolStripMenuItem.Click += new System.EventHandler(this.gSTSESSIONPURCHASETOEXCELToolStripMenuItem_Click);
            // 
            // cASHBOOKREPORTToolStripMenuItem
            // 
            this.cASHBOOKREPORTToolStripMenuItem.Name = "cASHBOOKREPORTToolStripMenuItem";
            this.cASHBOOKREPORTToolStripMenuItem.Size = new System.Drawing.Size(320, 24);
            this.cASHBOOKREPORTToolStripMenuItem.Text = "CASH BOOK REPORT";
            this.cASHBOOKREPORTToolStripMenuItem.Click += new System.EventHandler(this.cASHBOOKREPORTToolStripMenuItem_Click);
            // 
            // rECEIPTVOUCHERREPORTToolStripMenuItem
            // 
            this.rECEIPTVOUCHERREPORTToolStripMenuItem.Name = "rECEIPTVOUCHERREPORTToolStripMenuItem";
            this.rECEIPTVOUCHERREPORTToolStripMenuItem.Size = new System.Drawing.Size(320, 24);
            this.rECEIPTVOUCHERREPORTToolStripMenuItem.Text = "RECEIPT VOUCHER REPORT";
            this.rECEIPTVOUCHERREPORTToolStripMenuItem.Click += new System.EventHandler(this.rECEIPTVOUCHERREPORTToolStripMenuItem_Click);
            // 
            // pAYMENTVOUCHERREPORTToolStripMenuItem
            // 
            this.pAYMENTVOUCHERREPORTToolStripMenuItem.Name = "pAYMENTVOUCHERREPORTToolStripMenuItem";
            this.pAYMENTVOUCHERREPORTToolStripMenuItem.Size = new System.Drawing.Size(320, 24);
            this.pAYMENTVOUCHERREPORTToolStripMenuItem.Text = "PAYMENT VOUCHER REPORT";
            this.pAYMENTVOUCHERREPORTToolStripMenuItem.Click += new System.EventHandler(this.pAYMENTVOUCHERREPORTToolStripMenuItem_Click);
            // 
            // pURCHASEREPORTToolStripMenuItem
            // 
            this.pURCHASEREPORTToolStripMenuItem.Name = "pURCHASEREPORTToolStripMenuItem";
            this.pURCHASEREPORTToolStripMenuItem.Size = new System.Drawing.Size(320, 24);
            this.pURCHASEREPORTToolStripMenuItem.Text = "PURCHASE REPORT";
            this.pURCHASEREPORTToolStripMenuItem.Click += new System.EventHandler(this.pURCHASEREPORTToolStripMenuItem_Click);
            // 
            // wINDOWSToolStripMenuItem
            // 
            this.wINDOWSToolStripMenuItem.Name = "wINDOWSToolStripMenuItem";
            this.wINDOWSToolStripMenuItem.Size = new System.Drawing.Size(82, 23);
            this.wINDOWSToolStripMenuItem.Text = "WINDOWS";
            // 
            // btnCREATEPRODUCT
            // 
            this.btnCREATEPRODUCT.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnCREATEPRODUCT.Font = new System.Drawing.Font("Century Schoolbook", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCREATEPRODUCT.Location = new System.Drawing.Point(10, 40);
            this.btnCREATEPRODUCT.Name = "btnCREATEPRODUCT";
            this.btnCREATEPRODUCT.Size = new System.Drawing.Size(150, 38);
            this.btnCREATEPRODUCT.TabIndex = 1;
            this.btnCREATEPRODUCT.Text = "CREATE PRODUCT";
            this.btnCREATEPRODUCT.UseVisualStyleBackColor = false;
            this.btnCREATEPRODUCT.Click += new System.EventHandler(this.btnCREATEPRODUCT_Click);
            // 
            // btnPARTYMASTER
            // 
            this.btnPARTYMASTER.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnPARTYMASTER.Font = new System.Drawing.Font("Century Schoolbook", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPARTYMASTER.Location = new System.Drawing.Point(10, 82);
            this.btnPARTYMASTER.Name = "btnPARTYMASTER";
            this.btnPARTYMASTER.Size = new System.Drawing.Size(150, 38);
            this.btnPARTYMASTER.TabIndex = 2;
            this.btnPARTYMASTER.Text = "PARTY MASTER";
            this.btnPARTYMASTER.UseVisualStyleBackColor = false;
            this.btnPARTYMASTER.Click += new System.EventHandler(this.btnPARTYMASTER_Click);
            // 
            // btnGROUPMASTER
            // 
            this.btnGROUPMASTER.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnGROUPMASTER.Font = new System.Drawing.Font("Century Schoolbook", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGROUPMASTER.Location = new System.Drawing.Point(10, 124);
            this.btnGROUPMASTER.Name = "btnGROUPMASTER";
            this.btnGROUPMASTER.Size = new System.Drawing.Size(150, 38);
            this.btnGROUPMASTER.TabIndex = 3;
            this.btnGROUPMASTER.Text = "GROUP MASTER";
            this.btnGROUPMASTER.UseVisualStyleBackColor = false;
            this.btnGROUPMASTER.Click += new System.EventHandler(this.btnGROUPMASTER_Click);
            // 
            // btnSETHEADERFOOTER
            // 
            this.btnSETHEADERFOOTER.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnSETHEADERFOOTER.Font = new System.Drawing.Font("Century Schoolbook", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSETHEADERFOOTER.Location = new System.Drawing.Point(10, 166);
            this.btnSETHEADERFOOTER.Name = "btnSETHEADERFOOTER";
            this.btnSETHEADERFOOTER.Size = new System.Drawing.Size(150, 38);
            this.btnSETHEADERFOOTER.TabIndex = 4;
            this.btnSETHEADERFOOTER.Text = "HEADER && FOOTER";
            this.btnSETHEADERFOOTER.UseVisualStyleBackColor = false;
            this.btnSETHEADERFOOTER.Click += new System.EventHandler(this.btnSETHEADERFOOTER_Click);
            // 
            // btnBANKMASTER
            // 
            this.btnBANKMASTER.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnBANKMASTER.Font = new System.Drawing.Font("Century Schoolbook", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBANKMASTER.Location = new System.Drawing.Point(10, 208);
            this.btnBANKMASTER.Name = "btnBANKMASTER";
            this.btnBANKMASTER.Size = new System.Drawing.Size(150, 38);
            this.btnBANKMASTER.TabIndex = 5;
            this.btnBANKMASTER.Text = "BANK MASTER";
            this.btnBANKMASTER.UseVisualStyleBackColor = false;
            this.btnBANKMASTER.Click += new System.EventHandler(this.btnBANKMASTER_Click);
            // 
            // btnGENERATEBILL
            // 
            this.btnGENERATEBILL.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnGENERATEBILL.Font = new System.Drawing.Font("Century Schoolbook", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGENERATEBILL.Location = new System.Drawing.Point(10, 250);
            this.btnGENERATEBILL.Name = "btnGENERATEBILL";
            this.btnGENERATEBILL.Size = new System.Drawing.Size(150, 38);
            this.btnGENERATEBILL.TabIndex = 6;
            this.btnGENERATEBILL.Text = "GENERATE BILL";
            this.btnGENERATEBILL.UseVisualStyleBackColor = false;
            this.btnGENERATEBILL.Click += new System.EventHandler(this.btnGENERATEBILL_Click);
            // 
            // btnQUOTATION
            // 
            this.btnQUOTATION.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnQUOTATION.Font = new System.Drawing.Font("Century Schoolbook", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnQUOTATION.Location = new System.Drawing.Point(10, 292);
            this.btnQUOTATION.Name = "btnQUOTATION";
            this.btnQUOTATION.Size = new System.Drawing.Size(150, 38);
            this.btnQUOTATION.TabIndex = 7;
            this.btnQUOTATION.Text = "QUOTATION";
            this.btnQUOTATION.UseVisualStyleBackColor = false;
            this.btnQUOTATION.Click += new System.EventHandler(this.btnQUOTATION_Click);
            // 
            // btnPURCHASEENTRY
            // 
            this.btnPURCHASEENTRY.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnPURCHASEENTRY.Font = new System.Drawing.Font("Century Schoolbook", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPURCHASEENTRY.Location = new System.Drawing.Point(10, 334);
            this.btnPURCHASEENTRY.Name = "btnPURCHASEENTRY";
            this.btnPURCHASEENTRY.Size = new System.Drawing.Size(150, 38);
            this.btnPURCHASEENTRY.TabIndex = 8;
            this.btnPURCHASEENTRY.Text = "PURCHASE ENTRY";
            this.btnPURCHASEENTRY.UseVisualStyleBackColor = false;
            this.btnPURCHASEENTRY.Click += new System.EventHandler(this.btnPURCHASEENTRY_Click);
            // 
            // btnARRECEIPT
            // 
            this.btnARRECEIPT.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnARRECEIPT.Font = new System.Drawing.Font("Century Schoolbook", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnARRECEIPT.Location = new System.Drawing.Point(10, 376);
            this.btnARRECEIPT.Name = "btnARRECEIPT";
            this.btnARRECEIPT.Size = new System.Drawing.Size(150, 38);
            this.btnARRECEIPT.TabIndex = 9;
            this.btnARRECEIPT.Text = "RECEIPT VOUCHER";
            this.btnARRECEIPT.UseVisualStyleBackColor = false;
            this.btnARRECEIPT.Click += new System.EventHandler(this.btnARRECEIPT_Click);
            // 
            // btnASPAYMENT
            // 
            this.btnASPAYMENT.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnASPAYMENT.Font = new System.Drawing.Font("Century Schoolbook", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnASPAYMENT.Location = new System.Drawing.Point(10, 418);
            this.btnASPAYMENT.Name = "btnASPAYMENT";
            this.btnASPAYMENT.Size = new System.Drawing.Size(150, 38);
            this.btnASPAYMENT.TabIndex = 10;
            this.btnASPAYMENT.Text = "PAYMENT VOUCHER";
            this.btnASPAYMENT.UseVisualStyleBackColor = false;
            this.btnASPAYMENT.Click += new System.EventHandler(this.btnASPAYMENT_Click);
            // 
            // btnORDER
            // 
            this.btnORDER.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnORDER.Font = new System.Drawing.Font("Century Schoolbook", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnORDER.Location = new System.Drawing.Point(10, 460);
            this.btnORDER.Name = "btnORDER";
            this.btnORDER.Size = new System.Drawing.Size(150, 38);
            this.btnORDER.TabIndex = 11;
            this.btnORDER.Text = "ORDER";
            this.btnORDER.UseVisualStyleBackColor = false;
            this.btnORDER.Click += new System.EventHandler(this.btnORDER_Click);
            // 
            // btnORDERREPORT
            // 
            this.btnORDERREPORT.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnORDERREPORT.Font = new System.Drawing.Font("Century Schoolbook", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnORDERREPORT.Location = new System.Drawing.Point(10, 502);
            this.btnORDERREPORT.Name = "btnORDERREPORT";
            this.btnORDERREPORT.Size = new System.Drawing.Size(150, 38);
            this.btnORDERREPORT.TabIndex = 12;
            this.btnORDERREPORT.Text = "ORDER REPORT";
            this.btnORDERREPORT.UseVisualStyleBackColor = false;
            this.btnORDERREPORT.Click += new System.EventHandler(this.btnORDERREPORT_Click);
            // 
            // btnPURCHASEREPORT
            // 
            this.btnPURCHASEREPORT.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnPURCHASEREPORT.Font = new System.Drawing.Font("Century Schoolbook", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPURCHASEREPORT.Location = new System.Drawing.Point(10, 544);
            this.btnPURCHASEREPORT.Name = "btnPURCHASEREPORT";
            this.btnPURCHASEREPORT.Size = new System.Drawing.Size(150, 38);
            this.btnPURCHASEREPORT.TabIndex = 13;
            this.btnPURCHASEREPORT.Text = "PURCHASE REPORT";
            this.btnPURCHASEREPORT.UseVisualStyleBackColor = false;
            this.btnPURCHASEREPORT.Click += new System.EventHandler(this.btnPURCHASEREPORT_Click);
            // 
            // btnCDOUTSTANDING
            // 
            this.btnCDOUTSTANDING.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnCDOUTSTANDING.Font = new System.Drawing.Font("Century Schoolbook", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCDOUTSTANDING.Location = new System.Drawing.Point(165, 40);
            this.btnCDOUTSTANDING.Name = "btnCDOUTSTANDING";
            this.btnCDOUTSTANDING.Size = new System.Drawing.Size(150, 38);
            this.btnCDOUTSTANDING.TabIndex = 14;
            this.btnCDOUTSTANDING.Text = "C/D OUTSTANDING";
            this.btnCDOUTSTANDING.UseVisualStyleBackColor = false;
            this.btnCDOUTSTANDING.Click += new System.EventHandler(this.btnCDOUTSTANDING_Click);
            // 
            // btnPARTYOUTSTANDING
            // 
            this.btnPARTYOUTSTANDING.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnPARTYOUTSTANDING.Font = new System.Drawing.Font("Century Schoolbook", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPARTYOUTSTANDING.Location = new System.Drawing.Point(165, 82);
            this.btnPARTYOUTSTANDING.Name = "btnPARTYOUTSTANDING";
            this.btnPARTYOUTSTANDING.Size = new System.Drawing.Size(150, 38);
            this.btnPARTYOUTSTANDING.TabIndex = 15;
            this.btnPARTYOUTSTANDING.Text = "PARTY OUTSTANDING";
            this.btnPARTYOUTSTANDING.UseVisualStyleBackColor = false;
            this.btnPARTYOUTSTANDING.Click += new System.EventHandler(this.btnPARTYOUTSTANDING_Click);
            // 
            // btnBANKOUTSTANDING
            // 
            this.btnBANKOUTSTANDING.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnBANKOUTSTANDING.Font = new System.Drawing.Font("Century Schoolbook", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBANKOUTSTANDING.Location = new System.Drawing.Point(165, 124);
            this.btnBANKOUTSTANDING.Name = "btnBANKOUTSTANDING";
            this.btnBANKOUTSTANDING.Size = new System.Drawing.Size(150, 38);
            this.btnBANKOUTSTANDING.TabIndex = 16;
            this.btnBANKOUTSTANDING.Text = "BANK OUTSTANDING";
            this.btnBANKOUTSTANDING.UseVisualStyleBackColor = false;
            this.btnBANKOUTSTANDING.Click += new System.EventHandler(this.btnBANKOUTSTANDING_Click);
            // 
            // btnQUOTATIONREPORT
            // 
            this.btnQUOTATIONREPORT.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnQUOTATIONREPORT.Font = new System.Drawing.Font("Century Schoolbook", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnQUOTATIONREPORT.Location = new System.Drawing.Point(165, 166);
            this.btnQUOTATIONREPORT.Name = "btnQUOTATIONREPORT";
            this.btnQUOTATIONREPORT.Size = new System.Drawing.Size(150, 38);
            this.btnQUOTATIONREPORT.TabIndex = 17;
            this.btnQUOTATIONREPORT.Text = "QUOTATION REPORT";
            this.btnQUOTATIONREPORT.UseVisualStyleBackColor = false;
            this.btnQUOTATIONREPORT.Click += new System.EventHandler(this.btnQUOTATIONREPORT_Click);
            // 
            // btnSALEREPORT
            // 
            this.btnSALEREPORT.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnSALEREPORT.Font = new System.Drawing.Font("Century Schoolbook", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSALEREPORT.Location = new System.Drawing.Point(165, 208);
            this.btnSALEREPORT.Name = "btnSALEREPORT";
            this.btnSALEREPORT.Size = new System.Drawing.Size(150, 38);
            this.btnSALEREPORT.TabIndex = 18;
            this.btnSALEREPORT.Text = "SALE REPORT";
            this.btnSALEREPORT.UseVisualStyleBackColor = false;
            this.btnSALEREPORT.Click += new System.EventHandler(this.btnSALEREPORT_Click);
            // 
            // btnTAXCOLLECTIONREPORT
            // 
            this.btnTAXCOLLECTIONREPORT.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnTAXCOLLECTIONREPORT.Font = new System.Drawing.Font("Century Schoolbook", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTAXCOLLECTIONREPORT.Location = new System.Drawing.Point(165, 250);
            this.btnTAXCOLLECTIONREPORT.Name = "btnTAXCOLLECTIONREPORT";
            this.btnTAXCOLLECTIONREPORT.Size = new System.Drawing.Size(150, 38);
            this.btnTAXCOLLECTIONREPORT.TabIndex = 19;
            this.btnTAXCOLLECTIONREPORT.Text = "TAX COLLECTION";
            this.btnTAXCOLLECTIONREPORT.UseVisualStyleBackColor = false;
            this.btnTAXCOLLECTIONREPORT.Click += new System.EventHandler(this.btnTAXCOLLECTIONREPORT_Click);
            // 
            // btnTRANSFERBAL
            // 
            this.btnTRANSFERBAL.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnTRANSFERBAL.Font = new System.Drawing.Font("Century Schoolbook", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTRANSFERBAL.Location = new System.Drawing.Point(165, 292);
            this.btnTRANSFERBAL.Name = "btnTRANSFERBAL";
            this.btnTRANSFERBAL.Size = new System.Drawing.Size(150, 38);
            this.btnTRANSFERBAL.TabIndex = 20;
            this.btnTRANSFERBAL.Text = "TRANSFER BALANCE";
            this.btnTRANSFERBAL.UseVisualStyleBackColor = false;
            this.btnTRANSFERBAL.Click += new System.EventHandler(this.btnTRANSFERBAL_Click);
            // 
            // btnSESSION
            // 
            this.btnSESSION.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnSESSION.Font = new System.Drawing.Font("Century Schoolbook", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSESSION.Location = new System.Drawing.Point(165, 334);
            this.btnSESSION.Name = "btnSESSION";
            this.btnSESSION.Size = new System.Drawing.Size(150, 38);
            this.btnSESSION.TabIndex = 21;
            this.btnSESSION.Text = "SESSION";
            this.btnSESSION.UseVisualStyleBackColor = false;
            this.btnSESSION.Click += new System.EventHandler(this.btnSESSION_Click);
            // 
            // btnREFSETUP
            // 
            this.btnREFSETUP.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnREFSETUP.Font = new System.Drawing.Font("Century Schoolbook", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnREFSETUP.Location = new System.Drawing.Point(165, 376);
            this.btnREFSETUP.Name = "btnREFSETUP";
            this.btnREFSETUP.Size = new System.Drawing.Size(150, 38);
            this.btnREFSETUP.TabIndex = 22;
            this.btnREFSETUP.Text = "REFERENCE SETUP";
            this.btnREFSETUP.UseVisualStyleBackColor = false;
            this.btnREFSETUP.Click += new System.EventHandler(this.btnREFSETUP_Click);
            // 
            // btnPRETRANTYPE
            // 
            this.btnPRETRANTYPE.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnPRETRANTYPE.Font = new System.Drawing.Font("Century Schoolbook", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPRETRANTYPE.Location = new System.Drawing.Point(165, 418);
            this.btnPRETRANTYPE.Name = "btnPRETRANTYPE";
            this.btnPRETRANTYPE.Size = new System.Drawing.Size(150, 38);
            this.btnPRETRANTYPE.TabIndex = 23;
            this.btnPRETRANTYPE.Text = "TRANSACTION TYPE";
            this.btnPRETRANTYPE.UseVisualStyleBackColor = false;
            this.btnPRETRANTYPE.Visible = false;
            this.btnPRETRANTYPE.Click += new System.EventHandler(this.btnPRETRANTYPE_Click);
            // 
            // btnADDFORM
            // 
            this.btnADDFORM.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnADDFORM.Font = new System.Drawing.Font("Century Schoolbook", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnADDFORM.Location = new System.Drawing.Point(165, 460);
            this.btnADDFORM.Name = "btnADDFORM";
            this.btnADDFORM.Size = new System.Drawing.Size(150, 38);
            this.btnADDFORM.TabIndex = 24;
            this.btnADDFORM.Text = "ADD FORM";
            this.btnADDFORM.UseVisualStyleBackColor = false;
            this.btnADDFORM.Visible = false;
            this.btnADDFORM.Click += new System.EventHandler(this.btnADDFORM_Click);
            // 
            // btnCAQUERY
            // 
            this.btnCAQUERY.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnCAQUERY.Font = new System.Drawing.Font("Century Schoolbook", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCAQUERY.Location = new System.Drawing.Point(165, 502);
            this.btnCAQUERY.Name = "btnCAQUERY";
            this.btnCAQUERY.Size = new System.Drawing.Size(150, 38);
            this.btnCAQUERY.TabIndex = 25;
            this.btnCAQUERY.Text = "QUERY";
            this.btnCAQUERY.UseVisualStyleBackColor = false;
            this.btnCAQUERY.Visible = false;
            this.btnCAQUERY.Click += new System.EventHandler(this.btnCAQUERY_Click);
            // 
            // btnLOGOUT
            // 
            this.btnLOGOUT.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnLOGOUT.Font = new System.Drawing.Font("Century Schoolbook", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLOGOUT.Location = new System.Drawing.Point(165, 544);
            this.btnLOGOUT.Name = "btnLOGOUT";
            this.btnLOGOUT.Size = new System.Drawing.Size(150, 38);
            this.btnLOGOUT.TabIndex = 26;
            this.btnLOGOUT.Text = "LOGOUT";
            this.btnLOGOUT.UseVisualStyleBackColor = false;
            this.btnLOGOUT.Click += new System.EventHandler(this.btnLOGOUT_Click);
            // 
            // lvPendingOrders
            // 
            this.lvPendingOrders.Font = new System.Drawing.Font("Century Schoolbook", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvPendingOrders.HideSelection = false;
            this.lvPendingOrders.Location = new System.Drawing.Point(325, 40);
            this.lvPendingOrders.Name = "lvPendingOrders";
            this.lvPendingOrders.Size = new System.Drawing.Size(870, 500);
            this.lvPendingOrders.TabIndex = 27;
            this.lvPendingOrders.UseCompatibleStateImageBehavior = false;
            this.lvPendingOrders.View = System.Windows.Forms.View.Details;
            this.lvPendingOrders.Visible = false;
            this.lvPendingOrders.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvPendingOrders_MouseClick);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Century Schoolbook", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(10, 590);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(66, 20);
            this.label4.Text = "DATE :";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Century Schoolbook", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(84, 590);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(20, 20);
            this.label9.Text = "-";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Century Schoolbook", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(220, 590);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(66, 20);
            this.label5.Text = "TIME :";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Century Schoolbook", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(294, 590);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(20, 20);
            this.label10.Text = "-";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Century Schoolbook", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(420, 590);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(66, 20);
            this.label6.Text = "USER :";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Century Schoolbook", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(494, 590);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(20, 20);
            this.label11.Text = "-";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Century Schoolbook", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(640, 590);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(99, 20);
            this.label7.Text = "MACHINE :";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Century Schoolbook", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(747, 590);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(20, 20);
            this.label12.Text = "-";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Century Schoolbook", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(910, 590);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(99, 20);
            this.label8.Text = "SESSION :";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Century Schoolbook", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(1017, 590);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(20, 20);
            this.label13.Text = "-";
            // 
            // lbluid
            // 
            this.lbluid.AutoSize = true;
            this.lbluid.Font = new System.Drawing.Font("Century Schoolbook", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbluid.Location = new System.Drawing.Point(10, 620);
            this.lbluid.Name = "lbluid";
            this.lbluid.Size = new System.Drawing.Size(66, 20);
            this.lbluid.Text = "lbluid";
            this.lbluid.Visible = false;
            // 
            // lbluserlevel
            // 
            this.lbluserlevel.AutoSize = true;
            this.lbluserlevel.Font = new System.Drawing.Font("Century Schoolbook", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbluserlevel.Location = new System.Drawing.Point(120, 620);
            this.lbluserlevel.Name = "lbluserlevel";
            this.lbluserlevel.Size = new System.Drawing.Size(132, 20);
            this.lbluserlevel.Text = "lbluserlevel";
            this.lbluserlevel.Visible = false;
            // 
            // pnlReminder
            // 
            this.pnlReminder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlReminder.Controls.Add(this.pbCLOSE);
            this.pnlReminder.Location = new System.Drawing.Point(825, 40);
            this.pnlReminder.Name = "pnlReminder";
            this.pnlReminder.Size = new System.Drawing.Size(365, 150);
            this.pnlReminder.TabIndex = 28;
            this.pnlReminder.Visible = false;
            // 
            // pbCLOSE
            // 
            this.pbCLOSE.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbCLOSE.Image = global::SALEPURCHASEMINIAPPLICATION.Properties.Resources.close_icon;
            this.pbCLOSE.Location = new System.Drawing.Point(336, 3);
            this.pbCLOSE.Name = "pbCLOSE";
            this.pbCLOSE.Size = new System.Drawing.Size(24, 24);
            this.pbCLOSE.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbCLOSE.TabIndex = 0;
            this.pbCLOSE.TabStop = false;
            this.pbCLOSE.Click += new System.EventHandler(this.pbCLOSE_Click);
            // 
            // LOGIN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(1205, 640);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "LOGIN";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sutra POS(Mini Bill)-TELRONO TECH";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LOGIN_FormClosing);
            this.Load += new System.EventHandler(this.LOGIN_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LOGIN_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.pnlReminder.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbCLOSE)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtUID;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtPWD;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Both KeyDown and KeyPress of this session picker go to LOGIN handlers.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbSession;
        private System.Windows.Forms.Button btnLogin;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnCONFIGURE;
        /// <summary>
        /// TabStop is false, so Tab goes from CONFIGURE (index 5) straight to SUBMIT ISSUE TICKET
        /// (index 7) and skips this multiline box.
        /// </summary>
        private System.Windows.Forms.TextBox txtContactInfo;
        private System.Windows.Forms.Button btnSUBMITISSUETICKET;
        /// <summary>
        /// Starts hidden, so showing it and hiding panel1 swaps the whole screen. Its first child,
        /// menuStrip1, is also the form's MainMenuStrip.
        /// </summary>
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem cOMPANYToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cOMPANYMODIFICATIONToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cREATEUSERToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uSERPERMISSIONToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cHANGEPASSWORDToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dATABASEBACKUPToolStripMenuItem;
        /// <summary>
        /// Has a click handler but starts with Visible false, so it does not appear in the COMPANY
        /// menu until code shows it.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem dEFAULTFORMToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rEFERENCESETUPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dELETEDATAToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lOGOUTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eXITToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mASTERToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cREATEPRODUCTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pARTYMASTERToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gROUPMASTERoolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sETHEADERFOOTERToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bANKMASTERToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem oTHERMASTERToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tAXCODESETUPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tAXSTRUCTUREToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sETTLEMENTMASTERToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tRANSACTIONToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gENERATEBILLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem qUOTATIONToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pURCHASEENTRYToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aRRECEIPTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aSPAYMENTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem iNTERTRANSFERBANKToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dELETEPURCHASEENTRYBULKToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem oRDERToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem oRDERToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem oRDERREPORTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem oUTSTANDINGRPTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem iSSUEPURCHASEREPORTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cDOUTSTANDINGREPORTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pARTYOUTSTANDINGREPORTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bANKOUTSTANDINGREPORTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem qUOTATIONREPORTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rEPORTSToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sALEREPORTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tAXCOLLECTIONREPORTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gSTSALETOEXCELToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gSTPURCHASETOEXCELToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gSTSESSIONPURCHASETOEXCELToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cASHBOOKREPORTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rECEIPTVOUCHERREPORTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pAYMENTVOUCHERREPORTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pURCHASEREPORTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wINDOWSToolStripMenuItem;
        private System.Windows.Forms.Button btnCREATEPRODUCT;
        private System.Windows.Forms.Button btnPARTYMASTER;
        private System.Windows.Forms.Button btnGROUPMASTER;
        private System.Windows.Forms.Button btnSETHEADERFOOTER;
        private System.Windows.Forms.Button btnBANKMASTER;
        private System.Windows.Forms.Button btnGENERATEBILL;
        private System.Windows.Forms.Button btnQUOTATION;
        private System.Windows.Forms.Button btnPURCHASEENTRY;
        private System.Windows.Forms.Button btnARRECEIPT;
        private System.Windows.Forms.Button btnASPAYMENT;
        private System.Windows.Forms.Button btnORDER;
        private System.Windows.Forms.Button btnORDERREPORT;
        private System.Windows.Forms.Button btnPURCHASEREPORT;
        private System.Windows.Forms.Button btnCDOUTSTANDING;
        private System.Windows.Forms.Button btnPARTYOUTSTANDING;
        private System.Windows.Forms.Button btnBANKOUTSTANDING;
        private System.Windows.Forms.Button btnQUOTATIONREPORT;
        private System.Windows.Forms.Button btnSALEREPORT;
        private System.Windows.Forms.Button btnTAXCOLLECTIONREPORT;
        private System.Windows.Forms.Button btnTRANSFERBAL;
        private System.Windows.Forms.Button btnSESSION;
        private System.Windows.Forms.Button btnREFSETUP;
        /// <summary>
        /// This button, btnADDFORM and btnCAQUERY start hidden, leaving gaps at y 418, 460 and 502
        /// in the second column.
        /// </summary>
        private System.Windows.Forms.Button btnPRETRANTYPE;
        private System.Windows.Forms.Button btnADDFORM;
        private System.Windows.Forms.Button btnCAQUERY;
        private System.Windows.Forms.Button btnLOGOUT;
        /// <summary>
        /// Details view that starts hidden and spans x 325 to 1195 and y 40 to 540 beside the
        /// button columns.
        /// </summary>
        private System.Windows.Forms.ListView lvPendingOrders;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Public, so code outside LOGIN can set it. It sits right of the DATE caption and shows a
        /// dash until written.
        /// </summary>
        public System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// Public like label9, and placed right of the SESSION caption.
        /// </summary>
        public System.Windows.Forms.Label label13;
        /// <summary>
        /// Public and hidden, with its own name as text until set; lbluserlevel follows the same
        /// pattern.
        /// </summary>
        public System.Windows.Forms.Label lbluid;
        public System.Windows.Forms.Label lbluserlevel;
        /// <summary>
        /// Added to panel2 before lvPendingOrders, so it lies above the list where the two overlap
        /// at x 825 to 1190. pbCLOSE at x 336 is 24 wide, so it ends 5 pixels inside the 365 pixel
        /// width.
        /// </summary>
        private System.Windows.Forms.Panel pnlReminder;
        private System.Windows.Forms.PictureBox pbCLOSE;
    }
}
