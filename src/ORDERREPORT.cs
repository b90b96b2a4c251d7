/*
 * A dialog that collects a firm, a from/to date range and an order status, then opens
 * REPORT.ORDERREPORTFORM with those choices. On load it reads date, session and organization from
 * the owning LOGIN form and fills the firm list from PCSNP_FIRM. It then preselects the
 * PCSNP_ORGANIZATION name whose User_Level is 'T'. Key handlers make both combo boxes
 * selection-only and let Enter step through the controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace SALEPURCHASEMINIAPPLICATION
{
    public class ORDERREPORT : Form
    {
        private SqlCommand cmd;
        private SqlDataAdapter da;
        private DataSet ds;
        /// <summary>
        /// This is replaced in the constructor by a connection built from DataLAccess's connection
        /// string. SqlDataAdapter.Fill opens it for each query and returns it to closed.
        /// </summary>
        private readonly SqlConnection con = new SqlConnection();
        private readonly DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Kept as a field because its PCSNP_FIRM table stays bound as cmbFIRM's DataSource.
        /// </summary>
        private DataSet dsCMPINFO;
        private string frmdt;
        private string todt;
        /// <summary>
        /// These three are copied from the owner in ORDERREPORT_Load, and session and organization
        /// are later handed to the report.
        /// </summary>
        private string date;
        private string organization;
        private string session;

        private IContainer components;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripClose;
        private ToolStripButton toolStripNew;
        private ToolStripButton toolStripAlert;
        private ToolStripButton toolStripPrint;
        private Label label44;
        private ComboBox cmbFIRM;
        private Button btnCLOSE;
        private Button btnOK;
        private Label label3;
        private ComboBox cmbSTATUS;
        private Label label2;
        private Label label1;
        private DateTimePicker dateTO;
        private DateTimePicker dateFROM;

        public delegate void delPASSDATA(string fdt, string tdt, ComboBox st, string ssn, ComboBox sbfm, string fm);

        public ORDERREPORT()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void ORDERREPORT_Load(object sender, EventArgs e)
        {
            try
            {
                // Owner must be a LOGIN form. Any other owner throws here, and the catch below
                // only shows the message, so the form stays unfilled.
                var p = (LOGIN)Owner;
                date = p.label9.Text;
                session = p.label13.Text;
                // Keeps the text after the first "->". For an owner titled "MAIN->ABC", IndexOf
                // returns 4, so Substring(6) yields "ABC". Without "->", IndexOf is -1 and the
                // title is kept from index 1.
                organization = p.Text.Substring(p.Text.IndexOf("->") + 2);
                Text = "ORDER REPORT->" + organization;
                // The list has to be bound before cmbFIRM.Text is set below, so that the text can
                // match a bound item.
                BINDCOMPANY();
                var s = "select Organization_Name from PCSNP_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(s, con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ORGANIZATION");
                if (ds.Tables["PCSNP_ORGANIZATION"].Rows.Count > 0)
                    cmbFIRM.Text = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                cmbFIRM.Focus();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }


        private void BINDCOMPANY()
        {
            try
            {
                var s = "select Organization_Name from PCSNP_FIRM";
                da = new SqlDataAdapter(s, con);
                dsCMPINFO = new DataSet();
                da.Fill(dsCMPINFO, "PCSNP_FIRM");
                if (dsCMPINFO.Tables["PCSNP_FIRM"].Rows.Count > 0)
                {
                    cmbFIRM.DataSource = dsCMPINFO.Tables["PCSNP_FIRM"];
                    cmbFIRM.DisplayMember = "Organization_Name";
                    // Clears the automatic selection of the first row, so no firm is chosen until
                    // ORDERREPORT_Load sets one. With no rows, the combo is left unbound.
                    cmbFIRM.SelectedIndex = -1;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Dates are passed as the pickers' display text in "dd MMMM yyyy" format, not as
            // DateTime values.
            frmdt = dateFROM.Text;
            todt = dateTO.Text;
            var ff = new REPORT.ORDERREPORTFORM();
            // The delegate is invoked immediately, so this amounts to a direct call to ff.DATA
            // before the form is shown. The combo boxes themselves are passed, not their text.
            new delPASSDATA(ff.DATA)(frmdt, todt, cmbSTATUS, session, cmbFIRM, organization);
            ff.Show();
            
        } 

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Asterisk) == DialogResult.OK)
                {Close();}
            
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Asterisk) == DialogResult.OK)
                {Close();}
            
        }

        private void ORDERREPORT_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees keys first. Enter is swallowed and focus moves by
            // TabIndex through firm, from, to, status, OK and Close, wrapping around.
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, true, true, true, true);
            }

            if (e.KeyCode == Keys.Escape)
            {
                if (
                    MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Asterisk) == DialogResult.OK)
                {Close();}
                return;
            }
        }

        private void cmbFIRM_KeyDown(object sender, KeyEventArgs e)
        {
            // Together with the KeyPress handler, this blocks typing and erasing, so a firm can
            // only be picked from the list.
            if(e.KeyCode==Keys.Back || e.KeyCode == Keys.Delete)
            {e.Handled = true;}

        }

        private void cmbFIRM_KeyPress(object sender, KeyPressEventArgs e)
        {
           e.Handled=true;
        }

        /// <summary>
        /// The same blocking as for cmbFIRM keeps the status to ALL, COMPLETED, PENDING or
        /// CANCELLED.
        /// </summary>
        private void cmbSTATUS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
            { e.Handled = true; }
        }

        private void cmbSTATUS_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls. The City_Name DisplayMember set on cmbFIRM here is
        /// replaced by Organization_Name in BINDCOMPANY.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(ORDERREPORT));
            toolStrip1 = new ToolStrip();
            toolStripClose = new ToolStripButton();
            toolStripNew = new ToolStripButton();
            toolStripAlert = new ToolStripButton();
            toolStripPrint = new ToolStripButton();
            label44 = new Label();
            cmbFIRM = new ComboBox();
            btnCLOSE = new Button();
            btnOK = new Button();
            label3 = new Label();
            cmbSTATUS = new ComboBox();
            label2 = new Label();
            label1 = new Label();
            dateTO = new DateTimePicker();
            dateFROM = new DateTimePicker();
            toolStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // toolStrip1
            // 
            toolStrip1.BackColor = Color.FromArgb(0, 192, 0);
            toolStrip1.Items.AddRange(new ToolStripItem[] { toolStripClose, toolStripNew, toolStripAlert, toolStripPrint });
            toolStrip1.Location = new Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new Size(531, 25);
            toolStrip1.TabIndex = 222;
            toolStrip1.Text = "toolStrip1";
            // 
            // toolStripClose
            // 
            toolStripClose.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripClose.Image = Properties.Resources.close_icon;
            toolStripClose.ImageTransparentColor = Color.Magenta;
            toolStripClose.Name = "toolStripClose";
            toolStripClose.Size = new Size(23, 22);
            toolStripClose.Text = "CLOSE";
            toolStripClose.Click += toolStripClose_Click;
            // 
            // toolStripNew
            // 
            toolStripNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripNew.Image = Properties.Resources.new_icon;
            toolStripNew.ImageTransparentColor = Color.Magenta;
            toolStripNew.Name = "toolStripNew";
            toolStripNew.Size = new Size(23, 22);
            toolStripNew.Text = "RESET";
            // 
            // toolStripAlert
            // 
            toolStripAlert.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripAlert.Image = Properties.Resources.alert;
            toolStripAlert.ImageTransparentColor = Color.Magenta;
            toolStripAlert.Name = "toolStripAlert";
            toolStripAlert.Size = new Size(23, 22);
            toolStripAlert.Text = "ALERT";
            // 
            // toolStripPrint
            // 
            toolStripPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripPrint.Image = Properties.Resources.print;
            toolStripPrint.ImageTransparentColor = Color.Magenta;
            toolStripPrint.Name = "toolStripPrint";
            toolStripPrint.Size = new Size(23, 22);
            toolStripPrint.Text = "PRINT";
            // 
            // label44
            // 
            label44.AutoSize = true;
            label44.Font = new Font("Century Schoolbook", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label44.ForeColor = Color.Black;
            label44.Location = new Point(8, 42);
            label44.Name = "label44";
            label44.Size = new Size(54, 20);
            label44.TabIndex = 231;
            label44.Text = "FIRM";
            // 
            // cmbFIRM
            // 
            cmbFIRM.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cmbFIRM.AutoCompleteSource = AutoCompleteSource.ListItems;
            cmbFIRM.DisplayMember = "City_Name";
            cmbFIRM.Font = new Font("Century Schoolbook", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cmbFIRM.FormattingEnabled = true;
            cmbFIRM.Location = new Point(130, 39);
            cmbFIRM.Margin = new Padding(3, 4, 3, 4);
            cmbFIRM.MaxLength = 110;
            cmbFIRM.Name = "cmbFIRM";
            cmbFIRM.Size = new Size(388, 28);
            cmbFIRM.TabIndex = 1;
            cmbFIRM.ValueMember = "City_Name";
            cmbFIRM.KeyDown += cmbFIRM_KeyDown;
            cmbFIRM.KeyPress += cmbFIRM_KeyPress;
            // 
            // btnCLOSE
            // 
            btnCLOSE.BackColor = SystemColors.ButtonHighlight;
            btnCLOSE.Font = new Font("Century Schoolbook", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnCLOSE.Image = Properties.Resources.close_icon;
            btnCLOSE.ImageAlign = ContentAlignment.TopCenter;
            btnCLOSE.Location = new Point(233, 161);
            btnCLOSE.Name = "btnCLOSE";
            btnCLOSE.Size = new Size(104, 52);
            btnCLOSE.TabIndex = 6;
            btnCLOSE.Text = "CLOSE";
            btnCLOSE.TextAlign = ContentAlignment.BottomCenter;
            btnCLOSE.UseVisualStyleBackColor = false;
            btnCLOSE.Click += btnCLOSE_Click;
            // 
            // btnOK
            // 
            btnOK.BackColor = SystemColors.ButtonHighlight;
            btnOK.Font = new Font("Century Schoolbook", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnOK.Image = Properties.Resources.ok;
            btnOK.ImageAlign = ContentAlignment.TopCenter;
            btnOK.Location = new Point(130, 161);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(104, 52);
            btnOK.TabIndex = 5;
            btnOK.Text = "OK";
            btnOK.TextAlign = ContentAlignment.BottomCenter;
            btnOK.UseVisualStyleBackColor = false;
            btnOK.Click += btnOK_Click;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("Century Schoolbook", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label3.Location = new Point(8, 130);
            label3.Name = "label3";
            label3.Size = new Size(76, 20);
            label3.TabIndex = 230;
            label3.Text = "STATUS";
            // 
            // cmbSTATUS
            // 
            cmbSTATUS.Font = new Font("Century Schoolbook", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cmbSTATUS.FormattingEnabled = true;
            cmbSTATUS.Items.AddRange(new object[] { "ALL", "COMPLETED", "PENDING", "CANCELLED" });
            cmbSTATUS.Location = new Point(130, 127);
            cmbSTATUS.Name = "cmbSTATUS";
            cmbSTATUS.Size = new Size(178, 28);
            cmbSTATUS.TabIndex = 4;
            cmbSTATUS.Text = "ALL";
            cmbSTATUS.KeyDown += cmbSTATUS_KeyDown;
            cmbSTATUS.KeyPress += cmbSTATUS_KeyPress;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Century Schoolbook", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label2.Location = new Point(8, 100);
            label2.Name = "label2";
            label2.Size = new Size(83, 20);
            label2.TabIndex = 229;
            label2.Text = "TO DATE";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Century Schoolbook", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label1.Location = new Point(8, 71);
            label1.Name = "label1";
            label1.Size = new Size(110, 20);
            label1.TabIndex = 227;
            label1.Text = "FROM DATE";
            // 
            // dateTO
            // 
            dateTO.CustomFormat = "dd MMMM yyyy";
            dateTO.Font = new Font("Century Schoolbook", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dateTO.Format = DateTimePickerFormat.Custom;
            dateTO.Location = new Point(130, 98);
            dateTO.Name = "dateTO";
            dateTO.Size = new Size(178, 27);
            dateTO.TabIndex = 3;
            // 
            // dateFROM
            // 
            dateFROM.CustomFormat = "dd MMMM yyyy";
            dateFROM.Font = new Font("Century Schoolbook", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dateFROM.Format = DateTimePickerFormat.Custom;
            dateFROM.Location = new Point(130, 69);
            dateFROM.Name = "dateFROM";
            dateFROM.Size = new Size(178, 27);
            dateFROM.TabIndex = 2;
            // 
            // ORDERREPORT
            // 
            AutoScaleDimensions = new SizeF(7F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(531, 234);
            Controls.Add(toolStrip1);
            Controls.Add(label44);
            Controls.Add(cmbFIRM);
            Controls.Add(btnCLOSE);
            Controls.Add(btnOK);
            Controls.Add(label3);
            Controls.Add(cmbSTATUS);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(dateTO);
            Controls.Add(dateFROM);
            Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MaximizeBox = false;
            Name = "ORDERREPORT";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "ORDER REPORT";
            Load += ORDERREPORT_Load;
            KeyDown += ORDERREPORT_KeyDown;
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
