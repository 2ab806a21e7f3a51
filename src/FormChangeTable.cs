/*
 * Load writes the question from m_from and m_to, which the caller sets before showing the form.
 * Move runs one batched update on a fresh connection, reports any failure through Program.ShowExp,
 * and closes the form either way.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace RALVOLIX
{
    /// <summary>
    /// Asks before moving table m_from to table m_to, then moves its items, and its split
    /// payment rows with them, onto m_to. Items already on m_to stay, so the tables merge.
    /// </summary>
    public partial class FormChangeTable : Form
    {
        public string m_from = "";
        public string m_to = "";

        public FormChangeTable()
        {
            InitializeComponent();
        }

        private void FormChangeTable_Load(object sender, EventArgs e)
        {
            lblText.Text = "Move or merge table " + m_from + " to table " + m_to + "?";
        }

        private void btnMove_Click(object sender, EventArgs e)
        {
            // The three statements run as one batch and share the two parameters, so items, split
            // payments and paid-item rows all move to the same table.
            string SQL = " UPDATE table_item SET table_id = @to_table WHERE table_id = @from_table ";
            SQL += " UPDATE manual_payment SET item_table = @to_table WHERE item_table = @from_table ";
            SQL += " UPDATE manual_payment_paid_item SET item_table = @to_table WHERE item_table = @from_table ";
            try
            {
                // Each click opens its own connection, built from Program's catalog, source and
                // security parts.
                SqlCommand myCommand = new SqlCommand(SQL, new SqlConnection("Initial Catalog=" + Program.m_sCompanyName + Program.m_sDataSource + Program.m_sSecurityString));
                myCommand.Parameters.AddWithValue("@to_table", m_to);
                myCommand.Parameters.AddWithValue("@from_table", m_from);
                myCommand.Connection.Open();
                myCommand.ExecuteNonQuery();
                myCommand.Connection.Close();
            }
            catch (Exception ex)
            {
                Program.ShowExp(SQL, ex);
            }
            // The form closes even after a failed update, once ShowExp has shown the SQL and
            // error.
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
