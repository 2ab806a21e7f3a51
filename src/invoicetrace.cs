/*
 * Looks up past invoices either by invoice number or by every invoice committed on the day picked
 * in dtpDate, and lists them in lvInvoice. Picking a row there loads that invoice's sales lines
 * into lvSales. Both lookups fill tables "inv" and "sales" of the shared DataSet dst through
 * myAdapter, on the connection created in invoicetrace_Load, so Load must run before any search.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace RALVOLIX
{
    /// <summary>
    /// Finds past invoices by number or by day, and shows the lines (sales) of the one picked.
    /// </summary>
    public partial class invoicetrace : Form
    {
        private SqlConnection myConnection;
        private SqlDataAdapter myAdapter;
        /// <summary>
        /// Keeps the "inv" and "sales" tables between searches. Fill adds rows to a table that
        /// already exists, so each lookup clears its table first.
        /// </summary>
        private DataSet dst = new DataSet();

        public invoicetrace()
        {
            InitializeComponent();
        }

        private void invoicetrace_Load(object sender, EventArgs e)
        {
            // The adapter opens this closed connection for each Fill and closes it again, so no
            // Open or Close call is needed here.
            myConnection = new SqlConnection("Initial Catalog=" + Program.m_sCompanyName + Program.m_sDataSource + Program.m_sSecurityString);
            dtpDate.Value = DateTime.Now;
        }

        private void txtInvoice_Click(object sender, EventArgs e)
        {
            pinpad p = new pinpad();
            p.ShowDialog();
            // Disposed while this form lives (see FormBook.txt_Click).
            p.Dispose();
            if (p.m_sAdmount != "")
                txtInvoice.Text = p.m_sAdmount;
        }

        private void btnFindNo_Click(object sender, EventArgs e)
        {
            // An invoice number of 0 or less ends the search without a query or a message.
            if (Program.MyIntParse(txtInvoice.Text) <= 0)
                return;
            LoadInvoices(" WHERE invoice_number = @num ");
        }

        private void btnFindDate_Click(object sender, EventArgs e)
        {
            // The range is half-open and covers the whole picked day whatever time dtpDate holds,
            // for example day D 00:00 up to, but not including, day D+1 00:00.
            LoadInvoices(" WHERE commit_date >= @d1 AND commit_date < @d2 ");
        }

        private void LoadInvoices(string where)
        {
            if (dst.Tables["inv"] != null)
                dst.Tables["inv"].Clear();
            // Sales lines of an invoice picked in an earlier list would otherwise stay on screen
            // beside the new results.
            lvSales.Items.Clear();
            string sql = " SELECT invoice_number, commit_date, total, sales, paid FROM invoice " + where + " ORDER BY invoice_number DESC ";
            int n = 0;
            try
            {
                myAdapter = new SqlDataAdapter(sql, myConnection);
                // All three parameters are added for either where clause, and the query reads only
                // the ones it names.
                myAdapter.SelectCommand.Parameters.AddWithValue("@num", Program.MyIntParse(txtInvoice.Text));
                myAdapter.SelectCommand.Parameters.AddWithValue("@d1", dtpDate.Value.Date);
                myAdapter.SelectCommand.Parameters.AddWithValue("@d2", dtpDate.Value.Date.AddDays(1));
                n = myAdapter.Fill(dst, "inv");
            }
            catch (Exception ex)
            {
                Program.ShowExp(sql, ex);
                // Returning here, before lvInvoice.Items.Clear, leaves the previous list on screen
                // although the "inv" table is already empty.
                return;
            }
            lvInvoice.Items.Clear();
            // Fill returns the number of rows it added, and the table was cleared above, so rows 0
            // to n-1 are exactly this search.
            for (int i = 0; i < n; i++)
            {
                DataRow r = dst.Tables["inv"].Rows[i];
                ListViewItem lvi = new ListViewItem(r["invoice_number"].ToString());
                lvi.SubItems.Add(r["commit_date"].ToString());
                lvi.SubItems.Add(Program.MyDoubleParse(r["total"].ToString()).ToString("c"));
                lvi.SubItems.Add(r["sales"].ToString());
                // A bit column reads as "True" or "False" through ToString, and a NULL reads as an
                // empty string, so only True shows "Paid".
                lvi.SubItems.Add(r["paid"].ToString() == "True" ? "Paid" : "");
                lvInvoice.Items.Add(lvi);
            }
            if (n <= 0)
            {
                FormMSG m = new FormMSG();
                m.m_sMsg = "No invoice found";
                m.ShowDialog();
                m.Dispose();
            }
        }

        private void lvInvoice_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The event also fires when the selection goes away, for example when the list is
            // cleared; the sales list is then left as it is.
            if (lvInvoice.SelectedItems.Count <= 0)
                return;
            if (dst.Tables["sales"] != null)
                dst.Tables["sales"].Clear();
            string sql = " SELECT name, quantity, commit_price, sales_total FROM sales WHERE invoice_number = @num ";
            int n = 0;
            try
            {
                myAdapter = new SqlDataAdapter(sql, myConnection);
                // The invoice number is read back from the text of the selected item's first
                // column.
                myAdapter.SelectCommand.Parameters.AddWithValue("@num", Program.MyIntParse(lvInvoice.SelectedItems[0].Text));
                n = myAdapter.Fill(dst, "sales");
            }
            catch (Exception ex)
            {
                Program.ShowExp(sql, ex);
                return;
            }
            lvSales.Items.Clear();
            for (int i = 0; i < n; i++)
            {
                DataRow r = dst.Tables["sales"].Rows[i];
                ListViewItem lvi = new ListViewItem(r["name"].ToString());
                lvi.SubItems.Add(r["quantity"].ToString());
                lvi.SubItems.Add(Program.MyDoubleParse(r["commit_price"].ToString()).ToString("c"));
                lvi.SubItems.Add(Program.MyDoubleParse(r["sales_total"].ToString()).ToString("c"));
                lvSales.Items.Add(lvi);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
