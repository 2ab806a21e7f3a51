// Shared by the EFTPOS terminal and loyalty server stand-ins (linked into EftposTerminal.csproj and Loyalty.csproj):
// their "--name value" arguments and their TCP loop on 127.0.0.1, one request line per connection, answered and closed.
using System.Net;
using System.Net.Sockets;
using System.Text;

static class LineServer
{
    // The value given for name in args ("--name value" pairs), or fallback.
    public static string Arg(string[] args, string name, string fallback)
    {
        for (int i = 0; i + 1 < args.Length; i += 2)
            if (args[i] == name) fallback = args[i + 1];
        return fallback;
    }

    // Listens on 127.0.0.1:port, prints banner, then answers each connection's request line (split into fields) and closes it.
    public static void Run(int port, string banner, Func<string[], string> answer)
    {
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine(banner);
        while (true)
        {
            using var client = listener.AcceptTcpClient();
            var stream = client.GetStream();
            string request = new StreamReader(stream).ReadLine() ?? "";
            string reply = answer(request.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries));
            Console.WriteLine($"{request} -> {reply.Split('\r')[0]}");
            byte[] bytes = Encoding.UTF8.GetBytes(reply);
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
