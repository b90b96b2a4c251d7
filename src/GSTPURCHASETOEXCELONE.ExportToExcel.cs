/*
 * Copies the purchase report grid into a new Excel workbook through Office interop and then shows
 * Excel to the user. The click handler writes four merged title rows (firm, a fixed "PURCHASE"
 * label, the GSTIN value, and either the session or the month), then the grid's column headers on
 * sheet row 7 and the grid rows from row 8 down. A final totals row is filled from the form's
 * totalnontax, totaltax, totalcgst, totalsgst and grosstotal fields. Cell formats are chosen by
 * fixed column position, so the sheet layout depends on the grid keeping its column order. Any
 * exception ends the export and shows only its message.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using SALEPURCHASEMINIAPPLICATION;
using System.Reflection;

namespace SALEPURCHASEMINIAPPLICATION
{
    public partial class GSTPURCHASETOEXCELONE : Form
    {
        /// <summary>
        /// Does nothing when the grid has no rows; otherwise it leaves the filled workbook open in
        /// Excel for the user to save.
        /// </summary>
        private void btnEXPORTTOEXCEL_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvPURCHASEREPORT.Rows.Count > 0)
                {
                    Microsoft.Office.Interop.Excel.Application app = new Microsoft.Office.Interop.Excel.Application();
                    // Adding a workbook gives the application an active sheet, and every later
                    // app.get_Range and app.Cells call writes to that sheet.
                    app.Application.Workbooks.Add(Type.Missing);

                    //firm
                    app.get_Range("A2", "J2").Merge(Type.Missing);
                    // Title rows span columns A to J, the same ten columns the totals row borders;
                    // rows 1 and 6 stay empty as spacing.
                    app.get_Range("A2", "J2").Cells.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                    app.get_Range("A2", "J2").Font.Name = "Calibri";
                    app.get_Range("A2", "J2").Font.Size = 18;
                    app.get_Range("A2", "J2").Font.Bold = true;
                    app.get_Range("A2", "J2").Font.Color = ColorTranslator.ToOle(Color.Black);
                    app.get_Range("A2", "J2").Value = cmbFIRM.Text.Trim();


                    //purchase
                    app.get_Range("A3", "J3").Merge(Type.Missing);
                    app.get_Range("A3", "J3").Cells.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                    app.get_Range("A3", "J3").Font.Name = "Calibri";
                    app.get_Range("A3", "J3").Font.Size = 16;
                    app.get_Range("A3", "J3").Font.Bold = true;
                    app.get_Range("A3", "J3").Font.Color = ColorTranslator.ToOle(Color.Blue);
                    app.get_Range("A3", "J3").Value = "PURCHASE";

                    //gstin
                    app.get_Range("A4", "J4").Merge(Type.Missing);
                    app.get_Range("A4", "J4").Cells.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                    app.get_Range("A4", "J4").Font.Name = "Calibri";
                    app.get_Range("A4", "J4").Font.Size = 14;
                    app.get_Range("A4", "J4").Font.Bold = true;
                    app.get_Range("A4", "J4").Font.Color = ColorTranslator.ToOle(Color.Crimson);
                    app.get_Range("A4", "J4").Value = gstinno;


                    //Date
                    app.get_Range("A5", "J5").Merge(Type.Missing);
                    app.get_Range("A5", "J5").Cells.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                    app.get_Range("A5", "J5").Font.Name = "Calibri";
                    app.get_Range("A5", "J5").Font.Size = 14;
                    app.get_Range("A5", "J5").Font.Bold = true;
                    app.get_Range("A5", "J5").Font.Color = ColorTranslator.ToOle(Color.Black);
                    // When wholesession is true the label is "SESSION : " followed by session;
                    // otherwise it is "MONTH : " followed by the month and year combo texts joined
                    // by a space.
                    app.get_Range("A5", "J5").Value = wholesession ? "SESSION : " + session : "MONTH : " + cmbMonth.Text.Trim()+" "+cmbYear.Text.Trim();


                    // Excel columns start at 1, so i runs from 1 to Columns.Count and reads grid
                    // column i - 1. Sheet columns 6 to 10, the amount columns, get right-aligned
                    // headers so they line up over the numbers; the other headers keep the default
                    // alignment.
                    for (int i = 1; i < dgvPURCHASEREPORT.Columns.Count + 1; i++)
                    {
                        if (i == 6 || i == 7 || i == 8 || i == 9 || i == 10)
                        {
                            app.get_Range(app.Cells[7, i], app.Cells[7, i]).Cells.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
                            app.get_Range(app.Cells[7, i], app.Cells[7, i]).Font.Name = "Calibri";
                            app.get_Range(app.Cells[7, i], app.Cells[7, i]).Font.Size = 12;
                            app.get_Range(app.Cells[7, i], app.Cells[7, i]).Font.Bold = true;
                            app.Cells[7, i] = dgvPURCHASEREPORT.Columns[i - 1].HeaderText;
                        }
                        else
                        {
                            app.get_Range(app.Cells[7, i], app.Cells[7, i]).Font.Name = "Calibri";
                            app.get_Range(app.Cells[7, i], app.Cells[7, i]).Font.Size = 12;
                            app.get_Range(app.Cells[7, i], app.Cells[7, i]).Font.Bold = true;
                            app.Cells[7, i] = dgvPURCHASEREPORT.Columns[i - 1].HeaderText;
                        }
                    }

                    // Grid row i goes to sheet row i + 8 and grid column j to sheet column j + 1,
                    // so the first data row sits directly under the headers on row 7.
                    for (int i = 0; i < dgvPURCHASEREPORT.Rows.Count; i++)
                    {
                        for (int j = 0; j < dgvPURCHASEREPORT.Columns.Count; j++)
                        {
                            if (j == 3)
                            {
                                // The text format "@" is set before the value is written so Excel
                                // stores column 3's displayed text as text rather than turning it
                                // into a number.
                                app.Cells[i + 8, j + 1].NumberFormat = "@";

                                String str = dgvPURCHASEREPORT.Rows[i].Cells[j].FormattedValue.ToString();
                                app.Cells[i + 8, j + 1] = str;
                            }
                            else if (j == 4)
                            {
                                app.Cells[i + 8, j + 1].NumberFormat = "dd/mm/yyyy";
                                // The displayed text of column 4 is parsed with Convert.ToDateTime
                                // under the current culture; a blank or unparsable value throws,
                                // skips the rest of the export (including making Excel visible)
                                // and lands in the catch.
                                app.Cells[i + 8, j + 1] = Convert.ToDateTime(dgvPURCHASEREPORT.Rows[i].Cells[j].FormattedValue.ToString());
                            }
                            else if (j == 5 || j == 6 || j == 7 || j == 8 || j == 9)
                            {
                                // Grid columns 5 to 9 get a two-decimal format; a null Value in
                                // any of these cells throws on ToString and ends the export.
                                app.get_Range(app.Cells[i + 8, j + 1], app.Cells[i + 8, j + 1]).NumberFormat = "0.00";
                                app.Cells[i + 8, j + 1] = dgvPURCHASEREPORT.Rows[i].Cells[j].Value.ToString();
                            }
                            else
                            {
                                // The remaining columns are written as Value.ToString(), so a null
                                // cell value here also throws and goes to the catch.
                                app.Cells[i + 8, j + 1] = dgvPURCHASEREPORT.Rows[i].Cells[j].Value.ToString();
                            }
                        }
                    }

                    //total row

                    app.get_Range(app.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 1], app.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 10]).BorderAround(Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous,
                                                    Microsoft.Office.Interop.Excel.XlBorderWeight.xlThick, Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic);
                    // The totals row is at Rows.Count + 9, leaving one blank row after the last
                    // data row at Rows.Count + 7. With 5 grid rows, for example, data fills rows 8
                    // to 12, row 13 stays blank and totals go on row 14. The label "TOTAL" sits in
                    // column 5 and the sums in columns 6 to 10, inside the thick border drawn
                    // around columns 1 to 10.
                    app.get_Range(app.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 5], app.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 5]).Font.Size = 14;
                    app.get_Range(app.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 5], app.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 5]).Font.Bold = true;
                    app.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 5] = "TOTAL";
                    //mintotal
                    app.get_Range(app.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 6], app.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 6]).Font.Size = 14;
                    app.get_Range(app.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 6], app.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 6]).Font.Bold = true;
                    app.get_Range(app.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 6], app.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 6]).Font.Color = ColorTranslator.ToOle(Color.Blue);
                    // The totals are written as fixed values rather than Excel formulas, so
                    // editing data cells in the sheet does not change them.
                    app.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 6] = totalnontax;

                    //totalgst
                    app.get_Range(app.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 7], app.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 7]).Font.Size = 14;
                    app.get_Range(app.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 7], app.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 7]).Font.Bold = true;
                    app.get_Range(app.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 7], app.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 7]).Font.Color = ColorTranslator.ToOle(Color.Blue);
                    app.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 7] = totaltax;
                    //totalcgst
                    app.get_Range(app.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 8], app.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 8]).Font.Size = 14;
                    app.get_Range(app.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 8], app.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 8]).Font.Bold = true;
                    app.get_Range(app.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 8], app.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 8]).Font.Color = ColorTranslator.ToOle(Color.Blue);
                    app.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 8] = totalcgst;
                    //totalsgst
                    app.get_Range(app.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 9], app.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 9]).Font.Size = 14;
                    app.get_Range(app.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 9], app.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 9]).Font.Bold = true;
                    app.get_Range(app.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 9], app.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 9]).Font.Color = ColorTranslator.ToOle(Color.Blue);
                    app.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 9] = totalsgst;
                    //grandtotal
                    app.get_Range(app.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 10], app.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 10]).Font.Size = 14;
                    app.get_Range(app.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 10], app.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 10]).Font.Bold = true;
                    app.get_Range(app.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 10], app.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 10]).Font.Color = ColorTranslator.ToOle(Color.Blue);
                    app.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 10] = grosstotal;




                    // AutoFit runs after all values are written, so column widths take the totals
                    // row and the data into account.
                    app.Columns.AutoFit();
                    // Visibility is set last, so the user sees only the finished sheet; if an
                    // exception occurs earlier, Excel is never shown.
                    app.Visible = true;
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is shown, so the user does not see which cell caused
                // the failure.
                MessageBox.Show(ex.Message);
            }


        }

    }
}
