/*
 * Shows one customer's transactions of one type: the most recent line for each particular, plus
 * that particular's lifetime quantity and amount, with totals in two labels. The caller builds it
 * with its owning entry form, calls LSP with the filter values and a mode string, then shows it.
 * On Load the owner is disabled, a top-N count is read from an INI file, and BINDDGVLSP runs the
 * query and binds the grid. BINDDGVLSP then calls CALCULATE to total the lifetime columns. Closing
 * by button or Escape re-enables the owner and focuses a control on it, so LSP must run before
 * Load.
 */
using SALEPURCHASEMINIAPPLICATION.CLASS;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    public partial class ITEMBLSP : Form
    {
        #region --DECLARATION---
        /// <summary>
        /// Only the constructors that take an owner form build con, from dlac's connection string
        /// after CreateConnection.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        SqlConnection con; SqlCommand cmd; SqlDataAdapter da; DataTable dt; DataSet ds;
        SALEENTRY sALEENTRY;
        QUOTATIONENTRY qUOTATIONENTRY;
        ORDERENTRY oRDERENTRY;
        /// <summary>
        /// Filled by LSP and passed unchanged as query parameters.
        /// </summary>
        string custcode; string custname; string mname; string subfirm; string firm; string session;
        /// <summary>
        /// Reset and summed again by CALCULATE after every successful bind.
        /// </summary>
        double totalqty = 0.0; double totalamount = 0.0;
        /// <summary>
        /// Mode switch. "Sale Profile" and "Quotation Profile" pick those owners; any other text is
        /// treated as an order when disabling and restoring the owner.
        /// </summary>
        string helpText = "Sale Profile";
        #endregion

        #region --CONSTRUCTOR--
        public ITEMBLSP()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Each owner constructor stores only its own owner. The mode passed to LSP must match it,
        /// or Load and close dereference a null owner field.
        /// </summary>
        public ITEMBLSP(QUOTATIONENTRY qUOTATIONENTRY)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.qUOTATIONENTRY = qUOTATIONENTRY;
            InitializeComponent();
        }
        public ITEMBLSP(SALEENTRY sALEENTRY)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.sALEENTRY = sALEENTRY;
            InitializeComponent();
        }
        public ITEMBLSP(ORDERENTRY oRDERENTRY)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.oRDERENTRY = oRDERENTRY;
            InitializeComponent();
        }
        #endregion

        #region --METHODS CALLING--
        /// <summary>
        /// Copies the trimmed texts as they are at call time, so later edits in the owner's boxes
        /// do not change this form's query.
        /// </summary>
        public void LSP(string getText, TextBox txtCustCode, TextBox txtCustName, string mnm, ComboBox sbfm, string fm, string ssn)
        {
            helpText = getText;
            custcode = txtCustCode.Text.Trim();
            custname = txtCustName.Text.Trim();
            mname = mnm;
            subfirm = sbfm.Text.Trim();
            firm = fm;
            session = ssn;
        }
        #endregion

        private void ITEMBLSP_Load(object sender, EventArgs e)
        {
            // Keeps the owner form disabled while this one is open; the close paths enable it
            // again.
            if (helpText.Equals("Sale Profile"))
            {
                sALEENTRY.Enabled = false;
                lblHelpText.Text = "Sale(Last Top N Paritculars)";
            }
            else if (helpText.Equals("Quotation Profile"))
            {
                qUOTATIONENTRY.Enabled = false;
                lblHelpText.Text = "Quotation(Last Top N Paritculars)";
            }
            else
            {
                oRDERENTRY.Enabled = false;
                lblHelpText.Text = "Order(Last Top N Paritculars)";
            }
            // Assigning Text raises TextChanged when the value differs, which already calls
            // BINDDGVLSP; the explicit call below then binds a second time.
            IniFile ini = new IniFile("C:\\SPMISCELLANEOUSREPORTS\\SETTING.ini");
            txtTopItemList.Text = ini.IniReadValue("SP", "TOPNI");
            BINDDGVLSP();
            this.ActiveControl = btnCLOSE;
        }

        #region --METHODS--
        void BINDDGVLSP()
        {
            try
            {
                // Blank, non-numeric and zero input all fall back to 10. For example, "abc" makes
                // TryParse set topCount to 0, then the check below turns it into 10; "25" stays
                // 25.
                int topCount = 10;

                if (!string.IsNullOrWhiteSpace(txtTopItemList.Text.Trim()))
                {
                    int.TryParse(txtTopItemList.Text.Trim(), out topCount);
                }

                if (topCount <= 0)
                    topCount = 10;

                // FilteredSales drops rows with status 'D' and takes the trailing digits of TH_No.
                // A non-digit 'X' is appended so PATINDEX always finds a stop. For example,
                // "SALE/25-26/105" reversed plus X has its first non-digit at position 4, so LEFT
                // takes 3 characters, "501", which reverses to 105. A number with no trailing
                // digits gets 0. Ranking by this integer orders 105 above 9, which a plain string
                // sort would not.
                string query = @"
;WITH FilteredSales AS
(
    SELECT
        H.TH_No,
        H.TH_Date,
        H.TH_PARTICULAR,
        H.TH_QUANTITY,
        H.TH_RATE,
        H.TH_TAXCODE,
        H.TH_AMOUNT,
        H.TH_TAX,

        /* Get numeric part from the end of invoice number
           Example:
           SALE/25-26/105 -> 105
           SALE/25-26/9   -> 9
        */
        CASE
            WHEN PATINDEX(
                    '%[^0-9]%',
                    REVERSE(H.TH_No) + 'X'
                 ) > 1
            THEN
                CONVERT(
                    INT,
                    REVERSE(LEFT(
                        REVERSE(H.TH_No),
                        PATINDEX(
                            '%[^0-9]%',
                            REVERSE(H.TH_No) + 'X'
                        ) - 1
                    ))
                )
            ELSE 0
        END AS InvoiceNumber

    FROM PCSNP_TRIPHISTORY H

    WHERE H.TH_BillToId = @TH_BillToId
      AND H.TH_THStatus <> 'D'
      AND H.TH_Type = @TH_Type
      AND H.SubFirm = @SubFirm
      AND H.Session = @Session
      AND H.Firm = @Firm
),

LastSale AS
(
    SELECT
        F.TH_No,
        F.TH_Date,
        F.TH_PARTICULAR,
        F.TH_QUANTITY,
        F.TH_RATE,
        F.TH_TAXCODE,

        ISNULL(F.TH_AMOUNT, 0) + ISNULL(F.TH_TAX, 0) AS LastAmount,

        F.InvoiceNumber,

        ROW_NUMBER() OVER
        (
            PARTITION BY F.TH_PARTICULAR

            ORDER BY
                F.TH_Date DESC,
                F.InvoiceNumber DESC,
                F.TH_No DESC
        ) AS RN

    FROM FilteredSales F
),

LifetimeTotal AS
(
    SELECT
        F.TH_PARTICULAR,

        SUM(ISNULL(F.TH_QUANTITY, 0)) AS LifetimeQuantity,

        SUM(
            ISNULL(F.TH_AMOUNT, 0)
            + ISNULL(F.TH_TAX, 0)
        ) AS LifetimeAmount

    FROM FilteredSales F

    GROUP BY
        F.TH_PARTICULAR
)

SELECT TOP (@TopCount)

    L.TH_No AS LastInvoiceNo,

    L.TH_Date AS LastSaleDate,

    L.TH_PARTICULAR AS ItemName,

    L.TH_QUANTITY AS LastQuantity,

    L.TH_RATE AS LastRate,

    L.TH_TAXCODE AS LastTaxCode,

    L.LastAmount AS LastAmountIncludingTax,

    T.LifetimeQuantity,

    T.LifetimeAmount AS LifetimeAmountIncludingTax

FROM LastSale L

INNER JOIN LifetimeTotal T
    ON T.TH_PARTICULAR = L.TH_PARTICULAR

WHERE L.RN = 1

ORDER BY
    L.TH_Date DESC,
    L.InvoiceNumber DESC,
    L.TH_No DESC;
";
                // @TH_Type is "SALE" for the sale mode, "ORDER" only for the exact text "Order
                // Profile", and "QUOTATION" for anything else. Fill opens the closed connection
                // itself.
                using (SqlCommand cmd = new SqlCommand(query, con))
                {
                    cmd.Parameters.AddWithValue("@TopCount", topCount);
                    cmd.Parameters.AddWithValue("@TH_BillToId", custcode);

                    cmd.Parameters.AddWithValue(
                        "@TH_Type",
                        helpText.Equals("Sale Profile")
                        ? "SALE"
                        : (helpText.Equals("Order Profile")
                            ? "ORDER"
                            : "QUOTATION")
                    );

                    cmd.Parameters.AddWithValue("@SubFirm", subfirm);
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);

                    using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                    {
                        DataTable dtGrid = new DataTable();
                        da.Fill(dtGrid);

                        if (dtGrid.Rows.Count > 0)
                        {
                            // Designer columns are mapped by position to the query aliases. Index
                            // 0..8 follows the AddRange order (Column1, Column2, Column4, …).
                            // Reordering the designer columns or the SELECT list shifts the data
                            // and breaks CALCULATE's indexes.
                            dgvLSP.AutoGenerateColumns = false;

                            dgvLSP.Columns[0].Name = "LastInvoiceNo";
                            dgvLSP.Columns[0].DataPropertyName = "LastInvoiceNo";

                            dgvLSP.Columns[1].Name = "LastSaleDate";
                            dgvLSP.Columns[1].DataPropertyName = "LastSaleDate";

                            dgvLSP.Columns[2].Name = "ItemName";
                            dgvLSP.Columns[2].DataPropertyName = "ItemName";

                            dgvLSP.Columns[3].Name = "LastQuantity";
                            dgvLSP.Columns[3].DataPropertyName = "LastQuantity";

                            dgvLSP.Columns[4].Name = "LastRate";
                            dgvLSP.Columns[4].DataPropertyName = "LastRate";

                            dgvLSP.Columns[5].Name = "LastTaxCode";
                            dgvLSP.Columns[5].DataPropertyName = "LastTaxCode";

                            dgvLSP.Columns[6].Name = "LastAmountIncludingTax";
                            dgvLSP.Columns[6].DataPropertyName = "LastAmountIncludingTax";

                            dgvLSP.Columns[7].Name = "LifetimeQuantity";
                            dgvLSP.Columns[7].DataPropertyName = "LifetimeQuantity";

                            dgvLSP.Columns[8].Name = "LifetimeAmountIncludingTax";
                            dgvLSP.Columns[8].DataPropertyName = "LifetimeAmountIncludingTax";

                            dgvLSP.DataSource = dtGrid;

                            // Runs after DataSource is set, so the new rows' cells exist when
                            // summed.
                            CALCULATE();
                        }
                        else
                        {
                            // With no matching rows, the grid shows a one-row message table and
                            // both totals are reset to zero.
                            dtGrid = new DataTable();
                            dtGrid.Columns.Add("Message", typeof(string));
                            dtGrid.Rows.Add("No items found");

                            dgvLSP.DataSource = new BindingSource { DataSource = dtGrid };

                            dgvLSP.Columns[0].AutoSizeMode =
                                DataGridViewAutoSizeColumnMode.Fill;

                            lblQUANTITY.Text = "Quantity : 0";
                            lblAMOUNT.Text = "Amount : 0.00";
                        }
                    }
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
                // Runs on success and on every caught error, so the connection is never left open
                // after a bind.
                con.Close();
            }
        }

        void CALCULATE()
        {
            try
            {
                totalqty = 0.0; totalamount = 0.0;
                // Sums cells 7 and 8, the lifetime quantity and lifetime amount, over every bound
                // row; AllowUserToAddRows is off, so no empty new-row is included. For example,
                // lifetime amounts 1200.5 and 300 give "Amount : 1500.50".
                for (int i = 0; i < dgvLSP.Rows.Count; i++)
                {
                    totalqty += Convert.ToDouble(dgvLSP.Rows[i].Cells[7].FormattedValue);
                    totalamount += Convert.ToDouble(dgvLSP.Rows[i].Cells[8].FormattedValue);
                }
                lblQUANTITY.Text = "Quantity : " + totalqty.ToString();
                lblAMOUNT.Text = "Amount : " + totalamount.ToString("0.00");
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// Queries again on every text change, including each keystroke.
        /// </summary>
        private void txtTopItemList_TextChanged(object sender, EventArgs e)
        {
            BINDDGVLSP();
        }

        private void txtTopItemList_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets through only digits and control keys such as Backspace. With MaxLength 5, a
            // typed count stays at most 99999.
            if (!char.IsControl(e.KeyChar) && (!char.IsDigit(e.KeyChar))) { e.Handled = true; }
        }

        private void dgvLSP_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Clears the highlight that binding leaves on the first row, each time a bind
            // completes.
            dgvLSP.ClearSelection();
        }

        private void ITEMBLSP_KeyDown(object sender, KeyEventArgs e)
        {
            // Fires while any child control has focus because KeyPreview is on. It performs the
            // same restore as the close button before closing.
            if (e.KeyCode == Keys.Escape)
            {
                if (helpText.Equals("Sale Profile"))
                {
                    sALEENTRY.Enabled = true;
                    sALEENTRY.chkSAB.Focus();
                }
                else if (helpText.Equals("Quotation Profile"))
                {
                    qUOTATIONENTRY.Enabled = true;
                    qUOTATIONENTRY.txtREMARK.Focus();
                }
                else
                {
                    oRDERENTRY.Enabled = true;
                    oRDERENTRY.txtREMARK.Focus();
                }
                Close();
            }
        }

        /// <summary>
        /// Re-enables the owner before closing, because the owner was disabled in Load.
        /// </summary>
        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (helpText.Equals("Sale Profile"))
            {
                sALEENTRY.Enabled = true;
                sALEENTRY.chkSAB.Focus();
            }
            else if (helpText.Equals("Quotation Profile"))
            {
                qUOTATIONENTRY.Enabled = true;
                qUOTATIONENTRY.txtREMARK.Focus();
            }
            else
            {
                oRDERENTRY.Enabled = true;
                oRDERENTRY.txtREMARK.Focus();
            }
            Close();
        }
        #endregion
    }
}
