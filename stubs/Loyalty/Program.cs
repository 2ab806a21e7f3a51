// Stand-in for the loyalty server. Listens on 127.0.0.1 (--port, default 14341) and keeps each card's loyalty
// points and iCash balance in a file (--file, default loyalty.txt: "card points cash" per line).
// One request line per connection; the answer is "OK points cash" and receipt lines, or "ERR reason".
//   BAL card                         balances (a new card starts at 0)
//   TXN card total redeem topup      redeem points (at most the balance and the total), add topup to iCash,
//                                    and earn 5% of what is left of the total as points
using System.Globalization;

int port = int.Parse(LineServer.Arg(args, "--port", "14341"));
string file = LineServer.Arg(args, "--file", "loyalty.txt");
var inv = CultureInfo.InvariantCulture;
var cards = new Dictionary<string, decimal[]>();
if (File.Exists(file))
    foreach (var l in File.ReadAllLines(file))
    {
        var p = l.Split(' ');
        if (p.Length == 3) cards[p[0]] = new[] { decimal.Parse(p[1], inv), decimal.Parse(p[2], inv) };
    }

LineServer.Run(port, $"Loyalty server stand-in on 127.0.0.1:{port}, file {file}", Answer);

string Answer(string[] f)
{
    if (f.Length < 2) return "ERR INVALID REQUEST\r\n";
    if (!cards.TryGetValue(f[1], out var bal)) bal = new decimal[] { 0, 0 };
    if (f[0] == "BAL" && f.Length == 2) return Ok(bal, "");
    if (f[0] != "TXN" || f.Length != 5
        || !decimal.TryParse(f[2], NumberStyles.Number, inv, out decimal total)
        || !decimal.TryParse(f[3], NumberStyles.Number, inv, out decimal redeem)
        || !decimal.TryParse(f[4], NumberStyles.Number, inv, out decimal topup)
        || redeem < 0 || topup < 0)
        return "ERR INVALID REQUEST\r\n";
    if (redeem > bal[0]) return "ERR INSUFFICIENT POINTS\r\n";
    if (redeem > Math.Max(total, 0)) return "ERR REDEEM EXCEEDS TOTAL\r\n";
    decimal earned = Math.Round(Math.Max(total - redeem, 0) * 0.05m, 2);
    bal = new[] { bal[0] - redeem + earned, bal[1] + topup };
    cards[f[1]] = bal;
    File.WriteAllLines(file, cards.Select(c => $"{c.Key} {c.Value[0].ToString(inv)} {c.Value[1].ToString(inv)}"));
    return Ok(bal, $"Points Redeemed : ${redeem.ToString("0.00", inv)}\r\nPoints Earned : ${earned.ToString("0.00", inv)}\r\n");
}

string Ok(decimal[] bal, string receipt) => $"OK {bal[0].ToString("0.00", inv)} {bal[1].ToString("0.00", inv)}\r\n{receipt}";
