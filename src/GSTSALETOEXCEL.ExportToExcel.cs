/*
 * Exports the rows of the sale report grid to a new Excel workbook when the export button is
 * clicked, driving Excel through COM interop. It writes four merged, centred title rows from the
 * chosen firm, the form's GSTIN field and the chosen month and year. Below them come a bold header
 * row taken from the grid's column headers, one sheet row per grid row, and a bordered total row
 * filled from the form's total fields. Each cell is styled individually as it is written, and
 * Excel is shown only after every cell is filled and the columns are autofitted.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using System.Data.SqlClient;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;






namespace SALEPURCHASEMINIAPPLICATION
{
    public partial class GSTSALETOEXCEL : Form
    {
        /// <summary>
        /// Does nothing when the grid has no rows. The layout is fixed: titles on rows 2 to 5,
        /// headers on row 7, data from row 8, and totals two rows below the last data row. Grid
        /// column index j maps to sheet column j + 1.
        /// </summary>
        private void btnEXPORTTOEXCEL_Click(object sender, EventArgs e)
        {
            // Any exception, such as a null cell value or a date that does not parse, stops the
            // export part-way and is reported only by its message.
            try
            {
                if (dgvSALEREPORT.Rows.Count > 0)
                {
                    Microsoft.Office.Interop.Excel.Application oXL = new Microsoft.Office.Interop.Excel.Application();
                    // The Application-level get_Range and Cells calls below act on the active
                    // sheet, which is the first sheet of this newly added workbook.
                    oXL.Application.Workbooks.Add(Type.Missing);
                    // Each title is merged across A to J, ten columns, matching the span of the
                    // total row, whatever the grid's actual column count.
                    oXL.get_Range("A2", "J2").Merge(Type.Missing);
                    oXL.get_Range("A2", "J2").Cells.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                    oXL.get_Range("A2", "J2").Font.Name = "Calibri";
                    oXL.get_Range("A2", "J2").Font.Size = 18;
                    oXL.get_Range("A2", "J2").Font.Bold = true;
                    oXL.get_Range("A2", "J2").Font.Color = ColorTranslator.ToOle(Color.Black);
                    oXL.get_Range("A2", "J2").Value = cmbFIRM.Text.Trim();
                    oXL.get_Range("A3", "J3").Merge(Type.Missing);
                    oXL.get_Range("A3", "J3").Cells.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                    oXL.get_Range("A3", "J3").Font.Name = "Calibri";
                    oXL.get_Range("A3", "J3").Font.Size = 16;
                    oXL.get_Range("A3", "J3").Font.Bold = true;
                    oXL.get_Range("A3", "J3").Font.Color = ColorTranslator.ToOle(Color.Blue);
                    oXL.get_Range("A3", "J3").Value = "SALES";
                    oXL.get_Range("A4", "J4").Merge(Type.Missing);
                    oXL.get_Range("A4", "J4").Cells.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                    oXL.get_Range("A4", "J4").Font.Name = "Calibri";
                    oXL.get_Range("A4", "J4").Font.Size = 14;
                    oXL.get_Range("A4", "J4").Font.Bold = true;
                    oXL.get_Range("A4", "J4").Font.Color = ColorTranslator.ToOle(Color.Crimson);
                    oXL.get_Range("A4", "J4").Value = gstinno;
                    oXL.get_Range("A5", "J5").Merge(Type.Missing);
                    oXL.get_Range("A5", "J5").Cells.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                    oXL.get_Range("A5", "J5").Font.Name = "Calibri";
                    oXL.get_Range("A5", "J5").Font.Size = 14;
                    oXL.get_Range("A5", "J5").Font.Bold = true;
                    oXL.get_Range("A5", "J5").Font.Color = ColorTranslator.ToOle(Color.Black);
                    oXL.get_Range("A5", "J5").Value = "MONTH : " + cmbMonth.Text.Trim() + " " + cmbYear.Text.Trim();


                    // c is 1-based for Excel, so grid column c - 1 supplies each header; a
                    // ten-column grid fills A7 through J7.
                    for (int c = 1; c < dgvSALEREPORT.Columns.Count + 1; c++)
                    {
                        // Sheet columns F to J are the ones given two-decimal formatting in the
                        // data loop (grid indices 5 to 9), so their headers are right-aligned to
                        // sit over the numbers.
                        if (c == 6 || c == 7 || c == 8 || c == 9 || c == 10)
                        {                         
                            
                            oXL.Range[oXL.Cells[7, c], oXL.Cells[7, c]].HorizontalAlignment = XlHAlign.xlHAlignRight;
                            oXL.Range[oXL.Cells[7, c], oXL.Cells[7, c]].Font.Name = "Calibri";
                            oXL.Range[oXL.Cells[7, c], oXL.Cells[7, c]].Font.Size = 12;
                            oXL.Range[oXL.Cells[7, c], oXL.Cells[7, c]].Font.Bold = true;                            
                            oXL.Cells[7, c] = dgvSALEREPORT.Columns[c - 1].HeaderText;
                        }

                        else
                        {
                            oXL.Range[oXL.Cells[7, c], oXL.Cells[7, c]].Font.Name = "Calibri";
                            oXL.Range[oXL.Cells[7, c], oXL.Cells[7, c]].Font.Size = 12;
                            oXL.Range[oXL.Cells[7, c], oXL.Cells[7, c]].Font.Bold = true;                            
                            oXL.Cells[7, c] = dgvSALEREPORT.Columns[c - 1].HeaderText;
                        }
                    }
                    // Grid row i lands on sheet row i + 8, directly under the header row 7; the
                    // first grid row goes to row 8.
                    for (int i = 0; i < dgvSALEREPORT.Rows.Count; i++)
                    {
                        for (int j = 0; j < dgvSALEREPORT.Columns.Count; j++)
                        {

                            // Grid column 3 (sheet column D) gets text format before its value is
                            // written, so Excel keeps the displayed text as typed instead of
                            // converting it to a number or date.
                            if (j == 3)
                            {
                                oXL.Cells[i + 8, j + 1].NumberFormat = "@";
                                string dat = dgvSALEREPORT.Rows[i].Cells[j].FormattedValue.ToString();
                                oXL.Cells[i + 8, j + 1] = dat;
                            }
                            else if (j == 4)
                            {
                                // Grid column 4 (sheet column E) is parsed from its displayed text
                                // with the current culture and written as a real DateTime, so the
                                // dd/mm/yyyy format applies; text that does not parse throws and
                                // ends the export.
                                oXL.Cells[i + 8, j + 1].NumberFormat = "dd/mm/yyyy";
                                oXL.Cells[i + 8, j + 1] = Convert.ToDateTime(dgvSALEREPORT.Rows[i].Cells[j].FormattedValue.ToString());
                            }
                            else if (j == 5 || j == 6 || j == 7 || j == 8 || j == 9 )
                            {
                                ((Microsoft.Office.Interop.Excel.Range)oXL.Range[oXL.Cells[i + 8, j + 1], oXL.Cells[i + 8, j + 1]]).NumberFormat = "0.00";
                                // Value, not FormattedValue, is used for these columns and the
                                // rest, so a cell whose Value is null throws a
                                // NullReferenceException that the catch reports.
                                oXL.Cells[i + 8, j + 1] = dgvSALEREPORT.Rows[i].Cells[j].Value.ToString();
                            }
                            else
                            {
                                oXL.Cells[i + 8, j + 1] = dgvSALEREPORT.Rows[i].Cells[j].Value.ToString();
                            }
                        }
                    }

                    ((Microsoft.Office.Interop.Excel.Range)oXL.Range[oXL.Cells[dgvSALEREPORT.Rows.Count + 9, 1], oXL.Cells[dgvSALEREPORT.Rows.Count + 9, 10]]).BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThick, XlColorIndex.xlColorIndexAutomatic, XlColorIndex.xlColorIndexAutomatic);
                    // The total row is Rows.Count + 9, leaving one blank row after the last data
                    // row. With 3 grid rows, data fills rows 8 to 10, row 11 stays blank, and the
                    // bordered totals go on row 12 with the TOTAL label in column E.
                    oXL.Range[oXL.Cells[dgvSALEREPORT.Rows.Count + 9, 5], oXL.Cells[dgvSALEREPORT.Rows.Count + 9, 5]].Font.Size = 14;
                    oXL.Range[oXL.Cells[dgvSALEREPORT.Rows.Count + 9, 5], oXL.Cells[dgvSALEREPORT.Rows.Count + 9, 5]].Font.Bold = true;
                    oXL.Cells[dgvSALEREPORT.Rows.Count + 9, 5] = "TOTAL";
                    oXL.Range[oXL.Cells[dgvSALEREPORT.Rows.Count + 9, 6], oXL.Cells[dgvSALEREPORT.Rows.Count + 9, 6]].Font.Size = 14;
                    oXL.Range[oXL.Cells[dgvSALEREPORT.Rows.Count + 9, 6], oXL.Cells[dgvSALEREPORT.Rows.Count + 9, 6]].Font.Bold = true;
                    oXL.Range[oXL.Cells[dgvSALEREPORT.Rows.Count + 9, 6], oXL.Cells[dgvSALEREPORT.Rows.Count + 9, 6]].Font.Color = ColorTranslator.ToOle(Color.Blue);
                    // Columns F to J of the total row take the form's total fields in this order:
                    // non-tax, tax, CGST, SGST and gross total, each bold, blue and size 14.
                    oXL.Cells[dgvSALEREPORT.Rows.Count + 9, 6] = totalnontax;
                    oXL.Range[oXL.Cells[dgvSALEREPORT.Rows.Count + 9, 7], oXL.Cells[dgvSALEREPORT.Rows.Count + 9, 7]].Font.Size = 14;
                    oXL.Range[oXL.Cells[dgvSALEREPORT.Rows.Count + 9, 7], oXL.Cells[dgvSALEREPORT.Rows.Count + 9, 7]].Font.Bold = true;
                    oXL.Range[oXL.Cells[dgvSALEREPORT.Rows.Count + 9, 7], oXL.Cells[dgvSALEREPORT.Rows.Count + 9, 7]].Font.Color = ColorTranslator.ToOle(Color.Blue);
                    oXL.Cells[dgvSALEREPORT.Rows.Count + 9, 7] = totaltax;
                    oXL.Range[oXL.Cells[dgvSALEREPORT.Rows.Count + 9, 8], oXL.Cells[dgvSALEREPORT.Rows.Count + 9, 8]].Font.Size = 14;
                    oXL.Range[oXL.Cells[dgvSALEREPORT.Rows.Count + 9, 8], oXL.Cells[dgvSALEREPORT.Rows.Count + 9, 8]].Font.Bold = true;
                    oXL.Range[oXL.Cells[dgvSALEREPORT.Rows.Count + 9, 8], oXL.Cells[dgvSALEREPORT.Rows.Count + 9, 8]].Font.Color = ColorTranslator.ToOle(Color.Blue);
                    oXL.Cells[dgvSALEREPORT.Rows.Count + 9, 8] = totalcgst;
                    oXL.Range[oXL.Cells[dgvSALEREPORT.Rows.Count + 9, 9], oXL.Cells[dgvSALEREPORT.Rows.Count + 9, 9]].Font.Size = 14;
                    oXL.Range[oXL.Cells[dgvSALEREPORT.Rows.Count + 9, 9], oXL.Cells[dgvSALEREPORT.Rows.Count + 9, 9]].Font.Bold = true;
                    oXL.Range[oXL.Cells[dgvSALEREPORT.Rows.Count + 9, 9], oXL.Cells[dgvSALEREPORT.Rows.Count + 9, 9]].Font.Color = ColorTranslator.ToOle(Color.Blue);
                    oXL.Cells[dgvSALEREPORT.Rows.Count + 9, 9] = totalsgst;
                    oXL.Range[oXL.Cells[dgvSALEREPORT.Rows.Count + 9, 10], oXL.Cells[dgvSALEREPORT.Rows.Count + 9, 10]].Font.Size = 14;
                    oXL.Range[oXL.Cells[dgvSALEREPORT.Rows.Count + 9, 10], oXL.Cells[dgvSALEREPORT.Rows.Count + 9, 10]].Font.Bold = true;
                    oXL.Range[oXL.Cells[dgvSALEREPORT.Rows.Count + 9, 10], oXL.Cells[dgvSALEREPORT.Rows.Count + 9, 10]].Font.Color = ColorTranslator.ToOle(Color.Blue);
                    oXL.Cells[dgvSALEREPORT.Rows.Count + 9, 10] = grosstotal;
                    // Autofitting runs after all data and totals are written, so column widths
                    // account for every filled row.
                    oXL.Columns.AutoFit();
                    // Excel appears only now, showing the finished sheet; the workbook is left
                    // open and unsaved for the user.
                    oXL.Visible = true;
                  


                }
            }
            catch (Exception ae)
            {
                // Only the exception message is shown.
                MessageBox.Show(ae.Message);
            }
        }

    }
}
