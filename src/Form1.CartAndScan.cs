/*
 * Keeps the till's cart grid and its two mirror grids (m_fmad.cart and m_fmads.cart) in step as
 * items are scanned, added, deleted and restored, and writes each table's order to the dsCart
 * DataSet and to the table_item rows in SQL Server. A scan runs from a key press through
 * OnFormKeyDown to DoScanBarcode, which looks up the item and prices it before the add routine
 * inserts it. After every change, CalcCartTotal recomputes m_dTotal and then UpdateDtCart saves
 * the grid for m_nCurrentCart. RestoreHoldOrder goes the other way: it reloads a table's lines
 * from the database and refills the grids. New lines always go in at index 0 of all three grids,
 * and deletes remove the same index from each, so the grids must keep the same row order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Drawing;
using System.IO;
using System.Net.Mail;
using System.Net.Sockets;
using System.Windows.Forms;

namespace RALVOLIX
{
    public partial class Form1 : Form
    {
        // Add to Cart
        private void AddToCart(string sCode, string sName, string sNameCN, string seat,
            double dPrice, double dQty, string is_promotion, bool b_packageDUE,
            string sSupplierCode, string tblRowId, string mandetory, string special, string is_dis)
        {
            // Each new line goes in at row 0 of the cart and of both mirror grids, so the newest
            // item is always on top and one index names the same line in all three grids. The last
            // argument, special, can be forced to "true" here by the item's category.
            DataTable dtTemp = new DataTable();
            string sql;
            string sItemCat = "";

            // Fill adds rows to an existing table, so the old lookup is cleared first; otherwise
            // Rows[0] would still hold the previous item's category.
            if (dst.Tables["cat"] != null)
            {
                dst.Tables["cat"].Clear();
            }
            sql = " SELECT cat FROM code_relations WHERE code = @code";
            try
            {
                myAdapter = new SqlDataAdapter(sql, myConnection);
                myAdapter.SelectCommand.Parameters.AddWithValue("@code", sCode);
                // Fill returns the row count. With no code_relations row, the category stays empty
                // and special keeps the value passed in.
                if (myAdapter.Fill(dst, "cat") > 0)
                {
                    sItemCat = dst.Tables["cat"].Rows[0]["cat"].ToString().ToLower();
                    // When the lowered category appears in Program.m_sNoVipDiscountCatalog, the
                    // line is flagged special.
                    if (Program.m_sNoVipDiscountCatalog.IndexOf(sItemCat) >= 0)
                    {
                        special = "true";
                    }
                }
            }
            catch (Exception exp)
            {
                // A failed category lookup shows the error and adds nothing to any grid.
                Program.ShowExp(sql, exp);
                return;
            }

            int nIndex = cart.Rows.Count;
            // Under Mono a row selected in code does not deselect the others; the new line alone is current.
            cart.ClearSelection();

            string sItem = sName;
            double dTotal = 0;

            // Price and total are rounded separately: a price of 3.456 with qty 2 becomes 3.46 and
            // a total of 6.92.
            dPrice = Math.Round(dPrice, 2);
            dTotal = Math.Round(dPrice * dQty, 2);

            // The Chinese name is shown only when Chinese mode is on and the item has one. Both
            // names are still stored in the hidden columns that follow.
            if (m_bChineseDesc && (sNameCN != ""))
            {
                sItem = sNameCN;
            }



            // For a package line, dPrice is the package total and is split into a unit price kept
            // to 4 decimals. For example, 10.00 over qty 3 gives 3.3333, and the unrounded unit
            // times 3 gives a total of 10.00.
            if (b_packageDUE)
            {
                double d = dPrice / dQty;
                string sPrice = Math.Round(d, 4).ToString();
                string sTotal = Math.Round(d * dQty, 2).ToString("N2");

                // Cell order is: code, supplier code, shown name, seat, price, original price,
                // discount (empty), qty, total, "x", name, Chinese name, promotion flag,
                // table_item id (read back as cc_last), mandatory, is_dis, special.
                string[] newItems = new string[] { sCode, sSupplierCode, sItem, seat, sPrice, sPrice, "", dQty.ToString(), sTotal, "x", sName, sNameCN, is_promotion, tblRowId, mandetory, is_dis, special };
                cart.Rows.Insert(0, newItems);

                // A package line is selected only when it is a promotion, while both mirror grids
                // always select their new top row.
                if (is_promotion.ToString() == "true")
                    cart.Rows[0].Selected = true;

                // Mirror rows hold name, price, qty, a fourth value and a blank. For packages the
                // fourth value is the unit price, not the line total.
                string[] newItemsAD = new string[] { sItem, sPrice, dQty.ToString(), sPrice, "" };
                m_fmad.cart.Rows.Insert(0, newItemsAD);
                m_fmad.cart.Rows[0].Selected = true;

                m_fmads.cart.Rows.Insert(0, newItemsAD);
                m_fmads.cart.Rows[0].Selected = true;
            }
            else
            {
                // Money cells are stored as "N2" text, so 1234.5 shows as 1,234.50 in a culture
                // with a comma group separator. That is why other methods read these cells back
                // through Program.MyMoneyParse.
                string[] newItems = new string[] { sCode, sSupplierCode, sItem, seat, Math.Round(dPrice, 2).ToString("N2"), dPrice.ToString("N2"), "", dQty.ToString(), Math.Round(dPrice * dQty, 2).ToString("N2"), "x", sName, sNameCN, is_promotion, tblRowId, mandetory, is_dis, special };
                cart.Rows.Insert(0, newItems);
                // Every non-package line gets its cc_is_special cell set to true, whatever special
                // flag was passed in.
                cart.Rows[0].Cells["cc_is_special"].Value = true;

                cart.Rows[0].Selected = true;

                string[] newItemsAD = new string[] { sItem, Math.Round(dPrice, 2).ToString("N2"), dQty.ToString(), dTotal.ToString("N2"), "" };
                m_fmad.cart.Rows.Insert(0, newItemsAD);
                m_fmad.cart.Rows[0].Selected = true;

                m_fmads.cart.Rows.Insert(0, newItemsAD);
                m_fmads.cart.Rows[0].Selected = true;
            }


            // The row just inserted at index 0 is read back to fill the two customer-display
            // labels.
            string price = cart.Rows[0].Cells["cc_price"].Value.ToString();
            string qty = cart.Rows[0].Cells["cc_qty"].Value.ToString();
            string name = cart.Rows[0].Cells["cc_name"].Value.ToString();
            int len = name.Length;

            // Names longer than 30 characters are split over two lines: the first 30 characters, a
            // line break, then the rest starting at index 31, plus " ...". Capping len at 45 only
            // affects this length test, not the text shown.
            if (len >= 45) len = 45;

            if (len > 30)
            {
                name = name.Substring(0, 30) + "\r\n" + name.Substring(31) + " ...";
            }
            // The "c" format uses the current culture's currency symbol and decimals, for example
            // "2 @ $3.46".
            m_fmad.citem1.Text = qty + " @ " + Program.MyDoubleParse(price).ToString("c");
            m_fmad.citem2.Text = name;

            // The total is computed before UpdateDtCart, because UpdateDtCart copies m_dTotal into
            // the subTotal of the first saved row.
            CalcCartTotal();
            UpdateDtCart(m_nCurrentCart);

            DoExtraOptionOnItemAdd(0, sName, tblRowId);

            // These remember the last added item. DoScanBarcode's text mode later attaches extra
            // text to the table_item id held in n_RID.
            n_Icode = Program.MyIntParse(sCode);
            n_RID = Program.MyIntParse(tblRowId);

            if (cart.Rows.Count > 0)
            {
                // Scroll back to the top, where the new line was inserted.
                cart.FirstDisplayedScrollingRowIndex = 0;
            }

            // Clears any highlight colour left on every cart row.
            for (int i = 0; i < cart.Rows.Count; i++)
            {
                if (cart.Rows.Count != i)
                {
                    cart.Rows[i].DefaultCellStyle.BackColor = Color.Transparent;
                }
            }
            // m_bMandetory is only ever set to true here and is never cleared in this method.
            // DoScanBarcode passes it on to each later AddSingleItem call.
            if (bMandetoryItem(sCode, tblRowId))
            {
                m_bMandetory = true;
            }

        }
        /// <summary>
        /// An index of -1 means the current row. If there is no current row, nothing is removed,
        /// but the till counters and the recalculation below still run, with an empty amount.
        /// </summary>
        private void DeleteCartItem(int nIndex)
        {
            string t1 = "";

            if (nIndex == -1)
            {
                if (cart.CurrentRow != null)
                {
                    nIndex = cart.CurrentRow.Index;
                    // The table number is passed one-based (m_nCurrentCart + 1), and the
                    // table_item id comes from the cc_last cell.
                    t1 = cart.Rows[nIndex].Cells["cc_total"].Value.ToString();
                    // The held line leaves table_item too, or reopening the table brings it back.
                    deleteCurrentItemTable1(cart.Rows[nIndex].Cells["cc_supplier_code"].Value.ToString(), m_nCurrentCart + 1, cart.Rows[nIndex].Cells["cc_qty"].Value.ToString(), cart.Rows[nIndex].Cells["cc_price"].Value.ToString(), t1, false, "", Program.MyIntParse(cart.Rows[nIndex].Cells["cc_last"].Value.ToString()));

                    // The same index is removed from all three grids, which only works while their
                    // row orders match.
                    cart.Rows.RemoveAt(nIndex);
                    m_fmad.cart.Rows.RemoveAt(nIndex);
                    m_fmads.cart.Rows.RemoveAt(nIndex);
                }
            }
            else
            {
                t1 = cart.Rows[nIndex].Cells["cc_total"].Value.ToString();
                deleteCurrentItemTable1(cart.Rows[nIndex].Cells["cc_supplier_code"].Value.ToString(), m_nCurrentCart + 1, cart.Rows[nIndex].Cells["cc_qty"].Value.ToString(), cart.Rows[nIndex].Cells["cc_price"].Value.ToString(), t1, false, "", Program.MyIntParse(cart.Rows[nIndex].Cells["cc_last"].Value.ToString()));
                cart.Rows.RemoveAt(nIndex);
                m_fmad.cart.Rows.RemoveAt(nIndex);
                m_fmads.cart.Rows.RemoveAt(nIndex);
            }
            // This path always counts the void, unlike RecordDeleteItem, which counts it only when
            // checkKprint agrees.
            Program.RecordTillData("total_cancel_sales", t1);
            Program.RecordTillData("total_void", "1");
            barcode.Text = "";
            CalcCartTotal();
            UpdateDtCart(m_nCurrentCart);
        }

        /// <summary>
        /// The amount comes from the caller rather than from the row's cc_total cell.
        /// </summary>
        private void RecordDeleteItem(int index, string amount)
        {
            // A void is counted here only when checkKprint holds for the line's stored table_item
            // id.
            if (checkKprint("", "", Program.MyIntParse(cart.Rows[index].Cells["cc_last"].Value.ToString())))
            {
                Program.RecordTillData("total_cancel_sales", amount);
                Program.RecordTillData("total_void", "1");
            }
        }

        /// <summary>
        /// Sums the text totals of every cart line, subtracts any positive volume discount, and
        /// copies the result to m_dOrderTotal and m_dTotalOrg. For example, lines of 6.92 and 10.00
        /// with a volume discount of 1.50 give 15.42. m_dGstTotal is only reset to zero here.
        /// </summary>
        private double CalcCartTotal()
        {
            m_dTotal = 0;
            m_dGstTotal = 0;
            for (int i = 0; i < cart.Rows.Count; i++)
            {
                m_dTotal += Program.MyMoneyParse(cart.Rows[i].Cells["cc_total"].Value.ToString());
            }
            if (m_dVolumnSumPrice > 0)
            {
                m_dTotal -= m_dVolumnSumPrice;
            }

            m_dOrderTotal = m_dTotal; m_dTotalOrg = m_dTotal;
            UpdateTotalPriceDisplay();

            return m_dTotal;
        }
        /// <summary>
        /// Rebuilds dsCart.Tables[nIndex] from the cart grid and sends one batched SQL command that
        /// updates each line's table_item row. nIndex selects both the row in dst.Tables["tables"]
        /// and the table in dsCart, so both must be laid out in the same table order.
        /// </summary>
        private bool UpdateDtCart(int nIndex)
        {
            double dQtyTotal = 0;
            string tableId = dst.Tables["tables"].Rows[nIndex]["id"].ToString();

            if (dst.Tables["update"] != null)
            {
                dst.Tables["update"].Clear();
            }
            int nCnt = cart.Rows.Count;
            DataTable dt = dsCart.Tables[nIndex];
            dt.Rows.Clear();

            string sql = " ";
            SqlCommand cmd = new SqlCommand();

            for (int i = 0; i < nCnt; i++)
            {
                DataRow newRow = dt.NewRow();
                string c = cart.Rows[i].Cells["cc_code"].Value.ToString();
                string n = cart.Rows[i].Cells["cc_name"].Value.ToString();
                string nc = cart.Rows[i].Cells["cc_name_cn"].Value.ToString();
                string seat = cart.Rows[i].Cells["cc_seat"].Value.ToString();
                string p = cart.Rows[i].Cells["cc_price"].Value.ToString();
                p = Program.MyMoneyParse(p).ToString();
                string po = cart.Rows[i].Cells["cc_price_org"].Value.ToString();
                po = Program.MyMoneyParse(po).ToString();
                string pdis = cart.Rows[i].Cells["cc_dis"].Value.ToString();
                pdis = Program.MyMoneyParse(pdis).ToString();
                string q = cart.Rows[i].Cells["cc_qty"].Value.ToString();
                q = Program.MyDoubleParse(q).ToString();
                string supplier_code = cart.Rows[i].Cells["cc_supplier_code"].Value.ToString();

                string cc_last = cart.Rows[i].Cells["cc_last"].Value.ToString();
                // A line without a table_item id is left out completely: it is not saved, not
                // updated and not counted in the qty total. If row 0 is such a line, no saved row
                // carries the table and card header fields.
                if (cc_last == "") continue;

                string is_Special = "false";
                // The last grid column is read as the special flag. "true" in any case maps to
                // "1", and anything else, null included, maps to "0".
                if (cart.Rows[i].Cells[cart.ColumnCount - 1].Value != null)
                {
                    is_Special = cart.Rows[i].Cells[cart.ColumnCount - 1].Value.ToString().ToLower();
                }
                if (is_Special == "true")
                {
                    is_Special = "1";
                }
                else
                {
                    is_Special = "0";
                }

                newRow["code"] = c;
                newRow["supplier_code"] = supplier_code;
                newRow["name"] = n;
                newRow["name_org"] = nc;
                newRow["seat"] = seat;
                newRow["price"] = p;
                newRow["price_org"] = po;
                newRow["discount"] = pdis;
                newRow["qty"] = q;
                newRow["last"] = cc_last;
                newRow["total"] = Program.MyMoneyParse(cart.Rows[i].Cells["cc_total"].Value.ToString()).ToString();

                dQtyTotal += Program.MyDoubleParse(q);

                // Only the first saved row carries the header fields (table id, subtotal and
                // card). RestoreHoldOrder reads the subtotal back from row 0.
                if (i == 0)
                {
                    newRow["tableId"] = tableId;
                    newRow["subTotal"] = m_dTotal.ToString();
                    newRow["cardId"] = m_nCardId.ToString();
                    newRow["cardName"] = m_sCardName;
                    newRow["cardBarcode"] = m_sCardBarcode;


                }
                dt.Rows.Add(newRow);

                // Each line adds its own UPDATE to one batch and resets k_print to 0. The
                // parameter names carry the loop index, such as @name0 and @id1, so they stay
                // unique within the batch.
                sql += " UPDATE table_item SET price = " + p + ", price_org = " + po;
                sql += ", qty = " + q + ", name = @name" + i + ", name_org = @name_org" + i + ", k_print = 0 ";
                sql += ", discount = " + pdis + ", seat = @seat" + i + " ";
                sql += " WHERE id = @id" + i;
                cmd.Parameters.AddWithValue("@name" + i, n);
                cmd.Parameters.AddWithValue("@name_org" + i, nc);
                cmd.Parameters.AddWithValue("@seat" + i, seat);
                cmd.Parameters.AddWithValue("@id" + i, cc_last);

                // The difference between the current qty and the qty GetItemQty reports is added
                // to print_qty. Printed 2, now 3 gives + 1. Printed 2, now 1 gives "+ -1", which
                // SQL still accepts as minus one.
                int nPrintQty = GetItemQty(tableId, supplier_code, false, cc_last);
                int nQtyCurr = Program.MyIntParse(q);
                if (nQtyCurr != nPrintQty)
                {
                    sql = sql + " UPDATE printting SET print_qty = print_qty + " + (nQtyCurr - nPrintQty).ToString();
                    sql = sql + " WHERE print_table_item_id = @id" + i;
                }
            }
            // An emptied cart also clears the table's card link.
            if (cart.Rows.Count <= 0)
            {
                sql = sql + " UPDATE tables SET card_id = 0 WHERE id = @tableId";
                cmd.Parameters.AddWithValue("@tableId", tableId);
            }
            // Because sql starts as a single space, the batch runs on every call. For an empty
            // cart it holds only the card reset.
            if (sql != "")
            {
                try
                {
                    myCommand = cmd;
                    myCommand.CommandText = sql;
                    myCommand.Connection = myConnection;
                    // The connection is opened and closed for this one batch; the catch closes it
                    // after an error, so the next Open does not throw.
                    myCommand.Connection.Open();
                    myCommand.ExecuteNonQuery();
                    myCommand.Connection.Close();
                }
                catch (Exception exp)
                {
                    Program.ShowExp(sql, exp);
                    myConnection.Close();

                    return false;
                }
            }
            // The order-count label counts every grid row, while the qty label sums only the lines
            // that were saved.
            lblTotalOrder.Text = cart.Rows.Count.ToString();
            lblOrderQtyF.Text = dQtyTotal.ToString();
            return true;
        }
        /// <summary>
        /// Reloads a table's lines from table_item into dsCart.Tables[nIndex]. Ordering by id
        /// descending puts the newest line first, matching the way lines are inserted at the top of
        /// the cart. The card join is an outer join, so tables without a card still return their
        /// lines.
        /// </summary>
        private bool RestoreDSCart(int nIndex)
        {
            string tableId = dst.Tables["tables"].Rows[nIndex]["id"].ToString();

            if (dst.Tables["table_item"] != null)
            {
                dst.Tables["table_item"].Clear();
            }
            string sql = " SELECT i.code, i.name, i.name_org, i.seat, i.price, i.price_org, i.qty, i.table_id ,i.id , i.is_special ";
            sql += ", t.card_id, t.reservation, card.name AS card_name,i.discount AS discount, card.barcode AS card_barcode, i.supplier_code ";
            sql += " FROM tables t ";
            sql += " JOIN table_item i ON i.table_id = t.id ";
            sql += " LEFT OUTER JOIN card ON card.id = t.card_id ";
            sql = sql + " WHERE t.id = @tableId";
            sql += " ORDER BY i.id DESC ";
            int n;

            try
            {
                myAdapter = new SqlDataAdapter(sql, myConnection);
                myAdapter.SelectCommand.Parameters.AddWithValue("@tableId", tableId);
                // The old rows were cleared above, so n is exactly the number of this table's
                // lines.
                n = myAdapter.Fill(dst, "table_item");
            }
            catch (Exception exp)
            {
                Program.ShowExp(sql, exp);
                return false;
            }

            DataTable dt = dsCart.Tables[nIndex];
            if (dt != null)
            {
                dt.Clear();
            }


            double t = 0;

            for (int i = 0; i < n; i++)
            {
                DataRow OldRow = dst.Tables["table_item"].Rows[i];
                DataRow newRow = dt.NewRow();


                newRow["code"] = OldRow["code"].ToString();
                newRow["supplier_code"] = OldRow["supplier_code"].ToString();
                newRow["name"] = OldRow["name"].ToString();
                newRow["name_org"] = OldRow["name_org"].ToString();
                newRow["seat"] = OldRow["seat"].ToString();
                // Prices are rounded to 2 places, but the total below uses the unrounded price. A
                // price of 3.3333 with qty 3 stores a total of 9.9999, which RestoreHoldOrder
                // shows as 10.00.
                newRow["price"] = Math.Round(Program.MyDoubleParse(OldRow["price"].ToString()), 2);
                newRow["price_org"] = Math.Round(Program.MyDoubleParse(OldRow["price_org"].ToString()), 2);
                newRow["discount"] = Math.Round(Program.MyDoubleParse(OldRow["discount"].ToString()), 2);
                newRow["qty"] = OldRow["qty"].ToString();
                newRow["supplier_code"] = OldRow["supplier_code"].ToString();
                newRow["is_special"] = OldRow["is_special"].ToString();

                double d = Program.MyDoubleParse(OldRow["price"].ToString()) * Program.MyDoubleParse(OldRow["qty"].ToString());
                newRow["last"] = OldRow["id"].ToString();
                t += d;
                newRow["total"] = d.ToString();
                if (i == 0)
                {
                    newRow["tableId"] = OldRow["table_id"].ToString();

                    newRow["cardId"] = OldRow["card_id"].ToString();
                    newRow["cardName"] = OldRow["card_name"].ToString();
                    newRow["cardBarcode"] = OldRow["card_barcode"].ToString();
                }
                dt.Rows.Add(newRow);
            }
            // The subtotal is written to row 0 only when the lines sum to something other than
            // zero.
            if (t != 0)
            {
                dt.Rows[0]["subTotal"] = t.ToString();
            }


            // CalcCartTotal sums the cart grid, not dt, so it reflects whatever rows the grid
            // holds at this point.
            CalcCartTotal();
            return true;
        }
        /// <summary>
        /// Switches the screen to held table nIndex. Indexes at or above m_nMaxTables are ignored.
        /// The order of steps matters: clear payments and the cart, reload dsCart from the
        /// database, and only then refill the grids.
        /// </summary>
        private void RestoreHoldOrder(int nIndex)
        {
            if (nIndex >= m_nMaxTables)
            {
                return;
            }

            ResetPaymentLabels();
            ResetCart();
            RestoreDSCart(nIndex);

            DataTable dt = dsCart.Tables[nIndex];

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow OldRow = dt.Rows[i];
                string c = OldRow["code"].ToString();
                string n = OldRow["name"].ToString();
                string nc = OldRow["name_org"].ToString();
                string seat = OldRow["seat"].ToString();
                string p = OldRow["price"].ToString();
                p = Program.MyDoubleParse(p).ToString("N2");
                string po = OldRow["price_org"].ToString();
                po = Program.MyDoubleParse(po).ToString("N2");
                string dv = OldRow["discount"].ToString();
                double dis = Program.MyDoubleParse(dv);
                dis = Math.Round(dis, 2);
                dv = dis.ToString();
                // A discount that rounds to zero is shown as a blank cell.
                if (Program.MyDoubleParse(dv) == 0)
                {
                    dv = "";
                }
                string q = OldRow["qty"].ToString();
                string tt = Math.Round(Program.MyDoubleParse(OldRow["total"].ToString()), 2).ToString("N2");
                string last = OldRow["last"].ToString();
                string is_Special = OldRow["is_special"].ToString();


                // The Chinese name fills both name columns here. The mandatory cell is left blank,
                // and the stored id goes into the cc_last position.
                string[] newItems = new string[] { c, OldRow["supplier_code"].ToString(), n, seat, p, po, dv, q, tt, "x", nc, nc, OldRow["is_promotion"].ToString(), last, "", is_Special };
                cart.Rows.Add(newItems);
                // As in AddToCart, every restored line gets cc_is_special set to true.
                cart.Rows[i].Cells["cc_is_special"].Value = true;

                // Restored mirror rows carry the line total in the fourth cell.
                string[] newItemsAD = new string[] { OldRow["name"].ToString(), p, q, tt };
                m_fmad.cart.Rows.Add(newItemsAD);
                m_fmads.cart.Rows.Add(newItemsAD);

                // The saved subtotal from row 0 is added first, and CalcCartTotal below then
                // recomputes the total from the grid.
                if (i == 0)
                {
                    m_dTotal += Math.Round(Program.MyDoubleParse(OldRow["subTotal"].ToString()), 2);
                    m_dTotalOrg = m_dTotal;
                }

            }
            // m_nCurrentCart changes only after the grids are filled, so later saves go to the
            // restored table.
            m_nCurrentCart = nIndex;

            CalcCartTotal();
            UpdateTotalPriceDisplay();
            textReservation.Text = dst.Tables["tables"].Rows[m_nCurrentCart]["reservation"].ToString();
            btnpayaa.Enabled = true;
            btndiscount.Enabled = true;
        }

        /// <summary>
        /// In the graphic layout the animation just plays. Otherwise the button named "Table" plus
        /// the table id is recoloured with a fixed priority: blue when the table has held lines,
        /// red when it has a reservation, and the plain image otherwise.
        /// </summary>
        private void SetButtonStatus(int nTableIndex)
        {
            if (Program.m_bEnableGraphicTableLayout)
            {
                flashTables.Play();
            }
            else
            {
                string tableId;
                tableId = dst.Tables["tables"].Rows[nTableIndex]["id"].ToString();
                m_sBooking = dst.Tables["tables"].Rows[nTableIndex]["reservation"].ToString();

                string name = "Table" + tableId;


                Button b = (Button)contTableLayout.Controls.Find(name, true)[0];
                if (b == null)
                {
                    return;
                }
                if (dsCart.Tables[nTableIndex].Rows.Count > 0)
                {
                    b.BackgroundImage = global::RALVOLIX.Properties.Resources.keybg1blue;
                    return;
                }
                if (m_sBooking != "")
                {
                    b.BackgroundImage = global::RALVOLIX.Properties.Resources.keybg1red;
                    return;
                }
                b.BackgroundImage = global::RALVOLIX.Properties.Resources.keybg1;
            }
        }
        /// <summary>
        /// Builds one line per hotkey that has a description. The description is padded with dashes
        /// to 30 characters, then followed by the hotkey name, so "Print receipt" becomes "Print
        /// receipt" plus 17 dashes before the name.
        /// </summary>
        private void DoShowHelp()
        {
            string h = "";
            for (int i = 0; i < Program.m_dtHotkey.Rows.Count; i++)
            {
                DataRow theRow = Program.m_dtHotkey.Rows[i];

                string name = theRow["name"].ToString();
                string desc = theRow["key_desc"].ToString();
                if (desc == "") continue;
                desc = desc.PadRight(30, '-');

                h += desc + " " + name + "\r\n";
            }
            MessageBox.Show(h, "CYVANO RALVOLIX - Hotkey", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
        }
        private void qty_KeyPress(object sender, KeyPressEventArgs e)
        {
        }
        private void price_KeyPress(object sender, KeyPressEventArgs e)
        {
        }
        /// <summary>
        /// Any key that Program.IsNumberKey rejects is swallowed, so the key never reaches the text
        /// box.
        /// </summary>
        private void Cash_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Program.IsNumberKey(e.KeyChar))
            {
                e.Handled = true;
            }

        }
        /// <summary>
        /// Same filter as the cash box, applied to the cheque amount.
        /// </summary>
        private void Cheque_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Program.IsNumberKey(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void ShowAddBarcodeWindow()
        {
        }


        /// <summary>
        /// Opens the settings dialog, then builds a new connection so later queries use any changed
        /// settings. The string is a plain concatenation, so m_sDataSource and m_sSecurityString
        /// must supply their own semicolon-separated keys.
        /// </summary>
        private void DoConfig()
        {
            FormConfig frmBririvex = new FormConfig();
            frmBririvex.ShowDialog();

            // Refresh connect after close form
            myConnection = new SqlConnection("Initial Catalog=" + Program.m_sCompanyName + Program.m_sDataSource + Program.m_sSecurityString);

        }

        /// <summary>
        /// The Ctrl key on its own acts as an enter key. In text mode it scans the pending text
        /// item and hides the text box; otherwise it scans the barcode box when the number pad is
        /// visible and the box is not empty. Any other key first copies the balance to both
        /// customer displays.
        /// </summary>
        private void OnFormKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == (int)Keys.ControlKey)
            {
                if (m_bText)
                {
                    barcode.Text = m_sTextItem;
                    DoScanBarcode();
                    txtText.Text = "";
                    txtText.Visible = false;
                }
                else
                {
                    if (numericpad.Visible)
                    {
                        if (barcode.Text != "")
                            DoScanBarcode();
                    }

                }
            }
            else
            {
                m_fmad.TotalPrice.Text = labelBalance.Text;
                m_fmads.TotalPrice.Text = labelBalance.Text;

                switch (e.KeyCode)
                {
                    // Return scans only when something was typed or scanned.
                    case Keys.Return: if (m_sCode != "" || barcode.Text != "")
                        {
                            DoScanBarcode();
                        }
                        barcode.Text = "";

                        return;
                    // Down, Delete and Return return early and skip the hotkey lookup.
                    // Ctrl+Shift+Alt+F12 opens the settings and then still falls through to the
                    // lookup.
                    case Keys.Down:
                        cart.Focus();
                        return;
                    case Keys.Delete: DeleteCartItem(-1);
                        return;
                    case Keys.F12:
                        if ((e.Control) && (e.Shift) && (e.Alt))
                        {
                            DoConfig();
                        }
                        break;
                }

                // The key is mapped to a hotkey name through Program.LookupHotKey. Unknown names
                // do nothing.
                string hk = Program.LookupHotKey(e);

                switch (hk)
                {
                    case "print_x_total":
                        DoPrintXTotal();
                        break;
                    case "print_z_total":
                        DoPrintZTotal();
                        break;
                    // order1 to order4 switch to held carts 0 to 3, and do nothing if that cart is
                    // already current.
                    case "order1":
                        if (m_nCurrentCart != 0)
                            RestoreHoldOrder(0);
                        break;
                    case "order2": if (m_nCurrentCart != 1)
                            RestoreHoldOrder(1);
                        break;
                    case "order3":
                        if (m_nCurrentCart != 2)
                            RestoreHoldOrder(2);
                        break;
                    case "order4":
                        if (m_nCurrentCart != 3)
                            RestoreHoldOrder(3);
                        break;
                    case "print_sub_receipt":
                        receipt();
                        break;
                    // When a password is required, the drawer opens only if the admin login in
                    // "refund" mode succeeds. Each opening counts as a no-sale drawer open.
                    case "open_cashdraw":
                        if (m_bOpenCashDrawPW)
                        {
                            adminLogin f = new adminLogin();
                            f.cmd = "refund";
                            f.ShowDialog();
                            if (f.m_bRefund)
                            {
                                KickCashdraw();
                                Program.RecordTillData("draw_opens_no_sales", "1");
                            }
                        }
                        else
                        {
                            KickCashdraw();
                            Program.RecordTillData("draw_opens_no_sales", "1");
                        }
                        break;
                    case "logoff":
                        this.Close();
                        break;
                    case "print_receipt":
                        PrintReceipt();
                        break;
                    case "help":
                        DoShowHelp();
                        break;
                    // An empty answer from the dialog means no target was chosen, and the handler
                    // returns.
                    case "change_table":
                        FormChangeTableFlash div = new FormChangeTableFlash();
                        div.ShowDialog();
                        if (div.m_sChangeQty == "")
                            return;
                        ChangeTable(div.m_sChangeQty);
                        break;
                    // This only arms m_bBeDisced, optionally after an admin login in "dis" mode.
                    // The discount itself is applied elsewhere.
                    case "discount":
                        if (m_bDiscPW)
                        {
                            adminLogin f = new adminLogin();
                            f.cmd = "dis";
                            f.ShowDialog();
                            if (f.m_bDis)
                            {
                                m_bBeDisced = true;
                            }
                        }
                        else
                        {
                            m_bBeDisced = true;
                        }
                        break;
                    case "toggle_chinese": ENCNSwitch();
                        break;
                    case "refund_mode": DoRefund();
                        break;
                    case "delete_current_order": DeleteCurrentOrder();
                        break;
                    case "clear_payment": ResetPayment(); txtCash.Focus();
                        break;
                    case "multiply_qty_key": SetCurrentQTY();
                        break;
                    // Moves focus to the membership box, whose key handler below runs the lookup.
                    case "scan_member": MemberShipID.Focus();
                        break;

                }

            }
        }

        private void DoSearchItem()
        {

        }

        /// <summary>
        /// Loyalty codes are handled first and end the scan. Otherwise the item is looked up,
        /// priced and added with the seat currently in use.
        /// </summary>
        private void DoScanBarcode()
        {
            string barcode_text = barcode.Text;

            if (CheckLoyalty(barcode_text)) return;

            int i_today = (int)DateTime.Now.DayOfWeek;

            double icobDisc = 0; //icob discount

            if (icobDisc == 0) icobDisc = 1;

            double dMiscPrice = 0;
            // Only a "*" after the first character counts: "12*5.50" goes to doBarcodePrice, while
            // "*5" does not. doBarcodePrice returns the price and can rewrite barcode_text through
            // ref, so the lookup below uses the rewritten code.
            if (barcode_text.IndexOf("*") > 0)
            {
                dMiscPrice = doBarcodePrice(barcode.Text, ref barcode_text);
            }

            if (dst.Tables["additem"] != null)
            {
                dst.Tables["additem"].Clear();
            }
            string sql = " SELECT top 1 c.supplier_code, c.code, c.name, c.name_cn, c.price1, ISNULL(c.special_price,0) AS special_price1 ";
            sql += ", ISNULL(c.is_special,'0') AS is_special, ISNULL(cb.special_price_begin_date, getdate()) AS special_price_begin_date, ISNULL(cb.special_price_end_date, getdate()) AS special_price_end_date ";
            sql += ", ISNULL(c.has_scale, 0) AS has_scale, c.barcode, cb.special, ISNULL(cb.special_price, '0') AS special_price ";
            sql += ", ISNULL(cb.price1, '0') AS cbprice";
            sql += ", ISNULL(c.is_mandatory, 0) AS mandetory ";
            // The promo column is picked by weekday number, with Sunday as 0 through Saturday as
            // 6, so a Monday scan reads promo_day1.
            sql += ", cb.promo_day" + i_today + " as promo_day ";
            sql += " FROM code_relations c ";
            sql += " LEFT OUTER JOIN code_branch cb ON cb.code = c.code  ";
            sql += " LEFT OUTER JOIN branch br ON cb.branch_id = br.id";
            // These filters test code_branch and branch columns, so an item with no active
            // code_branch row in an activated branch is never returned, despite the outer joins.
            sql += " WHERE 1 = 1 AND cb.inactive = 0 ";
            sql += " AND br.activated = 1";
            sql += " AND c.skip = 0 ";
            // Text that int.Parse accepts may also match the internal code. "12345" is checked
            // against code, barcode and supplier code. A 13-digit barcode overflows int, so it is
            // matched only on barcode and supplier code. With empty text no filter is added, and
            // the top row of all active items is returned.
            if (barcode_text != "")
            {
                try
                {
                    int.Parse(barcode_text);
                    sql += " AND (c.code = @barcode OR c.barcode = @barcode or c.supplier_code = @barcode) ";
                }
                catch
                {
                    sql += " AND (c.barcode = @barcode OR c.supplier_code = @barcode) ";
                }
            }

            try
            {
                myAdapter = new SqlDataAdapter(sql, myConnection);
                if (barcode_text != "")
                {
                    myAdapter.SelectCommand.Parameters.AddWithValue("@barcode", barcode_text);
                }
                myAdapter.Fill(dst, "additem");
            }
            catch (Exception exp)
            {
                Program.ShowExp(sql, exp);
                return;
            }
            int nCnt = dst.Tables["additem"].Rows.Count;

            int mx = dst.Tables["additem"].Rows.Count;

            // TOP 1 returns at most one row, so anything else means nothing was found.
            if (mx == 1)
            {
                barcode.Text = "";
                DataRow OldRow = dst.Tables["additem"].Rows[0];
                string icode = OldRow["code"].ToString();
                string supplier_code = OldRow["supplier_code"].ToString();
                string realPrice = OldRow["cbprice"].ToString();
                // has_scale comes back as True or False; the branch special flag is read with
                // MyBooleanParse, so a 0/1 or null value is taken too.
                bool hasScale = bool.Parse(OldRow["has_scale"].ToString());
                Boolean p_IsSpecial = Program.MyBooleanParse(OldRow["special"].ToString());
                Boolean is_Special = Program.MyBooleanParse(OldRow["special"].ToString());
                string itemBarcode = OldRow["barcode"].ToString();
                double dPrice = Program.MyDoubleParse(OldRow["price1"].ToString());
                double dSpecialPrice = Program.MyDoubleParse(OldRow["special_price"].ToString());
                string sp_time = "";
                string ep_time = "";
                // Only the time of day is kept from the special dates, so the special window
                // repeats every day and the calendar dates play no part.
                if (OldRow["special_price_begin_date"].ToString() != null && OldRow["special_price_begin_date"].ToString() != "")
                {
                    DateTime dt = DateTime.Parse(OldRow["special_price_begin_date"].ToString());
                    sp_time = dt.ToString("HH:mm");
                }
                else
                {
                    sp_time = "00:01";
                }

                if (OldRow["special_price_end_date"].ToString() != null && OldRow["special_price_end_date"].ToString() != "")
                {
                    DateTime dt = DateTime.Parse(OldRow["special_price_end_date"].ToString());
                    ep_time = dt.ToString("HH:mm");
                }
                else
                {
                    ep_time = "23:59";
                }
                string now_time = DateTime.Now.ToShortTimeString();


                string itemCode = OldRow["code"].ToString();
                string itemName = OldRow["name"].ToString();
                string _itemName_cn = OldRow["name_cn"].ToString();
                string itemSupplierCode = OldRow["supplier_code"].ToString();

                bool IsPromoDay = Program.MyBooleanParse(OldRow["promo_day"].ToString());

                // A price taken from the barcode replaces price1. Otherwise the misc price starts
                // as price1.
                if (dMiscPrice != 0)
                {
                    dPrice = dMiscPrice;
                }
                else
                {
                    dMiscPrice = dPrice;
                }

                // The special price applies only when the branch special flag is set, the current
                // time lies strictly between the start and end times, and today's promo flag is
                // set. For example, a window of 11:00 to 14:00 at 12:30 qualifies. Otherwise any
                // item other than m_sMiscItem takes the branch price1, even when the barcode
                // carried its own price.
                if (p_IsSpecial && (DateTime.Compare(DateTime.Parse(sp_time), DateTime.Parse(now_time)) < 0) && (DateTime.Compare(DateTime.Parse(ep_time), DateTime.Parse(now_time)) > 0) && (IsPromoDay != false))
                {
                    dMiscPrice = dSpecialPrice;
                }
                else
                {
                    if (icode != m_sMiscItem)
                    {
                        dMiscPrice = Program.MyDoubleParse(realPrice);
                    }
                }

                // A pending customer-paid amount overrides the price once and is then reset to 0.
                // In tab bill mode it also renames the line to a bill payment or credit entry.
                if (m_dCustomerPaidItem != 0)
                {
                    dMiscPrice = m_dCustomerPaidItem;
                    m_dCustomerPaidItem = 0;

                    if (m_bTabPaymentBills)
                    {
                        if (!m_bChargebycredit)
                        {
                            itemName = "Bill Payment";
                            _itemName_cn = " Bill Payment";
                        }
                        else
                        {
                            itemName = "Credit Apply";
                            _itemName_cn = " Credit Apply";
                        }
                    }
                }
                // In text mode no item is added. The text goes onto the table_item id in n_RID,
                // and the method returns before the barcode box is cleared at the end.
                if (m_bText)
                {
                    DoAddTextToExtra(n_RID.ToString(), txtText.Text, itemCode);
                    CalcCartTotal();
                    UpdateDtCart(m_nCurrentCart);

                    return;
                }
                else
                {
                    // The seat is always the current seat number.
                    string sSeat = EnterSeatNumber("");

                    // The special flags are passed as bool.ToString() text, "True" or "False",
                    // which UpdateDtCart lowercases when it reads them back. If AddSingleItem
                    // fails, the scan stops with the barcode text left in place.
                    if (!AddSingleItem(itemCode, itemName, _itemName_cn, sSeat, dMiscPrice, dMiscPrice, icobDisc.ToString(),
                        itemSupplierCode, itemBarcode, m_bMandetory.ToString(), p_IsSpecial.ToString(), is_Special.ToString())) return;

                    barcode.Text = "";
                    barcode.Focus();

                    barcode_text = "";
                    m_sCode = "";
                    m_bText = false;
                }

            }
            else
            {
                // When nothing matches, a sound file plays if it exists on disk, then a message
                // box is shown.
                if (File.Exists("c:\\release\\Done.wav"))
                {
                    System.Media.SoundPlayer sp = new System.Media.SoundPlayer(@"c:\release\Done.wav");
                    sp.Play();
                }

                new FormMSG() { m_sMsg = "Sorry, Product Not Found !!" }.ShowDialog();


                barcode_text = "";
                barcode.Focus();
            }
            barcode.Text = "";
        }

        /// <summary>
        /// The argument is ignored; the current seat is always returned.
        /// </summary>
        private string EnterSeatNumber(string seat)
        {
            return m_sSeatNumberCurrent;
        }


        /// <summary>
        /// Return with an empty box does nothing. After a failed membership scan, focus stays in
        /// the box. All other keys are passed to OnFormKeyDown, so hotkeys still work while this
        /// box has focus.
        /// </summary>
        private void MemberShipID_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:
                    if (MemberShipID.Text == "")
                        return;
                    ScanMembership();

                    if (!m_bMemberOk)
                    {
                        MemberShipID.Focus();
                        return;
                    }
                    break;
                default:
                    OnFormKeyDown(sender, e);
                    break;
            }
        }
    }
}
