/*
 * Handles clicks on the order cart grid and builds the extra-option button panels for a cart line.
 * A cell click records the row in m_nCartCurrentRow and flips the flag in the grid's last column.
 * For most columns it also stores the line's table-item id in n_RID and hands the line to
 * DoExtraOptionOnItemAdd. Options for an item are read by its item code and shown as buttons.
 * Options already on a line are read back by n_RID, priced, and written into the name, price and
 * total cells of cart, m_fmad.cart and m_fmads.cart at the same row index.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Management;
using System.Data;
using System.Data.SqlClient;

namespace RALVOLIX
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Steps run in a fixed order: the mandatory-extra check, recording the row, flipping the
        /// last column's flag, resetting other rows' colours, then column-specific handling. The
        /// m_nCartCurrentRow and n_RID set here are what contRightInsertButtonMinus_Click1 works
        /// on, so that handler depends on a cart click having happened first.
        /// </summary>
        private void cart_CellClick_1(object sender, DataGridViewCellEventArgs e)
        {

            // While bMandetoryCheck reports true, the click is refused with a message before
            // anything changes, so the previous current row and every flag stay as they were.
            if (bMandetoryCheck())
            {
                new FormMSG { m_sMsg = "Please SELECT Extra Item" }.ShowDialog();
                return;
            }

            // A click on the header row reports RowIndex -1; the parse keeps that value and the
            // check below ends the handler for it.
            m_nCartCurrentRow = Program.MyIntParse(e.RowIndex.ToString());



            if (m_nCartCurrentRow == -1)
                return;

            // The last column holds a boolean that each accepted click flips, whatever column was
            // hit. An empty cell counts as false, so the first click stores true and the next
            // stores false. The flip comes before the seat, delete and flag-column branches, so
            // those clicks flip it as well.
            bool bEdit = true;
            if (this.cart.Rows[m_nCartCurrentRow].Cells[this.cart.ColumnCount - 1].Value == null)
            {
                bEdit = false;
            }
            else
            {
                bEdit = Program.MyBooleanParse(this.cart.Rows[m_nCartCurrentRow].Cells[this.cart.ColumnCount - 1].Value.ToString());
            }

            cart.Rows[m_nCartCurrentRow].Cells[cart.ColumnCount - 1].Value = !bEdit;
            this.cart.Rows[m_nCartCurrentRow].Selected = true;

            // Every other row loses its background colour, such as the GreenYellow that
            // updateKprint sets; the clicked row keeps whatever colour it has.
            for (int d = 0; d < this.cart.Rows.Count; d++)
            {
                if (d != e.RowIndex)
                    this.cart.Rows[d].DefaultCellStyle.BackColor = Color.Transparent;
            }

            if (this.m_nCartCurrentRow < 0)
            {
                return;
            }

            // After the seat dialog, RestoreHoldOrder is called with m_nCurrentCart. Nothing
            // returns here, so a seat click also goes on to read cc_last and call
            // DoExtraOptionOnItemAdd below.
            if (e.ColumnIndex == this.cc_seat.Index)
            {
                if (cart.Rows.Count <= 0)
                    return;

                this.cc_seat.ReadOnly = true;

                if (cart.Rows.Count > 0)
                {
                    DoChangeSeat(m_nCartCurrentRow,
                        cart.Rows[m_nCartCurrentRow].Cells["cc_seat"].Value.ToString());
                }
                RestoreHoldOrder(m_nCurrentCart);
            }

            // Delete-column clicks stop here and are served by cart_DelCellClick, so deleting a
            // line never reaches the extra-option call.
            if (e.ColumnIndex == this.cc_del.Index)
                return;


            if (e.ColumnIndex == cc_qty.Index)
            {
                this.cc_qty.ReadOnly = true;
            }
            else if (e.ColumnIndex == cc_code.Index)
            {
                this.cc_supplier_code.ReadOnly = true;
            }
            else if (e.ColumnIndex == this.cart.ColumnCount - 1)
            {
                // A click on the flag column ends here, once the flag has been flipped above.
                return;
            }
            else if (e.ColumnIndex == this.cc_price.Index)
            {
                this.cc_price.ReadOnly = true;
            }

            // cc_last carries the line's table-item row id. It is kept as text in sTableId and as
            // an integer in n_RID, and contRightInsertButtonMinus_Click1 uses n_RID to reread the
            // line's chosen options.
            sTableId = cart.Rows[m_nCartCurrentRow].Cells["cc_last"].Value.ToString();
            n_RID = Program.MyIntParse(sTableId);
            DoExtraOptionOnItemAdd(m_nCartCurrentRow,
                cart.Rows[m_nCartCurrentRow].Cells["cc_name"].Value.ToString(),
                sTableId);

            // n_Icode takes the line's item code only after DoExtraOptionOnItemAdd has returned.
            n_Icode = Program.MyIntParse(cart.Rows[m_nCartCurrentRow].Cells["cc_code"].Value.ToString());
        }

        /// <summary>
        /// The delete column's "x" deletes its line.
        /// </summary>
        private void cart_DelCellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The header row has RowIndex -1, and clicks in any other column are left to
            // cart_CellClick_1.
            if (e.RowIndex >= 0 && e.ColumnIndex == cc_del.Index)
                DeleteCartItem(e.RowIndex);
        }
        /// <summary>
        /// Flips the k_print flag of one table_item row and sets the matching printting row's
        /// print_qty in a single two-statement batch. The flag is read before anything is written.
        /// A set flag becomes 0, the current grid row turns GreenYellow and print_qty is set to
        /// print_last_printed_qty. A clear flag becomes 1, the row turns transparent and print_qty
        /// becomes 0. Returns false when the batch throws, true otherwise.
        /// </summary>
        private bool updateKprint(string tblNo, string itemScode, int tblRowID)
        {
            if (dst.Tables["updatek"] != null)
                dst.Tables["updatek"].Clear();

            string strSQL = " UPDATE table_item SET k_print = ";
            if (checkKprint(tblNo,itemScode,tblRowID))
            {
                strSQL += " 0 ";
                // The colour goes on the grid's CurrentRow, which is not looked up from tblRowID,
                // so the matching line has to be current when this runs.
                cart.Rows[this.cart.CurrentRow.Index].DefaultCellStyle.BackColor = Color.GreenYellow;
            }
            else
            {
                strSQL += " 1 ";
                cart.Rows[this.cart.CurrentRow.Index].DefaultCellStyle.BackColor = Color.Transparent;
            }
            strSQL += " WHERE table_id = @tblNo AND supplier_code = @itemScode";
            strSQL += " AND id = " + tblRowID ;

            //recheck kprint
            strSQL += " UPDATE printting SET print_qty = ";
            // The batch has not run yet, so with the row unchanged this second read returns the
            // same value as the first, and both statements follow one decision. For example,
            // k_print stored as true gives k_print = 0 and print_qty = print_last_printed_qty.
            if (checkKprint(tblNo, itemScode, tblRowID))
            {
                strSQL += " print_last_printed_qty "; 
            }
            else
            {
                strSQL += " 0 ";
            }
            strSQL += " WHERE print_table_item_id = " + tblRowID;

            try
            {
                myCommand = new SqlCommand(strSQL);
                // A null table number or code is sent as an empty string.
                myCommand.Parameters.AddWithValue("@tblNo", tblNo ?? "");
                myCommand.Parameters.AddWithValue("@itemScode", itemScode ?? "");
                myCommand.Connection = myConnection;

                // The shared connection is opened and closed around this one batch. On an
                // exception it is closed and false is returned.
                myCommand.Connection.Open();
                // Both UPDATE statements reach the server in this single call.
                myCommand.ExecuteNonQuery();
                myCommand.Connection.Close();
            }
            catch (Exception ex)
            {
                Program.ShowExp(strSQL, ex);
                myConnection.Close();
                return false;
            }

            return true;
        }
        /// <summary>
        /// Reads the k_print bit of the table_item row whose id is tblRid and returns true only
        /// when the stored value is true.
        /// </summary>
        private bool checkKprint(string tblNoC, string citemScode, int tblRid)
        {
            
            // Fill adds rows to an existing table, so clearing "ck" first keeps Rows[0] as this
            // query's result rather than an older one.
            if (dst.Tables["ck"] != null)
                dst.Tables["ck"].Clear();

            string strSQL = " SELECT k_print FROM table_item WHERE id = " +tblRid;

            try
            {
                myAdapter = new SqlDataAdapter(strSQL, myConnection);
                myAdapter.Fill(dst, "ck");
            }
            catch (Exception)
            {
                // A failed query reads as a clear flag, so updateKprint would then write k_print =
                // 1 and print_qty = 0.
                return false;
            }
            // An id with no matching row leaves the table empty, and this read needs at least one
            // row.
            string sk = dst.Tables["ck"].Rows[0]["k_print"].ToString();

            // A SQL bit comes back as a bool whose text is "True" or "False"; a NULL gives an
            // empty string and so false.
            if (sk == "True")
            {
                return true;
            }

            return false;
        
        }

        /// <summary>
        /// Lets the user retype the seat of one cart line in a modal pinpad and saves the result
        /// into the cc_seat cell. It then recalculates totals and calls UpdateDtCart for
        /// m_nCurrentCart.
        /// </summary>
        private void DoChangeSeat(int nCurrentRowIndex, string sOldSeat)
        {
            numericpad.Visible = false;
            pinpad fm = new pinpad();
            fm.m_iLocation = 0;
            // The pad opens holding the current seat, so if it leaves m_sAdmount as given, the
            // same seat is written back.
            fm.m_sAdmount= cart.Rows[nCurrentRowIndex].Cells["cc_seat"].Value.ToString();
            fm.m_sText = "Key in the new seat number";
            fm.ShowDialog();

            cart.Rows[nCurrentRowIndex].Cells["cc_seat"].Value = fm.m_sAdmount;

            // Totals are recalculated before UpdateDtCart, in the same order DoChangeQty and
            // contRightInsertButtonMinus_Click1 use.
            CalcCartTotal();
            UpdateDtCart(m_nCurrentCart);
        }


        /// <summary>
        /// Works like DoChangeSeat for quantity, but the new value and line total are also copied
        /// into m_fmad.cart and m_fmads.cart at the same row index. All three grids must therefore
        /// list lines in the same order.
        /// </summary>
        private void DoChangeQty(int nCurrentRowIndex, string sOldQty)
        {
            numericpad.Visible = false;
            pinpad fm = new pinpad();
            fm.m_iLocation = 0;
            fm.m_sAdmount = cart.Rows[nCurrentRowIndex].Cells["cc_qty"].Value.ToString();
            fm.m_sText = "Key in the new QTY";
            fm.ShowDialog();

            cart.Rows[nCurrentRowIndex].Cells["cc_qty"].Value = fm.m_sAdmount;

            this.m_fmad.cart.Rows[nCurrentRowIndex].Cells["cc_qty"].Value = fm.m_sAdmount;
            this.m_fmads.cart.Rows[nCurrentRowIndex].Cells["cc_qty"].Value = fm.m_sAdmount;

            double dPrice = Program.MyDoubleParse(cart.Rows[nCurrentRowIndex].Cells["cc_price"].Value.ToString());
            // The line total is unit price times new quantity: price 4.50 with quantity 3 gives
            // 13.5, stored as "13.50".
            double dTotal = dPrice * Program.MyDoubleParse(fm.m_sAdmount);
            // "N2" adds group separators under the current culture, so 1234.5 is shown as
            // "1,234.50" in an English culture.
            cart.Rows[nCurrentRowIndex].Cells["cc_total"].Value = dTotal.ToString("N2");
            this.m_fmad.cart.Rows[nCurrentRowIndex].Cells["cc_total"].Value = dTotal.ToString("N2");
            this.m_fmads.cart.Rows[nCurrentRowIndex].Cells["cc_total"].Value = dTotal.ToString("N2");

            CalcCartTotal();
            UpdateDtCart(m_nCurrentCart);
        }

        /// <summary>
        /// Creates one selectable option button in flnitemextra. Special extras get the sp image
        /// and ordinary ones btn_green, both stretched over a borderless popup button.
        /// </summary>
        private void AddExtraButton(int nWidth, int nHeight, string soid, string sName, bool bSpecialExtra)
        {
            Button Btn = new Button();

            Btn.BackColor = Color.Transparent;
            
            if (bSpecialExtra)
            {
                Btn.BackgroundImage = RALVOLIX.Properties.Resources.sp;
            }
            else
            {
                Btn.BackgroundImage = RALVOLIX.Properties.Resources.btn_green;
            }

            Btn.AutoSize = false;

            Btn.Size = new Size(93,60);
            Btn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            Btn.BackgroundImageLayout = ImageLayout.Stretch;
            Btn.FlatAppearance.BorderSize = 0;
            Btn.ForeColor = Color.Gainsboro;

            Btn.Text = sName;
            Btn.Font = new Font("Arial", 10, FontStyle.Bold);

            // The option id becomes the button's Name. Every such button shares
            // contRightInsertButtonExtra_Click, so the sender's Name is what tells them apart.
            Btn.Name = soid;
            Btn.UseVisualStyleBackColor = false;
            Btn.Click += new EventHandler(contRightInsertButtonExtra_Click);

            flnitemextra.Controls.Add(Btn);

        }
        /// <summary>
        /// Shows the options that can be added to a cart line and those already on it. ResetPanels
        /// runs first. Options for the line's item code then go into flnitemextra, and the line's
        /// stored options go into flpExtra as buttons followed by Cancel and OK. Returns false for
        /// a negative row or a failed query, true once flpExtra is made visible.
        /// </summary>
        private bool DoExtraOption(int nRowIndex, string sItemName, string sTblID)
        {
            ResetPanels();

            if (nRowIndex < 0)
                return false;

            if (dst.Tables["extra_option"] != null)
                dst.Tables["extra_option"].Clear();
            int intRow = 0;

            // The item code comes from the cached cart table dsCart.Tables[m_nCurrentCart] at the
            // grid's row index, so that table and the grid must hold lines in the same order.
            string sPLU = dsCart.Tables[m_nCurrentCart].Rows[nRowIndex]["code"].ToString();

            // Each result row is one option of one extra group, with that option's price for this
            // item code; inactive price rows are left out.
            string strSQL = " SELECT o.id AS oid, e.id AS eid, e.name AS extra_name, d.id AS did, o.name AS option_name ";
            strSQL += ", d.price, e.is_special,ISNULL(e.seq,'0') AS seq ";
            strSQL += " FROM code_extra_option o ";
            strSQL += " JOIN code_extra e ON e.id = o.extra_id ";
            strSQL += " JOIN code_extra_data d ON d.option_id = o.id ";
            strSQL += " WHERE d.code = @code";
            strSQL += " AND d.inactive = 0 ";
            // ABS(e.seq) puts groups in their sequence order, then options by their own seq and
            // id, so the buttons of one group come out next to each other.
            strSQL += " ORDER BY ABS(e.seq), d.code, e.id, d.option_id, o.seq, o.id "; 

            try
            {
                myAdapter = new SqlDataAdapter(strSQL, myConnection);
                myAdapter.SelectCommand.Parameters.AddWithValue("@code", sPLU);
                intRow = myAdapter.Fill(dst, "extra_option");

                if (intRow < 0)
                {
                    MessageBox.Show("No extra options for this item", "Extra Options");
                    return true;
                }

            }
            catch (Exception ex)
            {
                Program.ShowExp(strSQL, ex);
                return false;
            }

            string sExtra = "";
            // The display name drops everything from the first "(", where chosen options are
            // appended: "Burger(Cheese*2)" gives "Burger", and a name with no "(" is kept whole.
            int nNameLen = sItemName.Length;

            if (sItemName.IndexOf("(").ToString() != "-1")
            {
                nNameLen = sItemName.IndexOf("(");
            }

            string sNewitem = sItemName.Substring(0, nNameLen);

            int extrainitemcol = 0;
            // One button is added per returned row, in query order.
            for (int i = 0; i < intRow; i++)
            {
                extrainitemcol = extrainitemcol + 1;
                System.Data.DataRow ws;
                ws = dst.Tables["extra_option"].Rows[i];

                string sExtraId = ws["eid"].ToString();
                string soId = ws["oid"].ToString();
                string sExtraName = ws["extra_name"].ToString();
                string soName = ws["option_name"].ToString();
                double dOptionPrice = Program.MyDoubleParse(ws["price"].ToString());
                bool bSpecialExtra = Program.MyBooleanParse(ws["is_special"].ToString());


                if ((sExtraName != sExtra && sExtra != "") || i == 0)
                {
                    Label lblExtra = new Label();
                    lblExtra.AutoSize = false;


                    lblExtra.Font = new Font("Arial", 12, FontStyle.Bold);

                    lblExtra.ForeColor = Color.DarkSlateBlue;
                    lblExtra.Text = sExtraName;
                    lblExtra.BackColor = Color.Transparent;

                    lblExtra.Width = 650;
                }

                sExtra = sExtraName;

                AddExtraButton(100, 60, soId, soName, bSpecialExtra);
            }

            Label lblSeparator = new Label();
            lblSeparator.AutoSize = false;
            lblSeparator.Text = " ";
            lblSeparator.BackColor = Color.Transparent;
            lblSeparator.Width =650;

            Label lblSeparator1 = new Label();
            lblSeparator1.AutoSize = false;
            lblSeparator1.Text = " ";
            lblSeparator1.BackColor = Color.Transparent;
            lblSeparator1.Width = 650;

            Button btnCancel = new Button();
            btnCancel.Text = "Cancel";
            btnCancel.Font = new Font("Arial", 14, FontStyle.Bold);
            btnCancel.BackColor = Color.Transparent;
            btnCancel.BackgroundImage = Properties.Resources.btn_cat;
            btnCancel.BackgroundImageLayout = ImageLayout.Stretch ;
            btnCancel.FlatStyle = FlatStyle.Popup;
            btnCancel.Width = 100;
            btnCancel.Height = 40;
            btnCancel.BackColor = Color.Transparent;
            btnCancel.FlatAppearance.BorderSize = 0;
            btnCancel.ForeColor = Color.White;
            btnCancel.Name = "contRightInsertCancelButton";
            btnCancel.Click += new EventHandler(contRightInsertCancelButton_Click);

            btnCancel = new Button();
            btnCancel.Text = "OK";
            btnCancel.Font = new Font("Arial", 14, FontStyle.Bold);
            btnCancel.BackColor = Color.Transparent;
            btnCancel.BackgroundImage = Properties.Resources.btn_cat;
            btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
            btnCancel.FlatStyle = FlatStyle.Popup;
            btnCancel.Width = 100;
            btnCancel.Height = 40;
            btnCancel.BackColor = Color.Transparent;
            btnCancel.FlatAppearance.BorderSize = 0;
            btnCancel.ForeColor = Color.White;
            btnCancel.Name = "contRightInsertOKButton";
            btnCancel.Click += new EventHandler(contRightInsertOKButton_Click);
            lblSeparator = new Label();
            lblSeparator.BackColor = Color.Transparent;
            lblSeparator.Width = 400;
            lblSeparator.Text = "";

            Label lblItemName = new Label();
            lblItemName.Name = "ItemName";
            lblItemName.AutoSize = true;
            lblItemName.BackColor = Color.Transparent;
            lblItemName.ForeColor = Color.Gray;
            lblItemName.Text = sNewitem;

            lblItemName.Font = new Font("Arial", 12, FontStyle.Bold);

            // flpExtra is resized and brought in front of other controls before it is filled with
            // the line's stored options.
            flpExtra.Size = new Size(400, 768);

            flpExtra.BringToFront();


            // Add existing options to the panel

            DataSet dseo = new DataSet();

            int intRow1 = 0;

            if (dseo.Tables["selExtra"] != null)
                dseo.Tables["selExtra"].Clear();


            // extra_option holds the options already chosen for a line, keyed by kid, the
            // table-item id passed in sTblID. Sorting by is_special puts ordinary options before
            // special ones.
            string strSQL1 = " SELECT * FROM extra_option WHERE kid = @kid";

            strSQL1 += " ORDER BY is_special";

            try
            {
                myAdapter = new SqlDataAdapter(strSQL1, myConnection);
                myAdapter.SelectCommand.Parameters.AddWithValue("@kid", sTblID);
                intRow1 = myAdapter.Fill(dseo, "selExtra");

                if (intRow1 < 0)
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Program.ShowExp(strSQL1, ex);
                return false;
            }

            for (int i = 0; i < intRow1; i++)
            {
                System.Data.DataRow ws;
                ws = dseo.Tables["selExtra"].Rows[i];

                string keoId = ws["id"].ToString();
                string eoId = ws["oid"].ToString();
                string sKId = ws["kid"].ToString();
                string sKName = ws["name"].ToString();
                string sKeyQty = ws["qty"].ToString();
                bool bSpecialExtra = Program.MyBooleanParse(ws["is_special"].ToString());
                
                // Names are cut to 20 characters, and a quantity of 2 or more is shown after an
                // asterisk: "Extra Cheese" with qty 3 shows "Extra Cheese*3".
                if (sKName.Length >= 20)
                {
                    sKName = sKName.Substring(0, 20);
                }

                if (Program.MyIntParse(sKeyQty) >= 2)
                {
                    sKName = sKName + "*" + sKeyQty;
                }

                Button Btn = new Button();

                Btn.BackColor = Color.Transparent;
                
                // Special options get the RED image and others get bottom.
                if (bSpecialExtra)
                {
                    Btn.BackgroundImage = RALVOLIX.Properties.Resources.RED;
                }
                else
                {
                    Btn.BackgroundImage = RALVOLIX.Properties.Resources.bottom;
                }

                Btn.AutoSize = false;

                Btn.Size = new Size(100, 60);
                Btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                Btn.BackgroundImageLayout = ImageLayout.Stretch;
                Btn.BackColor = Color.Transparent;
                Btn.FlatAppearance.BorderSize = 0;
                Btn.ForeColor = Color.Gainsboro;

                Btn.Text = sKName;
                Btn.Font = new Font("Arial", 15, FontStyle.Bold);
                
                // The button's Name is the extra_option row id, the same value
                // contRightInsertButtonMinus_Click1 parses from its sender.
                Btn.Name = keoId;
                Btn.UseVisualStyleBackColor = false;
                Btn.Click += new EventHandler(contRightInsertButtonMinus_Click);

                flpExtra.Controls.Add(Btn);
                
            }

            Label lblseq = new Label();
            lblseq.AutoSize = false;
            lblseq.Text = " ";
            lblseq.BackColor = Color.Transparent;
            lblseq.Width = 410;
            flpExtra.Controls.Add(lblseq);



            Button btnCancel1 = new Button();
            btnCancel1.Text = "Cancel";
            btnCancel1.Font = new Font("Arial", 14, FontStyle.Bold);
            btnCancel1.BackColor = Color.Transparent;
            btnCancel1.BackgroundImage = Properties.Resources.btn_cat;
            btnCancel1.BackgroundImageLayout = ImageLayout.Stretch;
            btnCancel1.FlatStyle = FlatStyle.Popup;
            btnCancel1.Width = 100;
            btnCancel1.Height =40;
            btnCancel1.BackColor = Color.Transparent;
            btnCancel1.FlatAppearance.BorderSize = 0;
            btnCancel1.ForeColor = Color.White;
            btnCancel1.Name = "contRightInsertCancelButton";
            btnCancel1.Click += new EventHandler(contRightInsertCancelButton_Click);
            flpExtra.Controls.Add(btnCancel1);

            btnCancel1 = new Button();
            btnCancel1.Text = "OK";
            btnCancel1.Font = new Font("Arial", 14, FontStyle.Bold);
            btnCancel1.BackColor = Color.Transparent;
            btnCancel1.BackgroundImage = Properties.Resources.btn_cat;
            btnCancel1.BackgroundImageLayout = ImageLayout.Stretch;
            btnCancel1.FlatStyle = FlatStyle.Popup;
            btnCancel1.Width = 100;
            btnCancel1.Height =40;
            btnCancel1.BackColor = Color.Transparent;
            btnCancel1.FlatAppearance.BorderSize = 0;
            btnCancel1.ForeColor = Color.White;
            btnCancel1.Name = "contRightInsertOKButton";
            btnCancel1.Click += new EventHandler(contRightInsertOKButton_Click);
            flpExtra.Controls.Add(btnCancel1);

            flpExtra.Visible = true;

            return true;
        }
        /// <summary>
        /// Returns false when the extra_option rows of item row nItemRowID with special category
        /// nOptionItemID link to any code_extra marked is_special, or when the query fails. Returns
        /// true when no linked row is special, including when none match.
        /// </summary>
        private bool bCheckSpecialExtra(int nItemRowID, int nOptionItemID)
        {
            int intRow = 0;
            // A fresh DataSet is used per call, so earlier results never mix into this check.
            DataSet checktype = new DataSet();

            if (checktype.Tables["checkCat"] != null)
                checktype.Tables["checkCat"].Clear();

            string strSQL = " SELECT c.is_special FROM code_extra c JOIN extra_option e ON c.id = e.special_cat_id  ";
            strSQL += " WHERE ";
            strSQL += "e.kid = " + nItemRowID;
            strSQL += "AND e.special_cat_id =" + nOptionItemID;


            try
            {
                myAdapter = new SqlDataAdapter(strSQL, myConnection);
                intRow = myAdapter.Fill(checktype, "checkCat");

                if (intRow < 0)
                    return true ;

            }
            catch (Exception ex)
            {
                Program.ShowExp(strSQL, ex);
                return false;
            }

            for (int i = 0; i < intRow; i++)
            {
                System.Data.DataRow ws;
                ws = checktype.Tables["checkCat"].Rows[i];
                bool bSpecialExtra = Program.MyBooleanParse(ws["is_special"].ToString());

                if (bSpecialExtra == true)
                {
                    return false ;
                }
            }

            return true;
        }
        /// <summary>
        /// Removes one stored option from the current cart line, then rebuilds both option panels
        /// and the line's price and name. It works on m_nCartCurrentRow and n_RID, both set by
        /// cart_CellClick_1, so a cart line must have been clicked first.
        /// </summary>
        private void contRightInsertButtonMinus_Click1(object sender, EventArgs e)
        {

            Button BtnSender = (Button)sender;
            int nExtraOptionID = Program.MyIntParse(BtnSender.Name);

            double dExtraOptionAmount = 0.0;
            // The base price comes from cc_price_org, so each rebuild starts from the item's own
            // price rather than a price that already includes options.
            double dOrgPrice = Program.MyMoneyParse(cart.Rows[m_nCartCurrentRow].Cells["cc_price_org"].Value.ToString());
            string sItemName = cart.Rows[m_nCartCurrentRow].Cells["cc_name"].Value.ToString();
            string sOption = "";

            // The previous option text is stripped, so the rebuilt name starts from the bare item
            // name.
            if (sItemName.IndexOf("(").ToString() != "-1")
            {
                sItemName = sItemName.Substring(0, sItemName.IndexOf("("));
            }

            // UpdateExtraOption and delExtraOption run with the clicked option id before the
            // reread below, so the query sees the line's options after the change. bUpdateExtraCat
            // is then called with the row and the bare name.
            UpdateExtraOption(nExtraOptionID);
            delExtraOption(nExtraOptionID);


            bUpdateExtraCat(m_nCartCurrentRow, sItemName);

            // Disposing a child removes it from the collection, so walking from the end keeps the
            // remaining indexes valid; Clear then empties whatever is left.
            for (int i = flpExtra.Controls.Count - 1; i >= 0; i--) flpExtra.Controls[i].Dispose();
            flpExtra.Controls.Clear();
            DataSet dseo = new DataSet();

            int intRow1 = 0;

            if (dseo.Tables["selExtra"] != null)
                dseo.Tables["selExtra"].Clear();


            // n_RID is the table-item id stored by the last cart click.
            string strSQL1 = " SELECT * FROM extra_option WHERE kid ="+ n_RID;

            strSQL1 += " ORDER BY is_special";

            try
            {
                myAdapter = new SqlDataAdapter(strSQL1, myConnection);
                intRow1 = myAdapter.Fill(dseo, "selExtra");

                if (intRow1 < 0)
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                Program.ShowExp(strSQL1, ex);
                return;
            }

            for (int i = 0; i < intRow1; i++)
            {
                System.Data.DataRow ws;
                ws = dseo.Tables["selExtra"].Rows[i];

                string keoId = ws["id"].ToString();
                string eoId = ws["oid"].ToString();
                string sKId = ws["kid"].ToString();
                string sKName = ws["name"].ToString();
                string sKeyQty = ws["qty"].ToString();
                string sKPrice = ws["price"].ToString();
                bool bSpecialExtra = Program.MyBooleanParse(ws["is_special"].ToString());

                 // Each option adds price times quantity: Cheese at 1.00 with qty 2 and Bacon at
                 // 1.50 with qty 1 add 3.50 in total.
                 dExtraOptionAmount += Program.MyDoubleParse(sKPrice) * Program.MyDoubleParse(sKeyQty);
               

                if (sKName.Length >= 20)
                {
                    sKName = sKName.Substring(0, 20);
                }
                // Each option appends "(name)", with "*qty" inside the parentheses when qty is 2
                // or more, so the example gives "(Cheese*2)(Bacon)".
                sOption = sOption + "(" + sKName;

                if (Program.MyIntParse(sKeyQty) >= 2  )
                {
                    sOption = sOption + "*" + sKeyQty;
                }

                sOption = sOption + ")";

                if (Program.MyIntParse(sKeyQty) >= 2)
                {
                    sKName = sKName + "*" + sKeyQty;
                }

                Button Btn = new Button();

                Btn.BackColor = Color.Transparent;
                
                if (bSpecialExtra)
                {
                    Btn.BackgroundImage = RALVOLIX.Properties.Resources.sp;
                }
                else
                {
                    Btn.BackgroundImage = RALVOLIX.Properties.Resources.extra;
                }

                Btn.AutoSize = false;

                Btn.Size = new Size(115, 60);
                Btn.FlatStyle = FlatStyle.Flat;
                Btn.BackgroundImageLayout = ImageLayout.Stretch;
               

                Btn.BackColor = Color.Transparent;
                Btn.FlatAppearance.BorderSize = 0;
                Btn.ForeColor = Color.White;

                Btn.Text = sKName;
                Btn.Font = new Font("Arial", 15, FontStyle.Bold);
                Btn.Name = keoId;
                Btn.UseVisualStyleBackColor = false;
                Btn.Click += new EventHandler(contRightInsertButtonMinus_Click);

                flpExtra.Controls.Add(Btn);
            }

            // flnextraitem is rebuilt from the same rows with smaller green or sp buttons, so both
            // panels list the same options.
            flnextraitem.Controls.Clear();

            for (int i = 0; i < intRow1; i++)
            {
                System.Data.DataRow ws;
                ws = dseo.Tables["selExtra"].Rows[i];

                string keoId = ws["id"].ToString();
                string eoId = ws["oid"].ToString();
                string sKId = ws["kid"].ToString();
                string sKName = ws["name"].ToString();
                string sKeyQty = ws["qty"].ToString();
                bool bSpecialExtra = Program.MyBooleanParse(ws["is_special"].ToString());


                if (sKName.Length >= 20)
                {
                    sKName = sKName.Substring(0, 20);
                }

                if (Program.MyIntParse(sKeyQty) >= 2)
                {
                    sKName = sKName + "*" + sKeyQty;
                }
                Button Btn1 = new Button();

                Btn1.BackColor = Color.Transparent;
                
                if (bSpecialExtra)
                {
                    Btn1.BackgroundImage = RALVOLIX.Properties.Resources.sp;
                }
                else
                {
                    Btn1.BackgroundImage = RALVOLIX.Properties.Resources.btn_green;
                }

                Btn1.AutoSize = false;
                Btn1.Size = new Size(93, 60);
                Btn1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                Btn1.BackgroundImageLayout = ImageLayout.Stretch;
                
                Btn1.FlatAppearance.BorderSize = 0;
                Btn1.ForeColor = Color.Gainsboro;

                Btn1.Text = sKName;
                Btn1.Font = new Font("Arial", 9, FontStyle.Bold);

                Btn1.Name = keoId;
                Btn1.UseVisualStyleBackColor = false;
                Btn1.Click += new EventHandler(contRightInsertButtonMinus_Click);

                flnextraitem.Controls.Add(Btn1);
            }

            Label lblSeparator = new Label();
            lblSeparator.AutoSize = false;
            lblSeparator.Text = " ";
            lblSeparator.BackColor = Color.Transparent;
            lblSeparator.Width = 410;
            flpExtra.Controls.Add(lblSeparator);

            Button btnCancel = new Button();
            btnCancel.Text = "Cancel";
            btnCancel.Font = new Font("Arial", 14, FontStyle.Bold);
            btnCancel.BackColor = Color.Transparent;
            btnCancel.BackgroundImage = Properties.Resources.btn_cat;
            btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
            btnCancel.FlatStyle = FlatStyle.Popup;
            btnCancel.Width = 100;
            btnCancel.Height =40;
            btnCancel.BackColor = Color.Transparent;
            btnCancel.FlatAppearance.BorderSize = 0;
            btnCancel.ForeColor = Color.White;
            btnCancel.Name = "contRightInsertCancelButton";
            btnCancel.Click += new EventHandler(contRightInsertCancelButton_Click);
            flpExtra.Controls.Add(btnCancel);

            btnCancel = new Button();
            btnCancel.Text = "OK";
            btnCancel.Font = new Font("Arial", 14, FontStyle.Bold);
            btnCancel.BackColor = Color.Transparent;
            btnCancel.BackgroundImage = Properties.Resources.btn_cat;
            btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
            btnCancel.FlatStyle = FlatStyle.Popup;
            btnCancel.Width = 100;
            btnCancel.Height =40;
            btnCancel.BackColor = Color.Transparent;
            btnCancel.FlatAppearance.BorderSize = 0;
            btnCancel.ForeColor = Color.White;
            btnCancel.Name = "contRightInsertOKButton";
            btnCancel.Click += new EventHandler(contRightInsertOKButton_Click);
            flpExtra.Controls.Add(btnCancel);

            // The unit price is the base price plus the options: 8.00 + 3.50 = 11.50.
            dExtraOptionAmount = dExtraOptionAmount + dOrgPrice;

            // With no options left, the unit price is the base price alone.
            if (intRow1 == 0)
            {
                dExtraOptionAmount = Program.MyDoubleParse(cart.Rows[m_nCartCurrentRow].Cells["cc_price_org"].Value.ToString());
            }


            double dQty = Program.MyMoneyParse(cart.Rows[m_nCartCurrentRow].Cells["cc_qty"].Value.ToString());
            // The line total is unit price times quantity, rounded to 2 places: 11.50 × 2 = 23.0,
            // stored as "23" because plain ToString drops trailing zeros.
            double dTotal = Math.Round(dExtraOptionAmount * dQty,2);

            //item with option
            cart.Rows[m_nCartCurrentRow].Cells["cc_name"].Value = sItemName + sOption;
            // The price is also written with plain ToString, so 11.50 is stored as "11.5". The
            // name becomes "Burger(Cheese*2)(Bacon)", and the same three values go to m_fmad.cart
            // and m_fmads.cart at m_nCartCurrentRow.
            cart.Rows[m_nCartCurrentRow].Cells["cc_price"].Value = Math.Round(dExtraOptionAmount,2).ToString();
            cart.Rows[m_nCartCurrentRow].Cells["cc_total"].Value = dTotal.ToString();

            //cash item with option
            m_fmad.cart.Rows[m_nCartCurrentRow].Cells["cc_name"].Value = sItemName + sOption;
            m_fmad.cart.Rows[m_nCartCurrentRow].Cells["cc_total"].Value = dTotal.ToString();
            m_fmad.cart.Rows[m_nCartCurrentRow].Cells["cc_price"].Value = Math.Round(dExtraOptionAmount,2).ToString();

            //qmenu item with option
            m_fmads.cart.Rows[m_nCartCurrentRow].Cells["cc_name"].Value = sItemName + sOption;
            m_fmads.cart.Rows[m_nCartCurrentRow].Cells["cc_price"].Value = Math.Round(dExtraOptionAmount,2).ToString();
            m_fmads.cart.Rows[m_nCartCurrentRow].Cells["cc_total"].Value = dTotal.ToString();

            // m_fmad.citem2 shows only the bare item name, without the option text.
            m_fmad.citem2.Text = sItemName;

            // Totals are recalculated and UpdateDtCart is called for m_nCurrentCart only after all
            // three grids carry the new values.
            CalcCartTotal();
            UpdateDtCart(m_nCurrentCart);

        }
    }
}
