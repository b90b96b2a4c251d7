/*
 * Adds one line to the item grid from the entry boxes, or updates a matching line, and
 * recalculates amount, quantity, taxable base, tax parts and cess each time. GETCALCULATE first
 * scans dgvITEM for a row whose particular, MRP, rate and type match the entry. A match is
 * rewritten in place. Otherwise a new line is appended, either straight to the grid or, when the
 * grid is bound and rbtnNEW is unchecked, as a DataRow in its DataTable. The calculation reads its
 * mode strings and rates from form fields such as cumtype, taxon, taxon1, stax, Structaxtype, vat,
 * vat1, vat2, cessper and caldiscount, which must hold the current item's settings before the
 * call. It leaves its results in shared fields such as total, calTaxAmt, calVAT and cessamt, and a
 * message box reports any exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
  public partial class ORDERENTRY : Form
  {
    /// <summary>
    /// Returns nothing. Its effects are the edited text boxes, the shared result fields and one
    /// grid row. The branches below repeat the same amount and tax steps and differ only in where
    /// the figures go: an existing row at prowindex, a new unbound grid row, or a new DataRow in
    /// the bound table.
    /// </summary>
    private void GETCALCULATE()
    {
      try
      {
        // Serial number for a newly added line. It stays 0 on the update paths, which leave column
        // 1 of the matched row as it was.
        int SNO = 0;
        // cessamt is cleared once per call because the tax branches set it only when cumtype is
        // "Percentage". Without this, a previous item's cess would carry into a line of another
        // type.
        this.cessamt = 0.0;
        // -1 means no grid row matches the entry. Every branch below tests it to choose between
        // updating a row and adding one.
        this.prowindex = -1;
        // The scan does not stop at the first hit, so if several rows match, prowindex ends at the
        // last of them.
        foreach (DataGridViewRow row in this.dgvITEM.Rows)
        {
          // A row matches when four things agree. Its particular in column 2 equals the trimmed
          // txtPARTICULAR, its MRP and rate in columns 4 and 5 equal the boxes once both are
          // formatted to two decimals, and its type in column 21 equals particulartype. The "0.00"
          // formatting makes 12.5 and 12.50 compare equal. Because && short-circuits, the boxes
          // are converted only for rows whose particular matches. An empty box then throws before
          // any box or cell is changed.
          if (row.Cells[2].FormattedValue.ToString().Equals(this.txtPARTICULAR.Text.Trim()) && Convert.ToDouble(row.Cells[4].FormattedValue).ToString("0.00").Equals(Convert.ToDouble(this.txtMRP.Text.Trim()).ToString("0.00")) && (Convert.ToDouble(row.Cells[5].FormattedValue).ToString("0.00").Equals(Convert.ToDouble(this.txtPURCOST.Text.Trim()).ToString("0.00")) && row.Cells[21].FormattedValue.ToString().Equals(this.particulartype)))
            this.prowindex = row.Index;
        }
        // rbtnNEW matters only for an unmatched entry in a bound grid. A matched entry is updated
        // in place whichever way it is set.
        if (this.rbtnNEW.Checked)
        {
          // Matched entry with rbtnNEW checked: the row at prowindex is recalculated and
          // overwritten.
          if (this.prowindex != -1)
          {
            // Amount and quantity fill each other. An empty amount is set to quantity times rate;
            // otherwise quantity is set to amount divided by rate. For example, quantity 3 and
            // rate 12.50 with no amount give 37.50, and amount 100 with rate 8 gives quantity
            // 12.50. An amount with an empty rate sets quantity to "0.00". A rate of 0 divides a
            // double by zero, which gives an infinite quantity instead of an exception.
            if (string.IsNullOrEmpty(this.txtAMOUNT.Text.Trim()))
            {
              if (!string.IsNullOrEmpty(this.txtQUANTITY.Text.Trim()) && !string.IsNullOrEmpty(this.txtPURCOST.Text.Trim()))
                this.txtAMOUNT.Text = (Convert.ToDouble(this.txtQUANTITY.Text.Trim()) * Convert.ToDouble(this.txtPURCOST.Text.Trim())).ToString("0.00");
              else
                this.txtAMOUNT.Text = "0.00";
            }
            else if (!string.IsNullOrEmpty(this.txtPURCOST.Text.Trim()) && !string.IsNullOrEmpty(this.txtAMOUNT.Text.Trim()))
              this.txtQUANTITY.Text = (Convert.ToDouble(this.txtAMOUNT.Text.Trim()) / Convert.ToDouble(this.txtPURCOST.Text.Trim())).ToString("0.00");
            else
              this.txtQUANTITY.Text = "0.00";
            // total is the line amount before discount and tax, and every mode below starts from
            // it. The other results are zeroed so that a mode which leaves one of them unset
            // writes 0, not the previous item's figure.
            this.total = Convert.ToDouble(this.txtAMOUNT.Text.Trim());
            this.gettt = 0.0;
            this.calTaxAmt = 0.0;
            this.nontax = 0.0;
            this.calVAT = 0.0;
            this.calVAT1 = 0.0;
            this.calVAT2 = 0.0;
            // Only cumtype "Percentage" computes tax. For any other value, base, tax parts and
            // cess all stay 0, and the line value below comes out as 0 under "Inclusive" and as
            // total minus caldiscount otherwise.
            if (this.cumtype == "Percentage")
            {
              // taxon picks the base: "On Value" taxes total, "On Discounted Value" taxes total
              // less caldiscount, and "On Tax" splits the tax into two parts at vat1 and vat2. A
              // taxon or stax string that matches none of the tests leaves the zeros set above.
              if (this.taxon == "On Value")
              {
                if (this.stax == "Extra")
                {
                  // Extra means tax is added on top of the amount. For example, total 1000, vat 18
                  // and cessper 1 give base 1000, tax 180 and cess 10.
                  this.calTaxAmt = this.total;
                  this.calVAT = this.total * this.vat / 100.0;
                  this.cessamt = this.total * this.cessper / 100.0;
                }
                if (this.stax == "Inclusive")
                {
                  // Inclusive means total already contains tax and cess, so the base is backed out
                  // by dividing by (100 + vat + cessper) percent. For example, total 1190, vat 18
                  // and cessper 1 give 1190 / 119 * 100 = 1000, then tax 180 and cess 10.
                  this.calTaxAmt = this.total / (100.0 + this.vat + this.cessper) * 100.0;
                  this.calVAT = this.calTaxAmt * this.vat / 100.0;
                  this.cessamt = this.calTaxAmt * this.cessper / 100.0;
                }
              }
              if (this.taxon == "On Discounted Value")
              {
                if (this.stax == "Extra")
                {
                  // The discount comes off before tax is worked out. For example, total 1000,
                  // caldiscount 100 and vat 12 give base 900 and tax 108.
                  this.calTaxAmt = this.total - this.caldiscount;
                  this.calVAT = this.calTaxAmt * this.vat / 100.0;
                  this.cessamt = this.calTaxAmt * this.cessper / 100.0;
                }
                if (this.stax == "Inclusive")
                {
                  // gettt holds the discounted gross, which still contains tax, and the base is
                  // backed out of it. For example, total 1220, caldiscount 100, vat 12 and cessper
                  // 0 give gettt 1120, base 1000 and tax 120.
                  this.gettt = this.total - this.caldiscount;
                  this.calTaxAmt = this.gettt / (100.0 + this.vat + this.cessper) * 100.0;
                  this.calVAT = this.calTaxAmt * this.vat / 100.0;
                  this.cessamt = this.calTaxAmt * this.cessper / 100.0;
                }
              }
              // On Tax works the tax as two separate parts, calVAT1 at vat1 and calVAT2 at vat2.
              // taxon1 chooses the base for them in the same way taxon does above.
              if (this.taxon == "On Tax")
              {
                if (this.taxon1 == "On Value")
                {
                  if (this.stax == "Extra")
                  {
                    this.calTaxAmt = this.total;
                    this.calVAT1 = this.calTaxAmt * this.vat1 / 100.0;
                    this.calVAT2 = this.calTaxAmt * this.vat2 / 100.0;
                    this.cessamt = this.calTaxAmt * this.cessper / 100.0;
                    // Each part is rounded to cents before summing, so calVAT equals the two
                    // stored part amounts exactly. For example, base 1000.55 at vat1 9 and vat2 9
                    // gives 90.0495 per part, each rounded to 90.05, for a total tax of 180.10.
                    this.calVAT = Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven);
                  }
                  if (this.stax == "Inclusive")
                  {
                    // Backs the base out with the combined vat, then takes calVAT from vat and the
                    // two parts from vat1 and vat2, all unrounded. For example, total 1180, vat
                    // 18, vat1 9, vat2 9 and cessper 0 give base 1000, tax 180, and parts of 90
                    // each.
                    this.calTaxAmt = this.total / (100.0 + this.vat + this.cessper) * 100.0;
                    this.calVAT = this.calTaxAmt * this.vat / 100.0;
                    this.calVAT1 = this.calTaxAmt * this.vat1 / 100.0;
                    this.calVAT2 = this.calTaxAmt * this.vat2 / 100.0;
                    this.cessamt = this.calTaxAmt * this.cessper / 100.0;
                  }
                }
                if (this.taxon1 == "On Discounted Value")
                {
                  if (this.stax == "Extra")
                  {
                    // The discounted base is split into two parts. For example, total 1100,
                    // caldiscount 100, vat1 6 and vat2 6 give base 1000, parts of 60 each, and
                    // calVAT 120.
                    this.calTaxAmt = this.total - this.caldiscount;
                    this.calVAT1 = this.calTaxAmt * this.vat1 / 100.0;
                    this.calVAT2 = this.calTaxAmt * this.vat2 / 100.0;
                    this.cessamt = this.calTaxAmt * this.cessper / 100.0;
                    this.calVAT = Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven);
                  }
                  if (this.stax == "Inclusive")
                  {
                    // gettt is the discounted gross. The first base taken from it is used only to
                    // size the two parts.
                    this.gettt = this.total - this.caldiscount;
                    this.calTaxAmt = this.gettt / (100.0 + this.vat + this.cessper) * 100.0;
                    this.calVAT1 = this.calTaxAmt * this.vat1 / 100.0;
                    this.calVAT2 = this.calTaxAmt * this.vat2 / 100.0;
                    // The base is replaced by the rounded gross minus the rounded parts, so base
                    // plus tax adds back to the discounted gross to the cent. For example, gettt
                    // 1180, vat 18, vat1 9, vat2 9 and cessper 0 give a first base of 1000, parts
                    // of 90 each, and a final base of 1180 - 180 = 1000.
                    this.calTaxAmt = Math.Round(this.gettt, 2, MidpointRounding.ToEven) - (Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven));
                    this.calVAT = Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven);
                    // Cess is taken on the adjusted base, so this step must come after the
                    // replacement above.
                    this.cessamt = this.calTaxAmt * this.cessper / 100.0;
                  }
                }
              }
            }
            // Under Inclusive, the line value is rebuilt from base, tax and cess. Otherwise tax
            // and cess are added to total less caldiscount. For example, "On Discounted Value"
            // with Extra, total 1000, caldiscount 50, vat 18 and cessper 0 give base 950, tax 171
            // and value 1121.00 in subvalue1.
            if (this.stax == "Inclusive")
            {
              this.value = this.calTaxAmt + this.calVAT + this.cessamt;
              this.subvalue1 = this.value.ToString("0.00");
            }
            else
            {
              this.value = this.total - this.caldiscount + this.calVAT + this.cessamt;
              this.subvalue1 = this.value.ToString("0.00");
            }
            Convert.ToDouble(this.subvalue1);
            // Structaxtype splits the base. "T-Taxable" keeps all of it in calTaxAmt.
            // "N-NonTaxable" moves it into nontax and zeroes calTaxAmt, while calVAT and cessamt
            // stay as computed. Any other value leaves calTaxAmt as it is and nontax at the 0 set
            // earlier.
            if (this.Structaxtype.Equals("T-Taxable"))
              this.nontax = 0.0;
            if (this.Structaxtype.Equals("N-NonTaxable"))
            {
              this.nontax = this.calTaxAmt;
              this.calTaxAmt = 0.0;
            }
            // The update writes columns 3 to 20 and column 22. Column 1 (serial), column 2
            // (particular) and column 21 (type) are left alone. MRP and rate are rewritten from
            // the boxes, which already matched them to two decimals.
            this.dgvITEM[3, this.prowindex].Value = this.txtHSN.Text.Trim();
            this.dgvITEM[4, this.prowindex].Value = this.txtMRP.Text.Trim();
            this.dgvITEM[5, this.prowindex].Value = this.txtPURCOST.Text.Trim();
            this.dgvITEM[6, this.prowindex].Value = this.txtQUANTITY.Text.Trim();
            this.dgvITEM[7, this.prowindex].Value = this.discper;
            this.dgvITEM[8, this.prowindex].Value = this.caldiscount;
            // Column 9 holds the rounded taxable base plus the rounded non-taxable base. It
            // therefore shows the same figure whichever way Structaxtype split the base.
            this.dgvITEM[9, this.prowindex].Value = (Math.Round(this.calTaxAmt, 2, MidpointRounding.ToEven) + Math.Round(this.nontax, 2, MidpointRounding.ToEven));
            this.dgvITEM[10, this.prowindex].Value = this.cmbTAX.Text.Trim();
            this.dgvITEM[11, this.prowindex].Value = this.vat;
            // Amount columns are rounded to two places with MidpointRounding.ToEven, so exact ties
            // go to the even cent. The rate columns 11, 15, 17 and 19 store the percentages
            // unrounded.
            this.dgvITEM[12, this.prowindex].Value = Math.Round(this.calTaxAmt, 2, MidpointRounding.ToEven);
            this.dgvITEM[13, this.prowindex].Value = Math.Round(this.nontax, 2, MidpointRounding.ToEven);
            this.dgvITEM[14, this.prowindex].Value = Math.Round(this.calVAT, 2, MidpointRounding.ToEven);
            this.dgvITEM[15, this.prowindex].Value = this.vat1;
            this.dgvITEM[16, this.prowindex].Value = Math.Round(this.calVAT1, 2, MidpointRounding.ToEven);
            this.dgvITEM[17, this.prowindex].Value = this.vat2;
            this.dgvITEM[18, this.prowindex].Value = Math.Round(this.calVAT2, 2, MidpointRounding.ToEven);
            this.dgvITEM[19, this.prowindex].Value = this.cessper;
            this.dgvITEM[20, this.prowindex].Value = Math.Round(this.cessamt, 2, MidpointRounding.ToEven);
            // Column 22 takes particularuom, which the calculation itself never reads.
            this.dgvITEM[22, this.prowindex].Value = this.particularuom;
          }
          else
          {
            // Unmatched entry with rbtnNEW checked: a new unbound row is appended. Its serial is
            // one more than the largest value in column 1, so serials 1, 2 and 5 give 6, and an
            // empty grid gives 1. Convert.ToInt32 turns a null cell into 0, so rows with no serial
            // do not raise the maximum.
            if (this.dgvITEM.Rows.Count > 0)
            {
              SNO = Enumerable.Max<DataGridViewRow>(Enumerable.Cast<DataGridViewRow>(this.dgvITEM.Rows), r => Convert.ToInt32(r.Cells[1].Value));
              ++SNO;
            }
            else
              SNO = 1;
            // The amount and quantity derivation from the update path runs again here. The boxes
            // it fills become the new row's rate and quantity columns.
            if (string.IsNullOrEmpty(this.txtAMOUNT.Text.Trim()))
            {
              if (!string.IsNullOrEmpty(this.txtQUANTITY.Text.Trim()) && !string.IsNullOrEmpty(this.txtPURCOST.Text.Trim()))
                this.txtAMOUNT.Text = (Convert.ToDouble(this.txtQUANTITY.Text.Trim()) * Convert.ToDouble(this.txtPURCOST.Text.Trim())).ToString("0.00");
              else
                this.txtAMOUNT.Text = "0.00";
            }
            else if (!string.IsNullOrEmpty(this.txtPURCOST.Text.Trim()) && !string.IsNullOrEmpty(this.txtAMOUNT.Text.Trim()))
              this.txtQUANTITY.Text = (Convert.ToDouble(this.txtAMOUNT.Text.Trim()) / Convert.ToDouble(this.txtPURCOST.Text.Trim())).ToString("0.00");
            else
              this.txtQUANTITY.Text = "0.00";
            // total is read after the derivation, so an amount computed as quantity times rate
            // feeds the tax steps.
            this.total = Convert.ToDouble(this.txtAMOUNT.Text.Trim());
            this.gettt = 0.0;
            this.calTaxAmt = 0.0;
            this.nontax = 0.0;
            this.calVAT = 0.0;
            this.calVAT1 = 0.0;
            this.calVAT2 = 0.0;
            // This is the same mode selection as in the update path. For example, "On Value" with
            // Extra, total 500, vat 5 and cessper 0 give base 500, tax 25 and cess 0.
            if (this.cumtype == "Percentage")
            {
              if (this.taxon == "On Value")
              {
                if (this.stax == "Extra")
                {
                  this.calTaxAmt = this.total;
                  this.calVAT = this.total * this.vat / 100.0;
                  this.cessamt = this.total * this.cessper / 100.0;
                }
                if (this.stax == "Inclusive")
                {
                  // For example, total 525, vat 5 and cessper 0 give 525 / 105 * 100 = 500 and tax
                  // 25.
                  this.calTaxAmt = this.total / (100.0 + this.vat + this.cessper) * 100.0;
                  this.calVAT = this.calTaxAmt * this.vat / 100.0;
                  this.cessamt = this.calTaxAmt * this.cessper / 100.0;
                }
              }
              if (this.taxon == "On Discounted Value")
              {
                if (this.stax == "Extra")
                {
                  // For example, total 500, caldiscount 50 and vat 5 give base 450 and tax 22.50.
                  this.calTaxAmt = this.total - this.caldiscount;
                  this.calVAT = this.calTaxAmt * this.vat / 100.0;
                  this.cessamt = this.calTaxAmt * this.cessper / 100.0;
                }
                if (this.stax == "Inclusive")
                {
                  // For example, total 522.50 and caldiscount 50 give gettt 472.50. With vat 5,
                  // that gives base 450 and tax 22.50.
                  this.gettt = this.total - this.caldiscount;
                  this.calTaxAmt = this.gettt / (100.0 + this.vat + this.cessper) * 100.0;
                  this.calVAT = this.calTaxAmt * this.vat / 100.0;
                  this.cessamt = this.calTaxAmt * this.cessper / 100.0;
                }
              }
              if (this.taxon == "On Tax")
              {
                if (this.taxon1 == "On Value")
                {
                  if (this.stax == "Extra")
                  {
                    this.calTaxAmt = this.total;
                    this.calVAT1 = this.calTaxAmt * this.vat1 / 100.0;
                    this.calVAT2 = this.calTaxAmt * this.vat2 / 100.0;
                    this.cessamt = this.calTaxAmt * this.cessper / 100.0;
                    // For example, base 200 at vat1 2.5 and vat2 2.5 gives parts of 5 each and
                    // calVAT 10.
                    this.calVAT = Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven);
                  }
                  if (this.stax == "Inclusive")
                  {
                    // For example, total 210, vat 5 and cessper 0 give base 200 and calVAT 10.
                    // With vat1 2.5 and vat2 2.5, each part is 5.
                    this.calTaxAmt = this.total / (100.0 + this.vat + this.cessper) * 100.0;
                    this.calVAT = this.calTaxAmt * this.vat / 100.0;
                    this.calVAT1 = this.calTaxAmt * this.vat1 / 100.0;
                    this.calVAT2 = this.calTaxAmt * this.vat2 / 100.0;
                    this.cessamt = this.calTaxAmt * this.cessper / 100.0;
                  }
                }
                if (this.taxon1 == "On Discounted Value")
                {
                  if (this.stax == "Extra")
                  {
                    this.calTaxAmt = this.total - this.caldiscount;
                    this.calVAT1 = this.calTaxAmt * this.vat1 / 100.0;
                    this.calVAT2 = this.calTaxAmt * this.vat2 / 100.0;
                    this.cessamt = this.calTaxAmt * this.cessper / 100.0;
                    // For example, total 300, caldiscount 100, vat1 6 and vat2 6 give base 200,
                    // parts of 12 each, and calVAT 24.
                    this.calVAT = Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven);
                  }
                  if (this.stax == "Inclusive")
                  {
                    this.gettt = this.total - this.caldiscount;
                    this.calTaxAmt = this.gettt / (100.0 + this.vat + this.cessper) * 100.0;
                    this.calVAT1 = this.calTaxAmt * this.vat1 / 100.0;
                    this.calVAT2 = this.calTaxAmt * this.vat2 / 100.0;
                    // For example, gettt 224, vat 12, vat1 6 and vat2 6 give a first base of 200
                    // and parts of 12 each, then a final base of 224 - 24 = 200.
                    this.calTaxAmt = Math.Round(this.gettt, 2, MidpointRounding.ToEven) - (Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven));
                    this.calVAT = Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven);
                    this.cessamt = this.calTaxAmt * this.cessper / 100.0;
                  }
                }
              }
            }
            if (this.stax == "Inclusive")
            {
              // Continuing that example, the Inclusive value is 200 + 24 + 0 = 224.00, which
              // equals the discounted gross.
              this.value = this.calTaxAmt + this.calVAT + this.cessamt;
              this.subvalue1 = this.value.ToString("0.00");
            }
            else
            {
              this.value = this.total - this.caldiscount + this.calVAT + this.cessamt;
              this.subvalue1 = this.value.ToString("0.00");
            }
            Convert.ToDouble(this.subvalue1);
            if (this.Structaxtype.Equals("T-Taxable"))
              this.nontax = 0.0;
            // For example, a non-taxable base of 200 moves to nontax, calTaxAmt becomes 0, and
            // column 9 still shows 200.
            if (this.Structaxtype.Equals("N-NonTaxable"))
            {
              this.nontax = this.calTaxAmt;
              this.calTaxAmt = 0.0;
            }
            // Rows.Add appends a blank row. The row field then holds Rows.Count - 1, the index
            // that every cell write below uses.
            this.dgvITEM.Rows.Add();
            this.row = this.dgvITEM.Rows.Count - 1;
            // A new row gets every column from 1 to 22, including the serial, the particular and
            // particulartype that the match scan reads on later calls.
            this.dgvITEM[1, this.row].Value = SNO;
            this.dgvITEM[2, this.row].Value = this.txtPARTICULAR.Text.Trim();
            this.dgvITEM[3, this.row].Value = this.txtHSN.Text.Trim();
            this.dgvITEM[4, this.row].Value = this.txtMRP.Text.Trim();
            this.dgvITEM[5, this.row].Value = this.txtPURCOST.Text.Trim();
            this.dgvITEM[6, this.row].Value = this.txtQUANTITY.Text.Trim();
            this.dgvITEM[7, this.row].Value = this.discper;
            this.dgvITEM[8, this.row].Value = this.caldiscount;
            this.dgvITEM[9, this.row].Value = (Math.Round(this.calTaxAmt, 2, MidpointRounding.ToEven) + Math.Round(this.nontax, 2, MidpointRounding.ToEven));
            this.dgvITEM[10, this.row].Value = this.cmbTAX.Text.Trim();
            this.dgvITEM[11, this.row].Value = this.vat;
            this.dgvITEM[12, this.row].Value = Math.Round(this.calTaxAmt, 2, MidpointRounding.ToEven);
            this.dgvITEM[13, this.row].Value = Math.Round(this.nontax, 2, MidpointRounding.ToEven);
            this.dgvITEM[14, this.row].Value = Math.Round(this.calVAT, 2, MidpointRounding.ToEven);
            this.dgvITEM[15, this.row].Value = this.vat1;
            this.dgvITEM[16, this.row].Value = Math.Round(this.calVAT1, 2, MidpointRounding.ToEven);
            this.dgvITEM[17, this.row].Value = this.vat2;
            this.dgvITEM[18, this.row].Value = Math.Round(this.calVAT2, 2, MidpointRounding.ToEven);
            this.dgvITEM[19, this.row].Value = this.cessper;
            this.dgvITEM[20, this.row].Value = Math.Round(this.cessamt, 2, MidpointRounding.ToEven);
            // Writing particulartype into column 21 lets a later call with the same particular,
            // MRP, rate and type find this row and update it instead of adding a second one.
            this.dgvITEM[21, this.row].Value = this.particulartype;
            this.dgvITEM[22, this.row].Value = this.particularuom;
          }
        }
        else if (this.prowindex == -1)
        {
          // rbtnNEW unchecked and no match: an unbound grid gets a new grid row, and a bound grid
          // gets a new DataRow in its DataTable.
          if (this.dgvITEM.DataSource == null)
          {
            if (this.prowindex == -1)
            {
              if (this.dgvITEM.Rows.Count > 0)
              {
                // The serial is worked out as in the rbtnNEW add: the largest column-1 value plus
                // one, with an empty grid starting at 1.
                SNO = Enumerable.Max<DataGridViewRow>(Enumerable.Cast<DataGridViewRow>(this.dgvITEM.Rows), r => Convert.ToInt32(r.Cells[1].Value));
                ++SNO;
              }
              else
                SNO = 1;
              // Amount and quantity are filled from each other here as well. For example, quantity
              // 4 and rate 25 with no amount give 100.00.
              if (string.IsNullOrEmpty(this.txtAMOUNT.Text.Trim()))
              {
                if (!string.IsNullOrEmpty(this.txtQUANTITY.Text.Trim()) && !string.IsNullOrEmpty(this.txtPURCOST.Text.Trim()))
                  this.txtAMOUNT.Text = (Convert.ToDouble(this.txtQUANTITY.Text.Trim()) * Convert.ToDouble(this.txtPURCOST.Text.Trim())).ToString("0.00");
                else
                  this.txtAMOUNT.Text = "0.00";
              }
              else if (!string.IsNullOrEmpty(this.txtPURCOST.Text.Trim()) && !string.IsNullOrEmpty(this.txtAMOUNT.Text.Trim()))
                this.txtQUANTITY.Text = (Convert.ToDouble(this.txtAMOUNT.Text.Trim()) / Convert.ToDouble(this.txtPURCOST.Text.Trim())).ToString("0.00");
              else
                this.txtQUANTITY.Text = "0.00";
              // total comes from the amount box just settled, and the results are zeroed for this
              // line.
              this.total = Convert.ToDouble(this.txtAMOUNT.Text.Trim());
              this.gettt = 0.0;
              this.calTaxAmt = 0.0;
              this.nontax = 0.0;
              this.calVAT = 0.0;
              this.calVAT1 = 0.0;
              this.calVAT2 = 0.0;
              if (this.cumtype == "Percentage")
              {
                if (this.taxon == "On Value")
                {
                  if (this.stax == "Extra")
                  {
                    // For example, total 2000, vat 28 and cessper 12 give tax 560 and cess 240.
                    this.calTaxAmt = this.total;
                    this.calVAT = this.total * this.vat / 100.0;
                    this.cessamt = this.total * this.cessper / 100.0;
                  }
                  if (this.stax == "Inclusive")
                  {
                    // For example, total 2800, vat 28 and cessper 12 give 2800 / 140 * 100 = 2000,
                    // then tax 560 and cess 240.
                    this.calTaxAmt = this.total / (100.0 + this.vat + this.cessper) * 100.0;
                    this.calVAT = this.calTaxAmt * this.vat / 100.0;
                    this.cessamt = this.calTaxAmt * this.cessper / 100.0;
                  }
                }
                if (this.taxon == "On Discounted Value")
                {
                  if (this.stax == "Extra")
                  {
                    // For example, total 2000, caldiscount 200 and vat 28 give base 1800 and tax
                    // 504.
                    this.calTaxAmt = this.total - this.caldiscount;
                    this.calVAT = this.calTaxAmt * this.vat / 100.0;
                    this.cessamt = this.calTaxAmt * this.cessper / 100.0;
                  }
                  if (this.stax == "Inclusive")
                  {
                    // The base is backed out of the discounted gross. For example, gettt 2304 with
                    // vat 28 and cessper 0 gives base 1800.
                    this.gettt = this.total - this.caldiscount;
                    this.calTaxAmt = this.gettt / (100.0 + this.vat + this.cessper) * 100.0;
                    this.calVAT = this.calTaxAmt * this.vat / 100.0;
                    this.cessamt = this.calTaxAmt * this.cessper / 100.0;
                  }
                }
                if (this.taxon == "On Tax")
                {
                  if (this.taxon1 == "On Value")
                  {
                    if (this.stax == "Extra")
                    {
                      this.calTaxAmt = this.total;
                      this.calVAT1 = this.calTaxAmt * this.vat1 / 100.0;
                      this.calVAT2 = this.calTaxAmt * this.vat2 / 100.0;
                      this.cessamt = this.calTaxAmt * this.cessper / 100.0;
                      // For example, base 100 at vat1 9 and vat2 9 gives parts of 9 each and
                      // calVAT 18.
                      this.calVAT = Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven);
                    }
                    if (this.stax == "Inclusive")
                    {
                      // Unlike the Extra case, calVAT here comes from vat directly, not from the
                      // rounded parts.
                      this.calTaxAmt = this.total / (100.0 + this.vat + this.cessper) * 100.0;
                      this.calVAT = this.calTaxAmt * this.vat / 100.0;
                      this.calVAT1 = this.calTaxAmt * this.vat1 / 100.0;
                      this.calVAT2 = this.calTaxAmt * this.vat2 / 100.0;
                      this.cessamt = this.calTaxAmt * this.cessper / 100.0;
                    }
                  }
                  if (this.taxon1 == "On Discounted Value")
                  {
                    if (this.stax == "Extra")
                    {
                      this.calTaxAmt = this.total - this.caldiscount;
                      this.calVAT1 = this.calTaxAmt * this.vat1 / 100.0;
                      this.calVAT2 = this.calTaxAmt * this.vat2 / 100.0;
                      this.cessamt = this.calTaxAmt * this.cessper / 100.0;
                      // For example, a discounted base of 100 at vat1 9 and vat2 9 gives calVAT
                      // 18.
                      this.calVAT = Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven);
                    }
                    if (this.stax == "Inclusive")
                    {
                      this.gettt = this.total - this.caldiscount;
                      this.calTaxAmt = this.gettt / (100.0 + this.vat + this.cessper) * 100.0;
                      this.calVAT1 = this.calTaxAmt * this.vat1 / 100.0;
                      this.calVAT2 = this.calTaxAmt * this.vat2 / 100.0;
                      // The base is replaced by the rounded gross less the rounded parts, so base
                      // and tax add back to gettt. The cess on the next line uses this base.
                      this.calTaxAmt = Math.Round(this.gettt, 2, MidpointRounding.ToEven) - (Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven));
                      this.calVAT = Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven);
                      this.cessamt = this.calTaxAmt * this.cessper / 100.0;
                    }
                  }
                }
              }
              if (this.stax == "Inclusive")
              {
                // Under Inclusive, the value is base + tax + cess. Under Extra, it is total -
                // caldiscount + tax + cess.
                this.value = this.calTaxAmt + this.calVAT + this.cessamt;
                this.subvalue1 = this.value.ToString("0.00");
              }
              else
              {
                this.value = this.total - this.caldiscount + this.calVAT + this.cessamt;
                this.subvalue1 = this.value.ToString("0.00");
              }
              Convert.ToDouble(this.subvalue1);
              if (this.Structaxtype.Equals("T-Taxable"))
                this.nontax = 0.0;
              // The non-taxable split keeps the tax and cess figures and only moves the base.
              if (this.Structaxtype.Equals("N-NonTaxable"))
              {
                this.nontax = this.calTaxAmt;
                this.calTaxAmt = 0.0;
              }
              // This add fills the same 22 columns as the rbtnNEW add, so both kinds of row look
              // alike to the match scan.
              this.dgvITEM.Rows.Add();
              this.row = this.dgvITEM.Rows.Count - 1;
              // Serial from the maximum-plus-one step above.
              this.dgvITEM[1, this.row].Value = SNO;
              this.dgvITEM[2, this.row].Value = this.txtPARTICULAR.Text.Trim();
              this.dgvITEM[3, this.row].Value = this.txtHSN.Text.Trim();
              this.dgvITEM[4, this.row].Value = this.txtMRP.Text.Trim();
              this.dgvITEM[5, this.row].Value = this.txtPURCOST.Text.Trim();
              this.dgvITEM[6, this.row].Value = this.txtQUANTITY.Text.Trim();
              this.dgvITEM[7, this.row].Value = this.discper;
              this.dgvITEM[8, this.row].Value = this.caldiscount;
              this.dgvITEM[9, this.row].Value = (Math.Round(this.calTaxAmt, 2, MidpointRounding.ToEven) + Math.Round(this.nontax, 2, MidpointRounding.ToEven));
              this.dgvITEM[10, this.row].Value = this.cmbTAX.Text.Trim();
              this.dgvITEM[11, this.row].Value = this.vat;
              this.dgvITEM[12, this.row].Value = Math.Round(this.calTaxAmt, 2, MidpointRounding.ToEven);
              this.dgvITEM[13, this.row].Value = Math.Round(this.nontax, 2, MidpointRounding.ToEven);
              this.dgvITEM[14, this.row].Value = Math.Round(this.calVAT, 2, MidpointRounding.ToEven);
              this.dgvITEM[15, this.row].Value = this.vat1;
              this.dgvITEM[16, this.row].Value = Math.Round(this.calVAT1, 2, MidpointRounding.ToEven);
              this.dgvITEM[17, this.row].Value = this.vat2;
              this.dgvITEM[18, this.row].Value = Math.Round(this.calVAT2, 2, MidpointRounding.ToEven);
              this.dgvITEM[19, this.row].Value = this.cessper;
              this.dgvITEM[20, this.row].Value = Math.Round(this.cessamt, 2, MidpointRounding.ToEven);
              this.dgvITEM[21, this.row].Value = this.particulartype;
              this.dgvITEM[22, this.row].Value = this.particularuom;
            }
            else
            {
              // This block derives amount or quantity and recalculates with the same steps. It
              // then writes into the row at prowindex instead of adding one.
              if (string.IsNullOrEmpty(this.txtAMOUNT.Text.Trim()))
              {
                if (!string.IsNullOrEmpty(this.txtQUANTITY.Text.Trim()) && !string.IsNullOrEmpty(this.txtPURCOST.Text.Trim()))
                  this.txtAMOUNT.Text = (Convert.ToDouble(this.txtQUANTITY.Text.Trim()) * Convert.ToDouble(this.txtPURCOST.Text.Trim())).ToString("0.00");
                else
                  this.txtAMOUNT.Text = "0.00";
              }
              else if (!string.IsNullOrEmpty(this.txtPURCOST.Text.Trim()) && !string.IsNullOrEmpty(this.txtAMOUNT.Text.Trim()))
                this.txtQUANTITY.Text = (Convert.ToDouble(this.txtAMOUNT.Text.Trim()) / Convert.ToDouble(this.txtPURCOST.Text.Trim())).ToString("0.00");
              else
                this.txtQUANTITY.Text = "0.00";
              // total is taken from the amount box, and the results are zeroed before the mode
              // tests.
              this.total = Convert.ToDouble(this.txtAMOUNT.Text.Trim());
              this.gettt = 0.0;
              this.calTaxAmt = 0.0;
              this.nontax = 0.0;
              this.calVAT = 0.0;
              this.calVAT1 = 0.0;
              this.calVAT2 = 0.0;
              if (this.cumtype == "Percentage")
              {
                if (this.taxon == "On Value")
                {
                  if (this.stax == "Extra")
                  {
                    this.calTaxAmt = this.total;
                    this.calVAT = this.total * this.vat / 100.0;
                    this.cessamt = this.total * this.cessper / 100.0;
                  }
                  if (this.stax == "Inclusive")
                  {
                    // Inclusive base backed out of total by (100 + vat + cessper) percent.
                    this.calTaxAmt = this.total / (100.0 + this.vat + this.cessper) * 100.0;
                    this.calVAT = this.calTaxAmt * this.vat / 100.0;
                    this.cessamt = this.calTaxAmt * this.cessper / 100.0;
                  }
                }
                if (this.taxon == "On Discounted Value")
                {
                  if (this.stax == "Extra")
                  {
                    this.calTaxAmt = this.total - this.caldiscount;
                    this.calVAT = this.calTaxAmt * this.vat / 100.0;
                    this.cessamt = this.calTaxAmt * this.cessper / 100.0;
                  }
                  if (this.stax == "Inclusive")
                  {
                    this.gettt = this.total - this.caldiscount;
                    this.calTaxAmt = this.gettt / (100.0 + this.vat + this.cessper) * 100.0;
                    this.calVAT = this.calTaxAmt * this.vat / 100.0;
                    this.cessamt = this.calTaxAmt * this.cessper / 100.0;
                  }
                }
                if (this.taxon == "On Tax")
                {
                  if (this.taxon1 == "On Value")
                  {
                    if (this.stax == "Extra")
                    {
                      this.calTaxAmt = this.total;
                      this.calVAT1 = this.calTaxAmt * this.vat1 / 100.0;
                      this.calVAT2 = this.calTaxAmt * this.vat2 / 100.0;
                      this.cessamt = this.calTaxAmt * this.cessper / 100.0;
                      this.calVAT = Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven);
                    }
                    if (this.stax == "Inclusive")
                    {
                      this.calTaxAmt = this.total / (100.0 + this.vat + this.cessper) * 100.0;
                      this.calVAT = this.calTaxAmt * this.vat / 100.0;
                      this.calVAT1 = this.calTaxAmt * this.vat1 / 100.0;
                      this.calVAT2 = this.calTaxAmt * this.vat2 / 100.0;
                      this.cessamt = this.calTaxAmt * this.cessper / 100.0;
                    }
                  }
                  if (this.taxon1 == "On Discounted Value")
                  {
                    if (this.stax == "Extra")
                    {
                      this.calTaxAmt = this.total - this.caldiscount;
                      this.calVAT1 = this.calTaxAmt * this.vat1 / 100.0;
                      this.calVAT2 = this.calTaxAmt * this.vat2 / 100.0;
                      this.cessamt = this.calTaxAmt * this.cessper / 100.0;
                      this.calVAT = Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven);
                    }
                    if (this.stax == "Inclusive")
                    {
                      this.gettt = this.total - this.caldiscount;
                      this.calTaxAmt = this.gettt / (100.0 + this.vat + this.cessper) * 100.0;
                      this.calVAT1 = this.calTaxAmt * this.vat1 / 100.0;
                      this.calVAT2 = this.calTaxAmt * this.vat2 / 100.0;
                      // The rounded gross minus the rounded parts gives the base, as in the other
                      // discounted split.
                      this.calTaxAmt = Math.Round(this.gettt, 2, MidpointRounding.ToEven) - (Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven));
                      this.calVAT = Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven);
                      this.cessamt = this.calTaxAmt * this.cessper / 100.0;
                    }
                  }
                }
              }
              // The line value is built the same way as in the other branches.
              if (this.stax == "Inclusive")
              {
                this.value = this.calTaxAmt + this.calVAT + this.cessamt;
                this.subvalue1 = this.value.ToString("0.00");
              }
              else
              {
                this.value = this.total - this.caldiscount + this.calVAT + this.cessamt;
                this.subvalue1 = this.value.ToString("0.00");
              }
              Convert.ToDouble(this.subvalue1);
              if (this.Structaxtype.Equals("T-Taxable"))
                this.nontax = 0.0;
              if (this.Structaxtype.Equals("N-NonTaxable"))
              {
                this.nontax = this.calTaxAmt;
                this.calTaxAmt = 0.0;
              }
              // The recalculated figures are written into the row at prowindex, skipping columns
              // 1, 2 and 21 as the other update paths do.
              this.dgvITEM[3, this.prowindex].Value = this.txtHSN.Text.Trim();
              this.dgvITEM[4, this.prowindex].Value = this.txtMRP.Text.Trim();
              this.dgvITEM[5, this.prowindex].Value = this.txtPURCOST.Text.Trim();
              this.dgvITEM[6, this.prowindex].Value = this.txtQUANTITY.Text.Trim();
              this.dgvITEM[7, this.prowindex].Value = this.discper;
              this.dgvITEM[8, this.prowindex].Value = this.caldiscount;
              this.dgvITEM[9, this.prowindex].Value = (Math.Round(this.calTaxAmt, 2, MidpointRounding.ToEven) + Math.Round(this.nontax, 2, MidpointRounding.ToEven));
              this.dgvITEM[10, this.prowindex].Value = this.cmbTAX.Text.Trim();
              this.dgvITEM[11, this.prowindex].Value = this.vat;
              this.dgvITEM[12, this.prowindex].Value = Math.Round(this.calTaxAmt, 2, MidpointRounding.ToEven);
              this.dgvITEM[13, this.prowindex].Value = Math.Round(this.nontax, 2, MidpointRounding.ToEven);
              this.dgvITEM[14, this.prowindex].Value = Math.Round(this.calVAT, 2, MidpointRounding.ToEven);
              this.dgvITEM[15, this.prowindex].Value = this.vat1;
              this.dgvITEM[16, this.prowindex].Value = Math.Round(this.calVAT1, 2, MidpointRounding.ToEven);
              this.dgvITEM[17, this.prowindex].Value = this.vat2;
              this.dgvITEM[18, this.prowindex].Value = Math.Round(this.calVAT2, 2, MidpointRounding.ToEven);
              this.dgvITEM[19, this.prowindex].Value = this.cessper;
              this.dgvITEM[20, this.prowindex].Value = Math.Round(this.cessamt, 2, MidpointRounding.ToEven);
              this.dgvITEM[22, this.prowindex].Value = this.particularuom;
            }
          }
          else
          {
            // Bound grid: the serial is the largest value in grid column 1 plus one, or 1 when the
            // grid shows no rows.
            if (this.dgvITEM.Rows.Count > 0)
            {
              SNO = Enumerable.Max<DataGridViewRow>(Enumerable.Cast<DataGridViewRow>(this.dgvITEM.Rows), r => Convert.ToInt32(r.Cells[1].Value));
              ++SNO;
            }
            else
              SNO = 1;
            // For example, amount 90 and rate 30 with a filled amount box give quantity 3.00.
            if (string.IsNullOrEmpty(this.txtAMOUNT.Text.Trim()))
            {
              if (!string.IsNullOrEmpty(this.txtQUANTITY.Text.Trim()) && !string.IsNullOrEmpty(this.txtPURCOST.Text.Trim()))
                this.txtAMOUNT.Text = (Convert.ToDouble(this.txtQUANTITY.Text.Trim()) * Convert.ToDouble(this.txtPURCOST.Text.Trim())).ToString("0.00");
              else
                this.txtAMOUNT.Text = "0.00";
            }
            else if (!string.IsNullOrEmpty(this.txtPURCOST.Text.Trim()) && !string.IsNullOrEmpty(this.txtAMOUNT.Text.Trim()))
              this.txtQUANTITY.Text = (Convert.ToDouble(this.txtAMOUNT.Text.Trim()) / Convert.ToDouble(this.txtPURCOST.Text.Trim())).ToString("0.00");
            else
              this.txtQUANTITY.Text = "0.00";
            // total feeds the tax steps for the new DataRow.
            this.total = Convert.ToDouble(this.txtAMOUNT.Text.Trim());
            this.gettt = 0.0;
            this.calTaxAmt = 0.0;
            this.nontax = 0.0;
            this.calVAT = 0.0;
            this.calVAT1 = 0.0;
            this.calVAT2 = 0.0;
            if (this.cumtype == "Percentage")
            {
              if (this.taxon == "On Value")
              {
                if (this.stax == "Extra")
                {
                  this.calTaxAmt = this.total;
                  // For example, total 400, vat 18 and cessper 0 give tax 72.
                  this.calVAT = this.total * this.vat / 100.0;
                  this.cessamt = this.total * this.cessper / 100.0;
                }
                if (this.stax == "Inclusive")
                {
                  // For example, total 472, vat 18 and cessper 0 give base 400 and tax 72.
                  this.calTaxAmt = this.total / (100.0 + this.vat + this.cessper) * 100.0;
                  this.calVAT = this.calTaxAmt * this.vat / 100.0;
                  this.cessamt = this.calTaxAmt * this.cessper / 100.0;
                }
              }
              if (this.taxon == "On Discounted Value")
              {
                if (this.stax == "Extra")
                {
                  // For example, total 400, caldiscount 40 and vat 18 give base 360 and tax 64.80.
                  this.calTaxAmt = this.total - this.caldiscount;
                  this.calVAT = this.calTaxAmt * this.vat / 100.0;
                  this.cessamt = this.calTaxAmt * this.cessper / 100.0;
                }
                if (this.stax == "Inclusive")
                {
                  this.gettt = this.total - this.caldiscount;
                  // For example, gettt 424.80 with vat 18 and cessper 0 gives base 360.
                  this.calTaxAmt = this.gettt / (100.0 + this.vat + this.cessper) * 100.0;
                  this.calVAT = this.calTaxAmt * this.vat / 100.0;
                  this.cessamt = this.calTaxAmt * this.cessper / 100.0;
                }
              }
              if (this.taxon == "On Tax")
              {
                if (this.taxon1 == "On Value")
                {
                  if (this.stax == "Extra")
                  {
                    this.calTaxAmt = this.total;
                    this.calVAT1 = this.calTaxAmt * this.vat1 / 100.0;
                    this.calVAT2 = this.calTaxAmt * this.vat2 / 100.0;
                    this.cessamt = this.calTaxAmt * this.cessper / 100.0;
                    // For example, base 400 at vat1 9 and vat2 9 gives parts of 36 each and calVAT
                    // 72.
                    this.calVAT = Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven);
                  }
                  if (this.stax == "Inclusive")
                  {
                    // Same backing-out with the combined vat, and the parts are left unrounded.
                    this.calTaxAmt = this.total / (100.0 + this.vat + this.cessper) * 100.0;
                    this.calVAT = this.calTaxAmt * this.vat / 100.0;
                    this.calVAT1 = this.calTaxAmt * this.vat1 / 100.0;
                    this.calVAT2 = this.calTaxAmt * this.vat2 / 100.0;
                    this.cessamt = this.calTaxAmt * this.cessper / 100.0;
                  }
                }
                if (this.taxon1 == "On Discounted Value")
                {
                  if (this.stax == "Extra")
                  {
                    this.calTaxAmt = this.total - this.caldiscount;
                    this.calVAT1 = this.calTaxAmt * this.vat1 / 100.0;
                    this.calVAT2 = this.calTaxAmt * this.vat2 / 100.0;
                    this.cessamt = this.calTaxAmt * this.cessper / 100.0;
                    // Parts are rounded before summing, so TH_TAX equals TH_SGSTAMT plus
                    // TH_CGSTAMT.
                    this.calVAT = Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven);
                  }
                  if (this.stax == "Inclusive")
                  {
                    this.gettt = this.total - this.caldiscount;
                    this.calTaxAmt = this.gettt / (100.0 + this.vat + this.cessper) * 100.0;
                    this.calVAT1 = this.calTaxAmt * this.vat1 / 100.0;
                    this.calVAT2 = this.calTaxAmt * this.vat2 / 100.0;
                    // For example, gettt 424.80, vat 18, vat1 9 and vat2 9 give parts of 32.40
                    // each and a final base of 424.80 - 64.80 = 360.
                    this.calTaxAmt = Math.Round(this.gettt, 2, MidpointRounding.ToEven) - (Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven));
                    this.calVAT = Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven);
                    this.cessamt = this.calTaxAmt * this.cessper / 100.0;
                  }
                }
              }
            }
            // For example, a base of 360 with tax 64.80 and cess 0 gives the value 424.80.
            if (this.stax == "Inclusive")
            {
              this.value = this.calTaxAmt + this.calVAT + this.cessamt;
              this.subvalue1 = this.value.ToString("0.00");
            }
            else
            {
              this.value = this.total - this.caldiscount + this.calVAT + this.cessamt;
              this.subvalue1 = this.value.ToString("0.00");
            }
            Convert.ToDouble(this.subvalue1);
            if (this.Structaxtype.Equals("T-Taxable"))
              this.nontax = 0.0;
            // The non-taxable split moves the base into TH_NONTAXAMT below and leaves TH_TAXAMT at
            // 0.
            if (this.Structaxtype.Equals("N-NonTaxable"))
            {
              this.nontax = this.calTaxAmt;
              this.calTaxAmt = 0.0;
            }
            // The new DataRow comes from the bound DataTable, so it carries that table's columns.
            // If DataSource is not a DataTable, the as cast gives null and the call throws. A
            // column name missing from the table also throws, and the catch shows the message.
            DataRow row = (this.dgvITEM.DataSource as DataTable).NewRow();
            // TH_SNO takes the serial worked out above. The particular, HSN, MRP, rate and
            // quantity fields take the trimmed box text.
            row["TH_SNO"] = SNO;
            row["TH_PARTICULAR"] = this.txtPARTICULAR.Text.Trim();
            row["TH_HSNSAC"] = this.txtHSN.Text.Trim();
            row["TH_MRP"] = this.txtMRP.Text.Trim();
            row["TH_RATE"] = this.txtPURCOST.Text.Trim();
            row["TH_QUANTITY"] = this.txtQUANTITY.Text.Trim();
            row["TH_DISCPER"] = this.discper;
            row["TH_DISCAMT"] = this.caldiscount;
            // Like grid column 9, TH_AMOUNT holds the rounded taxable base plus the rounded
            // non-taxable base.
            row["TH_AMOUNT"] = (Math.Round(this.calTaxAmt, 2, MidpointRounding.ToEven) + Math.Round(this.nontax, 2, MidpointRounding.ToEven));
            row["TH_TAXCODE"] = this.cmbTAX.Text.Trim();
            row["TH_TAXPER"] = this.vat;
            row["TH_TAXAMT"] = Math.Round(this.calTaxAmt, 2, MidpointRounding.ToEven);
            row["TH_NONTAXAMT"] = Math.Round(this.nontax, 2, MidpointRounding.ToEven);
            row["TH_TAX"] = Math.Round(this.calVAT, 2, MidpointRounding.ToEven);
            // TH_SGSTPER and TH_CGSTPER hold vat1 and vat2, with their amounts beside them. TH_TAX
            // holds calVAT, whether it came from the rounded parts or from vat.
            row["TH_SGSTPER"] = this.vat1;
            row["TH_SGSTAMT"] = Math.Round(this.calVAT1, 2, MidpointRounding.ToEven);
            row["TH_CGSTPER"] = this.vat2;
            row["TH_CGSTAMT"] = Math.Round(this.calVAT2, 2, MidpointRounding.ToEven);
            row["TH_CESSPER"] = this.cessper;
            row["TH_CESSAMT"] = Math.Round(this.cessamt, 2, MidpointRounding.ToEven);
            // TH_TripTYPE takes particulartype, the same value the unbound path writes to grid
            // column 21.
            row["TH_TripTYPE"] = this.particulartype;
            row["TH_UOM"] = this.particularuom;
            (this.dgvITEM.DataSource as DataTable).Rows.Add(row);
          }
        }
        else
        {
          // rbtnNEW unchecked and matched: the row at prowindex is recalculated and overwritten,
          // as in the rbtnNEW update. When the radio button is off, this is the only route to an
          // update.
          if (string.IsNullOrEmpty(this.txtAMOUNT.Text.Trim()))
          {
            if (!string.IsNullOrEmpty(this.txtQUANTITY.Text.Trim()) && !string.IsNullOrEmpty(this.txtPURCOST.Text.Trim()))
              this.txtAMOUNT.Text = (Convert.ToDouble(this.txtQUANTITY.Text.Trim()) * Convert.ToDouble(this.txtPURCOST.Text.Trim())).ToString("0.00");
            else
              this.txtAMOUNT.Text = "0.00";
          }
          else if (!string.IsNullOrEmpty(this.txtPURCOST.Text.Trim()) && !string.IsNullOrEmpty(this.txtAMOUNT.Text.Trim()))
            this.txtQUANTITY.Text = (Convert.ToDouble(this.txtAMOUNT.Text.Trim()) / Convert.ToDouble(this.txtPURCOST.Text.Trim())).ToString("0.00");
          else
            this.txtQUANTITY.Text = "0.00";
          // total is taken from the amount box after the derivation above.
          this.total = Convert.ToDouble(this.txtAMOUNT.Text.Trim());
          this.gettt = 0.0;
          this.calTaxAmt = 0.0;
          this.nontax = 0.0;
          this.calVAT = 0.0;
          this.calVAT1 = 0.0;
          this.calVAT2 = 0.0;
          // For a type other than "Percentage", all tax figures stay 0 for this update.
          if (this.cumtype == "Percentage")
          {
            if (this.taxon == "On Value")
            {
              if (this.stax == "Extra")
              {
                this.calTaxAmt = this.total;
                // For example, total 150, vat 12 and cessper 0 give tax 18.
                this.calVAT = this.total * this.vat / 100.0;
                this.cessamt = this.total * this.cessper / 100.0;
              }
              if (this.stax == "Inclusive")
              {
                // For example, total 168, vat 12 and cessper 0 give base 150 and tax 18.
                this.calTaxAmt = this.total / (100.0 + this.vat + this.cessper) * 100.0;
                this.calVAT = this.calTaxAmt * this.vat / 100.0;
                this.cessamt = this.calTaxAmt * this.cessper / 100.0;
              }
            }
            if (this.taxon == "On Discounted Value")
            {
              if (this.stax == "Extra")
              {
                // For example, total 150, caldiscount 30 and vat 12 give base 120 and tax 14.40.
                this.calTaxAmt = this.total - this.caldiscount;
                this.calVAT = this.calTaxAmt * this.vat / 100.0;
                this.cessamt = this.calTaxAmt * this.cessper / 100.0;
              }
              if (this.stax == "Inclusive")
              {
                // For example, gettt 134.40 with vat 12 and cessper 0 gives base 120.
                this.gettt = this.total - this.caldiscount;
                this.calTaxAmt = this.gettt / (100.0 + this.vat + this.cessper) * 100.0;
                this.calVAT = this.calTaxAmt * this.vat / 100.0;
                this.cessamt = this.calTaxAmt * this.cessper / 100.0;
              }
            }
            if (this.taxon == "On Tax")
            {
              if (this.taxon1 == "On Value")
              {
                if (this.stax == "Extra")
                {
                  this.calTaxAmt = this.total;
                  this.calVAT1 = this.calTaxAmt * this.vat1 / 100.0;
                  this.calVAT2 = this.calTaxAmt * this.vat2 / 100.0;
                  this.cessamt = this.calTaxAmt * this.cessper / 100.0;
                  // For example, base 150 at vat1 6 and vat2 6 gives parts of 9 each and calVAT
                  // 18.
                  this.calVAT = Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven);
                }
                if (this.stax == "Inclusive")
                {
                  // Backing-out with the combined vat, with the parts computed from the same base.
                  this.calTaxAmt = this.total / (100.0 + this.vat + this.cessper) * 100.0;
                  this.calVAT = this.calTaxAmt * this.vat / 100.0;
                  this.calVAT1 = this.calTaxAmt * this.vat1 / 100.0;
                  this.calVAT2 = this.calTaxAmt * this.vat2 / 100.0;
                  this.cessamt = this.calTaxAmt * this.cessper / 100.0;
                }
              }
              if (this.taxon1 == "On Discounted Value")
              {
                if (this.stax == "Extra")
                {
                  this.calTaxAmt = this.total - this.caldiscount;
                  this.calVAT1 = this.calTaxAmt * this.vat1 / 100.0;
                  this.calVAT2 = this.calTaxAmt * this.vat2 / 100.0;
                  this.cessamt = this.calTaxAmt * this.cessper / 100.0;
                  // The rounded parts are summed into calVAT.
                  this.calVAT = Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven);
                }
                if (this.stax == "Inclusive")
                {
                  this.gettt = this.total - this.caldiscount;
                  this.calTaxAmt = this.gettt / (100.0 + this.vat + this.cessper) * 100.0;
                  this.calVAT1 = this.calTaxAmt * this.vat1 / 100.0;
                  this.calVAT2 = this.calTaxAmt * this.vat2 / 100.0;
                  // For example, gettt 134.40, vat 12, vat1 6 and vat2 6 give parts of 7.20 each
                  // and a final base of 134.40 - 14.40 = 120.
                  this.calTaxAmt = Math.Round(this.gettt, 2, MidpointRounding.ToEven) - (Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven));
                  this.calVAT = Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven);
                  this.cessamt = this.calTaxAmt * this.cessper / 100.0;
                }
              }
            }
          }
          // The line value is built the same way as in the other branches.
          if (this.stax == "Inclusive")
          {
            this.value = this.calTaxAmt + this.calVAT + this.cessamt;
            this.subvalue1 = this.value.ToString("0.00");
          }
          else
          {
            this.value = this.total - this.caldiscount + this.calVAT + this.cessamt;
            this.subvalue1 = this.value.ToString("0.00");
          }
          Convert.ToDouble(this.subvalue1);
          if (this.Structaxtype.Equals("T-Taxable"))
            this.nontax = 0.0;
          if (this.Structaxtype.Equals("N-NonTaxable"))
          {
            this.nontax = this.calTaxAmt;
            this.calTaxAmt = 0.0;
          }
          // Columns 3 to 20 and column 22 are overwritten, and columns 1, 2 and 21 stay as they
          // were.
          this.dgvITEM[3, this.prowindex].Value = this.txtHSN.Text.Trim();
          this.dgvITEM[4, this.prowindex].Value = this.txtMRP.Text.Trim();
          this.dgvITEM[5, this.prowindex].Value = this.txtPURCOST.Text.Trim();
          this.dgvITEM[6, this.prowindex].Value = this.txtQUANTITY.Text.Trim();
          this.dgvITEM[7, this.prowindex].Value = this.discper;
          this.dgvITEM[8, this.prowindex].Value = this.caldiscount;
          this.dgvITEM[9, this.prowindex].Value = (Math.Round(this.calTaxAmt, 2, MidpointRounding.ToEven) + Math.Round(this.nontax, 2, MidpointRounding.ToEven));
          this.dgvITEM[10, this.prowindex].Value = this.cmbTAX.Text.Trim();
          this.dgvITEM[11, this.prowindex].Value = this.vat;
          this.dgvITEM[12, this.prowindex].Value = Math.Round(this.calTaxAmt, 2, MidpointRounding.ToEven);
          this.dgvITEM[13, this.prowindex].Value = Math.Round(this.nontax, 2, MidpointRounding.ToEven);
          this.dgvITEM[14, this.prowindex].Value = Math.Round(this.calVAT, 2, MidpointRounding.ToEven);
          this.dgvITEM[15, this.prowindex].Value = this.vat1;
          this.dgvITEM[16, this.prowindex].Value = Math.Round(this.calVAT1, 2, MidpointRounding.ToEven);
          this.dgvITEM[17, this.prowindex].Value = this.vat2;
          this.dgvITEM[18, this.prowindex].Value = Math.Round(this.calVAT2, 2, MidpointRounding.ToEven);
          this.dgvITEM[19, this.prowindex].Value = this.cessper;
          this.dgvITEM[20, this.prowindex].Value = Math.Round(this.cessamt, 2, MidpointRounding.ToEven);
          this.dgvITEM[22, this.prowindex].Value = this.particularuom;
        }
      }
      catch (Exception ex)
      {
        // ex.Message is shown in a modal box titled ERROR, and the method then returns normally.
        // Since the method returns void, a caller has no return value that shows whether the line
        // was written.
        MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
    }
  }
}
