/*
 * Looks up the entered card among type-2 rows of the card table and, on a match, also reads
 * my_branch_id from settings. The card's id and name, the branch and m_bLoggedin = true are left
 * in the public fields for the caller to read once the form closes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace RALVOLIX
{
    /// <summary>
    /// Staff log in by scanning or keying in their staff card (card type 2). Close leaves
    /// m_bLoggedin false.
    /// </summary>
    public partial class FormLogin : Form
    {
        public bool m_bLoggedin = false;
        public string m_sSalesName = "";
        public string m_sSalesId = "";
        public string m_sBranchId = "";

        public FormLogin()
        {
            InitializeComponent();
        }

        private void FormLogin_Load(object sender, EventArgs e)
        {
            // The pad's enter key runs Enter_Click.
            pinpad.AddKeys(flowpad, txt, false, Enter_Click);
            txt.Select();
            txt.Focus();
        }

        private void Enter_Click(object sender, EventArgs e)
        {
            string sCard = txt.Text.Trim();
            // The box is cleared before the lookup, so after an unknown card it is ready for the
            // next scan; blank input does nothing.
            txt.Text = "";
            if (sCard == "")
                return;

            DataSet ds = new DataSet();
            // SqlDataAdapter.Fill opens and closes a closed connection itself, so both queries
            // share it without an Open call.
            SqlConnection myConnection = new SqlConnection("Initial Catalog=" + Program.m_sCompanyName + Program.m_sDataSource + Program.m_sSecurityString);
            string sql = " SELECT id, name FROM card WHERE type = 2 AND barcode = @barcode";
            try
            {
                SqlDataAdapter myAdapter = new SqlDataAdapter(sql, myConnection);
                myAdapter.SelectCommand.Parameters.AddWithValue("@barcode", sCard);
                // Fill returns the rows added; none turns the prompt red and keeps the form open.
                // With several matches the first row is used.
                if (myAdapter.Fill(ds, "card") <= 0)
                {
                    lblText.ForeColor = Color.Red;
                    lblText.Text = "Unknown staff card";
                    return;
                }
                // The till's own branch, as Form1 reads it at start.
                sql = " SELECT value FROM settings WHERE name = 'my_branch_id'";
                myAdapter = new SqlDataAdapter(sql, myConnection);
                myAdapter.Fill(ds, "branch");
            }
            catch (Exception ex)
            {
                // The SQL shown is whichever query failed; m_bLoggedin stays false.
                Program.ShowExp(sql, ex);
                return;
            }
            m_sSalesId = ds.Tables["card"].Rows[0]["id"].ToString();
            m_sSalesName = ds.Tables["card"].Rows[0]["name"].ToString();
            // With no my_branch_id row, m_sBranchId stays "".
            if (ds.Tables["branch"].Rows.Count > 0)
                m_sBranchId = ds.Tables["branch"].Rows[0]["value"].ToString();
            m_bLoggedin = true;
            this.Close();
        }
    }
}
