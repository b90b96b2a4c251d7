/*
 * Keeps the TELRONO_DEFAULTFORM table through a small editor. The grid lists every
 * FormType/FormName row, and clicking a row loads it into the two combo boxes. Save and Delete
 * then write back, keyed on FormType. All database work shares one SqlConnection built from
 * DataLAccess's connection string, and each handler closes it in finally. After a successful write
 * the form clears the type selection and calls DFBIND again, so the grid shows the table's new
 * state.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    /// <summary>
    /// Which layout LOGIN opens for GST PURCHASE TO EXCEL, RECEIPT VOUCHER and PAYMENT VOUCHER: one
    /// TELRONO_DEFAULTFORM row per FormType, FormName the screen's class (...ONE or ...TWO). Without a
    /// row LOGIN opens ...ONE.
    /// </summary>
    public partial class DEFAULTFORM : Form
    {
        /// <summary>
        /// Shared by every handler; each handler closes it when done, since Open on a connection
        /// that is already open throws.
        /// </summary>
        SqlConnection con;
        SqlCommand cmd;
        SqlDataAdapter da;
        DataTable dt;
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// One instance serves both validation messages; the title is set again before each Show.
        /// </summary>
        ToolTip tooltip = new ToolTip();

        public DEFAULTFORM()
        {
            // CreateConnection has to run before SqlCon is read; this form then opens and closes
            // its own connection object made from that string.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void DEFAULTFORM_Load(object sender, EventArgs e)
        {
            DFBIND();
        }

        private void DFBIND()
        {
            try
            {
                // Fill opens a closed connection itself and closes it again, so no Open is needed
                // here.
                da = new SqlDataAdapter("select FormType,FormName from TELRONO_DEFAULTFORM order by FormType", con);
                dt = new DataTable();
                da.Fill(dt);
                // The grid columns take the names FormType and FormName, which the cell click
                // handler looks up by name.
                dgvDEFAULTFORM.DataSource = dt;
            }
            catch (SqlException sqle)
            {
                MessageBox.Show(sqle.Message, "RunTime Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception es)
            {
                MessageBox.Show(es.Message, "RunTime Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// The layouts of a type are its class names: "RECEIPT VOUCHER" gives RECEIPTVOUCHERONE and
        /// RECEIPTVOUCHERTWO.
        /// </summary>
        private void cmbFORMTYPE_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing first means that when Reset moves a selected type to index -1, the name
            // list also ends up empty.
            cmbFORMNAME.Items.Clear();
            if (cmbFORMTYPE.SelectedIndex >= 0)
            {
                // Example: "GST PURCHASE TO EXCEL" becomes "GSTPURCHASETOEXCEL", which gives
                // GSTPURCHASETOEXCELONE and GSTPURCHASETOEXCELTWO.
                string formname = cmbFORMTYPE.SelectedItem.ToString().Replace(" ", "");
                cmbFORMNAME.Items.AddRange(new object[] { formname + "ONE", formname + "TWO" });
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (cmbFORMTYPE.SelectedIndex < 0)
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Select Form Type", cmbFORMTYPE);
                cmbFORMTYPE.Focus();
                return;
            }
            if (cmbFORMNAME.SelectedIndex < 0)
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Select Form Name", cmbFORMNAME);
                cmbFORMNAME.Focus();
                return;
            }
            try
            {
                // Counting first picks update or insert, so saves through this form keep at most
                // one row per FormType.
                cmd = new SqlCommand("select count(*) from TELRONO_DEFAULTFORM where FormType=@FormType", con);
                cmd.Parameters.AddWithValue("@FormType", cmbFORMTYPE.Text);
                con.Open();
                bool rowExist = Convert.ToInt32(cmd.ExecuteScalar()) > 0;
                if (rowExist)
                {
                    cmd = new SqlCommand("update TELRONO_DEFAULTFORM set FormName=@FormName where FormType=@FormType", con);
                }
                else
                {
                    cmd = new SqlCommand("insert into TELRONO_DEFAULTFORM(FormType,FormName)values(@FormType,@FormName)", con);
                }
                // Both statements take the same two parameter names, so the parameters are added
                // once, after cmd has been replaced.
                cmd.Parameters.AddWithValue("@FormType", cmbFORMTYPE.Text);
                cmd.Parameters.AddWithValue("@FormName", cmbFORMNAME.Text);
                cmd.ExecuteNonQuery();
                // The connection is closed before DFBIND, whose Fill then opens it on its own; the
                // later Close in finally does nothing.
                con.Close();
                MessageBox.Show(rowExist ? "Record Updated Successfully" : "Record Saved Successfully");
                // Reset runs before the rebind. It clears the type, and through
                // SelectedIndexChanged it also clears the name list.
                btnReset_Click(sender, e);
                DFBIND();
            }
            catch (SqlException sqle)
            {
                MessageBox.Show(sqle.Message, "RunTime Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception es)
            {
                MessageBox.Show(es.Message, "RunTime Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (cmbFORMTYPE.SelectedIndex < 0)
            {
                tooltip.ToolTipTitle = "Empty";
                tooltip.Show("Please Select Form Type", cmbFORMTYPE);
                cmbFORMTYPE.Focus();
                return;
            }
            try
            {
                // Only the type is matched; whatever is in the name combo is ignored.
                cmd = new SqlCommand("delete from TELRONO_DEFAULTFORM where FormType=@FormType", con);
                cmd.Parameters.AddWithValue("@FormType", cmbFORMTYPE.Text);
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                MessageBox.Show("Record Deleted Successfully");
                btnReset_Click(sender, e);
                DFBIND();
            }
            catch (SqlException sqle)
            {
                MessageBox.Show(sqle.Message, "RunTime Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception es)
            {
                MessageBox.Show(es.Message, "RunTime Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            cmbFORMTYPE.SelectedIndex = -1;
            cmbFORMTYPE.Focus();
        }

        private void dgvDEFAULTFORM_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the column header, which has no cell values to read.
            if (e.RowIndex < 0) return;
            // The type must be set before the name. Setting it selects the item, which refills
            // cmbFORMNAME, so the stored name then has an item to match.
            cmbFORMTYPE.Text = dgvDEFAULTFORM["FormType", e.RowIndex].Value.ToString();
            cmbFORMNAME.Text = dgvDEFAULTFORM["FormName", e.RowIndex].Value.ToString();
            cmbFORMNAME.Focus();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                Close();
            }
        }

        private void DEFAULTFORM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // KeyPreview lets the form see Enter first, and suppressing it keeps the key from
                // also reaching the focused control.
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Escape goes through the same OK/Cancel confirmation as both Close controls.
                btnClose_Click(sender, e);
            }
        }
    }
}
