/*
 * Recomputes one purchase line from the entry boxes and writes it into the item grid dgvITEM,
 * either overwriting a row that matches the entry or appending a new one. GETCALCULATE first
 * searches the grid for a row whose particular, MRP, purchase cost and type equal the current
 * entry. It then fills whichever of amount or quantity is missing and derives taxable value, tax,
 * split tax and cess from form fields that hold the item's tax settings. The results go into grid
 * columns 3 to 22, or into the grid's bound DataTable when a new row is needed on a bound grid.
 * The settings, rates and discount are read from fields this method never assigns, so they must
 * already describe the current item when it runs. Every conversion failure is caught and shown in
 * a message box.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{

    public partial class PURCHASEENTRY : Form
    {
        /// <summary>
        /// Chooses one of four outcomes from rbtnNEW and the search result. With rbtnNEW checked, a
        /// matched row is updated in place and otherwise a row is appended to the grid. With
        /// rbtnNEW unchecked and no match, a row is appended to the grid or to its DataTable. With
        /// rbtnNEW unchecked and a match, the matched row is updated. Each outcome runs the same
        /// calculation and leaves its results in the fields total, gettt, calTaxAmt, nontax,
        /// calVAT, calVAT1, calVAT2, cessamt, value and subvalue1.
        /// </summary>
        private void GETCALCULATE()
        {
            try
            {
                // Serial number for an appended row. It stays 0 on the update paths, which keep
                // the matched row's existing serial in column 1.
                int SNO = 0;
                // -1 means no matching row. It is reset on every call so that a match left over
                // from an earlier call is never reused.
                this.prowindex = -1;
                // The loop visits every row and never breaks, so when several rows match,
                // prowindex ends on the last of them.
                foreach (DataGridViewRow row in (IEnumerable)this.dgvITEM.Rows)
                {
                    // Particular in column 2 is compared as exact text. MRP in column 4 is parsed
                    // and reformatted to two decimals on both sides, so "10" and "10.00" match.
                    // Because && short-circuits, MRP is only parsed for rows whose particular
                    // already matches, and an empty or non-numeric MRP there throws before
                    // anything else changes.
                    if (row.Cells[2].FormattedValue.ToString().Equals(this.txtPARTICULAR.Text.Trim()) && (Convert.ToDouble(row.Cells[4].FormattedValue).ToString("0.00").Equals((Convert.ToDouble(this.txtMRP.Text.Trim()).ToString("0.00")))))
                    {

                        // Purchase cost in column 5 gets the same two-decimal comparison, and
                        // column 21 must equal particulartype. Particular, MRP, cost and type
                        // together form the key that decides between update and append.
                        if ((Convert.ToDouble(row.Cells[5].FormattedValue).ToString("0.00").Equals(Convert.ToDouble(this.txtPURCOST.Text.Trim()).ToString("0.00"))) && row.Cells[21].FormattedValue.ToString().Equals(this.particulartype))
                        {
                                // Only the index is kept. The matched row's cells are written
                                // later but never read back.
                                this.prowindex = row.Index;

                        }

                    }
                }
                // rbtnNEW selects which group of branches runs, but each mode ends either by
                // rewriting the row at prowindex or by adding a new row.
                if (this.rbtnNEW.Checked)
                {
                    // New mode with a match: the line is recalculated and the existing row is
                    // overwritten instead of a duplicate being added.
                    if (this.prowindex != -1)
                    {
                        // A filled amount box takes priority, and quantity is derived from it.
                        // When the amount box is empty, amount is derived from quantity times
                        // cost. Example: quantity 3 and cost 12.5 give amount 37.50.
                        if (string.IsNullOrEmpty(this.txtAMOUNT.Text.Trim()))
                        {
                            if (!string.IsNullOrEmpty(this.txtQUANTITY.Text.Trim()) && !string.IsNullOrEmpty(this.txtPURCOST.Text.Trim()))
                            {
                                // The product is formatted to two decimals, so total, which is
                                // read back from this box below, carries the rounded figure.
                                this.txtAMOUNT.Text = (Convert.ToDouble(this.txtQUANTITY.Text.Trim()) * Convert.ToDouble(this.txtPURCOST.Text.Trim())).ToString("0.00");
                            }
                            else
                            {
                                // If quantity or cost is missing, the amount becomes 0.00 and the
                                // row is still written, with every derived figure at zero.
                                this.txtAMOUNT.Text = "0.00";
                            }
                        }

                        else if (!string.IsNullOrEmpty(this.txtPURCOST.Text.Trim()) && !string.IsNullOrEmpty(this.txtAMOUNT.Text.Trim()))
                        {
                            // Example: amount 100 and cost 8 give quantity 12.50. A cost of 0 does
                            // not throw here, because double division by zero yields an infinite
                            // value that is then formatted into the box.
                            this.txtQUANTITY.Text = (Convert.ToDouble(this.txtAMOUNT.Text.Trim()) / Convert.ToDouble(this.txtPURCOST.Text.Trim())).ToString("0.00");
                        }
                        else
                        {
                            // Reached only when the amount is filled and the cost box is empty.
                            this.txtQUANTITY.Text = "0.00";
                        }
                        // total is the line value before discount and tax. It is parsed from the
                        // amount box as just filled or as entered, so a non-numeric amount throws
                        // here.
                        this.total = Convert.ToDouble(this.txtAMOUNT.Text.Trim());
                        // Every result is zeroed first, so a combination of settings that matches
                        // no branch below yields zeros rather than the previous item's figures.
                        this.gettt = 0.0;
                        this.calTaxAmt = 0.0;
                        this.nontax = 0.0;
                        this.calVAT = 0.0;
                        this.calVAT1 = 0.0;
                        this.calVAT2 = 0.0;
                        this.cessamt = 0.0;
                        // Only the "Percentage" mode computes tax. For any other cumtype the tax
                        // amounts stay 0, and the line value below becomes total minus
                        // caldiscount.
                        if (this.cumtype == "Percentage")
                        {
                            // "On Value" charges tax on the full total and ignores caldiscount
                            // when computing the base.
                            if (this.taxon == "On Value")
                            {
                                // Extra means tax is added on top of the total. Example: total
                                // 1000, vat 18 and cessper 1 give calTaxAmt 1000, calVAT 180 and
                                // cessamt 10.
                                if (this.stax == "Extra")
                                {
                                    this.calTaxAmt = this.total;
                                    this.calVAT = (this.total * this.vat) / 100.0;
                                    this.cessamt = (this.total * this.cessper) / 100.0;
                                }
                                // Inclusive means the total already contains tax and cess, so the
                                // base is backed out by dividing by 100 + vat + cessper. Example:
                                // total 1180, vat 18 and cessper 0 give calTaxAmt 1000 and calVAT
                                // 180, which add back to 1180.
                                if (this.stax == "Inclusive")
                                {
                                    this.calTaxAmt = (this.total / (100.0 + this.vat + this.cessper)) * 100.0;
                                    this.calVAT = (this.calTaxAmt * this.vat) / 100.0;
                                    this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                }
                            }
                            // "On Discounted Value" subtracts caldiscount from total before any
                            // tax is worked out.
                            if (this.taxon == "On Discounted Value")
                            {
                                // Example: total 1000, caldiscount 100 and vat 18 give calTaxAmt
                                // 900 and calVAT 162.
                                if (this.stax == "Extra")
                                {
                                    this.calTaxAmt = this.total - this.caldiscount;
                                    this.calVAT = (this.calTaxAmt * this.vat) / 100.0;
                                    this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                }
                                // gettt holds the discounted gross that already includes tax.
                                // Example: total 1180, caldiscount 118, vat 18 and cessper 0 give
                                // gettt 1062, calTaxAmt 900 and calVAT 162.
                                if (this.stax == "Inclusive")
                                {
                                    this.gettt = this.total - this.caldiscount;
                                    this.calTaxAmt = (this.gettt / (100.0 + this.vat + this.cessper)) * 100.0;
                                    this.calVAT = (this.calTaxAmt * this.vat) / 100.0;
                                    this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                }
                            }
                            // "On Tax" splits the tax into two parts at the rates vat1 and vat2.
                            // taxon1 then chooses the base in the same way taxon does in the
                            // branches above.
                            if (this.taxon == "On Tax")
                            {
                                if (this.taxon1 == "On Value")
                                {
                                    // Each split part is computed on the undiscounted total.
                                    // Example: base 1000 with vat1 9 and vat2 9 gives 90 and 90.
                                    if (this.stax == "Extra")
                                    {
                                        this.calTaxAmt = this.total;
                                        this.calVAT1 = (this.calTaxAmt * this.vat1) / 100.0;
                                        this.calVAT2 = (this.calTaxAmt * this.vat2) / 100.0;
                                        this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                        // Each part is rounded to two decimals before the two are
                                        // added, so the stored total tax equals the two stored
                                        // part amounts summed. Under ToEven a part of 0.125
                                        // becomes 0.12, not 0.13.
                                        this.calVAT = Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven);
                                    }
                                    // Here the base is backed out with vat and cessper. calVAT is
                                    // computed from vat and left unrounded, while the two parts
                                    // are computed separately from vat1 and vat2 on the same base.
                                    if (this.stax == "Inclusive")
                                    {
                                        this.calTaxAmt = (this.total / (100.0 + this.vat + this.cessper)) * 100.0;
                                        this.calVAT = (this.calTaxAmt * this.vat) / 100.0;
                                        this.calVAT1 = (this.calTaxAmt * this.vat1) / 100.0;
                                        this.calVAT2 = (this.calTaxAmt * this.vat2) / 100.0;
                                        this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                    }
                                }
                                // The split tax is computed on total minus caldiscount.
                                if (this.taxon1 == "On Discounted Value")
                                {
                                    if (this.stax == "Extra")
                                    {
                                        // Example: total 1000, caldiscount 200, vat1 6 and vat2 6
                                        // give base 800, parts 48 and 48, and calVAT 96.
                                        this.calTaxAmt = this.total - this.caldiscount;
                                        this.calVAT1 = (this.calTaxAmt * this.vat1) / 100.0;
                                        this.calVAT2 = (this.calTaxAmt * this.vat2) / 100.0;
                                        this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                        this.calVAT = Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven);
                                    }
                                    // Inclusive with a split tax works in two steps: it backs out
                                    // a first base to get the parts, then resets the base from the
                                    // rounded figures.
                                    if (this.stax == "Inclusive")
                                    {
                                        this.gettt = this.total - this.caldiscount;
                                        this.calTaxAmt = (this.gettt / (100.0 + this.vat + this.cessper)) * 100.0;
                                        this.calVAT1 = (this.calTaxAmt * this.vat1) / 100.0;
                                        this.calVAT2 = (this.calTaxAmt * this.vat2) / 100.0;
                                        // The base is reset to the rounded gettt minus the two
                                        // rounded parts, so base plus tax equals the discounted
                                        // gross to the cent. Example: gettt 1062, vat 18, vat1 9,
                                        // vat2 9 and cessper 0 give a first base of 900, parts of
                                        // 81 and 81, and a final base of 1062 − 162 = 900.
                                        this.calTaxAmt = Math.Round(this.gettt, 2, MidpointRounding.ToEven) - (Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven));
                                        this.calVAT = Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven);
                                        // Cess is computed after the reset, so it uses the
                                        // adjusted base rather than the result of the first
                                        // division.
                                        this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                    }
                                }
                            }
                        }
                        // value is the line's gross. For Inclusive it is base plus tax plus cess,
                        // which for "On Value" comes back to total. For any other stax it is the
                        // discounted total plus tax and cess. Example for Extra: total 1000,
                        // caldiscount 100, calVAT 162 and cessamt 0 give 1062.
                        if (this.stax == "Inclusive")
                        {
                            this.value = (this.calTaxAmt + this.calVAT) + this.cessamt;
                            // subvalue1 holds value as a two-decimal string.
                            this.subvalue1 = this.value.ToString("0.00");
                        }
                        else
                        {
                            this.value = (((this.total - this.caldiscount) + this.calVAT) + this.cessamt);
                            this.subvalue1 = this.value.ToString("0.00");
                        }
                        Convert.ToDouble(this.subvalue1);
                        // Structaxtype decides where the base is recorded. "T-Taxable" keeps it in
                        // calTaxAmt with nontax 0, and "N-NonTaxable" moves it into nontax and
                        // zeroes calTaxAmt. Any other value leaves nontax at 0 from the reset
                        // above.
                        if (this.Structaxtype.Equals("T-Taxable"))
                        {
                            this.nontax = 0.0;
                        }
                        // Only the base is moved. calVAT, the split amounts and cessamt are not
                        // cleared, so the grid still receives them for a non-taxable item.
                        if (this.Structaxtype.Equals("N-NonTaxable"))
                        {
                            this.nontax = this.calTaxAmt;
                            this.calTaxAmt = 0.0;
                        }
                        // Update in place: columns 1, 2 and 21 are not rewritten. The row keeps
                        // its serial number, and particular and type are part of the match key, so
                        // they are already equal.
                        this.dgvITEM[3, this.prowindex].Value = this.txtHSN.Text.Trim();
                        // MRP, cost and quantity are stored as the trimmed text of their boxes,
                        // not as parsed numbers.
                        this.dgvITEM[4, this.prowindex].Value = this.txtMRP.Text.Trim();
                        this.dgvITEM[5, this.prowindex].Value = this.txtPURCOST.Text.Trim();
                        this.dgvITEM[6, this.prowindex].Value = this.txtQUANTITY.Text.Trim();
                        // discper and caldiscount come from fields set outside this method and are
                        // stored unrounded.
                        this.dgvITEM[7, this.prowindex].Value = this.discper;
                        this.dgvITEM[8, this.prowindex].Value = this.caldiscount;
                        // Column 9 is the base whichever category applies: rounded taxable plus
                        // rounded non-taxable. At least one of the two is always 0 after the
                        // Structaxtype step above.
                        this.dgvITEM[9, this.prowindex].Value = Math.Round(this.calTaxAmt, 2, MidpointRounding.ToEven) + Math.Round(this.nontax, 2, MidpointRounding.ToEven);
                        // Column 10 gets the tax combo text, column 11 the rate vat, and column 14
                        // below the rounded total tax.
                        this.dgvITEM[10, this.prowindex].Value = this.cmbTAX.Text.Trim();
                        this.dgvITEM[11, this.prowindex].Value = this.vat;
                        this.dgvITEM[12, this.prowindex].Value = Math.Round(this.calTaxAmt, 2, MidpointRounding.ToEven);
                        this.dgvITEM[13, this.prowindex].Value = Math.Round(this.nontax, 2, MidpointRounding.ToEven);
                        this.dgvITEM[14, this.prowindex].Value = Math.Round(this.calVAT, 2, MidpointRounding.ToEven);
                        // Columns 15 to 18 pair each split rate with its rounded amount. Outside
                        // the "On Tax" branches both amounts are 0.
                        this.dgvITEM[15, this.prowindex].Value = this.vat1;
                        this.dgvITEM[16, this.prowindex].Value = Math.Round(this.calVAT1, 2, MidpointRounding.ToEven);
                        this.dgvITEM[17, this.prowindex].Value = this.vat2;
                        this.dgvITEM[18, this.prowindex].Value = Math.Round(this.calVAT2, 2, MidpointRounding.ToEven);
                        // Column 19 holds the cess rate and column 20 the rounded cess amount.
                        this.dgvITEM[19, this.prowindex].Value = this.cessper;
                        this.dgvITEM[20, this.prowindex].Value = Math.Round(this.cessamt, 2, MidpointRounding.ToEven);
                        // The unit of measure is refreshed, while column 21 keeps the type the row
                        // was matched on.
                        this.dgvITEM[22, this.prowindex].Value = this.particularuom;
                    }
                    else
                    {
                        // New mode without a match: the next serial number is one more than the
                        // highest in column 1. Example: serials 1, 2 and 5 give 6, and an empty
                        // grid gives 1.
                        if (this.dgvITEM.Rows.Count > 0)
                        {
                            // Convert.ToInt32 turns a null cell into 0, so such rows do not raise
                            // the maximum. A non-numeric cell throws, and no row is added.
                            SNO = (from r in this.dgvITEM.Rows.Cast<DataGridViewRow>() select Convert.ToInt32(r.Cells[1].Value)).Max();
                            SNO++;
                        }
                        else
                        {
                            SNO = 1;
                        }
                        // Amount and quantity are filled in with the same priority as for a
                        // matched row: a filled amount yields quantity, an empty one yields
                        // amount.
                        if (string.IsNullOrEmpty(this.txtAMOUNT.Text.Trim()))
                        {
                            if (!string.IsNullOrEmpty(this.txtQUANTITY.Text.Trim()) && !string.IsNullOrEmpty(this.txtPURCOST.Text.Trim()))
                            {
                                this.txtAMOUNT.Text = (Convert.ToDouble(this.txtQUANTITY.Text.Trim()) * Convert.ToDouble(this.txtPURCOST.Text.Trim())).ToString("0.00");
                            }
                            else
                            {
                                this.txtAMOUNT.Text = "0.00";
                            }
                        }
                        else if (!string.IsNullOrEmpty(this.txtPURCOST.Text.Trim()) && !string.IsNullOrEmpty(this.txtAMOUNT.Text.Trim()))
                        {
                            this.txtQUANTITY.Text = (Convert.ToDouble(this.txtAMOUNT.Text.Trim()) / Convert.ToDouble(this.txtPURCOST.Text.Trim())).ToString("0.00");
                        }
                        else
                        {
                            this.txtQUANTITY.Text = "0.00";
                        }
                        // total is read back from the box just written, so the calculation always
                        // uses the two-decimal figure.
                        this.total = Convert.ToDouble(this.txtAMOUNT.Text.Trim());
                        this.gettt = 0.0;
                        this.calTaxAmt = 0.0;
                        this.nontax = 0.0;
                        this.calVAT = 0.0;
                        this.calVAT1 = 0.0;
                        this.calVAT2 = 0.0;
                        this.cessamt = 0.0;
                        // This tax calculation appears six times in the method with the same
                        // branches. A change to a rate rule has to be made in every one of them to
                        // keep every path consistent.
                        if (this.cumtype == "Percentage")
                        {
                            if (this.taxon == "On Value")
                            {
                                if (this.stax == "Extra")
                                {
                                    this.calTaxAmt = this.total;
                                    this.calVAT = (this.total * this.vat) / 100.0;
                                    this.cessamt = (this.total * this.cessper) / 100.0;
                                }
                                if (this.stax == "Inclusive")
                                {
                                    // Example with cess: total 1190, vat 18 and cessper 1 give
                                    // calTaxAmt 1190 / 119 × 100 = 1000, calVAT 180 and cessamt
                                    // 10.
                                    this.calTaxAmt = (this.total / (100.0 + this.vat + this.cessper)) * 100.0;
                                    this.calVAT = (this.calTaxAmt * this.vat) / 100.0;
                                    this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                }
                            }
                            if (this.taxon == "On Discounted Value")
                            {
                                if (this.stax == "Extra")
                                {
                                    this.calTaxAmt = this.total - this.caldiscount;
                                    this.calVAT = (this.calTaxAmt * this.vat) / 100.0;
                                    this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                }
                                if (this.stax == "Inclusive")
                                {
                                    // The discount is taken out of the tax-inclusive gross before
                                    // the base is backed out, so the discount itself is treated as
                                    // containing tax.
                                    this.gettt = this.total - this.caldiscount;
                                    this.calTaxAmt = (this.gettt / (100.0 + this.vat + this.cessper)) * 100.0;
                                    this.calVAT = (this.calTaxAmt * this.vat) / 100.0;
                                    this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                }
                            }
                            if (this.taxon == "On Tax")
                            {
                                if (this.taxon1 == "On Value")
                                {
                                    if (this.stax == "Extra")
                                    {
                                        this.calTaxAmt = this.total;
                                        this.calVAT1 = (this.calTaxAmt * this.vat1) / 100.0;
                                        this.calVAT2 = (this.calTaxAmt * this.vat2) / 100.0;
                                        this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                        // calVAT is a sum of rounded parts here, while the base in
                                        // calTaxAmt stays unrounded until it is written out.
                                        this.calVAT = Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven);
                                    }
                                    if (this.stax == "Inclusive")
                                    {
                                        this.calTaxAmt = (this.total / (100.0 + this.vat + this.cessper)) * 100.0;
                                        this.calVAT = (this.calTaxAmt * this.vat) / 100.0;
                                        this.calVAT1 = (this.calTaxAmt * this.vat1) / 100.0;
                                        this.calVAT2 = (this.calTaxAmt * this.vat2) / 100.0;
                                        this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                    }
                                }
                                if (this.taxon1 == "On Discounted Value")
                                {
                                    if (this.stax == "Extra")
                                    {
                                        this.calTaxAmt = this.total - this.caldiscount;
                                        this.calVAT1 = (this.calTaxAmt * this.vat1) / 100.0;
                                        this.calVAT2 = (this.calTaxAmt * this.vat2) / 100.0;
                                        this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                        this.calVAT = Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven);
                                    }
                                    if (this.stax == "Inclusive")
                                    {
                                        this.gettt = this.total - this.caldiscount;
                                        this.calTaxAmt = (this.gettt / (100.0 + this.vat + this.cessper)) * 100.0;
                                        this.calVAT1 = (this.calTaxAmt * this.vat1) / 100.0;
                                        this.calVAT2 = (this.calTaxAmt * this.vat2) / 100.0;
                                        // As in the matched-row path, the base is reset so base
                                        // plus the two rounded parts equals the rounded discounted
                                        // gross.
                                        this.calTaxAmt = Math.Round(this.gettt, 2, MidpointRounding.ToEven) - (Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven));
                                        this.calVAT = Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven);
                                        this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                    }
                                }
                            }
                        }
                        // The Inclusive and non-Inclusive formulas are the same as for a matched
                        // row. For stax values other than the two known ones, calVAT and cessamt
                        // are 0, so value is total minus caldiscount.
                        if (this.stax == "Inclusive")
                        {
                            this.value = (this.calTaxAmt + this.calVAT) + this.cessamt;
                            this.subvalue1 = this.value.ToString("0.00");
                        }
                        else
                        {
                            this.value = (((this.total - this.caldiscount) + this.calVAT) + this.cessamt);
                            this.subvalue1 = this.value.ToString("0.00");
                        }
                        Convert.ToDouble(this.subvalue1);
                        // The category split runs after value is computed, so moving the base into
                        // nontax does not change value.
                        if (this.Structaxtype.Equals("T-Taxable"))
                        {
                            this.nontax = 0.0;
                        }
                        if (this.Structaxtype.Equals("N-NonTaxable"))
                        {
                            this.nontax = this.calTaxAmt;
                            this.calTaxAmt = 0.0;
                        }
                        // Rows.Add() appends a blank row. Its index, taken as the last row, is
                        // kept in the row field, and each cell is then set by index.
                        this.dgvITEM.Rows.Add();
                        this.row = this.dgvITEM.Rows.Count - 1;
                        // A new row gets every column from 1 to 22, unlike the update paths, which
                        // skip 1, 2 and 21.
                        this.dgvITEM[1, this.row].Value = SNO;
                        // Particular is stored trimmed, which is the same form the search at the
                        // top compares against.
                        this.dgvITEM[2, this.row].Value = this.txtPARTICULAR.Text.Trim();
                        this.dgvITEM[3, this.row].Value = this.txtHSN.Text.Trim();
                        this.dgvITEM[4, this.row].Value = this.txtMRP.Text.Trim();
                        this.dgvITEM[5, this.row].Value = this.txtPURCOST.Text.Trim();
                        this.dgvITEM[6, this.row].Value = this.txtQUANTITY.Text.Trim();
                        this.dgvITEM[7, this.row].Value = this.discper;
                        this.dgvITEM[8, this.row].Value = this.caldiscount;
                        // Column 9 combines the rounded taxable and non-taxable amounts, exactly
                        // as on the update paths.
                        this.dgvITEM[9, this.row].Value = Math.Round(this.calTaxAmt, 2, MidpointRounding.ToEven) + Math.Round(this.nontax, 2, MidpointRounding.ToEven);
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
                        // Column 21 takes particulartype, so a later call with the same
                        // particular, MRP, cost and type finds and updates this row instead of
                        // adding another.
                        this.dgvITEM[21, this.row].Value = this.particulartype;
                        this.dgvITEM[22, this.row].Value = this.particularuom;
                    }
                }
                else if (this.prowindex == -1)
                {
                    // An unbound grid takes rows directly. A data-bound DataGridView does not
                    // allow rows to be added to its Rows collection, so the bound case below goes
                    // through the DataTable instead.
                    if (this.dgvITEM.DataSource == null)
                    {
                        if (this.prowindex == -1)
                        {
                            if (this.dgvITEM.Rows.Count > 0)
                            {
                                // Serial numbering works as in new mode: highest column 1 value
                                // plus one, or 1 for an empty grid.
                                SNO = (from r in this.dgvITEM.Rows.Cast<DataGridViewRow>() select Convert.ToInt32(r.Cells[1].Value)).Max();
                                SNO++;
                            }
                            else
                            {
                                SNO = 1;
                            }
                            // If the amount box is blank, it is built from quantity times cost.
                            // Example: quantity 2.5 and cost 40 give 100.00.
                            if (string.IsNullOrEmpty(this.txtAMOUNT.Text.Trim()))
                            {
                                if (!string.IsNullOrEmpty(this.txtQUANTITY.Text.Trim()) && !string.IsNullOrEmpty(this.txtPURCOST.Text.Trim()))
                                {
                                    this.txtAMOUNT.Text = (Convert.ToDouble(this.txtQUANTITY.Text.Trim()) * Convert.ToDouble(this.txtPURCOST.Text.Trim())).ToString("0.00");
                                }
                                else
                                {
                                    this.txtAMOUNT.Text = "0.00";
                                }
                            }
                            else if (!string.IsNullOrEmpty(this.txtPURCOST.Text.Trim()) && !string.IsNullOrEmpty(this.txtAMOUNT.Text.Trim()))
                            {
                                // Quantity is derived from amount and cost. Example: amount 45 and
                                // cost 15 give 3.00.
                                this.txtQUANTITY.Text = (Convert.ToDouble(this.txtAMOUNT.Text.Trim()) / Convert.ToDouble(this.txtPURCOST.Text.Trim())).ToString("0.00");
                            }
                            else
                            {
                                this.txtQUANTITY.Text = "0.00";
                            }
                            // Results are cleared before the rate branches, for the same reason as
                            // in new mode.
                            this.total = Convert.ToDouble(this.txtAMOUNT.Text.Trim());
                            this.gettt = 0.0;
                            this.calTaxAmt = 0.0;
                            this.nontax = 0.0;
                            this.calVAT = 0.0;
                            this.calVAT1 = 0.0;
                            this.calVAT2 = 0.0;
                            this.cessamt = 0.0;
                            if (this.cumtype == "Percentage")
                            {
                                if (this.taxon == "On Value")
                                {
                                    if (this.stax == "Extra")
                                    {
                                        this.calTaxAmt = this.total;
                                        this.calVAT = (this.total * this.vat) / 100.0;
                                        this.cessamt = (this.total * this.cessper) / 100.0;
                                    }
                                    if (this.stax == "Inclusive")
                                    {
                                        // Inclusive without discount: the base is total divided by
                                        // 100 + vat + cessper, then multiplied by 100.
                                        this.calTaxAmt = (this.total / (100.0 + this.vat + this.cessper)) * 100.0;
                                        this.calVAT = (this.calTaxAmt * this.vat) / 100.0;
                                        this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                    }
                                }
                                if (this.taxon == "On Discounted Value")
                                {
                                    if (this.stax == "Extra")
                                    {
                                        this.calTaxAmt = this.total - this.caldiscount;
                                        this.calVAT = (this.calTaxAmt * this.vat) / 100.0;
                                        this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                    }
                                    if (this.stax == "Inclusive")
                                    {
                                        // Example: total 590, caldiscount 59, vat 18 and cessper 0
                                        // give gettt 531, calTaxAmt 450 and calVAT 81.
                                        this.gettt = this.total - this.caldiscount;
                                        this.calTaxAmt = (this.gettt / (100.0 + this.vat + this.cessper)) * 100.0;
                                        this.calVAT = (this.calTaxAmt * this.vat) / 100.0;
                                        this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                    }
                                }
                                if (this.taxon == "On Tax")
                                {
                                    if (this.taxon1 == "On Value")
                                    {
                                        if (this.stax == "Extra")
                                        {
                                            this.calTaxAmt = this.total;
                                            this.calVAT1 = (this.calTaxAmt * this.vat1) / 100.0;
                                            this.calVAT2 = (this.calTaxAmt * this.vat2) / 100.0;
                                            this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                            // Example: base 333.33 with vat1 and vat2 both 2.5
                                            // gives parts 8.33325 that round to 8.33 each, so
                                            // calVAT is 16.66.
                                            this.calVAT = Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven);
                                        }
                                        if (this.stax == "Inclusive")
                                        {
                                            this.calTaxAmt = (this.total / (100.0 + this.vat + this.cessper)) * 100.0;
                                            this.calVAT = (this.calTaxAmt * this.vat) / 100.0;
                                            this.calVAT1 = (this.calTaxAmt * this.vat1) / 100.0;
                                            this.calVAT2 = (this.calTaxAmt * this.vat2) / 100.0;
                                            this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                        }
                                    }
                                    if (this.taxon1 == "On Discounted Value")
                                    {
                                        if (this.stax == "Extra")
                                        {
                                            this.calTaxAmt = this.total - this.caldiscount;
                                            this.calVAT1 = (this.calTaxAmt * this.vat1) / 100.0;
                                            this.calVAT2 = (this.calTaxAmt * this.vat2) / 100.0;
                                            this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                            this.calVAT = Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven);
                                        }
                                        if (this.stax == "Inclusive")
                                        {
                                            this.gettt = this.total - this.caldiscount;
                                            this.calTaxAmt = (this.gettt / (100.0 + this.vat + this.cessper)) * 100.0;
                                            this.calVAT1 = (this.calTaxAmt * this.vat1) / 100.0;
                                            this.calVAT2 = (this.calTaxAmt * this.vat2) / 100.0;
                                            // The base absorbs any rounding difference, so base
                                            // plus calVAT equals the rounded gettt exactly.
                                            this.calTaxAmt = Math.Round(this.gettt, 2, MidpointRounding.ToEven) - (Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven));
                                            this.calVAT = Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven);
                                            this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                        }
                                    }
                                }
                            }
                            if (this.stax == "Inclusive")
                            {
                                // For Inclusive, value sums the recomputed base, tax and cess.
                                this.value = (this.calTaxAmt + this.calVAT) + this.cessamt;
                                this.subvalue1 = this.value.ToString("0.00");
                            }
                            else
                            {
                                this.value = (((this.total - this.caldiscount) + this.calVAT) + this.cessamt);
                                this.subvalue1 = this.value.ToString("0.00");
                            }
                            Convert.ToDouble(this.subvalue1);
                            // The same Structaxtype split as in the other paths. It must stay
                            // after value so the gross is unaffected.
                            if (this.Structaxtype.Equals("T-Taxable"))
                            {
                                this.nontax = 0.0;
                            }
                            if (this.Structaxtype.Equals("N-NonTaxable"))
                            {
                                this.nontax = this.calTaxAmt;
                                this.calTaxAmt = 0.0;
                            }
                            // Appends an unbound row and fills it from columns 1 to 22, as the
                            // new-mode append does.
                            this.dgvITEM.Rows.Add();
                            this.row = this.dgvITEM.Rows.Count - 1;
                            // The serial number computed above goes into column 1.
                            this.dgvITEM[1, this.row].Value = SNO;
                            this.dgvITEM[2, this.row].Value = this.txtPARTICULAR.Text.Trim();
                            this.dgvITEM[3, this.row].Value = this.txtHSN.Text.Trim();
                            this.dgvITEM[4, this.row].Value = this.txtMRP.Text.Trim();
                            this.dgvITEM[5, this.row].Value = this.txtPURCOST.Text.Trim();
                            this.dgvITEM[6, this.row].Value = this.txtQUANTITY.Text.Trim();
                            this.dgvITEM[7, this.row].Value = this.discper;
                            this.dgvITEM[8, this.row].Value = this.caldiscount;
                            this.dgvITEM[9, this.row].Value = Math.Round(this.calTaxAmt, 2, MidpointRounding.ToEven) + Math.Round(this.nontax, 2, MidpointRounding.ToEven);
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
                            // particulartype completes the match key for later calls.
                            this.dgvITEM[21, this.row].Value = this.particulartype;
                            this.dgvITEM[22, this.row].Value = this.particularuom;
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(this.txtAMOUNT.Text.Trim()))
                            {
                                if (!string.IsNullOrEmpty(this.txtQUANTITY.Text.Trim()) && !string.IsNullOrEmpty(this.txtPURCOST.Text.Trim()))
                                {
                                    this.txtAMOUNT.Text = (Convert.ToDouble(this.txtQUANTITY.Text.Trim()) * Convert.ToDouble(this.txtPURCOST.Text.Trim())).ToString("0.00");
                                }
                                else
                                {
                                    this.txtAMOUNT.Text = "0.00";
                                }
                            }
                            else if (!string.IsNullOrEmpty(this.txtPURCOST.Text.Trim()) && !string.IsNullOrEmpty(this.txtAMOUNT.Text.Trim()))
                            {
                                this.txtQUANTITY.Text = (Convert.ToDouble(this.txtAMOUNT.Text.Trim()) / Convert.ToDouble(this.txtPURCOST.Text.Trim())).ToString("0.00");
                            }
                            else
                            {
                                this.txtQUANTITY.Text = "0.00";
                            }
                            this.total = Convert.ToDouble(this.txtAMOUNT.Text.Trim());
                            this.gettt = 0.0;
                            this.calTaxAmt = 0.0;
                            this.nontax = 0.0;
                            this.calVAT = 0.0;
                            this.calVAT1 = 0.0;
                            this.calVAT2 = 0.0;
                            this.cessamt = 0.0;
                            if (this.cumtype == "Percentage")
                            {
                                if (this.taxon == "On Value")
                                {
                                    if (this.stax == "Extra")
                                    {
                                        this.calTaxAmt = this.total;
                                        this.calVAT = (this.total * this.vat) / 100.0;
                                        this.cessamt = (this.total * this.cessper) / 100.0;
                                    }
                                    if (this.stax == "Inclusive")
                                    {
                                        this.calTaxAmt = (this.total / (100.0 + this.vat + this.cessper)) * 100.0;
                                        this.calVAT = (this.calTaxAmt * this.vat) / 100.0;
                                        this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                    }
                                }
                                if (this.taxon == "On Discounted Value")
                                {
                                    if (this.stax == "Extra")
                                    {
                                        this.calTaxAmt = this.total - this.caldiscount;
                                        this.calVAT = (this.calTaxAmt * this.vat) / 100.0;
                                        this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                    }
                                    if (this.stax == "Inclusive")
                                    {
                                        this.gettt = this.total - this.caldiscount;
                                        this.calTaxAmt = (this.gettt / (100.0 + this.vat + this.cessper)) * 100.0;
                                        this.calVAT = (this.calTaxAmt * this.vat) / 100.0;
                                        this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                    }
                                }
                                if (this.taxon == "On Tax")
                                {
                                    if (this.taxon1 == "On Value")
                                    {
                                        if (this.stax == "Extra")
                                        {
                                            this.calTaxAmt = this.total;
                                            this.calVAT1 = (this.calTaxAmt * this.vat1) / 100.0;
                                            this.calVAT2 = (this.calTaxAmt * this.vat2) / 100.0;
                                            this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                            this.calVAT = Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven);
                                        }
                                        if (this.stax == "Inclusive")
                                        {
                                            this.calTaxAmt = (this.total / (100.0 + this.vat + this.cessper)) * 100.0;
                                            this.calVAT = (this.calTaxAmt * this.vat) / 100.0;
                                            this.calVAT1 = (this.calTaxAmt * this.vat1) / 100.0;
                                            this.calVAT2 = (this.calTaxAmt * this.vat2) / 100.0;
                                            this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                        }
                                    }
                                    if (this.taxon1 == "On Discounted Value")
                                    {
                                        if (this.stax == "Extra")
                                        {
                                            this.calTaxAmt = this.total - this.caldiscount;
                                            this.calVAT1 = (this.calTaxAmt * this.vat1) / 100.0;
                                            this.calVAT2 = (this.calTaxAmt * this.vat2) / 100.0;
                                            this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                            this.calVAT = Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven);
                                        }
                                        if (this.stax == "Inclusive")
                                        {
                                            this.gettt = this.total - this.caldiscount;
                                            this.calTaxAmt = (this.gettt / (100.0 + this.vat + this.cessper)) * 100.0;
                                            this.calVAT1 = (this.calTaxAmt * this.vat1) / 100.0;
                                            this.calVAT2 = (this.calTaxAmt * this.vat2) / 100.0;
                                            this.calTaxAmt = Math.Round(this.gettt, 2, MidpointRounding.ToEven) - (Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven));
                                            this.calVAT = Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven);
                                            this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                        }
                                    }
                                }
                            }
                            if (this.stax == "Inclusive")
                            {
                                this.value = (this.calTaxAmt + this.calVAT) + this.cessamt;
                                this.subvalue1 = this.value.ToString("0.00");
                            }
                            else
                            {
                                this.value = (((this.total - this.caldiscount) + this.calVAT) + this.cessamt);
                                this.subvalue1 = this.value.ToString("0.00");
                            }
                            Convert.ToDouble(this.subvalue1);
                            if (this.Structaxtype.Equals("T-Taxable"))
                            {
                                this.nontax = 0.0;
                            }
                            if (this.Structaxtype.Equals("N-NonTaxable"))
                            {
                                this.nontax = this.calTaxAmt;
                                this.calTaxAmt = 0.0;
                            }
                            this.dgvITEM[3, this.prowindex].Value = this.txtHSN.Text.Trim();
                            this.dgvITEM[4, this.prowindex].Value = this.txtMRP.Text.Trim();
                            this.dgvITEM[5, this.prowindex].Value = this.txtPURCOST.Text.Trim();
                            this.dgvITEM[6, this.prowindex].Value = this.txtQUANTITY.Text.Trim();
                            this.dgvITEM[7, this.prowindex].Value = this.discper;
                            this.dgvITEM[8, this.prowindex].Value = this.caldiscount;
                            this.dgvITEM[9, this.prowindex].Value = Math.Round(this.calTaxAmt, 2, MidpointRounding.ToEven) + Math.Round(this.nontax, 2, MidpointRounding.ToEven);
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
                        // Bound grid without a match: the serial number is taken from the grid
                        // rows the control currently shows.
                        if (this.dgvITEM.Rows.Count > 0)
                        {
                            // A non-numeric serial in column 1 throws here, so nothing is added to
                            // the table.
                            SNO = (from r in this.dgvITEM.Rows.Cast<DataGridViewRow>() select Convert.ToInt32(r.Cells[1].Value)).Max();
                            SNO++;
                        }
                        else
                        {
                            SNO = 1;
                        }
                        // Amount and quantity are filled in before the table row is built, so the
                        // row records the derived values.
                        if (string.IsNullOrEmpty(this.txtAMOUNT.Text.Trim()))
                        {
                            if (!string.IsNullOrEmpty(this.txtQUANTITY.Text.Trim()) && !string.IsNullOrEmpty(this.txtPURCOST.Text.Trim()))
                            {
                                this.txtAMOUNT.Text = (Convert.ToDouble(this.txtQUANTITY.Text.Trim()) * Convert.ToDouble(this.txtPURCOST.Text.Trim())).ToString("0.00");
                            }
                            else
                            {
                                this.txtAMOUNT.Text = "0.00";
                            }
                        }

                        else if (!string.IsNullOrEmpty(this.txtPURCOST.Text.Trim()) && !string.IsNullOrEmpty(this.txtAMOUNT.Text.Trim()))
                        {
                            this.txtQUANTITY.Text = (Convert.ToDouble(this.txtAMOUNT.Text.Trim()) / Convert.ToDouble(this.txtPURCOST.Text.Trim())).ToString("0.00");
                        }
                        else
                        {
                            this.txtQUANTITY.Text = "0.00";
                        }
                        // total feeds the same six-way tax calculation as the other paths.
                        this.total = Convert.ToDouble(this.txtAMOUNT.Text.Trim());
                        this.gettt = 0.0;
                        this.calTaxAmt = 0.0;
                        this.nontax = 0.0;
                        this.calVAT = 0.0;
                        this.calVAT1 = 0.0;
                        this.calVAT2 = 0.0;
                        this.cessamt = 0.0;
                        if (this.cumtype == "Percentage")
                        {
                            if (this.taxon == "On Value")
                            {
                                if (this.stax == "Extra")
                                {
                                    this.calTaxAmt = this.total;
                                    this.calVAT = (this.total * this.vat) / 100.0;
                                    this.cessamt = (this.total * this.cessper) / 100.0;
                                }
                                if (this.stax == "Inclusive")
                                {
                                    // Inclusive on the full total. Example: total 1050, vat 5 and
                                    // cessper 0 give calTaxAmt 1000 and calVAT 50.
                                    this.calTaxAmt = (this.total / (100.0 + this.vat + this.cessper)) * 100.0;
                                    this.calVAT = (this.calTaxAmt * this.vat) / 100.0;
                                    this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                }
                            }
                            if (this.taxon == "On Discounted Value")
                            {
                                if (this.stax == "Extra")
                                {
                                    this.calTaxAmt = this.total - this.caldiscount;
                                    this.calVAT = (this.calTaxAmt * this.vat) / 100.0;
                                    this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                }
                                if (this.stax == "Inclusive")
                                {
                                    // The discounted gross in gettt is split into base and tax
                                    // with vat and cessper.
                                    this.gettt = this.total - this.caldiscount;
                                    this.calTaxAmt = (this.gettt / (100.0 + this.vat + this.cessper)) * 100.0;
                                    this.calVAT = (this.calTaxAmt * this.vat) / 100.0;
                                    this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                }
                            }
                            if (this.taxon == "On Tax")
                            {
                                if (this.taxon1 == "On Value")
                                {
                                    if (this.stax == "Extra")
                                    {
                                        this.calTaxAmt = this.total;
                                        this.calVAT1 = (this.calTaxAmt * this.vat1) / 100.0;
                                        this.calVAT2 = (this.calTaxAmt * this.vat2) / 100.0;
                                        this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                        // The split parts are rounded before they are added, so
                                        // column TH_TAX equals TH_SGSTAMT plus TH_CGSTAMT.
                                        this.calVAT = Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven);
                                    }
                                    if (this.stax == "Inclusive")
                                    {
                                        this.calTaxAmt = (this.total / (100.0 + this.vat + this.cessper)) * 100.0;
                                        this.calVAT = (this.calTaxAmt * this.vat) / 100.0;
                                        this.calVAT1 = (this.calTaxAmt * this.vat1) / 100.0;
                                        this.calVAT2 = (this.calTaxAmt * this.vat2) / 100.0;
                                        this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                    }
                                }
                                if (this.taxon1 == "On Discounted Value")
                                {
                                    if (this.stax == "Extra")
                                    {
                                        this.calTaxAmt = this.total - this.caldiscount;
                                        this.calVAT1 = (this.calTaxAmt * this.vat1) / 100.0;
                                        this.calVAT2 = (this.calTaxAmt * this.vat2) / 100.0;
                                        this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                        this.calVAT = Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven);
                                    }
                                    if (this.stax == "Inclusive")
                                    {
                                        this.gettt = this.total - this.caldiscount;
                                        this.calTaxAmt = (this.gettt / (100.0 + this.vat + this.cessper)) * 100.0;
                                        this.calVAT1 = (this.calTaxAmt * this.vat1) / 100.0;
                                        this.calVAT2 = (this.calTaxAmt * this.vat2) / 100.0;
                                        // The base is reset from the rounded gross and the rounded
                                        // parts, after which cess is recomputed from it.
                                        this.calTaxAmt = Math.Round(this.gettt, 2, MidpointRounding.ToEven) - (Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven));
                                        this.calVAT = Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven);
                                        this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                    }
                                }
                            }
                        }
                        if (this.stax == "Inclusive")
                        {
                            // value for Inclusive is base plus tax plus cess.
                            this.value = (this.calTaxAmt + this.calVAT) + this.cessamt;
                            this.subvalue1 = this.value.ToString("0.00");
                        }
                        else
                        {
                            this.value = (((this.total - this.caldiscount) + this.calVAT) + this.cessamt);
                            this.subvalue1 = this.value.ToString("0.00");
                        }
                        Convert.ToDouble(this.subvalue1);
                        // The base goes to nontax only for "N-NonTaxable", which decides whether
                        // TH_TAXAMT or TH_NONTAXAMT carries it.
                        if (this.Structaxtype.Equals("T-Taxable"))
                        {
                            this.nontax = 0.0;
                        }
                        if (this.Structaxtype.Equals("N-NonTaxable"))
                        {
                            this.nontax = this.calTaxAmt;
                            this.calTaxAmt = 0.0;
                        }
                        // The data source must be a DataTable. With any other source, dataSource
                        // is null, the next line throws, and the catch reports the error.
                        DataTable dataSource = this.dgvITEM.DataSource as DataTable;
                        // NewRow gives a detached row with the table's columns. The grid shows it
                        // only after Rows.Add at the end.
                        DataRow row = dataSource.NewRow();
                        // These are the same values, in the same order, that the unbound paths
                        // write to grid columns 1 to 22, including the serial computed above.
                        row["TH_SNO"] = SNO;
                        row["TH_PARTICULAR"] = this.txtPARTICULAR.Text.Trim();
                        row["TH_HSNSAC"] = this.txtHSN.Text.Trim();
                        // MRP, rate and quantity are assigned as the trimmed box text, as on the
                        // grid paths.
                        row["TH_MRP"] = this.txtMRP.Text.Trim();
                        row["TH_RATE"] = this.txtPURCOST.Text.Trim();
                        row["TH_QUANTITY"] = this.txtQUANTITY.Text.Trim();
                        row["TH_DISCPER"] = this.discper;
                        row["TH_DISCAMT"] = this.caldiscount;
                        // TH_AMOUNT is rounded taxable plus rounded non-taxable. One of the two is
                        // 0, so it carries the base in either category.
                        row["TH_AMOUNT"] = Math.Round(this.calTaxAmt, 2, MidpointRounding.ToEven) + Math.Round(this.nontax, 2, MidpointRounding.ToEven);
                        row["TH_TAXCODE"] = this.cmbTAX.Text.Trim();
                        row["TH_TAXPER"] = this.vat;
                        row["TH_TAXAMT"] = Math.Round(this.calTaxAmt, 2, MidpointRounding.ToEven);
                        row["TH_NONTAXAMT"] = Math.Round(this.nontax, 2, MidpointRounding.ToEven);
                        row["TH_TAX"] = Math.Round(this.calVAT, 2, MidpointRounding.ToEven);
                        // TH_SGSTPER and TH_CGSTPER receive vat1 and vat2, with their rounded
                        // amounts beside them.
                        row["TH_SGSTPER"] = this.vat1;
                        row["TH_SGSTAMT"] = Math.Round(this.calVAT1, 2, MidpointRounding.ToEven);
                        row["TH_CGSTPER"] = this.vat2;
                        row["TH_CGSTAMT"] = Math.Round(this.calVAT2, 2, MidpointRounding.ToEven);
                        row["TH_CESSPER"] = this.cessper;
                        row["TH_CESSAMT"] = Math.Round(this.cessamt, 2, MidpointRounding.ToEven);
                        // The type is stored so the search at the top can match this row on a
                        // later call.
                        row["TH_TripTYPE"] = this.particulartype;
                        row["TH_UOM"] = this.particularuom;
                        // Adding the row to the table is what makes it appear in the bound grid.
                        dataSource.Rows.Add(row);
                    }
                }
                else
                {
                    // Edit mode with a match: the line is recalculated and written back over the
                    // matched row, whether or not the grid is bound.
                    if (string.IsNullOrEmpty(this.txtAMOUNT.Text.Trim()))
                    {
                        if (!string.IsNullOrEmpty(this.txtQUANTITY.Text.Trim()) && !string.IsNullOrEmpty(this.txtPURCOST.Text.Trim()))
                        {
                            // Amount becomes quantity times cost, formatted to two decimals.
                            this.txtAMOUNT.Text = (Convert.ToDouble(this.txtQUANTITY.Text.Trim()) * Convert.ToDouble(this.txtPURCOST.Text.Trim())).ToString("0.00");
                        }
                        else
                        {
                            this.txtAMOUNT.Text = "0.00";
                        }
                    }

                    else if (!string.IsNullOrEmpty(this.txtPURCOST.Text.Trim()) && !string.IsNullOrEmpty(this.txtAMOUNT.Text.Trim()))
                    {
                        // Quantity is derived from the entered amount and cost. Example: amount 75
                        // and cost 2.5 give 30.00.
                        this.txtQUANTITY.Text = (Convert.ToDouble(this.txtAMOUNT.Text.Trim()) / Convert.ToDouble(this.txtPURCOST.Text.Trim())).ToString("0.00");
                    }
                    else
                    {
                        this.txtQUANTITY.Text = "0.00";
                    }
                    // Every result is zeroed again before the rate branches, so an edit never
                    // inherits figures from the previous item.
                    this.total = Convert.ToDouble(this.txtAMOUNT.Text.Trim());
                    this.gettt = 0.0;
                    this.calTaxAmt = 0.0;
                    this.nontax = 0.0;
                    this.calVAT = 0.0;
                    this.calVAT1 = 0.0;
                    this.calVAT2 = 0.0;
                    this.cessamt = 0.0;
                    // Only "Percentage" computes tax. Any other cumtype leaves tax, split tax and
                    // cess at 0.
                    if (this.cumtype == "Percentage")
                    {
                        if (this.taxon == "On Value")
                        {
                            if (this.stax == "Extra")
                            {
                                this.calTaxAmt = this.total;
                                this.calVAT = (this.total * this.vat) / 100.0;
                                this.cessamt = (this.total * this.cessper) / 100.0;
                            }
                            if (this.stax == "Inclusive")
                            {
                                // Example: total 236, vat 18 and cessper 0 give calTaxAmt 200 and
                                // calVAT 36.
                                this.calTaxAmt = (this.total / (100.0 + this.vat + this.cessper)) * 100.0;
                                this.calVAT = (this.calTaxAmt * this.vat) / 100.0;
                                this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                            }
                        }
                        if (this.taxon == "On Discounted Value")
                        {
                            if (this.stax == "Extra")
                            {
                                this.calTaxAmt = this.total - this.caldiscount;
                                this.calVAT = (this.calTaxAmt * this.vat) / 100.0;
                                this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                            }
                            if (this.stax == "Inclusive")
                            {
                                // Example: total 1180, caldiscount 0, vat 18 and cessper 0 give
                                // gettt 1180 and calTaxAmt 1000, the same as "On Value".
                                this.gettt = this.total - this.caldiscount;
                                this.calTaxAmt = (this.gettt / (100.0 + this.vat + this.cessper)) * 100.0;
                                this.calVAT = (this.calTaxAmt * this.vat) / 100.0;
                                this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                            }
                        }
                        if (this.taxon == "On Tax")
                        {
                            if (this.taxon1 == "On Value")
                            {
                                if (this.stax == "Extra")
                                {
                                    this.calTaxAmt = this.total;
                                    this.calVAT1 = (this.calTaxAmt * this.vat1) / 100.0;
                                    this.calVAT2 = (this.calTaxAmt * this.vat2) / 100.0;
                                    this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                    // Rounding the parts first keeps the stored total tax equal to
                                    // the stored parts.
                                    this.calVAT = Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven);
                                }
                                if (this.stax == "Inclusive")
                                {
                                    this.calTaxAmt = (this.total / (100.0 + this.vat + this.cessper)) * 100.0;
                                    this.calVAT = (this.calTaxAmt * this.vat) / 100.0;
                                    this.calVAT1 = (this.calTaxAmt * this.vat1) / 100.0;
                                    this.calVAT2 = (this.calTaxAmt * this.vat2) / 100.0;
                                    this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                }
                            }
                            if (this.taxon1 == "On Discounted Value")
                            {
                                if (this.stax == "Extra")
                                {
                                    this.calTaxAmt = this.total - this.caldiscount;
                                    this.calVAT1 = (this.calTaxAmt * this.vat1) / 100.0;
                                    this.calVAT2 = (this.calTaxAmt * this.vat2) / 100.0;
                                    this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                    this.calVAT = Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven);
                                }
                                if (this.stax == "Inclusive")
                                {
                                    this.gettt = this.total - this.caldiscount;
                                    this.calTaxAmt = (this.gettt / (100.0 + this.vat + this.cessper)) * 100.0;
                                    this.calVAT1 = (this.calTaxAmt * this.vat1) / 100.0;
                                    this.calVAT2 = (this.calTaxAmt * this.vat2) / 100.0;
                                    // The base is reset so the rounded gross splits exactly into
                                    // base plus the two rounded parts.
                                    this.calTaxAmt = Math.Round(this.gettt, 2, MidpointRounding.ToEven) - (Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven));
                                    this.calVAT = Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven);
                                    this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                }
                            }
                        }
                    }
                    if (this.stax == "Inclusive")
                    {
                        // value for Inclusive sums base, tax and cess. For "On Value" this returns
                        // the original total.
                        this.value = (this.calTaxAmt + this.calVAT) + this.cessamt;
                        this.subvalue1 = this.value.ToString("0.00");
                    }
                    else
                    {
                        this.value = (((this.total - this.caldiscount) + this.calVAT) + this.cessamt);
                        this.subvalue1 = this.value.ToString("0.00");
                    }
                    Convert.ToDouble(this.subvalue1);
                    // The category split runs last, after value has been computed.
                    if (this.Structaxtype.Equals("T-Taxable"))
                    {
                        this.nontax = 0.0;
                    }
                    if (this.Structaxtype.Equals("N-NonTaxable"))
                    {
                        this.nontax = this.calTaxAmt;
                        this.calTaxAmt = 0.0;
                    }
                    // Columns 1, 2 and 21 keep the serial, particular and type the row was matched
                    // on, and only columns 3 to 20 and 22 are rewritten.
                    this.dgvITEM[3, this.prowindex].Value = this.txtHSN.Text.Trim();
                    this.dgvITEM[4, this.prowindex].Value = this.txtMRP.Text.Trim();
                    this.dgvITEM[5, this.prowindex].Value = this.txtPURCOST.Text.Trim();
                    this.dgvITEM[6, this.prowindex].Value = this.txtQUANTITY.Text.Trim();
                    this.dgvITEM[7, this.prowindex].Value = this.discper;
                    this.dgvITEM[8, this.prowindex].Value = this.caldiscount;
                    // Column 9 gets the rounded base, whichever of the taxable or non-taxable
                    // columns holds it.
                    this.dgvITEM[9, this.prowindex].Value = Math.Round(this.calTaxAmt, 2, MidpointRounding.ToEven) + Math.Round(this.nontax, 2, MidpointRounding.ToEven);
                    this.dgvITEM[10, this.prowindex].Value = this.cmbTAX.Text.Trim();
                    this.dgvITEM[11, this.prowindex].Value = this.vat;
                    this.dgvITEM[12, this.prowindex].Value = Math.Round(this.calTaxAmt, 2, MidpointRounding.ToEven);
                    this.dgvITEM[13, this.prowindex].Value = Math.Round(this.nontax, 2, MidpointRounding.ToEven);
                    // Column 14 gets calVAT rounded to two decimals with ToEven, matching the
                    // other paths.
                    this.dgvITEM[14, this.prowindex].Value = Math.Round(this.calVAT, 2, MidpointRounding.ToEven);
                    this.dgvITEM[15, this.prowindex].Value = this.vat1;
                    this.dgvITEM[16, this.prowindex].Value = Math.Round(this.calVAT1, 2, MidpointRounding.ToEven);
                    this.dgvITEM[17, this.prowindex].Value = this.vat2;
                    this.dgvITEM[18, this.prowindex].Value = Math.Round(this.calVAT2, 2, MidpointRounding.ToEven);
                    this.dgvITEM[19, this.prowindex].Value = this.cessper;
                    this.dgvITEM[20, this.prowindex].Value = Math.Round(this.cessamt, 2, MidpointRounding.ToEven);
                    // The unit of measure is refreshed last, as on the new-mode update.
                    this.dgvITEM[22, this.prowindex].Value = this.particularuom;

                }
            }

            catch (Exception exception1)
            {
                // Any exception, whether from a non-numeric box or cell, a missing grid column or
                // a null data source, ends the method here.
                Exception exception = exception1;
                // Only the message text is shown. Nothing is rethrown and no earlier change to
                // boxes, fields or rows is undone.
                MessageBox.Show(exception.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }

}
