// Stand-in for Microsoft SQL Server, which cannot run on these machines. It listens on 127.0.0.1,
// answers the TDS that the program's System.Data.SqlClient sends (prelogin without encryption,
// login7, SQL batches, sp_executesql RPCs, transaction-manager requests) and hands the SQL to
// SQLite. Each Initial Catalog is one SQLite file in the data folder, created from db/schema.sql
// and db/seed.sql when it is new.
//
//   dotnet run --project stubs/SqlServer -- <port> <data folder> <db folder>
using System.Net;
using System.Net.Sockets;

namespace SqlServerStandIn;

static class Program
{
    public static string DataFolder;
    public static string DbFolder;

    static int Main(string[] args)
    {
        if (args.Length < 3)
        {
            Console.Error.WriteLine("usage: SqlServer <port> <data folder> <db folder with schema.sql and seed.sql>");
            return 2;
        }
        int port = int.Parse(args[0]);
        DataFolder = Path.GetFullPath(args[1]);
        DbFolder = Path.GetFullPath(args[2]);
        Directory.CreateDirectory(DataFolder);
        SQLitePCL.Batteries_V2.Init();

        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{port}, data in {DataFolder}");
        while (true)
        {
            var client = listener.AcceptTcpClient();
            client.NoDelay = true;
            var thread = new Thread(() => new Session(client).Run()) { IsBackground = true };
            thread.Start();
        }
    }
}
