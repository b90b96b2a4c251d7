/*
 * Manages accounting sessions, meaning financial years such as 2024-2025, for the firm taken from
 * the owning LOGIN form. It lists sessions, creates a new one from the previous session, updates
 * an existing one's active flag and dates, and deletes one after a database backup. Session_Load
 * reads the firm, previous session, file name and backup drive, then sessionBind fills the combo;
 * changing the combo text runs cmbSession_TextChanged, which loads that session's dates and status
 * into the controls. btnSave_Click and btnDelete_Click work from those controls, and delete runs
 * checkdirectoryexist and BACKUPDB first. Every step shares the connection con, and a successful
 * create or delete ends the whole application.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.IO;
using System.IO.Compression;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using System.Text.RegularExpressions;

namespace SALEPURCHASEMINIAPPLICATION
{
    public partial class CREATEDELETESESSION : Form
    {
        /// <summary>
        /// Shared by every query; each command opens it just before running and closes it after,
        /// and each handler's finally closes it again so a failure does not leave it open for the
        /// next click.
        /// </summary>
        SqlConnection con;
        /// <summary>
        /// SMO objects used only by BACKUPDB; a new server connection and backup object are built
        /// on each call.
        /// </summary>
        Server srv;
        ServerConnection conn;
        SqlCommand cmd;
        SqlDataAdapter da;
        DataTable dt;
        DataTable dtCMPINFO;
        DataSet ds;
        DataSet dsSSN;
        /// <summary>
        /// Holds the result of the existence checks in save and delete; only HasRows is read before
        /// the connection is closed.
        /// </summary>
        SqlDataReader readSession;
        Backup bkp;
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// userid stays empty unless DATA is called; firm and previoussession come from the owner
        /// form in Session_Load and are needed by save and delete.
        /// </summary>
        string userid = ""; string userlevel; string firm, date; string previoussession;
        /// <summary>
        /// filetext is the FileName of the firm's active session and is copied into each new
        /// session row; ssntype is written as SsnType of each new session.
        /// </summary>
        string filetext = ""; string ssntype = "AS";
        /// <summary>
        /// directory is set by checkdirectoryexist and becomes the start of the backup file path.
        /// </summary>
        string buid, mname, directory;
        string filedbbackupName = ""; string sZipFile = "";
        /// <summary>
        /// The connection details are filled in by checkdirectoryexist from the connection string;
        /// drive starts as D:\ and is replaced on load by the value in PCSNP_DRIVE.
        /// </summary>
        string servername = ""; string databaseName = ""; string dbuid = ""; string dbpwd = ""; string connectionString; string drive = "D:\\";

        public CREATEDELETESESSION()
        {
            // con is a separate connection built from dlac's connection string before the controls
            // are created, so it exists before any form event runs.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        //on form load
        private void Session_Load(object sender, EventArgs e)
        {
            // Any failure here, including an owner that is missing or not a LOGIN form, shows a
            // message and leaves the form open with only the fields already set.
            try
            {
                // The form must be shown with a LOGIN form as Owner; otherwise the cast throws, or
                // f is null and the next line throws, and the generic handler reports it.
                LOGIN f = (LOGIN)this.Owner;
                date = f.label9.Text;
                userlevel = f.lbluserlevel.Text;
                // Keeps the text after the first "->" in the owner's title: for "MAIN->Shop One"
                // IndexOf gives 4, the substring starts at 6 and firm is "Shop One". Without "->"
                // IndexOf is -1, so all but the first character is kept.
                firm = f.Text.Substring(f.Text.IndexOf("->") + 2);
                previoussession = f.label13.Text;
                buid = f.lbluid.Text;
                mname = Environment.MachineName;
                this.Text = "SESSION->" + firm;

                //to get the file name from session table
                string query = "select FileName from PCSNP_SESSION where Status='True' and Firm=@Firm";
                // Fill opens and closes a closed connection by itself, so adapter queries need no
                // explicit Open.
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_SESSION");
                // If the firm has no active session, filetext stays empty and new sessions get an
                // empty FileName.
                if (ds.Tables["PCSNP_SESSION"].Rows.Count > 0)
                {
                    filetext = ds.Tables["PCSNP_SESSION"].Rows[0]["FileName"].ToString();
                }

                //to get drive
                string querydrive = "select Drive from PCSNP_DRIVE";
                da = new SqlDataAdapter(querydrive, con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_DRIVE");
                if (ds.Tables["PCSNP_DRIVE"].Rows.Count > 0)
                {
                    // Only the first row of PCSNP_DRIVE is used; this folder must exist before a
                    // delete is allowed.
                    drive = ds.Tables["PCSNP_DRIVE"].Rows[0]["Drive"].ToString();
                }
                else
                {
                    drive = "D:\\";
                }

                sessionBind();
                cmbSession.Focus();

            }
            catch (SqlException sqle)
            {
                MessageBox.Show(sqle.Message, "Error 80", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 84", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        //to do binding into combobox
        public void sessionBind()
        {
            try
            {
                // Reads the Session value of every PCSNP_SESSION row, with no firm condition, for
                // the combo list.
                string query = "select Session from PCSNP_SESSION";
                da = new SqlDataAdapter(query, con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_SESSION");
                // When the table is empty the combo keeps whatever list it had.
                if (ds.Tables["PCSNP_SESSION"].Rows.Count > 0)
                {
                    cmbSession.DataSource = ds.Tables["PCSNP_SESSION"];
                    cmbSession.DisplayMember = "Session";
                    // Index -1 leaves no session selected after binding, so the form starts with
                    // an empty choice.
                    cmbSession.SelectedIndex = -1;
                }
            }
            catch (SqlException sqle)
            {
                MessageBox.Show(sqle.Message, "Error 109", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 113", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        //Method to validate the financial year with valid start date and end date
        public bool ValidateFinancialYear(string financialYear)
        {
            // Accepts only four digits, a dash and four digits: "2024-2025" passes, "2024-25"
            // fails; the caller trims the text first.
            Regex regex = new Regex(@"^\d{4}-\d{4}$");
            if (!regex.IsMatch(financialYear))
            {
                MessageBox.Show("Invalid financial year format. Please use the format yyyy-yyyy.");
                return false;
            }
            // previoussession must itself be yyyy-yyyy; otherwise int.Parse throws and
            // btnSave_Click's handler shows the exception.
            string[] previousFinancialYearparts = previoussession.Split('-');
            int previousStartYear = int.Parse(previousFinancialYearparts[0]);
            int previousEndYear = int.Parse(previousFinancialYearparts[1]);

            string[] parts = financialYear.Split('-');
            int startYear = int.Parse(parts[0]);
            int endYear = int.Parse(parts[1]);

            // Validate the start year is after the start year of the current financial year
            if (startYear <= previousStartYear && !userid.Equals("PIHlZKfFEF0bPqV7JNtVNufaE/F4KEh6H1KrFgTxq9c="))
            {
                // Reached when the new start year is not later than the previous one, for example
                // 2023-2024 again after 2023-2024; the check is skipped when userid, set through
                // DATA, equals the fixed string compared above.
                MessageBox.Show("The new financial year must be after the current year");
                return false;
            }
            // Validate the end year is greater than or equal to the start year
            if (endYear < startYear)
            {
                MessageBox.Show("End year must be greater than or equal to start year.");
                return false;
            }
            // Ensure the financial year spans two consecutive years
            if (startYear+1 != endYear)
            {
                // Together with the earlier checks only consecutive pairs pass: 2024-2025 is
                // accepted, 2024-2026 is refused here.
                MessageBox.Show("The financial year should be in valid format.. Please use the format like "+ previoussession +".");
                return false;
            }

            // Calculate start and end dates
            DateTime startDate = new DateTime(startYear, 4, 1);
            // The session must run from 1 April of the start year to 31 March of the end year; for
            // 2024-2025 that is 01 April 2024 to 31 March 2025.
            DateTime endDate = new DateTime(endYear, 3, 31);
            // The picker Text has the format dd MMMM yyyy, so parsing it gives midnight and the
            // exact comparison ignores the picker's time of day; parsing uses the current culture.
            DateTime start = DateTime.Parse(dateStart.Text);
            DateTime end = DateTime.Parse(dateEnd.Text);
            if (start != startDate || end != endDate)
            {
                MessageBox.Show("The financial year start date and end date must be correct.");
                return false;
            }
            if (startDate > endDate)
            {
                MessageBox.Show("The financial year start date cannot be after the end date.");
                return false;
            }

            return true;
        }
        
        /// <summary>
        /// Used for a session that already exists; there is no format check, so text without a dash
        /// makes parts[1] throw and non-digits make int.Parse throw, both reported by
        /// btnSave_Click.
        /// </summary>
        public bool ValidateFinancialYearUpdate(string financialYear)
        {
            string[] parts = financialYear.Split('-');
            int startYear = int.Parse(parts[0]);
            int endYear = int.Parse(parts[1]);

            // Calculate start and end dates
            DateTime startDate = new DateTime(startYear, 4, 1);
            DateTime endDate = new DateTime(endYear, 3, 31);

            DateTime start = DateTime.Parse(dateStart.Text);
            DateTime end = DateTime.Parse(dateEnd.Text);

            // Only the end picker is compared; for 2024-2025 it must show 31 March 2025.
            if (end != endDate)
            {
                MessageBox.Show("The financial year end date must be correct.");
                return false;
            }

            if (startDate > endDate)
            {
                MessageBox.Show("The financial year start date cannot be after the end date.");
                return false;
            }

            return true;
        }

        //on save button click
        private void btnSave_Click(object sender, EventArgs e)
        {
            // There are two paths: an existing session of this firm is checked with
            // ValidateFinancialYearUpdate and has its status rewritten; a new one is checked with
            // ValidateFinancialYear, inserted, given copies of the previous session's Ssn
            // transaction rows, activated if ticked, and then the application exits.
            try
            {
                if (string.IsNullOrEmpty(cmbSession.Text.Trim()))
                {
                    MessageBox.Show("Session Shouldn't Empty");
                }
                else
                {
                    #region Check Exist
                    con.Open();
                    // The existence check is per firm, so the same session text under another firm
                    // counts as new.
                    string check = "select Session from PCSNP_SESSION where Session=@Session and Firm=@Firm";
                    cmd = new SqlCommand(check, con);
                    cmd.Parameters.AddWithValue("@Session", cmbSession.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    readSession = cmd.ExecuteReader();
                    if (readSession != null && readSession.HasRows)
                    {
                        // Closing con also closes readSession, which must happen before any other
                        // command runs on this connection.
                        con.Close();
                        if (ValidateFinancialYearUpdate(cmbSession.Text.Trim().ToString()))
                        {
                            //check active or not
                            if (chkSession.Checked == true)
                            {
                                // A tick first sets Status False on every session of the firm and
                                // then True on this one; if the second update fails, the first has
                                // already run.
                                string SessionUpdate = "update PCSNP_SESSION set Status='False' where Firm=@Firm";
                                cmd = new SqlCommand(SessionUpdate, con);
                                cmd.Parameters.AddWithValue("@Firm", firm);                                
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                // Dates are written back only in this ticked branch; an unticked
                                // save leaves the stored dates as they were.
                                string SessionInsert = "update PCSNP_SESSION set Status='True',StartDate=@StartDate,EndDate=@EndDate where Session=@Session and Firm=@Firm";
                                cmd = new SqlCommand(SessionInsert, con);
                                cmd.Parameters.AddWithValue("@StartDate", Convert.ToDateTime(dateStart.Text));
                                cmd.Parameters.AddWithValue("@EndDate", Convert.ToDateTime(dateEnd.Text));                                
                                cmd.Parameters.AddWithValue("@Session", cmbSession.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }

                            if (chkSession.Checked == false)
                            {
                                // An unticked save marks only this session inactive; other
                                // sessions of the firm keep their status.
                                string SessionUpdate = "update PCSNP_SESSION set Status='False' where Session=@Session and Firm=@Firm";
                                cmd = new SqlCommand(SessionUpdate, con);
                                cmd.Parameters.AddWithValue("@Session", cmbSession.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }

                            // Shown after the updates above, so it tells the user no new row was
                            // made even though status or dates may have changed.
                            MessageBox.Show("Session Already Exist");
                            cmbSession.Text = "";
                            cmbSession.Focus();
                        }
                    }
                    else
                    {
                        con.Close();
                        if (ValidateFinancialYear(cmbSession.Text.Trim().ToString()) == true)
                        {
                            // The new row is always inserted with Status False; the tick is
                            // applied after the transaction rows are copied.
                            string ssnInsert = "insert into PCSNP_SESSION(Session,StartDate,EndDate,SsnType,FileName,Status,Firm)values(@Session,@StartDate,@EndDate,@SsnType,@FileName,@Status,@Firm)";
                            cmd = new SqlCommand(ssnInsert, con);
                            cmd.Parameters.AddWithValue("@Session", cmbSession.Text.Trim());
                            cmd.Parameters.AddWithValue("@StartDate", Convert.ToDateTime(dateStart.Text));
                            cmd.Parameters.AddWithValue("@EndDate", Convert.ToDateTime(dateEnd.Text));
                            cmd.Parameters.AddWithValue("@SsnType", ssntype);
                            cmd.Parameters.AddWithValue("@FileName", filetext);
                            cmd.Parameters.AddWithValue("@Status", "False");
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            //to get the company details and transactions of the previous session and insert them for the new session
                            string pre = previoussession.Split('-')[0].Substring(2, 2);
                            // Two-digit year parts for rewriting prefixes: previous 2023-2024
                            // gives pre 23 and pre2 24, new 2024-2025 gives cur 24 and cur2 25. A
                            // year part shorter than four characters makes Substring throw.
                            string pre2 = previoussession.Split('-')[1].Substring(2, 2);
                            string cur = cmbSession.Text.Trim().Split('-')[0].Substring(2, 2);
                            string cur2 = cmbSession.Text.Trim().Split('-')[1].Substring(2, 2);
                            // Every organization in PCSNP_FIRM is looped over, and for each only
                            // the rows of this firm and the previous session are copied.
                            string compInfo = "select Organization_Name from PCSNP_FIRM";
                            da = new SqlDataAdapter(compInfo, con);
                            dtCMPINFO = new DataTable();
                            da.Fill(dtCMPINFO);
                            if (dtCMPINFO.Rows.Count > 0)
                            {
                                //repeat the row for each company details
                                foreach (DataRow dtrCMPINFO in dtCMPINFO.AsEnumerable())
                                {
                                    string ssn = "select Transaction_Type,Transaction_Description,Transaction_Location,Prefix,Ref_Auto from PCSNP_TRANSACTION where LTrnType='Ssn' and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                                    da = new SqlDataAdapter(ssn, con);
                                    da.SelectCommand.Parameters.AddWithValue("@Session", previoussession);
                                    da.SelectCommand.Parameters.AddWithValue("@SubFirm", dtrCMPINFO["Organization_Name"].ToString());
                                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                                    dt = new DataTable();
                                    da.Fill(dt);
                                    if (dt.Rows.Count > 0)
                                    {
                                        //to repeat the row for each transaction
                                        foreach (DataRow dr in dt.AsEnumerable())
                                        {
                                            string dynaSession = "insert into PCSNP_TRANSACTION(Transaction_Type,Transaction_Description,LTrnType,Transaction_Location,Prefix,Ref_Auto,Reference_No,Session,SubFirm,Firm)values(@Transaction_Type,@Transaction_Description,@LTrnType,@Transaction_Location,@Prefix,@Ref_Auto,@Reference_No,@Session,@SubFirm,@Firm)";
                                            cmd = new SqlCommand(dynaSession, con);
                                            cmd.Parameters.AddWithValue("@Transaction_Type", dr["Transaction_Type"].ToString());
                                            cmd.Parameters.AddWithValue("@Transaction_Description", dr["Transaction_Description"].ToString());
                                            cmd.Parameters.AddWithValue("@LTrnType", "Ssn");
                                            cmd.Parameters.AddWithValue("@Transaction_Location", dr["Transaction_Location"].ToString());
                                            // A prefix containing "23-24" gets "24-25" in its
                                            // place, so "INV/23-24/" becomes "INV/24-25/"; other
                                            // prefixes are copied unchanged.
                                            cmd.Parameters.AddWithValue("@Prefix", dr["Prefix"].ToString().Contains(pre + "-" + pre2) ? dr["Prefix"].ToString().Replace(pre + "-" + pre2, cur + "-" + cur2) : dr["Prefix"].ToString());
                                            cmd.Parameters.AddWithValue("@Ref_Auto", dr["Ref_Auto"].ToString());
                                            // Numbering restarts: each copied row gets
                                            // Reference_No "1" for the new session.
                                            cmd.Parameters.AddWithValue("@Reference_No", "1");
                                            cmd.Parameters.AddWithValue("@Session", cmbSession.Text.Trim());
                                            cmd.Parameters.AddWithValue("@SubFirm", dtrCMPINFO["Organization_Name"].ToString());
                                            cmd.Parameters.AddWithValue("@Firm", firm);
                                            // Each row is a separate insert, so a failure partway
                                            // leaves the session row and the rows already copied
                                            // in place.
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();
                                        }
                                    }
                                }
                            }

                            //to check whether checked or not
                            if (chkSession.Checked == true)
                            {
                                // Same activation as in the existing-session branch: clear all of
                                // the firm's sessions, then set this one.
                                string SessionUpdate = "update PCSNP_SESSION set Status='False' where Firm=@Firm";
                                cmd = new SqlCommand(SessionUpdate, con);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                string SessionInsert = "update PCSNP_SESSION set Status='True' where Session=@Session and Firm=@Firm";
                                cmd = new SqlCommand(SessionInsert, con);
                                cmd.Parameters.AddWithValue("@Session", cmbSession.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                            if (chkSession.Checked == false)
                            {
                                string SessionUpdate = "update PCSNP_SESSION set Status='False' where Session=@Session and Firm=@Firm";
                                cmd = new SqlCommand(SessionUpdate, con);
                                cmd.Parameters.AddWithValue("@Session", cmbSession.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }

                            MessageBox.Show("Session Saved Successfully");
                            cmbSession.Text = "";
                            sessionBind();
                            // Application.Exit ends the whole program, not just this form, after a
                            // successful create.
                            Application.Exit();
                        }
                    }
                    #endregion
                }           

            }
            catch (SqlException sqle)
            {
                MessageBox.Show(sqle.Message, "Error 415", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 419", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        //on reset button click
        private void btnReset_Click(object sender, EventArgs e)
        {
            // Clearing the text raises cmbSession_TextChanged, which finds no match and resets the
            // pickers to today and unticks the checkbox.
            cmbSession.Text = "";
            cmbSession.Focus();
        }

        //on close button click
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        //on delete button click
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Deletes only after the user confirms and a row matches the session, firm and both
            // picker dates exactly.
            try
            {
                if (string.IsNullOrEmpty(cmbSession.Text.Trim()))
                {
                    MessageBox.Show("Session Shouldn't Empty");
                }
                else if (MessageBox.Show("Are you really sure about to delete session...all session data will be lost", "Delete Session", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    con.Open();
                    // The dates must match too, so the pickers must still show the stored dates as
                    // cmbSession_TextChanged loaded them; a changed date leads to the "doesn't
                    // exist" message.
                    string check = "select Session from PCSNP_SESSION where StartDate=@StartDate and EndDate=@EndDate and Session=@Session and Firm=@Firm";
                    cmd = new SqlCommand(check, con);
                    cmd.Parameters.AddWithValue("@StartDate", Convert.ToDateTime(dateStart.Text));
                    cmd.Parameters.AddWithValue("@EndDate", Convert.ToDateTime(dateEnd.Text));
                    cmd.Parameters.AddWithValue("@Session", cmbSession.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    readSession = cmd.ExecuteReader();
                    if (readSession != null && readSession.HasRows)
                    {
                        // Closes the reader with the connection before the backup and deletes run.
                        con.Close();
                        // checkdirectoryexist also loads the server, database and login that
                        // BACKUPDB uses, so it must run first; if the folder is missing nothing is
                        // backed up or deleted.
                        if (checkdirectoryexist() == true)
                        {
                            // The backup runs before any delete. An exception from it reaches
                            // this method's handler, and the deletes below do not run.
                            BACKUPDB();
                            // The deletes run as separate commands in this order, without a
                            // transaction: the session row, its Ssn transaction rows,
                            // PCSNP_TRIPHISTORY rows, then PCSNP_SETTBILLMASTER rows, each for
                            // this session and firm.
                            string ssnInsert = "delete from PCSNP_SESSION where Session=@Session and Firm=@Firm";
                            cmd = new SqlCommand(ssnInsert, con);
                            cmd.Parameters.AddWithValue("@Session", cmbSession.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            // Only Ssn-type transaction rows are removed, across every SubFirm of
                            // this firm and session.
                            string ssntransInsert = "delete from PCSNP_TRANSACTION where LTrnType='Ssn' and Session=@Session and Firm=@Firm";
                            cmd = new SqlCommand(ssntransInsert, con);
                            cmd.Parameters.AddWithValue("@Session", cmbSession.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            string hisInsert = "delete from PCSNP_TRIPHISTORY where Session=@Session and Firm=@Firm";
                            cmd = new SqlCommand(hisInsert, con);
                            cmd.Parameters.AddWithValue("@Session", cmbSession.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            string gstblInsert = "delete from PCSNP_SETTBILLMASTER where Session=@Session and Firm=@Firm";
                            cmd = new SqlCommand(gstblInsert, con);
                            cmd.Parameters.AddWithValue("@Session", cmbSession.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            MessageBox.Show("Session Deleted Successfully");
                            cmbSession.Text = "";
                            sessionBind();
                            // As with create, a successful delete ends the whole application.
                            Application.Exit();
                        }
                    }
                    else
                    {
                        con.Close();
                        // Also shown when the session exists but the picker dates differ from the
                        // stored ones.
                        MessageBox.Show("Either session or their parameter doesn't exist");
                        cmbSession.Text = "";
                        cmbSession.Focus();
                    }
                }
            }
            catch (SqlException sqle)
            {
                MessageBox.Show(sqle.Message, "Error 543", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 547", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        //for back up
        public void BACKUPDB()
        {
            try
            {
                // Connects with the SQL login taken by checkdirectoryexist; if that has not run,
                // these fields are still empty.
                conn = new ServerConnection(servername, dbuid, dbpwd);
                srv = new Server(conn);
                bkp = new Backup();

                // The path joins directory, database name, the current time as ddMMyyyyhhmmss and
                // ".bak" with no separator added, so the drive value needs its trailing backslash,
                // as the D:\ default has; hh is the 12-hour clock hour.
                filedbbackupName = directory + databaseName + DateTime.Now.ToString("ddMMyyyyhhmmss") + ".bak";
                bkp.Action = BackupActionType.Database;
                bkp.Database = databaseName;
                bkp.Devices.AddDevice(filedbbackupName, DeviceType.File);
                // SqlBackup asks the server instance to write the file, so the path must be one
                // the server process can write to.
                bkp.SqlBackup(srv);
            }
            catch (SqlException sqle)
            {
                MessageBox.Show(sqle.Message);
                // A SqlException is shown here and again by btnDelete_Click's handler after the
                // rethrow; other exception types are not caught here.
                throw;
            }
        }

        //for checking directory exist
        private bool checkdirectoryexist()
        {
            // Backups always go to the drive folder read from PCSNP_DRIVE, or D:\ when that table
            // is empty.
            directory = drive;

            // Splits dlac's connection string into server, database, user and password for the SMO
            // connection in BACKUPDB.
            SqlConnectionStringBuilder sqlconnection = new SqlConnectionStringBuilder();
            sqlconnection.ConnectionString = dlac.SqlCon.ConnectionString;
            servername = sqlconnection.DataSource;
            databaseName = sqlconnection.InitialCatalog;
            dbuid = sqlconnection.UserID;
            dbpwd = sqlconnection.Password;

            // DirectoryInfo checks the path on the machine running this form.
            if (!new DirectoryInfo(directory).Exists)//if not exist
            {
                MessageBox.Show("Backup Database directory doesn't Exist. Please create first.");
                return false;
            }
            return true;
        }

        //on close tool strip click
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        //on key down
        private void Session_KeyDown(object sender, KeyEventArgs e)
        {
            // The form has KeyPreview set, so these keys reach this handler before the focused
            // control handles them.
            if (e.KeyCode == Keys.Return)
            {
                // Suppressing the key press keeps Enter from reaching the control, and focus moves
                // to the next control in tab order, wrapping at the end.
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Escape asks the same question as both close buttons before closing.
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }

        //on session combo box text change
        private void cmbSession_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Runs on every text change, including each keystroke and each clear done in code,
                // to show the stored values of a matching session of this firm.
                string ssn = "select StartDate,EndDate,SsnType,Status from PCSNP_SESSION where Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(ssn, con);
                da.SelectCommand.Parameters.AddWithValue("@Session", cmbSession.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dsSSN = new DataSet();
                da.Fill(dsSSN, "PCSNP_SESSION");
                if (dsSSN.Tables["PCSNP_SESSION"].Rows.Count > 0)
                {
                    // The stored dates are set as values: Mono's picker parses Text only in its own
                    // "dd MMMM yyyy" format.
                    dateStart.Value = Convert.ToDateTime(dsSSN.Tables["PCSNP_SESSION"].Rows[0]["StartDate"]);
                    dateEnd.Value = Convert.ToDateTime(dsSSN.Tables["PCSNP_SESSION"].Rows[0]["EndDate"]);
                    if (dsSSN.Tables["PCSNP_SESSION"].Rows[0]["SsnType"].ToString().Equals("AS"))
                    {
                        rbtnAttachSame.Checked = true;
                    }
                    else
                    {
                        rbtnAttachSame.Checked = true;
                    }
                    if (dsSSN.Tables["PCSNP_SESSION"].Rows[0]["Status"].ToString().Equals("True"))
                    {
                        chkSession.Checked = true;
                    }
                    else
                    {
                        // An inactive session must not keep the tick of the one shown before.
                        chkSession.Checked = false;
                    }
                }
                else
                {
                    // With no match for this firm both pickers show today and the checkbox is
                    // unticked, so a new session starts from defaults.
                    dateStart.Value = DateTime.Now;
                    dateEnd.Value = DateTime.Now;
                    rbtnAttachSame.Checked = true;
                    chkSession.Checked = false;
                }
            }
            catch (SqlException sqle)
            {
                MessageBox.Show(sqle.Message, "Error 648", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 652", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        //to receive the logged in user's data
        public void DATA(string uid, string pwd, string type)
        {
            // Only the user id is kept; pwd and type are not stored. It must be called before a
            // save for the start-year exception in ValidateFinancialYear to apply.
            userid = uid;
        }

        //for disposing
         protected override void Dispose(bool disposing)
        {
            // Disposes designer components, then lets the base form release its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
