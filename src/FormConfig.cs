/*
 * Lists every entry of Program.m_odSettings in a grid, one row each, then on Save copies the
 * edited values back, saves and reloads them, and tests a connection built from them. The test's
 * outcome goes into DBReady, so the file is written twice per Save.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace RALVOLIX
{
    /// <summary>
    /// Edits Settings.ini: one row per setting (database source, catalog, login, station,
    /// printers, receipt layout, customer displays and flags). Save writes the file, reloads the
    /// settings and records in DBReady whether the database answers with them.
    /// </summary>
    public partial class FormConfig : Form
    {
        public IntPtr m_hParent = IntPtr.Zero;

        public FormConfig()
        {
            InitializeComponent();
        }

        private void FormConfig_Load(object sender, EventArgs e)
        {
            Program.InitVariables();
            foreach (System.Collections.DictionaryEntry de in Program.m_odSettings)
            {
                // Rows.Add returns the new row's index; the DBReady row is locked because its
                // value comes from the connection test in Save.
                int n = gridSettings.Rows.Add(de.Key, de.Value);
                gridSettings.Rows[n].ReadOnly = (string)de.Key == "DBReady";
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Commits a cell still in edit mode, so a value typed just before pressing Save is
            // kept.
            gridSettings.EndEdit();
            foreach (DataGridViewRow row in gridSettings.Rows)
                Program.m_odSettings[row.Cells[0].Value.ToString()] = Convert.ToString(row.Cells[1].Value).Trim();
            Program.SaveSettings();
            // Reloaded before the test so the connection string below uses the values just
            // entered.
            Program.InitVariables();

            SqlConnection myConTest = new SqlConnection("Initial Catalog=" + Program.m_sCompanyName + Program.m_sDataSource + Program.m_sSecurityString);
            try
            {
                myConTest.Open();
                myConTest.Close();
                Program.m_odSettings["DBReady"] = "True";
            }
            catch (Exception exp)
            {
                Program.m_odSettings["DBReady"] = "False";
                FormMSG m_form = new FormMSG();
                m_form.m_sMsg = "Settings saved, but the database cannot be reached:\n" + exp.Message;
                m_form.ShowDialog();
            }
            Program.SaveSettings();
            Program.InitVariables();
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
