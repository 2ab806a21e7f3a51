/*
 * Handles clicks on extra-option buttons for the selected cart line: one handler adds an option,
 * the other removes one, and both then rebuild the line from the database. Each reads the line's
 * base price (cc_price_org minus cc_dis) from the row at m_nCartCurrentRow. It stores the change
 * through addExtraOption, or through UpdateExtraOption and delExtraOption, and then reloads every
 * extra_option row whose kid is n_RID. From those rows it redraws two button panels, adds price
 * times quantity to the unit price, and rebuilds the name as the bare item name followed by one
 * bracketed group per extra. The new values go to cart and to the cart grids of m_fmad and m_fmads
 * at the same row index, after which CalcCartTotal and UpdateDtCart(m_nCurrentCart) run.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Net.Mail;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Management;

namespace RALVOLIX
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs when a button in either extras panel is clicked. The button's Name holds the
        /// extra_option id that the rebuild loops below assign. The line's text, unit price and
        /// total are recomputed from the rows still stored after the removal, not by subtracting
        /// the clicked extra.
        /// </summary>
        private void contRightInsertButtonMinus_Click(object sender, EventArgs e)
        {
            Button bt = (Button)sender;
            // The id parsed from the name is passed to UpdateExtraOption and then to
            // delExtraOption, in that order, before anything is reloaded.
            int nExtraOptionID = Program.MyIntParse(bt.Name);
            double dExtraTotal = 0;
            // Base unit price before extras is the original price less the discount; for example,
            // cc_price_org 10.00 and cc_dis 1.00 give 9.00.
            double dPrice = Program.MyMoneyParse(cart.Rows[m_nCartCurrentRow].Cells["cc_price_org"].Value.ToString()) - Program.MyMoneyParse(cart.Rows[m_nCartCurrentRow].Cells["cc_dis"].Value.ToString());
            string strItemColumnName = cart.Rows[m_nCartCurrentRow].Cells["cc_name"].Value.ToString();
            string strOption = "";

            // Everything from the first '(' on is the extras text appended by an earlier rebuild,
            // so it is cut off to get the bare item name. For example, 'Burger(Cheese)(Bacon*2)'
            // becomes 'Burger', and the rebuilt groups are appended again at the end.
            if (strItemColumnName.IndexOf("(").ToString() != "-1")
            {
                strItemColumnName = strItemColumnName.Substring(0, strItemColumnName.IndexOf("("));
            }

            UpdateExtraOption(nExtraOptionID);

            delExtraOption(nExtraOptionID);

            // The buttons are disposed and rebuilt from the database instead of removing only the
            // clicked one. This keeps the panel in step with what is stored, including quantities
            // above one.
            for (int i = flpExtra.Controls.Count - 1; i >= 0; i--) flpExtra.Controls[i].Dispose();
            flpExtra.Controls.Clear();

            DataSet ds = new DataSet();
            Int32 rows = 0;
            if (ds.Tables["selExtra"] != null) { ds.Tables["selExtra"].Clear(); }
            // Loads every extra still stored for the current line id n_RID, sorted by is_special,
            // so both panels and the name text list the extras in that order.
            string SQL = " SELECT * FROM extra_option WHERE kid =" + n_RID;
            SQL += " ORDER BY is_special";

            try
            {
                myAdapter = new SqlDataAdapter(SQL, myConnection);
                rows = myAdapter.Fill(ds, "selExtra");

                if (rows < 0) { return; }
            }
            catch (Exception ex)
            {
                // ShowExp receives the query text together with the exception. Returning here
                // leaves flpExtra empty while the cart row keeps its earlier name and prices.
                Program.ShowExp(SQL, ex);
                return;
            }

            for (int n = 0; n < rows; n++)
            {
                DataRow dr = ds.Tables["selExtra"].Rows[n];
                string id = dr["id"].ToString();
                string oid = dr["oid"].ToString();
                string kid1 = dr["kid"].ToString();
                string exName = dr["name"].ToString();
                string qty = dr["qty"].ToString();
                string price = dr["price"].ToString();
                bool blspecial = Program.MyBooleanParse(dr["is_special"].ToString());


                // Each stored row adds price times quantity to the extras total; for example, 0.50
                // × 3 adds 1.50.
                dExtraTotal += (Program.MyDoubleParse(price) * Program.MyDoubleParse(qty));

                // Names are cut to their first 20 characters for both the button and the line
                // text; a name of exactly 20 characters is left unchanged by Substring.
                if (exName.Length >= 20)
                {
                    exName = exName.Substring(0, 20);
                }

                // Each extra becomes one bracketed group, with '*qty' only when the quantity is 2
                // or more: 'Cheese' with qty 3 gives '(Cheese*3)', and with qty 1 just '(Cheese)'.
                strOption = strOption + "(" + exName;
                if (Program.MyIntParse(qty) >= 2)
                {
                    strOption = strOption + "*" + qty;
                }
                strOption = strOption + ")";
                // The button caption gets the same '*qty' suffix, added after the group text has
                // been built so the suffix is not doubled.
                if (Program.MyIntParse(qty) >= 2)
                {
                    exName = exName + "*" + qty;
                }


                // Builds the large button for flpExtra: 115×60 with 15-point text, using the sp
                // image for special extras and the extra image otherwise.
                Button btn = new Button();
                btn.BackColor = Color.Transparent;
                if (blspecial == true)
                {
                    btn.BackgroundImage = global::RALVOLIX.Properties.Resources.sp;
                }
                else
                {
                    btn.BackgroundImage = global::RALVOLIX.Properties.Resources.extra;
                }
                btn.AutoSize = false;
                btn.Size = new System.Drawing.Size(115, 60);
                btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
                btn.BackColor = Color.Transparent;
                btn.FlatAppearance.BorderSize = 0;
                btn.ForeColor = Color.White;
                btn.Text = exName;
                btn.Font = new Font("Arial", 15, FontStyle.Bold);
                // The row id goes into Name so that a later click on this button can find the row
                // again through MyIntParse.
                btn.Name = id;
                btn.UseVisualStyleBackColor = false;
                // Clicking a listed extra re-enters this handler, which removes it and rebuilds
                // both panels again.
                btn.Click += new EventHandler(contRightInsertButtonMinus_Click);
                flpExtra.Controls.Add(btn);
            }

            // Builds a second, smaller view of the same rows in flnextraitem: 93×60 buttons with
            // 9-point text and a green image for plain extras, without the totals or name text
            // that the first loop builds.
            flnextraitem.Controls.Clear();
            for (int n = 0; n < rows; n++)
            {
                DataRow dr = ds.Tables["selExtra"].Rows[n];
                string id = dr["id"].ToString();
                string oid = dr["oid"].ToString();
                string kid1 = dr["kid"].ToString();
                string name = dr["name"].ToString();
                string qty = dr["qty"].ToString();

                bool blspecial = Program.MyBooleanParse(dr["is_special"].ToString());

                if (name.Length >= 20)
                {
                    name = name.Substring(0, 20);
                }

                if (Program.MyIntParse(qty) >= 2)
                {
                    name = name + "*" + qty;
                }

                Button btn = new Button();
                btn.BackColor = Color.Transparent;
                if (blspecial == true)
                {
                    btn.BackgroundImage = global::RALVOLIX.Properties.Resources.sp;
                }
                else
                {
                    btn.BackgroundImage = global::RALVOLIX.Properties.Resources.btn_green;
                }
                btn.AutoSize = false;

                btn.Size = new System.Drawing.Size(93, 60);
                btn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
                btn.FlatAppearance.BorderSize = 0;
                btn.ForeColor = Color.Gainsboro;
                btn.Text = name;
                btn.Font = new Font("Arial", 9, FontStyle.Bold);
                btn.Name = id;
                btn.UseVisualStyleBackColor = false;
                btn.Click += new EventHandler(contRightInsertButtonMinus_Click);
                flnextraitem.Controls.Add(btn);
            }

            // The unit price is the base price plus the extras; for example, 9.00 + 1.50 gives
            // 10.50.
            dPrice += dExtraTotal;
            
            // With no stored rows, the price is set to the base price read again from the row.
            if (rows == 0)
            {
                dPrice = Program.MyMoneyParse(cart.Rows[m_nCartCurrentRow].Cells["cc_price_org"].Value.ToString()) - Program.MyMoneyParse(cart.Rows[m_nCartCurrentRow].Cells["cc_dis"].Value.ToString());
            }

            double dQty = Program.MyMoneyParse(cart.Rows[m_nCartCurrentRow].Cells["cc_qty"].Value.ToString());
            // The line total is the unit price times the cart quantity, rounded to two places; for
            // example, 10.50 × 2 gives 21.00.
            double dItemTotal = Math.Round(dPrice * dQty, 2);

            // Name, price and total are written as strings into cart and into the cart grids of
            // m_fmad and m_fmads at the same index. All three grids must therefore hold the
            // current line at m_nCartCurrentRow.
            cart.Rows[m_nCartCurrentRow].Cells["cc_name"].Value = strItemColumnName + strOption;
            cart.Rows[m_nCartCurrentRow].Cells["cc_price"].Value = Math.Round(dPrice, 2).ToString();
            cart.Rows[m_nCartCurrentRow].Cells["cc_total"].Value = dItemTotal.ToString();

            m_fmad.cart.Rows[m_nCartCurrentRow].Cells["cc_name"].Value = strItemColumnName + strOption;
            m_fmad.cart.Rows[m_nCartCurrentRow].Cells["cc_total"].Value = dItemTotal.ToString();
            m_fmad.cart.Rows[m_nCartCurrentRow].Cells["cc_price"].Value = Math.Round(dPrice, 2).ToString();

            m_fmads.cart.Rows[m_nCartCurrentRow].Cells["cc_name"].Value = strItemColumnName + strOption;
            m_fmads.cart.Rows[m_nCartCurrentRow].Cells["cc_price"].Value = Math.Round(dPrice, 2).ToString();
            m_fmads.cart.Rows[m_nCartCurrentRow].Cells["cc_total"].Value = dItemTotal.ToString();
            // citem2 on m_fmad gets the bare name, without the extras groups.
            m_fmad.citem2.Text = strItemColumnName;

            // These two calls run only after all three grids hold the new name, price and total.
            CalcCartTotal();
            UpdateDtCart(m_nCurrentCart);
        }

        // Extra options
        private void contRightInsertButtonExtra_Click(object sender, EventArgs e)
        {
            // Adds one unit of the option whose code_extra_option id is in the clicked button's
            // Name, with the button's Text as the stored name. Three checks run before anything is
            // stored: the option must exist, bCheckSpecialExtra must allow its group, and item
            // code n_Icode must have a price row for it. Any failed check returns with the cart
            // unchanged.
            Button t = (Button)sender;
            string sExtraOptionID = t.Name;
            double dExtraTotal = 0;
            double dPrice = Program.MyMoneyParse(cart.Rows[m_nCartCurrentRow].Cells["cc_price_org"].Value.ToString()) - Program.MyMoneyParse(cart.Rows[m_nCartCurrentRow].Cells["cc_dis"].Value.ToString());
            string strItemColumnName = cart.Rows[m_nCartCurrentRow].Cells["cc_name"].Value.ToString();
            string strOption = t.Text;
            string strExtraColumnName = "";

            // check extra
            DataSet dscheck = new DataSet();
            Int32 rowcheck = 0;
            if (dscheck.Tables["checkitem"] != null)
            {
                dscheck.Tables["checkitem"].Clear();
            }
            // Looks up the option's extra group, with the id passed as a parameter; if no row
            // matches, the handler ends.
            string SQLcheck = "SELECT extra_id FROM code_extra_option WHERE id = @option_id";
            try
            {
                myAdapter = new System.Data.SqlClient.SqlDataAdapter(SQLcheck, myConnection);
                myAdapter.SelectCommand.Parameters.AddWithValue("@option_id", sExtraOptionID);
                rowcheck = myAdapter.Fill(dscheck, "checkitem");
                if (rowcheck <= 0)
                {
                    return;
                }
            }
            catch (System.Exception ex)
            {
                Program.ShowExp(SQLcheck, ex);
                return;
            }
            // Only the extra_id from the first matching row is used.
            string strExtaID = dscheck.Tables["checkitem"].Rows[0]["extra_id"].ToString();

            // bCheckSpecialExtra decides whether this group may be added to the current line. If
            // it returns false, a message is shown and nothing is stored.
            if (!bCheckSpecialExtra(n_RID, Program.MyIntParse(strExtaID)))
            {
                FormMSG fmsg = new FormMSG();
                fmsg.m_sMsg = "No Extra Add";
                fmsg.ShowDialog();
                
                return;
            }


            DataSet dsPrice = new DataSet();
            int nPriceRows = 0;
            if (dsPrice.Tables["extraprice"] != null) { dsPrice.Tables["extraprice"].Clear(); }
            // Takes one row that joins the option's price for item code n_Icode with its name and
            // its group's is_special flag. ISNULL makes a null price, group id or flag read as '0'
            // instead of DBNull.
            string SQLextra = " SELECT top 1 ISNULL(d.price,'0') AS price , o.name,ISNULL(o.extra_id, '0') AS extra_id,";
            SQLextra = SQLextra + "ISNULL(ce.is_special, '0') AS is_special ";
            SQLextra = SQLextra + " FROM code_extra_data d ";
            SQLextra = SQLextra + " JOIN code_extra_option o ON d.option_id = o.id ";
            SQLextra = SQLextra + " JOIN code_extra ce ON ce.id = o.extra_id ";
            SQLextra = SQLextra + " WHERE d.code = " + n_Icode;
            SQLextra = SQLextra + " AND d.option_id = @option_id";

            try
            {
                myAdapter = new System.Data.SqlClient.SqlDataAdapter(SQLextra, myConnection);
                myAdapter.SelectCommand.Parameters.AddWithValue("@option_id", sExtraOptionID);
                nPriceRows = myAdapter.Fill(dsPrice, "extraprice");
                // When no price row is found for this item, nothing is added.
                if (nPriceRows <= 0)
                {
                    return;
                }

            }
            catch (System.Exception ex)
            {
                Program.ShowExp(SQLextra, ex);
                return;
            }

            // These three values are parsed from the single price row and passed straight to
            // addExtraOption.
            double opprice = Program.MyDoubleParse(dsPrice.Tables["extraprice"].Rows[0]["price"].ToString());
            int oextraID = Program.MyIntParse(dsPrice.Tables["extraprice"].Rows[0]["extra_id"].ToString());
            bool bIsSpecial = Program.MyBooleanParse(dsPrice.Tables["extraprice"].Rows[0]["is_special"].ToString());
            
            // Stores the option with quantity 1 on each click and with cart number m_nCurrentCart
            // + 1, which is one more than the value later passed to UpdateDtCart. The reload below
            // reads it back together with the line's other extras.
            addExtraOption(Program.MyIntParse(sExtraOptionID), n_RID, (m_nCurrentCart + 1), strOption, 1, opprice, oextraID, bIsSpecial);

            // The bare name is taken only after the insert. The extras text is then rebuilt from
            // all stored rows rather than built from this click's caption.
            if (strItemColumnName.IndexOf("(").ToString() != "-1")
            {
                strItemColumnName = strItemColumnName.Substring(0, strItemColumnName.IndexOf("("));
            }

            // The panel is emptied before the reload. If the query below fails, the panel stays
            // empty even though the new option is already stored.
            flpExtra.Controls.Clear();
            dExtraTotal = 0;

            DataSet ds = new DataSet();
            Int32 rows = 0;
            if (ds.Tables["selExtra"] != null) { ds.Tables["selExtra"].Clear(); }
            string SQL = " SELECT * FROM extra_option WHERE kid =" + n_RID;
            SQL += " ORDER BY is_special";

            try
            {
                myAdapter = new SqlDataAdapter(SQL, myConnection);
                rows = myAdapter.Fill(ds, "selExtra");

                if (rows < 0) { return; }
            }
            catch (Exception ex)
            {
                Program.ShowExp(SQL, ex);
                return;
            }

            for (int n = 0; n < rows; n++)
            {
                DataRow dr = ds.Tables["selExtra"].Rows[n];
                string id = dr["id"].ToString();
                string oid = dr["oid"].ToString();
                string kid1 = dr["kid"].ToString();
                string exName = dr["name"].ToString();
                string qty = dr["qty"].ToString();
                string price = dr["price"].ToString();
                bool blspecial = Program.MyBooleanParse(dr["is_special"].ToString());

                // Totals and name text are built the same way as in the remove handler, but into
                // strExtraColumnName, because strOption already holds the clicked button's
                // caption.
                dExtraTotal += (Program.MyDoubleParse(price) * Program.MyDoubleParse(qty));

                if (exName.Length >= 20)
                {
                    exName = exName.Substring(0, 20);
                }

                strExtraColumnName = strExtraColumnName + "(" + exName;
                if (Program.MyIntParse(qty) >= 2)
                {
                    strExtraColumnName = strExtraColumnName + "*" + qty;
                }
                strExtraColumnName = strExtraColumnName + ")";
                if (Program.MyIntParse(qty) >= 2)
                {
                    exName = exName + "*" + qty;
                }


                Button btn = new Button();
                btn.BackColor = Color.Transparent;
                if (blspecial == true)
                {
                    btn.BackgroundImage = global::RALVOLIX.Properties.Resources.sp;
                }
                else
                {
                    btn.BackgroundImage = global::RALVOLIX.Properties.Resources.extra;
                }
                
                btn.AutoSize = false;
                btn.Size = new System.Drawing.Size(115, 60);
                btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
                btn.BackColor = Color.Transparent;
                btn.FlatAppearance.BorderSize = 0;
                btn.ForeColor = Color.White;
                btn.Text = exName;
                btn.Font = new Font("Arial", 15, FontStyle.Bold);
                btn.Name = id;
                btn.UseVisualStyleBackColor = false;
                // Buttons created here are also wired to the remove handler, so an added extra is
                // removed by clicking it.
                btn.Click += new EventHandler(contRightInsertButtonMinus_Click);
                flpExtra.Controls.Add(btn);
            }

            flnextraitem.Controls.Clear();
            for (int n = 0; n < rows; n++)
            {
                DataRow dr = ds.Tables["selExtra"].Rows[n];
                string id = dr["id"].ToString();
                string oid = dr["oid"].ToString();
                string kid1 = dr["kid"].ToString();
                string name = dr["name"].ToString();
                string qty = dr["qty"].ToString();

                bool blspecial = Program.MyBooleanParse(dr["is_special"].ToString());

                if (name.Length >= 20)
                {
                    name = name.Substring(0, 20);
                }

                if (Program.MyIntParse(qty) >= 2)
                {
                    name = name + "*" + qty;
                }

                Button btn = new Button();
                btn.BackColor = Color.Transparent;
                if (blspecial == true)
                {
                    btn.BackgroundImage = global::RALVOLIX.Properties.Resources.sp;
                }
                else
                {
                    btn.BackgroundImage = global::RALVOLIX.Properties.Resources.btn_green;
                }

                btn.AutoSize = false;

                btn.Size = new System.Drawing.Size(93, 60);
                btn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
                btn.FlatAppearance.BorderSize = 0;
                btn.ForeColor = Color.Gainsboro;
                btn.Text = name;
                btn.Font = new Font("Arial", 9, FontStyle.Bold);
                btn.Name = id;
                btn.UseVisualStyleBackColor = false;
                btn.Click += new EventHandler(contRightInsertButtonMinus_Click);
                flnextraitem.Controls.Add(btn);
            }

            // This handler has no zero-row reset; with no rows, dExtraTotal stays 0 and the price
            // stays at the base price.
            dPrice += dExtraTotal;
            
            double dQty = Program.MyMoneyParse(cart.Rows[m_nCartCurrentRow].Cells["cc_qty"].Value.ToString());
            // For example, a base price of 9.00 plus a 1.50 extra, at cart quantity 2, gives
            // 21.00.
            double dItemTotal = Math.Round(dPrice * dQty, 2);

            // The values are written to the same three grids and row index as in the remove
            // handler.
            cart.Rows[m_nCartCurrentRow].Cells["cc_name"].Value = strItemColumnName + strExtraColumnName;
            cart.Rows[m_nCartCurrentRow].Cells["cc_price"].Value = Math.Round(dPrice,2).ToString();
            cart.Rows[m_nCartCurrentRow].Cells["cc_total"].Value = dItemTotal.ToString();

            m_fmad.cart.Rows[m_nCartCurrentRow].Cells["cc_name"].Value = strItemColumnName + strExtraColumnName;
            m_fmad.cart.Rows[m_nCartCurrentRow].Cells["cc_price"].Value = Math.Round(dPrice, 2).ToString();
            m_fmad.cart.Rows[m_nCartCurrentRow].Cells["cc_total"].Value = dItemTotal.ToString();
            m_fmads.cart.Rows[m_nCartCurrentRow].Cells["cc_name"].Value = strItemColumnName + strExtraColumnName;
            m_fmads.cart.Rows[m_nCartCurrentRow].Cells["cc_price"].Value = Math.Round(dPrice, 2).ToString();
            m_fmads.cart.Rows[m_nCartCurrentRow].Cells["cc_total"].Value = dItemTotal.ToString();
            m_fmad.citem2.Text = strItemColumnName;

            // The totals and the stored cart are updated only after every grid holds the new
            // values.
            CalcCartTotal();
            UpdateDtCart(m_nCurrentCart);
        }
    }
}
