using System;
using System.Windows.Forms;

namespace RALVOLIX
{
    /// <summary>
    /// Shows this PC's activation code and takes the licence key for it on a pad. A valid key is
    /// stored in the registry, where the licence check reads it. Closing without a valid key ends
    /// the program, because Main goes on to Form1 whatever the check decided.
    /// </summary>
    public partial class FormLicense : Form
    {
        public string m_sActivationCode = "";
        bool m_bRegistered = false;

        public FormLicense()
        {
            InitializeComponent();
        }

        private void FormLicense_Load(object sender, EventArgs e)
        {
            // A PC with no code yet is registered under its own id.
            if (m_sActivationCode == "")
            {
                Program.SaveRegistry("name_value", Program.GetPCName());
                m_sActivationCode = Program.GetActivationCode(Program.GetPCName());
                Program.SaveRegistry("code_value", m_sActivationCode);
            }
            txtCode.Text = m_sActivationCode;
            pinpad.AddKeys(flowKeys, txtKey, false, btnEnter_Click);
            txtKey.Focus();
        }

        private void btnEnter_Click(object sender, EventArgs e)
        {
            // The same code the licence check (Program.SecretGo) computes for a "QREGISTRATION" licence.
            string n = Program.LoadRegistry("name_value");
            string sCom = n.Length < 14 ? "" : Program.GetActivationCode(n + n.Length.ToString() + n.Substring(2, 3) + n.Substring(5, 3) + n.Substring(7, 4) + n.Substring(10, 4) + Program.m_sSecureKey + n);
            if (sCom != "" && txtKey.Text.Trim() == sCom)
            {
                Program.SaveRegistry("key_value", sCom);
                Program.SaveRegistry("license_details", "QREGISTRATION");
                m_bRegistered = true;
                this.Close();
                return;
            }
            FormMSG m_form = new FormMSG();
            m_form.m_sMsg = "Invalid licence key.\nPlease contact vendor support with the activation code.";
            m_form.ShowDialog();
            txtKey.Text = "";
        }

        private void FormLicense_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (!m_bRegistered)
                Environment.Exit(0);
        }
    }

    public partial class Form1
    {
        /// <summary>
        /// Takes the trial state the licence check decided.
        /// </summary>
        private void DoCheckLicense()
        {
            m_bTrial = Program.m_bTrial;
        }
    }
}
