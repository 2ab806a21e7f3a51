using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace RALVOLIX
{
    /// <summary>
    /// Lists the reservations (table_reservation rows and the tables' notes). A table key books
    /// that table for the date shown, through Booking, which saves the note.
    /// </summary>
    public partial class FormResvList : Form
    {
        private SqlConnection myConnection;
        private SqlDataAdapter myAdapter;
        private SqlCommand myCommand;
        private DataSet dst = new DataSet();

        public FormResvList()
        {
            InitializeComponent();
        }

        private void FormResvList_Load(object sender, EventArgs e)
        {
            myConnection = new SqlConnection("Initial Catalog=" + Program.m_sCompanyName + Program.m_sDataSource + Program.m_sSecurityString);
            dtpDate.Value = DateTime.Now;
            string sql = " SELECT id, name FROM tables WHERE activate = 1 ORDER BY id ";
            int n = 0;
            try
            {
                myAdapter = new SqlDataAdapter(sql, myConnection);
                n = myAdapter.Fill(dst, "rtables");
            }
            catch (Exception ex)
            {
                Program.ShowExp(sql, ex);
                return;
            }
            for (int i = 0; i < n; i++)
            {
                Button b = new Button();
                b.BackgroundImage = RALVOLIX.Properties.Resources.keybg1;
                b.BackgroundImageLayout = ImageLayout.Stretch;
                b.Font = new Font("Arial", 14F, FontStyle.Bold);
                b.Size = new Size(110, 60);
                b.Text = dst.Tables["rtables"].Rows[i]["name"].ToString();
                b.Tag = dst.Tables["rtables"].Rows[i]["id"].ToString();
                b.Click += new EventHandler(TableButton_Click);
                flowTables.Controls.Add(b);
            }
            LoadData();
        }

        private void LoadData()
        {
            if (dst.Tables["resv"] != null)
                dst.Tables["resv"].Clear();
            string sql = " SELECT r.id, t.id AS table_id, t.name, r.date, t.reservation FROM tables t ";
            sql += " LEFT OUTER JOIN table_reservation r ON r.table_id = t.id ";
            sql += " WHERE r.table_id = t.id OR t.reservation <> '' ORDER BY r.date, t.id ";
            int n = 0;
            try
            {
                myAdapter = new SqlDataAdapter(sql, myConnection);
                n = myAdapter.Fill(dst, "resv");
            }
            catch (Exception ex)
            {
                Program.ShowExp(sql, ex);
                return;
            }
            lv.Items.Clear();
            for (int i = 0; i < n; i++)
            {
                DataRow r = dst.Tables["resv"].Rows[i];
                ListViewItem lvi = new ListViewItem(r["name"].ToString());
                lvi.SubItems.Add(r["date"] is DateTime ? ((DateTime)r["date"]).ToString("dd/MM/yyyy HH:mm") : "");
                lvi.SubItems.Add(r["reservation"].ToString());
                lvi.Tag = i;
                lv.Items.Add(lvi);
            }
        }

        private bool RunSql(string sql, params object[] nameValues)
        {
            try
            {
                myCommand = new SqlCommand(sql);
                for (int i = 0; i < nameValues.Length; i += 2)
                    myCommand.Parameters.AddWithValue((string)nameValues[i], nameValues[i + 1]);
                myCommand.Connection = myConnection;
                myCommand.Connection.Open();
                myCommand.ExecuteNonQuery();
                myCommand.Connection.Close();
            }
            catch (Exception ex)
            {
                Program.ShowExp(sql, ex);
                myConnection.Close();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Opens Booking on the table; a note saved there is recorded for the date chosen.
        /// </summary>
        private void TableButton_Click(object sender, EventArgs e)
        {
            string tid = ((Button)sender).Tag.ToString();
            Booking f = new Booking();
            f.tableID = int.Parse(tid);
            f.ShowDialog();
            // Disposed while this form lives (see FormBook.txt_Click).
            f.Dispose();
            if (f.bookinginfo != "")
                RunSql(" INSERT INTO table_reservation (table_id, date) VALUES (@tid, @date) ", "@tid", tid, "@date", dtpDate.Value);
            LoadData();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (lv.SelectedItems.Count <= 0)
                return;
            DataRow r = dst.Tables["resv"].Rows[(int)lv.SelectedItems[0].Tag];
            Booking f = new Booking();
            f.tableID = int.Parse(r["table_id"].ToString());
            f.ShowDialog();
            f.Dispose();
            LoadData();
        }

        /// <summary>
        /// Removes the reservation; the table's note is rebuilt from the reservations left.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lv.SelectedItems.Count <= 0)
                return;
            DataRow r = dst.Tables["resv"].Rows[(int)lv.SelectedItems[0].Tag];
            RunSql(" DELETE FROM table_reservation WHERE id = @rid ", "@rid", r["id"].ToString() == "" ? "0" : r["id"].ToString());
            Program.RefreshTableReservation(r["table_id"].ToString());
            LoadData();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
