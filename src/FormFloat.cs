/*
 * Takes the opening float on the pad and inserts one tillstart row holding today's date, this
 * station and the amount. The form closes only after that insert succeeds.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace RALVOLIX
{
    /// <summary>
    /// Records the opening float of this station for today in tillstart. Close leaves without
    /// recording, so the float is asked for again.
    /// </summary>
    public partial class FormFloat : Form
    {
        public FormFloat()
        {
            InitializeComponent();
        }

        private void FormFloat_Load(object sender, EventArgs e)
        {
            // The pad's enter key runs btnEnter_Click.
            pinpad.AddKeys(flowKeys, txtAmount, true, btnEnter_Click);
            txtAmount.Focus();
        }

        private void btnEnter_Click(object sender, EventArgs e)
        {
            // Text that IsTrueDouble rejects is ignored, and the form stays open with it
            // unchanged.
            if (!Program.IsTrueDouble(txtAmount.Text))
                return;

            string sql = "INSERT INTO tillstart (inventory_date, station_id, amount) VALUES (@inventory_date, @station_id, @amount)";
            SqlConnection myConFloat = new SqlConnection("Initial Catalog=" + Program.m_sCompanyName + Program.m_sDataSource + Program.m_sSecurityString);
            SqlCommand myCommand = new SqlCommand(sql, myConFloat);
            // DateTime.Today has no time of day, so every float taken on one date stores the same
            // inventory_date.
            myCommand.Parameters.AddWithValue("@inventory_date", DateTime.Today);
            myCommand.Parameters.AddWithValue("@station_id", Program.m_sStationID);
            myCommand.Parameters.AddWithValue("@amount", Program.MyDoubleParse(txtAmount.Text));
            try
            {
                myConFloat.Open();
                myCommand.ExecuteNonQuery();
            }
            catch (Exception SQLexc)
            {
                // On a database error the SQL and exception are shown and the form stays open for
                // another try; finally still closes the connection.
                Program.ShowExp(sql, SQLexc);
                return;
            }
            finally
            {
                myConFloat.Close();
            }
            this.Close();
        }
    }
}
