/*
 * Lets the user view, test and store the SQL Server login the program connects with. On load, the
 * connection string DataLAccess prepares is parsed into the shared builder csb, and four of its
 * keys are copied into text boxes. TEST and SAVE both call CONNECTIONSTRING, which writes the
 * boxes back into that same builder before serialising it. TEST only opens and closes a throwaway
 * connection, while SAVE rewrites the "SPCON" entry of the executable's config file.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION
{
    /// <summary>
    /// The server, database, user and password of the "SPCON" connection string that DataLAccess
    /// reads from the program's settings file. TEST opens a connection with them; SAVE writes them
    /// back into that file, the string's other keys kept.
    /// </summary>
    public partial class CONFIGUREDATABASE : Form
    {
        /// <summary>
        /// Shared by Load and CONNECTIONSTRING. If Load fails it stays empty, and SAVE then writes
        /// a string holding only the four keys typed on the form.
        /// </summary>
        SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder();

        public CONFIGUREDATABASE()
        {
            InitializeComponent();
        }

        private void CONFIGUREDATABASE_Load(object sender, EventArgs e)
        {
            try
            {
                DataLAccess dlac = new DataLAccess();
                dlac.CreateConnection();
                // The parsed builder replaces the empty one, so keys the form does not show are
                // carried into TEST and SAVE.
                csb = new SqlConnectionStringBuilder(dlac.SqlCon.ConnectionString);
                txtSERVER.Text = csb.DataSource;
                txtDATABASE.Text = csb.InitialCatalog;
                txtUSERID.Text = csb.UserID;
                txtPASSWORD.Text = csb.Password;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            // Runs after the catch, so focus lands on the server box even when reading the current
            // settings failed.
            ActiveControl = txtSERVER;
        }

        private string CONNECTIONSTRING()
        {
            csb.DataSource = txtSERVER.Text.Trim();
            csb.InitialCatalog = txtDATABASE.Text.Trim();
            csb.UserID = txtUSERID.Text.Trim();
            // The password is the only value not trimmed, so spaces typed around it are kept.
            csb.Password = txtPASSWORD.Text;
            // The builder serialises the keys itself and quotes any value that needs it.
            return csb.ConnectionString;
        }

        private void btnTEST_Click(object sender, EventArgs e)
        {
            SqlConnection con = new SqlConnection(CONNECTIONSTRING());
            try
            {
                con.Open();
                MessageBox.Show("Connection Successful");
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "Connection Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Connection Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs whether or not Open succeeded; closing a connection that never opened does
                // nothing.
                con.Close();
            }
        }

        private void btnSAVE_Click(object sender, EventArgs e)
        {
            try
            {
                Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                // If there is no "SPCON" entry the indexer yields null, and the resulting
                // exception is shown by the catch below.
                config.ConnectionStrings.ConnectionStrings["SPCON"].ConnectionString = CONNECTIONSTRING();
                config.Save(ConfigurationSaveMode.Modified);
                // Without this refresh, later ConfigurationManager reads in this process would
                // still see the cached old string.
                ConfigurationManager.RefreshSection("connectionStrings");
                // The main window made its connection at start, so the new settings take effect
                // when the program is started again.
                MessageBox.Show("Database Configured Successfully. Please restart the application.");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                Close();
            }
        }

        private void CONFIGUREDATABASE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                // Enter acts like Tab; suppressing the key press keeps it from reaching the
                // focused control.
                SelectNextControl(ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Escape goes through the same OK/Cancel confirmation as the CLOSE button.
                btnCLOSE_Click(sender, e);
            }
        }
    }
}
