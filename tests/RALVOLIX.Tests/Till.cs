using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using RALVOLIX;
using Xunit;

// Test helpers: one UI thread that runs the till, answers for modal dialogs, reads of Form1's
// private parts, the database and the printed PDFs.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RALVOLIX.Tests
{
    public static class Till
    {
        static Control s_host;
        static readonly List<KeyValuePair<Type, Action<Form>>> s_answers = new List<KeyValuePair<Type, Action<Form>>>();
        public static readonly List<string> Errors = new List<string>();
        static string s_catalog;

        /// <summary>Runs the action on the UI thread; modal dialogs it opens are answered by Answer.</summary>
        public static void Run(Action a)
        {
            if (s_host == null)
                Start();
            Exception ex = null;
            s_host.Invoke((MethodInvoker)delegate { try { a(); } catch (Exception e) { ex = e; } });
            if (ex != null)
                throw new Exception("on the UI thread", ex);
        }

        public static T Run<T>(Func<T> f)
        {
            T r = default(T);
            Run(() => { r = f(); });
            return r;
        }

        static void Start()
        {
            // The settings as the program reads them, on a new catalog that the stand-in loads
            // from the schema script.
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            Program.InitVariables();
            s_catalog = "t" + DateTime.Now.ToString("MMddHHmmss") + Process.GetCurrentProcess().Id;
            Program.m_sCompanyName = s_catalog;
            Program.myConnection = new SqlConnection(Conn);

            Exec(File.ReadAllText("menu.sql"));

            // The first start of the day asks for the opening float.
            Answer<FormFloat>(f => Enter(f, "100"));
            var ready = new ManualResetEvent(false);
            var t = new Thread(() =>
            {
                s_host = new Control();
                s_host.CreateControl();
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) => AnswerDialogs();
                timer.Start();
                ready.Set();
                // Behind the licence check: SecretGo2 tests the connection and runs Form1.
                Program.SecretGo2();
            });
            t.SetApartmentState(ApartmentState.STA);
            t.IsBackground = true;
            t.Start();
            ready.WaitOne();
            for (int i = 0; i < 600 && (s_form = FindForm()) == null; i++)
                Thread.Sleep(100);
            Idle();
            StartTable = Run(() => Get<Label>(s_form, "lbltblid").Text);
        }

        /// <summary>The till's main form, once it has loaded.</summary>
        public static Form1 Pos
        {
            get { if (s_host == null) Start(); return s_form; }
        }
        static Form1 s_form;

        /// <summary>The table Form1 showed when it had loaded.</summary>
        public static string StartTable;

        static Form1 FindForm()
        {
            Form1 f = null;
            s_host.Invoke((MethodInvoker)delegate { f = Application.OpenForms.OfType<Form1>().FirstOrDefault(x => x.Visible); });
            return f;
        }

        public static string Conn
        {
            get { return "Initial Catalog=" + Program.m_sCompanyName + Program.m_sDataSource + Program.m_sSecurityString; }
        }

        /// <summary>The next dialog of type T that opens is handed to the action (which closes it).</summary>
        public static void Answer<T>(Action<T> a) where T : Form
        {
            lock (s_answers)
                s_answers.Add(new KeyValuePair<Type, Action<Form>>(typeof(T), f => a((T)f)));
        }

        /// <summary>Answers the next MessageBox (under Mono a modal form of its own) with the button of that caption.</summary>
        public static void AnswerBox(string caption)
        {
            Type box = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic);
            object a = typeof(Till).GetMethod("Pressing", BindingFlags.NonPublic | BindingFlags.Static).MakeGenericMethod(box).Invoke(null, new object[] { caption });
            typeof(Till).GetMethod("Answer").MakeGenericMethod(box).Invoke(null, new[] { a });
        }

        static Action<T> Pressing<T>(string caption) where T : Form
        {
            return f => Press(f, caption);
        }

        static readonly HashSet<Form> s_seen = new HashSet<Form>();
        static readonly Dictionary<Form, DateTime> s_waiting = new Dictionary<Form, DateTime>();

        static void AnswerDialogs()
        {
            // A form shown again (Form1 keeps some dialogs) is answered anew.
            s_seen.RemoveWhere(f => !f.Visible);
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Visible || !f.Modal || s_seen.Contains(f))
                    continue;
                KeyValuePair<Type, Action<Form>> answer;
                lock (s_answers)
                {
                    answer = s_answers.FirstOrDefault(p => p.Key == f.GetType());
                    if (answer.Value != null)
                        s_answers.Remove(answer);
                }
                if (answer.Value != null)
                {
                    s_seen.Add(f);
                    // Answered after this tick, so dialogs the answer opens are answered too.
                    Form g = f;
                    s_host.BeginInvoke((MethodInvoker)delegate { answer.Value(g); });
                }
                else if (!s_waiting.ContainsKey(f))
                    s_waiting[f] = DateTime.Now;
                else if (DateTime.Now - s_waiting[f] > TimeSpan.FromSeconds(20))
                {
                    // A dialog nobody answers would hang the run: it is closed and noted.
                    s_seen.Add(f);
                    Errors.Add("unanswered dialog " + f.GetType().Name + ": " + f.Text);
                    f.Close();
                }
                if (s_seen.Contains(f) || answer.Value != null)
                    continue;
                if (f is FormSQLError || f is FormMSG)
                {
                    // Unexpected messages are noted for the test and closed.
                    s_seen.Add(f);
                    Errors.Add(f is FormSQLError ? ((FormSQLError)f).m_sErr + "\n" + ((FormSQLError)f).m_sSQL : ((FormMSG)f).m_sMsg);
                    f.Close();
                }
            }
        }

        // Private parts of a form.
        public static T Get<T>(object o, string name)
        {
            var fi = o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
            if (fi != null)
                return (T)fi.GetValue(o);
            return (T)o.GetType().GetProperty(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        public static void Set(object o, string name, object value)
        {
            o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).SetValue(o, value);
        }

        public static object Call(object o, string name, params object[] args)
        {
            var mi = o.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
                .First(m => m.Name == name && m.GetParameters().Length == args.Length);
            try { return mi.Invoke(o, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        /// <summary>Waits until no modal dialog is open on the UI thread.</summary>
        public static void Idle()
        {
            for (int i = 0; i < 300; i++)
            {
                bool modal = false;
                s_host.Invoke((MethodInvoker)delegate { modal = Application.OpenForms.Cast<Form>().Any(f => f.Modal && f.Visible); });
                if (!modal)
                    return;
                Thread.Sleep(100);
            }
        }

        /// <summary>Types the text into the dialog's first text box and presses its Enter key.</summary>
        public static void Enter(Form f, string text)
        {
            All<TextBox>(f).First().Text = text;
            Press(f, "Enter");
        }

        /// <summary>Clicks the button of the dialog with that caption.</summary>
        public static void Press(Control f, string caption)
        {
            All<Button>(f).First(b => b.Text == caption).PerformClick();
        }

        public static IEnumerable<T> All<T>(Control c) where T : Control
        {
            foreach (Control x in c.Controls)
            {
                if (x is T)
                    yield return (T)x;
                foreach (T y in All<T>(x))
                    yield return y;
            }
        }

        public static void Click(object form, string button)
        {
            Get<Button>(form, button).PerformClick();
        }

        // The database.
        public static DataTable Query(string sql, params object[] nameValues)
        {
            using (var con = new SqlConnection(Conn))
            {
                var da = new SqlDataAdapter(sql, con);
                for (int i = 0; i < nameValues.Length; i += 2)
                    da.SelectCommand.Parameters.AddWithValue((string)nameValues[i], nameValues[i + 1]);
                var ds = new DataSet();
                da.Fill(ds, "t");
                return ds.Tables["t"];
            }
        }

        public static string Scalar(string sql, params object[] nameValues)
        {
            DataTable t = Query(sql, nameValues);
            return t.Rows.Count == 0 ? null : t.Rows[0][0].ToString();
        }

        public static void Exec(string sql, params object[] nameValues)
        {
            Query(sql, nameValues);
        }

        // The printed PDFs (cups-pdf writes each job as a PDF under ~/PDF).
        public static string PdfDir
        {
            get { return Path.Combine(Environment.GetEnvironmentVariable("HOME") ?? "/root", "PDF"); }
        }

        public static DateTime Mark()
        {
            Thread.Sleep(1100);
            return DateTime.Now;
        }

        /// <summary>Text of the PDFs written since the mark, waiting for at least count of them.</summary>
        public static string Printed(DateTime since, int count = 1)
        {
            for (int i = 0; i < 100; i++)
            {
                var files = Directory.Exists(PdfDir) ? new DirectoryInfo(PdfDir).GetFiles("*.pdf").Where(f => f.LastWriteTime >= since && f.Length > 0).OrderBy(f => f.LastWriteTime).ToList() : new List<FileInfo>();
                if (files.Count >= count)
                {
                    Thread.Sleep(500);
                    return string.Join("\n", files.Select(f => PdfText(f.FullName)));
                }
                Thread.Sleep(200);
            }
            return "";
        }

        // The text printed since the mark, once the pattern is found count times in it (other runs print
        // to the same folder).
        public static string PrintedWith(DateTime mark, string pattern, int count = 1)
        {
            string s = "";
            for (int i = 0; i < 40 && Regex.Matches(s, pattern).Count < count; i++, Thread.Sleep(500))
                s = Printed(mark);
            return s;
        }

        static string PdfText(string path)
        {
            var p = Process.Start(new ProcessStartInfo("pdftotext", "-layout \"" + path + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
            string s = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return s;
        }
    }
}
