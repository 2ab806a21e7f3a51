using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RALVOLIX;
using Xunit;
using static RALVOLIX.Tests.Till;

namespace RALVOLIX.Tests
{
    public class JobsStartTests
    {
        [Fact]
        public void Job01_ConfigWritesSettingsLicenceRefusesAndForm1Loads()
        {
            Assert.NotNull(Pos);
            string dir = Directory.GetCurrentDirectory(), catalog = Program.m_sCompanyName, source = Program.m_sDataSource;
            string tmp = Path.Combine(Path.GetTempPath(), "cfg" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(tmp);
            try
            {
                // With no Settings.ini, Main opens FormConfig (Application.Run on the form; here it
                // is shown on the till's UI thread), which writes one that InitVariables reads back.
                Directory.SetCurrentDirectory(tmp);
                Assert.False(File.Exists("Settings.ini"));
                Answer<FormConfig>(f =>
                {
                    var grid = All<DataGridView>(f).First();
                    grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "StationID").Cells[1].Value = "7";
                    grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "DataSource").Cells[1].Value = source.Substring(";Data Source=".Length);
                    Press(f, "Save");
                });
                Run(() => new FormConfig().ShowDialog());
                Assert.Contains("StationID=7", File.ReadAllText("Settings.ini"));
                Program.InitVariables();
                Assert.Equal("7", Program.m_sStationID);

                // With Settings.ini and no licence in the registry, the check refuses and Main ends
                // without reaching Form1.
                Assert.Equal("", Program.LoadRegistry("key_value"));
                Assert.Throws<FormatException>(() => Program.SecretGo());
                typeof(Program).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { new string[0] });
                Assert.Single(Run(() => Application.OpenForms.OfType<Form1>().ToList()));
            }
            finally
            {
                Directory.SetCurrentDirectory(dir);
                Directory.Delete(tmp, true);
                Program.InitVariables();
                Program.m_sCompanyName = catalog;
                Program.m_sDataSource = source;
            }

            // Behind the check, Form1 has loaded the tables, the categories, the main items and
            // the first table.
            Run(() =>
            {
                Assert.Equal(12, All<Button>(Get<Control>(Pos, "contTableLayout")).Count(b => b.Text != "Close"));
                var cats = All<Button>(Get<Control>(Pos, "flpLeftCat")).Select(b => b.Text).ToList();
                Assert.Contains("Food", cats);
                Assert.Contains("Drinks", cats);
                var main = All<Button>(Get<Control>(Pos, "mainpanel")).Select(b => b.Text).ToList();
                Assert.Contains(main, t => t.Contains("Beef Noodle"));
                Assert.Equal("1", StartTable);
            });
            Assert.Empty(Errors);
        }
    }
}
