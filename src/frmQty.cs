using System;
using System.Windows.Forms;

namespace RALVOLIX
{
    /// <summary>
    /// Picks a table number from 1 to m_iCards. m_sChangeQty is the number, or "" on Close.
    /// </summary>
    public partial class frmQty : Form
    {
        public int m_iCards = 0;
        public string m_sChangeQty = "";

        public frmQty()
        {
            InitializeComponent();
        }

        private void frmQty_Load(object sender, EventArgs e)
        {
            for (int i = 1; i <= m_iCards; i++)
            {
                string sTable = i.ToString();
                flowTables.Controls.Add(pinpad.MakeKey(sTable, 100, delegate { m_sChangeQty = sTable; this.Close(); }));
            }
            flowTables.Controls.Add(pinpad.MakeKey("Close", 100, delegate { this.Close(); }));
        }
    }
}
