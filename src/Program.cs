/*
 * Holds the application's startup path, its shared static state and a set of lenient parsing
 * helpers. Main picks a mode: an argument reading "1" before any ':' opens the configuration form;
 * a true CheckHD shows a support message and exits; a Settings.ini file runs InitVariables and
 * SecretGo; otherwise the configuration form runs. SecretGo reads the registry to choose between
 * trial and licensed use, then SecretGo2 tests the database connection and runs Form1. The number
 * helpers return 0, 0.00 or empty text for text their checks reject.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using System.Data.SqlClient;
using System.Data;


namespace RALVOLIX
{
    static partial class Program
    {
        public static string m_sSecureKey = "SECURE_KEY_PLACEHOLDER";
        public static string m_sId = "";
        public static string m_sLicense = "UNREGISTRATION";
        public static string m_sKey = "DETAILS NOT FOUND";
        public static bool m_bMaster = false;
        public static string m_sPCID = "";
        public static string m_sPCName = "";
        public static string m_sDataSource = "";
        public static bool m_bRestrictInventory = false;
        public static string m_sAdminSQLExpress = "";
        public static string m_sAdminSQLServer = "";
        public static string m_sSalesSQLExpress = "";
        public static string m_sSalesSQLServer = "";
        /// <summary>
        /// Main sets this to false only when no Settings.ini is found, just before running the
        /// configuration form.
        /// </summary>
        public static bool m_bBadConfig = true;
        public static bool m_bForceBad = false;
        public static bool m_bDBReady = false;

        public static bool m_bForceLoad = false;

        public static string m_sLanguage = "chinese";
        public static string m_sPrinterName = "";
        public static string m_sPrinterName1 = "";
        public static string m_sPrinterName2 = "";
        public static int m_iCounter = 0;
        public static bool m_bAppEnding = false;

        public static string m_sEpsonTM88_Printer = "";
        public static string m_sEpsonTM88_DriverFile = "";
        public static string m_sEpsonTM88_DriverName = "";
        public static string m_sSP312_Printer = "";
        public static string m_sSP312_DriverFile = "";
        public static string m_sSP312_DriverName = "";

        public static bool m_bFound1 = false;

        public static bool m_bPrintLogo = false;
        public static string m_sLogoSize = "";

        public static string m_sDupSMonitor = "0";
        public static string m_sDupMonitor = "0";

        public static bool m_bEnableFloating = false;
        public static bool m_bEnableSeat = false;
        public static bool m_bEnableSeatPrompt = false;

        public static bool m_bEnableDefaultTable = false;
        public static bool m_bEnableGraphicTableLayout = false;
        public static bool m_bShowTable = true;

        public static string m_sTransKey = "TRANS_KEY_PLACEHOLDER";
        public static string m_sSecrectValue = "SECRET_VALUE_PLACEHOLDER";
        public static string m_sSecrectKey = "SECRET_KEY_PLACEHOLDER";
        public static bool m_bTrial = false;

        public static bool m_bOffline = false;

        public static bool m_bOnlineModePaused = false;

        public static bool BooleanParseTrueOrFalse = false;
        public static bool BooleanParseTrue = true;
        public static bool BooleanParseFalse = false;

        public static bool bEnableSummaryDatabase = false;

        public static bool m_bImmediateOrder = false;

        public static string m_sReceiptPath = "PrintedReceipt";

        /// <summary>
        /// Used as the Initial Catalog of the connection strings and as a folder name in
        /// GetActiveDir.
        /// </summary>
        public static string m_sCompanyName = "gpsoapr09";
        public static string m_sDataDirectory = "data";
        public static string m_sBackupDirectory = "backup";
        public static string m_sPrintDirectory = "PrintedReceipt";

        public static string m_sWildDirectory = "wildnew";
        public static bool m_bWildCat = false;


        /// <summary>
        /// Accepts text made only of digits and '-' signs, in any position and any number. Empty
        /// text passes, because the loop ends at once with nPos equal to 0. "12-3" passes; "1.5"
        /// fails.
        /// </summary>
        public static bool IsNumeric(string sIn)
        {
            int nPos = 0;

            while (nPos < sIn.Length)
            {
                if ((sIn[nPos] == '0') || (sIn[nPos] == '1') || (sIn[nPos] == '2') || (sIn[nPos] == '3') ||
                    (sIn[nPos] == '4') || (sIn[nPos] == '5') || (sIn[nPos] == '6') || (sIn[nPos] == '7') ||
                    (sIn[nPos] == '8') || (sIn[nPos] == '9') || (sIn[nPos] == '-'))
                    nPos += 1;
                else
                    break;
            }

            if (nPos == sIn.Length)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Converts only text that IsNumeric(string) accepts; anything with a decimal point, space
        /// or letter returns 0.
        /// </summary>
        public static Int64 MyInt64(string sIn)
        {
            if (IsNumeric(sIn))
            {
                return Convert.ToInt64(sIn);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Looks for a tillstart row whose inventory_date equals the text from getSQLDateTime, and
        /// shows the float dialog when none is found. It uses its own connection, not the shared
        /// one. If the query fails, the error is shown and the dialog is skipped.
        /// </summary>
        public static void CheckTillStart()
        {
            string sql;

            sql = "SELECT * FROM tillstart ";
            sql += " WHERE inventory_date = N'" + getSQLDateTime() + "'";

            SqlConnection myConnection = new SqlConnection("Initial Catalog=" + m_sCompanyName + m_sDataSource + m_sSecurityString);

            SqlDataAdapter myAdapter = new SqlDataAdapter();
            DataSet ds = new DataSet();
            try
            {
                myAdapter = new SqlDataAdapter(sql, myConnection);
                myAdapter.Fill(ds, "tillstart");
            }
            catch (Exception SQLexc)
            {
                Program.ShowExp(sql, SQLexc);
                return;
            }

            if (ds.Tables["tillstart"].Rows.Count <= 0)
            {
                FormFloat frmFloat = new FormFloat();
                frmFloat.ShowDialog();
            }
        }

        // The main entry point for the application.
        [STAThread]
        static void Main(string[] args)
        {
            string[] sApp;

            try
            {
                // Only the text before the first ':' of each argument is tested, so an argument
                // such as "1:x" turns on restricted mode. The catch keeps whatever the flag was
                // set to so far.
                foreach (string s in args)
                {
                    sApp = s.Split(':');
                    if (sApp[0] == "1")
                        m_bRestrictInventory = true;
                }
            }
            catch
            {
            }

            // Restricted mode runs InitVariables and SecretGo, then the configuration form instead
            // of Form1.
            if (m_bRestrictInventory)
            {
                InitVariables();
                SecretGo();
                Application.Run(new FormConfig());
            }
            else if (CheckHD())
            {
                // A true CheckHD stops startup with a support message that includes the registry
                // has_error value.
                FormMSG m_form = new FormMSG();
                m_form.m_sMsg = "Please Contact Vendor Support!!\n" + LoadRegistry("has_error");
                m_form.ShowDialog();
                Application.Exit();
                return;
            }
            else if (File.Exists("Settings.ini"))
            {
                // Settings.ini is looked up relative to the working directory here, while SecretGo
                // looks for it in the application's startup folder.
                Program.InitVariables();

                // Any exception from SecretGo or the form run is caught and ignored, so the
                // application ends without a message.
                try
                {
                    SecretGo();
                    Application.Run(new Form1());


                }
                catch (Exception)
                {
                }
            }
            else
            {
                m_bBadConfig = false;
                Application.Run(new FormConfig());
            }
        }

        /// <summary>
        /// Decides whether the application may start. A valid trial window or a matching license
        /// key sets bOk, after which SecretGo2 runs the main form; otherwise FormLicense is shown
        /// with the PC ID. The registry values are loaded into the static license fields first, so
        /// the forms can read them.
        /// </summary>
        public static void SecretGo()
        {
            bool bOk = false;
            string sCom;
            bool bTrialOK = false;

            m_sPCName = LoadRegistry("name_value");
            m_sPCID = LoadRegistry("code_value");
            m_sLicense = LoadRegistry("license_details");
            m_sKey = LoadRegistry("key_value");
            m_bMaster = MyBooleanParse(LoadRegistry("master_value"));

            // A non-empty expired_day_remain marks a trial with no date check at all. Otherwise
            // the trial holds while expired_day_end is still in the future; when expired_day_start
            // is set, that end check is made only if the start is not earlier than now.
            if (LoadRegistry("expired_day_remain") != "")
            {
                bTrialOK = true;
            }
            else
            {
                if (LoadRegistry("expired_day_start") != "")
                {
                    if (Convert.ToDateTime(LoadRegistry("expired_day_start")) >= DateTime.Now)
                    {
                        double dValue = (Convert.ToDateTime(LoadRegistry("expired_day_end")) - DateTime.Now).TotalDays;

                        if (dValue > 0)
                        {
                            bTrialOK = true;
                        }
                    }
                }
                else
                {
                    double dValue = (Convert.ToDateTime(LoadRegistry("expired_day_end")) - DateTime.Now).TotalDays;

                    if (dValue > 0)
                    {
                        bTrialOK = true;
                    }
                }
            }

            // A trial forces the license text "TRIAL", sets m_bTrial and turns on the FormAD
            // customer display through m_sDupMonitor.
            if ((bTrialOK))
            {
                m_sLicense = "TRIAL";
                m_sDupMonitor = "1";
                bOk = true;
                m_bTrial = true;
            }
            else
            {
                // A PC name equal to this fixed value is accepted without any key check.
                if (m_sPCName == "LICENSE_ID_PLACEHOLDER")
                {
                    bOk = true;
                }
                else
                {
                    if (m_sPCName != "")
                    {
                        // The substrings read up to index 13, so the PC name must have at least 14
                        // characters. This call sits outside the try below.
                        sCom = GetActivationCode(m_sPCName + m_sPCName.Length.ToString() + m_sPCName.Substring(2, 3) + m_sPCName.Substring(5, 3) + m_sPCName.Substring(7, 4) + m_sPCName.Substring(10, 4) + m_sSecureKey + m_sPCName);

                        // Any exception in the comparisons, such as a license text shorter than
                        // two characters, is swallowed and leaves bOk false.
                        try
                        {

                            // The license prefix selects how the key is compared. A prefix of "QA"
                            // or the exact text "QREGISTRATION" must match the computed code
                            // itself. A "BRIRIVEX2" prefix must match the computed code plus 961 (31 *
                            // 31): a code of 1000 expects the key "1961".
                            if (m_sLicense.Substring(0, 2) == "QA")
                            {
                                if (m_sKey == sCom)
                                {
                                    bOk = true;
                                }
                            }
                            else
                            {
                                if (m_sLicense.Substring(0, 5) == "BRIRIVEX2")
                                {
                                    if (m_sKey == Convert.ToString(31 * 31 + Convert.ToInt64(sCom)))
                                    {
                                        bOk = true;
                                    }
                                }
                                else
                                {
                                    if (m_sLicense == "QREGISTRATION")
                                    {
                                        if (m_sKey == sCom)
                                        {
                                            bOk = true;
                                        }
                                    }
                                    else if (m_sLicense == "UNREGISTRATION")
                                    {
                                        // An unregistered license opens the configuration dialog
                                        // but leaves bOk false, so the license form is shown
                                        // afterwards as well.
                                        FormConfig m_pop = new FormConfig();
                                        m_pop.m_hParent = System.Windows.Forms.Application.OpenForms[0].Handle;
                                        m_pop.ShowDialog();
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }

            if (bOk)
            {
                try
                {
                    // Turns off the WinForms check on cross-thread control access for the whole
                    // application.
                    Control.CheckForIllegalCrossThreadCalls = false;

                    // Without Settings.ini in the startup folder, the configuration form is shown
                    // instead of the main form.
                    if (File.Exists(System.Windows.Forms.Application.StartupPath + "\\Settings.ini"))
                    {
                        SecretGo2();
                    }
                    else
                    {
                        FormConfig mfb = new FormConfig();
                        mfb.ShowDialog();
                    }
                }
                catch (Exception e)
                {
                    FormMSG m_form = new FormMSG();
                    m_form.m_sMsg = e.ToString();
                    m_form.ShowDialog();
                    Application.Exit();
                }
            }
            else
            {
                // The license form receives the PC ID read from code_value.
                FormLicense k = new FormLicense();
                k.m_sActivationCode = m_sPCID;
                k.ShowDialog();
            }
        }

        /// <summary>
        /// Runs doCheckSync, then replaces the shared static connection with one built from the
        /// configured company, data source and security strings. It opens and closes that
        /// connection to test that the database is reachable before running Form1. A failed open,
        /// or any exception that escapes Form1's message loop, shows the configuration form.
        /// </summary>
        public static void SecretGo2()
        {
            Program.doCheckSync();
            myConnection = new SqlConnection("Initial Catalog=" + Program.m_sCompanyName + Program.m_sDataSource + Program.m_sSecurityString);
            

            try
            {

                myConnection.Open();
                myConnection.Close();
                Application.Run(new Form1());
            }
            catch (Exception e2)
            {
               
                FormConfig mew = new FormConfig();
                mew.ShowDialog();
            }
        }


        /// <summary>
        /// Copies the split parts from index nStartAt onward into the same indexes of cCart,
        /// leaving earlier slots untouched; cCart must be at least as long as the number of parts.
        /// The separator array also holds the default '\0' character, so NUL splits the text as
        /// well. "a,b,c" with ',' and nStartAt 1 sets cCart[1] = "b" and cCart[2] = "c".
        /// </summary>
        public static void SplitString(string inCart, ref string[] cCart, char cSplit, int nStartAt)
        {
            char[] aArr = new char[2];
            aArr[0] = cSplit;
            string[] sCart;

            sCart = inCart.Split(aArr);

            for (int i = nStartAt; i < sCart.Length; i++)
            {
                cCart[i] = sCart[i];
            }
        }

        /// <summary>
        /// Returns the text before the first separator, or the whole string when there is none:
        /// "12:30" with ':' gives "12".
        /// </summary>
        public static string SplitStringOne(string inCart, char cSplit)
        {
            char[] aArr = new char[2];
            aArr[0] = cSplit;
            string[] sCart;
            sCart = inCart.Split(aArr);

            return sCart[0];
        }

        public static SqlConnection myConnection = new SqlConnection("Initial Catalog=" + m_sCompanyName + "m_sDataSource" + "m_sSecurityString");
        /// <summary>
        /// Reads datadirectory, backupdirectory and printdirectory from appSettings into the static
        /// directory fields and returns the data directory. Keys that are absent keep their
        /// defaults, and keys match case-sensitively.
        /// </summary>
        public static string GetUserPath()
        {
            // Note: ConfigurationManager actually class reads config file.

            NameValueCollection Settings = System.Configuration.ConfigurationManager.AppSettings;    // Config file's AppSettings section
            int SettingsCount = Settings.Count;

            int SettingIdx;
            for (SettingIdx = 0; SettingIdx < SettingsCount; SettingIdx++)
            {
                if (Settings.GetKey(SettingIdx) == "datadirectory")
                    m_sDataDirectory = Settings[SettingIdx];

                if (Settings.GetKey(SettingIdx) == "backupdirectory")
                    m_sBackupDirectory = Settings[SettingIdx];

                if (Settings.GetKey(SettingIdx) == "printdirectory")
                    m_sPrintDirectory = Settings[SettingIdx];
            }

            return (m_sDataDirectory);
        }

        /// <summary>
        /// Returns false for null or empty text; whitespace counts as present.
        /// </summary>
        public static bool doesExists(string checkIt)
        {
            if (checkIt == null)
            {
                return false;
            }
            if (checkIt.Equals(""))
            {
                return false;
            }

            return true;
        }

        public static bool doesExistsInt(long checkIt)
        {
            try
            {
            }
            catch (FormatException)
            {
                return false;
            }
            catch (OverflowException)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Rebuilds the date in year-month-day order. Substring(3, 3) takes the month and the '-'
        /// after it, which supplies the second dash. The time follows in 12-hour hh:mm:ss form with
        /// the AM/PM designator, and the date and the time come from two separate reads of the
        /// clock.
        /// </summary>
        public static string getSQLDateTime()
        {
            string sYear = "";
            string sMonth = "";
            string sDay = "";

            string sString = System.DateTime.Now.ToString("dd-MM-yyyy");

            sYear = sString.Substring(6);

            sMonth = sString.Substring(3, 3);

            sDay = sString.Substring(0, 2);

            return sYear + "-" + sMonth + sDay + " " + System.DateTime.Now.ToString("hh:mm:ss tt");
        }

        /// <summary>
        /// Writes one audit row with the table name, SQL text, row id, user, machine name and local
        /// IP. The timestamp is sent as dd/MM/yyyy text converted with style 103; its time part is
        /// 24-hour with an AM/PM designator appended.
        /// </summary>
        public static void logit(string sSQL, string sTableName, int nRowId, string sUsername)
        {
            SqlConnection myConLog = new SqlConnection("Initial Catalog=" + Program.m_sCompanyName + Program.m_sDataSource + Program.m_sSecurityString);
            SqlCommand logCmd;

            string machineName = Environment.MachineName;
            string machineIP = GetLocalIPAddress();



            string sLogSql = "";
            sLogSql = "INSERT INTO logit (code,codevalue,strDate,loguser,codeid, machine_name,machine_ip) VALUES ";
            sLogSql += "(@code,@codevalue," + "convert(datetime, convert(datetime,ltrim('" + System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss tt") + "'),103 ),103) ";
            sLogSql += ",@loguser,@codeid,@machine_name,@machine_ip)";

            // The open is outside the try, so a connection failure propagates to the caller. Only
            // a SqlException from the insert is caught, and it is shown with the logged SQL.
            myConLog.Open();

            logCmd = new SqlCommand(sLogSql, myConLog);
            logCmd.Parameters.AddWithValue("@code", (object)sTableName ?? DBNull.Value);
            logCmd.Parameters.AddWithValue("@codevalue", (object)sSQL ?? DBNull.Value);
            logCmd.Parameters.AddWithValue("@loguser", (object)sUsername ?? DBNull.Value);
            logCmd.Parameters.AddWithValue("@codeid", nRowId);
            logCmd.Parameters.AddWithValue("@machine_name", (object)machineName ?? DBNull.Value);
            logCmd.Parameters.AddWithValue("@machine_ip", (object)machineIP ?? DBNull.Value);
            try
            {
                logCmd.ExecuteNonQuery();
            }
            catch (SqlException SQLexc)
            {
                Program.ShowExp(sSQL, SQLexc);
            }
            myConLog.Close();
        }

        /// <summary>
        /// Builds StartupPath\company\sDir\ with a trailing backslash, so callers can append file
        /// names directly.
        /// </summary>
        public static string GetActiveDir(string sDir)
        {
            return (System.Windows.Forms.Application.StartupPath + @"\" + m_sCompanyName + @"\" + sDir + @"\");
        }

        /// <summary>
        /// Only unsigned digit strings are parsed, so "-5", "1.0" and "" all give 0.
        /// </summary>
        public static int MyIntParse(string inIn)
        {
            if (Program.IsTrueInt(inIn))
            {
                return int.Parse(inIn);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Formats accepted numbers with two decimals and group separators in the current culture,
        /// so "-1234.5" gives "-1,234.50" with English settings. Rejected text gives an empty
        /// string.
        /// </summary>
        public static string MyPriceParse(string inIn)
        {
            if (Program.IsTrueDouble(inIn))
            {
                if (Program.MyDoubleParse(inIn) >= 0)
                    return Math.Abs(Convert.ToDouble(inIn)).ToString("N2");
                else
                    return "-" + Math.Abs(Convert.ToDouble(inIn)).ToString("N2");
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Text that IsTrueDouble rejects, such as "$5" or "1,000", returns 0.00.
        /// </summary>
        public static double MyDoubleParse(string inIn)
        {
            if (Program.IsTrueDouble(inIn))
            {
                return double.Parse(inIn);
            }
            else
            {
                return 0.00;
            }

        }


        /// <summary>
        /// Doubles single quotes so the text can sit inside a SQL string literal: it's becomes
        /// it''s.
        /// </summary>
        public static string RemoveQuote(string sIn)
        {
            return sIn.Replace("'", "''");
        }

        /// <summary>
        /// Shows the failing SQL and the full exception text in a modal dialog; callers return
        /// afterwards.
        /// </summary>
        public static void ShowExp(string sIn, Exception SQLexc)
        {
            FormSQLError m_sqlform = new FormSQLError();
            m_sqlform.m_sSQL = sIn;
            m_sqlform.m_sErr = SQLexc.ToString();
            m_sqlform.ShowDialog();
        }

        /// <summary>
        /// Parses with the invariant culture and NumberStyles.Any, so group separators, a sign,
        /// parentheses and exponents are accepted. Null converts to empty text and fails.
        /// </summary>
        public static bool IsNumeric(object Expression)
        {
            double retNum;

            return Double.TryParse(Convert.ToString(Expression), System.Globalization.NumberStyles.Any, System.Globalization.NumberFormatInfo.InvariantInfo, out retNum);
        }

        /// <summary>
        /// Only reports whether the text parses as an invariant-culture date or time; the parsed
        /// value is discarded.
        /// </summary>
        public static bool IsTime(object Expression)
        {
            DateTime retTime;
            return DateTime.TryParse(Convert.ToString(Expression), System.Globalization.DateTimeFormatInfo.InvariantInfo, System.Globalization.DateTimeStyles.AdjustToUniversal, out retTime);
        }


        /// <summary>
        /// Accepts an optional leading '-', digits and at most one '.'; null or empty text fails.
        /// "-12.5" and "3" pass, while "1.2.3", "1,000" and "12-" fail. Char.IsDigit also accepts
        /// other Unicode decimal digits.
        /// </summary>
        public static bool IsTrueDouble(string inNum)
        {
            if (!doesExists(inNum))
            {
                return false;
            }

            int nPos, nIndex, nFirstPoint;

            nFirstPoint = -1;
            nPos = 0;
            nIndex = 0;

            while (nPos < inNum.Length)
            {
                if (inNum.Substring(nPos, 1) == ".")
                {
                    nIndex += 1;
                    nFirstPoint = nPos;
                }

                nPos += 1;
            }

            if (nIndex > 1)
            {
                return false;
            }


            nPos = 0;

            while (nPos < inNum.Length)
            {
                
                string cTemp = inNum.Substring(nPos, 1);

                if (cTemp == "-" && nPos == 0)
                {
                    //ok
                    
                }
                else
                {
                
                    if ((!(Char.IsDigit(Convert.ToChar(cTemp)))) && cTemp != ".")
                    {
                        return false;
                    }
                }
                nPos += 1;
            }

            return true;
        }

        /// <summary>
        /// Digits only: no sign, point or space is allowed, and null or empty text fails.
        /// </summary>
        public static bool IsTrueInt(string inNum)
        {
            if (inNum == null)
            {
                return false;
            }
            else
            {
                if (inNum == "")
                {
                    return false;
                }
            }

            int nPos;
            string cTemp;

            nPos = 0;
            while (nPos < inNum.Length)
            {
                cTemp = inNum.Substring(nPos, 1);

                if ((!(Char.IsDigit(Convert.ToChar(cTemp)))))
                {
                    return false;
                }
                nPos += 1;
            }

            return true;
        }


        /// <summary>
        /// Normalizes free-form price text to the "F" format. Spaces and '$' are removed first.
        /// Then the commas are removed if the text still is not a valid number, and after that the
        /// dots. So "$1,234.50" becomes "1234.50", while text that cannot be saved becomes
        /// "0.00".
        /// </summary>
        public static string CleanPrice(string sIn)
        {
            if (sIn == null)
            {
                return "0.00";
            }
            else
            {
                if (sIn == "")
                {
                    return "0.00";
                }
            }

            sIn = sIn.Replace(" ", "");
            sIn = sIn.Replace("$", "");

            if (!IsTrueDouble(sIn))
            {
                // The thousands commas go first, so "1,234.50" keeps its decimal point.
                sIn = sIn.Replace(",", "");
            }

            if (!IsTrueDouble(sIn))
            {
                // With the commas already gone, text such as "1.2.3" becomes "123", which is then
                // formatted as "123.00".
                sIn = sIn.Replace(".", "");
            }

            if (IsTrueDouble(sIn))
            {
                // The "F" format uses the culture's default number of decimals, two with common
                // settings, so "12.5" becomes "12.50".
                sIn = MyDoubleParse(sIn).ToString("F");
            }
            else
            {
                sIn = "0.00";
            }

            return sIn;
        }

        /// <summary>
        /// Clears working data. In restricted inventory mode it builds a command for the
        /// ClearSummaryDatabase procedure on a connection of its own; otherwise it truncates the
        /// datatable table inside a transaction on the shared connection.
        /// </summary>
        public static void ClearEssentialDatatables()
        {
            if (Program.m_sRestrictInventory == "1")
            {
                string sql = "EXEC ClearSummaryDatabase";
                SqlConnection myConnection = new SqlConnection("Initial Catalog=" + m_sCompanyName + m_sDataSource + m_sSecurityString);
                SqlCommand myCommand = new SqlCommand(sql, myConnection);
            }
            else
            {
                SqlCommand myCommand = new SqlCommand();
                myCommand.Connection = myConnection;
                SqlTransaction myTrans;

                // BeginTransaction needs the shared connection to be open already; this method
                // does not open it.
                myTrans = myConnection.BeginTransaction();
                myCommand.Transaction = myTrans;

                string delCmdDatatable = "TRUNCATE TABLE datatable ;";
                myCommand.CommandText = delCmdDatatable;

                try
                {
                    myCommand.ExecuteNonQuery();
                    myTrans.Commit();
                }
                catch (Exception SQLexc)
                {
                    Program.ShowExp(delCmdDatatable, SQLexc);
                    // A failed truncate is shown and rolled back, leaving the table's rows in
                    // place.
                    myTrans.Rollback();
                    return;
                }
            }
        }
    }
}
