using System;
using System.Windows.Forms;

namespace RALVOLIX
{
    /// <summary>
    /// Shows m_sMsg with an OK button.
    /// </summary>
    public partial class FormMSG : Form
    {
        public string m_sMsg = "";

        public FormMSG()
        {
            InitializeComponent();
        }

        private void FormMSG_Load(object sender, EventArgs e)
        {
            txtMsg.Text = m_sMsg.Replace("\r\n", "\n").Replace("\n", "\r\n");
            btnOK.Focus();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
