using System;
using System.Data;
using System.Windows.Forms;

namespace RALVOLIX
{
    /// <summary>
    /// Loyalty redeem and top-up for one card on the loyalty server (settings row loyalty_host,
    /// "host:port"). Redeem and top-up stay 0 unless the server accepted them.
    /// </summary>
    public partial class FormTransactor : Form
    {
        public DataTable m_dtCart;
        public double m_dOrderTotal = 0;
        public string m_sCardNumber = "";
        public double m_dRedeemTotal = 0;
        public double m_dTopup = 0;
        public string m_sMsgReceipt = "";
        public double m_dLoyaltyBalance = 0;
        public double m_dCashBalance = 0;

        double m_dRedeem = 0;
        double m_dTop = 0;

        public FormTransactor()
        {
            InitializeComponent();
        }

        private void FormTransactor_Load(object sender, EventArgs e)
        {
            lblCard.Text = "Card " + m_sCardNumber;
            lblOrder.Text = "Order Total " + m_dOrderTotal.ToString("c");
            foreach (DataRow dr in m_dtCart.Rows)
            {
                listCart.Items.Add(dr["qty"] + " x " + dr["name"] + "   " + dr["total"]);
            }
            // The balance fetched here sets m_dLoyaltyBalance, which the redeem prompt uses for
            // its maximum.
            DoRequest("BAL " + m_sCardNumber);
        }

        /// <summary>
        /// The server answers "OK points cash" and then its receipt lines, or "ERR reason".
        /// </summary>
        private bool DoRequest(string sRequest)
        {
            string sResponse;
            try
            {
                sResponse = EFTPOS.Exchange("loyalty_host", sRequest);
            }
            catch (Exception ex)
            {
                // A connection failure becomes an ERR reply, so it follows the same path: the text
                // is shown in lblStatus and false is returned.
                sResponse = "ERR LOYALTY SERVER NOT AVAILABLE " + ex.Message;
            }
            int nEnd = sResponse.IndexOf("\r\n");
            // Only the first line is the header. For example, "OK 120.50 15.00" gives points
            // 120.50 in sHead[1] and cash 15.00 in sHead[2].
            string[] sHead = (nEnd < 0 ? sResponse : sResponse.Substring(0, nEnd)).Split(' ');
            // Any reply not starting with OK is shown whole, and the balances and receipt keep
            // their previous values.
            if (sHead[0] != "OK")
            {
                lblStatus.Text = sResponse;
                return false;
            }
            m_dLoyaltyBalance = Program.MyDoubleParse(sHead[1]);
            m_dCashBalance = Program.MyDoubleParse(sHead[2]);
            // The receipt is everything after the first CRLF (+2 skips it). It is empty when the
            // reply has only a header.
            m_sMsgReceipt = nEnd < 0 ? "" : sResponse.Substring(nEnd + 2);
            lblBalance.Text = "Loyalty " + m_dLoyaltyBalance.ToString("c") + "   iCash " + m_dCashBalance.ToString("c");
            lblStatus.Text = "";
            return true;
        }

        private void btnRedeem_Click(object sender, EventArgs e)
        {
            // The prompt gives the most that can be redeemed: the balance, at most the order total.
            pinpad pad = new pinpad();
            // With a balance of 30 and an order of 25 the prompt shows 25.00, and a negative
            // balance shows 0.00. The amount typed is not limited here.
            pad.m_sText = "Redeem Amount (max " + Math.Max(0, Math.Min(m_dLoyaltyBalance, m_dOrderTotal)).ToString("0.00") + ")";
            pad.ShowDialog();
            // The amount is rounded to cents before it is shown or sent.
            m_dRedeem = Math.Round(Program.MyDoubleParse(pad.m_sAdmount), 2);
            lblRedeem.Text = "Redeem " + m_dRedeem.ToString("c");
        }

        private void btnTopup_Click(object sender, EventArgs e)
        {
            pinpad pad = new pinpad();
            pad.m_sText = "Topup Amount";
            pad.ShowDialog();
            m_dTop = Math.Round(Program.MyDoubleParse(pad.m_sAdmount), 2);
            lblTopup.Text = "Topup " + m_dTop.ToString("c");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The entered amounts reach the public fields only after the server accepts the
            // transaction. On ERR the form stays open showing the reason.
            if (!DoRequest("TXN " + m_sCardNumber + " " + EFTPOS.Money(m_dOrderTotal) + " " + EFTPOS.Money(m_dRedeem) + " " + EFTPOS.Money(m_dTop)))
                return;
            m_dRedeemTotal = m_dRedeem;
            m_dTopup = m_dTop;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel leaves m_dRedeemTotal and m_dTopup at 0.
            Close();
        }
    }
}
