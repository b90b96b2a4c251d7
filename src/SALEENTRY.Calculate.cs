/*
 * Works out one sale bill line from the item entry boxes and puts it into the dgvITEM grid, either
 * over a matching line or as a new one. A single method first searches the grid for a line with
 * the same particular, MRP, rate and type, then branches on rbtnNEW and on whether the grid has a
 * DataSource. Each branch fills the amount or quantity box and derives taxable value, GST, its two
 * shares and cess from the tax setting fields. It then builds the line value, applies the
 * non-taxable split and stores rounded figures. The settings, rates, discount, type and unit are
 * only read here, so they must be set before the call.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Management;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    public partial class SALEENTRY : Form
    {
        /// <summary>
        /// Recalculates the entered item and writes it into the bill grid. With rbtnNEW checked, a
        /// line matching the item is updated, or else a new line is appended. With it unchecked the
        /// same happens, except that a grid bound to a DataTable gets new lines through that table.
        /// Every path repeats the same amount, quantity and tax steps, so a change to the tax rules
        /// has to be made in all five places.
        /// </summary>
        private void GETCALCULATE()
        {
            // Any parse failure lands in the catch at the end: a blank or non-numeric MRP, rate,
            // quantity or amount, or a non-integer serial. Text boxes and cells written before the
            // failure keep their new values.
            try
            {
                // indsno gets a value only on the paths that append a line. On an update it stays
                // 0 and is never written, since the matched line keeps the serial it already has.
                int indsno = 0;
                // prowindex is a field that outlives this call. Resetting it stops a previous
                // item's row from being overwritten when nothing matches this time.
                prowindex = -1;
                // cessamt is also a shared field. Clearing it keeps a previous item's cess off a
                // line whose tax settings match no branch below.
                cessamt = 0.00;
                // A line matches only on all four keys: particular (cell 2), MRP (cell 4), rate
                // (cell 5) and item type (cell 21). The loop has no break, so if the grid holds
                // duplicates the last matching row wins.
                foreach (DataGridViewRow gridRow in dgvITEM.Rows)
                {
                    // This is an exact, case-sensitive comparison against the trimmed particular;
                    // the cell text itself is not trimmed.
                    if (gridRow.Cells[2].FormattedValue.ToString().Equals(txtPARTICULAR.Text.Trim()))
                    {

                        // Both sides are parsed and reformatted to two places, so "10", "10.0" and
                        // "10.00" count as the same MRP. Only rows whose particular matches reach
                        // this parse, but such a row with a blank MRP cell throws here.
                        if (Convert.ToDouble(gridRow.Cells[4].FormattedValue).ToString("0.00").Equals(Convert.ToDouble(txtMRP.Text.Trim()).ToString("0.00")))
                        {
                            // The rate uses the same two-place comparison, so a different purchase
                            // cost for the same particular starts its own line.
                            if (Convert.ToDouble(gridRow.Cells[5].FormattedValue).ToString("0.00").Equals(Convert.ToDouble(txtPURCOST.Text.Trim()).ToString("0.00")))
                            {
                                // Item type is compared as plain text, so the same particular at
                                // the same prices but of another type gets its own line.
                                if (gridRow.Cells[21].FormattedValue.ToString().Equals(particulartype))
                                {
                                    // Index is the row position that the update paths pass as the
                                    // row argument of dgvITEM[column, row]. When no row passes all
                                    // four tests, the -1 set above survives, and that value alone
                                    // sends each mode down its append path.
                                    prowindex = gridRow.Index;
                                }
                            }
                        }
                    }
                }

                // rbtnNEW chooses between the new-bill rules and the edit rules, and inside each
                // one prowindex from the search chooses update or append. In the new-bill mode
                // both update and append write grid cells directly, and DataSource is never
                // consulted.
                if (rbtnNEW.Checked)
                {
                    // On a match the line's quantity and amount are replaced by the entered ones,
                    // not added to them.
                    if (prowindex != -1)
                    {
                        // Amount takes precedence. When it is filled, quantity is recomputed from
                        // it and any typed quantity is replaced. Example: amount 100 at rate 3
                        // gives quantity "33.33".
                        if (string.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
                        {
                            // Both quantity and rate must be filled for a product, and either one
                            // blank sends the amount to 0.00 below. The blank tests run on trimmed
                            // text, so a box holding only spaces counts as blank.
                            if (!string.IsNullOrEmpty(txtQUANTITY.Text.Trim()) && !string.IsNullOrEmpty(txtPURCOST.Text.Trim()))
                            {
                                // Example: quantity 2.5 at rate 40 gives amount "100.00". A blank
                                // quantity or rate gives 0.00 instead of failing.
                                txtAMOUNT.Text = (Convert.ToDouble(txtQUANTITY.Text.Trim()) * Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                            }
                            else
                            {
                                // A zero amount makes total 0, so every tax figure built from it
                                // is 0 too. With no discount the line value is also 0.00, and the
                                // line is still written.
                                txtAMOUNT.Text = "0.00";
                            }
                        }
                        else
                        {
                            // The amount is already known to be filled here, so only a blank rate
                            // matters. Example: amount 250 at rate 50 writes quantity 5.00 into
                            // the box.
                            if (!string.IsNullOrEmpty(txtPURCOST.Text.Trim()) && !string.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
                            {
                                // The quantity written back is rounded, so quantity times rate
                                // need not give the amount again: 33.33 × 3 is 99.99, while the
                                // amount box keeps 100.00 and that is what total reads.
                                txtQUANTITY.Text = (Convert.ToDouble(txtAMOUNT.Text.Trim()) / Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                            }
                            else
                            {
                                // The amount box stays as typed and becomes total, so the line
                                // carries its amount and tax while the quantity cell shows 0.00.
                                txtQUANTITY.Text = "0.00";
                            }
                        }

                        // total is read back from the text box, so it carries the two-place
                        // rounding applied above rather than the raw product.
                        total = Convert.ToDouble(txtAMOUNT.Text.Trim());
                        // These are fields shared across calls. Clearing them means a branch that
                        // does not run leaves zero instead of the previous item's figures. Only
                        // cumtype "Percentage" with a known taxon and stax fills calTaxAmt and the
                        // GST amounts; any other setting leaves them at zero.
                        gettt = 0.00;
                        // calTaxAmt ends up as the line's taxable value: the whole amount, the
                        // amount less discount, or the figure backed out of a tax-inclusive
                        // amount, depending on which branch runs.
                        calTaxAmt = 0.00;
                        nontax = 0.00;
                        calVAT = 0.00;
                        calVAT1 = 0.00;
                        calVAT2 = 0.00;

                        // These tests use the string == operator. It compares exactly and
                        // case-sensitively and returns false instead of throwing on null, so a
                        // null setting just skips every tax branch.
                        if (cumtype == "Percentage")
                        {
                            // taxon holds one text at a time, so at most one of the three taxon
                            // blocks runs. Any other text leaves taxable value, GST and cess at
                            // the zeros set earlier.
                            if (taxon == "On Value")
                            {
                                // Extra and Inclusive exclude each other as well. A stax matching
                                // neither computes no tax, and the value step further down then
                                // uses the Extra formula, because it tests only for Inclusive.
                                if (stax == "Extra")
                                {
                                    // Extra, on value: tax and cess are charged on the full amount
                                    // before discount. Example: total 1000 at 18% with 1% cess
                                    // gives tax 180 and cess 10. The discount is still taken off
                                    // the line value further down.
                                    calTaxAmt = (total);
                                    // Nothing is rounded in this branch. calTaxAmt, calVAT and
                                    // cessamt keep full precision through the value step and are
                                    // rounded only when written to the grid.
                                    calVAT = (total * vat / 100);
                                    cessamt = (total * cessper / 100);
                                }
                                if (stax == "Inclusive")
                                {
                                    // Inclusive, on value: total already holds tax and cess, so
                                    // the taxable value is backed out as total × 100 / (100 + vat
                                    // + cess). Example: 1190 at 18% with 1% cess gives 1000, tax
                                    // 180 and cess 10.
                                    calTaxAmt = ((total) / (100 + vat + cessper) * 100);
                                    // GST is taken on the backed-out taxable value rather than on
                                    // total, which lets taxable value, GST and cess add back to
                                    // the entered amount.
                                    calVAT = (calTaxAmt * vat / 100);
                                    cessamt = (calTaxAmt * cessper / 100);
                                }
                            }
                            // caldiscount is a discount amount worked out before this call.
                            // discper is only stored in the grid and is never applied to any
                            // figure here.
                            if (taxon == "On Discounted Value")
                            {
                                if (stax == "Extra")
                                {
                                    // Extra, on discounted value: tax and cess both use the amount
                                    // less discount. Example: 1000 less 100 gives 900, tax at 18%
                                    // of 162 and cess at 1% of 9.
                                    calTaxAmt = (total - caldiscount);
                                    calVAT = (calTaxAmt * vat / 100);
                                    cessamt = (calTaxAmt * cessper / 100);
                                }
                                if (stax == "Inclusive")
                                {
                                    // Inclusive, on discounted value: the discount comes off
                                    // first, then tax and cess are backed out. Example: 1290 less
                                    // 100 gives 1190, which at 18% with 1% cess splits into 1000,
                                    // tax 180 and cess 10.
                                    gettt = (total - caldiscount);
                                    // gettt holds the discounted gross only for the division in
                                    // this branch. Example with no cess: 236 with a discount of 0
                                    // at 18% gives 236 × 100 / 118 = 200, with tax 36.
                                    calTaxAmt = ((gettt) / (100 + vat + cessper) * 100);
                                    calVAT = (calTaxAmt * vat / 100);
                                    cessamt = (calTaxAmt * cessper / 100);
                                }
                            }
                            // "On Tax" splits GST into two shares: vat1 goes to the SGST columns
                            // and vat2 to the CGST columns. taxon1 then picks the base the same
                            // way taxon does.
                            if (taxon == "On Tax")
                            {
                                // taxon1 is read only under On Tax, and its value does not matter
                                // for any other taxon. An unlisted taxon1 leaves every tax figure
                                // at zero.
                                if (taxon1 == "On Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        calTaxAmt = (total);
                                        // vat1 and vat2 are separate percentages on the same base,
                                        // so each share is the base times its own rate. Example:
                                        // 500 at 2.5% and 2.5% gives 12.5 for each share.
                                        calVAT1 = (calTaxAmt * vat1 / 100);
                                        calVAT2 = (calTaxAmt * vat2 / 100);
                                        // Cess is kept apart from calVAT and is added to the line
                                        // value on its own in the value step.
                                        cessamt = (calTaxAmt * cessper / 100);
                                        // Total GST is the sum of the two shares after each is
                                        // rounded, so it matches the two stored amounts. Example:
                                        // 10.10 at 6% + 6% gives 0.606 twice, rounded to 0.61 each
                                        // for a total of 1.22. Rounding 12% as one figure would
                                        // give 1.21.
                                        calVAT = (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven));
                                    }
                                    if (stax == "Inclusive")
                                    {
                                        // In this branch the divisor and the total GST use vat,
                                        // while the shares use vat1 and vat2; the three are
                                        // computed independently, and calVAT is not rebuilt from
                                        // the rounded shares.
                                        calTaxAmt = ((total) / (100 + vat + cessper) * 100);
                                        calVAT = (calTaxAmt * vat / 100);
                                        calVAT1 = (calTaxAmt * vat1 / 100);
                                        calVAT2 = (calTaxAmt * vat2 / 100);
                                        cessamt = (calTaxAmt * cessper / 100);
                                    }
                                }

                                if (taxon1 == "On Discounted Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        // Example: 1000 less a discount of 100 gives a base of
                                        // 900. At 9% and 9% each share is 81, calVAT is 162 and
                                        // cess at 1% is 9.
                                        calTaxAmt = (total - caldiscount);
                                        calVAT1 = (calTaxAmt * vat1 / 100);
                                        calVAT2 = (calTaxAmt * vat2 / 100);
                                        cessamt = (calTaxAmt * cessper / 100);
                                        // Only the two shares are rounded before they are summed.
                                        // calTaxAmt and cessamt stay unrounded until they are
                                        // stored.
                                        calVAT = (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven));
                                    }
                                    if (stax == "Inclusive")
                                    {
                                        // The discounted gross goes into gettt because the reset
                                        // below rounds it again to rebuild the taxable value.
                                        gettt = (total - caldiscount);
                                        calTaxAmt = ((gettt) / (100 + vat + cessper) * 100);
                                        calVAT1 = (calTaxAmt * vat1 / 100);
                                        calVAT2 = (calTaxAmt * vat2 / 100);
                                        // The taxable value is reset to the rounded gross minus
                                        // the rounded shares, so taxable plus GST equals the
                                        // discounted amount exactly at two places. Example: 100 at
                                        // 9% + 9% backs out to 84.7458, with shares of 7.6271 each
                                        // that round to 7.63. Taxable then becomes 100 − 15.26 =
                                        // 84.74 rather than 84.75.
                                        calTaxAmt = Math.Round(gettt, 2, MidpointRounding.ToEven) - (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven));
                                        calVAT = (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven));
                                        // Cess is taken on the adjusted taxable value, so it must
                                        // stay after the reset above.
                                        cessamt = (calTaxAmt * cessper / 100);
                                    }
                                }
                            }
                        }

                        // Line value. Inclusive is taxable + GST + cess; Extra is amount −
                        // discount + GST + cess. Example (Extra, on discounted value): 1000 − 100
                        // + 162 + 9 = 1071.00.
                        if (stax == "Inclusive")
                        {
                            // The Inclusive value is rebuilt from its parts rather than taken from
                            // total. In the discounted branches those parts add up to the amount
                            // less discount, so 1290 with a 100 discount gives a value of 1190.00,
                            // not 1290.00.
                            value = calTaxAmt + calVAT + cessamt;
                            // subvalue1 is a shared field holding the value as two-place text.
                            // This method writes neither it nor value into the grid.
                            subvalue1 = value.ToString("0.00");
                        }
                        else
                        {
                            // When no tax branch has run, calVAT and cessamt are zero and the
                            // value is the amount less discount: 500 less 50 gives 450.00.
                            value = total - caldiscount + calVAT + cessamt;
                            subvalue1 = value.ToString("0.00");
                        }
                        Convert.ToDouble(subvalue1);

                        // This split must come after the value step. For Inclusive the value is
                        // built from calTaxAmt, which becomes zero here for a non-taxable item. A
                        // non-taxable item moves its taxable value into nontax; any other
                        // Structaxtype leaves nontax at zero.
                        if (Structaxtype.Equals("T-Taxable"))
                        {
                            // Structaxtype is tested with Equals, so a null value throws here and
                            // the catch reports it. A text matching neither test leaves the line
                            // taxable.
                            nontax = 0.00;
                        }
                        if (Structaxtype.Equals("N-NonTaxable"))
                        {
                            // Only the taxable value moves; calVAT, both shares and cessamt keep
                            // what the tax branch computed. Example: taxable 500 becomes nontax
                            // 500 and calTaxAmt 0, so cell 9 holds 500, cell 12 holds 0 and cell
                            // 13 holds 500.
                            nontax = calTaxAmt;
                            // calTaxAmt is zeroed only after its value has been copied. Swapping
                            // these two lines would put zero into nontax as well.
                            calTaxAmt = 0.00;
                        }

                        // Cells 1, 2 and 21 are left alone on an update, since serial, particular
                        // and type already identify the line. MRP and rate are rewritten from the
                        // text boxes even though they matched, so the cells take the text form
                        // just typed.
                        dgvITEM[3, prowindex].Value = txtHSN.Text.Trim();
                        dgvITEM[4, prowindex].Value = txtMRP.Text.Trim();
                        dgvITEM[5, prowindex].Value = txtPURCOST.Text.Trim();
                        // The quantity cell takes the box text, which the amount step above may
                        // have just rewritten to two places.
                        dgvITEM[6, prowindex].Value = txtQUANTITY.Text.Trim();
                        // discper and caldiscount are stored as they stand, without the two-place
                        // rounding given to the computed amounts.
                        dgvITEM[7, prowindex].Value = discper;
                        // Cell 8 takes caldiscount even when taxon is On Value, where the tax
                        // ignored it. The value step still takes it off for Extra.
                        dgvITEM[8, prowindex].Value = caldiscount;
                        // By this point one of taxable and non-taxable is always zero, so the
                        // amount column holds whichever applies, rounded to two places.
                        dgvITEM[9, prowindex].Value = (Math.Round(calTaxAmt, 2, MidpointRounding.ToEven) + Math.Round(nontax, 2, MidpointRounding.ToEven));
                        // The tax code is the combo box text. The percentages beside it come from
                        // the vat, vat1, vat2 and cessper fields, not from this text.
                        dgvITEM[10, prowindex].Value = cmbTAX.Text.Trim();
                        dgvITEM[11, prowindex].Value = vat;
                        // Every stored amount uses MidpointRounding.ToEven, which sends an exact
                        // half to the even digit: 0.125 becomes 0.12 and 0.375 becomes 0.38. Cells
                        // 9 and 12 round the same taxable value the same way, so they agree for a
                        // taxable line.
                        dgvITEM[12, prowindex].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven);
                        // Cell 13 holds the non-taxable figure, which is zero for a taxable line
                        // after the split above.
                        dgvITEM[13, prowindex].Value = Math.Round(nontax, 2, MidpointRounding.ToEven);
                        // In the On Tax Extra branches calVAT is already a sum of two-place
                        // shares, so rounding it again keeps that sum and only clears
                        // floating-point residue.
                        dgvITEM[14, prowindex].Value = Math.Round(calVAT, 2, MidpointRounding.ToEven);
                        dgvITEM[15, prowindex].Value = vat1;
                        // Outside On Tax the two share amounts stay zero from the reset, while
                        // vat1 and vat2 are still written as they stand.
                        dgvITEM[16, prowindex].Value = Math.Round(calVAT1, 2, MidpointRounding.ToEven);
                        dgvITEM[17, prowindex].Value = vat2;
                        dgvITEM[18, prowindex].Value = Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                        dgvITEM[19, prowindex].Value = cessper;
                        // Cess is stored rounded, while its percentage in cell 19 goes in
                        // unrounded from cessper.
                        dgvITEM[20, prowindex].Value = Math.Round(cessamt, 2, MidpointRounding.ToEven);
                        // The unit is rewritten on every update, so a changed particularuom
                        // replaces the unit of the matched line.
                        dgvITEM[22, prowindex].Value = particularuom;
                    }
                    else
                    {
                        // The next serial is one past the highest in column 1, not the row count,
                        // so gaps are kept: serials 1, 2 and 5 give 6. An empty serial cell counts
                        // as 0, and a non-numeric one throws.
                        if (dgvITEM.Rows.Count > 0)
                        {
                            // Convert.ToInt32 takes the cell object. An int serial written by an
                            // append converts directly, and numeric text is parsed.
                            indsno = dgvITEM.Rows.Cast<DataGridViewRow>().Max(r => Convert.ToInt32(r.Cells[1].Value));
                            indsno = indsno + 1;
                        }
                        else
                        {
                            // The first line of an empty grid gets serial 1.
                            indsno = 1;
                        }

                        // The amount and quantity rule is the same as for a matched line: a filled
                        // amount wins over a typed quantity.
                        if (string.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
                        {
                            // Because the pair test matches the update path, an append with a
                            // blank rate and no amount adds a line with amount 0.00.
                            if (!string.IsNullOrEmpty(txtQUANTITY.Text.Trim()) && !string.IsNullOrEmpty(txtPURCOST.Text.Trim()))
                            {
                                // Example: quantity 12 at rate 8.5 writes amount 102.00.
                                txtAMOUNT.Text = (Convert.ToDouble(txtQUANTITY.Text.Trim()) * Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                            }
                            else
                            {
                                txtAMOUNT.Text = "0.00";
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(txtPURCOST.Text.Trim()) && !string.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
                            {
                                // Example: amount 90 at rate 4 writes quantity 22.50, and that
                                // text is what cell 6 stores.
                                txtQUANTITY.Text = (Convert.ToDouble(txtAMOUNT.Text.Trim()) / Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                            }
                            else
                            {
                                txtQUANTITY.Text = "0.00";
                            }
                        }

                        // From here the tax steps are the same as for a matched line; a change to
                        // the rules must be made here too.
                        total = Convert.ToDouble(txtAMOUNT.Text.Trim());
                        gettt = 0.00;
                        calTaxAmt = 0.00;
                        nontax = 0.00;
                        calVAT = 0.00;
                        // calVAT1 and calVAT2 are set only by the On Tax branches. These two
                        // resets keep an earlier On Tax item's shares off a line taxed by any
                        // other rule.
                        calVAT1 = 0.00;
                        calVAT2 = 0.00;

                        if (cumtype == "Percentage")
                        {
                            if (taxon == "On Value")
                            {
                                if (stax == "Extra")
                                {
                                    calTaxAmt = (total);
                                    // total and calTaxAmt are equal in this branch, so tax on
                                    // either gives the same figure. Example: 200 at 5% gives 10.
                                    calVAT = (total * vat / 100);
                                    cessamt = (total * cessper / 100);
                                }
                                if (stax == "Inclusive")
                                {
                                    // Example with no cess: 118 at 18% gives 118 × 100 / 118 = 100
                                    // and tax 18, and the line value rebuilds to 118.00.
                                    calTaxAmt = ((total) / (100 + vat + cessper) * 100);
                                    calVAT = (calTaxAmt * vat / 100);
                                    cessamt = (calTaxAmt * cessper / 100);
                                }
                            }
                            if (taxon == "On Discounted Value")
                            {
                                if (stax == "Extra")
                                {
                                    calTaxAmt = (total - caldiscount);
                                    // Example: 500 less 50 gives a taxable value of 450. At 12%
                                    // the tax is 54, and the Extra value step gives 500 − 50 + 54
                                    // = 504.00.
                                    calVAT = (calTaxAmt * vat / 100);
                                    cessamt = (calTaxAmt * cessper / 100);
                                }
                                if (stax == "Inclusive")
                                {
                                    gettt = (total - caldiscount);
                                    // Example with no cess: 630 less 105 gives 525, which at 5%
                                    // backs out to 500 with tax 25.
                                    calTaxAmt = ((gettt) / (100 + vat + cessper) * 100);
                                    calVAT = (calTaxAmt * vat / 100);
                                    cessamt = (calTaxAmt * cessper / 100);
                                }
                            }
                            if (taxon == "On Tax")
                            {
                                if (taxon1 == "On Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        calTaxAmt = (total);
                                        // Each share uses its own percentage. With vat1 and vat2
                                        // both 6, an amount of 250 gives 15 each and calVAT 30.
                                        calVAT1 = (calTaxAmt * vat1 / 100);
                                        calVAT2 = (calTaxAmt * vat2 / 100);
                                        cessamt = (calTaxAmt * cessper / 100);
                                        calVAT = (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven));
                                    }
                                    if (stax == "Inclusive")
                                    {
                                        calTaxAmt = ((total) / (100 + vat + cessper) * 100);
                                        calVAT = (calTaxAmt * vat / 100);
                                        calVAT1 = (calTaxAmt * vat1 / 100);
                                        calVAT2 = (calTaxAmt * vat2 / 100);
                                        cessamt = (calTaxAmt * cessper / 100);
                                    }
                                }

                                if (taxon1 == "On Discounted Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        // Example: 1000 less 200 gives 800. At 2.5% and 2.5% each
                                        // share is 20 and calVAT is 40.
                                        calTaxAmt = (total - caldiscount);
                                        calVAT1 = (calTaxAmt * vat1 / 100);
                                        calVAT2 = (calTaxAmt * vat2 / 100);
                                        cessamt = (calTaxAmt * cessper / 100);
                                        calVAT = (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven));
                                    }
                                    if (stax == "Inclusive")
                                    {
                                        gettt = (total - caldiscount);
                                        // Example with no cess: 50 at 2.5% and 2.5% backs out to
                                        // 47.619, and shares of 1.1905 round to 1.19 each. The
                                        // reset then makes the taxable value 50 − 2.38 = 47.62.
                                        calTaxAmt = ((gettt) / (100 + vat + cessper) * 100);
                                        calVAT1 = (calTaxAmt * vat1 / 100);
                                        calVAT2 = (calTaxAmt * vat2 / 100);
                                        // This applies the same reset as for a matched line,
                                        // keeping taxable plus GST equal to the discounted amount.
                                        calTaxAmt = Math.Round(gettt, 2, MidpointRounding.ToEven) - (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven));
                                        calVAT = (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven));
                                        cessamt = (calTaxAmt * cessper / 100);
                                    }
                                }
                            }
                        }

                        if (stax == "Inclusive")
                        {
                            // Example: On Value, 105 at 5% with no cess backs out to 100 and 5, so
                            // the value is 105.00.
                            value = calTaxAmt + calVAT + cessamt;
                            subvalue1 = value.ToString("0.00");
                        }
                        else
                        {
                            // Example: amount 300 with no discount at 18% on value gives 300 + 54
                            // = 354.00.
                            value = total - caldiscount + calVAT + cessamt;
                            subvalue1 = value.ToString("0.00");
                        }
                        Convert.ToDouble(subvalue1);

                        // As for a matched line, this split must follow the value step.
                        if (Structaxtype.Equals("T-Taxable"))
                        {
                            nontax = 0.00;
                        }
                        if (Structaxtype.Equals("N-NonTaxable"))
                        {
                            nontax = calTaxAmt;
                            // After this, cells 9 and 13 carry the non-taxable amount and cell 12
                            // is zero. Cell 14 still shows any GST the branch computed.
                            calTaxAmt = 0.00;
                        }

                        // The new line is the last row, so row is its index.
                        dgvITEM.Rows.Add();
                        // row is a shared field that the append paths set. In this method the
                        // update paths use prowindex instead.
                        row = dgvITEM.Rows.Count - 1;
                        // The serial is written as an int, which the next scan converts without
                        // parsing.
                        dgvITEM[1, row].Value = indsno;
                        // Particular and type go in only on append, and they are two of the four
                        // keys the search at the top compares. Entering the same item again at the
                        // same MRP and rate therefore updates this line instead of adding another.
                        dgvITEM[2, row].Value = txtPARTICULAR.Text.Trim();
                        dgvITEM[3, row].Value = txtHSN.Text.Trim();
                        // MRP and rate are stored as the typed text, not as numbers, so the cells
                        // show exactly what was entered.
                        dgvITEM[4, row].Value = txtMRP.Text.Trim();
                        dgvITEM[5, row].Value = txtPURCOST.Text.Trim();
                        dgvITEM[6, row].Value = txtQUANTITY.Text.Trim();
                        dgvITEM[7, row].Value = discper;
                        dgvITEM[8, row].Value = caldiscount;
                        dgvITEM[9, row].Value = (Math.Round(calTaxAmt, 2, MidpointRounding.ToEven) + Math.Round(nontax, 2, MidpointRounding.ToEven));
                        dgvITEM[10, row].Value = cmbTAX.Text.Trim();
                        dgvITEM[11, row].Value = vat;
                        dgvITEM[12, row].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven);
                        dgvITEM[13, row].Value = Math.Round(nontax, 2, MidpointRounding.ToEven);
                        dgvITEM[14, row].Value = Math.Round(calVAT, 2, MidpointRounding.ToEven);
                        dgvITEM[15, row].Value = vat1;
                        dgvITEM[16, row].Value = Math.Round(calVAT1, 2, MidpointRounding.ToEven);
                        dgvITEM[17, row].Value = vat2;
                        dgvITEM[18, row].Value = Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                        dgvITEM[19, row].Value = cessper;
                        dgvITEM[20, row].Value = Math.Round(cessamt, 2, MidpointRounding.ToEven);
                        // Type is written only for new lines, because updates keep the type they
                        // matched on.
                        dgvITEM[21, row].Value = particulartype;
                        // Column 0 is not written by this method, so it keeps whatever the new row
                        // got from Rows.Add.
                        dgvITEM[22, row].Value = particularuom;
                    }
                }
                else
                {
                    // Edit mode follows the same rules, but the grid may be bound to a DataTable
                    // here.
                    if (prowindex == -1)
                    {
                        // A bound DataGridView does not accept rows through Rows.Add. An unbound
                        // grid gets a grid row, and a bound one gets a new DataRow further down.
                        if (dgvITEM.DataSource == null)
                        {
                            if (prowindex == -1)
                            {
                                // The new serial follows the highest already in the grid, whatever
                                // put those rows there, so an edited bill continues its numbering.
                                if (dgvITEM.Rows.Count > 0)
                                {
                                    // The serial rule is the same: one past the highest in column
                                    // 1.
                                    indsno = dgvITEM.Rows.Cast<DataGridViewRow>().Max(r => Convert.ToInt32(r.Cells[1].Value));
                                    indsno = indsno + 1;
                                }
                                else
                                {
                                    indsno = 1;
                                }

                                // The amount, quantity and tax steps are the same as in the
                                // new-bill branch.
                                if (string.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
                                {
                                    if (!string.IsNullOrEmpty(txtQUANTITY.Text.Trim()) && !string.IsNullOrEmpty(txtPURCOST.Text.Trim()))
                                    {
                                        // Example: quantity 3 at rate 12.5 writes 37.50 into the
                                        // amount box, and total then reads 37.50.
                                        txtAMOUNT.Text = (Convert.ToDouble(txtQUANTITY.Text.Trim()) * Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                                    }
                                    else
                                    {
                                        txtAMOUNT.Text = "0.00";
                                    }
                                }
                                else
                                {
                                    if (!string.IsNullOrEmpty(txtPURCOST.Text.Trim()) && !string.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
                                    {
                                        txtQUANTITY.Text = (Convert.ToDouble(txtAMOUNT.Text.Trim()) / Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                                    }
                                    else
                                    {
                                        txtQUANTITY.Text = "0.00";
                                    }
                                }

                                // total is read after the box may have been filled above. A typed
                                // amount is used as typed, with no rounding.
                                total = Convert.ToDouble(txtAMOUNT.Text.Trim());
                                gettt = 0.00;
                                calTaxAmt = 0.00;
                                nontax = 0.00;
                                calVAT = 0.00;
                                calVAT1 = 0.00;
                                calVAT2 = 0.00;

                                if (cumtype == "Percentage")
                                {
                                    if (taxon == "On Value")
                                    {
                                        if (stax == "Extra")
                                        {
                                            calTaxAmt = (total);
                                            calVAT = (total * vat / 100);
                                            // Cess in this branch uses the full amount, so a
                                            // discount lowers the Extra value but not the cess or
                                            // the tax.
                                            cessamt = (total * cessper / 100);
                                        }
                                        if (stax == "Inclusive")
                                        {
                                            // Example with a 5% rate and 1% cess: 106 backs out to
                                            // 100, with tax 5 and cess 1.
                                            calTaxAmt = ((total) / (100 + vat + cessper) * 100);
                                            calVAT = (calTaxAmt * vat / 100);
                                            cessamt = (calTaxAmt * cessper / 100);
                                        }
                                    }
                                    if (taxon == "On Discounted Value")
                                    {
                                        if (stax == "Extra")
                                        {
                                            calTaxAmt = (total - caldiscount);
                                            calVAT = (calTaxAmt * vat / 100);
                                            // Example: 200 less 20 at 18% with no cess gives tax
                                            // 32.4 on 180, which is stored as 32.40.
                                            cessamt = (calTaxAmt * cessper / 100);
                                        }
                                        if (stax == "Inclusive")
                                        {
                                            gettt = (total - caldiscount);
                                            // Example: 212 less 0 at 5% with 1% cess backs out to
                                            // 200, with tax 10 and cess 2.
                                            calTaxAmt = ((gettt) / (100 + vat + cessper) * 100);
                                            calVAT = (calTaxAmt * vat / 100);
                                            cessamt = (calTaxAmt * cessper / 100);
                                        }
                                    }
                                    if (taxon == "On Tax")
                                    {
                                        if (taxon1 == "On Value")
                                        {
                                            if (stax == "Extra")
                                            {
                                                calTaxAmt = (total);
                                                calVAT1 = (calTaxAmt * vat1 / 100);
                                                calVAT2 = (calTaxAmt * vat2 / 100);
                                                cessamt = (calTaxAmt * cessper / 100);
                                                calVAT = (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven));
                                            }
                                            if (stax == "Inclusive")
                                            {
                                                calTaxAmt = ((total) / (100 + vat + cessper) * 100);
                                                calVAT = (calTaxAmt * vat / 100);
                                                calVAT1 = (calTaxAmt * vat1 / 100);
                                                calVAT2 = (calTaxAmt * vat2 / 100);
                                                cessamt = (calTaxAmt * cessper / 100);
                                            }
                                        }

                                        if (taxon1 == "On Discounted Value")
                                        {
                                            if (stax == "Extra")
                                            {
                                                calTaxAmt = (total - caldiscount);
                                                calVAT1 = (calTaxAmt * vat1 / 100);
                                                calVAT2 = (calTaxAmt * vat2 / 100);
                                                // Cess here follows the discounted base, like the
                                                // shares: 800 at 1% gives 8.
                                                cessamt = (calTaxAmt * cessper / 100);
                                                calVAT = (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven));
                                            }
                                            if (stax == "Inclusive")
                                            {
                                                gettt = (total - caldiscount);
                                                calTaxAmt = ((gettt) / (100 + vat + cessper) * 100);
                                                calVAT1 = (calTaxAmt * vat1 / 100);
                                                calVAT2 = (calTaxAmt * vat2 / 100);
                                                // This applies the same reset of the taxable value
                                                // to the rounded gross minus the rounded shares.
                                                calTaxAmt = Math.Round(gettt, 2, MidpointRounding.ToEven) - (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven));
                                                calVAT = (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven));
                                                cessamt = (calTaxAmt * cessper / 100);
                                            }
                                        }
                                    }
                                }

                                if (stax == "Inclusive")
                                {
                                    // In the On Tax discounted Inclusive case, the parts summed
                                    // here are the reset taxable value and the rounded-share GST.
                                    // The value therefore lands on the discounted gross to the
                                    // cent, plus cess.
                                    value = calTaxAmt + calVAT + cessamt;
                                    subvalue1 = value.ToString("0.00");
                                }
                                else
                                {
                                    value = total - caldiscount + calVAT + cessamt;
                                    subvalue1 = value.ToString("0.00");
                                }
                                Convert.ToDouble(subvalue1);

                                // As elsewhere, this split must follow the value step.
                                if (Structaxtype.Equals("T-Taxable"))
                                {
                                    nontax = 0.00;
                                }
                                if (Structaxtype.Equals("N-NonTaxable"))
                                {
                                    // This split happens before the grid writes, so cells 9, 12
                                    // and 13 all see the moved figure.
                                    nontax = calTaxAmt;
                                    calTaxAmt = 0.00;
                                }

                                // This branch is reached only with no DataSource, so Rows.Add is
                                // allowed.
                                dgvITEM.Rows.Add();
                                row = dgvITEM.Rows.Count - 1;
                                // Cell 1 is written only on append, and it is what the serial scan
                                // at the start of each append path reads back.
                                dgvITEM[1, row].Value = indsno;
                                dgvITEM[2, row].Value = txtPARTICULAR.Text.Trim();
                                dgvITEM[3, row].Value = txtHSN.Text.Trim();
                                dgvITEM[4, row].Value = txtMRP.Text.Trim();
                                dgvITEM[5, row].Value = txtPURCOST.Text.Trim();
                                dgvITEM[6, row].Value = txtQUANTITY.Text.Trim();
                                dgvITEM[7, row].Value = discper;
                                dgvITEM[8, row].Value = caldiscount;
                                dgvITEM[9, row].Value = (Math.Round(calTaxAmt, 2, MidpointRounding.ToEven) + Math.Round(nontax, 2, MidpointRounding.ToEven));
                                dgvITEM[10, row].Value = cmbTAX.Text.Trim();
                                dgvITEM[11, row].Value = vat;
                                dgvITEM[12, row].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven);
                                dgvITEM[13, row].Value = Math.Round(nontax, 2, MidpointRounding.ToEven);
                                dgvITEM[14, row].Value = Math.Round(calVAT, 2, MidpointRounding.ToEven);
                                dgvITEM[15, row].Value = vat1;
                                dgvITEM[16, row].Value = Math.Round(calVAT1, 2, MidpointRounding.ToEven);
                                dgvITEM[17, row].Value = vat2;
                                dgvITEM[18, row].Value = Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                dgvITEM[19, row].Value = cessper;
                                dgvITEM[20, row].Value = Math.Round(cessamt, 2, MidpointRounding.ToEven);
                                // Type is written here as on a new-bill append, so a later search
                                // can match this line on it.
                                dgvITEM[21, row].Value = particulartype;
                                dgvITEM[22, row].Value = particularuom;
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
                                {
                                    if (!string.IsNullOrEmpty(txtQUANTITY.Text.Trim()) && !string.IsNullOrEmpty(txtPURCOST.Text.Trim()))
                                    {
                                        txtAMOUNT.Text = (Convert.ToDouble(txtQUANTITY.Text.Trim()) * Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                                    }
                                    else
                                    {
                                        txtAMOUNT.Text = "0.00";
                                    }
                                }
                                else
                                {
                                    if (!string.IsNullOrEmpty(txtPURCOST.Text.Trim()) && !string.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
                                    {
                                        txtQUANTITY.Text = (Convert.ToDouble(txtAMOUNT.Text.Trim()) / Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                                    }
                                    else
                                    {
                                        txtQUANTITY.Text = "0.00";
                                    }
                                }

                                total = Convert.ToDouble(txtAMOUNT.Text.Trim());
                                gettt = 0.00;
                                calTaxAmt = 0.00;
                                nontax = 0.00;
                                calVAT = 0.00;
                                calVAT1 = 0.00;
                                calVAT2 = 0.00;

                                if (cumtype == "Percentage")
                                {
                                    if (taxon == "On Value")
                                    {
                                        if (stax == "Extra")
                                        {
                                            calTaxAmt = (total);
                                            calVAT = (total * vat / 100);
                                            cessamt = (total * cessper / 100);
                                        }
                                        if (stax == "Inclusive")
                                        {
                                            calTaxAmt = ((total) / (100 + vat + cessper) * 100);
                                            calVAT = (calTaxAmt * vat / 100);
                                            cessamt = (calTaxAmt * cessper / 100);
                                        }
                                    }
                                    if (taxon == "On Discounted Value")
                                    {
                                        if (stax == "Extra")
                                        {
                                            calTaxAmt = (total - caldiscount);
                                            calVAT = (calTaxAmt * vat / 100);
                                            cessamt = (calTaxAmt * cessper / 100);
                                        }
                                        if (stax == "Inclusive")
                                        {
                                            gettt = (total - caldiscount);
                                            calTaxAmt = ((gettt) / (100 + vat + cessper) * 100);
                                            calVAT = (calTaxAmt * vat / 100);
                                            cessamt = (calTaxAmt * cessper / 100);
                                        }
                                    }
                                    if (taxon == "On Tax")
                                    {
                                        if (taxon1 == "On Value")
                                        {
                                            if (stax == "Extra")
                                            {
                                                calTaxAmt = (total);
                                                calVAT1 = (calTaxAmt * vat1 / 100);
                                                calVAT2 = (calTaxAmt * vat2 / 100);
                                                cessamt = (calTaxAmt * cessper / 100);
                                                calVAT = (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven));
                                            }
                                            if (stax == "Inclusive")
                                            {
                                                calTaxAmt = ((total) / (100 + vat + cessper) * 100);
                                                calVAT = (calTaxAmt * vat / 100);
                                                calVAT1 = (calTaxAmt * vat1 / 100);
                                                calVAT2 = (calTaxAmt * vat2 / 100);
                                                cessamt = (calTaxAmt * cessper / 100);
                                            }
                                        }

                                        if (taxon1 == "On Discounted Value")
                                        {
                                            if (stax == "Extra")
                                            {
                                                calTaxAmt = (total - caldiscount);
                                                calVAT1 = (calTaxAmt * vat1 / 100);
                                                calVAT2 = (calTaxAmt * vat2 / 100);
                                                cessamt = (calTaxAmt * cessper / 100);
                                                calVAT = (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven));
                                            }
                                            if (stax == "Inclusive")
                                            {
                                                gettt = (total - caldiscount);
                                                calTaxAmt = ((gettt) / (100 + vat + cessper) * 100);
                                                calVAT1 = (calTaxAmt * vat1 / 100);
                                                calVAT2 = (calTaxAmt * vat2 / 100);
                                                calTaxAmt = Math.Round(gettt, 2, MidpointRounding.ToEven) - (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven));
                                                calVAT = (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven));
                                                cessamt = (calTaxAmt * cessper / 100);
                                            }
                                        }
                                    }
                                }

                                if (stax == "Inclusive")
                                {
                                    value = calTaxAmt + calVAT + cessamt;
                                    subvalue1 = value.ToString("0.00");
                                }
                                else
                                {
                                    value = total - caldiscount + calVAT + cessamt;
                                    subvalue1 = value.ToString("0.00");
                                }
                                Convert.ToDouble(subvalue1);

                                if (Structaxtype.Equals("T-Taxable"))
                                {
                                    nontax = 0.00;
                                }
                                if (Structaxtype.Equals("N-NonTaxable"))
                                {
                                    nontax = calTaxAmt;
                                    calTaxAmt = 0.00;
                                }

                                dgvITEM[3, prowindex].Value = txtHSN.Text.Trim();
                                dgvITEM[4, prowindex].Value = txtMRP.Text.Trim();
                                dgvITEM[5, prowindex].Value = txtPURCOST.Text.Trim();
                                dgvITEM[6, prowindex].Value = txtQUANTITY.Text.Trim();
                                dgvITEM[7, prowindex].Value = discper;
                                dgvITEM[8, prowindex].Value = caldiscount;
                                dgvITEM[9, prowindex].Value = (Math.Round(calTaxAmt, 2, MidpointRounding.ToEven) + Math.Round(nontax, 2, MidpointRounding.ToEven));
                                dgvITEM[10, prowindex].Value = cmbTAX.Text.Trim();
                                dgvITEM[11, prowindex].Value = vat;
                                dgvITEM[12, prowindex].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven);
                                dgvITEM[13, prowindex].Value = Math.Round(nontax, 2, MidpointRounding.ToEven);
                                dgvITEM[14, prowindex].Value = Math.Round(calVAT, 2, MidpointRounding.ToEven);
                                dgvITEM[15, prowindex].Value = vat1;
                                dgvITEM[16, prowindex].Value = Math.Round(calVAT1, 2, MidpointRounding.ToEven);
                                dgvITEM[17, prowindex].Value = vat2;
                                dgvITEM[18, prowindex].Value = Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                dgvITEM[19, prowindex].Value = cessper;
                                dgvITEM[20, prowindex].Value = Math.Round(cessamt, 2, MidpointRounding.ToEven);
                                dgvITEM[22, prowindex].Value = particularuom;
                            }
                        }
                        else
                        {
                            // Bound grid: the serial is still read from the grid rows, by the same
                            // one-past-highest rule.
                            if (dgvITEM.Rows.Count > 0)
                            {
                                // The scan reads grid rows, not the DataTable, so it sees the rows
                                // the grid displays.
                                indsno = dgvITEM.Rows.Cast<DataGridViewRow>().Max(r => Convert.ToInt32(r.Cells[1].Value));
                                indsno = indsno + 1;
                            }
                            else
                            {
                                indsno = 1;
                            }

                            // The amount, quantity and tax steps are the same as in the other
                            // branches.
                            if (string.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
                            {
                                if (!string.IsNullOrEmpty(txtQUANTITY.Text.Trim()) && !string.IsNullOrEmpty(txtPURCOST.Text.Trim()))
                                {
                                    // Example: quantity 4 at rate 2.25 writes 9.00.
                                    txtAMOUNT.Text = (Convert.ToDouble(txtQUANTITY.Text.Trim()) * Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                                }
                                else
                                {
                                    txtAMOUNT.Text = "0.00";
                                }
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(txtPURCOST.Text.Trim()) && !string.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
                                {
                                    // Example: amount 45 at rate 6 gives quantity 7.50.
                                    txtQUANTITY.Text = (Convert.ToDouble(txtAMOUNT.Text.Trim()) / Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                                }
                                else
                                {
                                    txtQUANTITY.Text = "0.00";
                                }
                            }

                            total = Convert.ToDouble(txtAMOUNT.Text.Trim());
                            gettt = 0.00;
                            calTaxAmt = 0.00;
                            nontax = 0.00;
                            calVAT = 0.00;
                            calVAT1 = 0.00;
                            calVAT2 = 0.00;

                            if (cumtype == "Percentage")
                            {
                                if (taxon == "On Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        calTaxAmt = (total);
                                        // Tax and cess use the whole amount in this branch. With a
                                        // 50 discount on 500 at 5% the tax is still 25 and the
                                        // Extra value is 475.00.
                                        calVAT = (total * vat / 100);
                                        cessamt = (total * cessper / 100);
                                    }
                                    if (stax == "Inclusive")
                                    {
                                        calTaxAmt = ((total) / (100 + vat + cessper) * 100);
                                        calVAT = (calTaxAmt * vat / 100);
                                        cessamt = (calTaxAmt * cessper / 100);
                                    }
                                }
                                if (taxon == "On Discounted Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        calTaxAmt = (total - caldiscount);
                                        // Example: 1200 less 200 at 28% gives tax 280 on a taxable
                                        // 1000.
                                        calVAT = (calTaxAmt * vat / 100);
                                        cessamt = (calTaxAmt * cessper / 100);
                                    }
                                    if (stax == "Inclusive")
                                    {
                                        gettt = (total - caldiscount);
                                        calTaxAmt = ((gettt) / (100 + vat + cessper) * 100);
                                        calVAT = (calTaxAmt * vat / 100);
                                        cessamt = (calTaxAmt * cessper / 100);
                                    }
                                }
                                if (taxon == "On Tax")
                                {
                                    if (taxon1 == "On Value")
                                    {
                                        if (stax == "Extra")
                                        {
                                            calTaxAmt = (total);
                                            calVAT1 = (calTaxAmt * vat1 / 100);
                                            calVAT2 = (calTaxAmt * vat2 / 100);
                                            cessamt = (calTaxAmt * cessper / 100);
                                            calVAT = (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven));
                                        }
                                        if (stax == "Inclusive")
                                        {
                                            calTaxAmt = ((total) / (100 + vat + cessper) * 100);
                                            calVAT = (calTaxAmt * vat / 100);
                                            calVAT1 = (calTaxAmt * vat1 / 100);
                                            calVAT2 = (calTaxAmt * vat2 / 100);
                                            cessamt = (calTaxAmt * cessper / 100);
                                        }
                                    }

                                    if (taxon1 == "On Discounted Value")
                                    {
                                        if (stax == "Extra")
                                        {
                                            calTaxAmt = (total - caldiscount);
                                            calVAT1 = (calTaxAmt * vat1 / 100);
                                            calVAT2 = (calTaxAmt * vat2 / 100);
                                            cessamt = (calTaxAmt * cessper / 100);
                                            calVAT = (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven));
                                        }
                                        if (stax == "Inclusive")
                                        {
                                            gettt = (total - caldiscount);
                                            calTaxAmt = ((gettt) / (100 + vat + cessper) * 100);
                                            calVAT1 = (calTaxAmt * vat1 / 100);
                                            calVAT2 = (calTaxAmt * vat2 / 100);
                                            // This applies the same reset keeping taxable plus GST
                                            // equal to the discounted amount.
                                            calTaxAmt = Math.Round(gettt, 2, MidpointRounding.ToEven) - (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven));
                                            calVAT = (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven));
                                            cessamt = (calTaxAmt * cessper / 100);
                                        }
                                    }
                                }
                            }

                            if (stax == "Inclusive")
                            {
                                value = calTaxAmt + calVAT + cessamt;
                                subvalue1 = value.ToString("0.00");
                            }
                            else
                            {
                                value = total - caldiscount + calVAT + cessamt;
                                subvalue1 = value.ToString("0.00");
                            }
                            Convert.ToDouble(subvalue1);

                            // This split must follow the value step here too.
                            if (Structaxtype.Equals("T-Taxable"))
                            {
                                nontax = 0.00;
                            }
                            if (Structaxtype.Equals("N-NonTaxable"))
                            {
                                // The split must also come before the DataRow is filled, since
                                // TH_AMOUNT, TH_TAXAMT and TH_NONTAXAMT read calTaxAmt and nontax.
                                nontax = calTaxAmt;
                                calTaxAmt = 0.00;
                            }

                            // DataSource must be a DataTable. The as cast gives null for anything
                            // else, and NewRow then throws into the catch. Once the row is added
                            // to the table, it shows in the grid through binding.
                            DataTable dt = dgvITEM.DataSource as DataTable;
                            // NewRow gives a detached row with the table's columns, and it joins
                            // the table only at Rows.Add at the end. An exception in any
                            // assignment below therefore leaves the table unchanged.
                            DataRow dr = dt.NewRow();

                            // The TH_ columns take the same values, in the same order, as grid
                            // columns 1 to 22 in the unbound branches.
                            dr["TH_SNO"] = indsno;
                            // Each name must be a column of the table, or the indexer throws and
                            // the whole line is dropped. The particular is stored trimmed, the
                            // same form the search at the top compares against.
                            dr["TH_PARTICULAR"] = txtPARTICULAR.Text.Trim();
                            dr["TH_HSNSAC"] = txtHSN.Text.Trim();
                            dr["TH_MRP"] = txtMRP.Text.Trim();
                            dr["TH_RATE"] = txtPURCOST.Text.Trim();
                            dr["TH_QUANTITY"] = txtQUANTITY.Text.Trim();
                            dr["TH_DISCPER"] = discper;
                            dr["TH_DISCAMT"] = caldiscount;
                            // TH_AMOUNT holds the taxable or non-taxable figure, whichever
                            // applies, as cell 9 does. The line value computed above has no column
                            // of its own.
                            dr["TH_AMOUNT"] = (Math.Round(calTaxAmt, 2, MidpointRounding.ToEven) + Math.Round(nontax, 2, MidpointRounding.ToEven));
                            dr["TH_TAXCODE"] = cmbTAX.Text.Trim();
                            dr["TH_TAXPER"] = vat;
                            dr["TH_TAXAMT"] = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven);
                            dr["TH_NONTAXAMT"] = Math.Round(nontax, 2, MidpointRounding.ToEven);
                            // TH_TAX takes the rounded total GST, which the On Tax Extra branches
                            // build from the rounded shares.
                            dr["TH_TAX"] = Math.Round(calVAT, 2, MidpointRounding.ToEven);
                            dr["TH_SGSTPER"] = vat1;
                            dr["TH_SGSTAMT"] = Math.Round(calVAT1, 2, MidpointRounding.ToEven);
                            dr["TH_CGSTPER"] = vat2;
                            dr["TH_CGSTAMT"] = Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                            dr["TH_CESSPER"] = cessper;
                            dr["TH_CESSAMT"] = Math.Round(cessamt, 2, MidpointRounding.ToEven);
                            // TH_TripTYPE takes particulartype, the item type the search at the
                            // top compares.
                            dr["TH_TripTYPE"] = particulartype;
                            dr["TH_UOM"] = particularuom;
                            // Rows.Add can still throw, for instance if the table has a constraint
                            // the new row breaks. The catch then reports it and no row is added.
                            dt.Rows.Add(dr);
                        }
                    }
                    else
                    {
                        // Edit mode with a matching line gets the same in-place update as in the
                        // new-bill branch, whether or not the grid is bound, because it writes the
                        // cells directly.
                        if (string.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
                        {
                            // Quantity and rate must both be filled. Otherwise the amount box
                            // becomes 0.00 and the matched line is overwritten with a zero amount.
                            if (!string.IsNullOrEmpty(txtQUANTITY.Text.Trim()) && !string.IsNullOrEmpty(txtPURCOST.Text.Trim()))
                            {
                                txtAMOUNT.Text = (Convert.ToDouble(txtQUANTITY.Text.Trim()) * Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                            }
                            else
                            {
                                txtAMOUNT.Text = "0.00";
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(txtPURCOST.Text.Trim()) && !string.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
                            {
                                // Example: amount 75 at rate 2.5 gives quantity 30.00, and any
                                // typed quantity is replaced by this figure.
                                txtQUANTITY.Text = (Convert.ToDouble(txtAMOUNT.Text.Trim()) / Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                            }
                            else
                            {
                                txtQUANTITY.Text = "0.00";
                            }
                        }

                        // The tax steps are the same as in every other branch.
                        total = Convert.ToDouble(txtAMOUNT.Text.Trim());
                        gettt = 0.00;
                        calTaxAmt = 0.00;
                        nontax = 0.00;
                        calVAT = 0.00;
                        calVAT1 = 0.00;
                        calVAT2 = 0.00;

                        if (cumtype == "Percentage")
                        {
                            if (taxon == "On Value")
                            {
                                if (stax == "Extra")
                                {
                                    calTaxAmt = (total);
                                    calVAT = (total * vat / 100);
                                    cessamt = (total * cessper / 100);
                                }
                                if (stax == "Inclusive")
                                {
                                    // Example with no cess: 112 at 12% backs out to 100, with tax
                                    // 12.
                                    calTaxAmt = ((total) / (100 + vat + cessper) * 100);
                                    calVAT = (calTaxAmt * vat / 100);
                                    cessamt = (calTaxAmt * cessper / 100);
                                }
                            }
                            if (taxon == "On Discounted Value")
                            {
                                if (stax == "Extra")
                                {
                                    calTaxAmt = (total - caldiscount);
                                    calVAT = (calTaxAmt * vat / 100);
                                    cessamt = (calTaxAmt * cessper / 100);
                                }
                                if (stax == "Inclusive")
                                {
                                    gettt = (total - caldiscount);
                                    calTaxAmt = ((gettt) / (100 + vat + cessper) * 100);
                                    calVAT = (calTaxAmt * vat / 100);
                                    cessamt = (calTaxAmt * cessper / 100);
                                }
                            }
                            if (taxon == "On Tax")
                            {
                                if (taxon1 == "On Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        calTaxAmt = (total);
                                        // Example: 400 at 9% and 9% gives shares of 36 each and
                                        // calVAT 72.
                                        calVAT1 = (calTaxAmt * vat1 / 100);
                                        calVAT2 = (calTaxAmt * vat2 / 100);
                                        cessamt = (calTaxAmt * cessper / 100);
                                        calVAT = (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven));
                                    }
                                    if (stax == "Inclusive")
                                    {
                                        calTaxAmt = ((total) / (100 + vat + cessper) * 100);
                                        calVAT = (calTaxAmt * vat / 100);
                                        calVAT1 = (calTaxAmt * vat1 / 100);
                                        calVAT2 = (calTaxAmt * vat2 / 100);
                                        cessamt = (calTaxAmt * cessper / 100);
                                    }
                                }

                                if (taxon1 == "On Discounted Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        calTaxAmt = (total - caldiscount);
                                        calVAT1 = (calTaxAmt * vat1 / 100);
                                        calVAT2 = (calTaxAmt * vat2 / 100);
                                        cessamt = (calTaxAmt * cessper / 100);
                                        calVAT = (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven));
                                    }
                                    if (stax == "Inclusive")
                                    {
                                        gettt = (total - caldiscount);
                                        calTaxAmt = ((gettt) / (100 + vat + cessper) * 100);
                                        calVAT1 = (calTaxAmt * vat1 / 100);
                                        calVAT2 = (calTaxAmt * vat2 / 100);
                                        // This applies the same reset keeping taxable plus GST
                                        // equal to the discounted amount.
                                        calTaxAmt = Math.Round(gettt, 2, MidpointRounding.ToEven) - (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven));
                                        calVAT = (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven));
                                        cessamt = (calTaxAmt * cessper / 100);
                                    }
                                }
                            }
                        }

                        if (stax == "Inclusive")
                        {
                            // An edit recomputes the value from the new entries only. The matched
                            // line's old quantity and amount play no part.
                            value = calTaxAmt + calVAT + cessamt;
                            subvalue1 = value.ToString("0.00");
                        }
                        else
                        {
                            // Example: 800 less 80 on discounted value at 5% gives 800 − 80 + 36 =
                            // 756.00.
                            value = total - caldiscount + calVAT + cessamt;
                            subvalue1 = value.ToString("0.00");
                        }
                        Convert.ToDouble(subvalue1);

                        // This split must follow the value step.
                        if (Structaxtype.Equals("T-Taxable"))
                        {
                            nontax = 0.00;
                        }
                        if (Structaxtype.Equals("N-NonTaxable"))
                        {
                            // A line that matched as taxable but is now set non-taxable is
                            // rewritten with its figure moved to cell 13, because particulartype
                            // is a match key and Structaxtype is not.
                            nontax = calTaxAmt;
                            calTaxAmt = 0.00;
                        }
                        // As in the new-bill update, serial, particular and type are not
                        // rewritten.
                        dgvITEM[3, prowindex].Value = txtHSN.Text.Trim();
                        dgvITEM[4, prowindex].Value = txtMRP.Text.Trim();
                        dgvITEM[5, prowindex].Value = txtPURCOST.Text.Trim();
                        dgvITEM[6, prowindex].Value = txtQUANTITY.Text.Trim();
                        dgvITEM[7, prowindex].Value = discper;
                        dgvITEM[8, prowindex].Value = caldiscount;
                        // Cell 9 is rebuilt from the new rounded taxable or non-taxable figure and
                        // replaces the old amount rather than adding to it.
                        dgvITEM[9, prowindex].Value = (Math.Round(calTaxAmt, 2, MidpointRounding.ToEven) + Math.Round(nontax, 2, MidpointRounding.ToEven));
                        dgvITEM[10, prowindex].Value = cmbTAX.Text.Trim();
                        dgvITEM[11, prowindex].Value = vat;
                        dgvITEM[12, prowindex].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven);
                        dgvITEM[13, prowindex].Value = Math.Round(nontax, 2, MidpointRounding.ToEven);
                        // Total GST, both shares and cess are replaced as well, so a change in
                        // vat, vat1, vat2 or cessper carries into every tax cell of the line.
                        dgvITEM[14, prowindex].Value = Math.Round(calVAT, 2, MidpointRounding.ToEven);
                        dgvITEM[15, prowindex].Value = vat1;
                        dgvITEM[16, prowindex].Value = Math.Round(calVAT1, 2, MidpointRounding.ToEven);
                        dgvITEM[17, prowindex].Value = vat2;
                        dgvITEM[18, prowindex].Value = Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                        dgvITEM[19, prowindex].Value = cessper;
                        dgvITEM[20, prowindex].Value = Math.Round(cessamt, 2, MidpointRounding.ToEven);
                        dgvITEM[22, prowindex].Value = particularuom;
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the exception text is shown. Nothing already written to text boxes or cells
                // is rolled back.
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
