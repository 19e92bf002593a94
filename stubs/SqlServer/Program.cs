// Stand-in for SQL Server: listens on 127.0.0.1 for System.Data.SqlClient (TDS) and hands every
// statement to PostgreSQL. Usage:
//   dotnet SqlServer.dll --port 1433 --pg "Host=...;Port=...;Username=...;Database=..." [--names dir] [--verbose]
// --names: folder of the schema's *.sql files; result columns get the spelling these files use.
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn;

sealed class Options
{
    public int Port = 1433;
    public string Pg = "Host=127.0.0.1;Port=5432;Username=postgres;Database=zenravo";
    public bool Verbose;
    public Dictionary<string, string> Names = new();
}

static class Program
{
    static readonly HashSet<string> Keywords = new(("create table view function procedure returns return language begin end if not null default primary key " +
        "references integer int smallint bigint boolean citext varchar char character varying timestamp numeric decimal date time bytea uuid " +
        "serial bigserial identity generated always by as select from where and or insert into values update set delete on constraint unique " +
        "check index replace declare plpgsql sql setof void raise exception then else elsif loop table_name out inout in is cascade drop exists " +
        "schema extension trigger for each row execute new old found perform query double precision real using join left inner outer order group").Split(' '));

    static int Main(string[] args)
    {
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        var opt = new Options();
        for (int i = 0; i < args.Length; i++)
        {
            switch (args[i])
            {
                case "--port": opt.Port = int.Parse(args[++i]); break;
                case "--pg": opt.Pg = args[++i]; break;
                case "--verbose": opt.Verbose = true; break;
                case "--names":
                    string dir = args[++i];
                    if (Directory.Exists(dir))
                        foreach (var f in Directory.GetFiles(dir, "*.sql").Order())
                            foreach (Match m in Regex.Matches(File.ReadAllText(f), @"(?<![\w""])[\p{L}_][\p{L}\p{N}_]*"))
                                if (m.Value.Any(char.IsUpper) && !Keywords.Contains(m.Value.ToLowerInvariant())) opt.Names.TryAdd(m.Value.ToLowerInvariant(), m.Value);
                    break;
                default: Console.Error.WriteLine("unknown argument " + args[i]); return 2;
            }
        }
        // Only the loopback address is bound, so only clients on the same machine can connect,
        // unlike a SQL Server instance that is reachable over the network.
        var listener = new TcpListener(IPAddress.Loopback, opt.Port);
        listener.Start();
        Console.Error.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{opt.Port}");
        while (true)
        {
            var client = listener.AcceptTcpClient();
            client.NoDelay = true;
            new Thread(() => new Session(client, opt).Run()) { IsBackground = true }.Start();
        }
    }
}
