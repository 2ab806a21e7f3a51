using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Windows.Forms;

namespace RALVOLIX
{
    /// <summary>
    /// Runs one purchase or refund on the card terminal and shows what the terminal answers. The
    /// terminal's address is the settings row eftpos_host ("host:port").
    /// </summary>
    public partial class EFTPOS : Form
    {
        public double m_dAmount = 0;
        public double m_dCashOut = 0;
        public double m_dChequeAmount = 0;
        public string m_sRefNum = "";
        public bool m_bAccepted = false;
        public string m_sReceipt = "";
        public string m_sMonitorData = "";

        public EFTPOS()
        {
            InitializeComponent();
        }

        private void EFTPOS_VisibleChanged(object sender, EventArgs e)
        {
            // Form1 keeps one EFTPOS form and shows it for every payment, so each showing is a new
            // transaction. It is sent once the dialog is on screen; OK stays disabled until the
            // answer is in, so a repeated VisibleChanged sends nothing more.
            if (!Visible || !btnOK.Enabled)
                return;
            btnOK.Enabled = false;
            txtReceipt.Text = "";
            lblAmount.Text = (m_dAmount < 0 ? "Refund " + (-m_dAmount).ToString("c") : "Purchase " + m_dAmount.ToString("c"))
                + (m_dCashOut != 0 ? "   Cash Out " + m_dCashOut.ToString("c") : "")
                + (m_dChequeAmount != 0 ? "   Cheque " + m_dChequeAmount.ToString("c") : "");
            lblStatus.Text = "Please wait, sending to the terminal ...";
            BeginInvoke(new MethodInvoker(DoTransaction));
        }

        private void DoTransaction()
        {
            // A negative amount is a refund of that amount; refunds carry no cash out.
            string sRequest = m_dAmount < 0 ? "REF " + Money(-m_dAmount) + " 0 " + m_sRefNum
                : "PUR " + Money(m_dAmount) + " " + Money(m_dCashOut) + " " + m_sRefNum;
            string sResponse;
            try
            {
                sResponse = Exchange("eftpos_host", sRequest);
            }
            catch (Exception ex)
            {
                sResponse = "XX TERMINAL NOT AVAILABLE " + ex.Message;
            }
            m_sMonitorData = sRequest + "\r\n" + sResponse;

            // The first line is the response code and text; the lines after it are the receipt.
            int nEnd = sResponse.IndexOf("\r\n");
            string sHead = nEnd < 0 ? sResponse : sResponse.Substring(0, nEnd);
            m_bAccepted = sHead.StartsWith("00 ");
            m_sReceipt = m_bAccepted && nEnd >= 0 ? sResponse.Substring(nEnd + 2) : "";
            lblStatus.Text = sHead;
            txtReceipt.Text = nEnd < 0 ? "" : sResponse.Substring(nEnd + 2);
            btnOK.Enabled = true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        internal static string Money(double d)
        {
            return d.ToString("0.00", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Sends one request line to the host named by the settings row sSetting and returns its
        /// whole answer, which ends when the host closes the connection.
        /// </summary>
        internal static string Exchange(string sSetting, string sRequest)
        {
            DataSet ds = new DataSet();
            string sql = " SELECT value FROM settings WHERE name = @name ";
            SqlDataAdapter myAdapter = new SqlDataAdapter(sql, new SqlConnection("Initial Catalog=" + Program.m_sCompanyName + Program.m_sDataSource + Program.m_sSecurityString));
            myAdapter.SelectCommand.Parameters.AddWithValue("@name", sSetting);
            myAdapter.Fill(ds, "settings");
            if (ds.Tables["settings"].Rows.Count == 0)
                throw new Exception("no setting " + sSetting);
            string[] sHost = ds.Tables["settings"].Rows[0]["value"].ToString().Split(':');

            using (TcpClient client = new TcpClient(sHost[0], Program.MyIntParse(sHost[1])))
            {
                client.ReceiveTimeout = 60000;
                NetworkStream stream = client.GetStream();
                StreamWriter writer = new StreamWriter(stream);
                writer.Write(sRequest + "\n");
                writer.Flush();
                return new StreamReader(stream).ReadToEnd().TrimEnd();
            }
        }
    }
}
