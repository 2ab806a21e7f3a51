using System;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

namespace RALVOLIX
{
    static partial class Program
    {
        public static string m_sSecurityString = "";
        public static string m_sStationID = "1";
        public static string m_sSalesId = "";
        public static string m_sRestrictInventory = "0";
        public static string m_sEnableEftPos = "False";
        public static string m_billkitchen = "False";
        public static string m_sNoVipDiscountCatalog = "";
        public static bool m_bPrinterShow = true;
        public static bool m_bScreenShow = false;
        public static bool m_bEnableKitchenLabel = false;
        public static bool m_bEnableCat = false;
        public static bool m_bOption1 = false;
        public static bool m_bOption2 = false;
        public static bool m_bOption3 = false;
        public static bool m_bCheckPDAPrint = false;
        public static bool m_bEnableAutoSync = false;
        public static bool m_bEnableBackup = false;
        public static bool m_bEnableSync = false;
        public static bool m_bEnablePic = false;
        public static string m_Picroot = "pic";
        public static string m_sFontName = "Courier New";
        public static FontStyle m_tFontStyle = FontStyle.Regular;
        public static string m_sFontSize = "9";
        public static string m_sKitchenSize = "10";
        public static string m_sBillSize = "9";
        public static string m_sReceiptLength = "40";
        public static string m_sKitchenLength = "30";
        public static string m_sNoReceipt = "1";

        /// <summary>
        /// The lines of Settings.ini as name/value pairs, in file order. FormConfig edits these and
        /// SaveSettings writes them back.
        /// </summary>
        public static OrderedDictionary m_odSettings = new OrderedDictionary();

        static DataTable m_dtHotkeyLoaded = null;

        /// <summary>
        /// The hotkeys table (name, hotkey, key_desc), read from the database on first use. A
        /// failed read leaves it empty.
        /// </summary>
        public static DataTable m_dtHotkey
        {
            get
            {
                if (m_dtHotkeyLoaded == null)
                {
                    DataSet ds = new DataSet();
                    string sql = "SELECT name, hotkey, key_desc FROM hotkeys ORDER BY id";
                    m_dtHotkeyLoaded = ds.Tables.Add("hotkeys");
                    try
                    {
                        SqlDataAdapter myAdapter = new SqlDataAdapter(sql, new SqlConnection("Initial Catalog=" + m_sCompanyName + m_sDataSource + m_sSecurityString));
                        myAdapter.Fill(ds, "hotkeys");
                    }
                    catch (Exception SQLexc)
                    {
                        Program.ShowExp(sql, SQLexc);
                    }
                }
                return m_dtHotkeyLoaded;
            }
        }

        /// <summary>
        /// Returns the setting's value, adding it with sDefault when the file does not hold it.
        /// </summary>
        static string Ini(string sName, string sDefault)
        {
            if (!m_odSettings.Contains(sName))
                m_odSettings[sName] = sDefault;
            return (string)m_odSettings[sName];
        }

        /// <summary>
        /// Reads Settings.ini from the working folder (name=value lines) and sets the configuration
        /// fields. Names the file lacks take their defaults.
        /// </summary>
        public static void InitVariables()
        {
            m_odSettings.Clear();
            if (File.Exists("Settings.ini"))
            {
                foreach (string sLine in File.ReadAllLines("Settings.ini"))
                {
                    int nPos = sLine.IndexOf('=');
                    if (nPos > 0)
                        m_odSettings[sLine.Substring(0, nPos).Trim()] = sLine.Substring(nPos + 1).Trim();
                }
            }

            m_sDataSource = ";Data Source=" + Ini("DataSource", "127.0.0.1,14330");
            m_sCompanyName = Ini("Catalog", "gpsoapr09");
            m_sSecurityString = ";User ID=" + Ini("UserID", "sa") + ";Password=" + Ini("Password", "sa");
            m_bDBReady = MyBooleanParse(Ini("DBReady", "True"));
            m_sStationID = Ini("StationID", "1");
            m_sPrinterName = Ini("ReceiptPrinter", "receipt");
            m_sPrinterName1 = Ini("KitchenPrinter", "kitchen");
            m_sPrinterName2 = Ini("KitchenPrinter2", "kitchen2");
            m_sNoReceipt = Ini("ReceiptCopies", "1");
            m_sReceiptLength = Ini("ReceiptLength", "40");
            m_sKitchenLength = Ini("KitchenLength", "30");
            m_sFontName = Ini("FontName", "Courier New");
            if (!Enum.TryParse(Ini("FontStyle", "Regular"), true, out m_tFontStyle))
                m_tFontStyle = FontStyle.Regular;
            m_sFontSize = Ini("FontSize", "9");
            m_sKitchenSize = Ini("KitchenFontSize", "10");
            m_sBillSize = Ini("BillFontSize", "9");
            m_sDupMonitor = Ini("CustomerDisplay", "0");
            m_sDupSMonitor = Ini("SmallCustomerDisplay", "0");
            m_bShowTable = MyBooleanParse(Ini("ShowTable", "True"));
            m_bEnableGraphicTableLayout = MyBooleanParse(Ini("GraphicTableLayout", "False"));
            m_bEnableSeat = MyBooleanParse(Ini("EnableSeat", "False"));
            m_bEnableFloating = MyBooleanParse(Ini("EnableFloating", "False"));
            m_sEnableEftPos = MyBooleanParse(Ini("EnableEftPos", "False")).ToString();
            m_bPrinterShow = MyBooleanParse(Ini("KitchenPrint", "True"));
            m_bScreenShow = MyBooleanParse(Ini("KitchenScreen", "False"));
            m_billkitchen = Ini("KitchenDocketAtPayment", "False");
            m_bEnableKitchenLabel = MyBooleanParse(Ini("KitchenLabel", "False"));
            m_bEnableCat = MyBooleanParse(Ini("KitchenShowCategory", "False"));
            m_bOption1 = MyBooleanParse(Ini("ExtrasOnePerLine", "True"));
            m_bOption2 = MyBooleanParse(Ini("ExtrasTwoPerLine", "False"));
            m_bOption3 = MyBooleanParse(Ini("ExtrasThreePerLine", "False"));
            m_bCheckPDAPrint = MyBooleanParse(Ini("PDAPrint", "False"));
            m_sNoVipDiscountCatalog = Ini("NoVipDiscountCategories", "").ToLower();
            m_sRestrictInventory = Ini("SummaryDatabase", "0");
            m_bEnablePic = MyBooleanParse(Ini("EnablePictures", "False"));
            m_Picroot = Ini("PictureFolder", "pic");
            m_bEnableBackup = MyBooleanParse(Ini("BackupAfterZTotal", "False"));
            m_bEnableSync = MyBooleanParse(Ini("SyncAfterZTotal", "False"));
            m_bEnableAutoSync = MyBooleanParse(Ini("AutoSync", "False"));
        }

        /// <summary>
        /// Writes m_odSettings to Settings.ini in the working folder, one name=value a line.
        /// </summary>
        public static void SaveSettings()
        {
            StringBuilder sb = new StringBuilder();
            foreach (System.Collections.DictionaryEntry de in m_odSettings)
                sb.Append(de.Key + "=" + de.Value + "\r\n");
            File.WriteAllText("Settings.ini", sb.ToString());
        }

        /// <summary>
        /// HKCU\m_sSecrectValue\sName as text; "" when the key or the value is missing.
        /// </summary>
        public static string LoadRegistry(string sName)
        {
            return Convert.ToString(Registry.GetValue(@"HKEY_CURRENT_USER\" + m_sSecrectValue, sName, ""));
        }

        public static void SaveRegistry(string sName, string sValue)
        {
            Registry.SetValue(@"HKEY_CURRENT_USER\" + m_sSecrectValue, sName, sValue);
        }

        /// <summary>
        /// This PC's id (at least 14 characters), made from the machine name and processor count.
        /// </summary>
        public static string GetPCName()
        {
            return "PC" + GetActivationCode(Environment.MachineName + Environment.ProcessorCount).PadLeft(12, '0');
        }

        /// <summary>
        /// True means stop: the licence in the registry was issued to another PC.
        /// </summary>
        public static bool CheckHD()
        {
            string sName = LoadRegistry("name_value");
            if (sName == "" || sName == GetPCName())
                return false;
            SaveRegistry("has_error", "Licence of " + sName + " found on " + GetPCName());
            return true;
        }

        /// <summary>
        /// A numeric code (up to 10 digits) computed from the text by MD5.
        /// </summary>
        public static string GetActivationCode(string sIn)
        {
            byte[] hash = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(sIn));
            return BitConverter.ToUInt32(hash, 0).ToString();
        }

        public static string GetLocalIPAddress()
        {
            try
            {
                foreach (IPAddress ip in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
                {
                    if (ip.AddressFamily == AddressFamily.InterNetwork)
                        return ip.ToString();
                }
            }
            catch (SocketException)
            {
            }
            return "";
        }

        /// <summary>
        /// With auto sync on, the database is synchronised before the program opens it.
        /// </summary>
        public static void doCheckSync()
        {
            if (m_bEnableAutoSync)
            {
                FormSync frmSync = new FormSync();
                frmSync.ShowDialog();
            }
        }

        /// <summary>
        /// "1" and "True" (any case) are true; anything else, null included, is false.
        /// </summary>
        public static bool MyBooleanParse(string sIn)
        {
            return sIn != null && (sIn.Trim() == "1" || sIn.Trim().ToLower() == "true");
        }

        /// <summary>
        /// Parses money text in the current culture: "$1,234.50" gives 1234.5 and "-3.50" gives
        /// -3.5. Text that is not money gives 0.
        /// </summary>
        public static double MyMoneyParse(string sIn)
        {
            double dValue;
            if (double.TryParse(sIn, NumberStyles.Currency, CultureInfo.CurrentCulture, out dValue))
                return dValue;
            return 0;
        }

        /// <summary>
        /// Cash rounding to ten cents. sThreshold is the rounding threshold of the last cent digit:
        /// a digit above it rounds up, any other rounds down. With "5", 12.35 gives 12.30 and
        /// 12.36 gives 12.40; with "4", 12.35 gives 12.40. An empty or negative threshold rounds
        /// to the cent only.
        /// </summary>
        public static double RoundCents(double dValue, string sThreshold)
        {
            if (!IsTrueDouble(sThreshold) || MyDoubleParse(sThreshold) < 0)
                return Math.Round(dValue, 2);
            long nCents = (long)Math.Round(Math.Abs(dValue) * 100);
            long nDigit = nCents % 10;
            nCents -= nDigit;
            if (nDigit > MyDoubleParse(sThreshold))
                nCents += 10;
            return Math.Sign(dValue) * nCents / 100.0;
        }

        /// <summary>
        /// True when the amount ends in 5 cents, the one digit on which the two rounding
        /// thresholds (round_price_no_cent and one less) differ.
        /// </summary>
        public static bool Search5(double dValue)
        {
            return (long)Math.Round(Math.Abs(dValue) * 100) % 10 == 5;
        }

        /// <summary>
        /// One receipt line m_sReceiptLength wide: sLeft, then sRight at the right, the gap filled
        /// with sFill ("" fills with spaces). At least one fill character separates the two.
        /// </summary>
        public static string PrintPadding(string sLeft, string sRight, string sFill)
        {
            if (sFill == "")
                sFill = " ";
            int nGap = Math.Max(MyIntParse(m_sReceiptLength) - sLeft.Length - sRight.Length, 1);
            StringBuilder sb = new StringBuilder();
            while (sb.Length < nGap)
                sb.Append(sFill);
            return sLeft + sb.ToString().Substring(0, nGap) + sRight;
        }

        /// <summary>
        /// Doubles single quotes for an N'...' SQL literal; null gives "".
        /// </summary>
        public static string EncodeQuote(string sIn)
        {
            return RemoveQuote(sIn ?? "");
        }

        /// <summary>
        /// The keys an amount box takes: digits, '.', and control keys such as backspace.
        /// </summary>
        public static bool IsNumberKey(char c)
        {
            return char.IsDigit(c) || c == '.' || char.IsControl(c);
        }

        /// <summary>
        /// The name of the hotkey bound to the pressed key with its modifiers, or "".
        /// </summary>
        public static string LookupHotKey(KeyEventArgs e)
        {
            foreach (DataRow theRow in m_dtHotkey.Rows)
            {
                Keys k;
                if (Enum.TryParse(theRow["hotkey"].ToString(), true, out k) && k == e.KeyData)
                    return theRow["name"].ToString();
            }
            return "";
        }

        /// <summary>
        /// The qty of the printer_mapping row for this department and printer; 0 when there is none.
        /// </summary>
        public static int GetPrintMapping(string sDept, string sPrinterName, string sId)
        {
            string sql = "SELECT qty FROM printer_mapping WHERE LOWER(depart) = @depart AND printer = @printer";
            DataSet ds = new DataSet();
            try
            {
                SqlDataAdapter myAdapter = new SqlDataAdapter(sql, new SqlConnection("Initial Catalog=" + m_sCompanyName + m_sDataSource + m_sSecurityString));
                myAdapter.SelectCommand.Parameters.AddWithValue("@depart", sDept.ToLower());
                myAdapter.SelectCommand.Parameters.AddWithValue("@printer", sPrinterName);
                if (myAdapter.Fill(ds, "mapping") <= 0)
                    return 0;
            }
            catch (Exception SQLexc)
            {
                Program.ShowExp(sql, SQLexc);
                return 0;
            }
            return MyIntParse(ds.Tables["mapping"].Rows[0]["qty"].ToString());
        }

        /// <summary>
        /// Adds sValue (a count or a money amount) to this station's till counter sName.
        /// </summary>
        public static void RecordTillData(string sName, string sValue)
        {
            string sql = "IF NOT EXISTS (SELECT * FROM till_data WHERE station_id = @station_id AND name = @name)";
            sql += " INSERT INTO till_data (station_id, name, value) VALUES (@station_id, @name, @value)";
            sql += " ELSE UPDATE till_data SET value = value + @value WHERE station_id = @station_id AND name = @name";
            SqlConnection myConTill = new SqlConnection("Initial Catalog=" + m_sCompanyName + m_sDataSource + m_sSecurityString);
            SqlCommand myCommand = new SqlCommand(sql, myConTill);
            myCommand.Parameters.AddWithValue("@station_id", m_sStationID);
            myCommand.Parameters.AddWithValue("@name", sName);
            myCommand.Parameters.AddWithValue("@value", MyMoneyParse(sValue));
            try
            {
                myConTill.Open();
                myCommand.ExecuteNonQuery();
            }
            catch (Exception SQLexc)
            {
                Program.ShowExp(sql, SQLexc);
            }
            myConTill.Close();
        }

        /// <summary>
        /// Sets every till counter of the station back to zero after the Z total.
        /// </summary>
        public static void ResetTillDataAfterZTotal(string sStationId)
        {
            string sql = "UPDATE till_data SET value = 0 WHERE station_id = @station_id";
            SqlConnection myConTill = new SqlConnection("Initial Catalog=" + m_sCompanyName + m_sDataSource + m_sSecurityString);
            SqlCommand myCommand = new SqlCommand(sql, myConTill);
            myCommand.Parameters.AddWithValue("@station_id", sStationId);
            try
            {
                myConTill.Open();
                myCommand.ExecuteNonQuery();
            }
            catch (Exception SQLexc)
            {
                Program.ShowExp(sql, SQLexc);
            }
            myConTill.Close();
        }

        /// <summary>
        /// The X total report of a station: today's opening float and sales, then the till counters.
        /// </summary>
        public static string PrintXTotal(string sStationId)
        {
            string sql = "SELECT name, value FROM till_data WHERE station_id = @station_id ORDER BY name;";
            sql += " SELECT SUM(amount) AS amount FROM tillstart WHERE station_id = @station_id AND inventory_date = @today;";
            sql += " SELECT SUM(s.sales_total) AS amount FROM sales s JOIN invoice i ON i.invoice_number = s.invoice_number WHERE s.station_id = @station_id AND i.commit_date >= @today";
            DataSet ds = new DataSet();
            try
            {
                SqlDataAdapter myAdapter = new SqlDataAdapter(sql, new SqlConnection("Initial Catalog=" + m_sCompanyName + m_sDataSource + m_sSecurityString));
                myAdapter.SelectCommand.Parameters.AddWithValue("@station_id", sStationId);
                myAdapter.SelectCommand.Parameters.AddWithValue("@today", DateTime.Today);
                myAdapter.Fill(ds, "till");
            }
            catch (Exception SQLexc)
            {
                Program.ShowExp(sql, SQLexc);
                return "";
            }

            string s = "[b]X TOTAL[/b]\r\nStation: " + sStationId + "  " + DateTime.Now.ToString("dd-MM-yyyy HH:mm") + "\r\n";
            s += PrintPadding("", "", "=") + "\r\n";
            s += PrintPadding("OPENING FLOAT:", MyMoneyParse(ds.Tables["till1"].Rows[0]["amount"].ToString()).ToString("c"), " ") + "\r\n";
            s += PrintPadding("SALES TODAY:", MyMoneyParse(ds.Tables["till2"].Rows[0]["amount"].ToString()).ToString("c"), " ") + "\r\n";
            s += PrintPadding("", "", "-") + "\r\n";
            foreach (DataRow theRow in ds.Tables["till"].Rows)
            {
                string sName = theRow["name"].ToString();
                double dValue = MyMoneyParse(theRow["value"].ToString());
                bool bCount = sName == "total_orders" || sName == "total_void" || sName == "draw_opens_no_sales";
                s += PrintPadding(sName.Replace("_", " ").ToUpper() + ":", bCount ? dValue.ToString("0") : dValue.ToString("c"), " ") + "\r\n";
            }
            s += PrintPadding("", "", "=") + "\r\n";
            return s;
        }

        /// <summary>
        /// Rewrites tables.reservation of one table from its rows in table_reservation: their dates,
        /// or "" when it has none. False after an error.
        /// </summary>
        public static bool RefreshTableReservation(string sTableId)
        {
            string sql = "SELECT date FROM table_reservation WHERE table_id = @table_id ORDER BY date";
            SqlConnection myConResv = new SqlConnection("Initial Catalog=" + m_sCompanyName + m_sDataSource + m_sSecurityString);
            DataSet ds = new DataSet();
            try
            {
                SqlDataAdapter myAdapter = new SqlDataAdapter(sql, myConResv);
                myAdapter.SelectCommand.Parameters.AddWithValue("@table_id", MyIntParse(sTableId));
                myAdapter.Fill(ds, "resv");

                string sResv = "";
                foreach (DataRow theRow in ds.Tables["resv"].Rows)
                    sResv += (sResv == "" ? "" : ", ") + Convert.ToDateTime(theRow["date"]).ToString("dd-MM-yyyy HH:mm");

                sql = "UPDATE tables SET reservation = @reservation WHERE id = @table_id";
                SqlCommand myCommand = new SqlCommand(sql, myConResv);
                myCommand.Parameters.AddWithValue("@reservation", sResv);
                myCommand.Parameters.AddWithValue("@table_id", MyIntParse(sTableId));
                myConResv.Open();
                myCommand.ExecuteNonQuery();
            }
            catch (Exception SQLexc)
            {
                Program.ShowExp(sql, SQLexc);
                return false;
            }
            finally
            {
                myConResv.Close();
            }
            return true;
        }
    }
}
