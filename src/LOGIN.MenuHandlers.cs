/*
 * Event handlers of LOGIN that open or re-focus the application's child windows from menu items
 * and toolbar buttons, plus logout. Most handlers keep one instance per window in a LOGIN field. A
 * null or disposed field gets a new form, owned by LOGIN, handed to OpenChildForm and followed by
 * UpdateOpenFormsMenu; a live instance goes to BringFormToFront instead. The purchase-to-Excel,
 * receipt and payment handlers first read TELRONO_DEFAULTFORM through the shared con, da and
 * dsDEFFORM fields to pick a ONE or TWO form class, and close con in finally. Logout sets the
 * Logged column in TELRONO_LOGIN to '0', then calls closeAllActiveForm and swaps panel2 back to
 * panel1.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    public partial class LOGIN : Form
    {
        /// <summary>
        /// Picks which of two form classes to open from the FormName stored for FormType "GST
        /// PURCHASE TO EXCEL". The lookup runs on every click. Each variant has its own field, so
        /// if the stored name changes while one variant is open, the next click opens the other one
        /// alongside it rather than replacing it.
        /// </summary>
        private void gSTPURCHASETOEXCELToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The FormType value is bound through @FormType rather than joined into the SQL
                // text.
                string query = "select FormName from TELRONO_DEFAULTFORM where FormType=@FormType";
                // A new adapter and DataSet are built on each click and stored in the shared da
                // and dsDEFFORM fields, replacing whatever an earlier lookup left there. If con is
                // closed, Fill opens it itself and closes it again afterwards.
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@FormType", "GST PURCHASE TO EXCEL");
                dsDEFFORM = new DataSet();
                da.Fill(dsDEFFORM, "TELRONO_DEFAULTFORM");
                // Only the first row is read. If several rows share the FormType, the rest are
                // ignored, and without ORDER BY the query does not fix which row comes first.
                if (dsDEFFORM.Tables["TELRONO_DEFAULTFORM"].Rows.Count > 0)
                {
                    defformname = dsDEFFORM.Tables["TELRONO_DEFAULTFORM"].Rows[0]["FormName"].ToString();
                }
                else
                {
                    // With no configured row, the ONE variant is used.
                    defformname = "GSTPURCHASETOEXCELONE";
                }

                // string.Equals is ordinal and case-sensitive, so only an exact match selects TWO.
                // For example, "GSTPURCHASETOEXCELTWO " with a trailing space, a lowercase
                // spelling, or a NULL FormName (DBNull.ToString gives an empty string) all fall
                // through to the ONE branch.
                if (defformname.Equals("GSTPURCHASETOEXCELTWO"))
                {
                    // Null means the window was never opened here. IsDisposed means the earlier
                    // instance was closed, because closing a modeless form disposes it. A new
                    // instance is needed in either case.
                    if (gSTPURCHASETOEXCELTWO == null || gSTPURCHASETOEXCELTWO.IsDisposed)
                    {
                        this.gSTPURCHASETOEXCELTWO = new GSTPURCHASETOEXCELTWO();
                        this.gSTPURCHASETOEXCELTWO.Owner = this;
                        OpenChildForm(gSTPURCHASETOEXCELTWO);
                        // UpdateOpenFormsMenu is called only when a new instance is created; the
                        // bring-to-front branch does not call it.
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        // The live instance is reused, so this field never refers to more than one
                        // GSTPURCHASETOEXCELTWO at a time.
                        BringFormToFront(gSTPURCHASETOEXCELTWO);
                    }
                }
                else
                {
                    // Reached for any value other than the exact TWO name, including the fallback
                    // set above.
                    if (gSTPURCHASETOEXCELONE == null || gSTPURCHASETOEXCELONE.IsDisposed)
                    {
                        this.gSTPURCHASETOEXCELONE = new GSTPURCHASETOEXCELONE();
                        this.gSTPURCHASETOEXCELONE.Owner = this;
                        OpenChildForm(gSTPURCHASETOEXCELONE);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(gSTPURCHASETOEXCELONE);
                    }
                }
            }
            catch (SqlException ex)
            {
                // SqlException is caught before the general handler, but both show only the
                // message text. When the lookup throws, neither variant is opened.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs whether or not the lookup succeeded. Fill already puts a closed connection
                // back to closed, so this matters when con was open before the click. Closing an
                // already closed SqlConnection does not throw.
                con.Close();
            }
        }

        /// <summary>
        /// This menu item and btnORDER_Click share the oRDERENTRY field, so whichever control is
        /// used first creates the window and the other then only brings it forward.
        /// </summary>
        private void oRDERToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (oRDERENTRY == null || oRDERENTRY.IsDisposed)
            {
                this.oRDERENTRY = new ORDERENTRY();
                this.oRDERENTRY.Owner = this;
                OpenChildForm(oRDERENTRY);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(oRDERENTRY);
            }
        }

        /// <summary>
        /// Same body as oRDERToolStripMenuItem1_Click; a change to how the order window opens has
        /// to be made in both.
        /// </summary>
        private void btnORDER_Click(object sender, EventArgs e)
        {
            if (oRDERENTRY == null || oRDERENTRY.IsDisposed)
            {
                this.oRDERENTRY = new ORDERENTRY();
                this.oRDERENTRY.Owner = this;
                OpenChildForm(oRDERENTRY);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(oRDERENTRY);
            }
        }

        /// <summary>
        /// Shares the oRDERREPORT field with btnORDERREPORT_Click below.
        /// </summary>
        private void oRDERREPORTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (oRDERREPORT == null || oRDERREPORT.IsDisposed)
            {
                this.oRDERREPORT = new ORDERREPORT();
                this.oRDERREPORT.Owner = this;
                OpenChildForm(oRDERREPORT);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(oRDERREPORT);
            }
        }

        /// <summary>
        /// Same body as the menu handler above; keep the two in step.
        /// </summary>
        private void btnORDERREPORT_Click(object sender, EventArgs e)
        {
            if (oRDERREPORT == null || oRDERREPORT.IsDisposed)
            {
                this.oRDERREPORT = new ORDERREPORT();
                this.oRDERREPORT.Owner = this;
                OpenChildForm(oRDERREPORT);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(oRDERREPORT);
            }
        }
        /// <summary>
        /// Unlike the GST purchase handler, there is no default-form lookup here, so this item
        /// always opens GSTSESSIONPURCHASETOEXCEL.
        /// </summary>
        private void gSTSESSIONPURCHASETOEXCELToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (gSTSESSIONPURCHASETOEXCEL == null || gSTSESSIONPURCHASETOEXCEL.IsDisposed)
            {
                this.gSTSESSIONPURCHASETOEXCEL = new GSTSESSIONPURCHASETOEXCEL();
                this.gSTSESSIONPURCHASETOEXCEL.Owner = this;
                OpenChildForm(gSTSESSIONPURCHASETOEXCEL);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(gSTSESSIONPURCHASETOEXCEL);
            }
        }

        private void btnSESSION_Click(object sender, EventArgs e)
        {
            if (cREATEDELETESESSION == null || cREATEDELETESESSION.IsDisposed)
            {
                this.cREATEDELETESESSION = new CREATEDELETESESSION();
                // DATA receives uid, pwd and gettype right after construction, before Owner is set
                // and before OpenChildForm gets the form. The else branch does not call DATA
                // again, so a reused instance keeps the values it was given when it was created.
                cREATEDELETESESSION.DATA(uid, pwd, gettype);
                this.cREATEDELETESESSION.Owner = this;
                OpenChildForm(cREATEDELETESESSION);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(cREATEDELETESESSION);
            }
        }

        /// <summary>
        /// No DATA call here, so USERPERMISSION gets no uid, pwd or gettype from this handler.
        /// </summary>
        private void uSERPERMISSIONToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (uSERPERMISSION == null || uSERPERMISSION.IsDisposed)
            {
                this.uSERPERMISSION = new USERPERMISSION();
                this.uSERPERMISSION.Owner = this;
                OpenChildForm(uSERPERMISSION);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(uSERPERMISSION);
            }
        }

        /// <summary>
        /// Same single-instance pattern, keyed on the tAXCODESETUP field.
        /// </summary>
        private void tAXCODESETUPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tAXCODESETUP == null || tAXCODESETUP.IsDisposed)
            {
                this.tAXCODESETUP = new TAXCODESETUP();
                this.tAXCODESETUP.Owner = this;
                OpenChildForm(tAXCODESETUP);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(tAXCODESETUP);
            }
        }

        /// <summary>
        /// Same pattern for TAXSTRUCTURE.
        /// </summary>
        private void tAXSTRUCTUREToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tAXSTRUCTURE == null || tAXSTRUCTURE.IsDisposed)
            {
                this.tAXSTRUCTURE = new TAXSTRUCTURE();
                this.tAXSTRUCTURE.Owner = this;
                OpenChildForm(tAXSTRUCTURE);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(tAXSTRUCTURE);
            }
        }

        /// <summary>
        /// The menu item is named sETTLEMENTMASTER, but the window it opens and the field it checks
        /// are SETTLEMENTMODEMASTER.
        /// </summary>
        private void sETTLEMENTMASTERToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (sETTLEMENTMODEMASTER == null || sETTLEMENTMODEMASTER.IsDisposed)
            {
                this.sETTLEMENTMODEMASTER = new SETTLEMENTMODEMASTER();
                this.sETTLEMENTMODEMASTER.Owner = this;
                OpenChildForm(sETTLEMENTMODEMASTER);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(sETTLEMENTMODEMASTER);
            }
        }

        private void pARTYMASTERToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (pARTYMASTER == null || pARTYMASTER.IsDisposed)
            {
                this.pARTYMASTER = new PARTYMASTER();
                // As with the session window, DATA is called only when a new PARTYMASTER is
                // created.
                pARTYMASTER.DATA(uid, pwd, gettype);
                this.pARTYMASTER.Owner = this;
                OpenChildForm(pARTYMASTER);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(pARTYMASTER);
            }
        }

        /// <summary>
        /// Only hides pnlReminder. The panel stays on the form, so setting Visible to true again
        /// shows it with whatever it still contains.
        /// </summary>
        private void pbCLOSE_Click(object sender, EventArgs e)
        {
            pnlReminder.Visible = false;
        }

        /// <summary>
        /// Same body as pARTYMASTERToolStripMenuItem_Click, sharing the pARTYMASTER field and the
        /// DATA call.
        /// </summary>
        private void btnPARTYMASTER_Click(object sender, EventArgs e)
        {
            if (pARTYMASTER == null || pARTYMASTER.IsDisposed)
            {
                this.pARTYMASTER = new PARTYMASTER();
                pARTYMASTER.DATA(uid, pwd, gettype);
                this.pARTYMASTER.Owner = this;
                OpenChildForm(pARTYMASTER);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(pARTYMASTER);
            }
        }

        /// <summary>
        /// Marking every KeyPress as handled stops typed characters, Backspace included, from
        /// changing cmbSession's text. Arrow keys and mouse selection do not raise KeyPress, so
        /// they can still change the selection.
        /// </summary>
        private void cmbSession_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Same pattern; the field and class name is DELETERPURCHASEENTRYBULK.
        /// </summary>
        private void dELETEPURCHASEENTRYBULKToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dELETERPURCHASEENTRYBULK == null || dELETERPURCHASEENTRYBULK.IsDisposed)
            {
                this.dELETERPURCHASEENTRYBULK = new DELETERPURCHASEENTRYBULK();
                this.dELETERPURCHASEENTRYBULK.Owner = this;
                OpenChildForm(dELETERPURCHASEENTRYBULK);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(dELETERPURCHASEENTRYBULK);
            }
        }

        /// <summary>
        /// Opens the payment voucher report directly, with no default-form lookup, unlike the
        /// payment voucher entry handlers further down.
        /// </summary>
        private void pAYMENTVOUCHERREPORTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (pAYMENTVOUCHERREPORT == null || pAYMENTVOUCHERREPORT.IsDisposed)
            {
                this.pAYMENTVOUCHERREPORT = new PAYMENTVOUCHERREPORT();
                this.pAYMENTVOUCHERREPORT.Owner = this;
                OpenChildForm(pAYMENTVOUCHERREPORT);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(pAYMENTVOUCHERREPORT);
            }
        }

        /// <summary>
        /// Receipt voucher report, also opened without a lookup.
        /// </summary>
        private void rECEIPTVOUCHERREPORTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (rECEIPTVOUCHERREPORT == null || rECEIPTVOUCHERREPORT.IsDisposed)
            {
                this.rECEIPTVOUCHERREPORT = new RECEIPTVOUCHERREPORT();
                this.rECEIPTVOUCHERREPORT.Owner = this;
                OpenChildForm(rECEIPTVOUCHERREPORT);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(rECEIPTVOUCHERREPORT);
            }
        }

        /// <summary>
        /// Delete is not a character key and never raises KeyPress, so the KeyPress handler above
        /// cannot catch it; this KeyDown handler marks it as handled.
        /// </summary>
        private void cmbSession_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Opens DEFAULTFORM with the same single-instance pattern.
        /// </summary>
        private void dEFAULTFORMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dEFAULTFORM == null || dEFAULTFORM.IsDisposed)
            {
                this.dEFAULTFORM = new DEFAULTFORM();
                this.dEFAULTFORM.Owner = this;
                OpenChildForm(dEFAULTFORM);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(dEFAULTFORM);
            }
        }

        /// <summary>
        /// The field is preTransactionType and the class is PreTransactionType; the button name
        /// differs from both.
        /// </summary>
        private void btnPRETRANTYPE_Click(object sender, EventArgs e)
        {
            if (preTransactionType == null || preTransactionType.IsDisposed)
            {
                this.preTransactionType = new PreTransactionType();
                this.preTransactionType.Owner = this;
                OpenChildForm(preTransactionType);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(preTransactionType);
            }
        }

        /// <summary>
        /// btnREFSETUP opens TRANSACTIONTYPE through the tRANSACTIONTYPE field.
        /// </summary>
        private void btnREFSETUP_Click(object sender, EventArgs e)
        {
            if (tRANSACTIONTYPE == null || tRANSACTIONTYPE.IsDisposed)
            {
                this.tRANSACTIONTYPE = new TRANSACTIONTYPE();
                this.tRANSACTIONTYPE.Owner = this;
                OpenChildForm(tRANSACTIONTYPE);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(tRANSACTIONTYPE);
            }
        }

        /// <summary>
        /// Same pattern for CREATEALTERQUERY.
        /// </summary>
        private void btnCAQUERY_Click(object sender, EventArgs e)
        {
            if (cREATEALTERQUERY == null || cREATEALTERQUERY.IsDisposed)
            {
                this.cREATEALTERQUERY = new CREATEALTERQUERY();
                this.cREATEALTERQUERY.Owner = this;
                OpenChildForm(cREATEALTERQUERY);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(cREATEALTERQUERY);
            }
        }

        /// <summary>
        /// Same pattern for ADDFORM.
        /// </summary>
        private void btnADDFORM_Click(object sender, EventArgs e)
        {
            if (aDDFORM == null || aDDFORM.IsDisposed)
            {
                this.aDDFORM = new ADDFORM();
                this.aDDFORM.Owner = this;
                OpenChildForm(aDDFORM);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(aDDFORM);
            }
        }

        /// <summary>
        /// Shares the qUOTATIONENTRY field with btnQUOTATION_Click.
        /// </summary>
        private void qUOTATIONToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (qUOTATIONENTRY == null || qUOTATIONENTRY.IsDisposed)
            {
                this.qUOTATIONENTRY = new QUOTATIONENTRY();
                this.qUOTATIONENTRY.Owner = this;
                OpenChildForm(qUOTATIONENTRY);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(qUOTATIONENTRY);
            }
        }

        /// <summary>
        /// Same body as the quotation menu handler above.
        /// </summary>
        private void btnQUOTATION_Click(object sender, EventArgs e)
        {
            if (qUOTATIONENTRY == null || qUOTATIONENTRY.IsDisposed)
            {
                this.qUOTATIONENTRY = new QUOTATIONENTRY();
                this.qUOTATIONENTRY.Owner = this;
                OpenChildForm(qUOTATIONENTRY);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(qUOTATIONENTRY);
            }
        }

        /// <summary>
        /// btnGENERATEBILL and the gENERATEBILL menu item both open SALEENTRY through the sALEENTRY
        /// field.
        /// </summary>
        private void btnGENERATEBILL_Click(object sender, EventArgs e)
        {
            if (sALEENTRY == null || sALEENTRY.IsDisposed)
            {
                this.sALEENTRY = new SALEENTRY();
                this.sALEENTRY.Owner = this;
                OpenChildForm(sALEENTRY);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(sALEENTRY);
            }
        }

        /// <summary>
        /// Same body as btnGENERATEBILL_Click.
        /// </summary>
        private void gENERATEBILLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (sALEENTRY == null || sALEENTRY.IsDisposed)
            {
                this.sALEENTRY = new SALEENTRY();
                this.sALEENTRY.Owner = this;
                OpenChildForm(sALEENTRY);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(sALEENTRY);
            }
        }

        /// <summary>
        /// Same lookup as the GST purchase handler, with FormType "RECEIPT VOUCHER" and
        /// RECEIPTVOUCHERONE as the fallback. Whichever variant is created gets DATA before it is
        /// handed to OpenChildForm.
        /// </summary>
        private void btnARRECEIPT_Click(object sender, EventArgs e)
        {
            try
            {
                string query = "select FormName from TELRONO_DEFAULTFORM where FormType=@FormType";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@FormType", "RECEIPT VOUCHER");
                dsDEFFORM = new DataSet();
                da.Fill(dsDEFFORM, "TELRONO_DEFAULTFORM");
                if (dsDEFFORM.Tables["TELRONO_DEFAULTFORM"].Rows.Count > 0)
                {
                    defformname = dsDEFFORM.Tables["TELRONO_DEFAULTFORM"].Rows[0]["FormName"].ToString();
                }
                else
                {
                    // With no row, the ONE variant is opened.
                    defformname = "RECEIPTVOUCHERONE";
                }

                // Exact, case-sensitive match again: "receiptvouchertwo" or an empty FormName
                // leads to RECEIPTVOUCHERONE.
                if (defformname.Equals("RECEIPTVOUCHERTWO"))
                {
                    if (rECEIPTVOUCHERTWO == null || rECEIPTVOUCHERTWO.IsDisposed)
                    {
                        this.rECEIPTVOUCHERTWO = new RECEIPTVOUCHERTWO();
                        // DATA is called only on creation. A reused RECEIPTVOUCHERTWO keeps the
                        // uid, pwd and gettype it was first given.
                        rECEIPTVOUCHERTWO.DATA(uid, pwd, gettype);
                        this.rECEIPTVOUCHERTWO.Owner = this;
                        OpenChildForm(rECEIPTVOUCHERTWO);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(rECEIPTVOUCHERTWO);
                    }
                }
                else
                {
                    if (rECEIPTVOUCHERONE == null || rECEIPTVOUCHERONE.IsDisposed)
                    {
                        this.rECEIPTVOUCHERONE = new RECEIPTVOUCHERONE();
                        rECEIPTVOUCHERONE.DATA(uid, pwd, gettype);
                        this.rECEIPTVOUCHERONE.Owner = this;
                        OpenChildForm(rECEIPTVOUCHERONE);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        // Bringing forward an existing RECEIPTVOUCHERONE does not repeat the
                        // lookup's choice. If the stored name now says TWO, the TWO branch runs
                        // instead and this line is not reached.
                        BringFormToFront(rECEIPTVOUCHERONE);
                    }

                }
            }
            catch (SqlException ex)
            {
                // A lookup failure shows the message and opens neither variant.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Closes con whether or not the lookup succeeded.
                con.Close();
            }
        }

        /// <summary>
        /// Same as btnARRECEIPT_Click. The FormType string, fallback name and TWO comparison must
        /// match in both handlers, or the menu item and the button could open different variants.
        /// </summary>
        private void aRRECEIPTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string query = "select FormName from TELRONO_DEFAULTFORM where FormType=@FormType";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@FormType", "RECEIPT VOUCHER");
                dsDEFFORM = new DataSet();
                da.Fill(dsDEFFORM, "TELRONO_DEFAULTFORM");
                if (dsDEFFORM.Tables["TELRONO_DEFAULTFORM"].Rows.Count > 0)
                {
                    defformname = dsDEFFORM.Tables["TELRONO_DEFAULTFORM"].Rows[0]["FormName"].ToString();
                }
                else
                {
                    defformname = "RECEIPTVOUCHERONE";
                }

                if (defformname.Equals("RECEIPTVOUCHERTWO"))
                {
                    if (rECEIPTVOUCHERTWO == null || rECEIPTVOUCHERTWO.IsDisposed)
                    {
                        this.rECEIPTVOUCHERTWO = new RECEIPTVOUCHERTWO();
                        rECEIPTVOUCHERTWO.DATA(uid, pwd, gettype);
                        this.rECEIPTVOUCHERTWO.Owner = this;
                        OpenChildForm(rECEIPTVOUCHERTWO);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(rECEIPTVOUCHERTWO);
                    }
                }
                else
                {
                    if (rECEIPTVOUCHERONE == null || rECEIPTVOUCHERONE.IsDisposed)
                    {
                        this.rECEIPTVOUCHERONE = new RECEIPTVOUCHERONE();
                        rECEIPTVOUCHERONE.DATA(uid, pwd, gettype);
                        this.rECEIPTVOUCHERONE.Owner = this;
                        OpenChildForm(rECEIPTVOUCHERONE);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(rECEIPTVOUCHERONE);
                    }

                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Payment voucher counterpart, with FormType "PAYMENT VOUCHER" and PAYMENTVOUCHERONE as
        /// the fallback.
        /// </summary>
        private void btnASPAYMENT_Click(object sender, EventArgs e)
        {
            try
            {
                string query = "select FormName from TELRONO_DEFAULTFORM where FormType=@FormType";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@FormType", "PAYMENT VOUCHER");
                dsDEFFORM = new DataSet();
                da.Fill(dsDEFFORM, "TELRONO_DEFAULTFORM");
                if (dsDEFFORM.Tables["TELRONO_DEFAULTFORM"].Rows.Count > 0)
                {
                    defformname = dsDEFFORM.Tables["TELRONO_DEFAULTFORM"].Rows[0]["FormName"].ToString();
                }
                else
                {
                    defformname = "PAYMENTVOUCHERONE";
                }

                // Only the exact string PAYMENTVOUCHERTWO selects the second variant.
                if (defformname.Equals("PAYMENTVOUCHERTWO"))
                {
                    if (pAYMENTVOUCHERTWO == null || pAYMENTVOUCHERTWO.IsDisposed)
                    {
                        this.pAYMENTVOUCHERTWO = new PAYMENTVOUCHERTWO();
                        // The same three values go to DATA as for the receipt vouchers.
                        pAYMENTVOUCHERTWO.DATA(uid, pwd, gettype);
                        this.pAYMENTVOUCHERTWO.Owner = this;
                        OpenChildForm(pAYMENTVOUCHERTWO);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(pAYMENTVOUCHERTWO);
                    }
                }
                else
                {
                    if (pAYMENTVOUCHERONE == null || pAYMENTVOUCHERONE.IsDisposed)
                    {
                        this.pAYMENTVOUCHERONE = new PAYMENTVOUCHERONE();
                        pAYMENTVOUCHERONE.DATA(uid, pwd, gettype);
                        this.pAYMENTVOUCHERONE.Owner = this;
                        OpenChildForm(pAYMENTVOUCHERONE);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(pAYMENTVOUCHERONE);
                    }

                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Same as btnASPAYMENT_Click; keep the query value and the variant names in step with it.
        /// </summary>
        private void aSPAYMENTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string query = "select FormName from TELRONO_DEFAULTFORM where FormType=@FormType";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@FormType", "PAYMENT VOUCHER");
                dsDEFFORM = new DataSet();
                da.Fill(dsDEFFORM, "TELRONO_DEFAULTFORM");
                if (dsDEFFORM.Tables["TELRONO_DEFAULTFORM"].Rows.Count > 0)
                {
                    defformname = dsDEFFORM.Tables["TELRONO_DEFAULTFORM"].Rows[0]["FormName"].ToString();
                }
                else
                {
                    defformname = "PAYMENTVOUCHERONE";
                }

                if (defformname.Equals("PAYMENTVOUCHERTWO"))
                {
                    if (pAYMENTVOUCHERTWO == null || pAYMENTVOUCHERTWO.IsDisposed)
                    {
                        this.pAYMENTVOUCHERTWO = new PAYMENTVOUCHERTWO();
                        pAYMENTVOUCHERTWO.DATA(uid, pwd, gettype);
                        this.pAYMENTVOUCHERTWO.Owner = this;
                        OpenChildForm(pAYMENTVOUCHERTWO);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(pAYMENTVOUCHERTWO);
                    }
                }
                else
                {
                    if (pAYMENTVOUCHERONE == null || pAYMENTVOUCHERONE.IsDisposed)
                    {
                        this.pAYMENTVOUCHERONE = new PAYMENTVOUCHERONE();
                        pAYMENTVOUCHERONE.DATA(uid, pwd, gettype);
                        this.pAYMENTVOUCHERONE.Owner = this;
                        OpenChildForm(pAYMENTVOUCHERONE);
                        UpdateOpenFormsMenu();
                    }
                    else
                    {
                        BringFormToFront(pAYMENTVOUCHERONE);
                    }

                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Unlike sETHEADERFOOTERToolStripMenuItem_Click, this button finds an open SETHEADERFOOTER
        /// by type through IsFormAlreadyOpen and shows a new one with Show() rather than
        /// OpenChildForm. It never stores the instance in the sETHEADERFOOTER field, so the menu
        /// handler's field check does not see a window opened from here.
        /// </summary>
        private void btnSETHEADERFOOTER_Click(object sender, EventArgs e)
        {
            Form p = IsFormAlreadyOpen(typeof(SETHEADERFOOTER));
            if (p == null)
            {
                SETHEADERFOOTER obj = new SETHEADERFOOTER();
                obj.Owner = this;
                // This path does not call UpdateOpenFormsMenu.
                obj.Show();
            }
            else
            {
                p.BringToFront();
                // Focus after BringToFront moves keyboard input to the existing window as well as
                // raising it.
                p.Focus();
            }
        }

        /// <summary>
        /// Menu path for the same window, using the field-based pattern.
        /// </summary>
        private void sETHEADERFOOTERToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (sETHEADERFOOTER == null || sETHEADERFOOTER.IsDisposed)
            {
                this.sETHEADERFOOTER = new SETHEADERFOOTER();
                this.sETHEADERFOOTER.Owner = this;
                OpenChildForm(sETHEADERFOOTER);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(sETHEADERFOOTER);
            }
        }

        /// <summary>
        /// Same type-based lookup and Show() as btnSETHEADERFOOTER_Click, here for CREATEGROUP. The
        /// window is not stored in the cREATEGROUP field used by the menu handler below.
        /// </summary>
        private void btnGROUPMASTER_Click(object sender, EventArgs e)
        {
            Form p = IsFormAlreadyOpen(typeof(CREATEGROUP));
            if (p == null)
            {
                CREATEGROUP obj = new CREATEGROUP();
                obj.Owner = this;
                obj.Show();
            }
            else
            {
                p.BringToFront();
                p.Focus();
            }
        }

        /// <summary>
        /// Field-based path for CREATEGROUP.
        /// </summary>
        private void gROUPMASTERoolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (cREATEGROUP == null || cREATEGROUP.IsDisposed)
            {
                this.cREATEGROUP = new CREATEGROUP();
                this.cREATEGROUP.Owner = this;
                OpenChildForm(cREATEGROUP);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(cREATEGROUP);
            }
        }

        /// <summary>
        /// Shares the dEBTORCREDITOROUTSTANDINGFORM field with the CD outstanding report menu item.
        /// </summary>
        private void btnCDOUTSTANDING_Click(object sender, EventArgs e)
        {
            if (dEBTORCREDITOROUTSTANDINGFORM == null || dEBTORCREDITOROUTSTANDINGFORM.IsDisposed)
            {
                this.dEBTORCREDITOROUTSTANDINGFORM = new DEBTORCREDITOROUTSTANDINGFORM();
                this.dEBTORCREDITOROUTSTANDINGFORM.Owner = this;
                OpenChildForm(dEBTORCREDITOROUTSTANDINGFORM);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(dEBTORCREDITOROUTSTANDINGFORM);
            }
        }

        /// <summary>
        /// Same body as btnCDOUTSTANDING_Click.
        /// </summary>
        private void cDOUTSTANDINGREPORTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dEBTORCREDITOROUTSTANDINGFORM == null || dEBTORCREDITOROUTSTANDINGFORM.IsDisposed)
            {
                this.dEBTORCREDITOROUTSTANDINGFORM = new DEBTORCREDITOROUTSTANDINGFORM();
                this.dEBTORCREDITOROUTSTANDINGFORM.Owner = this;
                OpenChildForm(dEBTORCREDITOROUTSTANDINGFORM);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(dEBTORCREDITOROUTSTANDINGFORM);
            }
        }

        /// <summary>
        /// Shares qUOTATIONREPORT with the menu handler that follows.
        /// </summary>
        private void btnQUOTATIONREPORT_Click(object sender, EventArgs e)
        {
            if (qUOTATIONREPORT == null || qUOTATIONREPORT.IsDisposed)
            {
                this.qUOTATIONREPORT = new QUOTATIONREPORT();
                this.qUOTATIONREPORT.Owner = this;
                OpenChildForm(qUOTATIONREPORT);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(qUOTATIONREPORT);
            }
        }

        /// <summary>
        /// Same body as btnQUOTATIONREPORT_Click.
        /// </summary>
        private void qUOTATIONREPORTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (qUOTATIONREPORT == null || qUOTATIONREPORT.IsDisposed)
            {
                this.qUOTATIONREPORT = new QUOTATIONREPORT();
                this.qUOTATIONREPORT.Owner = this;
                OpenChildForm(qUOTATIONREPORT);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(qUOTATIONREPORT);
            }
        }

        /// <summary>
        /// Shares sALEREPORT with sALEREPORTToolStripMenuItem_Click.
        /// </summary>
        private void btnSALEREPORT_Click(object sender, EventArgs e)
        {
            if (sALEREPORT == null || sALEREPORT.IsDisposed)
            {
                this.sALEREPORT = new SALEREPORT();
                this.sALEREPORT.Owner = this;
                OpenChildForm(sALEREPORT);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(sALEREPORT);
            }
        }

        /// <summary>
        /// Same body as btnSALEREPORT_Click.
        /// </summary>
        private void sALEREPORTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (sALEREPORT == null || sALEREPORT.IsDisposed)
            {
                this.sALEREPORT = new SALEREPORT();
                this.sALEREPORT.Owner = this;
                OpenChildForm(sALEREPORT);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(sALEREPORT);
            }
        }

        /// <summary>
        /// Shares tAXCOLLECTIONREPORT with the menu handler below.
        /// </summary>
        private void btnTAXCOLLECTIONREPORT_Click(object sender, EventArgs e)
        {
            if (tAXCOLLECTIONREPORT == null || tAXCOLLECTIONREPORT.IsDisposed)
            {
                this.tAXCOLLECTIONREPORT = new TAXCOLLECTIONREPORT();
                this.tAXCOLLECTIONREPORT.Owner = this;
                OpenChildForm(tAXCOLLECTIONREPORT);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(tAXCOLLECTIONREPORT);
            }
        }

        /// <summary>
        /// Same body as btnTAXCOLLECTIONREPORT_Click.
        /// </summary>
        private void tAXCOLLECTIONREPORTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tAXCOLLECTIONREPORT == null || tAXCOLLECTIONREPORT.IsDisposed)
            {
                this.tAXCOLLECTIONREPORT = new TAXCOLLECTIONREPORT();
                this.tAXCOLLECTIONREPORT.Owner = this;
                OpenChildForm(tAXCOLLECTIONREPORT);
                UpdateOpenFormsMenu();
            }
            else
            {
                BringFormToFront(tAXCOLLECTIONREPORT);
            }
        }

        /// <summary>
        /// Logout sets Logged to '0' on the TELRONO_LOGIN row whose User_Id equals uid, then resets
        /// the window to its sign-in state.
        /// </summary>
        private void lOGOUTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string query = "update TELRONO_LOGIN set Logged='0' where User_Id=@User_Id";
                cmd = new SqlCommand(query, con);
                cmd.Parameters.AddWithValue("@User_Id", uid);
                // Unlike Fill, ExecuteNonQuery does not open the connection itself, so con must be
                // opened here first.
                con.Open();
                cmd.ExecuteNonQuery();
                // The connection is closed straight after the update, so it is not held open while
                // forms are closed.
                con.Close();
                // The UI reset runs only after the update succeeds. If Open or ExecuteNonQuery
                // throws, control jumps to a catch block, and the forms, panels and title stay as
                // they were.
                closeAllActiveForm();
                panel2.Visible = false;
                panel1.Visible = true;
                KEYNONE();
                // Resets the window title shown before sign-in.
                this.Text = "Sutra POS(Mini Bill)-TELRONO TECH";
                // Focus goes back to txtUID so the next user id can be typed straight away.
                txtUID.Focus();
            }
            catch (SqlException ex)
            {
                // The exception text is built and then discarded, so nothing is shown to the user
                // on this path.
                ex.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                // Covers the case where Open succeeded but ExecuteNonQuery threw, so con is not
                // left open.
                con.Close();
            }
        }
    }
}
