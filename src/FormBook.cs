using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace RALVOLIX
{
    /// <summary>
    /// Records the customer, phone, mobile, address and pickup or delivery time of one table, for
    /// the dockets and receipts to print. A known customer is picked through FormCustomer.
    /// </summary>
    public partial class FormBook : Form
    {
        public string m_sTableID = "";
        private SqlConnection myConnection;
        private SqlDataAdapter myAdapter;
        private SqlCommand myCommand;
        private DataSet dst = new DataSet();

        public FormBook()
        {
            InitializeComponent();
        }

        private void FormBook_Load(object sender, EventArgs e)
        {
            myConnection = new SqlConnection("Initial Catalog=" + Program.m_sCompanyName + Program.m_sDataSource + Program.m_sSecurityString);
            string sql = " SELECT * FROM tables WHERE id = @id";
            try
            {
                myAdapter = new SqlDataAdapter(sql, myConnection);
                myAdapter.SelectCommand.Parameters.AddWithValue("@id", m_sTableID);
                if (myAdapter.Fill(dst, "book") <= 0)
                    return;
            }
            catch (Exception ex)
            {
                Program.ShowExp(sql, ex);
                return;
            }
            DataRow r = dst.Tables["book"].Rows[0];
            lblTable.Text = "Table " + r["name"].ToString();
            ShowRow(r, "customer");
            txtTime.Text = r["pickup_time"].ToString();
        }

        /// <summary>
        /// Copies the contact columns of a tables or card row into the boxes; nameCol is the
        /// column that holds the customer's name.
        /// </summary>
        private void ShowRow(DataRow r, string nameCol)
        {
            txtName.Text = r[nameCol].ToString();
            txtPhone.Text = r["phone"].ToString();
            txtMobile.Text = r["mobile"].ToString();
            txtAdd1.Text = r["address1"].ToString();
            txtAdd2.Text = r["address2"].ToString();
            txtAdd3.Text = r["address3"].ToString();
        }

        /// <summary>
        /// Each box is typed on the on-screen keyboard, which starts from the box's text.
        /// </summary>
        private void txt_Click(object sender, EventArgs e)
        {
            TextBox t = (TextBox)sender;
            FormKeypad f = new FormKeypad();
            f.m_sText = t.Text;
            f.ShowDialog();
            t.Text = f.m_sText;
            // Disposed here while this form lives: Mono lays out the owner when an owned dialog
            // is finalized, and by then the owner's fonts may be gone.
            f.Dispose();
        }

        private void btnCustomer_Click(object sender, EventArgs e)
        {
            FormCustomer f = new FormCustomer();
            f.ShowDialog();
            f.Dispose();
            if (f.m_id == "")
                return;
            // The list shows only the first address line, so the details come from the card row.
            if (dst.Tables["bookcard"] != null)
                dst.Tables["bookcard"].Clear();
            string sql = " SELECT * FROM card WHERE id = @id";
            try
            {
                myAdapter = new SqlDataAdapter(sql, myConnection);
                myAdapter.SelectCommand.Parameters.AddWithValue("@id", f.m_id);
                if (myAdapter.Fill(dst, "bookcard") > 0)
                    ShowRow(dst.Tables["bookcard"].Rows[0], "name");
            }
            catch (Exception ex)
            {
                Program.ShowExp(sql, ex);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string sql = " UPDATE tables SET customer = @customer, phone = @phone, mobile = @mobile, address1 = @add1, address2 = @add2, address3 = @add3, pickup_time = @time WHERE id = @id";
            try
            {
                myCommand = new SqlCommand(sql);
                myCommand.Parameters.AddWithValue("@customer", txtName.Text);
                myCommand.Parameters.AddWithValue("@phone", txtPhone.Text);
                myCommand.Parameters.AddWithValue("@mobile", txtMobile.Text);
                myCommand.Parameters.AddWithValue("@add1", txtAdd1.Text);
                myCommand.Parameters.AddWithValue("@add2", txtAdd2.Text);
                myCommand.Parameters.AddWithValue("@add3", txtAdd3.Text);
                myCommand.Parameters.AddWithValue("@time", txtTime.Text);
                myCommand.Parameters.AddWithValue("@id", m_sTableID);
                myCommand.Connection = myConnection;
                myCommand.Connection.Open();
                myCommand.ExecuteNonQuery();
                myCommand.Connection.Close();
            }
            catch (Exception ex)
            {
                Program.ShowExp(sql, ex);
                myConnection.Close();
                return;
            }
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
