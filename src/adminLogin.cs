/*
 * Checks a staff card against the one permission column that cmd selects and, on success, sets the
 * flag for cmd and closes. The caller sets cmd before the form is shown. Load puts cmd into the
 * heading and builds the keypad through pinpad.AddKeys, whose Enter key calls Enter_Click. A card
 * that is unknown or not allowed gets a red message and leaves the form open for another try.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace RALVOLIX
{
    /// <summary>
    /// A supervisor scans or keys in a staff card (card type 2). The card's right for cmd
    /// ("refund", "dis", "report" or "backoffice") sets the matching flag.
    /// </summary>
    public partial class adminLogin : Form
    {
        /// <summary>
        /// Must be set before Load runs; any value other than the four known commands makes Enter
        /// do nothing except clear the box.
        /// </summary>
        public string cmd = "";
        public bool m_bRefund = false;
        public bool m_bDis = false;
        public bool m_bReport = false;
        public bool m_bBackoffice = false;

        public adminLogin()
        {
            InitializeComponent();
        }

        private void adminLogin_Load(object sender, EventArgs e)
        {
            lblText.Text = "Supervisor card for " + cmd;
            pinpad.AddKeys(flowpad, txt, false, Enter_Click);
            txt.Select();
            txt.Focus();
        }

        private void Enter_Click(object sender, EventArgs e)
        {
            // sCol stays "" for an unknown cmd, and the check below then stops before any query.
            string sCol = "";
            switch (cmd)
            {
                case "refund": sCol = "can_refund"; break;
                case "dis": sCol = "can_discount"; break;
                case "report": sCol = "can_report"; break;
                case "backoffice": sCol = "can_backoffice"; break;
            }
            string sCard = txt.Text.Trim();
            // The box is cleared before the checks, so every attempt starts empty, even after a
            // failure.
            txt.Text = "";
            if (sCard == "" || sCol == "")
                return;

            DataSet ds = new DataSet();
            // The column name comes from the switch above, never from the user.
            string sql = " SELECT name, " + sCol + " AS allowed FROM card WHERE type = 2 AND barcode = @barcode";
            try
            {
                SqlDataAdapter myAdapter = new SqlDataAdapter(sql, new SqlConnection("Initial Catalog=" + Program.m_sCompanyName + Program.m_sDataSource + Program.m_sSecurityString));
                myAdapter.SelectCommand.Parameters.AddWithValue("@barcode", sCard);
                myAdapter.Fill(ds, "card");
            }
            catch (Exception ex)
            {
                Program.ShowExp(sql, ex);
                return;
            }
            lblText.ForeColor = Color.Red;
            if (ds.Tables["card"].Rows.Count <= 0)
            {
                lblText.Text = "Unknown staff card";
                return;
            }
            DataRow dr = ds.Tables["card"].Rows[0];
            // A bit column comes back as a bool whose text is "True" or "False", which bool.Parse
            // reads back.
            if (!bool.Parse(dr["allowed"].ToString()))
            {
                lblText.Text = dr["name"].ToString() + " may not do this";
                return;
            }
            // Only the flag that matches cmd becomes true; the other three are reset to false.
            m_bRefund = cmd == "refund";
            m_bDis = cmd == "dis";
            m_bReport = cmd == "report";
            m_bBackoffice = cmd == "backoffice";
            this.Close();
        }
    }
}
