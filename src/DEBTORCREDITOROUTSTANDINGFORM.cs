/*
 * Collects the filters for a debtor/creditor outstanding report and hands them to a report form.
 * On load it reads session values from the owning LOGIN form. It fills the firm combo from
 * PCSNP_FIRM, then sets its text to the first organization with User_Level 'T', and fills the
 * group combo from PCSNP_GROUPMASTER. OK packs the radio choice, date texts and group into strings
 * and passes them through the delPADDFS delegate to the report's DATA method, along with the
 * reconciliation and firm combos and the session values, then shows the report.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    public partial class DEBTORCREDITOROUTSTANDINGFORM : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();

        SqlDataAdapter da;
        DataTable dt;
        DataSet ds, dsCMPINFO, dsGROUP;
        /// <summary>
        /// The argument order must match DATA's parameters. The two ComboBox arguments pass the
        /// controls themselves, not their values, so the report reads whatever state they hold.
        /// </summary>
        public delegate void delPADDFS(string pt, string wd, string fdt, string tdt, ComboBox cmbRecon, ComboBox sbfm, string fm, string ssn);

        string date, userlevel, organization, buid, mname, session;

        string pmtrt, frmdt, todt, wod;

        public DEBTORCREDITOROUTSTANDINGFORM ()
        {
            dlac.CreateConnection();
            // The form's own connection reuses the connection string of dlac's SqlCon after
            // CreateConnection has run.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void PAYMENTROUTE_Load (object sender, EventArgs e)
        {
            // Owner must be a LOGIN form. Any other owner makes the cast throw, and with no owner
            // main is null, so the next line throws.
            LOGIN main = (LOGIN)Owner;

            date = main.label9.Text;
            userlevel = main.lbluserlevel.Text;
            // Keeps the text after "->", so "APP->ACME" gives "ACME". Without "->", IndexOf
            // returns -1, so Substring(1) just drops the first character.
            organization = main.Text.Substring(main.Text.IndexOf("->") + 2);
            session = main.label13.Text;
            buid = main.lbluid.Text;
            mname = System.Environment.MachineName;

            Text = "C/D OUTSTANDING REPORT BILL->" + organization;
            BINDCOMPANY();
            BINDGROUP();
            ActiveControl = cmbFIRM;
        }

        private void BINDCOMPANY ()
        {
            try
            {
                string q = "select Organization_Name from PCSNP_FIRM";
                da = new SqlDataAdapter(q, con);
                dsCMPINFO = new DataSet();
                da.Fill(dsCMPINFO, "PCSNP_FIRM");
                if (dsCMPINFO.Tables["PCSNP_FIRM"].Rows.Count > 0)
                {
                    cmbFIRM.DataSource = dsCMPINFO.Tables["PCSNP_FIRM"];
                    cmbFIRM.DisplayMember = "Organization_Name";
                    // Clearing the selection leaves the box empty unless the organization query
                    // below supplies text.
                    cmbFIRM.SelectedIndex = -1;
                }

                q = @"select Organization_Name from PCSNP_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(q, con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ORGANIZATION");
                if (ds.Tables["PCSNP_ORGANIZATION"].Rows.Count > 0)
                {
                    // Only the first row returned is used; with no matching rows the firm box
                    // stays blank.
                    cmbFIRM.Text = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                }
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // SqlDataAdapter.Fill opens a closed connection and closes it again itself, so
                // this Close only acts if the connection was already open.
                con.Close();
            }
        }

        private void BINDGROUP ()
        {
            try
            {
                string q = "select GroupName from PCSNP_GROUPMASTER ORDER BY GroupId";
                da = new SqlDataAdapter(q, con);
                dsGROUP = new DataSet();
                da.Fill(dsGROUP, "PCSNP_GROUPMASTER");
                if (dsGROUP.Tables["PCSNP_GROUPMASTER"].Rows.Count > 0)
                {
                    cmbGROUP.DataSource = dsGROUP.Tables["PCSNP_GROUPMASTER"];
                    cmbGROUP.DisplayMember = "GroupName";
                    // The group defaults to the first row in GroupId order.
                    cmbGROUP.SelectedIndex = 0;
                }
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message);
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

        private void btnOK_Click (object sender, EventArgs e)
        {
            // "WD" when the with-date radio is checked; the dates are passed as display text in
            // the pickers' "dd MMMM yyyy" format, not as DateTime values.
            wod = rbtnWD.Checked ? "WD" : "WOD";
            frmdt = dateFROM.Text;
            todt = dateTO.Text;
            pmtrt = cmbGROUP.Text.Trim();

            REPORT.DEBTORCREDITOROUTSTANDINGREPORTFORM obj = new REPORT.DEBTORCREDITOROUTSTANDINGREPORTFORM();
            delPADDFS delObj = new delPADDFS(obj.DATA);
            delObj(pmtrt, wod, frmdt, todt, cmbENBRECONC, cmbFIRM, organization, session);
            // Each click opens a new, independent report window.
            obj.Show();
        }

        private void btnCLOSE_Click (object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                Close();
            }
        }

        private void PAYMENTROUTE_KeyDown (object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult dlg = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (dlg == DialogResult.OK)
                {
                    Close();
                }
                if (dlg == DialogResult.Cancel)
                {
                    return;
                }
            }

            // KeyPreview lets the form see Enter before the focused control. Suppressing the key
            // press stops the control from also handling it, and focus then wraps through tab
            // stops.
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, true, true, true, true);
            }
        }

        private void toolStripClose_Click (object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                Close();
            }
        }

        private void cmbTYPE_KeyDown (object sender, KeyEventArgs e)
        {
        }

        private void cmbTYPE_KeyPress (object sender, KeyPressEventArgs e)
        {
            // Swallowing every typed character, Backspace included, keeps the group limited to
            // list choices.
            e.Handled = true;
        }

        private void cmbENBRECONC_KeyPress (object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbENBRECONC_KeyDown (object sender, KeyEventArgs e)
        {
            // Delete raises no KeyPress, so it is blocked here; Backspace is already stopped in
            // KeyPress.
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                e.Handled = true;
            }
        }


        private void cmbFIRM_KeyPress (object sender, KeyPressEventArgs e)
        {
            // Typed characters are rejected, so the firm can only be picked from the list.
            e.Handled = true;
        }

        private void cmbFIRM_KeyDown (object sender, KeyEventArgs e)
        {
            // Delete is handled here because it never reaches KeyPress.
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

    }
}
