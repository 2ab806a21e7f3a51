/*
 * Records clock-in and clock-out times for staff cards in staff_clock. Load creates the connection
 * and builds the keypad, whose Enter key calls Enter_Click. Enter_Click finds the card and looks
 * at the newest staff_clock row for it. It then either closes that row or starts a new one, and
 * lists up to ten of the latest rows. Fill is the shared read helper, and every step runs in one
 * try, so a failure shows the exception and skips the rest.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace RALVOLIX
{
    /// <summary>
    /// Staff scan or key in their staff card (card type 2). Enter clocks them in, or out when
    /// their last record in staff_clock is still open. Their last records are listed.
    /// </summary>
    public partial class clockinout : Form
    {
        /// <summary>
        /// Kept closed between calls: Fill's adapter opens and closes it as needed, and the write
        /// opens and closes it by hand.
        /// </summary>
        private SqlConnection myConnection;
        private SqlDataAdapter myAdapter;
        private SqlCommand myCommand;
        private DataSet dst = new DataSet();

        public clockinout()
        {
            InitializeComponent();
        }

        private void clockinout_Load(object sender, EventArgs e)
        {
            myConnection = new SqlConnection("Initial Catalog=" + Program.m_sCompanyName + Program.m_sDataSource + Program.m_sSecurityString);
            pinpad.AddKeys(flowpad, txt, false, Enter_Click);
            txt.Select();
            txt.Focus();
        }

        /// <summary>
        /// Runs a select with a single parameter and returns the row count. The named table is
        /// cleared first, so it holds only this query's rows.
        /// </summary>
        private int Fill(string sql, string name, string param, object value)
        {
            if (dst.Tables[name] != null)
                dst.Tables[name].Clear();
            myAdapter = new SqlDataAdapter(sql, myConnection);
            myAdapter.SelectCommand.Parameters.AddWithValue(param, value);
            return myAdapter.Fill(dst, name);
        }

        private void Enter_Click(object sender, EventArgs e)
        {
            string sCard = txt.Text.Trim();
            txt.Text = "";
            // Empty input is ignored and the label keeps its last message.
            if (sCard == "")
                return;
            string sql = " SELECT id, name FROM card WHERE type = 2 AND barcode = @barcode";
            try
            {
                if (Fill(sql, "staff", "@barcode", sCard) <= 0)
                {
                    lblText.ForeColor = Color.Red;
                    lblText.Text = "Unknown staff card";
                    return;
                }
                string sId = dst.Tables["staff"].Rows[0]["id"].ToString();
                string sName = dst.Tables["staff"].Rows[0]["name"].ToString();
                sql = " SELECT TOP 1 id, clock_out FROM staff_clock WHERE card_id = @card_id ORDER BY id DESC";
                // bOut is true only when the card has a record and the newest one has no
                // clock_out; a database null becomes "" through ToString. A newest row with
                // clock_out null clocks out. No rows, or a newest row already closed, clocks in.
                bool bOut = Fill(sql, "last", "@card_id", Program.MyIntParse(sId)) > 0 && dst.Tables["last"].Rows[0]["clock_out"].ToString() == "";
                if (bOut)
                    sql = " UPDATE staff_clock SET clock_out = GETDATE() WHERE id = @id";
                else
                    sql = " INSERT INTO staff_clock (card_id, name, clock_in) VALUES (@card_id, @name, GETDATE())";
                myCommand = new SqlCommand(sql);
                // All three parameters are added for either statement. @id is 0 for the insert,
                // which does not use it, and the update does not use @card_id or @name.
                myCommand.Parameters.AddWithValue("@id", bOut ? Program.MyIntParse(dst.Tables["last"].Rows[0]["id"].ToString()) : 0);
                myCommand.Parameters.AddWithValue("@card_id", Program.MyIntParse(sId));
                myCommand.Parameters.AddWithValue("@name", sName);
                myCommand.Connection = myConnection;
                myCommand.Connection.Open();
                myCommand.ExecuteNonQuery();
                myCommand.Connection.Close();

                // Read after the write, so the list already shows the new time.
                sql = " SELECT TOP 10 clock_in, clock_out FROM staff_clock WHERE card_id = @card_id ORDER BY id DESC";
                int n = Fill(sql, "times", "@card_id", Program.MyIntParse(sId));
                lv.Items.Clear();
                for (int i = 0; i < n; i++)
                {
                    DataRow r = dst.Tables["times"].Rows[i];
                    ListViewItem lvi = new ListViewItem(sName);
                    lvi.SubItems.Add(r["clock_in"].ToString());
                    lvi.SubItems.Add(r["clock_out"].ToString());
                    lv.Items.Add(lvi);
                }
                lblText.ForeColor = Color.ForestGreen;
                // The time on the label comes from this machine's clock, while the stored time
                // comes from GETDATE() on the database server.
                lblText.Text = sName + (bOut ? " clocked out " : " clocked in ") + DateTime.Now.ToString("HH:mm");
            }
            catch (Exception ex)
            {
                Program.ShowExp(sql, ex);
                // The failure may come after Open, so the connection is closed here so that the
                // next card can open it again.
                myConnection.Close();
            }
        }
    }
}
