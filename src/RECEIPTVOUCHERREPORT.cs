/*
 * A dialog that gathers a firm, a date range and a Y/N status and hands them to a
 * RECEIPTVOUCHERREPORTFORM. On load it reads the date, session and organization from the owning
 * LOGIN form. It then fills the firm list from TELRONO_FIRM and preselects the organization whose
 * User_Level is 'T'. OK passes the picked values through a delegate into the report form before
 * showing it. A form-level key handler turns Enter into a move to the next field and Escape into a
 * confirmed close.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;
using System.Web;

using SALEPURCHASEMINIAPPLICATION.REPORT;

namespace SALEPURCHASEMINIAPPLICATION
{
    public class RECEIPTVOUCHERREPORT : System.Windows.Forms.Form
    {
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// The constructor calls CreateConnection on this object first, because con is rebuilt from
        /// its SqlCon connection string.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        SqlCommand cmd;
        SqlDataAdapter da;
        DataSet ds, dsCMPINFO;
        /// <summary>
        /// Filled from the date pickers' Text, so they hold "dd MMMM yyyy" strings, not DateTime
        /// values.
        /// </summary>
        string frmdt, todt;
        string date, organization, session;

        private System.ComponentModel.IContainer components = null;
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

        public RECEIPTVOUCHERREPORT()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        private void RECEIPTVOUCHERREPORT_Load(object sender, System.EventArgs e)
        {
            try
            {
                // The form must be shown with a LOGIN as its Owner; any other owner fails the cast
                // and lands in the generic catch below.
                LOGIN f = (LOGIN)this.Owner;
                date = f.label9.Text;
                session = f.label13.Text;
                // Keeps the text after the first "->" in the owner's caption, e.g. "SALES->ABC"
                // gives "ABC".
                organization = f.Text.Substring(f.Text.IndexOf("->") + 2);
                // Runs before the query below so the list is bound before its Text is set; setting
                // Text on the bound list can then select the matching entry.
                this.BINDCOMPANY();

                string strFM = "select Organization_Name from TELRONO_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(strFM, con);
                ds = new DataSet();
                da.Fill(ds, "TELRONO_ORGANIZATION");
                if (ds.Tables["TELRONO_ORGANIZATION"].Rows.Count > 0)
                {
                    cmbFIRM.Text = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                }

                this.ActiveControl = cmbFIRM;
            }
            catch (SqlException sqlex)
            {
                MessageBox.Show(sqlex.Message);
            }
            catch (Exception excp)
            {
                MessageBox.Show(excp.Message);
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
                string strcmp = "select Organization_Name from TELRONO_FIRM";
                da = new SqlDataAdapter(strcmp, con);
                dsCMPINFO = new DataSet();
                da.Fill(dsCMPINFO, "TELRONO_FIRM");
                if (dsCMPINFO.Tables["TELRONO_FIRM"].Rows.Count > 0)
                {
                    cmbFIRM.DataSource = dsCMPINFO.Tables["TELRONO_FIRM"];
                    cmbFIRM.DisplayMember = "Organization_Name";
                    // Clears the automatic first-row selection so the load step decides which firm
                    // is shown.
                    cmbFIRM.SelectedIndex = -1;
                }
            }
            catch (SqlException sqlex)
            {
                MessageBox.Show(sqlex.Message);
            }
            catch (Exception excp)
            {
                MessageBox.Show(excp.Message);
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Passes the two ComboBox controls themselves rather than their text, so the receiver
        /// reads them directly.
        /// </summary>
        public delegate void delPASSDATA(string fdt, string tdt, ComboBox st, string ssn, ComboBox subfm, string fm);
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            frmdt = this.dateFROM.Text;
            todt = this.dateTO.Text;

            RECEIPTVOUCHERREPORTFORM f = new RECEIPTVOUCHERREPORTFORM();
            // Calling the delegate runs f.DATA right away, so the report form has its inputs
            // before Show.
            delPASSDATA DEL = new delPASSDATA(f.DATA);
            DEL(frmdt, todt, this.cmbSTATUS, session, this.cmbFIRM, organization);
            f.Show();
        }
        private void btnCLOSE_Click(object sender, System.EventArgs e)
        {
            if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }
        private void toolStripClose_Click(object sender, System.EventArgs e)
        {
            if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }
        /// <summary>
        /// KeyPreview is on, so this handler sees keys before the focused control does.
        /// </summary>
        private void RECEIPTVOUCHERREPORT_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                // SuppressKeyPress stops Enter from reaching the control; focus then moves forward
                // through tab stops, wrapping at the end.
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {

                    this.Close();
                }
                return;
            }
        }
        private void cmbFIRM_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }
        private void cmbFIRM_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Discards every typed character, so a firm can only be picked from the list.
            e.Handled = true;
        }
        private void cmbSTATUS_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        private void cmbSTATUS_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Together with the Delete handling above, this keeps the status to a list value,
            // which starts as "Y".
            e.Handled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RECEIPTVOUCHERREPORT));
            Font regularFont = new Font("Century Schoolbook", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            Font boldFont = new Font("Century Schoolbook", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));

            this.toolStrip1 = new ToolStrip();
            this.toolStripClose = new ToolStripButton();
            this.toolStripNew = new ToolStripButton();
            this.toolStripAlert = new ToolStripButton();
            this.toolStripPrint = new ToolStripButton();
            this.label44 = new Label();
            this.cmbFIRM = new ComboBox();
            this.btnCLOSE = new Button();
            this.btnOK = new Button();
            this.label3 = new Label();
            this.cmbSTATUS = new ComboBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.dateTO = new DateTimePicker();
            this.dateFROM = new DateTimePicker();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = Color.FromArgb(0, 192, 0);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
                this.toolStripClose,
                this.toolStripNew,
                this.toolStripAlert,
                this.toolStripPrint});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(547, 25);
            this.toolStrip1.TabIndex = 225;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripClose
            // 
            this.toolStripClose.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripClose.Image = Properties.Resources.close_icon;
            this.toolStripClose.ImageTransparentColor = Color.Magenta;
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Size = new Size(23, 22);
            this.toolStripClose.Text = "CLOSE";
            this.toolStripClose.Click += new EventHandler(this.toolStripClose_Click);
            // 
            // toolStripNew
            // 
            this.toolStripNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripNew.Image = Properties.Resources.new_icon;
            this.toolStripNew.ImageTransparentColor = Color.Magenta;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Size = new Size(23, 22);
            this.toolStripNew.Text = "RESET";
            this.toolStripNew.Visible = false;
            // 
            // toolStripAlert
            // 
            this.toolStripAlert.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripAlert.Image = Properties.Resources.alert;
            this.toolStripAlert.ImageTransparentColor = Color.Magenta;
            this.toolStripAlert.Name = "toolStripAlert";
            this.toolStripAlert.Size = new Size(23, 22);
            this.toolStripAlert.Text = "ALERT";
            this.toolStripAlert.Visible = false;
            // 
            // toolStripPrint
            // 
            this.toolStripPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripPrint.Image = Properties.Resources.print;
            this.toolStripPrint.ImageTransparentColor = Color.Magenta;
            this.toolStripPrint.Name = "toolStripPrint";
            this.toolStripPrint.Size = new Size(23, 22);
            this.toolStripPrint.Text = "PRINT";
            this.toolStripPrint.Visible = false;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Font = regularFont;
            this.label44.ForeColor = Color.Black;
            this.label44.Location = new Point(18, 43);
            this.label44.Name = "label44";
            this.label44.Size = new Size(54, 20);
            this.label44.TabIndex = 233;
            this.label44.Text = "FIRM";
            // 
            // cmbFIRM
            // 
            this.cmbFIRM.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbFIRM.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbFIRM.DisplayMember = "City_Name";
            this.cmbFIRM.Font = regularFont;
            this.cmbFIRM.FormattingEnabled = true;
            this.cmbFIRM.Location = new Point(142, 40);
            this.cmbFIRM.Margin = new Padding(3, 4, 3, 4);
            this.cmbFIRM.MaxLength = 110;
            this.cmbFIRM.Name = "cmbFIRM";
            this.cmbFIRM.Size = new Size(388, 28);
            this.cmbFIRM.TabIndex = 1;
            this.cmbFIRM.ValueMember = "City_Name";
            this.cmbFIRM.KeyDown += new KeyEventHandler(this.cmbFIRM_KeyDown);
            this.cmbFIRM.KeyPress += new KeyPressEventHandler(this.cmbFIRM_KeyPress);
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.BackColor = SystemColors.ButtonHighlight;
            this.btnCLOSE.Font = boldFont;
            this.btnCLOSE.Image = Properties.Resources.close_icon;
            this.btnCLOSE.ImageAlign = ContentAlignment.TopCenter;
            this.btnCLOSE.Location = new Point(245, 165);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new Size(104, 52);
            this.btnCLOSE.TabIndex = 6;
            this.btnCLOSE.Text = "CLOSE";
            this.btnCLOSE.TextAlign = ContentAlignment.BottomCenter;
            this.btnCLOSE.UseVisualStyleBackColor = false;
            this.btnCLOSE.Click += new EventHandler(this.btnCLOSE_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = SystemColors.ButtonHighlight;
            this.btnOK.Font = boldFont;
            this.btnOK.Image = Properties.Resources.ok;
            this.btnOK.ImageAlign = ContentAlignment.TopCenter;
            this.btnOK.Location = new Point(142, 165);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(104, 52);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.TextAlign = ContentAlignment.BottomCenter;
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = regularFont;
            this.label3.Location = new Point(18, 132);
            this.label3.Name = "label3";
            this.label3.Size = new Size(107, 20);
            this.label3.TabIndex = 232;
            this.label3.Text = "WITH DATE";
            // 
            // cmbSTATUS
            // 
            this.cmbSTATUS.Font = regularFont;
            this.cmbSTATUS.FormattingEnabled = true;
            this.cmbSTATUS.Items.AddRange(new object[] {
                "Y",
                "N"});
            this.cmbSTATUS.Location = new Point(142, 128);
            this.cmbSTATUS.Name = "cmbSTATUS";
            this.cmbSTATUS.Size = new Size(80, 28);
            this.cmbSTATUS.TabIndex = 4;
            this.cmbSTATUS.Text = "Y";
            this.cmbSTATUS.KeyDown += new KeyEventHandler(this.cmbSTATUS_KeyDown);
            this.cmbSTATUS.KeyPress += new KeyPressEventHandler(this.cmbSTATUS_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = regularFont;
            this.label2.Location = new Point(18, 103);
            this.label2.Name = "label2";
            this.label2.Size = new Size(83, 20);
            this.label2.TabIndex = 231;
            this.label2.Text = "TO DATE";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = regularFont;
            this.label1.Location = new Point(18, 75);
            this.label1.Name = "label1";
            this.label1.Size = new Size(110, 20);
            this.label1.TabIndex = 230;
            this.label1.Text = "FROM DATE";
            // 
            // dateTO
            // 
            this.dateTO.CustomFormat = "dd MMMM yyyy";
            this.dateTO.Font = regularFont;
            this.dateTO.Format = DateTimePickerFormat.Custom;
            this.dateTO.Location = new Point(142, 99);
            this.dateTO.Name = "dateTO";
            this.dateTO.Size = new Size(178, 27);
            this.dateTO.TabIndex = 3;
            // 
            // dateFROM
            // 
            this.dateFROM.CustomFormat = "dd MMMM yyyy";
            this.dateFROM.Font = regularFont;
            this.dateFROM.Format = DateTimePickerFormat.Custom;
            this.dateFROM.Location = new Point(142, 70);
            this.dateFROM.Name = "dateFROM";
            this.dateFROM.Size = new Size(178, 27);
            this.dateFROM.TabIndex = 2;
            // 
            // RECEIPTVOUCHERREPORT
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(547, 238);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.label44);
            this.Controls.Add(this.cmbFIRM);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbSTATUS);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dateTO);
            this.Controls.Add(this.dateFROM);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "RECEIPTVOUCHERREPORT";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "RECEIPT VOUCHER REPORT";
            this.Load += new EventHandler(this.RECEIPTVOUCHERREPORT_Load);
            this.KeyDown += new KeyEventHandler(this.RECEIPTVOUCHERREPORT_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
