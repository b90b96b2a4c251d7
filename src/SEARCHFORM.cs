using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    // Help list of the entry forms: the owner's helptext names what is listed; each entry form's part
    // (SEARCHFORM.SaleQuery.cs, .PurchaseQuery.cs, .OrderQuery.cs, .QuotationQuery.cs) gives the query
    // and writes the picked row back into its owner.
    public partial class SEARCHFORM : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        DataTable dt;
        Form entryform;
        string helptext, session, subfirm, firm;

        public SEARCHFORM(Form frm)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
            entryform = frm;
        }

        public void TXTPDATA(string strhelp, string ssn, ComboBox subfm, string fm)
        {
            helptext = strhelp;
            session = ssn;
            subfirm = subfm.Text.Trim();
            firm = fm;
        }

        partial void SALEQUERY(SqlCommand cmd);
        partial void SALEPICK(DataRowView row);
        partial void PURCHASEQUERY(SqlCommand cmd);
        partial void PURCHASEPICK(DataRowView row);
        partial void ORDERQUERY(SqlCommand cmd);
        partial void ORDERPICK(DataRowView row);
        partial void QUOTATIONQUERY(SqlCommand cmd);
        partial void QUOTATIONPICK(DataRowView row);

        private void SEARCHFORM_Load(object sender, EventArgs e)
        {
            try
            {
                Text = helptext.ToUpper();
                SqlCommand cmd = new SqlCommand("", con);
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", subfirm);
                cmd.Parameters.AddWithValue("@Firm", firm);
                SALEQUERY(cmd);
                PURCHASEQUERY(cmd);
                ORDERQUERY(cmd);
                QUOTATIONQUERY(cmd);
                dt = new DataTable();
                if (cmd.CommandText != "")
                    new SqlDataAdapter(cmd).Fill(dt);
                dgvSEARCH.DataSource = dt.DefaultView;
                txtSEARCH.Focus();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        private void txtSEARCH_TextChanged(object sender, EventArgs e)
        {
            string filter = "";
            foreach (DataColumn c in dt.Columns)
                if (c.DataType == typeof(string))
                    filter += (filter == "" ? "" : " or ") + "[" + c.ColumnName + "] like '%" + txtSEARCH.Text.Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("*", "[*]") + "%'";
            dt.DefaultView.RowFilter = filter;
        }

        public void PICK()
        {
            if (dgvSEARCH.CurrentRow == null) return;
            DataRowView row = (DataRowView)dgvSEARCH.CurrentRow.DataBoundItem;
            Close();
            SALEPICK(row);
            PURCHASEPICK(row);
            ORDERPICK(row);
            QUOTATIONPICK(row);
        }

        private void dgvSEARCH_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0) PICK();
        }

        private void SEARCHFORM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                PICK();
            }
            else if (e.KeyCode == Keys.Escape)
                Close();
            else if ((e.KeyCode == Keys.Down || e.KeyCode == Keys.Up) && txtSEARCH.Focused && dgvSEARCH.Rows.Count > 0)
            {
                int i = dgvSEARCH.CurrentRow == null ? 0 : dgvSEARCH.CurrentRow.Index + (e.KeyCode == Keys.Down ? 1 : -1);
                if (i >= 0 && i < dgvSEARCH.Rows.Count) dgvSEARCH.CurrentCell = dgvSEARCH.Rows[i].Cells[0];
                e.Handled = true;
            }
        }
    }
}
