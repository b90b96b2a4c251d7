/*
 * Shows the backup folder and runs a full backup of the connected database on request. On load,
 * the first PCSNP_DRIVE row fills the folder box, with D:\ kept when the table is empty or the
 * query fails. Backup first checks that the folder exists on this machine. It then opens an SMO
 * server connection from the server name, user and password in the application's connection string
 * and writes a timestamped file.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;

namespace SALEPURCHASEMINIAPPLICATION
{
    /// <summary>
    /// Backs the database up through SMO, as CREATEDELETESESSION.BACKUPDB does, into the folder of
    /// PCSNP_DRIVE (shown, and may be changed for this backup): database name + date and time +
    /// ".bak". The server writes the file, so the folder is the server machine's.
    /// </summary>
    public partial class DATABASEBACKUP : Form
    {
        /// <summary>
        /// Used only by the load query; the backup goes through its own SMO connection.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        DataSet ds;
        /// <summary>
        /// srv, conn and bkp are created again on every Backup click.
        /// </summary>
        Server srv;
        ServerConnection conn;
        Backup bkp;
        string filedbbackupName = "";

        public DATABASEBACKUP()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void DATABASEBACKUP_Load(object sender, EventArgs e)
        {
            // Set before the query, so an empty table or a failed query still leaves a folder in
            // the box.
            txtDRIVE.Text = "D:\\";
            try
            {
                da = new SqlDataAdapter("select Drive from PCSNP_DRIVE", con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_DRIVE");
                if (ds.Tables["PCSNP_DRIVE"].Rows.Count > 0)
                {
                    // Only the first row is read, even if the table holds more.
                    txtDRIVE.Text = ds.Tables["PCSNP_DRIVE"].Rows[0]["Drive"].ToString();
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
            ActiveControl = btnBACKUP;
        }

        private void btnBACKUP_Click(object sender, EventArgs e)
        {
            // The check runs on the machine showing this form, not on the server that writes the
            // file.
            if (!new DirectoryInfo(txtDRIVE.Text.Trim()).Exists)
            {
                MessageBox.Show("Backup Database directory doesn't Exist. Please create first.");
                txtDRIVE.Focus();
                return;
            }
            try
            {
                SqlConnectionStringBuilder sqlconnection = new SqlConnectionStringBuilder(dlac.SqlCon.ConnectionString);
                conn = new ServerConnection(sqlconnection.DataSource, sqlconnection.UserID, sqlconnection.Password);
                srv = new Server(conn);
                bkp = new Backup();
                // The name is the catalog name followed by 14 digits (day, month, year, hour,
                // minute, second) and .bak, for example ABC + 14 digits + .bak. Two backups in
                // different seconds get different files.
                filedbbackupName = Path.Combine(txtDRIVE.Text.Trim(), sqlconnection.InitialCatalog + DateTime.Now.ToString("ddMMyyyyHHmmss") + ".bak");
                // BackupActionType.Database with the default settings makes a full backup, not a
                // differential one.
                bkp.Action = BackupActionType.Database;
                bkp.Database = sqlconnection.InitialCatalog;
                bkp.Devices.AddDevice(filedbbackupName, DeviceType.File);
                bkp.SqlBackup(srv);
                // The label shows the path only after SqlBackup returns without an exception.
                lblFILE.Text = filedbbackupName;
                MessageBox.Show("Database Backup Successfully : " + filedbbackupName);
            }
            catch (Exception ex)
            {
                // SMO wraps the server's error; its message says why.
                MessageBox.Show(ex.InnerException == null ? ex.Message : ex.Message + ex.InnerException.Message, "Backup Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                Close();
            }
        }

        private void DATABASEBACKUP_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                // Enter moves focus to the next control in tab order, wrapping round; Escape asks
                // before closing.
                SelectNextControl(ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                btnCLOSE_Click(sender, e);
            }
        }
    }
}
