/*
 * Edits the restaurant's tables and item prices in the company database. Load creates one
 * connection and fills both lists. Each edit takes input from TypeText or the pinpad dialog,
 * writes through RunSql, then reloads the affected list so the view matches the database. The
 * shared DataSet holds "tbl" and "items", which are cleared and refilled on every load, and
 * btnNewTable_Click reads the last loaded "tbl" row to choose the next id.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace RALVOLIX
{
    /// <summary>
    /// The back office: adds, renames and switches on or off the restaurant tables, and sets item
    /// prices. The callers reload the tables after it closes.
    /// </summary>
    public partial class btncompanyok : Form
    {
        /// <summary>
        /// Shared by every query: the adapters open and close it as needed, and RunSql opens and
        /// closes it by hand.
        /// </summary>
        private SqlConnection myConnection;
        private SqlDataAdapter myAdapter;
        private SqlCommand myCommand;
        private DataSet dst = new DataSet();

        public btncompanyok()
        {
            InitializeComponent();
        }

        private void btncompanyok_Load(object sender, EventArgs e)
        {
            myConnection = new SqlConnection("Initial Catalog=" + Program.m_sCompanyName + Program.m_sDataSource + Program.m_sSecurityString);
            LoadTables();
            LoadItems();
        }

        private void LoadTables()
        {
            // Fill adds rows to an existing table of the same name, so the old rows are cleared
            // first.
            if (dst.Tables["tbl"] != null)
                dst.Tables["tbl"].Clear();
            string sql = " SELECT id, name FROM tables ORDER BY id ";
            int n = 0;
            try
            {
                myAdapter = new SqlDataAdapter(sql, myConnection);
                n = myAdapter.Fill(dst, "tbl");
            }
            catch (Exception ex)
            {
                Program.ShowExp(sql, ex);
                return;
            }
            lvTables.Items.Clear();
            for (int i = 0; i < n; i++)
            {
                DataRow r = dst.Tables["tbl"].Rows[i];
                ListViewItem lvi = new ListViewItem(r["id"].ToString());
                lvi.SubItems.Add(r["name"].ToString());
                lvTables.Items.Add(lvi);
            }
        }

        private void LoadItems()
        {
            if (dst.Tables["items"] != null)
                dst.Tables["items"].Clear();
            // The keyword is lowered and matched anywhere in the name or the category. An empty
            // box gives the pattern '%%', which lists every item.
            string sql = " SELECT code, name, price1 FROM code_relations WHERE LOWER(name) LIKE '%' + @kw + '%' OR LOWER(cat) LIKE '%' + @kw + '%' ORDER BY code ";
            int n = 0;
            try
            {
                myAdapter = new SqlDataAdapter(sql, myConnection);
                myAdapter.SelectCommand.Parameters.AddWithValue("@kw", txtKeyword.Text.Trim().ToLower());
                n = myAdapter.Fill(dst, "items");
            }
            catch (Exception ex)
            {
                Program.ShowExp(sql, ex);
                return;
            }
            lvItems.Items.Clear();
            for (int i = 0; i < n; i++)
            {
                DataRow r = dst.Tables["items"].Rows[i];
                ListViewItem lvi = new ListViewItem(r["code"].ToString());
                lvi.SubItems.Add(r["name"].ToString());
                // Shown with two decimals, so a stored 3.5 appears as 3.50. The price button
                // compares against this text.
                lvi.SubItems.Add(Program.MyDoubleParse(r["price1"].ToString()).ToString("N2"));
                lvItems.Items.Add(lvi);
            }
        }

        private bool RunSql(string sql, string id, object value)
        {
            try
            {
                myCommand = new SqlCommand(sql);
                myCommand.Parameters.AddWithValue("@id", Program.MyIntParse(id));
                myCommand.Parameters.AddWithValue("@value", value);
                myCommand.Connection = myConnection;
                myCommand.Connection.Open();
                myCommand.ExecuteNonQuery();
                myCommand.Connection.Close();
            }
            catch (Exception ex)
            {
                Program.ShowExp(sql, ex);
                // The exception may come after Open, so the connection is closed here so that the
                // next Open can succeed.
                myConnection.Close();
                return false;
            }
            return true;
        }

        private string TypeText(string text)
        {
            FormKeypad f = new FormKeypad();
            f.m_sText = text;
            f.ShowDialog();
            // Disposed while this form lives (see FormBook.txt_Click).
            f.Dispose();
            return f.m_sText.Trim();
        }

        /// <summary>
        /// A new table takes the next id after the highest one and is switched on.
        /// </summary>
        private void btnNewTable_Click(object sender, EventArgs e)
        {
            // With no tables the first id is 1. Otherwise it is the id of the last row plus one,
            // and that row has the highest id because LoadTables sorts by id: ids 1 to 12 give 13.
            int id = 1;
            if (dst.Tables["tbl"].Rows.Count > 0)
                id = Program.MyIntParse(dst.Tables["tbl"].Rows[dst.Tables["tbl"].Rows.Count - 1]["id"].ToString()) + 1;
            // The keypad starts with the new id as the suggested name, and an empty result
            // cancels.
            string name = TypeText(id.ToString());
            if (name == "")
                return;
            // The new row is switched on (activate 1), and its other columns get fixed starting
            // values.
            RunSql(" INSERT INTO tables (id, name, activate, card_id, discount_rate, reservation) VALUES (@id, @value, 1, 0, 1, '') ", id.ToString(), name);
            LoadTables();
        }

        private void btnRename_Click(object sender, EventArgs e)
        {
            if (lvTables.SelectedItems.Count <= 0)
                return;
            ListViewItem lvi = lvTables.SelectedItems[0];
            string name = TypeText(lvi.SubItems[1].Text);
            // Nothing is written when the name is empty or unchanged.
            if (name == "" || name == lvi.SubItems[1].Text)
                return;
            // lvi.Text is the id column, which RunSql parses to an int.
            RunSql(" UPDATE tables SET name = @value WHERE id = @id ", lvi.Text, name);
            LoadTables();
        }

        private void txtKeyword_Click(object sender, EventArgs e)
        {
            // The keyword is typed on the on-screen keypad, and the list is searched right away.
            txtKeyword.Text = TypeText(txtKeyword.Text);
            LoadItems();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            LoadItems();
        }

        /// <summary>
        /// The price is set on the item and on its branch rows, which the till reads first.
        /// </summary>
        private void btnPrice_Click(object sender, EventArgs e)
        {
            if (lvItems.SelectedItems.Count <= 0)
                return;
            ListViewItem lvi = lvItems.SelectedItems[0];
            pinpad p = new pinpad();
            // The dialog shows the item name and starts from the current price text, and
            // m_sAdmount holds the entered amount after it closes.
            p.m_sText = lvi.SubItems[1].Text;
            p.m_sAdmount = lvi.SubItems[2].Text;
            p.ShowDialog();
            p.Dispose();
            // A blank or unchanged amount leaves the price alone. The test compares text, so
            // typing 3.5 against a shown 3.50 counts as a change.
            if (p.m_sAdmount == lvi.SubItems[2].Text || p.m_sAdmount.Trim() == "")
                return;
            double dPrice = Program.MyDoubleParse(p.m_sAdmount);
            // Both updates run in one batch with the same @id and @value, so both tables get the
            // same price.
            RunSql(" UPDATE code_relations SET price1 = @value WHERE code = @id UPDATE code_branch SET price1 = @value WHERE code = @id ", lvi.Text, dPrice);
            LoadItems();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
