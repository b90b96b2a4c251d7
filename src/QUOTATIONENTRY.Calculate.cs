/*
 * Prices one item line of a quotation from the entry boxes and writes it into the dgvITEM grid,
 * either overwriting a matching row or appending a new one. A row matches when its particular, its
 * MRP and rate (both compared at two decimals) and its column 21 type equal the current entry, and
 * that row's index goes into the shared field prowindex. The amount, taxable base, split tax and
 * cess are then recomputed in form-level fields from cumtype, taxon, taxon1, stax, the rates and
 * caldiscount, which must be set beforehand. Outside new-entry mode, a bound grid gets new lines
 * through its DataTable.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.SqlServer.Management.Smo;
using System.Web.UI.WebControls;

namespace SALEPURCHASEMINIAPPLICATION
{
    public partial class QUOTATIONENTRY : Form
    {

        /// <summary>
        /// Reads the tax settings (cumtype, taxon, taxon1, stax), the rates vat, vat1, vat2 and
        /// cessper, the discount fields discper and caldiscount, and the item fields
        /// particulartype, particularuom and Structaxtype, but never assigns any of them. Those
        /// fields therefore have to hold the current item's values before the call. The method
        /// returns nothing. Its results show up only in txtAMOUNT or txtQUANTITY, in the grid or
        /// its DataTable, and in the shared calculation fields that it overwrites.
        /// </summary>
        private void GETCALCULATE()
        {
            // The row search sits inside the same try as the calculation, so a number that cannot
            // be parsed, in any box or any matching grid cell, stops every remaining step and
            // jumps to the message box. Anything already written to txtAMOUNT, txtQUANTITY or to
            // grid cells before the failure stays as it is, because nothing is rolled back.
            try
            {
                // k is the serial number given to an appended line. Only the append paths compute
                // it, so the update paths leave it at 0.
                int k = 0;
                // Reset before the search so that an index left over from an earlier call can
                // never be taken as a match. After the loop, -1 means that no row matched and a
                // new line has to be added.
                prowindex = -1;
                // The loop never breaks, so when several rows match, the last one wins. For
                // example, if rows 0 and 3 both match, prowindex ends at 3 and only row 3 is
                // updated.
                foreach (DataGridViewRow dr in dgvITEM.Rows)
                {
                    // Particular is compared with string.Equals, which is exact and
                    // case-sensitive, against the trimmed box text. The cell text is not trimmed,
                    // so a stored particular with surrounding spaces never matches. The price
                    // checks below run only for rows whose particular matched.
                    if (dr.Cells[2].FormattedValue.ToString().Equals(txtPARTICULAR.Text.Trim()))
                    {
                        // Both sides are parsed and formatted to two decimals before comparing, so
                        // 10, 10.0 and 10.004 all match 10.00. Because these checks are nested, a
                        // cell that cannot be parsed throws only when its row's particular
                        // matched. An unparsable txtMRP throws as soon as any particular matches.
                        if (Convert.ToDouble(dr.Cells[4].FormattedValue).ToString("0.00").Equals(Convert.ToDouble(txtMRP.Text.Trim()).ToString("0.00")))
                        {
                            // Rate uses the same two-decimal comparison: cell 5 against
                            // txtPURCOST. A line at the same MRP but a different rate is therefore
                            // treated as a different line and appended.
                            if (Convert.ToDouble(dr.Cells[5].FormattedValue).ToString("0.00").Equals(Convert.ToDouble(txtPURCOST.Text.Trim()).ToString("0.00")))
                            {
                                // Column 21 holds the type written when a line is appended.
                                // Including it in the match means the same item at the same prices
                                // but with a different particulartype does not match, so it gets
                                // its own row.
                                if (dr.Cells[21].FormattedValue.ToString().Equals(particulartype))
                                {
                                    prowindex = dr.Index;
                                }
                            }
                        }
                    }
                }

                // New-entry mode works on grid cells by index. A matched row is rewritten in
                // place, and any other entry is appended with dgvITEM.Rows.Add. The else branch
                // further down handles the other mode, where the code checks whether the grid is
                // bound to a DataTable.
                if (rbtnNEW.Checked == true)
                {
                    // Update path: a row with the same particular, prices and type already exists,
                    // so its computed cells are overwritten instead of a duplicate line being
                    // added.
                    if (prowindex != -1)
                    {

                        // Amount and quantity are derived from each other. When the amount is
                        // blank it becomes quantity × rate, and when it is filled it drives the
                        // quantity as amount ÷ rate. For example, quantity 3 at rate 12.50 with a
                        // blank amount gives 37.50, and amount 100 at rate 8 gives quantity 12.50.
                        if (string.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
                        {
                            // Both factors must be non-blank. If either is blank, the amount falls
                            // back to 0.00, which keeps the later parse of txtAMOUNT from failing
                            // on an empty string.
                            if (!string.IsNullOrEmpty(txtQUANTITY.Text.Trim()) && !string.IsNullOrEmpty(txtPURCOST.Text.Trim()))
                            {
                                // The product is stored as two-decimal text, and total is later
                                // parsed from that rounded text, not from the raw product. So 3 ×
                                // 3.333 becomes 10.00 before any tax is taken.
                                txtAMOUNT.Text = (Convert.ToDouble(txtQUANTITY.Text.Trim()) * Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");

                            }
                            else
                            {
                                // A quantity or rate that is missing yields a zero line rather
                                // than an exception. Every tax amount computed later from this
                                // line is 0.
                                txtAMOUNT.Text = "0.00";
                            }

                        }
                        else
                        {
                            // txtAMOUNT is already known to be non-blank here, so only a blank
                            // rate sends the quantity to 0.00. A rate of 0 is not checked for:
                            // dividing doubles by zero gives an infinite quotient instead of
                            // raising an exception.
                            if (!string.IsNullOrEmpty(txtPURCOST.Text.Trim()) && !string.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
                            {

                                // The quantity is rounded to two decimals in the box while the
                                // amount keeps its own value. For example, amount 10 at rate 3
                                // shows quantity 3.33, and total stays 10.00.
                                txtQUANTITY.Text = (Convert.ToDouble(txtAMOUNT.Text.Trim()) / Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                            }
                            else
                            {
                                txtQUANTITY.Text = "0.00";
                            }
                        }

                        // total is the gross line amount before discount and tax. Every tax base
                        // below starts from it, with caldiscount taken off in the discounted-value
                        // modes.
                        total = Convert.ToDouble(txtAMOUNT.Text.Trim());
                        // All intermediate amounts are zeroed first because each mode below
                        // assigns only the amounts it uses. Without this reset, split-tax amounts
                        // from a previous line would be written into the columns of a single-rate
                        // line. The same reset also makes nontax 0 unless the non-taxable step
                        // sets it.
                        gettt = 0;
                        cessamt = 0;
                        calTaxAmt = 0;
                        nontax = 0;
                        calVAT = 0;
                        calVAT1 = 0;
                        calVAT2 = 0;
                        // Only percentage mode computes any tax. For any other cumtype every
                        // amount stays 0, so an Inclusive line ends with value 0 and an Extra line
                        // ends with value total − caldiscount.
                        if (cumtype == "Percentage")
                        {
                            // On Value takes the full gross as the tax base, before any discount.
                            if (taxon == "On Value")
                            {
                                // With Extra, tax and cess are added on top of the base. For
                                // example, total 100, vat 18 and cessper 2 give calVAT 18 and
                                // cessamt 2, and the base stays 100. The line value below still
                                // subtracts caldiscount, even though this tax was taken on the
                                // undiscounted amount.
                                if (stax == "Extra")
                                {
                                    calTaxAmt = total;
                                    calVAT = total * vat / 100;
                                    cessamt = total * cessper / 100;
                                }

                                // With Inclusive, the gross already contains tax and cess, so the
                                // base is found by dividing by (100 + vat + cessper) percent. For
                                // example, total 118, vat 18 and cessper 0 give base 100 and
                                // calVAT 18, and the parts add back to 118.
                                if (stax == "Inclusive")
                                {
                                    calTaxAmt = total / (100 + vat + cessper) * 100;
                                    calVAT = calTaxAmt * vat / 100;
                                    cessamt = calTaxAmt * cessper / 100;
                                }
                            }

                            // On Discounted Value subtracts caldiscount before the base is taken.
                            // For example, total 200, caldiscount 20 and vat 5 with Extra give
                            // base 180 and calVAT 9.
                            if (taxon == "On Discounted Value")
                            {
                                if (stax == "Extra")
                                {
                                    calTaxAmt = total - caldiscount;
                                    calVAT = calTaxAmt * vat / 100;
                                    cessamt = calTaxAmt * cessper / 100;
                                }


                                // gettt holds the discounted gross, so the inclusive division
                                // works on the amount after discount. For example, total 236,
                                // caldiscount 0 and vat 18 give base 200 and tax 36.
                                if (stax == "Inclusive")
                                {
                                    gettt = total - caldiscount;
                                    calTaxAmt = gettt / (100 + vat + cessper) * 100;

                                    calVAT = calTaxAmt * vat / 100;
                                    cessamt = calTaxAmt * cessper / 100;
                                }
                            }

                            // On Tax splits the tax into two parts at vat1 and vat2 percent, kept
                            // in calVAT1 and calVAT2. taxon1 then chooses the base in the same two
                            // ways as the single-rate modes above. A taxon1 that matches neither
                            // leaves every amount at 0.
                            if (taxon == "On Tax")
                            {
                                if (taxon1 == "On Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        // The base is the undiscounted gross, as in the
                                        // single-rate On Value case.
                                        calTaxAmt = total;

                                        calVAT1 = calTaxAmt * vat1 / 100;
                                        calVAT2 = calTaxAmt * vat2 / 100;
                                        cessamt = calTaxAmt * cessper / 100;
                                        // The total tax is the sum of the two parts, each rounded
                                        // to cents half-to-even, so it equals the two amounts the
                                        // grid shows. For example, total 250 with vat1 and vat2 at
                                        // 2.5 gives 6.25 each and calVAT 12.50. Cess is kept apart
                                        // in cessamt.
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                    }

                                    // Here the base is found with the combined rate vat in the
                                    // divisor. calVAT is computed from vat, and the two parts from
                                    // vat1 and vat2, all on that same base and none of them
                                    // rounded at this step.
                                    if (stax == "Inclusive")
                                    {
                                        calTaxAmt = total / (100 + vat + cessper) * 100;

                                        calVAT = calTaxAmt * vat / 100;
                                        calVAT1 = calTaxAmt * vat1 / 100;
                                        calVAT2 = calTaxAmt * vat2 / 100;
                                        cessamt = calTaxAmt * cessper / 100;
                                    }
                                }

                                // This is the discounted variant of the split tax: the base starts
                                // from total minus caldiscount.
                                if (taxon1 == "On Discounted Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        // For example, total 1000, caldiscount 100 and vat1 and
                                        // vat2 at 9 give base 900, parts of 81 each and calVAT
                                        // 162.
                                        calTaxAmt = total - caldiscount;

                                        calVAT1 = calTaxAmt * vat1 / 100;
                                        calVAT2 = calTaxAmt * vat2 / 100;
                                        cessamt = calTaxAmt * cessper / 100;
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                    }


                                    // This case takes the most steps. A first base is found by
                                    // division, both parts are computed from it, and then the base
                                    // is redefined as the rounded discounted gross minus the
                                    // rounded parts.
                                    if (stax == "Inclusive")
                                    {
                                        gettt = total - caldiscount;
                                        calTaxAmt = gettt / (100 + vat + cessper) * 100;

                                        calVAT1 = calTaxAmt * vat1 / 100;
                                        calVAT2 = calTaxAmt * vat2 / 100;
                                        // Deriving the base again from rounded figures makes base
                                        // + calVAT equal the rounded gettt to the cent. For
                                        // example, gettt 1000, vat 18, vat1 9, vat2 9 and cessper
                                        // 0 give a first base of 847.4576…, parts of 76.27 each,
                                        // and a final base of 1000 − 152.54 = 847.46, so 847.46 +
                                        // 152.54 = 1000.00.
                                        calTaxAmt = Math.Round(gettt, 2, MidpointRounding.ToEven) - (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven));
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                        // Cess is taken from the base just derived, so this line
                                        // has to stay after that step. Moving it earlier would
                                        // take cess from the first, unrounded base instead.
                                        cessamt = calTaxAmt * cessper / 100;
                                    }
                                }
                            }
                        }

                        // For an Inclusive line, base, tax and cess are added back together. Any
                        // other line starts from the discounted gross and adds tax and cess on
                        // top. For example, Extra with total 100, caldiscount 10, calVAT 18 and
                        // cessamt 2 gives 110.00.
                        if (stax == "Inclusive")
                        {
                            value = calTaxAmt + calVAT + cessamt;
                            // value keeps the line value unrounded, and subvalue1 keeps it as
                            // two-decimal text.
                            subvalue1 = value.ToString("0.00");
                        }
                        else
                        {
                            value = total - caldiscount + calVAT + cessamt;
                            subvalue1 = value.ToString("0.00");
                        }
                        Convert.ToDouble(subvalue1);

                        // This runs after value is computed, so the non-taxable step below never
                        // changes the line value. Any Structaxtype other than the two strings
                        // checked here leaves nontax at the 0 from the reset, and the whole base
                        // stays taxable.
                        if (Structaxtype.Equals("T-Taxable"))
                        {
                            nontax = 0;
                        }
                        // A non-taxable item moves the whole base into nontax and zeroes
                        // calTaxAmt. Column 9 still gets base + nontax, so the line amount stays
                        // the same and only columns 12 and 13 change sides. Tax and cess are not
                        // zeroed here, so such a row still shows any calVAT or cessamt computed
                        // above.
                        if (Structaxtype.Equals("N-NonTaxable"))
                        {
                            nontax = calTaxAmt;
                            calTaxAmt = 0;
                        }

                        // Serial (column 1), particular (2) and type (21) are left alone:
                        // particular and type are match keys, and the serial keeps the line's
                        // position. Every other computed column gets the new figures.
                        dgvITEM[3, prowindex].Value = txtHSN.Text.Trim();
                        dgvITEM[4, prowindex].Value = txtMRP.Text.Trim();
                        dgvITEM[5, prowindex].Value = txtPURCOST.Text.Trim();
                        dgvITEM[6, prowindex].Value = txtQUANTITY.Text.Trim();
                        // Discount percent and amount are stored as they are held in discper and
                        // caldiscount, without rounding. Only the amounts derived in this method
                        // are rounded before they reach the grid.
                        dgvITEM[7, prowindex].Value = discper;
                        dgvITEM[8, prowindex].Value = caldiscount;
                        // The amount column is the rounded taxable base plus the rounded
                        // non-taxable base. After the step above, at least one of the two is 0, so
                        // this is the one base of the line, rounded half-to-even to two decimals.
                        dgvITEM[9, prowindex].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven) + (Math.Round(nontax, 2, MidpointRounding.ToEven));
                        // The tax code text and the combined rate are copied as they are. Column
                        // 14 then gets calVAT, which does not include cess.
                        dgvITEM[10, prowindex].Value = cmbTAX.Text.Trim();
                        dgvITEM[11, prowindex].Value = vat;
                        dgvITEM[12, prowindex].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven);
                        dgvITEM[13, prowindex].Value = Math.Round(nontax, 2, MidpointRounding.ToEven);
                        dgvITEM[14, prowindex].Value = Math.Round(calVAT, 2, MidpointRounding.ToEven);
                        // Split rates and their amounts come in pairs: 15/16 for vat1 and 17/18
                        // for vat2. For single-rate modes both amounts are 0 from the reset, while
                        // the rates are still written.
                        dgvITEM[15, prowindex].Value = vat1;
                        dgvITEM[16, prowindex].Value = Math.Round(calVAT1, 2, MidpointRounding.ToEven);
                        dgvITEM[17, prowindex].Value = vat2;
                        dgvITEM[18, prowindex].Value = Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                        // Cess percent and amount go to columns 19 and 20. Column 22 takes the
                        // unit of measure, the one descriptive field an update may change.
                        dgvITEM[19, prowindex].Value = cessper;
                        dgvITEM[20, prowindex].Value = Math.Round(cessamt, 2, MidpointRounding.ToEven);
                        dgvITEM[22, prowindex].Value = particularuom;

                    }
                    else
                    {
                        // Append path: the new serial is one more than the largest serial in
                        // column 1. For example, serials 1, 2 and 5 give 6, not 4, because gaps
                        // are not refilled. The Count check is needed because Max over an empty
                        // sequence throws.
                        if (dgvITEM.Rows.Count > 0)
                        {

                            // Convert.ToInt32 turns a null cell into 0, so a row without a serial
                            // does not stop the maximum being found. Text that is not a number
                            // throws and ends in the message box.
                            k = dgvITEM.Rows.Cast<DataGridViewRow>().Max(r => Convert.ToInt32(r.Cells[1].Value));
                            k = k + 1;
                        }
                        else
                        {
                            // The first line in an empty grid gets serial 1.
                            k = 1;
                        }


                        // The amount and quantity are derived exactly as on the update path, so
                        // the same entry gives the same text in the boxes whether it updates or
                        // appends.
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

                                // amount ÷ rate, rounded to two decimals in the box. For example,
                                // amount 50 at rate 4 gives 12.50.
                                txtQUANTITY.Text = (Convert.ToDouble(txtAMOUNT.Text.Trim()) / Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                            }
                            else
                            {
                                txtQUANTITY.Text = "0.00";
                            }
                        }

                        // The shared amounts are reset again for the same reason as on the update
                        // path: each mode below writes only its own fields.
                        total = Convert.ToDouble(txtAMOUNT.Text.Trim());
                        gettt = 0;
                        calTaxAmt = 0;
                        nontax = 0;
                        calVAT = 0;
                        calVAT1 = 0;
                        calVAT2 = 0;
                        cessamt = 0;
                        // The tax calculation is the same as on the update path: taxon chooses the
                        // base, and stax chooses whether tax is added on top or taken out of the
                        // gross.
                        if (cumtype == "Percentage")
                        {
                            if (taxon == "On Value")
                            {
                                if (stax == "Extra")
                                {
                                    // The undiscounted gross is the base. For example, total 500
                                    // at vat 12 gives calVAT 60.
                                    calTaxAmt = total;
                                    calVAT = total * vat / 100;
                                    cessamt = total * cessper / 100;
                                }

                                if (stax == "Inclusive")
                                {
                                    // The division takes tax and cess out of the gross. For
                                    // example, total 105 at vat 5 and cessper 0 gives base 100.
                                    calTaxAmt = total / (100 + vat + cessper) * 100;
                                    calVAT = calTaxAmt * vat / 100;
                                    cessamt = calTaxAmt * cessper / 100;
                                }
                            }

                            if (taxon == "On Discounted Value")
                            {
                                if (stax == "Extra")
                                {
                                    // For example, total 300 with caldiscount 30 gives base 270,
                                    // on which vat and cessper are applied.
                                    calTaxAmt = total - caldiscount;
                                    calVAT = calTaxAmt * vat / 100;
                                    cessamt = calTaxAmt * cessper / 100;
                                }


                                if (stax == "Inclusive")
                                {
                                    // gettt is the discounted gross, the amount the inclusive
                                    // division works on.
                                    gettt = total - caldiscount;
                                    calTaxAmt = gettt / (100 + vat + cessper) * 100;

                                    calVAT = calTaxAmt * vat / 100;
                                    cessamt = calTaxAmt * cessper / 100;
                                }
                            }

                            // On Tax: the split-rate parts are computed as on the update path, and
                            // the chosen taxon1 fixes the base.
                            if (taxon == "On Tax")
                            {
                                if (taxon1 == "On Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        // For example, total 400 with vat1 and vat2 at 6 gives 24
                                        // each and calVAT 48.
                                        calTaxAmt = total;

                                        calVAT1 = calTaxAmt * vat1 / 100;
                                        calVAT2 = calTaxAmt * vat2 / 100;
                                        cessamt = calTaxAmt * cessper / 100;
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                    }

                                    if (stax == "Inclusive")
                                    {
                                        // The base is found with the combined rate vat, and the
                                        // two parts come from vat1 and vat2 on that same base.
                                        calTaxAmt = total / (100 + vat + cessper) * 100;

                                        calVAT = calTaxAmt * vat / 100;
                                        calVAT1 = calTaxAmt * vat1 / 100;
                                        calVAT2 = calTaxAmt * vat2 / 100;
                                        cessamt = calTaxAmt * cessper / 100;
                                    }
                                }

                                if (taxon1 == "On Discounted Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        // The discount is taken off before both parts and cess are
                                        // computed.
                                        calTaxAmt = total - caldiscount;

                                        calVAT1 = calTaxAmt * vat1 / 100;
                                        calVAT2 = calTaxAmt * vat2 / 100;
                                        cessamt = calTaxAmt * cessper / 100;
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                    }


                                    if (stax == "Inclusive")
                                    {
                                        gettt = total - caldiscount;
                                        // This is the first, unrounded base. It is only used to
                                        // size the two parts before the base is derived again.
                                        calTaxAmt = gettt / (100 + vat + cessper) * 100;

                                        calVAT1 = calTaxAmt * vat1 / 100;
                                        calVAT2 = calTaxAmt * vat2 / 100;
                                        // The base becomes the rounded discounted gross minus the
                                        // rounded parts, so base + calVAT equals gettt to the
                                        // cent.
                                        calTaxAmt = Math.Round(gettt, 2, MidpointRounding.ToEven) - (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven));
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                        // Cess comes from the base just derived, so it has to
                                        // follow it.
                                        cessamt = calTaxAmt * cessper / 100;
                                    }
                                }
                            }
                        }

                        // The line value is assembled the same way as on the update path.
                        // subvalue1 keeps it as two-decimal text.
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

                        // Checked after value, so moving the base into nontax leaves the line
                        // value unchanged.
                        if (Structaxtype.Equals("T-Taxable"))
                        {
                            nontax = 0;
                        }
                        // The base moves to the non-taxable side. The amount column below still
                        // sums both sides, so it stays the same.
                        if (Structaxtype.Equals("N-NonTaxable"))
                        {
                            nontax = calTaxAmt;
                            calTaxAmt = 0;
                        }


                        // Rows.Add adds an empty row, and row is set to Rows.Count − 1, the index
                        // this code then fills as the new line. The cells are set one at a time
                        // afterwards.
                        dgvITEM.Rows.Add();
                        row = dgvITEM.Rows.Count - 1;
                        // The serial and the particular are written only when a line is appended,
                        // which is why the update paths never touch them.
                        dgvITEM[1, row].Value = k;
                        dgvITEM[2, row].Value = txtPARTICULAR.Text.Trim();
                        dgvITEM[3, row].Value = txtHSN.Text.Trim();
                        dgvITEM[4, row].Value = txtMRP.Text.Trim();
                        dgvITEM[5, row].Value = txtPURCOST.Text.Trim();
                        dgvITEM[6, row].Value = txtQUANTITY.Text.Trim();
                        dgvITEM[7, row].Value = discper;
                        dgvITEM[8, row].Value = caldiscount;
                        // Amount: the rounded taxable base plus the rounded non-taxable base,
                        // matching what the update path writes.
                        dgvITEM[9, row].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven) + (Math.Round(nontax, 2, MidpointRounding.ToEven));
                        dgvITEM[10, row].Value = cmbTAX.Text.Trim();
                        dgvITEM[11, row].Value = vat;
                        dgvITEM[12, row].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven);
                        dgvITEM[13, row].Value = Math.Round(nontax, 2, MidpointRounding.ToEven);
                        // Tax and split-tax amounts are rounded half-to-even to two decimals,
                        // while rates are stored unrounded.
                        dgvITEM[14, row].Value = Math.Round(calVAT, 2, MidpointRounding.ToEven);
                        dgvITEM[15, row].Value = vat1;
                        dgvITEM[16, row].Value = Math.Round(calVAT1, 2, MidpointRounding.ToEven);
                        dgvITEM[17, row].Value = vat2;
                        dgvITEM[18, row].Value = Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                        dgvITEM[19, row].Value = cessper;
                        dgvITEM[20, row].Value = Math.Round(cessamt, 2, MidpointRounding.ToEven);
                        // The type goes into column 21, the cell the match loop compares with
                        // particulartype on later calls. A later entry with the same particular
                        // and prices but a different type therefore adds a line instead of
                        // updating this one.
                        dgvITEM[21, row].Value = particulartype;
                        // The unit of measure is written alongside the type, so a new line carries
                        // all 22 computed and descriptive cells.
                        dgvITEM[22, row].Value = particularuom;
                    }
                }
                else
                {
                    // Other mode, with rbtnNEW unchecked. When no row matched, a new line is added
                    // either straight to the grid or, if the grid has a DataSource, to its
                    // DataTable. When a row matched, it is updated in place through grid cells, as
                    // in new-entry mode.
                    if (prowindex == -1)
                    {
                        // An unbound grid takes new rows through Rows.Add, the same way as in
                        // new-entry mode.
                        if (dgvITEM.DataSource == null)
                        {
                            if (prowindex == -1)
                            {
                                if (dgvITEM.Rows.Count > 0)
                                {

                                    // The serial is computed as in new-entry mode: the largest
                                    // column 1 value plus one.
                                    k = dgvITEM.Rows.Cast<DataGridViewRow>().Max(r => Convert.ToInt32(r.Cells[1].Value));
                                    k = k + 1;
                                }
                                else
                                {
                                    // The first line in an empty grid gets serial 1.
                                    k = 1;
                                }



                                // The amount is filled from quantity × rate when blank, otherwise
                                // the quantity is derived from amount ÷ rate. Both results are
                                // kept as two-decimal text.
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

                                // total is parsed from the box after it has been normalized above.
                                total = Convert.ToDouble(txtAMOUNT.Text.Trim());
                                // The shared results are cleared so that only the mode taken below
                                // contributes.
                                gettt = 0;
                                calTaxAmt = 0;
                                nontax = 0;
                                calVAT = 0;
                                calVAT1 = 0;
                                calVAT2 = 0;
                                cessamt = 0;
                                // The tax calculation is the same as in new-entry mode, with the
                                // same rules for taxon, taxon1 and stax.
                                if (cumtype == "Percentage")
                                {
                                    if (taxon == "On Value")
                                    {
                                        if (stax == "Extra")
                                        {
                                            // For example, total 100 at vat 18 and cessper 0 gives
                                            // calVAT 18 and cessamt 0.
                                            calTaxAmt = total;
                                            calVAT = total * vat / 100;
                                            cessamt = total * cessper / 100;
                                        }

                                        if (stax == "Inclusive")
                                        {
                                            // For example, total 112 at vat 12 gives base 100 and
                                            // calVAT 12.
                                            calTaxAmt = total / (100 + vat + cessper) * 100;
                                            calVAT = calTaxAmt * vat / 100;
                                            cessamt = calTaxAmt * cessper / 100;
                                        }
                                    }

                                    if (taxon == "On Discounted Value")
                                    {
                                        if (stax == "Extra")
                                        {
                                            // The discount comes off before the tax is taken.
                                            calTaxAmt = total - caldiscount;
                                            calVAT = calTaxAmt * vat / 100;
                                            cessamt = calTaxAmt * cessper / 100;
                                        }


                                        if (stax == "Inclusive")
                                        {
                                            // The discounted gross feeds the inclusive division.
                                            gettt = total - caldiscount;
                                            calTaxAmt = gettt / (100 + vat + cessper) * 100;

                                            calVAT = calTaxAmt * vat / 100;
                                            cessamt = calTaxAmt * cessper / 100;
                                        }
                                    }

                                    if (taxon == "On Tax")
                                    {
                                        if (taxon1 == "On Value")
                                        {
                                            if (stax == "Extra")
                                            {
                                                // The undiscounted gross is the base for both split
                                                // parts.
                                                calTaxAmt = total;

                                                calVAT1 = calTaxAmt * vat1 / 100;
                                                calVAT2 = calTaxAmt * vat2 / 100;
                                                cessamt = calTaxAmt * cessper / 100;
                                                // The rounded parts are added, so calVAT equals the
                                                // sum of the two amounts shown in the grid.
                                                calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                            }

                                            if (stax == "Inclusive")
                                            {
                                                // The divisor uses the combined rate plus cess.
                                                calTaxAmt = total / (100 + vat + cessper) * 100;

                                                calVAT = calTaxAmt * vat / 100;
                                                calVAT1 = calTaxAmt * vat1 / 100;
                                                calVAT2 = calTaxAmt * vat2 / 100;
                                                cessamt = calTaxAmt * cessper / 100;
                                            }
                                        }

                                        if (taxon1 == "On Discounted Value")
                                        {
                                            if (stax == "Extra")
                                            {
                                                // The discounted base is used for both parts and for
                                                // cess.
                                                calTaxAmt = total - caldiscount;

                                                calVAT1 = calTaxAmt * vat1 / 100;
                                                calVAT2 = calTaxAmt * vat2 / 100;
                                                cessamt = calTaxAmt * cessper / 100;
                                                calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                            }


                                            if (stax == "Inclusive")
                                            {
                                                gettt = total - caldiscount;
                                                // The first base is used only for sizing the parts.
                                                calTaxAmt = gettt / (100 + vat + cessper) * 100;

                                                calVAT1 = calTaxAmt * vat1 / 100;
                                                calVAT2 = calTaxAmt * vat2 / 100;
                                                // The base is derived again from the rounded gross
                                                // and parts, so the line adds up to the cent.
                                                calTaxAmt = Math.Round(gettt, 2, MidpointRounding.ToEven) - (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven));
                                                calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                                // Cess is taken on the final base.
                                                cessamt = calTaxAmt * cessper / 100;
                                            }
                                        }
                                    }
                                }

                                // The line value is formed as on the other paths: Inclusive adds
                                // the parts back, anything else starts from total minus discount.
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

                                // After value is set, the base is moved to the non-taxable side
                                // for N-NonTaxable items. The T-Taxable case and any other text
                                // keep it taxable.
                                if (Structaxtype.Equals("T-Taxable"))
                                {
                                    nontax = 0;
                                }
                                if (Structaxtype.Equals("N-NonTaxable"))
                                {
                                    nontax = calTaxAmt;
                                    calTaxAmt = 0;
                                }

                                // From here the cells are filled as in the new-entry append,
                                // columns 1 to 22 including type and unit.
                                dgvITEM.Rows.Add();
                                row = dgvITEM.Rows.Count - 1;
                                dgvITEM[1, row].Value = k;
                                dgvITEM[2, row].Value = txtPARTICULAR.Text.Trim();
                                dgvITEM[3, row].Value = txtHSN.Text.Trim();
                                dgvITEM[4, row].Value = txtMRP.Text.Trim();
                                dgvITEM[5, row].Value = txtPURCOST.Text.Trim();
                                dgvITEM[6, row].Value = txtQUANTITY.Text.Trim();
                                dgvITEM[7, row].Value = discper;
                                dgvITEM[8, row].Value = caldiscount;
                                // Amount column: taxable plus non-taxable base, each rounded to
                                // two decimals.
                                dgvITEM[9, row].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven) + (Math.Round(nontax, 2, MidpointRounding.ToEven));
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
                                // Storing the type here lets later calls match this line.
                                dgvITEM[21, row].Value = particulartype;
                                dgvITEM[22, row].Value = particularuom;
                            }
                            else
                            {
                                // This block runs the same amount and quantity derivation as the
                                // other paths before its tax calculation.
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

                                // total is parsed from txtAMOUNT, which the step above has just
                                // filled.
                                total = Convert.ToDouble(txtAMOUNT.Text.Trim());
                                gettt = 0;
                                calTaxAmt = 0;
                                nontax = 0;
                                calVAT = 0;
                                calVAT1 = 0;
                                calVAT2 = 0;
                                cessamt = 0;
                                // This is the same percentage-only tax calculation, so another
                                // cumtype leaves every amount at 0.
                                if (cumtype == "Percentage")
                                {
                                    if (taxon == "On Value")
                                    {
                                        if (stax == "Extra")
                                        {
                                            calTaxAmt = total;
                                            calVAT = total * vat / 100;
                                            cessamt = total * cessper / 100;
                                        }

                                        if (stax == "Inclusive")
                                        {
                                            calTaxAmt = total / (100 + vat + cessper) * 100;
                                            calVAT = calTaxAmt * vat / 100;
                                            cessamt = calTaxAmt * cessper / 100;
                                        }
                                    }

                                    if (taxon == "On Discounted Value")
                                    {
                                        if (stax == "Extra")
                                        {
                                            calTaxAmt = total - caldiscount;
                                            calVAT = calTaxAmt * vat / 100;
                                            cessamt = calTaxAmt * cessper / 100;
                                        }


                                        // For an inclusive discounted line, tax and cess are found
                                        // in the discounted gross.
                                        if (stax == "Inclusive")
                                        {
                                            gettt = total - caldiscount;
                                            calTaxAmt = gettt / (100 + vat + cessper) * 100;

                                            calVAT = calTaxAmt * vat / 100;
                                            cessamt = calTaxAmt * cessper / 100;
                                        }
                                    }

                                    if (taxon == "On Tax")
                                    {
                                        if (taxon1 == "On Value")
                                        {
                                            if (stax == "Extra")
                                            {
                                                calTaxAmt = total;

                                                calVAT1 = calTaxAmt * vat1 / 100;
                                                calVAT2 = calTaxAmt * vat2 / 100;
                                                cessamt = calTaxAmt * cessper / 100;
                                                calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                            }

                                            if (stax == "Inclusive")
                                            {
                                                calTaxAmt = total / (100 + vat + cessper) * 100;

                                                calVAT = calTaxAmt * vat / 100;
                                                calVAT1 = calTaxAmt * vat1 / 100;
                                                calVAT2 = calTaxAmt * vat2 / 100;
                                                cessamt = calTaxAmt * cessper / 100;
                                            }
                                        }

                                        if (taxon1 == "On Discounted Value")
                                        {
                                            if (stax == "Extra")
                                            {
                                                calTaxAmt = total - caldiscount;

                                                calVAT1 = calTaxAmt * vat1 / 100;
                                                calVAT2 = calTaxAmt * vat2 / 100;
                                                cessamt = calTaxAmt * cessper / 100;
                                                calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                            }


                                            if (stax == "Inclusive")
                                            {
                                                gettt = total - caldiscount;
                                                calTaxAmt = gettt / (100 + vat + cessper) * 100;

                                                calVAT1 = calTaxAmt * vat1 / 100;
                                                calVAT2 = calTaxAmt * vat2 / 100;
                                                // The base is derived again from rounded figures, so
                                                // base and tax add up to the rounded gross.
                                                calTaxAmt = Math.Round(gettt, 2, MidpointRounding.ToEven) - (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven));
                                                calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                                cessamt = calTaxAmt * cessper / 100;
                                            }
                                        }
                                    }
                                }

                                // The line value: inclusive lines add the parts back, other lines
                                // add tax and cess to the discounted gross.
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
                                    nontax = 0;
                                }
                                // A non-taxable item has its base moved to nontax.
                                if (Structaxtype.Equals("N-NonTaxable"))
                                {
                                    nontax = calTaxAmt;
                                    calTaxAmt = 0;
                                }

                                dgvITEM[3, prowindex].Value = txtHSN.Text.Trim();
                                dgvITEM[4, prowindex].Value = txtMRP.Text.Trim();
                                dgvITEM[5, prowindex].Value = txtPURCOST.Text.Trim();
                                dgvITEM[6, prowindex].Value = txtQUANTITY.Text.Trim();
                                dgvITEM[7, prowindex].Value = discper;
                                dgvITEM[8, prowindex].Value = caldiscount;
                                dgvITEM[9, prowindex].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven) + (Math.Round(nontax, 2, MidpointRounding.ToEven));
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
                            // For a bound grid the serial is still taken from the grid rows and
                            // their column 1 cells, not read from the DataTable. An empty grid
                            // starts at 1.
                            if (dgvITEM.Rows.Count > 0)
                            {

                                k = dgvITEM.Rows.Cast<DataGridViewRow>().Max(r => Convert.ToInt32(r.Cells[1].Value));
                                k = k + 1;
                            }
                            else
                            {
                                k = 1;
                            }



                            // The amount and quantity derivation is the same as on every other
                            // path.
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

                                    // The quantity comes from amount ÷ rate. For example, amount
                                    // 75 at rate 2.5 gives 30.00.
                                    txtQUANTITY.Text = (Convert.ToDouble(txtAMOUNT.Text.Trim()) / Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                                }
                                else
                                {
                                    txtQUANTITY.Text = "0.00";
                                }
                            }

                            // total is the gross amount on which discount and tax are based.
                            total = Convert.ToDouble(txtAMOUNT.Text.Trim());
                            // The reset keeps amounts from a previous line out of this one, since
                            // each mode assigns only its own.
                            gettt = 0;
                            calTaxAmt = 0;
                            nontax = 0;
                            calVAT = 0;
                            calVAT1 = 0;
                            calVAT2 = 0;
                            cessamt = 0;
                            // Percentage mode only. Any other cumtype leaves tax, cess and base at
                            // 0.
                            if (cumtype == "Percentage")
                            {
                                if (taxon == "On Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        calTaxAmt = total;
                                        // For example, total 100 at vat 28 and cessper 12 gives
                                        // calVAT 28 and cessamt 12.
                                        calVAT = total * vat / 100;
                                        cessamt = total * cessper / 100;
                                    }

                                    if (stax == "Inclusive")
                                    {
                                        // For example, total 140 at vat 28 and cessper 12 gives
                                        // base 100, calVAT 28 and cessamt 12.
                                        calTaxAmt = total / (100 + vat + cessper) * 100;
                                        calVAT = calTaxAmt * vat / 100;
                                        cessamt = calTaxAmt * cessper / 100;
                                    }
                                }

                                if (taxon == "On Discounted Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        // The discounted gross is the base, with tax on top.
                                        calTaxAmt = total - caldiscount;
                                        calVAT = calTaxAmt * vat / 100;
                                        cessamt = calTaxAmt * cessper / 100;
                                    }


                                    if (stax == "Inclusive")
                                    {
                                        gettt = total - caldiscount;
                                        // The discounted gross is divided by (100 + vat + cessper)
                                        // percent.
                                        calTaxAmt = gettt / (100 + vat + cessper) * 100;

                                        calVAT = calTaxAmt * vat / 100;
                                        cessamt = calTaxAmt * cessper / 100;
                                    }
                                }

                                if (taxon == "On Tax")
                                {
                                    if (taxon1 == "On Value")
                                    {
                                        if (stax == "Extra")
                                        {
                                            // The split parts are taken on the undiscounted gross.
                                            calTaxAmt = total;

                                            calVAT1 = calTaxAmt * vat1 / 100;
                                            calVAT2 = calTaxAmt * vat2 / 100;
                                            cessamt = calTaxAmt * cessper / 100;
                                            // The sum of the two rounded parts matches the grid
                                            // amounts.
                                            calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                        }

                                        if (stax == "Inclusive")
                                        {
                                            // The divisor uses the combined rate, and calVAT uses
                                            // vat, while the parts use vat1 and vat2.
                                            calTaxAmt = total / (100 + vat + cessper) * 100;

                                            calVAT = calTaxAmt * vat / 100;
                                            calVAT1 = calTaxAmt * vat1 / 100;
                                            calVAT2 = calTaxAmt * vat2 / 100;
                                            cessamt = calTaxAmt * cessper / 100;
                                        }
                                    }

                                    if (taxon1 == "On Discounted Value")
                                    {
                                        if (stax == "Extra")
                                        {
                                            // The discounted base is used for the parts and for
                                            // cess.
                                            calTaxAmt = total - caldiscount;

                                            calVAT1 = calTaxAmt * vat1 / 100;
                                            calVAT2 = calTaxAmt * vat2 / 100;
                                            cessamt = calTaxAmt * cessper / 100;
                                            calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                        }


                                        if (stax == "Inclusive")
                                        {
                                            gettt = total - caldiscount;
                                            calTaxAmt = gettt / (100 + vat + cessper) * 100;

                                            calVAT1 = calTaxAmt * vat1 / 100;
                                            calVAT2 = calTaxAmt * vat2 / 100;
                                            // After this step, base + calVAT equals the rounded
                                            // discounted gross. For example, 1000 at 9 + 9 percent
                                            // gives 847.46 + 152.54.
                                            calTaxAmt = Math.Round(gettt, 2, MidpointRounding.ToEven) - (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven));
                                            calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                            // Cess must follow the step above so that it uses the
                                            // final base.
                                            cessamt = calTaxAmt * cessper / 100;
                                        }
                                    }
                                }
                            }

                            // The value is assembled as on the other paths.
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
                                nontax = 0;
                            }
                            // A non-taxable item has its base moved to nontax, and value is
                            // already fixed at this point.
                            if (Structaxtype.Equals("N-NonTaxable"))
                            {
                                nontax = calTaxAmt;
                                calTaxAmt = 0;
                            }

                            // The DataSource is cast with as, so a source that is not a DataTable
                            // gives null and NewRow throws, ending in the message box. NewRow
                            // returns a row with the table's schema that is not yet part of the
                            // table. Each name assigned below must exist in the table, or the
                            // indexer throws.
                            DataTable dtProducts = dgvITEM.DataSource as DataTable;
                            DataRow drow = dtProducts.NewRow();

                            // Each TH_ column receives the same value that the unbound append
                            // writes to grid columns 1 to 22, in the same order: serial,
                            // particular, HSN, MRP, rate, quantity, discount percent and amount,
                            // line amount, tax code, rate, taxable, non-taxable, tax, the two
                            // split rate/amount pairs, cess, type and unit.
                            drow["TH_SNO"] = k;
                            drow["TH_PARTICULAR"] = txtPARTICULAR.Text.Trim();
                            drow["TH_HSNSAC"] = txtHSN.Text.Trim();
                            // MRP, rate and quantity are assigned as trimmed strings. If a column
                            // is typed, the text must convert to that type or the assignment
                            // throws.
                            drow["TH_MRP"] = txtMRP.Text.Trim();
                            drow["TH_RATE"] = txtPURCOST.Text.Trim();
                            drow["TH_QUANTITY"] = txtQUANTITY.Text.Trim();
                            drow["TH_DISCPER"] = discper;
                            drow["TH_DISCAMT"] = caldiscount;
                            // The line amount is the rounded taxable base plus the rounded
                            // non-taxable base, the same figure as grid column 9.
                            drow["TH_AMOUNT"] = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven) + (Math.Round(nontax, 2, MidpointRounding.ToEven));
                            drow["TH_TAXCODE"] = cmbTAX.Text.Trim();
                            drow["TH_TAXPER"] = vat;
                            drow["TH_TAXAMT"] = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven);
                            drow["TH_NONTAXAMT"] = Math.Round(nontax, 2, MidpointRounding.ToEven);
                            drow["TH_TAX"] = Math.Round(calVAT, 2, MidpointRounding.ToEven);
                            // TH_SGST receives the vat1 pair and TH_CGST the vat2 pair.
                            drow["TH_SGSTPER"] = vat1;
                            drow["TH_SGSTAMT"] = Math.Round(calVAT1, 2, MidpointRounding.ToEven);
                            drow["TH_CGSTPER"] = vat2;
                            drow["TH_CGSTAMT"] = Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                            drow["TH_CESSPER"] = cessper;
                            drow["TH_CESSAMT"] = Math.Round(cessamt, 2, MidpointRounding.ToEven);
                            // The type is stored under TH_TripTYPE, the value the grid's column 21
                            // is compared with on later calls.
                            drow["TH_TripTYPE"] = particulartype;
                            drow["TH_UOM"] = particularuom;

                            // The row becomes part of the table, and so of the bound grid, only
                            // when it is added here. Until then the assignments above have no
                            // visible effect.
                            dtProducts.Rows.Add(drow);
                        }
                    }
                    else
                    {
                        // Matched row outside new-entry mode: the same recalculation runs, then
                        // the cells of row prowindex are written directly, whether or not the grid
                        // is bound.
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

                                // The quantity is derived from the filled amount and rounded to
                                // two decimals in the box.
                                txtQUANTITY.Text = (Convert.ToDouble(txtAMOUNT.Text.Trim()) / Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                            }
                            else
                            {
                                txtQUANTITY.Text = "0.00";
                            }
                        }

                        // total is parsed from the normalized amount box.
                        total = Convert.ToDouble(txtAMOUNT.Text.Trim());
                        // Every shared result is cleared before the mode below fills in its part.
                        gettt = 0;
                        calTaxAmt = 0;
                        nontax = 0;
                        calVAT = 0;
                        calVAT1 = 0;
                        calVAT2 = 0;
                        cessamt = 0;
                        // The percentage calculation is identical to the other paths, so an update
                        // and an append of the same entry give the same figures.
                        if (cumtype == "Percentage")
                        {
                            if (taxon == "On Value")
                            {
                                if (stax == "Extra")
                                {
                                    calTaxAmt = total;
                                    calVAT = total * vat / 100;
                                    cessamt = total * cessper / 100;
                                }

                                if (stax == "Inclusive")
                                {
                                    // For example, total 118 at vat 18 gives base 100.
                                    calTaxAmt = total / (100 + vat + cessper) * 100;
                                    calVAT = calTaxAmt * vat / 100;
                                    cessamt = calTaxAmt * cessper / 100;
                                }
                            }

                            if (taxon == "On Discounted Value")
                            {
                                if (stax == "Extra")
                                {
                                    calTaxAmt = total - caldiscount;
                                    calVAT = calTaxAmt * vat / 100;
                                    cessamt = calTaxAmt * cessper / 100;
                                }


                                if (stax == "Inclusive")
                                {
                                    gettt = total - caldiscount;
                                    // The discounted gross is divided to find the base.
                                    calTaxAmt = gettt / (100 + vat + cessper) * 100;

                                    calVAT = calTaxAmt * vat / 100;
                                    cessamt = calTaxAmt * cessper / 100;
                                }
                            }

                            if (taxon == "On Tax")
                            {
                                if (taxon1 == "On Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        // The split parts are taken on the undiscounted gross.
                                        calTaxAmt = total;

                                        calVAT1 = calTaxAmt * vat1 / 100;
                                        calVAT2 = calTaxAmt * vat2 / 100;
                                        cessamt = calTaxAmt * cessper / 100;
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                    }

                                    if (stax == "Inclusive")
                                    {
                                        // The base is found with the combined rate and cess.
                                        calTaxAmt = total / (100 + vat + cessper) * 100;

                                        calVAT = calTaxAmt * vat / 100;
                                        calVAT1 = calTaxAmt * vat1 / 100;
                                        calVAT2 = calTaxAmt * vat2 / 100;
                                        cessamt = calTaxAmt * cessper / 100;
                                    }
                                }

                                if (taxon1 == "On Discounted Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        // The split parts are taken on the discounted gross.
                                        calTaxAmt = total - caldiscount;

                                        calVAT1 = calTaxAmt * vat1 / 100;
                                        calVAT2 = calTaxAmt * vat2 / 100;
                                        cessamt = calTaxAmt * cessper / 100;
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                    }


                                    if (stax == "Inclusive")
                                    {
                                        gettt = total - caldiscount;
                                        calTaxAmt = gettt / (100 + vat + cessper) * 100;

                                        calVAT1 = calTaxAmt * vat1 / 100;
                                        calVAT2 = calTaxAmt * vat2 / 100;
                                        // The base is derived again from the rounded gross minus
                                        // the rounded parts, so the line adds up to the cent.
                                        calTaxAmt = Math.Round(gettt, 2, MidpointRounding.ToEven) - (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven));
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                        // Cess is taken on the final base.
                                        cessamt = calTaxAmt * cessper / 100;
                                    }
                                }
                            }
                        }

                        // The line value is computed before the non-taxable step, so that step
                        // cannot change it.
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
                            nontax = 0;
                        }
                        // A non-taxable item has its base moved into nontax, and calTaxAmt becomes
                        // 0.
                        if (Structaxtype.Equals("N-NonTaxable"))
                        {
                            nontax = calTaxAmt;
                            calTaxAmt = 0;
                        }

                        // The serial, particular and type cells stay as they are. The remaining
                        // columns get the new figures, with amounts rounded half-to-even to two
                        // decimals.
                        dgvITEM[3, prowindex].Value = txtHSN.Text.Trim();
                        dgvITEM[4, prowindex].Value = txtMRP.Text.Trim();
                        dgvITEM[5, prowindex].Value = txtPURCOST.Text.Trim();
                        dgvITEM[6, prowindex].Value = txtQUANTITY.Text.Trim();
                        dgvITEM[7, prowindex].Value = discper;
                        dgvITEM[8, prowindex].Value = caldiscount;
                        // The amount column is the sum of the two rounded bases, one of which is
                        // 0.
                        dgvITEM[9, prowindex].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven) + (Math.Round(nontax, 2, MidpointRounding.ToEven));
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
                        // Updating the unit lets a matched line change its unit of measure while
                        // keeping its serial.
                        dgvITEM[22, prowindex].Value = particularuom;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure shows only as the exception text, for example an unparsable number,
                // a missing table column or a source that is not a DataTable. Nothing is rethrown,
                // and neither the boxes nor the grid are restored.
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

    }
}
