using System;
using System.Windows.Forms;

namespace RALVOLIX
{
    /// <summary>
    /// Shows a failed statement (m_sSQL) and its error (m_sErr).
    /// </summary>
    public partial class FormSQLError : Form
    {
        public string m_sSQL = "";
        public string m_sErr = "";

        public FormSQLError()
        {
            InitializeComponent();
        }

        private void FormSQLError_Load(object sender, EventArgs e)
        {
            txtSQL.Text = m_sSQL;
            // CRLF is first collapsed to LF so the second replace cannot turn it into CR CR LF,
            // and a multiline TextBox breaks lines only on CRLF.
            txtErr.Text = m_sErr.Replace("\r\n", "\n").Replace("\n", "\r\n");
            btnOK.Focus();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
