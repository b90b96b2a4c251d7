/*
 * Runs whatever SQL is typed in txtQUERY against the application's database and reports the
 * outcome. The constructor builds a connection owned by this form from the DataLAccess connection
 * string. Each Execute click opens that connection, runs the text through one SqlDataReader and
 * closes it in finally. If the reader has columns, its rows fill a DataTable shown in the grid; if
 * not, the label shows the affected-row count and the grid gets an empty table. Load casts Owner
 * to LOGIN, so the form must be shown with a LOGIN form as its owner.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    /// <summary>
    /// Admin only: runs the SQL typed in the box. Rows that come back are shown in the grid;
    /// otherwise the count of rows affected.
    /// </summary>
    public partial class CREATEALTERQUERY : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlCommand cmd;
        DataTable dt;

        public CREATEALTERQUERY()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void CREATEALTERQUERY_Load(object sender, EventArgs e)
        {
            LOGIN f = (LOGIN)this.Owner;
            // Keeps whatever follows "->" in the owner's title: for "LOGIN->ADMIN", IndexOf gives
            // 5, so Substring(7) yields "ADMIN".
            Text = "CREATE/ALTER QUERY->" + f.Text.Substring(f.Text.IndexOf("->") + 2);
            ActiveControl = txtQUERY;
        }

        private void btnEXECUTE_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtQUERY.Text.Trim()))
            {
                MessageBox.Show("Query shouldn't be empty");
                txtQUERY.Focus();
                return;
            }
            try
            {
                cmd = new SqlCommand(txtQUERY.Text, con);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dt = new DataTable();
                // FieldCount is above zero only when the first result of the batch is a result
                // set, as from a SELECT; statements such as INSERT or UPDATE give zero.
                if (dr.FieldCount > 0)
                {
                    dt.Load(dr);
                    lblRESULT.Text = dt.Rows.Count + " Row(s) Found";
                }
                else
                {
                    // The count is known once the reader is closed.
                    dr.Close();
                    lblRESULT.Text = dr.RecordsAffected + " Row(s) Affected";
                }
                // In the affected-rows branch dt is still a new, empty table, so this clears any
                // earlier result from the grid.
                dgvRESULT.DataSource = dt;
            }
            catch (SqlException ex)
            {
                lblRESULT.Text = "";
                MessageBox.Show(ex.Message, "Query Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                lblRESULT.Text = "";
                MessageBox.Show(ex.Message, "Query Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs after success and after either error path, so the next click can call Open
                // again.
                con.Close();
            }
        }

        private void btnRESET_Click(object sender, EventArgs e)
        {
            txtQUERY.Text = "";
            lblRESULT.Text = "";
            dgvRESULT.DataSource = null;
            txtQUERY.Focus();
        }

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                Close();
            }
        }

        private void CREATEALTERQUERY_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the query box is a new line; elsewhere it moves on.
            if (e.KeyCode == Keys.Return && ActiveControl != txtQUERY)
            {
                e.SuppressKeyPress = true;
                // Moves forward to the next tab-stop control, entering nested containers and
                // wrapping around after the last one.
                SelectNextControl(ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                btnCLOSE_Click(sender, e);
            }
        }
    }
}
