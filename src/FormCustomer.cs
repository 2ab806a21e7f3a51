/*
 * Lists customer records (rows of `card` with type 1) from SQL Server, optionally filtered by a
 * keyword, and lets the user pick, edit, delete or add one. Load builds the connection and copies
 * `m_kw` into the keyword box before the first `LoadData`. Search, Show All, New, Delete and Edit
 * each refresh the list through `LoadData`, which refills the shared `DataSet` table "data" and
 * rebuilds the `ListView`. Picking a row stores its id, name, phone and address in the public `m_`
 * fields and closes the form, so a caller reads them after `ShowDialog` returns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace RALVOLIX
{
    public class FormCustomer : System.Windows.Forms.Form
    {
        private IContainer components;
        private ListView lv;
        /// <summary>
        /// Width 1 keeps the id column nearly invisible while its text still sits in `SubItems[0]`
        /// for the click handler.
        /// </summary>
        private ColumnHeader cc_id;
        private ColumnHeader cc_name;
        private ColumnHeader cc_phone;
        private ColumnHeader cc_address;
        private ColumnHeader cc_del;
        private ColumnHeader cc_edit;
        private Button btnClose;
        private Button btnNew;
        private Button btnShowAll;
        private Button btnSearch;
        private TextBox txtKeyword;
        private Label label4;
        private Label label1;
        /// <summary>
        /// Added to the list between address and edit, so each row's subitems must follow the order
        /// select, edit, del as `LoadData` writes them.
        /// </summary>
        private ColumnHeader cc_select;
        private System.Data.SqlClient.SqlDataAdapter myAdapter;
        private System.Data.SqlClient.SqlConnection myConnection;
        private System.Data.SqlClient.SqlCommand myCommand;

        /// <summary>
        /// Set only when a row is picked; closing the form any other way leaves them unchanged.
        /// </summary>
        public string m_id = "";
        /// <summary>
        /// Read once at load as the starting keyword; Show All clears it.
        /// </summary>
        public string m_kw = "";
        public string m_name = "";
        public string m_phone = "";
        public string m_address = "";
        /// <summary>
        /// Reused on every load, so its "data" table must be emptied before each `Fill`.
        /// </summary>
        DataSet dst = new DataSet();

        public FormCustomer()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormCustomer));
            this.lv = new ListView();
            this.cc_id = new ColumnHeader();
            this.cc_name = new ColumnHeader();
            this.cc_phone = new ColumnHeader();
            this.cc_address = new ColumnHeader();
            this.cc_del = new ColumnHeader();
            this.cc_edit = new ColumnHeader();
            this.txtKeyword = new TextBox();
            this.label4 = new Label();
            this.label1 = new Label();
            this.btnClose = new Button();
            this.btnNew = new Button();
            this.btnShowAll = new Button();
            this.btnSearch = new Button();
            this.cc_select = new ColumnHeader();
            this.SuspendLayout();
            // lv
            this.lv.Columns.AddRange(new ColumnHeader[] { this.cc_id, this.cc_name, this.cc_phone, this.cc_address, this.cc_select, this.cc_edit, this.cc_del });
            this.lv.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lv.FullRowSelect = true;
            this.lv.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.lv.HideSelection = false;
            this.lv.Location = new Point(5, 90);
            this.lv.Name = "lv";
            this.lv.Size = new Size(832, 612);
            this.lv.TabIndex = 26;
            this.lv.UseCompatibleStateImageBehavior = false;
            this.lv.View = View.Details;
            this.lv.MouseClick += new MouseEventHandler(this.lv_MouseClick);
            // cc_id
            this.cc_id.Text = "";
            this.cc_id.Width = 1;
            // cc_name
            this.cc_name.Text = "Name";
            this.cc_name.Width = 170;
            // cc_phone
            this.cc_phone.Text = "Phone";
            this.cc_phone.Width = 150;
            // cc_address
            this.cc_address.Text = "Address";
            this.cc_address.Width = 220;
            // cc_del
            this.cc_del.Text = "Delete";
            this.cc_del.Width = 90;
            // cc_edit
            this.cc_edit.Text = "Edit";
            this.cc_edit.Width = 90;
            // txtKeyword
            this.txtKeyword.Location = new Point(233, 50);
            this.txtKeyword.Name = "txtKeyword";
            this.txtKeyword.Size = new Size(252, 20);
            this.txtKeyword.TabIndex = 21;
            // label4
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = SystemColors.ButtonShadow;
            this.label4.Location = new Point(151, 50);
            this.label4.Name = "label4";
            this.label4.Size = new Size(76, 20);
            this.label4.TabIndex = 20;
            this.label4.Text = "Keyword";
            // label1
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.ForestGreen;
            this.label1.Location = new Point(276, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(157, 25);
            this.label1.TabIndex = 19;
            this.label1.Text = "Customer List";
            // btnClose
            this.btnClose.BackColor = Color.Transparent;
            this.btnClose.BackgroundImage = RALVOLIX.Properties.Resources._75_44;
            this.btnClose.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnClose.FlatStyle = FlatStyle.Popup;
            this.btnClose.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = SystemColors.HighlightText;
            this.btnClose.Location = new Point(757, 42);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(80, 36);
            this.btnClose.TabIndex = 25;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // btnNew
            this.btnNew.BackColor = Color.Transparent;
            this.btnNew.BackgroundImage = RALVOLIX.Properties.Resources._75_44;
            this.btnNew.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnNew.FlatStyle = FlatStyle.Popup;
            this.btnNew.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnNew.ForeColor = SystemColors.HighlightText;
            this.btnNew.Location = new Point(671, 42);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new Size(80, 36);
            this.btnNew.TabIndex = 24;
            this.btnNew.Text = "New";
            this.btnNew.UseVisualStyleBackColor = false;
            this.btnNew.Click += new EventHandler(this.btnNew_Click);
            // btnShowAll
            this.btnShowAll.BackColor = Color.Transparent;
            this.btnShowAll.BackgroundImage = RALVOLIX.Properties.Resources._75_44;
            this.btnShowAll.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnShowAll.FlatStyle = FlatStyle.Popup;
            this.btnShowAll.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnShowAll.ForeColor = SystemColors.HighlightText;
            this.btnShowAll.Location = new Point(575, 42);
            this.btnShowAll.Name = "btnShowAll";
            this.btnShowAll.Size = new Size(90, 36);
            this.btnShowAll.TabIndex = 23;
            this.btnShowAll.Text = "Show All";
            this.btnShowAll.UseVisualStyleBackColor = false;
            this.btnShowAll.Click += new EventHandler(this.btnShowAll_Click);
            // btnSearch
            this.btnSearch.BackColor = Color.Transparent;
            this.btnSearch.BackgroundImage = RALVOLIX.Properties.Resources._75_44;
            this.btnSearch.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnSearch.FlatStyle = FlatStyle.Popup;
            this.btnSearch.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSearch.ForeColor = SystemColors.HighlightText;
            this.btnSearch.Location = new Point(491, 42);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(80, 36);
            this.btnSearch.TabIndex = 22;
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            // cc_select
            this.cc_select.Text = "Select";
            this.cc_select.Width = 90;
            // FormCustomer
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(847, 713);
            this.Controls.Add(this.lv);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnShowAll);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.txtKeyword);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormCustomer";
            this.Text = "Select Customer";
            this.Load += new EventHandler(this.FormCustomer_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void FormCustomer_Load(object sender, EventArgs e)
        {
            // The pieces are joined with no separators here, so the `Program` values must carry
            // their own delimiters.
            myConnection = new System.Data.SqlClient.SqlConnection("Initial Catalog=" + Program.m_sCompanyName + Program.m_sDataSource + Program.m_sSecurityString);
            this.txtKeyword.Text = m_kw;
            this.LoadData();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            this.LoadData();
        }

        private void btnShowAll_Click(object sender, EventArgs e)
        {
            m_kw = "";
            this.txtKeyword.Text = "";
            this.LoadData();
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            AddEditCustomer frm = new AddEditCustomer();
            frm.ShowDialog();
            // Disposed while this form lives: Mono lays out the owner when an owned dialog is
            // finalized, and by then the owner's fonts may be gone.
            frm.Dispose();
            // Reloads only when the dialog left a non-empty `m_id`; the field is still readable
            // after `Dispose`.
            if (frm.m_id != "")
                this.LoadData();

        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private bool LoadData()
        {
            // The table is null before the first `Fill`. Clearing it matters because `Fill`
            // appends, and the row loop below indexes rows 0 to `recCount - 1` as if they were all
            // new.
            if (dst.Tables["data"] != null)
            {
                dst.Tables["data"].Clear();
            }
            int recCount = 0;
            string kw = this.txtKeyword.Text;
            string strSql = " SELECT id, name, phone, address1 ";
            strSql += " FROM card ";
            strSql += " WHERE type = 1 ";
            // With keyword "smi" the filter matches any name, phone or address containing "smi".
            if (kw != "")
                strSql += " AND (name LIKE @kw OR phone LIKE @kw OR address1 LIKE @kw) ";
            strSql += " ORDER BY name ";
            try
            {
                myAdapter = new System.Data.SqlClient.SqlDataAdapter(strSql, myConnection);
                // The parameter is added even with no keyword; the query then simply never
                // references it.
                myAdapter.SelectCommand.Parameters.AddWithValue("@kw", "%" + kw + "%");
                // `Fill` opens and closes the connection itself when it is closed.
                recCount = myAdapter.Fill(dst, "data");
            }
            catch (Exception ex)
            {
                // On failure the list keeps its previous items, because the clear below is never
                // reached.
                Program.ShowExp(strSql, ex);
                myConnection.Close();
                return false;
            }
            this.lv.Items.Clear();
            // An empty result leaves the list cleared and still counts as success.
            if (recCount <= 0)
                return true;
            for (int i = 0; i < recCount; i++)
            {
                DataRow dr = dst.Tables["data"].Rows[i];
                string id = dr["id"].ToString();
                string name = dr["name"].ToString();
                string phone = dr["phone"].ToString();
                string address = dr["address1"].ToString();
                System.Windows.Forms.ListViewItem lvi = new ListViewItem(id);
                lvi.SubItems.Add(name);
                lvi.SubItems.Add(phone);
                lvi.SubItems.Add(address);
                lvi.SubItems.Add("select");
                lvi.SubItems.Add("edit");
                lvi.SubItems.Add("del");
                lv.Items.Add(lvi);
            }
            return true;
        }

        private void lv_MouseClick(object sender, MouseEventArgs e)
        {
            ListView.SelectedListViewItemCollection items = lv.SelectedItems;
            if (items.Count <= 0)
                return;
            // Column positions follow the `AddRange` order; index 0 is the hidden id.
            string id = items[0].SubItems[0].Text;
            string name = items[0].SubItems[1].Text;
            string phone = items[0].SubItems[2].Text;
            string address = items[0].SubItems[3].Text;
            // The clicked cell's text picks the action. A click on any cell other than "del" or
            // "edit", or right of the last column, selects the customer.
            ListViewItem.ListViewSubItem cell = items[0].GetSubItemAt(e.X, e.Y);
            string mySelect = cell == null ? "" : cell.Text;
            if (mySelect == "del")
            {
                // Any answer but Yes returns before deleting or reloading.
                if (System.Windows.Forms.MessageBox.Show("Are you sure to delete this reservation? click Yes to delete", "Confirm deleting", MessageBoxButtons.YesNo)
                    != DialogResult.Yes)
                    return;
                else
                    this.DoDelete(id);
                // Reloads after any Yes, whether or not `DoDelete` succeeded.
                this.LoadData();
                return;
            }
            if (mySelect == "edit")
            {
                AddEditCustomer frm = new AddEditCustomer();
                frm.m_id = id;
                frm.ShowDialog();
                frm.Dispose();
                // Clears the keyword filter and reloads all customers whatever the edit dialog
                // did.
                this.btnShowAll_Click(null, null);
                return;
            }
            m_id = id;
            m_name = name;
            m_phone = phone;
            m_address = address;
            this.Close();
        }

        private bool DoDelete(string id)
        {
            string strSql = " DELETE FROM card WHERE id = @id";
            try
            {
                myCommand = new System.Data.SqlClient.SqlCommand(strSql);
                myCommand.Parameters.AddWithValue("@id", id);
                myCommand.Connection = myConnection;
                // Opened explicitly because, unlike the adapter's `Fill`, `ExecuteNonQuery` needs
                // an open connection.
                myCommand.Connection.Open();	// open connection
                myCommand.ExecuteNonQuery(); 	// Execute the query
                myCommand.Connection.Close();
            }
            catch (Exception ex)
            {
                Program.ShowExp(strSql, ex);
                // Closes here too in case `Open` succeeded before the failure.
                myConnection.Close();
                return false;
            }
            System.Windows.Forms.MessageBox.Show("Customer deleted");
            return true;
        }
    }

}
