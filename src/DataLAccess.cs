/*
 * Builds SqlCon from the "SPCON" connection string. RefreshSection makes the config file be
 * reread, so edits made while the program runs are used.
 */
using System.Configuration;
using System.Data.SqlClient;

namespace SALEPURCHASEMINIAPPLICATION
{
    public class DataLAccess
    {
        public SqlConnection SqlCon;

        public void CreateConnection()
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            SqlCon = new SqlConnection(ConfigurationManager.ConnectionStrings["SPCON"].ConnectionString);
        }
    }
}
