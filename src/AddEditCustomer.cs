/*
 * Adds or edits one row of the card table through a form of text boxes. On load, when m_id is set,
 * that row is read into dst and copied into the boxes, and each box opens a keypad dialog when
 * clicked. Save checks the name, then runs one SQL batch that inserts or updates the row, puts the
 * id in an empty barcode, and reads id and barcode back into dst's "save" table. Its first row
 * sets m_id, m_sBarcode and m_sBarcode_print before the form closes. Save reuses the connection
 * built on load.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace RALVOLIX
{
    /// <summary>
    /// Adds a customer card (type 1), or edits the card whose id the caller puts in m_id. On save,
    /// m_sBarcode holds the card id and m_sBarcode_print the card's barcode; both stay "" when the
    /// form is cancelled.
    /// </summary>
    public partial class AddEditCustomer : Form
    {
        public string m_id = "";
        public string m_sBarcode = "";
        public string m_sBarcode_print = "";
        private SqlConnection myConnection;
        private SqlDataAdapter myAdapter;
        private DataSet dst = new DataSet();

        public AddEditCustomer()
        {
            InitializeComponent();
        }

        private void AddEditCustomer_Load(object sender, EventArgs e)
        {
            // Built before the m_id check, because save needs it for new cards as well.
            myConnection = new SqlConnection("Initial Catalog=" + Program.m_sCompanyName + Program.m_sDataSource + Program.m_sSecurityString);
            if (m_id == "")
                return;
            string sql = " SELECT * FROM card WHERE id = @id";
            try
            {
                myAdapter = new SqlDataAdapter(sql, myConnection);
                myAdapter.SelectCommand.Parameters.AddWithValue("@id", m_id);
                // If no row has this id, the boxes stay empty and m_id stays set, so a later save
                // takes the update branch.
                if (myAdapter.Fill(dst, "card") <= 0)
                    return;
            }
            catch (Exception ex)
            {
                Program.ShowExp(sql, ex);
                return;
            }
            // Only the first row is read; the lookup is by id.
            DataRow r = dst.Tables["card"].Rows[0];
            txtName.Text = r["name"].ToString();
            txtPhone.Text = r["phone"].ToString();
            txtMobile.Text = r["mobile"].ToString();
            txtAdd1.Text = r["address1"].ToString();
            txtAdd2.Text = r["address2"].ToString();
            txtAdd3.Text = r["address3"].ToString();
            txtCity.Text = r["city"].ToString();
            txtBarcode.Text = r["barcode"].ToString();
        }

        private void txt_Click(object sender, EventArgs e)
        {
            TextBox t = (TextBox)sender;
            FormKeypad f = new FormKeypad();
            f.m_sText = t.Text;
            f.ShowDialog();
            t.Text = f.m_sText;
            // Disposed while this form lives (see FormBook.txt_Click).
            f.Dispose();
        }

        /// <summary>
        /// A card saved with no barcode gets its id as barcode, so the tab search by id and the
        /// barcode lookup both find it.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Only the name is required, and a name of spaces counts as empty.
            if (txtName.Text.Trim() == "")
            {
                FormMSG m = new FormMSG();
                m.m_sMsg = "Please enter the customer name";
                m.ShowDialog();
                m.Dispose();
                return;
            }
            string sql = "";
            if (m_id == "")
            {
                sql = " INSERT INTO card (type, name, trading_name, barcode, phone, mobile, address1, address2, address3, city, balance) ";
                sql += " VALUES (1, @name, @name, @barcode, @phone, @mobile, @add1, @add2, @add3, @city, 0) ";
                // SCOPE_IDENTITY() gives the id inserted earlier in this batch, so these two
                // statements reach only the new row. The card number is trimmed before saving, so
                // a number of spaces is stored as '' and replaced here.
                sql += " UPDATE card SET barcode = id WHERE id = SCOPE_IDENTITY() AND barcode = '' ";
                sql += " SELECT id, barcode FROM card WHERE id = SCOPE_IDENTITY() ";
            }
            else
            {
                sql = " UPDATE card SET name = @name, trading_name = @name, barcode = @barcode, phone = @phone, mobile = @mobile, ";
                sql += " address1 = @add1, address2 = @add2, address3 = @add3, city = @city WHERE id = @id ";
                sql += " UPDATE card SET barcode = id WHERE id = @id AND barcode = '' ";
                sql += " SELECT id, barcode FROM card WHERE id = @id ";
            }
            // Fill adds rows to an existing table, so clearing it keeps Rows[0] from holding an
            // earlier save's result.
            if (dst.Tables["save"] != null)
                dst.Tables["save"].Clear();
            try
            {
                myAdapter = new SqlDataAdapter(sql, myConnection);
                // Name, card number and both phones are trimmed; address lines and city are stored
                // as typed.
                myAdapter.SelectCommand.Parameters.AddWithValue("@name", txtName.Text.Trim());
                myAdapter.SelectCommand.Parameters.AddWithValue("@barcode", txtBarcode.Text.Trim());
                myAdapter.SelectCommand.Parameters.AddWithValue("@phone", txtPhone.Text.Trim());
                myAdapter.SelectCommand.Parameters.AddWithValue("@mobile", txtMobile.Text.Trim());
                myAdapter.SelectCommand.Parameters.AddWithValue("@add1", txtAdd1.Text);
                myAdapter.SelectCommand.Parameters.AddWithValue("@add2", txtAdd2.Text);
                myAdapter.SelectCommand.Parameters.AddWithValue("@add3", txtAdd3.Text);
                myAdapter.SelectCommand.Parameters.AddWithValue("@city", txtCity.Text);
                // Added in both branches; the insert batch does not use it.
                myAdapter.SelectCommand.Parameters.AddWithValue("@id", m_id);
                // Only the final SELECT returns rows, so "save" holds one row of id and barcode.
                // With zero rows the form stays open and the output fields keep their values.
                if (myAdapter.Fill(dst, "save") <= 0)
                    return;
            }
            catch (Exception ex)
            {
                Program.ShowExp(sql, ex);
                myConnection.Close();
                return;
            }
            string id = dst.Tables["save"].Rows[0]["id"].ToString();
            m_id = id;
            // Example: new card 57 saved with a blank card number gives m_sBarcode "57" and
            // m_sBarcode_print "57". With card number "A100", m_sBarcode_print is "A100".
            m_sBarcode = id;
            m_sBarcode_print = dst.Tables["save"].Rows[0]["barcode"].ToString();
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
