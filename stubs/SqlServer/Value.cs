// Stands in for Microsoft SQL Server: its value conversions between the declared column types.
// Stored forms in SQLite: int/bit as integer, money/float as real, datetime as 'yyyy-MM-dd HH:mm:ss.fff',
// date as 'yyyy-MM-dd', nvarchar as text.
using System.Globalization;
using System.Text.RegularExpressions;

static class Value
{
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    public static string Fmt(DateTime d) => d.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv);

    static Exception Fail(object v, string type) =>
        new SqlError("Conversion failed when converting the value '" + v + "' to data type " + type + ".", 245);

    // Converts v (long, double, string or null) to the stored form of type. dateFormat is mdy or dmy;
    // style 103 means dd/MM/yyyy.
    public static object Conv(string type, object v, string dateFormat = "mdy", int style = 0)
    {
        if (v == null || v is DBNull) return null;
        string s = v as string;
        switch (type)
        {
            case "int":
                if (v is long) return v;
                if (v is double dd) return (long)Math.Truncate(dd);
                s = s.Trim();
                if (s == "") return 0L;
                if (long.TryParse(s, NumberStyles.AllowLeadingSign, Inv, out long l)) return l;
                throw Fail(v, "int");
            case "bit":
                if (v is long lb) return lb != 0 ? 1L : 0L;
                if (v is double db) return db != 0 ? 1L : 0L;
                s = s.Trim();
                if (s.Equals("true", StringComparison.OrdinalIgnoreCase)) return 1L;
                if (s.Equals("false", StringComparison.OrdinalIgnoreCase) || s == "") return 0L;
                if (double.TryParse(s, NumberStyles.Float, Inv, out double bd)) return bd != 0 ? 1L : 0L;
                throw Fail(v, "bit");
            case "money":
            case "float":
            case "numeric":
                {
                    double d;
                    if (v is long lm) d = lm;
                    else if (v is double dm) d = dm;
                    else
                    {
                        s = s.Trim();
                        if (type == "money") s = s.Replace("$", "").Replace(",", "");
                        if (s == "") d = 0;
                        else if (!double.TryParse(s, NumberStyles.Float, Inv, out d)) throw Fail(v, type);
                    }
                    // Math.Round rounds halves to even, so 2.5 gives 2 as numeric here, where SQL
                    // Server rounds halves away from zero and gives 3.
                    return type == "money" ? Math.Round(d, 4) : type == "numeric" ? Math.Round(d) : d;
                }
            case "datetime":
            case "date":
                {
                    DateTime t;
                    if (s == null) t = new DateTime(1900, 1, 1).AddDays(Convert.ToDouble(v, Inv));
                    else t = ParseDate(s, style == 103 ? "dmy" : dateFormat) ?? throw new SqlError("Conversion failed when converting date and/or time from character string.", 241);
                    // Milliseconds are kept exactly here, while SQL Server datetime rounds them to
                    // steps of .000, .003 or .007 seconds.
                    return type == "date" ? t.ToString("yyyy-MM-dd", Inv) : Fmt(t);
                }
            default:
                // A float becomes up to 15 significant digits here; SQL Server's default
                // conversion of float to a string keeps at most 6.
                if (v is double dn) return dn.ToString("G15", Inv);
                return Convert.ToString(v, Inv);
        }
    }

    static readonly Regex DateRx = new(@"^(\d{1,4})[-/.](\d{1,2})[-/.](\d{1,4})(?:[ T]+(\d{1,2}):(\d{1,2})(?::(\d{1,2})(?:[.:](\d{1,3}))?)?)?\s*([AaPp][Mm])?$");
    static readonly Regex TimeRx = new(@"^(\d{1,2}):(\d{1,2})(?::(\d{1,2}))?\s*([AaPp][Mm])?$");

    public static DateTime? ParseDate(string s, string dateFormat)
    {
        s = s.Trim();
        if (s == "") return new DateTime(1900, 1, 1);
        int y, mo, d, h = 0, mi = 0, sec = 0, ms = 0;
        string ampm;
        var m = DateRx.Match(s);
        if (m.Success)
        {
            int a = int.Parse(m.Groups[1].Value), b = int.Parse(m.Groups[2].Value), c = int.Parse(m.Groups[3].Value);
            if (m.Groups[1].Value.Length == 4) { y = a; mo = b; d = c; }
            else if (dateFormat == "dmy") { d = a; mo = b; y = c; }
            else { mo = a; d = b; y = c; }
            if (m.Groups[4].Success)
            {
                h = int.Parse(m.Groups[4].Value); mi = int.Parse(m.Groups[5].Value);
                if (m.Groups[6].Success) sec = int.Parse(m.Groups[6].Value);
                if (m.Groups[7].Success) ms = int.Parse(m.Groups[7].Value.PadRight(3, '0'));
            }
            ampm = m.Groups[8].Value;
        }
        else if ((m = TimeRx.Match(s)).Success)
        {
            y = 1900; mo = 1; d = 1;
            h = int.Parse(m.Groups[1].Value); mi = int.Parse(m.Groups[2].Value);
            if (m.Groups[3].Success) sec = int.Parse(m.Groups[3].Value);
            ampm = m.Groups[4].Value;
        }
        else if (DateTime.TryParse(s, Inv, DateTimeStyles.None, out var any)) return any;
        else return null;
        if (ampm.Equals("pm", StringComparison.OrdinalIgnoreCase) && h < 12) h += 12;
        if (ampm.Equals("am", StringComparison.OrdinalIgnoreCase) && h == 12) h = 0;
        try { return new DateTime(y, mo, d, h, mi, sec, ms); } catch (ArgumentException) { return null; }
    }

    // The CLR value the TDS writer sends for type.
    public static object ToClr(string type, object v)
    {
        v = Conv(type, v);
        if (v == null) return null;
        return type switch
        {
            "int" => (object)(int)(long)v,
            "bit" => (long)v != 0,
            "money" or "numeric" => (decimal)(double)v,
            "float" => (double)v,
            "datetime" or "date" => ParseDate((string)v, "mdy"),
            _ => v,
        };
    }
}
