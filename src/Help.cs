using System;
using System.Windows.Forms;

namespace RALVOLIX
{
    /// <summary>
    /// Shows a help title and its text. The name shadows System.Windows.Forms.Help inside the
    /// namespace.
    /// </summary>
    public partial class Help : Form
    {
        public string helpTitle = "";
        public string helpContains = "";

        public Help()
        {
            InitializeComponent();
        }

        private void Help_Load(object sender, EventArgs e)
        {
            this.Text = helpTitle;
            lblTitle.Text = helpTitle;
            txtHelp.Text = helpContains;
            txtHelp.Select(0, 0);
            btnClose.Select();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
