/*
 * Handles keyboard use of the material lookup grid on the purchase entry form. Up and Down move
 * the single selected row, staying within the grid's rows. Enter copies the first two cells of the
 * current cell's row into txtPARTICULAR and particularuom, hides the grid, calls GETPARTICULARINFO
 * and moves focus to txtHSN. Escape returns focus to txtPARTICULAR with its text highlighted.
 * Dispose releases the form's components.
 */
using Microsoft.SqlServer.Management.Smo;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    public partial class PURCHASEENTRY : Form
    {
        private void dgvMaterialList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveMaterialLedgerUp();
            }
            if (e.KeyCode == Keys.Down)
            {
                moveMaterialLedgerDown();
            }
            // The row count check keeps the Rows lookup from running on an empty grid. Cell 0
            // fills txtPARTICULAR and cell 1 fills particularuom.
            if (e.KeyCode == Keys.Return && dgvMaterialList.Rows.Count > 0)
            {
                txtPARTICULAR.Text = dgvMaterialList.Rows[this.dgvMaterialList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                particularuom = dgvMaterialList.Rows[this.dgvMaterialList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                dgvMaterialList.Visible = false;
                // GETPARTICULARINFO is called only after both values have been taken from the
                // chosen row.
                GETPARTICULARINFO();
                txtHSN.Focus();
            }
            if (e.KeyCode == Keys.Escape)
            {
                // The highlight length comes from the trimmed text, so trailing spaces are not
                // highlighted.
                txtPARTICULAR.Select(0, txtPARTICULAR.Text.Trim().Length);
                txtPARTICULAR.Focus();
            }
        }

        private void moveMaterialLedgerUp()
        {
            try
            {
                if (this.dgvMaterialList.RowCount > 0 && this.dgvMaterialList.SelectedRows.Count > 0)
                {
                    int numOfRows = this.dgvMaterialList.Rows.Count;
                    // The row index comes from the first selected cell. Example: at row 0 the
                    // method returns and the selection stays where it is.
                    int curRow = this.dgvMaterialList.SelectedCells[0].OwningRow.Index;
                    if (curRow == 0)
                        return;
                    this.dgvMaterialList.ClearSelection();
                    this.dgvMaterialList.Rows[curRow - 1].Selected = true;
                }
            }
            catch (Exception EX)
            {
                EX.ToString();
            }
        }

        private void moveMaterialLedgerDown()
        {
            try
            {
                if (this.dgvMaterialList.RowCount > 0 && this.dgvMaterialList.SelectedRows.Count > 0)
                {
                    int numOfRows = this.dgvMaterialList.Rows.Count;
                    int curRow = this.dgvMaterialList.SelectedCells[0].OwningRow.Index;
                    // Example: with 5 rows the last index is 4, so Down at row 4 leaves the
                    // selection unchanged.
                    if (curRow == numOfRows - 1)
                        return;
                    this.dgvMaterialList.ClearSelection();
                    this.dgvMaterialList.Rows[curRow + 1].Selected = true;
                }
            }
            catch (Exception EX)
            {
                EX.ToString();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components are released only when disposing is true, but base.Dispose runs in
            // both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
