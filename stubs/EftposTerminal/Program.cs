// Stand-in for the EFTPOS card terminal. Listens on 127.0.0.1 (--port, default 14340); one request line per
// connection, the answer is "code text" and then receipt or report lines, and the connection closes.
//   PUR amount cashout ref   purchase; REF amount 0 ref   refund; TOT   sub totals; SET   settlement (totals, then reset)
// A purchase or refund is declined when amount + cash out is above --limit (default 500) and is invalid when the
// amount is not above 0. The receipt is built from the amount, cash out and reference sent.
using System.Globalization;

int port = int.Parse(LineServer.Arg(args, "--port", "14340"));
decimal limit = decimal.Parse(LineServer.Arg(args, "--limit", "500"), CultureInfo.InvariantCulture);
int stan = 0, nPur = 0, nRef = 0;
decimal dPur = 0, dCash = 0, dRef = 0;
LineServer.Run(port, $"EFTPOS terminal stand-in on 127.0.0.1:{port}, limit {limit}", Answer);

string Answer(string[] f)
{
    if (f.Length == 1 && (f[0] == "TOT" || f[0] == "SET"))
    {
        string report = (f[0] == "TOT" ? "00 SUB TOTALS" : "00 SETTLEMENT APPROVED") + "\r\n"
            + Line("PURCHASES " + nPur, dPur) + Line("CASH OUT", dCash) + Line("REFUNDS " + nRef, dRef)
            + Line("NET", dPur + dCash - dRef) + DateTime.Now.ToString("dd/MM/yyyy HH:mm") + "\r\n";
        if (f[0] == "SET") { nPur = nRef = 0; dPur = dCash = dRef = 0; }
        return report;
    }
    if (f.Length != 4 || (f[0] != "PUR" && f[0] != "REF")
        || !decimal.TryParse(f[1], NumberStyles.Number, CultureInfo.InvariantCulture, out decimal amount)
        || !decimal.TryParse(f[2], NumberStyles.Number, CultureInfo.InvariantCulture, out decimal cashout)
        || amount <= 0 || cashout < 0)
        return "12 INVALID TRANSACTION\r\n";
    bool ok = amount + cashout <= limit;
    string code = ok ? "00 APPROVED" : "51 DECLINED";
    stan++;
    if (ok && f[0] == "PUR") { nPur++; dPur += amount; dCash += cashout; }
    if (ok && f[0] == "REF") { nRef++; dRef += amount; }
    return code + "\r\n" + "     CUSTOMER COPY\r\n"
        + Line(f[0] == "PUR" ? "PURCHASE" : "REFUND", amount) + (cashout != 0 ? Line("CASH OUT", cashout) : "")
        + Line("TOTAL", amount + cashout) + $"REF {f[3],-8}STAN {stan:D6}\r\n"
        + DateTime.Now.ToString("dd/MM/yyyy HH:mm") + "\r\n" + code.Substring(3) + " " + code.Substring(0, 2) + "\r\n";
}

string Line(string label, decimal value) => $"{label,-12}{"$" + value.ToString("0.00", CultureInfo.InvariantCulture),12}\r\n";
