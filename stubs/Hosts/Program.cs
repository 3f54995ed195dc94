// Stand-in hosts for the program on this machine, all on loopback:
// SQL Server (TDS) on 14330, the application server on 14331, the HTTP services on 14332,
// the websocket page on 50000. Usage: Hosts <data folder> <folder of db/*.sql>
using Microsoft.Data.Sqlite;

static class Hosts
{
    public static string DataDir;

    /// <summary>Opens the SQLite file that stands for one SQL Server database.</summary>
    public static SqliteConnection Open(string database)
    {
        var con = new SqliteConnection("Data Source=" + Path.Combine(DataDir, database + ".db"));
        con.Open();
        return con;
    }

    /// <summary>Serves each connection that accept returns on its own background thread.</summary>
    public static void Loop<T>(Func<T> accept, Action<T> serve)
    {
        new Thread(() =>
        {
            while (true)
            {
                var next = accept();
                new Thread(() => serve(next)) { IsBackground = true }.Start();
            }
        }) { IsBackground = true }.Start();
    }

    static void Main(string[] args)
    {
        DataDir = Path.GetFullPath(args.Length > 0 ? args[0] : ".data");
        string schemaDir = args.Length > 1 ? args[1] : "db";
        Directory.CreateDirectory(DataDir);
        Tds.Start(schemaDir, 14330);
        AppServer.Start(14331);
        WebServices.Start(14332);
        WebSocketPage.Start(50000);
        Console.WriteLine("ready");
        Thread.Sleep(Timeout.Infinite);
    }
}
