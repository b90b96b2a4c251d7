// Plain stand-in for SQL Server Management Objects (SMO): only the database backup that
// CREATEDELETESESSION runs. SqlBackup sends BACKUP DATABASE ... TO DISK over a SqlConnection made
// from the server connection's values; a failure comes back wrapped, as SMO does.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Microsoft.SqlServer.Management.Common;

namespace Microsoft.SqlServer.Management.Common
{
    public class ServerConnection
    {
        public string ServerInstance { get; }
        public string Login { get; }
        public string Password { get; }

        public ServerConnection(string serverInstance, string userName, string password)
        {
            ServerInstance = serverInstance; Login = userName; Password = password;
        }
    }
}

namespace Microsoft.SqlServer.Management.Smo
{
    public enum BackupActionType { Database = 0, Files = 1, Log = 2 }

    public enum DeviceType { LogicalDevice = 0, Tape = 1, File = 2, Pipe = 3, VirtualDevice = 4, Url = 5 }

    public class Server
    {
        public ServerConnection ConnectionContext { get; }
        public Server(ServerConnection serverConnection) { ConnectionContext = serverConnection; }
    }

    public class BackupDeviceList : List<string>
    {
        /// <summary>
        /// The device type is ignored, so every device is taken as a disk file path.
        /// </summary>
        public void AddDevice(string name, DeviceType deviceType) { Add(name); }
    }

    public class Backup
    {
        public BackupActionType Action { get; set; }
        public string Database { get; set; }
        public BackupDeviceList Devices { get; } = new BackupDeviceList();

        public void SqlBackup(Server srv)
        {
            var c = srv.ConnectionContext;
            var csb = new SqlConnectionStringBuilder { DataSource = c.ServerInstance, UserID = c.Login, Password = c.Password };
            try
            {
                using (var con = new SqlConnection(csb.ConnectionString))
                {
                    con.Open();
                    // Only the first device is written, where SMO spreads the backup across all
                    // devices listed.
                    new SqlCommand("BACKUP DATABASE [" + Database + "] TO DISK = N'" + Devices[0].Replace("'", "''") + "'", con).ExecuteNonQuery();
                }
            }
            catch (SqlException e)
            {
                throw new FailedOperationException("Backup failed for Server '" + c.ServerInstance + "'. ", e);
            }
        }
    }

    public class FailedOperationException : Exception
    {
        public FailedOperationException(string message, Exception innerException) : base(message, innerException) { }
    }
}
