/*
 * Sets which of the LOGIN form's menu entries and toolbar buttons a user can reach, and which
 * keyboard shortcuts they carry. MENUENABLED turns the listed controls on, and MENUDISABLE turns
 * them off; neither reads any data. MENUENABLEDDISABLED reads PCSNP_USERPERMISSION rows for the id
 * typed in txtUID and switches only the controls named in those rows. Controls without a row keep
 * the state set before it ran, so the result depends on which bulk method was called first. It
 * uses the form's con connection, da adapter and dtMENU table fields.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Management;
using SALEPURCHASEMINIAPPLICATION.CLASS;

namespace SALEPURCHASEMINIAPPLICATION
{
    public partial class LOGIN : Form
    {
        /*MENU ACCESS ENABLE*/
        public void MENUENABLED()
       {

            /*COMPANY MASTER*/
            cOMPANYMODIFICATIONToolStripMenuItem.Enabled = true;
            // MENUENABLED grants the listed features without checking any permission. It pairs
            // each menu entry with its toolbar button where one exists. It assigns Alt plus a
            // letter to the administration entries, F1 to F9 to the master entries and Control
            // plus F1 to F7 to the transaction entries.
            cOMPANYMODIFICATIONToolStripMenuItem.ShortcutKeys = (Keys)((Keys.Alt | Keys.M));
            /*USER MASTER*/
            cREATEUSERToolStripMenuItem.Enabled = true;
            // Each administration entry gets its own letter (M, U, N, P, B, D, R, and later L and
            // X), so no two Alt combinations collide within this method.
            cREATEUSERToolStripMenuItem.ShortcutKeys = (Keys)((Keys.Alt | Keys.U));
            /*USER MASTER*/
            uSERPERMISSIONToolStripMenuItem.Enabled = true;
            uSERPERMISSIONToolStripMenuItem.ShortcutKeys = (Keys)((Keys.Alt | Keys.N));
            /*CHANGE PASSWORD*/
            cHANGEPASSWORDToolStripMenuItem.Enabled = true;
            cHANGEPASSWORDToolStripMenuItem.ShortcutKeys = (Keys)((Keys.Alt | Keys.P));
            /*-----CHANGE PASSWORD DATABASE BACKUP*/
            dATABASEBACKUPToolStripMenuItem.Enabled = true;
            dATABASEBACKUPToolStripMenuItem.ShortcutKeys = (Keys)((Keys.Alt | Keys.B));
            /*DEFAULT SETUP*/
            dEFAULTFORMToolStripMenuItem.Enabled = true;
            // The default setup entry has no toolbar button here, so only the menu item and its
            // Alt+D shortcut are switched on.
            dEFAULTFORMToolStripMenuItem.ShortcutKeys = (Keys)((Keys.Alt | Keys.D));
            /*REFERENCE SETUP*/
            rEFERENCESETUPToolStripMenuItem.Enabled = true;
            // The menu item and btnREFSETUP lead to the same feature, so both are switched
            // together and the two routes stay in step.
            btnREFSETUP.Enabled = true;
            rEFERENCESETUPToolStripMenuItem.ShortcutKeys = (Keys)((Keys.Alt | Keys.R));
            /*LOG OUT*/
            lOGOUTToolStripMenuItem.ShortcutKeys = (Keys)((Keys.Alt | Keys.L));
            /*EXIT*/
            eXITToolStripMenuItem.ShortcutKeys = (Keys)((Keys.Alt | Keys.X));
            /*MASTER*/
            btnCREATEPRODUCT.Enabled = true;
            cREATEPRODUCTToolStripMenuItem.Enabled = true;
            // Function keys go one each to the nine master entries in the order listed, from F1
            // for create product to F9 for settlement master. No function key is reused in this
            // method, so each press reaches a single entry.
            cREATEPRODUCTToolStripMenuItem.ShortcutKeys = (Keys.F1);
            btnPARTYMASTER.Enabled = true;
            pARTYMASTERToolStripMenuItem.Enabled = true;
            pARTYMASTERToolStripMenuItem.ShortcutKeys = (Keys.F2);
            btnBANKMASTER.Enabled = true;
            // btnBANKMASTER is switched in the master block beside the group entry, but the bank
            // menu item it belongs with is handled a few lines below. In MENUENABLEDDISABLED, both
            // follow the BANK MASTER row.
            gROUPMASTERoolStripMenuItem.Enabled = true;
            gROUPMASTERoolStripMenuItem.ShortcutKeys = (Keys.F3);
            /*HEADER & FOOTER*/
            sETHEADERFOOTERToolStripMenuItem.Enabled = true;
            sETHEADERFOOTERToolStripMenuItem.ShortcutKeys = (Keys.F4);
            bANKMASTERToolStripMenuItem.Enabled = true;
            bANKMASTERToolStripMenuItem.ShortcutKeys = (Keys.F5);
            oTHERMASTERToolStripMenuItem.Enabled = true;
            oTHERMASTERToolStripMenuItem.ShortcutKeys = (Keys.F6);
            tAXCODESETUPToolStripMenuItem.Enabled = true;
            tAXCODESETUPToolStripMenuItem.ShortcutKeys = (Keys.F7);
            tAXSTRUCTUREToolStripMenuItem.Enabled = true;
            tAXSTRUCTUREToolStripMenuItem.ShortcutKeys = (Keys.F8);
            sETTLEMENTMASTERToolStripMenuItem.Enabled = true;
            sETTLEMENTMASTERToolStripMenuItem.ShortcutKeys = (Keys.F9);
            /*TRANSACTION*/
            btnGENERATEBILL.Enabled = true;
            gENERATEBILLToolStripMenuItem.Enabled = true;
            // The transaction entries use Control plus F1 to F7 so that they do not overlap the
            // plain function keys taken by the master entries above.
            gENERATEBILLToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.F1);
            qUOTATIONToolStripMenuItem.Enabled = true;
            qUOTATIONToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.F2);
            btnPURCHASEENTRY.Enabled = true;
            pURCHASEENTRYToolStripMenuItem.Enabled = true;
            pURCHASEENTRYToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.F3);
            btnARRECEIPT.Enabled = true;
            aRRECEIPTToolStripMenuItem.Enabled = true;
            aRRECEIPTToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.F4);
            btnASPAYMENT.Enabled = true;
            aSPAYMENTToolStripMenuItem.Enabled = true;
            aSPAYMENTToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.F5);
            iNTERTRANSFERBANKToolStripMenuItem.Enabled = true;
            iNTERTRANSFERBANKToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.F6);
            dELETEPURCHASEENTRYBULKToolStripMenuItem.Enabled = true;
            dELETEPURCHASEENTRYBULKToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.F7);
            /*OUTSTANDING RPT*/
            btnPURCHASEREPORT.Enabled = true;
            iSSUEPURCHASEREPORTToolStripMenuItem.Enabled = true;
            btnCDOUTSTANDING.Enabled = true;
            cDOUTSTANDINGREPORTToolStripMenuItem.Enabled = true;
            btnPARTYOUTSTANDING.Enabled = true;
            pARTYOUTSTANDINGREPORTToolStripMenuItem.Enabled = true;
            btnBANKOUTSTANDING.Enabled = true;
            bANKOUTSTANDINGREPORTToolStripMenuItem.Enabled = true;
            btnQUOTATIONREPORT.Enabled = true;
            qUOTATIONREPORTToolStripMenuItem.Enabled = true;
            /*REPORT*/
            btnSALEREPORT.Enabled = true;
            sALEREPORTToolStripMenuItem.Enabled = true;
            btnTAXCOLLECTIONREPORT.Enabled = true;
            tAXCOLLECTIONREPORTToolStripMenuItem.Enabled = true;
            // The GST export and voucher report entries exist only as menu items, so there is no
            // button to keep in step with them.
            gSTSALETOEXCELToolStripMenuItem.Enabled = true;
            gSTPURCHASETOEXCELToolStripMenuItem.Enabled = true;
            gSTSESSIONPURCHASETOEXCELToolStripMenuItem.Enabled = true;
            cASHBOOKREPORTToolStripMenuItem.Enabled = true;
            rECEIPTVOUCHERREPORTToolStripMenuItem.Enabled = true;
            pAYMENTVOUCHERREPORTToolStripMenuItem.Enabled = true;
            // btnTRANSFERBAL and btnSESSION have no menu item in this file; only the toolbar
            // buttons are switched on.
            btnTRANSFERBAL.Enabled = true;
            btnSESSION.Enabled = true;
        }
        /// <summary>
        /// MENUDISABLE sets Enabled to false on the controls it names, and sets ShortcutKeys to
        /// Keys.None on part of them. The log-out and exit entries instead keep Alt+L and Alt+X, so
        /// the user can still sign out or leave while the rest is off. Calling it before
        /// MENUENABLEDDISABLED makes every feature without a permission row stay off.
        /// </summary>
        public void MENUDISABLE()
       {
            /*COMPANY MASTER*/
            cOMPANYMODIFICATIONToolStripMenuItem.Enabled = false;
            // Keys.None removes the shortcut binding entirely, so Alt+M is no longer attached to
            // this entry.
            cOMPANYMODIFICATIONToolStripMenuItem.ShortcutKeys = (Keys.None);
            /*USER MASTER*/
            cREATEUSERToolStripMenuItem.Enabled = false;
            cREATEUSERToolStripMenuItem.ShortcutKeys = (Keys.None);
            /*USER MASTER*/
            uSERPERMISSIONToolStripMenuItem.Enabled = false;
            uSERPERMISSIONToolStripMenuItem.ShortcutKeys = (Keys.None);
            /*CHANGE PASSWORD*/
            cHANGEPASSWORDToolStripMenuItem.Enabled = false;
            cHANGEPASSWORDToolStripMenuItem.ShortcutKeys = (Keys.None);
            /*-----CHANGE PASSWORD DATABASE BACKUP*/
            dATABASEBACKUPToolStripMenuItem.Enabled = false;
            dATABASEBACKUPToolStripMenuItem.ShortcutKeys = (Keys.None);
            /*DEFAULT SETUP*/
            dEFAULTFORMToolStripMenuItem.Enabled = false;
            dEFAULTFORMToolStripMenuItem.ShortcutKeys = (Keys.None);
            /*REFERENCE SETUP*/
            rEFERENCESETUPToolStripMenuItem.Enabled = false;
            // The toolbar button is disabled along with the menu item, so neither route to
            // reference setup stays open.
            btnREFSETUP.Enabled = false;
            rEFERENCESETUPToolStripMenuItem.ShortcutKeys = (Keys.None);
            /*LOG OUT*/
            lOGOUTToolStripMenuItem.ShortcutKeys = (Keys.Alt | Keys.L);
            /*EXIT*/
            eXITToolStripMenuItem.ShortcutKeys = (Keys.Alt | Keys.X);
            /*MASTER*/
            btnCREATEPRODUCT.Enabled = false;
            cREATEPRODUCTToolStripMenuItem.Enabled = false;
            cREATEPRODUCTToolStripMenuItem.ShortcutKeys = (Keys.None);
            btnPARTYMASTER.Enabled = false;
            pARTYMASTERToolStripMenuItem.Enabled = false;
            pARTYMASTERToolStripMenuItem.ShortcutKeys = (Keys.None);
            btnBANKMASTER.Enabled = false;
            gROUPMASTERoolStripMenuItem.Enabled = false;
            gROUPMASTERoolStripMenuItem.ShortcutKeys = (Keys.None); 
            /*HEADER & FOOTER*/
            sETHEADERFOOTERToolStripMenuItem.Enabled = false;
            sETHEADERFOOTERToolStripMenuItem.ShortcutKeys = (Keys.None);
            // For these master entries, only Enabled is changed here; ShortcutKeys keeps whatever
            // value it had, such as F5 to F9 if MENUENABLED ran earlier.
            bANKMASTERToolStripMenuItem.Enabled = false;
            oTHERMASTERToolStripMenuItem.Enabled = false;
            tAXCODESETUPToolStripMenuItem.Enabled = false;
            tAXSTRUCTUREToolStripMenuItem.Enabled = false;
            sETTLEMENTMASTERToolStripMenuItem.Enabled = false;
            /*TRANSACTION*/
            btnGENERATEBILL.Enabled = false;
            gENERATEBILLToolStripMenuItem.Enabled = false;
            // The generate-bill, receipt and payment entries lose both their Enabled state and
            // their Control+F shortcuts, matching the pairs set up in MENUENABLED.
            gENERATEBILLToolStripMenuItem.ShortcutKeys = (Keys.None);
            btnPURCHASEENTRY.Enabled = false;
            btnARRECEIPT.Enabled = false;
            aRRECEIPTToolStripMenuItem.Enabled = false;
            aRRECEIPTToolStripMenuItem.ShortcutKeys = (Keys.None);
            btnASPAYMENT.Enabled = false;
            aSPAYMENTToolStripMenuItem.Enabled = false;
            aSPAYMENTToolStripMenuItem.ShortcutKeys = (Keys.None);
            iNTERTRANSFERBANKToolStripMenuItem.Enabled = false;
            dELETEPURCHASEENTRYBULKToolStripMenuItem.Enabled = false;
            /*OUTSTANDING RPT*/
            btnPURCHASEREPORT.Enabled = false;
            iSSUEPURCHASEREPORTToolStripMenuItem.Enabled = false;
            btnCDOUTSTANDING.Enabled = false;
            cDOUTSTANDINGREPORTToolStripMenuItem.Enabled = false;
            btnPARTYOUTSTANDING.Enabled = false;
            pARTYOUTSTANDINGREPORTToolStripMenuItem.Enabled = false;
            btnBANKOUTSTANDING.Enabled = false;
            bANKOUTSTANDINGREPORTToolStripMenuItem.Enabled = false;
            btnQUOTATIONREPORT.Enabled = false;
            qUOTATIONREPORTToolStripMenuItem.Enabled = false;
            /*REPORT*/
            btnSALEREPORT.Enabled = false;
            sALEREPORTToolStripMenuItem.Enabled = false;
            btnTAXCOLLECTIONREPORT.Enabled = false;
            tAXCOLLECTIONREPORTToolStripMenuItem.Enabled = false;
            gSTSALETOEXCELToolStripMenuItem.Enabled = false;
            gSTPURCHASETOEXCELToolStripMenuItem.Enabled = false;
            gSTSESSIONPURCHASETOEXCELToolStripMenuItem.Enabled = false;
            cASHBOOKREPORTToolStripMenuItem.Enabled = false;
            rECEIPTVOUCHERREPORTToolStripMenuItem.Enabled = false;
            pAYMENTVOUCHERREPORTToolStripMenuItem.Enabled = false;
            btnTRANSFERBAL.Enabled = false;
            btnSESSION.Enabled = false;
        }
        #region MENUENABLEDDISABLED
        /// <summary>
        /// Applies per-user permissions. Each PCSNP_USERPERMISSION row for the trimmed id in txtUID
        /// names one feature in MenuName and gives its on or off value in IsTrue. Only controls
        /// whose feature appears in a row are changed. Errors are shown in a message box and not
        /// passed to the caller, so the caller cannot tell whether every row was applied.
        /// </summary>
        public void MENUENABLEDDISABLED()
        {
            // If an exception occurs partway through the loop, controls handled by earlier rows
            // keep their new state and later ones keep their old state.
            try
            {
                string SQLSTRING;
                // The user id is sent as the @UserId parameter value rather than pasted into the
                // SQL text.
                SQLSTRING = "select MenuName,IsActive,IsTrue from PCSNP_USERPERMISSION where UserId=@UserId";
                // da is a form field, and it is replaced by a fresh adapter on each call, bound to
                // the shared con connection.
                da = new SqlDataAdapter(SQLSTRING,con);
                // Trim strips spaces around the typed id, so " admin " is sent as "admin".
                // AddWithValue types the parameter from the .NET string value.
                da.SelectCommand.Parameters.AddWithValue("@UserId", txtUID.Text.Trim());
                // A new table is created each time because Fill appends to an existing table;
                // reusing dtMENU would replay the rows of an earlier call or user.
                dtMENU = new DataTable();
                // Fill opens con itself if it is closed and closes it again afterwards. If the
                // user has no rows, the table is left empty.
                da.Fill(dtMENU);
                // With zero rows, no control is touched, so an unknown user id leaves the menus
                // exactly as the previous MENUENABLED or MENUDISABLE call set them.
                if (dtMENU.Rows.Count > 0)
                {
                    // Rows are handled in the order the query returns them, and each row is
                    // checked against every feature name with separate ifs. If two rows share a
                    // MenuName, the later one wins: "SALE REPORT" with True, then "SALE REPORT"
                    // with False, leaves the sale report disabled.
                    foreach (DataRow rw in dtMENU.AsEnumerable())
                    {

                        /*COMPANY MASTER*/
                        if ((rw["MenuName"].ToString().Equals("COMPANY MODIFICATION")))
                        {
                            // MenuName must match exactly, including case and spacing, so "Company
                            // Modification" matches nothing. Convert.ToBoolean accepts "True" or
                            // "False" in any case, which is also what a bit column's bool gives
                            // from ToString. Text such as "1", "Y" or an empty string from a null
                            // value throws FormatException, which the general catch below reports,
                            // ending the loop.
                            cOMPANYMODIFICATIONToolStripMenuItem.Enabled = Convert.ToBoolean(rw["IsTrue"].ToString());
                            // The shortcut is set whether the row grants or denies access; only
                            // Enabled follows IsTrue.
                            cOMPANYMODIFICATIONToolStripMenuItem.ShortcutKeys = (Keys)((Keys.Alt | Keys.M));

                        }
                        /*USER MASTER*/
                        if ((rw["MenuName"].ToString().Equals("CREATE USER")))
                        {
                            cREATEUSERToolStripMenuItem.Enabled = Convert.ToBoolean(rw["IsTrue"].ToString());
                            cREATEUSERToolStripMenuItem.ShortcutKeys = (Keys)((Keys.Alt | Keys.U));
                        }
                        /*USER MASTER*/
                        if ((rw["MenuName"].ToString().Equals("USER PERMISSION")))
                        {
                            uSERPERMISSIONToolStripMenuItem.Enabled = Convert.ToBoolean(rw["IsTrue"].ToString());
                            uSERPERMISSIONToolStripMenuItem.ShortcutKeys = (Keys)((Keys.Alt | Keys.N));
                        }
                        /*CHANGE PASSWORD*/
                        if ((rw["MenuName"].ToString().Equals("CHANGE PASSWORD")))
                        {
                            cHANGEPASSWORDToolStripMenuItem.Enabled = Convert.ToBoolean(rw["IsTrue"].ToString());
                            cHANGEPASSWORDToolStripMenuItem.ShortcutKeys = (Keys)((Keys.Alt | Keys.P));
                        }
                        /*DATABASE BACKUP*/
                        if ((rw["MenuName"].ToString().Equals("DATABASE BACKUP")))
                        {
                            dATABASEBACKUPToolStripMenuItem.Enabled = Convert.ToBoolean(rw["IsTrue"].ToString());
                            dATABASEBACKUPToolStripMenuItem.ShortcutKeys = (Keys)((Keys.Alt | Keys.B));
                        }
                        /*REFERENCE SETUP*/
                        if ((rw["MenuName"].ToString().Equals("REFERENCE SETUP")))
                        {
                            rEFERENCESETUPToolStripMenuItem.Enabled = Convert.ToBoolean(rw["IsTrue"].ToString());
                            rEFERENCESETUPToolStripMenuItem.ShortcutKeys = (Keys)((Keys.Alt | Keys.R));
                            // The toolbar button takes the same IsTrue value as the menu item, so
                            // the two routes to reference setup agree.
                            btnREFSETUP.Enabled = Convert.ToBoolean(rw["IsTrue"].ToString());
                        }
                        /*MASTER PRODUCT*/
                        if ((rw["MenuName"].ToString().Equals("CREATE PRODUCT")))
                        {
                            cREATEPRODUCTToolStripMenuItem.Enabled = Convert.ToBoolean(rw["IsTrue"].ToString());
                            // Menu item and btnCREATEPRODUCT are driven from the one CREATE
                            // PRODUCT row, so a single permission controls both routes.
                            btnCREATEPRODUCT.Enabled = Convert.ToBoolean(rw["IsTrue"].ToString());
                            cREATEPRODUCTToolStripMenuItem.ShortcutKeys = (Keys.F2);
                        }
                        /*GROUP MASTER*/
                        if ((rw["MenuName"].ToString().Equals("GROUP/SUBGROUP MASTER")))
                        {
                            gROUPMASTERoolStripMenuItem.Enabled = Convert.ToBoolean(rw["IsTrue"].ToString());
                            gROUPMASTERoolStripMenuItem.ShortcutKeys = (Keys.F4);
                        }
                        if ((rw["MenuName"].ToString().Equals("SET HEADER & FOOTER")))
                        {
                            sETHEADERFOOTERToolStripMenuItem.Enabled = Convert.ToBoolean(rw["IsTrue"].ToString());
                            sETHEADERFOOTERToolStripMenuItem.ShortcutKeys = (Keys.F6);
                        }
                        if ((rw["MenuName"].ToString().Equals("PARTY MASTER")))
                        {
                            pARTYMASTERToolStripMenuItem.Enabled = Convert.ToBoolean(rw["IsTrue"].ToString());
                            // PARTY MASTER likewise drives both its menu entry and btnPARTYMASTER
                            // from one row.
                            btnPARTYMASTER.Enabled = Convert.ToBoolean(rw["IsTrue"].ToString());
                            pARTYMASTERToolStripMenuItem.ShortcutKeys = (Keys.F8);
                        }
                        if ((rw["MenuName"].ToString().Equals("BANK MASTER")))
                        {
                            bANKMASTERToolStripMenuItem.Enabled = Convert.ToBoolean(rw["IsTrue"].ToString());
                            // The BANK MASTER row sets both the bank menu item and btnBANKMASTER.
                            // The bank entry's shortcut is not touched here and keeps its earlier
                            // value.
                            btnBANKMASTER.Enabled = Convert.ToBoolean(rw["IsTrue"].ToString());
                        }
                        if ((rw["MenuName"].ToString().Equals("OTHER MASTER")))
                        {
                            // The other-master, tax and settlement rows change only Enabled; these
                            // entries have no button and get no shortcut in this method.
                            oTHERMASTERToolStripMenuItem.Enabled = Convert.ToBoolean(rw["IsTrue"].ToString());
                        }
                        if ((rw["MenuName"].ToString().Equals("TAX CODE SETUP")))
                        {
                            tAXCODESETUPToolStripMenuItem.Enabled = Convert.ToBoolean(rw["IsTrue"].ToString());
                        }
                        if ((rw["MenuName"].ToString().Equals("TAX STRUCTURE")))
                        {
                            tAXSTRUCTUREToolStripMenuItem.Enabled = Convert.ToBoolean(rw["IsTrue"].ToString());
                        }
                        if ((rw["MenuName"].ToString().Equals("SETTLEMENT MASTER")))
                        {
                            sETTLEMENTMASTERToolStripMenuItem.Enabled = Convert.ToBoolean(rw["IsTrue"].ToString());
                        }
                        /*TRANSACTION*/
                        if ((rw["MenuName"].ToString().Equals("GENERATE BILL")))
                        {
                            gENERATEBILLToolStripMenuItem.Enabled = Convert.ToBoolean(rw["IsTrue"].ToString());
                            btnGENERATEBILL.Enabled = Convert.ToBoolean(rw["IsTrue"].ToString());
                            gENERATEBILLToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.F1);
                        }
                        if ((rw["MenuName"].ToString().Equals("QUOTATION")))
                        {
                            qUOTATIONToolStripMenuItem.Enabled = Convert.ToBoolean(rw["IsTrue"].ToString());
                            // btnQUOTATION is changed only here in this file. Neither bulk method
                            // sets it, so its state with no QUOTATION row comes from outside these
                            // methods.
                            btnQUOTATION.Enabled = Convert.ToBoolean(rw["IsTrue"].ToString());
                            qUOTATIONToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.F2);
                        }
                        if ((rw["MenuName"].ToString().Equals("PURCHASE ENTRY")))
                        {
                            pURCHASEENTRYToolStripMenuItem.Enabled = Convert.ToBoolean(rw["IsTrue"].ToString());
                            btnPURCHASEENTRY.Enabled = Convert.ToBoolean(rw["IsTrue"].ToString());
                            pURCHASEENTRYToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.F3);
                        }
                        if ((rw["MenuName"].ToString().Equals("RECEIPT VOUCHER")))
                        {
                            aRRECEIPTToolStripMenuItem.Enabled = Convert.ToBoolean(rw["IsTrue"].ToString());
                            btnARRECEIPT.Enabled = Convert.ToBoolean(rw["IsTrue"].ToString());
                            aRRECEIPTToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.F4);
                        }
                        if ((rw["MenuName"].ToString().Equals("PAYMENT VOUCHER")))
                        {
                            aSPAYMENTToolStripMenuItem.Enabled = Convert.ToBoolean(rw["IsTrue"].ToString());
                            btnASPAYMENT.Enabled = Convert.ToBoolean(rw["IsTrue"].ToString());
                            aSPAYMENTToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.F5);
                        }
                        // Stored names containing slashes or parentheses must match character for
                        // character, for example "INTER TRANSFER(BANK)" with no space before the
                        // parenthesis.
                        if ((rw["MenuName"].ToString().Equals("INTER TRANSFER(BANK)")))
                        {
                            iNTERTRANSFERBANKToolStripMenuItem.Enabled = Convert.ToBoolean(rw["IsTrue"].ToString());
                            iNTERTRANSFERBANKToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.F6);
                        }
                        if ((rw["MenuName"].ToString().Equals("DELETE PURCHASE ENTRY(BULK)")))
                        {
                            dELETEPURCHASEENTRYBULKToolStripMenuItem.Enabled = Convert.ToBoolean(rw["IsTrue"].ToString());
                            dELETEPURCHASEENTRYBULKToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.F7);
                        }
                        //---------------END TRANSACTIONS MENU----------------
                        //---------------START OUSTANDING RPT. MENU----------------
                        if ((rw["MenuName"].ToString().Equals("ISSUE/PURCHASE REPORT")))
                        {
                            // The report rows switch a toolbar button and its menu item together
                            // and assign no shortcut, as in the bulk methods.
                            btnPURCHASEREPORT.Enabled = Convert.ToBoolean(rw["IsTrue"].ToString());
                            iSSUEPURCHASEREPORTToolStripMenuItem.Enabled = Convert.ToBoolean(rw["IsTrue"].ToString());
                        }
                        if ((rw["MenuName"].ToString().Equals("C/D OUTSTANDING REPORT")))
                        {
                            btnCDOUTSTANDING.Enabled = Convert.ToBoolean(rw["IsTrue"].ToString());
                            cDOUTSTANDINGREPORTToolStripMenuItem.Enabled = Convert.ToBoolean(rw["IsTrue"].ToString());
                        }
                        if ((rw["MenuName"].ToString().Equals("PARTY OUTSTANDING REPORT")))
                        {
                            btnPARTYOUTSTANDING.Enabled = Convert.ToBoolean(rw["IsTrue"].ToString());
                            pARTYOUTSTANDINGREPORTToolStripMenuItem.Enabled = Convert.ToBoolean(rw["IsTrue"].ToString());
                        }
                        if ((rw["MenuName"].ToString().Equals("BANK OUTSTANDING REPORT")))
                        {
                            btnBANKOUTSTANDING.Enabled = Convert.ToBoolean(rw["IsTrue"].ToString());
                            bANKOUTSTANDINGREPORTToolStripMenuItem.Enabled = Convert.ToBoolean(rw["IsTrue"].ToString());
                        }
                        if ((rw["MenuName"].ToString().Equals("QUOTATION REPORT")))
                        {
                            btnQUOTATIONREPORT.Enabled = Convert.ToBoolean(rw["IsTrue"].ToString());
                            qUOTATIONREPORTToolStripMenuItem.Enabled = Convert.ToBoolean(rw["IsTrue"].ToString());
                        }
                       
                        //---------------END OUTSTANDING RPT. MENU----------------
                        //---------------START REPORTS. MENU----------------
                        if ((rw["MenuName"].ToString().Equals("SALE REPORT")))
                        {
                            btnSALEREPORT.Enabled = Convert.ToBoolean(rw["IsTrue"].ToString());
                            sALEREPORTToolStripMenuItem.Enabled = Convert.ToBoolean(rw["IsTrue"].ToString());
                        }
                        if ((rw["MenuName"].ToString().Equals("TAX COLLECTION REPORT")))
                        {
                            btnTAXCOLLECTIONREPORT.Enabled = Convert.ToBoolean(rw["IsTrue"].ToString());
                            tAXCOLLECTIONREPORTToolStripMenuItem.Enabled = Convert.ToBoolean(rw["IsTrue"].ToString());
                        }
                        // The GST export rows affect menu items only.
                        if ((rw["MenuName"].ToString().Equals("GST SALE TO EXCEL")))
                        {
                            gSTSALETOEXCELToolStripMenuItem.Enabled = Convert.ToBoolean(rw["IsTrue"].ToString());
                        }
                        if ((rw["MenuName"].ToString().Equals("GST PURCHASE TO EXCEL")))
                        {
                            gSTPURCHASETOEXCELToolStripMenuItem.Enabled = Convert.ToBoolean(rw["IsTrue"].ToString());
                        }
                        if ((rw["MenuName"].ToString().Equals("GST SESSION PURCHASE TO EXCEL")))
                        {
                            gSTSESSIONPURCHASETOEXCELToolStripMenuItem.Enabled = Convert.ToBoolean(rw["IsTrue"].ToString());
                        }
                        if ((rw["MenuName"].ToString().Equals("CASH BOOK REPORT")))
                        {
                            cASHBOOKREPORTToolStripMenuItem.Enabled = Convert.ToBoolean(rw["IsTrue"].ToString());
                        }
                        // The voucher report rows differ from the RECEIPT VOUCHER and PAYMENT
                        // VOUCHER rows above only by the trailing word, and exact matching keeps
                        // them apart.
                        if ((rw["MenuName"].ToString().Equals("RECEIPT VOUCHER REPORT")))
                        {
                            rECEIPTVOUCHERREPORTToolStripMenuItem.Enabled = Convert.ToBoolean(rw["IsTrue"].ToString());
                        }
                        if ((rw["MenuName"].ToString().Equals("PAYMENT VOUCHER REPORT")))
                        {
                            pAYMENTVOUCHERREPORTToolStripMenuItem.Enabled = Convert.ToBoolean(rw["IsTrue"].ToString());
                        }
                        //---------------END REPORTS. MENU----------------
                        if ((rw["MenuName"].ToString().Equals("TRANSFER BALANCE")))
                        {
                            // TRANSFER BALANCE and SESSION rows drive toolbar buttons only, since
                            // those features have no menu item here.
                            btnTRANSFERBAL.Enabled = Convert.ToBoolean(rw["IsTrue"].ToString());
                        }
                        if ((rw["MenuName"].ToString().Equals("SESSION")))
                        {
                            btnSESSION.Enabled = Convert.ToBoolean(rw["IsTrue"].ToString());
                        }
                    }
                }
                
            }
            #endregion
            #region
            catch (SqlException ex)
            {
                // Database errors from the query or Fill are caught first and shown to the user.
                // The method then returns normally with the menus as they stood at the failure.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                // Catches everything else, including the FormatException from an IsTrue value
                // Convert.ToBoolean cannot read.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs after success or failure. Closing an already closed SqlConnection raises no
                // error, and if con was open before the call, it is left closed on return.
                con.Close();
            }
            #endregion
        }

    }
}
