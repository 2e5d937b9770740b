/*
 * Starts the service once for every test in the "service" collection. It empties the test
 * database, opens the host on a free loopback port through Program.Open and builds a WCF client to
 * that address. TestDatabase gives tests direct SQL on the same database, so they can seed rows
 * and check what the service wrote.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using MySqlConnector;
using Xunit;

namespace NordaLio.Tests
{
    /// <summary> The service as the program starts it, on a free loopback port, with a WCF client. </summary>
    public class ServiceFixture : IDisposable
    {
        public ServiceHost Host { get; }
        public ILocalService Client { get; }

        public ServiceFixture()
        {
            // The database is emptied before the host opens, so whatever the service loads at
            // start comes from empty tables.
            TestDatabase.Reset();
            string address = "http://127.0.0.1:" + FreePort() + "/NordaLio/LocalService";
            Host = Program.Open(address);
            // Raises the binding's default limit of 65,536 bytes to 1 << 20, which is 1,048,576
            // bytes.
            Client = new ChannelFactory<ILocalService>(new BasicHttpBinding { MaxReceivedMessageSize = 1 << 20 }, address).CreateChannel();
        }

        public static int FreePort()
        {
            // Binding to port 0 lets the OS pick a free port. The port is read and the listener
            // released so the host can take it.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary> Polls until the condition holds or the seconds have passed; answers the condition. </summary>
        public static bool WaitFor(Func<bool> condition, int seconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // Checks every 50 ms. The condition is tested once more after the loop, so one that
            // turns true right at the deadline still counts.
            while (!condition() && watch.Elapsed.TotalSeconds < seconds)
                Thread.Sleep(50);
            return condition();
        }

        public void Dispose()
        {
            Host.Close();
        }
    }

    /// <summary>
    /// xUnit creates one ServiceFixture for all classes marked [Collection("service")] and runs
    /// them one after another, not in parallel.
    /// </summary>
    [CollectionDefinition("service")]
    public class ServiceCollection : ICollectionFixture<ServiceFixture> { }

    /// <summary> The test database (tests/NordaLio.Tests/App.config), emptied and seeded by the tests themselves. </summary>
    public static class TestDatabase
    {
        public static void Reset()
        {
            using (MySqlConnection connection = Open())
            {
                MySqlCommand tables = new MySqlCommand("SELECT table_name FROM information_schema.tables WHERE table_schema = DATABASE()", connection);
                System.Collections.Generic.List<string> names = new System.Collections.Generic.List<string>();
                // All names are read before any DELETE, since a connection can't run another
                // command while a reader is open. Only rows are removed; the tables stay.
                using (MySqlDataReader reader = tables.ExecuteReader())
                    while (reader.Read()) names.Add(reader.GetString(0));
                foreach (string name in names)
                    new MySqlCommand("DELETE FROM `" + name + "`", connection).ExecuteNonQuery();
            }
        }

        public static void Execute(string sql, params object[] values)
        {
            using (MySqlConnection connection = Open())
            {
                MySqlCommand command = new MySqlCommand(sql, connection);
                // Values bind by position as @p0, @p1 and so on.
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("@p" + i, values[i]);
                command.ExecuteNonQuery();
            }
        }

        public static long Count(string sql)
        {
            using (MySqlConnection connection = Open())
                return Convert.ToInt64(new MySqlCommand(sql, connection).ExecuteScalar());
        }

        private static MySqlConnection Open()
        {
            MySqlConnection connection = new MySqlConnection(ConfigurationManager.ConnectionStrings["NordaLio"].ConnectionString);
            connection.Open();
            return connection;
        }
    }
}
