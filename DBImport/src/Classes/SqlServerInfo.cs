/*
 * One SQL Server instance: its server and instance name and the login used to reach it.
 * Seek asks the SQL Server Browser (UDP port 1434) at the address set by the sqlBrowserAddress
 * var of service/DBImport.xml (127.0.0.1 when unset) for the instances it knows, and gives an
 * empty array when nothing answers within a second. TestConnection connects through OleDb
 * (sqloledb) with the login, Integrated Security when UserId is empty, and reads the server's
 * catalogs into Catalogs.
 * The info strings are the Browser's "key;value;" pairs (ServerName, InstanceName, ...), keys in
 * any case.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using DBImport.Data.VB;

namespace DBImport.Classes
{
    public class SqlServerInfo
    {
        private const int BrowserPort = 1434;
        private const int SeekTimeout = 1000;

        private IPAddress address;
        private ArrayList catalogs = new ArrayList();

        public string ServerName = "";
        public string InstanceName = "";
        public string UserId = "";
        public string Password = "";

        public SqlServerInfo(IPAddress address, string info)
        {
            this.address = address;
            ReadInfo(info);
        }

        // serverName may be SERVER\INSTANCE.
        public SqlServerInfo(string serverName, string info) : this(serverName, info, true)
        {
        }

        // splitName false keeps serverName whole as ServerName.
        public SqlServerInfo(string serverName, string info, bool splitName)
        {
            int slash = splitName ? serverName.IndexOf('\\') : -1;
            if (slash >= 0)
            {
                ServerName = serverName.Substring(0, slash);
                InstanceName = serverName.Substring(slash + 1);
            }
            else
            {
                ServerName = serverName;
            }
            ReadInfo(info);
        }

        // The catalogs read by the last TestConnection that succeeded.
        public ArrayList Catalogs
        {
            get { return catalogs; }
        }

        public static SqlServerInfo[] Seek()
        {
            List<SqlServerInfo> servers = new List<SqlServerInfo>();
            IPAddress browser;
            string setting = XMLconfig.ReadConfigElement(Path.Combine(Vars.defaultAppPath ?? "", "service", "DBImport.xml"), "sqlBrowserAddress");
            if (!IPAddress.TryParse(setting, out browser))
                browser = IPAddress.Loopback;

            using (UdpClient udp = new UdpClient(browser.AddressFamily))
            {
                udp.EnableBroadcast = true;
                udp.Client.ReceiveTimeout = SeekTimeout;
                // CLNT_BCAST_EX for a broadcast address, CLNT_UCAST_EX for one machine
                byte[] request = { (byte)(browser.Equals(IPAddress.Broadcast) ? 0x02 : 0x03) };
                udp.Send(request, request.Length, new IPEndPoint(browser, BrowserPort));
                while (true)
                {
                    IPEndPoint from = null;
                    byte[] response;
                    try
                    {
                        response = udp.Receive(ref from);
                    }
                    catch (SocketException)
                    {
                        // the timeout, or nothing listening at that address
                        break;
                    }
                    // SVR_RESP: 0x05, the data length (2 bytes), then the instances as
                    // "ServerName;X;InstanceName;Y;...;" with ";;" after each one
                    if (response.Length < 3 || response[0] != 0x05)
                        continue;
                    string data = Encoding.ASCII.GetString(response, 3, Math.Min(response.Length - 3, response[1] | (response[2] << 8)));
                    foreach (string instance in data.Split(new string[] { ";;" }, StringSplitOptions.RemoveEmptyEntries))
                        servers.Add(new SqlServerInfo(from.Address, instance));
                }
            }
            return servers.ToArray();
        }

        public bool TestConnection()
        {
            OleDbConnection conn = null;
            try
            {
                conn = Vars.OpenConn(ConnectionString);
                ArrayList read = new ArrayList();
                DataTable rows = conn.GetOleDbSchemaTable(OleDbSchemaGuid.Catalogs, null);
                foreach (DataRow row in rows.Rows)
                    read.Add(row["CATALOG_NAME"].ToString());
                catalogs = read;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                if (conn != null)
                    Vars.CloseConn(ref conn);
            }
        }

        // SERVER or SERVER\INSTANCE; the default instance MSSQLSERVER is not named.
        public override string ToString()
        {
            string server = ServerName.Length > 0 || address == null ? ServerName : address.ToString();
            string instance = InstanceName == "MSSQLSERVER" ? "" : InstanceName;
            if (instance.Length == 0)
                return server;
            return server.Length > 0 ? server + "\\" + instance : instance;
        }

        private string ConnectionString
        {
            get
            {
                string login = UserId.Length == 0 ? "Integrated Security=SSPI;" : "User Id=" + UserId + ";Password=" + Password + ";";
                return "Provider=sqloledb;Data Source=" + ToString() + ";" + login;
            }
        }

        private void ReadInfo(string info)
        {
            string[] parts = (info ?? "").Split(';');
            for (int i = 0; i + 1 < parts.Length; i += 2)
            {
                if (string.Equals(parts[i], "ServerName", StringComparison.OrdinalIgnoreCase))
                    ServerName = parts[i + 1];
                else if (string.Equals(parts[i], "InstanceName", StringComparison.OrdinalIgnoreCase))
                    InstanceName = parts[i + 1];
            }
        }
    }
}
