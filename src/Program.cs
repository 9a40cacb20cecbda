/*
 * Reads a count and a connection string from app settings, then opens that many SQL Server
 * connections one after another before waiting for Enter.
 */
using System.Data.SqlClient;
using System.Configuration;
using System;

namespace OpenDatabaseConnections
{
    public class Program
    {
        public static void Main(string[] args)
        {
            OpenConnections();
            Console.WriteLine("Done");
            Console.ReadLine();
        }
        static void OpenConnections()
        {
            // Throws if the "Connections" setting is missing or not an integer; a count of zero
            // opens nothing.
            int connections = int.Parse(ConfigurationManager.AppSettings["Connections"].ToString());
            SqlConnection[] sqlconn = new SqlConnection[connections];
            for (int i = 0; i < connections; i++)
            {
                Console.WriteLine("Opening connection " + i.ToString());
                sqlconn[i] = new SqlConnection(ConfigurationManager.AppSettings["ConnectionString"].ToString());
                // If Open throws, the loop stops and the remaining connections are not attempted.
                sqlconn[i].Open();
            }
        }
    }
}
