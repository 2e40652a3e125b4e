// Stand-in for SQL Server (no SQL Server can be had here): a small TDS 7.4 server on localhost that hands
// each statement, translated from T-SQL, to PostgreSQL through Npgsql. One thread and one PostgreSQL
// connection per client connection.
using System;
using System.Configuration;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SqlServerStandIn
{
    internal static class Program
    {
        private static void Main()
        {
            int port = int.Parse(ConfigurationManager.AppSettings["Port"] ?? "1433");
            string postgreSql = ConfigurationManager.AppSettings["PostgreSql"] ?? "Host=localhost";
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + port);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                client.NoDelay = true;
                Thread thread = new Thread(() => new TdsSession(client, postgreSql).Run());
                thread.IsBackground = true;
                thread.Start();
            }
        }
    }
}
