/*
 * Runs the login screen for a desktop sale and purchase application. On load it reads the
 * organization, this machine's licence enrolment and the session list from the local database.
 * When the internet is reachable, it also refreshes the enrolment from an online licence database.
 * On login it checks the system date format, finds the user by plain or encrypted id and compares
 * the decrypted password. It then branches on the user type to mark the user logged in, deactivate
 * logins or enrolments whose expiry has passed, and swap the login panel for the menu panel.
 * Fields set by LOGIN_Load (firm, comlocation, mname, lexpdate, lactiveadminlicf, voicename,
 * showorderlist) are read by btnLogin_Click, so the load handler must have run first.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SALEPURCHASEMINIAPPLICATION.CLASS;
using System.Speech.Synthesis;
using System.Net;
using System.Management;
using Microsoft.Win32;

namespace SALEPURCHASEMINIAPPLICATION
{
    public partial class LOGIN : Form
    {
        /// <summary>
        /// con reaches the local application database and oconn the database named by the
        /// ONLINELICENSE connection string. Each is opened just before a single command and closed
        /// right after it.
        /// </summary>
        SqlConnection con, oconn, mscon;
        SqlCommand cmd, gcmd;
        /// <summary>
        /// The adapters and datasets are reassigned by every query in LOGIN_Load, ENROLLREAD,
        /// UACTIVE and the login click. Their contents are meaningful only right after the fill
        /// that set them.
        /// </summary>
        SqlDataAdapter da, msda, daOUID;
        DataSet ds, dsOLICENSE, dsOUID, dsDEFFORM;
        DataTable dtMENU, msdt;
        SpeechSynthesizer speaker;
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// cdf holds today's date formatted as dd/MM/yyyy and is the reference date that every
        /// expiry comparison in the login click parses against.
        /// </summary>
        string uid, pwd, getpwd, getuname, getstatus, gettype, typlogg, organization, cdf, exdate, defformname, applicationval;
        /// <summary>
        /// llicenseno, enrolllic, lexpdate and lactiveadminlicf are filled by ENROLLREAD, and
        /// lactive by UACTIVE. Wherever machineuid is empty, enrolllic is used as the machine id in
        /// the licence queries.
        /// </summary>
        string lactive, lactiveinfo, lactiveftpinfo, lexpdate, lactiveadminlicf, llicenseno, machineuid, enrolllic;
        /// <summary>
        /// firm and comlocation come from the organization row, and mname from the machine name.
        /// voicename is the first installed voice, and showorderlist and orderformat are read from
        /// the INI file during load.
        /// </summary>
        string firm, comlocation, mname, voicename, showorderlist, orderformat;

        ADDFORM aDDFORM; BANKINTERTRANSFER bANKINTERTRANSFER; BANKMASTER bANKMASTER; BANKOUTSTANDINGFORM bANKOUTSTANDINGFORM;
        CASHBOOKREPORT cASHBOOKREPORT; CHANGEPASSWORD cHANGEPASSWORD; COMPANYMODIFICATION cOMPANYMODIFICATION;
        CREATEALTERQUERY cREATEALTERQUERY; CREATEDELETESESSION cREATEDELETESESSION; CREATEGROUP cREATEGROUP; CREATEUSER cREATEUSER;
        DATABASEBACKUP dATABASEBACKUP; DEBTORCREDITOROUTSTANDINGFORM dEBTORCREDITOROUTSTANDINGFORM; DEFAULTFORM dEFAULTFORM;
        DELETERPURCHASEENTRYBULK dELETERPURCHASEENTRYBULK; GSTPURCHASETOEXCELONE gSTPURCHASETOEXCELONE;
        GSTPURCHASETOEXCELTWO gSTPURCHASETOEXCELTWO; GSTSALETOEXCEL gSTSALETOEXCEL; GSTSESSIONPURCHASETOEXCEL gSTSESSIONPURCHASETOEXCEL;
        ORDERENTRY oRDERENTRY; ORDERREPORT oRDERREPORT; OTHERMASTER oTHERMASTER; PARTICULARMASTER pARTICULARMASTER;
        PARTYMASTER pARTYMASTER; PARTYOUTSTANDINGFORM pARTYOUTSTANDINGFORM; PARTYPRODUCTPURCHASEREPORT pARTYPRODUCTPURCHASEREPORT;
        PAYMENTVOUCHERONE pAYMENTVOUCHERONE; PAYMENTVOUCHERTWO pAYMENTVOUCHERTWO; PAYMENTVOUCHERREPORT pAYMENTVOUCHERREPORT;
        PreTransactionType preTransactionType; PURCHASEENTRY pURCHASEENTRY; PURCHASEREPORT pURCHASEREPORT; QUOTATIONENTRY qUOTATIONENTRY;
        QUOTATIONREPORT qUOTATIONREPORT; RECEIPTVOUCHERONE rECEIPTVOUCHERONE; RECEIPTVOUCHERTWO rECEIPTVOUCHERTWO;
        RECEIPTVOUCHERREPORT rECEIPTVOUCHERREPORT; SALEENTRY sALEENTRY; SALEREPORT sALEREPORT; SETHEADERFOOTER sETHEADERFOOTER;
        SETTLEMENTMODEMASTER sETTLEMENTMODEMASTER; TAXCODESETUP tAXCODESETUP; TAXCOLLECTIONREPORT tAXCOLLECTIONREPORT;
        TAXSTRUCTURE tAXSTRUCTURE; TRANSACTIONTYPE tRANSACTIONTYPE; TRANSFEROPNBALANCE tRANSFEROPNBALANCE; USERPERMISSION uSERPERMISSION;

        //hands the logged in user's data to a child form
        public delegate void delPASSCP(string uid, string pwd, string type);
        //hands the user level and id to CHOOSEFIRM
        public delegate void delULEVEL(string ulevel, string uid);

        /// <summary>
        /// Imports the Win32 SetForegroundWindow function under another name so the managed wrapper
        /// below can keep the original name.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        private static extern bool NativeSetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// Returns the native call's result when user32 is available. Otherwise it returns true
        /// only if the handle belongs to a Form in this process, because Control.FromHandle gives
        /// null for any other handle.
        /// </summary>
        private static bool SetForegroundWindow(IntPtr hWnd)
        {
            try
            {
                return NativeSetForegroundWindow(hWnd);
            }
            catch (DllNotFoundException) { }
            catch (EntryPointNotFoundException) { }
            // Mono has no user32: the form is activated through WinForms instead
            Form f = Control.FromHandle(hWnd) as Form;
            if (f != null) f.Activate();
            return f != null;
        }

        /// <summary>
        /// dlac.CreateConnection must run before dlac.SqlCon is read, because con copies its
        /// connection string. The three connections are only built here and none is opened.
        /// </summary>
        public LOGIN()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            // Both named connection strings must exist in the configuration file. A missing name
            // makes the indexer return null, so reading ConnectionString throws and the form
            // cannot be constructed.
            oconn = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["ONLINELICENSE"].ConnectionString);
            mscon = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["ADMINLICENSE"].ConnectionString);
            speaker = new SpeechSynthesizer();
            InitializeComponent();
        }

        //on form load
        private void LOGIN_Load(object sender, EventArgs e)
        {
            try
            {
                // The machine name is the key that ties this computer to its row in AUTOENROLL and
                // in the online LICENSE_ACTIVE table.
                mname = Environment.MachineName;
                // Only the first organization row with User_Level 'T' is used. If there is none,
                // firm and comlocation stay unset for every later query.
                string Oorg = "select Organization_Name,Location from TELRONO_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(Oorg, con);
                ds = new DataSet();
                da.Fill(ds, "TELRONO_ORGANIZATION");
                if (ds.Tables["TELRONO_ORGANIZATION"].Rows.Count > 0)
                {
                    firm = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                    comlocation = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Location"].ToString();
                }

                // UACTIVE needs the licence no. and refreshes the enrolment row, so it is read again after it
                ENROLLREAD();
                UACTIVE();
                ENROLLREAD();

                // Sessions for the firm are listed in ascending order so the combo box shows them
                // sorted.
                string ssn = "select Session,Status from PCSNP_SESSION where Firm=@Firm order by Session";
                da = new SqlDataAdapter(ssn, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_SESSION");
                cmbSession.DataSource = ds.Tables["PCSNP_SESSION"];
                cmbSession.DisplayMember = "Session";
                // Select returns the rows whose Status is True, and FirstOrDefault takes the first
                // of them or null. IndexOf gives that row's position, or -1 for null, which leaves
                // nothing selected. For example, sessions A, B and C with only B marked True give
                // SelectedIndex 1.
                cmbSession.SelectedIndex = ds.Tables["PCSNP_SESSION"].Rows.IndexOf(ds.Tables["PCSNP_SESSION"].Select("Status='True'").FirstOrDefault());

                // Indexing the installed voices throws when none is installed. The generic catch
                // below then reports it, and the INI values and the focus on txtUID are never set.
                voicename = speaker.GetInstalledVoices()[0].VoiceInfo.Name;
                // The INI file is read from a fixed path. SHOWORDERLIST is later compared with
                // exactly "Y" to decide whether the pending order list appears after login.
                IniFile ini = new IniFile("C:\\SPMISCELLANEOUSREPORTS\\SETTING.ini");
                showorderlist = ini.IniReadValue("SP", "SHOWORDERLIST");
                orderformat = ini.IniReadValue("SP", "ORDERFORMAT");
                this.ActiveControl = txtUID;
            }
            catch (SqlException sqle)
            {
                // Errors are only shown and the form stays open. The finally block closes con on
                // every path, including one that throws while con is open.
                MessageBox.Show(sqle.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        //licence fields of this machine's enrolment; with no row they stay unset
        private void ENROLLREAD()
        {
            // Picks the enrolment row for this machine and firm. Only the first matching row is
            // used.
            string enroll = "select Enroll_No,MachineUId,ExpiryDate,ActiveAdminLicF from AUTOENROLL where Machine_Name=@Machine_Name and Firm=@Firm";
            da = new SqlDataAdapter(enroll, con);
            da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
            ds = new DataSet();
            da.Fill(ds, "AUTOENROLL");
            if (ds.Tables["AUTOENROLL"].Rows.Count > 0)
            {
                DataRow rw = ds.Tables["AUTOENROLL"].Rows[0];
                // Each column is stored encrypted with its own ED class. lexpdate is later parsed
                // with DateTime.Parse against cdf, so it is expected in the same day/month/year
                // text that UACTIVE writes.
                llicenseno = EDLicense.Decrypt(rw["Enroll_No"].ToString());
                enrolllic = EDMachineUId.Decrypt(rw["MachineUId"].ToString());
                lexpdate = EDDate.Decrypt(rw["ExpiryDate"].ToString());
                lactiveadminlicf = EDIActive.Decrypt(rw["ActiveAdminLicF"].ToString());
            }
        }

        /// <summary>
        /// Returns true when a stream from a public web page can be opened, and false on any
        /// exception. The call blocks the UI thread until the response arrives or the request
        /// fails.
        /// </summary>
        public static bool CheckInternetConnection()
        {
            try
            {
                // Both usings dispose the stream and the client before the value is returned.
                using (var client = new WebClient())
                using (client.OpenRead("http://www.google.com"))
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Does nothing when offline. When online it looks up this machine's licence row. If the
        /// row is found, it copies the licence fields into AUTOENROLL, stamps the online row with
        /// the last run, writes the expiry into the organization table and sets login statuses from
        /// the Active flag. If no row is found, it marks this enrolment inactive. Errors are shown
        /// and swallowed, so LOGIN_Load carries on to the second ENROLLREAD.
        /// </summary>
        private void UACTIVE()
        {
            try
            {
                if (CheckInternetConnection())
                {
                    string strsql = "select ExpiryDate,BegDays,TotalAmount,PayAmount,BalAmount,Active,ActiveFlash,ActiveSms,UActive,LFTLIC,Message,ActiveInfo,ActiveFTPInfo,ActiveAdminLicF,ActiveExpMsg from LICENSE_ACTIVE where Firm=@Firm and Location=@Location and MachineName=@MachineName and LicenseNo=@LicenseNo and MachineUId=@MachineUId and SoftwareType=@SoftwareType";
                    da = new SqlDataAdapter(strsql, oconn);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    da.SelectCommand.Parameters.AddWithValue("@Location", comlocation);
                    da.SelectCommand.Parameters.AddWithValue("@MachineName", mname);
                    da.SelectCommand.Parameters.AddWithValue("@LicenseNo", llicenseno);
                    // The online table is matched on the plain machine id, while the local
                    // AUTOENROLL updates below match on its encrypted form.
                    da.SelectCommand.Parameters.AddWithValue("@MachineUId", string.IsNullOrEmpty(machineuid) ? enrolllic : machineuid);
                    da.SelectCommand.Parameters.AddWithValue("@SoftwareType", "SP App(Mini)");
                    dsOLICENSE = new DataSet();
                    da.Fill(dsOLICENSE, "LICENSE_ACTIVE");
                    if (dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows.Count > 0)
                    {
                        // lactive decides the login status update at the end of this branch.
                        lactive = dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["Active"].ToString();
                        string upd = "update AUTOENROLL set ExpiryDate=@ExpiryDate,BegDays=@BegDays,Message=@Message,BalAmount=@BalAmount,Status=@Status,ActiveFlash=@ActiveFlash,ActiveSms=@ActiveSms,UActive=@UActive,LFTLIC=@LFTLIC,ActiveInfo=@ActiveInfo,ActiveFTPInfo=@ActiveFTPInfo,ActiveAdminLicF=@ActiveAdminLicF,ActiveExpMsg=@ActiveExpMsg where Machine_Name=@Machine_Name and MachineUId=@MachineUId and Enroll_No=@Enroll_No and Firm=@Firm";
                        cmd = new SqlCommand(upd, con);
                        // The online expiry is parsed with Convert.ToDateTime in the current
                        // culture, reformatted as dd/MM/yyyy and encrypted. ENROLLREAD later
                        // decrypts this same text into lexpdate.
                        cmd.Parameters.AddWithValue("@ExpiryDate", EDDate.Encrypt(Convert.ToDateTime(dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["ExpiryDate"].ToString()).ToString("dd/MM/yyyy")));
                        // Convert.ToInt32 throws on an empty or non-numeric BegDays. Nothing has
                        // been executed yet at that point, so the generic catch leaves every table
                        // unchanged.
                        cmd.Parameters.AddWithValue("@BegDays", Convert.ToInt32(dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["BegDays"].ToString()));
                        cmd.Parameters.AddWithValue("@Message", dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["Message"].ToString());
                        cmd.Parameters.AddWithValue("@BalAmount", dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["BalAmount"].ToString());
                        // Status stores the encrypted online Active value, and the flags below are
                        // encrypted the same way. Message and BalAmount are stored as plain text.
                        cmd.Parameters.AddWithValue("@Status", EDIActive.Encrypt(dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["Active"].ToString()));
                        cmd.Parameters.AddWithValue("@ActiveFlash", EDIActive.Encrypt(dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["ActiveFlash"].ToString()));
                        cmd.Parameters.AddWithValue("@ActiveSms", EDIActive.Encrypt(dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["ActiveSms"].ToString()));
                        cmd.Parameters.AddWithValue("@UActive", EDIActive.Encrypt(dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["UActive"].ToString()));
                        cmd.Parameters.AddWithValue("@LFTLIC", EDIActive.Encrypt(dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["LFTLIC"].ToString()));
                        cmd.Parameters.AddWithValue("@ActiveInfo", EDIActive.Encrypt(dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["ActiveInfo"].ToString()));
                        cmd.Parameters.AddWithValue("@ActiveFTPInfo", EDIActive.Encrypt(dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["ActiveFTPInfo"].ToString()));
                        cmd.Parameters.AddWithValue("@ActiveAdminLicF", EDIActive.Encrypt(dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["ActiveAdminLicF"].ToString()));
                        cmd.Parameters.AddWithValue("@ActiveExpMsg", EDIActive.Encrypt(dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["ActiveExpMsg"].ToString()));
                        cmd.Parameters.AddWithValue("@Machine_Name", mname);
                        // The WHERE keys are compared against stored ciphertext. The row is found
                        // only if Encrypt produces the same text for the same input that was used
                        // when the enrolment was written.
                        cmd.Parameters.AddWithValue("@MachineUId", EDMachineUId.Encrypt(string.IsNullOrEmpty(machineuid) ? enrolllic : machineuid));
                        cmd.Parameters.AddWithValue("@Enroll_No", EDLicense.Encrypt(llicenseno));
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        // Records that this licence ran the login form. MachineUId is not part of
                        // this WHERE clause, unlike the select above.
                        string osql = "update LICENSE_ACTIVE set LastRunningDate=@LastRunningDate, "
                                   + "LastAccessTime=@LastAccessTime, AccessForm=@AccessForm where SoftwareType=@SoftwareType and LicenseNo=@LicenseNo and MachineName=@MachineName and Location=@Location and Firm=@Firm";
                        gcmd = new SqlCommand(osql, oconn);
                        // The date is formatted and parsed back, which drops the time of day. The
                        // time is stored separately as 12-hour text with AM/PM.
                        gcmd.Parameters.AddWithValue("@LastRunningDate", Convert.ToDateTime((DateTime.Now).ToString("dd MMMM yyyy")));
                        gcmd.Parameters.AddWithValue("@LastAccessTime", DateTime.Now.ToString("hh:mm:ss tt"));
                        gcmd.Parameters.AddWithValue("@AccessForm", "Login");
                        gcmd.Parameters.AddWithValue("@SoftwareType", "SP App(Mini)");
                        gcmd.Parameters.AddWithValue("@LicenseNo", llicenseno);
                        gcmd.Parameters.AddWithValue("@MachineName", mname);
                        gcmd.Parameters.AddWithValue("@Location", comlocation);
                        gcmd.Parameters.AddWithValue("@Firm", firm);
                        oconn.Open();
                        gcmd.ExecuteNonQuery();
                        oconn.Close();

                        // This statement has no WHERE clause, so every row of the organization
                        // table gets the new encrypted expiry.
                        string upexd = "update TELRONO_ORGANIZATION set Expiry_Date=@Expiry_Date";
                        cmd = new SqlCommand(upexd, con);
                        cmd.Parameters.AddWithValue("@Expiry_Date", EDDate.Encrypt(Convert.ToDateTime(dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["ExpiryDate"].ToString()).ToString("dd/MM/yyyy")));
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();

                        // An active licence re-enables only the type 'T' logins. An inactive one
                        // sets every login except Admin to InActive.
                        if (lactive == "True")
                        {
                            string upall = "update TELRONO_LOGIN set Status='Active' where Type='T'";
                            cmd = new SqlCommand(upall, con);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        else
                        {
                            string upall = "update TELRONO_LOGIN set Status='InActive' where Type<>'Admin'";
                            cmd = new SqlCommand(upall, con);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                    }
                    else
                    {
                        // With no online licence row, only this machine's own enrolment is flagged
                        // inactive.
                        string upall = "update AUTOENROLL set Status=@Status where MachineUId=@MachineUId and Machine_Name=@Machine_Name and Enroll_No=@Enroll_No and Firm=@Firm";
                        cmd = new SqlCommand(upall, con);
                        cmd.Parameters.AddWithValue("@Status", EDIActive.Encrypt("False"));
                        cmd.Parameters.AddWithValue("@MachineUId", string.IsNullOrEmpty(machineuid) ? EDMachineUId.Encrypt(enrolllic) : EDMachineUId.Encrypt(machineuid));
                        cmd.Parameters.AddWithValue("@Machine_Name", mname);
                        cmd.Parameters.AddWithValue("@Enroll_No", EDLicense.Encrypt(llicenseno));
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }
                }
                // The finally block still runs after this return and closes con.
                return;
            }
            catch (SqlException ex)
            {
                // The message is shown without rethrowing, so the caller continues as if the
                // refresh had finished.
                MessageBox.Show(ex.Message.ToString());
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
                return;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Uses the voice chosen in LOGIN_Load. SpeakAsync returns at once, so the prompt plays
        /// while the form stays responsive.
        /// </summary>
        private void Play(String words)
        {
            speaker.SelectVoice(voicename);
            speaker.SpeakAsync(words);
        }
        /// <summary>
        /// Closes every open form except the one whose Name is "LOGIN".
        /// </summary>
        private void closeAllActiveForm()
        {
            // The open forms are copied into a list first. Closing a form removes it from
            // Application.OpenForms, and changing that collection inside its own foreach would
            // throw.
            List<Form> toCLose = new List<Form>();
            foreach (Form fc in Application.OpenForms)
            {
                toCLose.Add(fc);
            }
            foreach (Form f in toCLose)
            {
                if (f.Name != "LOGIN")
                {
                    f.Close();
                }
            }
        }
        /// <summary>
        /// Returns the first open form whose runtime type equals FormType exactly, so subclasses do
        /// not match, or null when none is open.
        /// </summary>
        public static Form IsFormAlreadyOpen(Type FormType)
        {
            foreach (Form f in Application.OpenForms)
            {
                if (f.GetType() == FormType)
                    return f;
            }
            return null;
        }
        /// <summary>
        /// Validates the date format and the input, finds the user and checks the password. It then
        /// applies one of three type branches: Admin, 'T' and all others. Each successful branch
        /// ends by showing panel2 with the user, machine, session and time labels filled in.
        /// </summary>
        private void btnLogin_Click(object sender, EventArgs e)
        {
            try
            {
                // The "/" in this format is the culture's date separator, so cdf differs from
                // ToShortDateString only in the order or padding of day, month and year. For
                // example, a short date pattern of M/d/yyyy turns day 5 of month 3 into 3/5/…
                // against cdf's 05/03/…, which fails the check.
                cdf = DateTime.Now.ToString("dd/MM/yyyy");
                if (DateTime.Now.ToShortDateString() != cdf)
                {
                    MessageBox.Show("You have must to Update System Date Format", "Change Date Format", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Writes dd/MM/yyyy as the current user's short date pattern and starts a
                    // restart so the new pattern takes effect. The login itself does not continue.
                    // If the registry key is missing, OpenSubKey returns null and the generic
                    // catch ends the click silently.
                    Registry.CurrentUser.OpenSubKey(@"Control Panel\International", true).SetValue("sShortDate", "dd/MM/yyyy");
                    System.Diagnostics.Process.Start("ShutDown", "/r");
                }
                else if (string.IsNullOrEmpty(txtUID.Text.Trim()))
                {
                    // Empty fields are reported by a spoken prompt rather than a dialog box.
                    Play("User ID Should not Empty");
                    txtUID.Focus();
                    return;
                }
                else if (string.IsNullOrEmpty(txtPWD.Text.Trim()))
                {
                    Play("Password Should not Empty");
                    txtPWD.Focus();
                    return;
                }
                else
                {
                    uid = txtUID.Text.Trim();
                    pwd = txtPWD.Text.Trim();
                    lbluid.Text = uid;
                    // organization is read from the same row that LOGIN_Load used for firm, so the
                    // two hold the same Organization_Name. It is used for the window title and one
                    // AUTOENROLL update.
                    string Oorg = "select Organization_Name from TELRONO_ORGANIZATION where User_Level='T'";
                    da = new SqlDataAdapter(Oorg, con);
                    ds = new DataSet();
                    da.Fill(ds);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        organization = ds.Tables[0].Rows[0]["Organization_Name"].ToString();
                    }

                    // The id is matched both as typed and in encrypted form, so a row storing
                    // either version is found. Only the first returned row is read.
                    string strsql = "select Password,User_Name,Type,Status,Logged from TELRONO_LOGIN where User_Id=@User_Id or User_Id=@UID";
                    da = new SqlDataAdapter(strsql, con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", txtUID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@UID", EDPassword.Encrypt(txtUID.Text.Trim()));
                    ds = new DataSet();
                    da.Fill(ds, "TELRONO_LOGIN");
                    if (ds.Tables["TELRONO_LOGIN"].Rows.Count > 0)
                    {
                        // The stored password is decrypted and compared with the trimmed input
                        // using ordinal, case-sensitive Equals.
                        getpwd = EDPassword.Decrypt(ds.Tables["TELRONO_LOGIN"].Rows[0]["Password"].ToString());
                        getuname = ds.Tables["TELRONO_LOGIN"].Rows[0]["User_Name"].ToString();
                        getstatus = ds.Tables["TELRONO_LOGIN"].Rows[0]["Status"].ToString();
                        gettype = ds.Tables["TELRONO_LOGIN"].Rows[0]["Type"].ToString();
                        typlogg = ds.Tables["TELRONO_LOGIN"].Rows[0]["Logged"].ToString();
                        lbluserlevel.Text = gettype;
                        // Only the exact text "Active" passes. Values such as 'Inactive' or
                        // 'InActive' lead to the spoken expiry message.
                        if (getstatus == "Active")
                        {
                            if (getpwd.Equals(txtPWD.Text.Trim()))
                            {
                                if (gettype == "Admin")
                                {
                                    // An Admin gets in only when Logged is '0' and the encrypted
                                    // id equals the fixed stored value. If either test fails, the
                                    // same "already logged in" message is shown.
                                    if (typlogg == "0" && EDPassword.Encrypt(uid).Equals("PIAiVTlZBY1lJfH7HUjSFjuvJ/L7YGa9K9CwOiKbd8p="))
                                    {
                                        // When the admin licence flag is True and the expiry is on
                                        // or before today, every login and every enrolment of the
                                        // firm is deactivated. The admin is still logged in,
                                        // because this user's status was already read above.
                                        if (lactiveadminlicf.Equals("True") && DateTime.Parse(lexpdate) <= DateTime.Parse(cdf))
                                        {
                                            string upall = "update TELRONO_LOGIN set Status='Inactive'";
                                            cmd = new SqlCommand(upall, con);
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();

                                            string updatealldis = "update AUTOENROLL set Status=@Status where Firm=@Firm";
                                            cmd = new SqlCommand(updatealldis, con);
                                            cmd.Parameters.AddWithValue("@Status", EDIActive.Encrypt("False"));
                                            cmd.Parameters.AddWithValue("@Firm", firm);
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();
                                        }
                                        // Logged becomes '1', so a later login with this id takes
                                        // the "already logged in" path while it stays that way.
                                        string sql1 = "update TELRONO_LOGIN set Logged='1' where User_Id=@User_Id";
                                        cmd = new SqlCommand(sql1, con);
                                        cmd.Parameters.AddWithValue("@User_Id", uid);
                                        con.Open();
                                        cmd.ExecuteNonQuery();
                                        con.Close();
                                        // The Admin session keeps the transaction type, add form
                                        // and query buttons and the default form menu visible, and
                                        // every other branch hides them.
                                        panel1.Hide();
                                        panel2.Show();
                                        txtUID.Text = "";
                                        txtPWD.Text = "";
                                        MENUENABLED();
                                        label11.Text = getuname;
                                        label12.Text = mname;
                                        label13.Text = cmbSession.Text.Trim();
                                        this.Text = "TELRONO->" + organization;
                                        label9.Text = DateTime.Now.ToShortDateString();
                                        label10.Text = DateTime.Now.ToShortTimeString();
                                        btnPRETRANTYPE.Visible = true;
                                        btnADDFORM.Visible = true;
                                        btnCAQUERY.Visible = true;
                                        dEFAULTFORMToolStripMenuItem.Visible = true;
                                        // The pending order list is set up and filled, in this
                                        // order, only when the INI value is exactly "Y".
                                        if (showorderlist.Equals("Y"))
                                        {
                                            lvPendingOrders.Visible = true;
                                            SetupPendingOrderListView();
                                            SetListViewRowHeight();
                                            LoadPendingOrders();
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("Software Already LoggedIn.");
                                        Play("Software Already LoggedIn");
                                    }
                                }
                                else if (gettype == "T")
                                {
                                    // A type 'T' user is refused while Logged is '1'.
                                    if (typlogg == "0")
                                    {
                                        // An expired licence deactivates the T, H, M and L logins,
                                        // marks this user logged in and disables all enrolments of
                                        // the organization. The login then still proceeds.
                                        if (DateTime.Parse(lexpdate) <= DateTime.Parse(cdf))
                                        {
                                            string upall = "update TELRONO_LOGIN set Status='Inactive' where  Type='T' or Type='H' or Type='M' or Type='L'";
                                            cmd = new SqlCommand(upall, con);
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();

                                            string sql1 = "update TELRONO_LOGIN set Logged='1' where User_Id=@User_Id";
                                            cmd = new SqlCommand(sql1, con);
                                            cmd.Parameters.AddWithValue("@User_Id", uid);
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();

                                            string updatealldis = "update AUTOENROLL set Status=@Status where Firm=@Firm";
                                            cmd = new SqlCommand(updatealldis, con);
                                            cmd.Parameters.AddWithValue("@Status", EDIActive.Encrypt("False"));
                                            cmd.Parameters.AddWithValue("@Firm", organization);
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();
                                            panel1.Hide();
                                            panel2.Show();
                                            MENUENABLED();
                                            txtUID.Text = "";
                                            txtPWD.Text = "";
                                            label11.Text = getuname;
                                            label12.Text = mname;
                                            label13.Text = cmbSession.Text.Trim();
                                            this.Text = "TELRONO->" + organization;
                                            label9.Text = DateTime.Now.ToShortDateString();
                                            label10.Text = DateTime.Now.ToShortTimeString();
                                            // Hides the controls that only the Admin branch shows.
                                            btnPRETRANTYPE.Visible = false;
                                            btnADDFORM.Visible = false;
                                            dEFAULTFORMToolStripMenuItem.Visible = false;
                                            btnCAQUERY.Visible = false;
                                            if (showorderlist.Equals("Y"))
                                            {
                                                lvPendingOrders.Visible = true;
                                                SetupPendingOrderListView();
                                                SetListViewRowHeight();
                                                LoadPendingOrders();
                                            }
                                        }
                                        else
                                        {
                                            // When the licence is still valid, only the Logged
                                            // flag changes before the menu opens.
                                            string sql1 = "update TELRONO_LOGIN set Logged='1' where User_Id=@User_Id";
                                            cmd = new SqlCommand(sql1, con);
                                            cmd.Parameters.AddWithValue("@User_Id", uid);
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();
                                            panel1.Hide();
                                            panel2.Show();
                                            MENUENABLED();
                                            txtUID.Text = "";
                                            txtPWD.Text = "";
                                            label11.Text = getuname;
                                            label12.Text = mname;
                                            label13.Text = cmbSession.Text.Trim();
                                            this.Text = "TELRONO->" + organization;
                                            label9.Text = DateTime.Now.ToShortDateString();
                                            label10.Text = DateTime.Now.ToShortTimeString();
                                            btnPRETRANTYPE.Visible = false;
                                            btnADDFORM.Visible = false;
                                            dEFAULTFORMToolStripMenuItem.Visible = false;
                                            btnCAQUERY.Visible = false;
                                            if (showorderlist.Equals("Y"))
                                            {
                                                lvPendingOrders.Visible = true;
                                                SetupPendingOrderListView();
                                                SetListViewRowHeight();
                                                LoadPendingOrders();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("Software Already LoggedIn.");
                                        Play("Software Already LoggedIn");
                                    }
                                }
                                else
                                {
                                    // All other user types also need Logged '0', and their own
                                    // expiry comes from the user table.
                                    if (typlogg == "0")
                                    {
                                        // Rows[0] throws when the user has no row in this table.
                                        // The generic catch then ends the click without a message,
                                        // and the login panel stays visible.
                                        string Orguid = "select Expiry_Date from TELRONO_CREATEUSER where UserId=@UserId";
                                        daOUID = new SqlDataAdapter(Orguid, con);
                                        daOUID.SelectCommand.Parameters.AddWithValue("@UserId", txtUID.Text.Trim());
                                        dsOUID = new DataSet();
                                        daOUID.Fill(dsOUID, "TELRONO_CREATEUSER");
                                        exdate = dsOUID.Tables["TELRONO_CREATEUSER"].Rows[0]["Expiry_Date"].ToString();
                                        // The licence expiry is checked before the user's own
                                        // expiry. An expired licence disables only this machine's
                                        // enrolment and opens the menu.
                                        if (DateTime.Parse(lexpdate) <= DateTime.Parse(cdf))
                                        {
                                            string updatealldis = "update AUTOENROLL set Status=@Status where Machine_Name=@Machine_Name and Firm=@Firm";
                                            cmd = new SqlCommand(updatealldis, con);
                                            cmd.Parameters.AddWithValue("@Status", EDIActive.Encrypt("False"));
                                            cmd.Parameters.AddWithValue("@Machine_Name", mname);
                                            cmd.Parameters.AddWithValue("@Firm", firm);
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();

                                            panel1.Hide();
                                            panel2.Show();
                                            // Both menu calls run in this order for non-Admin,
                                            // non-'T' users in all three branches below.
                                            MENUDISABLE();
                                            MENUENABLEDDISABLED();
                                            txtUID.Text = "";
                                            txtPWD.Text = "";
                                            label11.Text = getuname;
                                            label12.Text = mname;
                                            label13.Text = cmbSession.Text.Trim();
                                            this.Text = "TELRONO->" + organization;
                                            label9.Text = DateTime.Now.ToShortDateString();
                                            label10.Text = DateTime.Now.ToShortTimeString();
                                            btnPRETRANTYPE.Visible = false;
                                            btnADDFORM.Visible = false;
                                            dEFAULTFORMToolStripMenuItem.Visible = false;
                                            btnCAQUERY.Visible = false;
                                            if (showorderlist.Equals("Y"))
                                            {
                                                lvPendingOrders.Visible = true;
                                                SetupPendingOrderListView();
                                                SetListViewRowHeight();
                                                LoadPendingOrders();
                                            }
                                        }
                                        else if (DateTime.Parse(exdate) <= DateTime.Parse(cdf))
                                        {
                                            string sql1 = "update TELRONO_LOGIN set Status='Inactive' where User_Id=@User_Id";
                                            cmd = new SqlCommand(sql1, con);
                                            cmd.Parameters.AddWithValue("@User_Id", txtUID.Text.Trim());
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();

                                            string sql2 = "update TELRONO_CREATEUSER set Status='Inactive' where UserId=@UserId";
                                            cmd = new SqlCommand(sql2, con);
                                            cmd.Parameters.AddWithValue("@UserId", txtUID.Text.Trim());
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();

                                            string sql3 = "update TELRONO_LOGIN set Logged='1' where User_Id=@User_Id";
                                            cmd = new SqlCommand(sql3, con);
                                            cmd.Parameters.AddWithValue("@User_Id", uid);
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();
                                            panel1.Hide();
                                            panel2.Show();
                                            MENUDISABLE();
                                            MENUENABLEDDISABLED();
                                            txtUID.Text = "";
                                            txtPWD.Text = "";
                                            label11.Text = getuname;
                                            label12.Text = mname;
                                            label13.Text = cmbSession.Text.Trim();
                                            this.Text = "TELRONO->" + organization;
                                            label9.Text = DateTime.Now.ToShortDateString();
                                            label10.Text = DateTime.Now.ToShortTimeString();
                                            btnPRETRANTYPE.Visible = false;
                                            btnADDFORM.Visible = false;
                                            dEFAULTFORMToolStripMenuItem.Visible = false;
                                            btnCAQUERY.Visible = false;
                                            if (showorderlist.Equals("Y"))
                                            {
                                                lvPendingOrders.Visible = true;
                                                SetupPendingOrderListView();
                                                SetListViewRowHeight();
                                                LoadPendingOrders();
                                            }
                                        }
                                        else
                                        {
                                            // Neither expiry has passed, so only the Logged flag
                                            // is set before the menu opens.
                                            string sql1 = "update TELRONO_LOGIN set Logged='1' where User_Id=@User_Id";
                                            cmd = new SqlCommand(sql1, con);
                                            cmd.Parameters.AddWithValue("@User_Id", uid);
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();
                                            panel1.Hide();
                                            panel2.Show();
                                            MENUDISABLE();
                                            MENUENABLEDDISABLED();
                                            txtUID.Text = "";
                                            txtPWD.Text = "";
                                            label11.Text = getuname;
                                            label12.Text = mname;
                                            label13.Text = cmbSession.Text.Trim();
                                            this.Text = "TELRONO->" + organization;
                                            label9.Text = DateTime.Now.ToShortDateString();
                                            label10.Text = DateTime.Now.ToShortTimeString();
                                            btnPRETRANTYPE.Visible = false;
                                            btnADDFORM.Visible = false;
                                            dEFAULTFORMToolStripMenuItem.Visible = false;
                                            btnCAQUERY.Visible = false;
                                            if (showorderlist.Equals("Y"))
                                            {
                                                lvPendingOrders.Visible = true;
                                                SetupPendingOrderListView();
                                                SetListViewRowHeight();
                                                LoadPendingOrders();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("Software Already LoggedIn.");
                                        Play("Software Already LoggedIn");
                                    }
                                }
                            }
                            else
                            {
                                // Only the password box is cleared, so the user id can be kept for
                                // another try.
                                Play("Incorrect Password");
                                txtPWD.Text = "";
                                txtPWD.Focus();
                            }
                        }
                        else
                        {
                            Play("User ID has been Expired");
                        }
                    }
                    else
                    {
                        // No row matched either form of the id, so the id box is cleared and
                        // focused.
                        Play("Incorrect User Id");
                        txtUID.Text = "";
                        txtUID.Focus();
                    }
                }
                return;
            }
            catch (SqlException ex)
            {
                // Every SqlException, whatever its cause, is reported as a missing user id. Other
                // exceptions end the click with no message, and the finally block closes con in
                // both cases.
                ex.ToString();
                MessageBox.Show("User Id not Found...");
                return;
            }
            catch (Exception ex)
            {
                ex.ToString();
                return;
            }
            finally
            {
                con.Close();
            }
        }
    }
}
