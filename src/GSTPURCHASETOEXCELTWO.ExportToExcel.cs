/*
 * Exports the purchase report grid to a new Excel workbook through Office Interop and shows it to
 * the user. The click handler writes a title block, then the grid's column headers, then one sheet
 * row per grid row, and finally a styled totals row. The totals come from the form's fields
 * (totalnontaxamt, totaltaxamt, totalcgst, totalsgst, totaligst, totalgst, grosstotal), so those
 * fields must already hold the current report's sums before the button is clicked. Any exception
 * during the export is shown to the user in a message box.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Management;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
namespace SALEPURCHASEMINIAPPLICATION
{
    #region GST PURCHASE TO EXCEL


    public partial class GSTPURCHASETOEXCELTWO : Form
    {
        #region btnEXPORTTOEXCEL_Click


        /// <summary>
        /// Builds the workbook cell by cell. The sheet layout is fixed: title rows 2 to 5, headers
        /// on row 7, data from row 8, and totals two rows below the last data row.
        /// </summary>
        private void btnEXPORTTOEXCEL_Click(object sender, EventArgs e)
        {
            // Interop, date-parsing and null-value failures all end in the catch below. Whatever
            // was written to the sheet before the failure stays in the Excel instance created
            // here.
            try
            {



                // With an empty grid, nothing is created and the click does nothing.
                if (dgvPURCHASEREPORT.Rows.Count > 0)
                {

                    Excel.Application xlexcel;
                    Excel.Workbook xlWorkBook;
                    Excel.Worksheet xlWorkSheet;





                    // Starts a new Excel process and adds one blank workbook. The first worksheet
                    // is the only one written to.
                    xlexcel = new Excel.Application();
                    xlWorkBook = xlexcel.Workbooks.Add(Type.Missing);
                    xlWorkSheet = (Excel.Worksheet)xlWorkBook.Worksheets.get_Item(1);


                    // Each title row is merged across columns A to O (15 columns) so its text
                    // centres over the width of the report. The value is set after formatting, so
                    // the merged range takes the styling.
                    xlexcel.get_Range("A2", "O2").Merge(Type.Missing);

                    xlexcel.get_Range("A2", "O2").Cells.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    xlexcel.get_Range("A2", "O2").Font.Name = "Calibri";
                    xlexcel.get_Range("A2", "O2").Font.Size = 18;
                    xlexcel.get_Range("A2", "O2").Font.Bold = true;
                    // ColorTranslator.ToOle converts a .NET Color to the OLE colour integer that
                    // Excel's Font.Color expects.
                    xlexcel.get_Range("A2", "O2").Font.Color = ColorTranslator.ToOle(Color.Black);


                    xlexcel.get_Range("A2", "O2").Value = cmbFIRM.Text.Trim();

                    xlexcel.get_Range("A3", "O3").Merge(Type.Missing);

                    xlexcel.get_Range("A3", "O3").Cells.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    xlexcel.get_Range("A3", "O3").Font.Name = "Calibri";
                    xlexcel.get_Range("A3", "O3").Font.Size = 16;
                    xlexcel.get_Range("A3", "O3").Font.Bold = true;
                    xlexcel.get_Range("A3", "O3").Font.Color = ColorTranslator.ToOle(Color.Blue);
                    xlexcel.get_Range("A3", "O3").Value = "GST INPUT TAX REPORT";

                    xlexcel.get_Range("A4", "O4").Merge(Type.Missing);
                    xlexcel.get_Range("A4", "O4").Cells.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    xlexcel.get_Range("A4", "O4").Font.Name = "Calibri";
                    xlexcel.get_Range("A4", "O4").Font.Size = 14;
                    xlexcel.get_Range("A4", "O4").Font.Bold = true;
                    xlexcel.get_Range("A4", "O4").Font.Color = ColorTranslator.ToOle(Color.Crimson);
                    // gstinno is a form field filled elsewhere. If it is empty, the line reads
                    // only "GSTIN - ".
                    xlexcel.get_Range("A4", "O4").Value = "GSTIN - " + gstinno;


                    xlexcel.get_Range("A5", "O5").Merge(Type.Missing);
                    xlexcel.get_Range("A5", "O5").Cells.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    xlexcel.get_Range("A5", "O5").Font.Name = "Calibri";
                    xlexcel.get_Range("A5", "O5").Font.Size = 14;
                    xlexcel.get_Range("A5", "O5").Font.Bold = true;
                    xlexcel.get_Range("A5", "O5").Font.Color = ColorTranslator.ToOle(Color.Black);
                    // Takes the period from the month and year combo boxes' text, not from the
                    // grid data.
                    xlexcel.get_Range("A5", "O5").Value = "MONTH : " + cmbMonth.Text.Trim() + " " + cmbYear.Text.Trim();





                    // Sheet columns are 1-based, so sheet column i takes the header of grid column
                    // i-1.
                    for (int i = 1; i < dgvPURCHASEREPORT.Columns.Count + 1; i++)
                    {
                        // Headers in sheet columns 6 to 15 are right-aligned. These match the
                        // numeric data columns formatted as 0.00 below (grid indexes 5 to 14), so
                        // each header lines up over its figures.
                        if (i == 6 || i == 7 || i == 8 || i == 9 || i == 10 || i == 11 || i == 12 || i == 13 || i == 14 || i == 15)
                        {
                            xlexcel.get_Range(xlWorkSheet.Cells[7, i], xlWorkSheet.Cells[7, i]).HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                            xlexcel.get_Range(xlWorkSheet.Cells[7, i], xlWorkSheet.Cells[7, i]).Font.Name = "Calibri";

                            xlexcel.get_Range(xlWorkSheet.Cells[7, i], xlWorkSheet.Cells[7, i]).Font.Size = 12;

                            xlexcel.get_Range(xlWorkSheet.Cells[7, i], xlWorkSheet.Cells[7, i]).Font.Bold = true;
                            xlWorkSheet.Cells[7, i] = dgvPURCHASEREPORT.Columns[i - 1].HeaderText;
                        }
                        else
                        {
                            xlexcel.get_Range(xlWorkSheet.Cells[7, i], xlWorkSheet.Cells[7, i]).Font.Name = "Calibri";
                            xlexcel.get_Range(xlWorkSheet.Cells[7, i], xlWorkSheet.Cells[7, i]).Font.Size = 12;
                            xlexcel.get_Range(xlWorkSheet.Cells[7, i], xlWorkSheet.Cells[7, i]).Font.Bold = true;
                            xlWorkSheet.Cells[7, i] = dgvPURCHASEREPORT.Columns[i - 1].HeaderText;
                        }
                    }

                    // Grid row i goes to sheet row i+8, directly under the header row 7. For
                    // example, three grid rows fill sheet rows 8, 9 and 10.
                    for (int i = 0; i < dgvPURCHASEREPORT.Rows.Count; i++)
                    {
                        for (int j = 0; j < dgvPURCHASEREPORT.Columns.Count; j++)
                        {

                            // Grid column 3 (sheet column 4) is set to text format "@" before its
                            // value is written. Excel then keeps the formatted string as typed,
                            // instead of turning digit strings into numbers and dropping leading
                            // zeros.
                            if (j == 3)
                            {
                                xlWorkSheet.Cells[i + 8, j + 1].NumberFormat = "@";
                                string str = dgvPURCHASEREPORT.Rows[i].Cells[j].FormattedValue.ToString();
                                xlWorkSheet.Cells[i + 8, j + 1] = str;
                            }
                            else if (j == 4)
                            {
                                // Grid column 4 (sheet column 5) is parsed back into a DateTime so
                                // Excel stores a real date and shows it as dd-MM-yyyy. If the
                                // formatted text does not parse under the current culture, the
                                // exception stops the export.
                                xlWorkSheet.Cells[i + 8, j + 1].NumberFormat = "dd-MM-yyyy";
                                xlWorkSheet.Cells[i + 8, j + 1] = Convert.ToDateTime(dgvPURCHASEREPORT.Rows[i].Cells[j].FormattedValue.ToString());
                            }

                            else if (j == 5 || j == 6 || j == 7 || j == 8 || j == 9 || j == 10 || j == 11 || j == 12 || j == 13 || j == 14 || j == 15)
                            {
                                xlWorkSheet.Cells[i + 8, j + 1].NumberFormat = "0.00";
                                xlWorkSheet.Cells[i + 8, j + 1] = dgvPURCHASEREPORT.Rows[i].Cells[j].Value.ToString();
                            }

                            else
                            {
                                // Any other column is written as plain text from its Value, so the
                                // same null rule applies.
                                xlWorkSheet.Cells[i + 8, j + 1] = dgvPURCHASEREPORT.Rows[i].Cells[j].Value.ToString();
                            }

                        }
                    }
                    // The totals row is Rows.Count + 9, which leaves one blank row after the last
                    // data row (Rows.Count + 7). With 3 rows, data ends on row 10 and totals land
                    // on row 12. A thick border is drawn around columns 1 to 15 of that row.
                    xlexcel.get_Range(xlWorkSheet.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 1], xlWorkSheet.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 15]).BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThick, Excel.XlColorIndex.xlColorIndexAutomatic, Excel.XlColorIndex.xlColorIndexAutomatic);


                    xlexcel.get_Range(xlWorkSheet.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 5], xlWorkSheet.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 5]).Font.Size = 14;
                    xlexcel.get_Range(xlWorkSheet.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 5], xlWorkSheet.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 5]).Font.Bold = true;
                    // The label sits in column 5, just left of the first numeric total in column
                    // 6.
                    xlWorkSheet.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 5] = "TOTAL";

                    xlexcel.get_Range(xlWorkSheet.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 6], xlWorkSheet.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 6]).Font.Size = 14;
                    xlexcel.get_Range(xlWorkSheet.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 6], xlWorkSheet.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 6]).Font.Bold = true;
                    xlexcel.get_Range(xlWorkSheet.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 6], xlWorkSheet.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 6]).Font.Color = ColorTranslator.ToOle(Color.Blue);
                    xlWorkSheet.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 6] = totalnontaxamt;

                    xlexcel.get_Range(xlWorkSheet.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 7], xlWorkSheet.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 7]).Font.Size = 14;
                    xlexcel.get_Range(xlWorkSheet.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 7], xlWorkSheet.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 7]).Font.Bold = true;
                    xlexcel.get_Range(xlWorkSheet.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 7], xlWorkSheet.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 7]).Font.Color = ColorTranslator.ToOle(Color.Blue);
                    xlWorkSheet.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 7] = totaltaxamt;


                    // get_Range normalises its two corners, so this call styles columns 8 to 9
                    // even though only column 9 receives a value.
                    xlexcel.get_Range(xlWorkSheet.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 9], xlWorkSheet.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 8]).Font.Size = 14;
                    xlexcel.get_Range(xlWorkSheet.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 9], xlWorkSheet.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 8]).Font.Bold = true;
                    xlexcel.get_Range(xlWorkSheet.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 9], xlWorkSheet.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 8]).Font.Color = ColorTranslator.ToOle(Color.Blue);
                    xlWorkSheet.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 9] = totalcgst;


                    // This range covers columns 9 to 11 of the totals row, and column 11 receives
                    // the SGST total.
                    xlexcel.get_Range(xlWorkSheet.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 11], xlWorkSheet.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 9]).Font.Size = 14;
                    xlexcel.get_Range(xlWorkSheet.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 11], xlWorkSheet.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 9]).Font.Bold = true;
                    xlexcel.get_Range(xlWorkSheet.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 11], xlWorkSheet.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 9]).Font.Color = ColorTranslator.ToOle(Color.Blue);
                    xlWorkSheet.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 11] = totalsgst;


                    // This range covers columns 9 to 13, and column 13 receives the IGST total.
                    xlexcel.get_Range(xlWorkSheet.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 13], xlWorkSheet.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 9]).Font.Size = 14;
                    xlexcel.get_Range(xlWorkSheet.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 13], xlWorkSheet.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 9]).Font.Bold = true;
                    xlexcel.get_Range(xlWorkSheet.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 13], xlWorkSheet.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 9]).Font.Color = ColorTranslator.ToOle(Color.Blue);
                    xlWorkSheet.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 13] = totaligst;

                    // This range covers columns 10 to 14, and column 14 receives the GST total.
                    xlexcel.get_Range(xlWorkSheet.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 14], xlWorkSheet.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 10]).Font.Size = 14;
                    xlexcel.get_Range(xlWorkSheet.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 14], xlWorkSheet.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 10]).Font.Bold = true;
                    xlexcel.get_Range(xlWorkSheet.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 14], xlWorkSheet.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 10]).Font.Color = ColorTranslator.ToOle(Color.Blue);
                    xlWorkSheet.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 14] = totalgst;

                    // This range covers columns 10 to 15, and column 15 receives the gross total,
                    // matching the right edge of the border.
                    xlexcel.get_Range(xlWorkSheet.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 15], xlWorkSheet.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 10]).Font.Size = 14;
                    xlexcel.get_Range(xlWorkSheet.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 15], xlWorkSheet.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 10]).Font.Bold = true;
                    xlexcel.get_Range(xlWorkSheet.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 15], xlWorkSheet.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 10]).Font.Color = ColorTranslator.ToOle(Color.Blue);
                    xlWorkSheet.Cells[dgvPURCHASEREPORT.Rows.Count + 9, 15] = grosstotal;


                    // AutoFit runs after every value is written, so column widths fit the longest
                    // header, data or total text.
                    xlWorkSheet.Columns.AutoFit();
                    // The workbook is shown to the user open and unsaved. Saving and closing are
                    // left to the user in Excel.
                    xlexcel.Visible = true;


                }
            }
            catch (Exception ex)
            {
                // Only the exception message is shown. The export ends at the failing step.
                MessageBox.Show(ex.Message);
            }
        }

        #endregion
    }

    #endregion


}
