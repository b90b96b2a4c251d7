namespace SALEPURCHASEMINIAPPLICATION
{
    public partial class LOGIN : System.Windows.Forms.Form
    {
        public void CFMENUENABLEDDISABLED(string userid)
        {
            try
            {
                string selectData2 = "select MenuName,IsActive,IsTrue from TELRONO_USERPERMISSION where UserId=@UserId";
                da = new System.Data.SqlClient.SqlDataAdapter(selectData2, con);
                da.SelectCommand.Parameters.AddWithValue("@UserId", userid);
                dtMENU = new System.Data.DataTable();
                da.Fill(dtMENU);
                if (dtMENU.Rows.Count > 0)
                {
                    foreach (System.Data.DataRow source in System.Data.DataTableExtensions.AsEnumerable(dtMENU))
                    {
                        if (source["MenuName"].ToString().Equals("COMPANY MODIFICATION"))
                        {
                            this.cOMPANYMODIFICATIONToolStripMenuItem.Enabled = bool.Parse(source["IsTrue"].ToString());
                            cOMPANYMODIFICATIONToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys.M | System.Windows.Forms.Keys.Alt));
                        }
                        if (source["MenuName"].ToString().Equals("CREATE USER"))
                        {
                            this.cREATEUSERToolStripMenuItem.Enabled = bool.Parse(source["IsTrue"].ToString());
                            cREATEUSERToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys.U | System.Windows.Forms.Keys.Alt));
                        }
                        if (source["MenuName"].ToString().Equals("USER PERMISSION"))
                        {
                            this.uSERPERMISSIONToolStripMenuItem.Enabled = bool.Parse(source["IsTrue"].ToString());
                            this.uSERPERMISSIONToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Alt));
                        }
                        if (source["MenuName"].ToString().Equals("CHANGE PASSWORD"))
                        {
                            this.cHANGEPASSWORDToolStripMenuItem.Enabled = bool.Parse(source["IsTrue"].ToString());
                            this.cHANGEPASSWORDToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Alt));
                        }
                        if (source["MenuName"].ToString().Equals("DATABASE BACKUP"))
                        {
                            this.dATABASEBACKUPToolStripMenuItem.Enabled = bool.Parse(source["IsTrue"].ToString());
                            dATABASEBACKUPToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys.B | System.Windows.Forms.Keys.Alt));
                        }

                        if (source["MenuName"].ToString().Equals("REFERENCE SETUP"))
                        {
                            this.rEFERENCESETUPToolStripMenuItem.Enabled = bool.Parse(source["IsTrue"].ToString());
                            rEFERENCESETUPToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys.R | System.Windows.Forms.Keys.Alt));
                            btnREFSETUP.Enabled = bool.Parse(source["IsTrue"].ToString());
                        }
                        if (source["MenuName"].ToString().Equals("CREATE PRODUCT"))
                        {
                            this.cREATEPRODUCTToolStripMenuItem.Enabled = bool.Parse(source["IsTrue"].ToString());
                            this.btnCREATEPRODUCT.Enabled = bool.Parse(source["IsTrue"].ToString());
                            cREATEPRODUCTToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
                        }
                        if (source["MenuName"].ToString().Equals("PARTY MASTER"))
                        {
                            this.pARTYMASTERToolStripMenuItem.Enabled = bool.Parse(source["IsTrue"].ToString());
                            this.btnPARTYMASTER.Enabled = bool.Parse(source["IsTrue"].ToString());
                            pARTYMASTERToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F2;
                        }
                        if (source["MenuName"].ToString().Equals("GROUP/SUBGROUP MASTER"))
                        {
                            this.gROUPMASTERoolStripMenuItem.Enabled = bool.Parse(source["IsTrue"].ToString());
                            gROUPMASTERoolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys.F3));
                        }
                        if (source["MenuName"].ToString().Equals("SET HEADER & FOOTER"))
                        {
                            this.sETHEADERFOOTERToolStripMenuItem.Enabled = bool.Parse(source["IsTrue"].ToString());
                            sETHEADERFOOTERToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F4;
                        }
                        if (source["MenuName"].ToString().Equals("BANK MASTER"))
                        {
                            this.bANKMASTERToolStripMenuItem.Enabled = bool.Parse(source["IsTrue"].ToString());
                            this.btnBANKMASTER.Enabled = bool.Parse(source["IsTrue"].ToString());
                            bANKMASTERToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
                        }
                        if (source["MenuName"].ToString().Equals("OTHER MASTER"))
                        {
                            this.oTHERMASTERToolStripMenuItem.Enabled = bool.Parse(source["IsTrue"].ToString());
                            oTHERMASTERToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys.F6));
                        }
                        if (source["MenuName"].ToString().Equals("TAX CODE SETUP"))
                        {
                            this.tAXCODESETUPToolStripMenuItem.Enabled = bool.Parse(source["IsTrue"].ToString());
                            tAXCODESETUPToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys.F7));
                        }
                        if (source["MenuName"].ToString().Equals("TAX STRUCTURE"))
                        {
                            this.tAXSTRUCTUREToolStripMenuItem.Enabled = bool.Parse(source["IsTrue"].ToString());
                            this.tAXSTRUCTUREToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys.F8));
                        }
                        if (source["MenuName"].ToString().Equals("SETTLEMENT MASTER"))
                        {
                            this.sETTLEMENTMASTERToolStripMenuItem.Enabled = bool.Parse(source["IsTrue"].ToString());
                            this.sETTLEMENTMASTERToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys.F9));
                        }
                        if (source["MenuName"].ToString().Equals("GENERATE BILL"))
                        {
                            this.gENERATEBILLToolStripMenuItem.Enabled = bool.Parse(source["IsTrue"].ToString());
                            this.btnGENERATEBILL.Enabled = bool.Parse(source["IsTrue"].ToString());
                            this.gENERATEBILLToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys.F1 | System.Windows.Forms.Keys.Control));
                        }
                        if (source["MenuName"].ToString().Equals("QUOTATION"))
                        {
                            this.qUOTATIONToolStripMenuItem.Enabled = bool.Parse(source["IsTrue"].ToString());
                            this.btnQUOTATION.Enabled = bool.Parse(source["IsTrue"].ToString());
                            qUOTATIONToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys.F2 | System.Windows.Forms.Keys.Control));
                        }
                        if (source["MenuName"].ToString().Equals("PURCHASE ENTRY"))
                        {
                            this.pURCHASEENTRYToolStripMenuItem.Enabled = bool.Parse(source["IsTrue"].ToString());
                            this.btnPURCHASEENTRY.Enabled = bool.Parse(source["IsTrue"].ToString());
                            pURCHASEENTRYToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys.F3 | System.Windows.Forms.Keys.Control));
                        }
                        if (source["MenuName"].ToString().Equals("RECEIPT VOUCHER"))
                        {
                            this.aRRECEIPTToolStripMenuItem.Enabled = bool.Parse(source["IsTrue"].ToString());
                            this.btnARRECEIPT.Enabled = bool.Parse(source["IsTrue"].ToString());
                            aRRECEIPTToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Control));
                        }
                        if (source["MenuName"].ToString().Equals("PAYMENT VOUCHER"))
                        {
                            this.aSPAYMENTToolStripMenuItem.Enabled = bool.Parse(source["IsTrue"].ToString());
                            this.btnASPAYMENT.Enabled = bool.Parse(source["IsTrue"].ToString());
                            aSPAYMENTToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys.F5 | System.Windows.Forms.Keys.Control));
                        }
                        if (source["MenuName"].ToString().Equals("INTER TRANSFER(BANK)"))
                        {
                            this.iNTERTRANSFERBANKToolStripMenuItem.Enabled = bool.Parse(source["IsTrue"].ToString());
                            iNTERTRANSFERBANKToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys.F6 | System.Windows.Forms.Keys.Control));
                        }
                        if (source["MenuName"].ToString().Equals("DELETE PURCHASE ENTRY(BULK)"))
                        {
                            this.dELETEPURCHASEENTRYBULKToolStripMenuItem.Enabled = bool.Parse(source["IsTrue"].ToString());
                            dELETEPURCHASEENTRYBULKToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys.F7 | System.Windows.Forms.Keys.Control));
                        }
                        if (source["MenuName"].ToString().Equals("ISSUE/PURCHASE REPORT"))
                        {
                            this.btnPURCHASEREPORT.Enabled = bool.Parse(source["IsTrue"].ToString());
                            this.iSSUEPURCHASEREPORTToolStripMenuItem.Enabled = bool.Parse(source["IsTrue"].ToString());
                        }
                        if (source["MenuName"].ToString().Equals("C/D OUTSTANDING REPORT"))
                        {
                            this.btnCDOUTSTANDING.Enabled = bool.Parse(source["IsTrue"].ToString());
                            this.cDOUTSTANDINGREPORTToolStripMenuItem.Enabled = bool.Parse(source["IsTrue"].ToString());
                        }
                        if (source["MenuName"].ToString().Equals("PARTY OUTSTANDING REPORT"))
                        {
                            this.btnPARTYOUTSTANDING.Enabled = bool.Parse(source["IsTrue"].ToString());
                            this.pARTYOUTSTANDINGREPORTToolStripMenuItem.Enabled = bool.Parse(source["IsTrue"].ToString());
                        }
                        if (source["MenuName"].ToString().Equals("BANK OUTSTANDING REPORT"))
                        {
                            this.btnBANKOUTSTANDING.Enabled = bool.Parse(source["IsTrue"].ToString());
                            this.bANKOUTSTANDINGREPORTToolStripMenuItem.Enabled = bool.Parse(source["IsTrue"].ToString());
                        }
                        if (source["MenuName"].ToString().Equals("QUOTATION REPORT"))
                        {
                            this.btnQUOTATIONREPORT.Enabled = bool.Parse(source["IsTrue"].ToString());
                            this.qUOTATIONREPORTToolStripMenuItem.Enabled = bool.Parse(source["IsTrue"].ToString());
                        }
                        if (source["MenuName"].ToString().Equals("SALE REPORT"))
                        {
                            this.btnSALEREPORT.Enabled = bool.Parse(source["IsTrue"].ToString());
                            this.sALEREPORTToolStripMenuItem.Enabled = bool.Parse(source["IsTrue"].ToString());
                        }
                        if (source["MenuName"].ToString().Equals("TAX COLLECTION REPORT"))
                        {
                            this.btnTAXCOLLECTIONREPORT.Enabled = bool.Parse(source["IsTrue"].ToString());
                            this.tAXCOLLECTIONREPORTToolStripMenuItem.Enabled = bool.Parse(source["IsTrue"].ToString());
                        }
                        if (source["MenuName"].ToString().Equals("GST SALE TO EXCEL"))
                        {
                            this.gSTSALETOEXCELToolStripMenuItem.Enabled = bool.Parse(source["IsTrue"].ToString());
                        }
                        if (source["MenuName"].ToString().Equals("GST PURCHASE TO EXCEL"))
                        {
                            this.gSTPURCHASETOEXCELToolStripMenuItem.Enabled = bool.Parse(source["IsTrue"].ToString());
                        }
                        if (source["MenuName"].ToString().Equals("CASH BOOK REPORT"))
                        {
                            this.cASHBOOKREPORTToolStripMenuItem.Enabled = bool.Parse(source["IsTrue"].ToString());
                        }
                        if (source["MenuName"].ToString().Equals("TRANSFER BALANCE"))
                        {
                            this.btnTRANSFERBAL.Enabled = bool.Parse(source["IsTrue"].ToString());
                        }
                        if (source["MenuName"].ToString().Equals("SESSION"))
                        {
                            this.btnSESSION.Enabled = bool.Parse(source["IsTrue"].ToString());
                        }
                    }
                }
            }
            catch (System.Data.SqlClient.SqlException Ex)
            {
                System.Windows.Forms.MessageBox.Show(Ex.Message.ToString());
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            finally { con.Close(); }
        }
        private void btnReset_Click(object sender, System.EventArgs e)
        {
            txtUID.Text = "";
            txtPWD.Text = "";
        }
        private void LOGIN_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            if ((e.KeyCode == System.Windows.Forms.Keys.F11) && (this.Text != "Sutra POS(Mini Bill)-TELRONO TECH") && (!string.IsNullOrEmpty(uid)))
            {
                closeAllActiveForm();
                CHOOSEFIRM f = new CHOOSEFIRM();
                (new delULEVEL(f.SLVLDATA)).Invoke(gettype, uid);
                if (IsFormAlreadyOpen(typeof(CHOOSEFIRM)) == null)
                {
                    f.Owner = this;
                    f.Show();
                }
                else
                {
                    f.BringToFront();
                    f.Focus();
                }
            }
            if (e.Alt && e.KeyCode == System.Windows.Forms.Keys.L)
            {
                this.closeAllActiveForm();
                this.panel2.Visible = false;
                this.panel1.Visible = true;
                KEYNONE();
                this.Text = "Sutra POS(Mini Bill)-TELRONO TECH";
                this.txtUID.Focus();
            }
        }
        private void cOMPANYMODIFICATIONToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (this.cOMPANYMODIFICATION == null || this.cOMPANYMODIFICATION.IsDisposed)
            {
                cOMPANYMODIFICATION = new COMPANYMODIFICATION();
                cOMPANYMODIFICATION.Owner = this;
                this.OpenChildForm(this.cOMPANYMODIFICATION);
                UpdateOpenFormsMenu();
            }
            else
            {
                this.BringFormToFront(this.cOMPANYMODIFICATION);
            }
        }
        private void btnCONFIGURE_Click(object sender, System.EventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show("Do you want to  configure database?", "Database", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                CONFIGUREDATABASE f = new CONFIGUREDATABASE();
                if (IsFormAlreadyOpen(typeof(CONFIGUREDATABASE)) == null)
                {
                    f.Owner = this;
                    f.Show();
                }
                else
                {
                    IsFormAlreadyOpen(typeof(CONFIGUREDATABASE)).BringToFront();
                    IsFormAlreadyOpen(typeof(CONFIGUREDATABASE)).Focus();
                }
            }
            else CONFIGFEATURES();
        }
        private void CONFIGFEATURES()
        {
            try
            {
                if (CheckInternetConnection())
                {
                    string selectData2 = "select ActiveInfo,ActiveFTPInfo from AUTOENROLL where Machine_Name=@Machine_Name and Location=@Location and Firm=@Firm";
                    da = new System.Data.SqlClient.SqlDataAdapter(selectData2, con);
                    da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                    da.SelectCommand.Parameters.AddWithValue("@Location", comlocation);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new System.Data.DataSet();
                    da.Fill(ds, "AUTOENROLL");
                    if (ds.Tables["AUTOENROLL"].Rows.Count > 0)
                    {
                        lactiveinfo = CLASS.EDIActive.Decrypt(ds.Tables["AUTOENROLL"].Rows[0]["ActiveInfo"].ToString());
                        lactiveftpinfo = CLASS.EDIActive.Decrypt(ds.Tables["AUTOENROLL"].Rows[0]["ActiveFTPInfo"].ToString());
                    }
                    if (lactiveinfo == "True")
                    {
                        string selectData3 = "select AdminPwd,Office_PhoneNo,Residence_PhoneNo,PrintText from TELRONO_ADMINNO where SoftwareType=@SoftwareType and LicenseNo=@LicenseNo and Location=@Location and Firm=@Firm";
                        msda = new System.Data.SqlClient.SqlDataAdapter(selectData3, mscon);
                        msda.SelectCommand.Parameters.AddWithValue("@SoftwareType", "SP App(Mini)");
                        msda.SelectCommand.Parameters.AddWithValue("@LicenseNo", llicenseno);
                        msda.SelectCommand.Parameters.AddWithValue("@Location", comlocation);
                        msda.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        msdt = new System.Data.DataTable();
                        msda.Fill(msdt);
                        if (msdt.Rows.Count > 0)
                        {
                            foreach (System.Data.DataRow source in System.Data.DataTableExtensions.AsEnumerable(msdt))
                            {
                                string insertquery2 = "update TELRONO_ORGANIZATION set Phone_No=@Office_PhoneNo,Mobile_No=@Residence_PhoneNo,Supervisor_PWD=@Supervisor_Password,CPrintText=@CPrintText where User_Level='Admin'";
                                cmd = new System.Data.SqlClient.SqlCommand(insertquery2, con);
                                cmd.Parameters.AddWithValue("@Office_PhoneNo", source["Office_PhoneNo"].ToString());
                                cmd.Parameters.AddWithValue("@Residence_PhoneNo", source["Residence_PhoneNo"].ToString());
                                cmd.Parameters.AddWithValue("@Supervisor_Password", CLASS.EDPassword.Encrypt(source["AdminPwd"].ToString()));
                                cmd.Parameters.AddWithValue("@CPrintText", source["PrintText"].ToString());
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                                string insertquery3 = "update TELRONO_LOGIN set Password=@User_Password where Type=@User_Level and User_Id=@User_Id";
                                cmd = new System.Data.SqlClient.SqlCommand(insertquery3, con);
                                cmd.Parameters.AddWithValue("@User_Level", "Admin");
                                cmd.Parameters.AddWithValue("@User_Id", "PIHlZKfFEF0bPqV7JNtVNufaE/F4KEh6H1KrFgTxq9c=");
                                cmd.Parameters.AddWithValue("@User_Password", CLASS.EDPassword.Encrypt(source["AdminPwd"].ToString()));
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                            System.Windows.Forms.MessageBox.Show("INFO SET SUCCESSFULLY");
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("OOPS");
                        }
                    }
                }
            }
            catch (System.Data.SqlClient.SqlException Ex)
            {
                System.Windows.Forms.MessageBox.Show(Ex.Message, "No Updates Available");
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "No Updates Available");
            }
            finally
            {
                mscon.Close();
            }
        }
        private void oTHERMASTERToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (this.oTHERMASTER == null || this.oTHERMASTER.IsDisposed)
            {
                oTHERMASTER = new OTHERMASTER();
                oTHERMASTER.Owner = this;
                this.OpenChildForm(this.oTHERMASTER);
                UpdateOpenFormsMenu();
            }
            else
            {
                this.BringFormToFront(this.oTHERMASTER);
            }
        }
        private void rEFERENCESETUPToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (this.tRANSACTIONTYPE == null || this.tRANSACTIONTYPE.IsDisposed)
            {
                tRANSACTIONTYPE = new TRANSACTIONTYPE();
                tRANSACTIONTYPE.Owner = this;
                this.OpenChildForm(this.tRANSACTIONTYPE);
                UpdateOpenFormsMenu();
            }
            else
            {
                this.BringFormToFront(this.tRANSACTIONTYPE);
            }
        }
        private void btnBANKMASTER_Click(object sender, System.EventArgs e)
        {
            if (this.bANKMASTER == null || this.bANKMASTER.IsDisposed)
            {
                bANKMASTER = new BANKMASTER();
                (new delPASSCP(this.bANKMASTER.DATA)).Invoke(uid, pwd, this.gettype);
                bANKMASTER.Owner = this;
                this.OpenChildForm(this.bANKMASTER);
                UpdateOpenFormsMenu();
            }
            else
            {
                this.BringFormToFront(this.bANKMASTER);
            }
        }
        private void bANKMASTERToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (this.bANKMASTER == null || this.bANKMASTER.IsDisposed)
            {
                bANKMASTER = new BANKMASTER();
                (new delPASSCP(this.bANKMASTER.DATA)).Invoke(uid, pwd, this.gettype);
                bANKMASTER.Owner = this;
                this.OpenChildForm(this.bANKMASTER);
                UpdateOpenFormsMenu();
            }
            else
            {
                this.BringFormToFront(this.bANKMASTER);
            }
        }
        private void btnBANKOUTSTANDING_Click(object sender, System.EventArgs e)
        {
            if (this.bANKOUTSTANDINGFORM == null || this.bANKOUTSTANDINGFORM.IsDisposed)
            {
                bANKOUTSTANDINGFORM = new BANKOUTSTANDINGFORM();
                this.bANKOUTSTANDINGFORM.Owner = this;
                this.OpenChildForm(this.bANKOUTSTANDINGFORM);
                UpdateOpenFormsMenu();
            }
            else
            {
                this.BringFormToFront(this.bANKOUTSTANDINGFORM);
            }
        }
        private void btnCREATEPRODUCT_Click(object sender, System.EventArgs e)
        {
            if (this.pARTICULARMASTER == null || this.pARTICULARMASTER.IsDisposed)
            {
                pARTICULARMASTER = new PARTICULARMASTER();
                this.pARTICULARMASTER.Owner = this;
                this.OpenChildForm(this.pARTICULARMASTER);
                UpdateOpenFormsMenu();
            }
            else
            {
                this.BringFormToFront(this.pARTICULARMASTER);
            }
        }
        private void cHANGEPASSWORDToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (this.cHANGEPASSWORD == null || this.cHANGEPASSWORD.IsDisposed)
            {
                cHANGEPASSWORD = new CHANGEPASSWORD();
                (new delPASSCP(cHANGEPASSWORD.DATA)).Invoke(uid, pwd, this.gettype);
                this.cHANGEPASSWORD.Owner = this;
                this.OpenChildForm(this.cHANGEPASSWORD);
                UpdateOpenFormsMenu();
            }
            else
            {
                this.BringFormToFront(this.cHANGEPASSWORD);
            }
        }
        private void btnPURCHASEENTRY_Click(object sender, System.EventArgs e)
        {
            if (this.pURCHASEENTRY == null || this.pURCHASEENTRY.IsDisposed)
            {
                pURCHASEENTRY = new PURCHASEENTRY();
                this.pURCHASEENTRY.Owner = this;
                this.OpenChildForm(this.pURCHASEENTRY);
                UpdateOpenFormsMenu();
            }
            else
            {
                this.BringFormToFront(this.pURCHASEENTRY);
            }
        }
        private void pURCHASEREPORTToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (this.pURCHASEREPORT == null || this.pURCHASEREPORT.IsDisposed)
            {
                pURCHASEREPORT = new PURCHASEREPORT();
                this.pURCHASEREPORT.Owner = this;
                this.OpenChildForm(this.pURCHASEREPORT);
                UpdateOpenFormsMenu();
            }
            else
            {
                this.BringFormToFront(this.pURCHASEREPORT);
            }
        }
        private void btnPURCHASEREPORT_Click(object sender, System.EventArgs e)
        {
            if (this.pURCHASEREPORT == null || this.pURCHASEREPORT.IsDisposed)
            {
                pURCHASEREPORT = new PURCHASEREPORT();
                this.pURCHASEREPORT.Owner = this;
                this.OpenChildForm(this.pURCHASEREPORT);
                UpdateOpenFormsMenu();
            }
            else
            {
                this.BringFormToFront(this.pURCHASEREPORT);
            }
        }
        private void cREATEUSERToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (this.cREATEUSER == null || this.cREATEUSER.IsDisposed)
            {
                cREATEUSER = new CREATEUSER();
                this.cREATEUSER.Owner = this;
                this.OpenChildForm(this.cREATEUSER);
                UpdateOpenFormsMenu();
            }
            else
            {
                this.BringFormToFront(this.cREATEUSER);
            }
        }
        private void btnTRANSFERBAL_Click(object sender, System.EventArgs e)
        {
            if (this.tRANSFEROPNBALANCE == null || this.tRANSFEROPNBALANCE.IsDisposed)
            {
                tRANSFEROPNBALANCE = new TRANSFEROPNBALANCE();
                (new delPASSCP(tRANSFEROPNBALANCE.DATA)).Invoke(uid, pwd, this.gettype);
                this.tRANSFEROPNBALANCE.Owner = this;
                this.OpenChildForm(this.tRANSFEROPNBALANCE);
                UpdateOpenFormsMenu();
            }
            else
            {
                this.BringFormToFront(this.tRANSFEROPNBALANCE);
            }
        }
        private void iSSUEPURCHASEREPORTToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (this.pARTYPRODUCTPURCHASEREPORT == null || this.pARTYPRODUCTPURCHASEREPORT.IsDisposed)
            {
                pARTYPRODUCTPURCHASEREPORT = new PARTYPRODUCTPURCHASEREPORT();
                this.pARTYPRODUCTPURCHASEREPORT.Owner = this;
                this.OpenChildForm(this.pARTYPRODUCTPURCHASEREPORT);
                UpdateOpenFormsMenu();
            }
            else
            {
                this.BringFormToFront(this.pARTYPRODUCTPURCHASEREPORT);
            }
        }
        private void bANKOUTSTANDINGREPORTToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (this.bANKOUTSTANDINGFORM == null || this.bANKOUTSTANDINGFORM.IsDisposed)
            {
                bANKOUTSTANDINGFORM = new BANKOUTSTANDINGFORM();
                this.bANKOUTSTANDINGFORM.Owner = this;
                this.OpenChildForm(this.bANKOUTSTANDINGFORM);
                UpdateOpenFormsMenu();
            }
            else
            {
                this.BringFormToFront(this.bANKOUTSTANDINGFORM);
            }
        }
        private void cREATEPRODUCTToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (this.pARTICULARMASTER == null || this.pARTICULARMASTER.IsDisposed)
            {
                pARTICULARMASTER = new PARTICULARMASTER();
                this.pARTICULARMASTER.Owner = this;
                this.OpenChildForm(this.pARTICULARMASTER);
                UpdateOpenFormsMenu();
            }
            else
            {
                this.BringFormToFront(this.pARTICULARMASTER);
            }
        }

        private void pURCHASEENTRYToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (this.pURCHASEENTRY == null || this.pURCHASEENTRY.IsDisposed)
            {
                pURCHASEENTRY = new PURCHASEENTRY();
                this.pURCHASEENTRY.Owner = this;
                this.OpenChildForm(this.pURCHASEENTRY);
                UpdateOpenFormsMenu();
            }
            else
            {
                this.BringFormToFront(this.pURCHASEENTRY);
            }
        }
        private void dELETEDATAToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            DELETEDATA f = new DELETEDATA();
            if (IsFormAlreadyOpen(typeof(DELETEDATA)) == null)
            {
                f.Owner = this;
                f.Show();
            }
            else
            {
                IsFormAlreadyOpen(typeof(DELETEDATA)).BringToFront();
                IsFormAlreadyOpen(typeof(DELETEDATA)).Focus();
            }
        }
        private void iNTERTRANSFERBANKToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (this.bANKINTERTRANSFER == null || this.bANKINTERTRANSFER.IsDisposed)
            {
                bANKINTERTRANSFER = new BANKINTERTRANSFER();
                this.bANKINTERTRANSFER.Owner = this;
                this.OpenChildForm(this.bANKINTERTRANSFER);
                UpdateOpenFormsMenu();
            }
            else
            {
                this.BringFormToFront(this.bANKINTERTRANSFER);
            }
        }


        private void btnPARTYOUTSTANDING_Click(object sender, System.EventArgs e)
        {
            if (this.pARTYOUTSTANDINGFORM == null || this.pARTYOUTSTANDINGFORM.IsDisposed)
            {
                pARTYOUTSTANDINGFORM = new PARTYOUTSTANDINGFORM();
                this.pARTYOUTSTANDINGFORM.Owner = this;
                this.OpenChildForm(this.pARTYOUTSTANDINGFORM);
                UpdateOpenFormsMenu();
            }
            else
            {
                this.BringFormToFront(this.pARTYOUTSTANDINGFORM);
            }

        }
        private void pARTYOUTSTANDINGREPORTToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (this.pARTYOUTSTANDINGFORM == null || this.pARTYOUTSTANDINGFORM.IsDisposed)
            {
                pARTYOUTSTANDINGFORM = new PARTYOUTSTANDINGFORM();
                this.pARTYOUTSTANDINGFORM.Owner = this;
                this.OpenChildForm(this.pARTYOUTSTANDINGFORM);
                UpdateOpenFormsMenu();
            }
            else
            {
                this.BringFormToFront(this.pARTYOUTSTANDINGFORM);
            }
        }

        private void cASHBOOKREPORTToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (this.cASHBOOKREPORT == null || this.cASHBOOKREPORT.IsDisposed)
            {
                cASHBOOKREPORT = new CASHBOOKREPORT();
                cASHBOOKREPORT.Owner = this;
                this.OpenChildForm(this.cASHBOOKREPORT);
                UpdateOpenFormsMenu();
            }
            else
            {
                this.BringFormToFront(this.cASHBOOKREPORT);
            }
        }
        private void dATABASEBACKUPToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (this.dATABASEBACKUP == null || this.dATABASEBACKUP.IsDisposed)
            {
                dATABASEBACKUP = new DATABASEBACKUP();
                this.dATABASEBACKUP.Owner = this;
                this.OpenChildForm(this.dATABASEBACKUP);
                UpdateOpenFormsMenu();
            }
            else
            {
                this.BringFormToFront(this.dATABASEBACKUP);
            }
        }
        private void gSTSALETOEXCELToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (this.gSTSALETOEXCEL == null || this.gSTSALETOEXCEL.IsDisposed)
            {
                gSTSALETOEXCEL = new GSTSALETOEXCEL();
                this.gSTSALETOEXCEL.Owner = this;
                this.OpenChildForm(this.gSTSALETOEXCEL);
                UpdateOpenFormsMenu();
            }
            else
            {
                this.BringFormToFront(this.gSTSALETOEXCEL);
            }
        }
    }
}
