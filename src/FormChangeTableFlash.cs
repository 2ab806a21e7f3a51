using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace RALVOLIX
{
    /// <summary>
    /// Picks the table to move to by name (Change Table with the graphic layout, and the
    /// change_table hotkey). The current table (row index m_sCurrentTableId of the active tables,
    /// when the caller sets it) cannot be picked. m_sChangeQty is the chosen table's id, or "" on Close.
    /// </summary>
    public partial class FormChangeTableFlash : Form
    {
        public int m_sCurrentTableId = -1;
        public string m_sChangeQty = "";

        public FormChangeTableFlash()
        {
            InitializeComponent();
        }

        private void FormChangeTableFlash_Load(object sender, EventArgs e)
        {
            DataSet ds = new DataSet();
            string sql = " SELECT id, name FROM tables WHERE activate = 1 ORDER BY id ";
            try
            {
                SqlDataAdapter myAdapter = new SqlDataAdapter(sql, new SqlConnection("Initial Catalog=" + Program.m_sCompanyName + Program.m_sDataSource + Program.m_sSecurityString));
                myAdapter.Fill(ds, "tables");
            }
            catch (Exception ex)
            {
                Program.ShowExp(sql, ex);
                return;
            }
            for (int i = 0; i < ds.Tables["tables"].Rows.Count; i++)
            {
                DataRow dr = ds.Tables["tables"].Rows[i];
                string sId = dr["id"].ToString();
                Button b = pinpad.MakeKey(dr["name"].ToString(), 140, delegate { m_sChangeQty = sId; this.Close(); });
                b.Enabled = i != m_sCurrentTableId;
                flowTables.Controls.Add(b);
            }
            flowTables.Controls.Add(pinpad.MakeKey("Close", 140, delegate { this.Close(); }));
        }
    }
}
