/*
 * Sends a customer SMS saying a parcel has been returned. SendSms reads message pieces from an INI
 * settings file and builds the text. It then calls the CALLSMSAPI stored procedure to fetch a URL
 * template for the RETURN ORDER API type, fills the template's @MobileNo and @Message placeholders
 * and requests that URL over HTTP. All working values are static fields, so each call overwrites
 * the previous call's values. CheckInternetConnection separately probes a public web site to
 * report connectivity.
 */
using System;
using System.Management;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Net;
using System.IO;
using Microsoft.SqlServer.Management.Smo;
using SALEPURCHASEMINIAPPLICATION.CLASS;

namespace SALEPURCHASEMINIAPPLICATION.CLASS
{
    public class SMSRETURN
    {
        static  SqlConnection con = new SqlConnection();
        public static string text;

        static  DataLAccess dlac = new DataLAccess();
        static SqlCommand cmd;
        public static string queryno;
        public static string website;
        public static string url = "";
        public static string smsg = "";
        public static string tradetext = "";
        public static string SendSms(string mobno, string iOID,string date,string sbarcode)
        {
            try
            {
                IniFile iniFile = new IniFile("C:\\SPMISCELLANEOUSREPORTS\\SETTING.ini");
                text = iniFile.IniReadValue("SP", "LOCTEXT");
                tradetext = iniFile.IniReadValue("SP", "TRADETEXT");
                queryno = iniFile.IniReadValue("SP", "QUERYNO");
                website = iniFile.IniReadValue("SP", "WEBSITE");
                // Lines are joined with \n, and empty INI values just leave gaps: an empty QUERYNO
                // gives the line "FOR ANY QUERY-".
                smsg = text + "\nDEAR CUSTOMER YOUR PARCEL(" + iOID + "-" + sbarcode + ") HAS BEEN RETURN ON " + date + "\nFOR ANY QUERY-"+queryno+"\n"+website+"-"+tradetext;



                dlac.CreateConnection();
                 con = new SqlConnection(dlac.SqlCon.ConnectionString);
                 cmd = new SqlCommand("CALLSMSAPI", con);
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.AddWithValue("@APIType", "RETURN ORDER");
                cmd.Parameters.AddWithValue("@IsEnabled", "1");

                // This output parameter receives the URL template and is declared with a size of
                // 1000 characters.
                cmd.Parameters.Add("@SMSAPI", SqlDbType.VarChar, 1000);
                cmd.Parameters["@SMSAPI"].Direction = ParameterDirection.Output;

                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

                // The output value is read only after ExecuteNonQuery has populated it. A database
                // null becomes an empty string through ToString.
                url = cmd.Parameters["@SMSAPI"].Value.ToString();





                // With no mobile number, no request is made, yet the method still returns "SMS
                // SEND".
                if (!string.IsNullOrEmpty(mobno))
                {


                    // Only the message is URL-encoded, and the mobile number is inserted as given.
                    url = url.Replace("@MobileNo", mobno ?? "").Replace("@Message", System.Web.HttpUtility.UrlEncode(smsg) ?? "");

                    HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
                    HttpWebResponse wr = (HttpWebResponse)req.GetResponse();
                    Stream strm = wr.GetResponseStream();
                    StreamReader sr = new StreamReader(strm);
                    string resp = sr.ReadToEnd();
                    wr.Close(); strm.Close(); sr.Close();
                }

                return "SMS SEND";
            }
            catch(Exception ex)
            {
                ex.ToString();
                // A failure in the INI read, the database call or the HTTP request ends here and
                // returns the same text as a successful send.
                return "SMS SEND";
            }
        }

        /// <summary>
        /// Returns true when a stream to a public web site opens and false on any exception. The
        /// stream is disposed at once without being read.
        /// </summary>
        public static bool CheckInternetConnection()
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    using (client.OpenRead("http://www.google.com"))
                    {
                        return true;
                    }
                }
            }
            catch
            {
                return false;
            }
        }
    }

}
