using System;
using System.Drawing;
using System.Windows.Forms;

namespace RALVOLIX
{
    /// <summary>
    /// Takes a discount for the ticked lines. m_sText2 is the prompt, m_pw "1" hides the typed
    /// text, and with bTotal the figure is a percent of the line, so it may not pass 100.
    /// m_sAdmount stays "" when the pad is closed.
    /// </summary>
    public partial class FormDis : Form
    {
        public string m_pw = "0";
        public string m_sText2 = "";
        public bool bTotal = false;
        public string m_sAdmount = "";

        public FormDis()
        {
            InitializeComponent();
        }

        private void FormDis_Load(object sender, EventArgs e)
        {
            lblText.Text = m_sText2 + (bTotal ? " (%)" : "");
            txt.UseSystemPasswordChar = m_pw == "1";
            pinpad.AddKeys(flowpad, txt, true, Enter_Click);
            txt.Select();
            txt.Focus();
        }

        private void Enter_Click(object sender, EventArgs e)
        {
            if (bTotal && Program.MyDoubleParse(txt.Text) > 100)
            {
                lblText.ForeColor = Color.Red;
                lblText.Text = m_sText2 + " 0 - 100 %";
                return;
            }
            m_sAdmount = txt.Text;
            this.Close();
        }
    }
}
