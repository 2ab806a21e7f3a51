using System;
using System.Windows.Forms;

namespace RALVOLIX
{
    /// <summary>
    /// The card terminal's admin screen: sub totals and settlement. The last answer's code and text
    /// are kept in m_sResponseCode and m_sResponseText. Settlement is offered only with m_bAdmin.
    /// </summary>
    public partial class EftposIngenico : Form
    {
        public bool m_bAdmin = false;
        public string m_sResponseCode = "";
        public string m_sResponseText = "";

        public EftposIngenico()
        {
            InitializeComponent();
        }

        private void EftposIngenico_Load(object sender, EventArgs e)
        {
            btnSettlement.Enabled = m_bAdmin;
        }

        private void btnTotals_Click(object sender, EventArgs e)
        {
            DoAdmin("TOT");
        }

        private void btnSettlement_Click(object sender, EventArgs e)
        {
            DoAdmin("SET");
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Sends one admin request. The answer's first line is "code text", and the lines after it
        /// are the terminal's report.
        /// </summary>
        private void DoAdmin(string sRequest)
        {
            string sResponse;
            try
            {
                sResponse = EFTPOS.Exchange("eftpos_host", sRequest);
            }
            catch (Exception ex)
            {
                sResponse = "XX TERMINAL NOT AVAILABLE " + ex.Message;
            }
            int nEnd = sResponse.IndexOf("\r\n");
            string sHead = nEnd < 0 ? sResponse : sResponse.Substring(0, nEnd);
            int nSpace = sHead.IndexOf(' ');
            m_sResponseCode = nSpace < 0 ? sHead : sHead.Substring(0, nSpace);
            m_sResponseText = nSpace < 0 ? "" : sHead.Substring(nSpace + 1);
            lblResponse.Text = m_sResponseCode + "  " + m_sResponseText;
            txtReport.Text = nEnd < 0 ? "" : sResponse.Substring(nEnd + 2);
        }
    }
}
