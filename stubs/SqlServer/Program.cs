// Stands in for Microsoft SQL Server: a small TDS 7.4 server for the till's System.Data.SqlClient.
// Each Initial Catalog is one SQLite file <data>/<catalog>.db; a new catalog gets the schema script.
// Usage: SqlServer --port 14330 --data <folder> --schema <schema.sql>
using System.Net;
using System.Net.Sockets;
using System.Text;

/// <summary>
/// Accepts TDS connections on the loopback address, with one background thread per client. Each
/// login's database maps to its own SQLite file. Prelogin, login, batch, RPC and transaction
/// requests are answered through Engine and TdsWriter.
/// </summary>
static class Program
{
    public static string DataDir = ".", SchemaFile;
    static readonly object CreateLock = new();

    static void Main(string[] args)
    {
        int port = 14330;
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            if (args[i] == "--port") port = int.Parse(args[i + 1]);
            else if (args[i] == "--data") DataDir = args[i + 1];
            else if (args[i] == "--schema") SchemaFile = args[i + 1];
        }
        Directory.CreateDirectory(DataDir);
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine("listening on 127.0.0.1:" + port);
        while (true)
        {
            var client = listener.AcceptTcpClient();
            client.NoDelay = true;
            new Thread(() => Serve(client)) { IsBackground = true }.Start();
        }
    }

    // Opens the catalog's SQLite file; a missing file is created and the schema script is run into it.
    public static Engine OpenCatalog(string catalog)
    {
        string file = Path.Combine(DataDir, catalog + ".db");
        lock (CreateLock)
        {
            bool isNew = !File.Exists(file);
            var engine = new Engine(file);
            if (isNew && SchemaFile != null)
            {
                var sink = new TdsWriter();
                engine.RunBatch(File.ReadAllText(SchemaFile), new(), sink, false);
                foreach (var msg in sink.Errors) Console.Error.WriteLine("schema: " + msg);
                Console.WriteLine("created catalog " + catalog);
            }
            return engine;
        }
    }

    static void Serve(TcpClient client)
    {
        Engine engine = null;
        int packetSize = 4096;
        try
        {
            using var stream = client.GetStream();
            while (true)
            {
                var (type, status, msg) = ReadMessage(stream);
                if (msg == null) break;
                var w = new TdsWriter();
                if ((status & 0x18) != 0) engine?.Reset();
                switch (type)
                {
                    case 0x12: // PRELOGIN
                        w.PreLogin();
                        break;
                    case 0x10: // LOGIN7
                        string db = Login7Field(msg, 68);
                        packetSize = Math.Clamp(BitConverter.ToInt32(msg, 8), 512, 32767);
                        // Unlike SQL Server, no credentials are checked here, and an unknown
                        // database is created rather than refused with error 4060.
                        try { engine = OpenCatalog(db == "" ? "master" : db); w.LoginAck(db, packetSize); }
                        catch (Exception ex) { w.Error(ex.Message, (ex as SqlError)?.Number ?? 4060, 14); w.Done(0x02, 0, 0xFD); }
                        break;
                    case 0x01: // SQL batch
                        engine.RunBatch(Encoding.Unicode.GetString(msg, SkipHeaders(msg), msg.Length - SkipHeaders(msg)), new(), w, false);
                        break;
                    case 0x03: // RPC
                        engine.RunRpc(msg, SkipHeaders(msg), w);
                        break;
                    case 0x0E: // transaction manager
                        engine.TransMgr(BitConverter.ToUInt16(msg, SkipHeaders(msg)), w);
                        break;
                    case 0x06: // attention
                        // Attention is acknowledged at once and nothing is cancelled, since each
                        // request here runs to completion before the next message is read.
                        w.Done(0x20, 0, 0xFD);
                        break;
                    default:
                        w.Error("Unsupported TDS packet type " + type, 0, 16); w.Done(0x02, 0, 0xFD);
                        break;
                }
                w.Send(stream, packetSize);
            }
        }
        catch (Exception ex) when (ex is IOException || ex is SocketException || ex is ObjectDisposedException) { }
        catch (Exception ex) { Console.Error.WriteLine("session: " + ex); }
        finally { engine?.Dispose(); client.Close(); }
    }

    static int SkipHeaders(byte[] msg) => msg.Length >= 4 ? BitConverter.ToInt32(msg, 0) : 0;

    static string Login7Field(byte[] msg, int at) =>
        Encoding.Unicode.GetString(msg, BitConverter.ToUInt16(msg, at), BitConverter.ToUInt16(msg, at + 2) * 2);

    static (byte, byte, byte[]) ReadMessage(Stream s)
    {
        var body = new MemoryStream();
        var head = new byte[8];
        byte type = 0, status = 0, first = 0;
        bool any = false;
        while (true)
        {
            if (!ReadFull(s, head, 8)) return (0, 0, null);
            type = head[0];
            if (!any) first = head[1];
            any = true;
            status = head[1];
            int len = (head[2] << 8) | head[3];
            var data = new byte[len - 8];
            if (!ReadFull(s, data, data.Length)) return (0, 0, null);
            body.Write(data);
            if ((status & 1) != 0) return (type, first, body.ToArray());
        }
    }

    static bool ReadFull(Stream s, byte[] buf, int n)
    {
        int got = 0;
        while (got < n)
        {
            int r = s.Read(buf, got, n - got);
            if (r <= 0) return false;
            got += r;
        }
        return true;
    }
}

class SqlError : Exception
{
    public int Number;
    public SqlError(string msg, int number = 50000) : base(msg) { Number = number; }
}
