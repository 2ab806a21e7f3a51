/*
 * Turns the items of a manually paid table into an order, order items and an invoice, then builds,
 * stores and prints the receipt text before clearing the paid items and reloading the held order.
 * Most other handlers work on the cart grid, whose last column holds each row's tick; selecting,
 * discounting, seating and splitting all read or write that column and then resync the cart. Named
 * tables in the shared DataSet dst are cleared before each Fill, because Fill appends and the code
 * reads Rows[0]. Every command opens myConnection, runs, and closes it again; each catch closes it
 * as well, since the failure may come after Open has succeeded.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;

namespace RALVOLIX
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Builds the receipt text for table tbid and stores it in m_sLastReceipt and
        /// m_sPrintBuffer without printing it. It returns true on every path; an exception from a
        /// called method or a missing column propagates to the caller.
        /// </summary>
        private bool DoBuildManualPayReceipt(int tbid)
        {
            byte[] bold1 = { 0x1b, 0x21, 0x20, 0x00 }; //Bold
            byte[] bold0 = { 0x1b, 0x21, 0x02, 0x00 }; //disable bold
            byte[] partial_cut = { 0x1D, 0x56, 0x01, 0x00 };
            byte[] cash = { 0x1B, 0x70, 0x30, 0x7f };
            ASCIIEncoding ascii = new ASCIIEncoding();
            string CMD_Bold1 = ascii.GetString(bold1);
            string CMD_Bold0 = ascii.GetString(bold0);
            string CMD_Partial_cut = ascii.GetString(partial_cut);
            string CMD_Drawer = ascii.GetString(cash);

            // Both order-number calls run before the header is filled, so @@order_number takes the
            // m_sOrderNumber value they leave behind.
            GetOrderNumber(dst.Tables["tables"].Rows[m_nCurrentCart]["id"].ToString());
            updateOrderNumber(m_sOrderNumber, dst.Tables["tables"].Rows[m_nCurrentCart]["id"].ToString());
            // The header template comes from the site page, and each @@ placeholder is swapped for
            // live text; a placeholder missing from the template leaves the text unchanged.
            string msg_header = ReadSitePage("pos_receipt_header");
            msg_header = msg_header.Replace("@@sales", SalesName.Text);
            msg_header = msg_header.Replace("@@inv_num", m_invoiceNumber);
            msg_header = msg_header.Replace("@@order_number", m_sOrderNumber);
            msg_header = msg_header.Replace("@@date", DateTime.Now.ToString("dd-MM-yyyy"));
            msg_header = msg_header.Replace("@@time", DateTime.Now.ToString("HH:mm"));
            msg_header = msg_header.Replace("@@table_num", dst.Tables["tables"].Rows[m_nCurrentCart]["name"].ToString());
            Double GrandTotal = 0;
            Double TotalTax = 0;
            double clen = Program.MyIntParse(Program.m_sReceiptLength);
            // This is called just before the loop reads dst.Tables["itemcount"], so the rows
            // printed are those it leaves for tbid.
            DoRetrieveItemCount(tbid);
            string buf = "";
            buf += msg_header;
            // PrintPadding with two empty sides and "=" yields a full-width separator row.
            buf += Program.PrintPadding("", "", "=") + "\r\n";

            for (int i = 0; i < dst.Tables["itemcount"].Rows.Count; i++)
            {
                DataRow dr = dst.Tables["itemcount"].Rows[i];
                string code = dr["item_code"].ToString();
                string qty = dr["qty"].ToString();
                string disc = dr["discount"].ToString();
                Double ditem_disc = Program.MyDoubleParse(disc);
                string price = dr["item_price"].ToString();
                // item_price includes tax, so the tax is price − price/(1+rate). With price 11.50
                // and rate 0.15: 11.50/1.15 = 10.00 and tax = 1.50. A code with no tax rate gives
                // rate 0 and tax 0.
                Double tax = Program.MyDoubleParse(price) - (Program.MyDoubleParse(price) / (1 + GetItemTaxRate(code)));
                string tax_amount = tax.ToString();
                string itemname = dr["item_name"].ToString();
                string item_id = dr["id"].ToString();

                // For price 11.50 and qty 2, TotalNormal is 23.00 and LineTax is 1.50 × 2 = 3.00,
                // so TOTAL and TAX grow by those amounts.
                Double TotalNormal = Program.MyDoubleParse(price) * (Program.MyDoubleParse(qty));
                Double LineTax = Program.MyDoubleParse(tax_amount) * (Program.MyDoubleParse(qty));

                // GrandTotal accumulates the tax-inclusive line totals and is
                // printed as TOTAL; TotalTax accumulates the tax portion and is printed as
                // TAX.
                GrandTotal += TotalNormal;
                TotalTax += LineTax;
                buf += itemname + "\r\n";
                // The unit price shown is item_price plus the per-unit discount, and the next line
                // shows qty × discount. With price 9.00, discount 1.00 and qty 2 this prints "Qty
                // 2 @ $10.00", "Discount : $2.00" and a line total of $18.00. The "c" format
                // follows the current culture's currency.
                buf += Program.PrintPadding("Qty " + qty + " @ " + (Program.MyDoubleParse(price) + ditem_disc).ToString("c")," ", " ") + "\r\n";
                // The discount line appears only for a positive discount, so zero or negative
                // values print nothing.
                if (ditem_disc > 0)
                    buf += Program.PrintPadding("Discount : ", (Program.MyDoubleParse(qty) * ditem_disc).ToString("c"), " ") + "\r\n";
                buf += Program.PrintPadding("", TotalNormal.ToString("c"), " ") + "\r\n";
            }
            buf += Program.PrintPadding("", "", "--") + "\r\n";
            buf += Program.PrintPadding("TOTAL:", GrandTotal.ToString("c"), " ") + "\r\n";

            // m_cashIn is parsed as text and compared with m_dCash. A mismatch alone is enough to
            // choose the cash-only layout.
            double TotalAmountT = Program.MyDoubleParse(m_cashIn);
            // The cash-only layout needs a nonzero cash split, zero EFTPOS, credit and cheque
            // splits, and at least one of: shown change, nonzero tips, or cash-in differing from
            // m_dCash. For example, a $50 cash payment with change "$3.00" prints CASH IN: $50.00
            // and CHANGE: $3.00. All other payments go to the per-tender layout below, and CASH
            // OUT is printed only there.
            if (m_dCashSplitTotal != 0 && m_dEftposSplitTotal == 0 &&
                (labelChange.Text != "" || m_dTips != 0 || TotalAmountT != m_dCash) &&
                m_dCreditSplitTotal == 0 && m_dChequeSplitTotal == 0)
            {
                //cash
                if (m_dTips > 0)
                    buf += Program.PrintPadding("TIPS:", m_dTips.ToString("c"), " ") + "\r\n";

                buf += Program.PrintPadding("CASH IN:", m_dCashSplitTotal.ToString("c"), " ") + "\r\n";

                // The change label's text is copied as it stands, not reformatted.
                if (labelChange.Text != "")
                    buf += Program.PrintPadding("CHANGE:", labelChange.Text, " ") + "\r\n";
            }
            else
            {
                // Each tender with a nonzero split gets its own line. Tips print only when
                // positive.
                if (m_dTips > 0)
                    buf += Program.PrintPadding("TIPS:", m_dTips.ToString("c"), " ") + "\r\n";

                if (m_dCashSplitTotal != 0)
                    buf += Program.PrintPadding("CASH:", m_dCashSplitTotal.ToString("c"), " ") + "\r\n";
                if (m_dEftposSplitTotal != 0)
                    buf += Program.PrintPadding("EFTPOS:", m_dEftposSplitTotal.ToString("c"), " ") + "\r\n";
                if (m_dCashoutSplitTotal != 0)
                    buf += Program.PrintPadding("CASH OUT:", m_dCashoutSplitTotal.ToString("c"), " ") + "\r\n";
                if (m_dCreditSplitTotal != 0)
                    buf += Program.PrintPadding("CREDIT CARD:", m_dCreditSplitTotal.ToString("c"), " ") + "\r\n";
                if (m_dChequeSplitTotal != 0)
                    buf += Program.PrintPadding("CHEQUE:", m_dChequeSplitTotal.ToString("c"), " ") + "\r\n";
            }
            // CHARGE is printed after either layout whenever it is nonzero.
            if (m_dChargeTotal != 0)
                buf += Program.PrintPadding("CHARGE:", m_dChargeTotal.ToString("c"), " ") + "\r\n";

            buf += Program.PrintPadding("", "", "--") + "\r\n";
            // Savings print only when positive, while rounding prints for any nonzero value,
            // including negative ones.
            if (m_dSpecialTotal > 0)
                buf += Program.PrintPadding("TOTAL SAVED:", m_dSpecialTotal.ToString("c"), " ") + "\r\n";
            if (m_dRounding != 0)
                buf += Program.PrintPadding("TOTAL ROUNDING OFF:", m_dRounding.ToString("c"), " ") + "\r\n";
            // TAX is the sum of the per-line tax portions, which are already included in TOTAL.
            buf += Program.PrintPadding("TAX:", TotalTax.ToString("c"), " ") + "\r\n";
            buf += "\r\n";

            // m_sReceipt is placed after the totals and before the closing separator and footer.
            buf += m_sReceipt + "\r\n";
            buf += Program.PrintPadding("", "", "=") + "\r\n";
            string msg_footer = ReadSitePage("pos_receipt_footer");
            // The member-points placeholder is emptied, so the footer never shows points text
            // here.
            msg_footer = msg_footer.Replace("@@member_points_msg", "");
            buf += msg_footer;
            buf += " \r\n \r\n \r\n \r\n \r\n \r\n";

            // Both fields get the same text. DoBuildManualPayInv calls printDoc.Print right after
            // this method returns.
            m_sLastReceipt = buf;
            m_sPrintBuffer = buf;

            return true;
        }

        /// <summary>
        /// Deletes every manual_payment row whose item_table equals TblID. On failure it reports
        /// the SQL and exception, closes the connection and returns false.
        /// </summary>
        private bool DoClearManualPayment(int TblID)
        {
            string sc = "DELETE FROM manual_payment WHERE item_table=" + TblID;
            try
            {
                // The connection is opened just for this command and closed straight after. The
                // catch closes it again in case the failure came after Open had succeeded.
                myCommand = new SqlCommand(sc);
                myCommand.Connection = myConnection;
                myCommand.Connection.Open();
                myCommand.ExecuteNonQuery();
                myCommand.Connection.Close();
            }
            catch (Exception exp)
            {
                Program.ShowExp(sc, exp);
                myConnection.Close();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Turns a manually paid table into an order and an invoice, prints the receipt, sends
        /// kitchen split tickets, then clears the paid items and reloads the held order. A failed
        /// item insert takes the order out again; a false return at a later step leaves the steps
        /// already done in place.
        /// </summary>
        private bool DoBuildManualPayInv(int tbid)
        {
            // The "id" table is cleared because Fill appends rows; without this, Rows[0] below
            // could hold an earlier order's id.
            DoRetrieveItemCount(tbid);
            if (dst.Tables["id"] != null)
                dst.Tables["id"].Clear();

            // The table name is kept in m_sTableName and written into the new order's table_name
            // column.
            m_sTableName = dst.Tables["tables"].Rows[m_nCurrentCart]["name"].ToString();
            // The order insert and the SELECT of its identity run as one batch between BEGIN
            // TRANSACTION and COMMIT, with number set to 0 and the table name quote-encoded.
            string sc = "BEGIN TRANSACTION ";
            sc += " INSERT INTO orders (number, branch, card_id, sales, unchecked, station_id, table_name, total_discount) ";
            sc += " VALUES(0, '" + m_nBranchId + "', " + m_nCardId + ", " + m_nSalesId + ", '0' ";
            sc += ", N'" + Program.m_sStationID + "', N'" + Program.EncodeQuote(m_sTableName) + "', " + m_dDisApply + ") ";
            // SCOPE_IDENTITY returns the identity this batch's insert made, not another session's.
            sc += " SELECT SCOPE_IDENTITY() AS id";
            sc += " COMMIT ";
            try
            {
                myAdapter = new SqlDataAdapter(sc, myConnection);
                // Fill returns the number of rows added, and exactly one identity row is expected.
                // Any other count, or an exception, returns false before any item is written.
                if (myAdapter.Fill(dst, "id") == 1)
                {
                    m_nOrderId = Program.MyIntParse(dst.Tables["id"].Rows[0]["id"].ToString());
                }
                else
                {
                    MessageBox.Show("Create Order failed, error getting new order number", "Error");
                    return false;
                }
            }
            catch (Exception exp)
            {
                Program.ShowExp(sc, exp);
                return false;
            }

            // The current table's discount_rate is stored in dRate before the items are written.
            dRate = Program.MyDoubleParse(dst.Tables["tables"].Rows[m_nCurrentCart]["discount_rate"].ToString());
            for (int i = 0; i < dst.Tables["itemcount"].Rows.Count; i++)
            {
                DataRow dr = dst.Tables["itemcount"].Rows[i];
                string code = dr["item_code"].ToString();
                string itemname = dr["item_name"].ToString();
                string qty = dr["qty"].ToString();
                string price = dr["item_price"].ToString();
                Double tax = Program.MyDoubleParse(price) - (Program.MyDoubleParse(price) / (1 + GetItemTaxRate(code)));
                string tax_amount = tax.ToString();
                // order_total keeps the tax-inclusive price × qty, while commit_price is sent
                // below as the ex-tax unit price. For price 11.50, rate 0.15 and qty 2,
                // commit_price is 10 and order_total is 23.
                Double TotalNormal = Program.MyDoubleParse(price) * (Program.MyDoubleParse(qty));

                // GetItemTaxRate runs a fresh query on each call, so the rate is looked up again
                // for this line.
                Double PriceExTax = Program.MyDoubleParse(price) / (1 + GetItemTaxRate(code));
                price = PriceExTax.ToString();

                // INSERT … SELECT copies the supplier, category and tax-rate fields from
                // code_relations. If the code has no row there, the SELECT returns nothing, no
                // item row is written, no exception is raised, and the loop carries on.
                sc = "INSERT INTO order_item (id, code, item_name,  commit_price, quantity, supplier, supplier_code, supplier_price ";
                sc += " , order_total, station_id, cat, s_cat, ss_cat, tax_rate) ";
                sc += " SELECT @order_id, @code, @item_name, @price, @qty ";
                sc += ", c.supplier, c.supplier_code, c.supplier_price, @order_total, @station_id";
                sc += " , c.cat,c.s_cat, c.ss_cat, c.tax_rate ";
                sc += " FROM code_relations c WHERE c.code = @code";

                try
                {
                    // Parameters are passed as strings, and SQL Server converts them to the column
                    // types.
                    myCommand = new SqlCommand(sc);
                    myCommand.Parameters.AddWithValue("@order_id", m_nOrderId.ToString());
                    myCommand.Parameters.AddWithValue("@code", code);
                    myCommand.Parameters.AddWithValue("@item_name", itemname);
                    myCommand.Parameters.AddWithValue("@price", price);
                    myCommand.Parameters.AddWithValue("@qty", qty);
                    myCommand.Parameters.AddWithValue("@order_total", TotalNormal.ToString());
                    myCommand.Parameters.AddWithValue("@station_id", Program.m_sStationID);
                    myCommand.Connection = myConnection;
                    myCommand.Connection.Open();
                    myCommand.ExecuteNonQuery();
                    myCommand.Connection.Close();
                }
                catch (Exception exp)
                {
                    Program.ShowExp(sc, exp);
                    myConnection.Close();
                    // A failed item insert deletes the order created above before returning false.
                    DoDeleteOrder(m_nOrderId);
                    return false;
                }
            }

            // The invoice is created from the new order's id. A false result stops the method
            // before anything is printed.
            if (!CreateInvoice(m_nOrderId.ToString()))
                return false;

            // The receipt is built here, and its return value is not checked because it is always
            // true.
            DoBuildManualPayReceipt(tbid);

            // Printing and the kitchen tickets run on tbid before the two clean-up calls act on
            // tbid, and the cart is reset only after all four.
            printDoc.Print();
            buildSplitKitchenOrder(tbid.ToString());
            DoCleanUpPaidItem(tbid);
            DoClearManualPaymentItem(tbid);
            ResetCart();

            RestoreHoldOrder(m_nCurrentCart);
            return true;
        }

        private void contTopLevel_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel4_Paint(object sender, PaintEventArgs e)
        {

        }

        private void txtEftpos_TextChanged(object sender, EventArgs e)
        {

        }

        private void txtCash_TextChanged(object sender, EventArgs e)
        {

        }

        private void txtCheque_TextChanged(object sender, EventArgs e)
        {

        }

        private void txtCashout_TextChanged(object sender, EventArgs e)
        {

        }

        private void gbaapayment_Enter(object sender, EventArgs e)
        {

        }

        private void panel6_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// FormSync runs as a modal dialog. The "Sync Done!" message shows once it closes, whatever
        /// the dialog did.
        /// </summary>
        private void btnSync_Click(object sender, EventArgs e)
        {
            FormSync f = new FormSync();
            f.ShowDialog();
            FormMSG frmMsg = new FormMSG();
            frmMsg.m_sMsg = "Sync Done!";
            frmMsg.ShowDialog();
        }

        /// <summary>
        /// Builds a statement of the invoices ticked in invoicechecklist, with "#" in each header
        /// placeholder, then one line per invoice and a total. The result goes only into
        /// m_sLastReceipt; button5 then calls PrintReceipt.
        /// </summary>
        private void GetTabDetail()
        {
            byte[] bold1 = { 0x1b, 0x21, 0x20, 0x00 }; //Bold
            byte[] bold0 = { 0x1b, 0x21, 0x02, 0x00 }; //disable bold
            byte[] partial_cut = { 0x1D, 0x56, 0x01, 0x00 };
            ASCIIEncoding ascii = new ASCIIEncoding();
            string CMD_Bold1 = ascii.GetString(bold1);
            string CMD_Bold0 = ascii.GetString(bold0);
            string CMD_Partial_cut = ascii.GetString(partial_cut);
            string msg_header = ReadSitePage("pos_receipt_header");
            msg_header = msg_header.Replace("@@sales", "#");
            msg_header = msg_header.Replace("@@inv_num", "#");
            msg_header = msg_header.Replace("@@date", DateTime.Now.ToString("dd-MM-yyyy"));
            msg_header = msg_header.Replace("@@time", DateTime.Now.ToString("HH:mm"));
            msg_header = msg_header.Replace("@@table_num", "#");
            msg_header = msg_header.Replace("@@order_number", "#");

            ListView.CheckedListViewItemCollection cli = invoicechecklist.CheckedItems;
            Double total = 0;
            string inv = "";
            int nn = cli.Count;
            int counter = 0;
            string buf = "";
            buf += msg_header;
            buf += Program.PrintPadding("", "", "=") + "\r\n";
            buf += Program.PrintPadding("Inv No.    Date           ", "Amount", "") + "\r\n\r\n";

            foreach (ListViewItem ls in cli)
            {
                counter++;
                inv = ls.SubItems[0].Text;
                // Convert.ToDateTime reads the date column using the current culture and throws
                // FormatException on text it cannot parse. This method does not catch that
                // exception.
                string date = Convert.ToDateTime(ls.SubItems[1].Text).ToString("dd-MM-yyyy");
                string amount = ls.SubItems[2].Text;
                // The "$" is stripped before parsing and added back for display. For "$12.50" the
                // line shows $12.50 and the total grows by 12.5, and the total itself is printed
                // with the culture's "c" format.
                amount = amount.Replace("$", "");
                buf += Program.PrintPadding(inv + "    " + date + "        ", "$" + amount, "") + "\r\n";
                total += Program.MyDoubleParse(amount);
            }
            buf += Program.PrintPadding("", "---------------------------------", "") + "\r\n";
            buf += Program.PrintPadding("Total:                   ", total.ToString("c"), "") + "\r\n";
            buf += Program.PrintPadding("", "", "=") + "\r\n";

            string msg_footer = ReadSitePage("pos_receipt_footer");
            msg_footer = msg_footer.Replace("@@member_points_msg", "");
            // The footer receives m_sOrderNumber as it stands, even though the header's order
            // number was set to "#".
            msg_footer = msg_footer.Replace("@@order_number", m_sOrderNumber);
            buf += msg_footer;
            buf += " \r\n \r\n \r\n \r\n \r\n \r\n";
            
            m_sLastReceipt = buf;
        }

        private void button5_Click(object sender, EventArgs e)
        {
            GetTabDetail();
            PrintReceipt();
        }

        /// <summary>
        /// Returns the tax rate stored in code_relations for a trimmed code as a fraction, since
        /// callers divide by 1 + rate. It returns 0 for an empty code, for a code with no row, and
        /// after showing any SQL error. If several rows match, the first is used.
        /// </summary>
        private double GetItemTaxRate(string code)
        {
            code = code.Trim();
            if (code == "") return 0;

            // The table is cleared so that Rows[0] below is this code's row and not one left over
            // from an earlier call.
            if (dst.Tables["gitr"] != null)
                dst.Tables["gitr"].Clear();
            string sc = " SELECT tax_rate FROM code_relations WHERE code = @code";
            try
            {
                SqlDataAdapter adapter = new SqlDataAdapter(sc, myConnection);
                adapter.SelectCommand.Parameters.AddWithValue("@code", code);
                if (adapter.Fill(dst, "gitr") <= 0) return 0;
            }
            catch (Exception exp)
            {
                MessageBox.Show("SQL Error: " + exp.ToString() + "\r\nsc=" + sc);
                return 0;
            }
            DataRow dr = dst.Tables["gitr"].Rows[0];
            return Program.MyDoubleParse(dr["tax_rate"].ToString());
        }

        private void SetCurrentTableColor()
        {
 
        }

        /// <summary>
        /// This needs at least one cart row. It opens the booking form for the current cart's
        /// table, then marks the order as a take-away item, clearing the pickup and takeaway flags.
        /// The pickup and takeaway buttons each set exactly one of the three flags in the same way.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            if (cart.Rows.Count <= 0)
            {
                MessageBox.Show("no menu to pickup");
                return;
            }

            this.pnlOrderAway.Visible = false;
            FormBook f = new FormBook();
            // The table id comes from the first row of the current cart's DataTable in dsCart.
            f.m_sTableID = dsCart.Tables[m_nCurrentCart].Rows[0]["tableId"].ToString();
            f.ShowDialog();

            m_bTakeAwayItem = true;
            m_bPickup = false;
            m_bTakeaway = false;

            this.numericpad.Visible = false;

            LoadTables();
            SetCurrentTableColor();
        }

        private void button8_Click(object sender, EventArgs e)
        {
            panel11.Visible = false;
        }

        private void btnpickup_Click(object sender, EventArgs e)
        {
            if (cart.Rows.Count <= 0)
            {
                MessageBox.Show("no menu to pickup");
                return;
            }

            this.pnlOrderAway.Visible = false;
            FormBook f = new FormBook();
            f.m_sTableID = dsCart.Tables[m_nCurrentCart].Rows[0]["tableId"].ToString();
            f.ShowDialog();

            m_bTakeAwayItem = false;
            m_bPickup = true;
            m_bTakeaway = false;

            this.numericpad.Visible = false;

            LoadTables();
            SetCurrentTableColor();
        }

        private void button6_Click(object sender, EventArgs e)
        {
            panel11.Visible = true;
        }

        /// <summary>
        /// The last grid column is the tick column. After every tick changes, totals are
        /// recalculated and the cart DataTable is resynced.
        /// </summary>
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in cart.Rows)
            {
                row.Cells[cart.ColumnCount - 1].Value = true;
            }

            CalcCartTotal();
            UpdateDtCart(m_nCurrentCart);
        }

        private void btnUnselectAll_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in cart.Rows)
            {
                row.Cells[cart.ColumnCount - 1].Value = false;
            }

            CalcCartTotal();
            UpdateDtCart(m_nCurrentCart);
        }

        private void btnReverse_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in cart.Rows)
            {
                // A null cell converts to "", which does not equal "true", so an unset tick
                // becomes true. Any text other than "true", in any case, also flips to true.
                if (Convert.ToString(row.Cells[cart.ColumnCount - 1].Value).ToLower() == "true")
                    row.Cells[cart.ColumnCount - 1].Value = false;
                else
                    row.Cells[cart.ColumnCount - 1].Value = true;
            }

            CalcCartTotal();
            UpdateDtCart(m_nCurrentCart);
        }

        private void button9_Click(object sender, EventArgs e)
        {
            splitbill();
        }

        private void button8_Click_1(object sender, EventArgs e)
        {
            pnlOrderAway.Visible = false;
        }

        /// <summary>
        /// Prints msg on every printer mapped to dept, matching the department case-insensitively
        /// by lowering both sides. It returns false after a query error, or after showing a message
        /// when no printer is mapped; otherwise it returns true.
        /// </summary>
        private bool DoKitchenPrint(string dept, string msg)
        {
            int cnt = 0;
            if (dst.Tables["printermapping"] != null)
                dst.Tables["printermapping"].Clear();
            string sc = " SELECT printer, id FROM printer_mapping WHERE  LOWER(depart) = @depart";
            try
            {
                myAdapter = new SqlDataAdapter(sc, myConnection);
                myAdapter.SelectCommand.Parameters.AddWithValue("@depart", dept.ToLower());
                cnt = myAdapter.Fill(dst, "printermapping");
            }
            catch (Exception exp)
            {
                Program.ShowExp(sc, exp);
                myConnection.Close();
                return false;
            }
            if (cnt <= 0)
            {
                FormMSG msgbox = new FormMSG();
                msgbox.m_sMsg = "Error, Printer has not been mapping for department [" + dept + "]";
                msgbox.ShowDialog();
                return false;
            }
            for (int i = 0; i < cnt; i++)
            {
                DataRow dr = dst.Tables["printermapping"].Rows[i];
                string sPrinter = dr["printer"].ToString();
                string idp = dr["id"].ToString();
                // Each mapped row sends its own print job to the printer it names.
                printer.PrinterSettings.PrinterName = sPrinter;

                // The handler is taken off before it is added, so each Print draws the page once.
                printer.PrintPage -= new PrintPageEventHandler(printKitchen_PrintPage);
                printer.PrintPage += new PrintPageEventHandler(printKitchen_PrintPage);
                // m_sPrintBuffer is overwritten with the kitchen message, so any receipt text held
                // there is replaced.
                m_sPrintBuffer = msg;
                printer.Print();
            }

            return true;
        }

        private void btnAwayEntry_Click(object sender, EventArgs e)
        {
            // "Entree away" alerts the Mains printers, and "Mains away" (below) alerts the
            // Desserts printers.
            DoKitchenPrint("Mains", "Entree away, prepare Mains");
        }

        private void btnAwayMain_Click(object sender, EventArgs e)
        {
            DoKitchenPrint("Desserts", "Mains away, prepare Desserts");
        }

        private void BtnDisc_Click(object sender, EventArgs e)
        {
            if (cart.Rows.Count <= 0)
                return;

            bool b_is_special = false;
            // The scan stops at the first ticked row found from the bottom. Rows whose tick cell
            // is null count as unticked.
            for (int i = cart.Rows.Count - 1; i >= 0; i--)
            {
                if (cart[cart.ColumnCount - 1, i].Value != null)
                {
                    if (Program.MyBooleanParse(cart[cart.ColumnCount - 1, i].Value.ToString()))
                    {
                        b_is_special = true;
                        break;
                    }
                }
            }
            if (!b_is_special)
            {
                FormMSG frmMsg = new FormMSG();
                frmMsg.m_sMsg = "Please tick item to set discount.";
                frmMsg.ShowDialog();
                return;
            }
            // Only when the admin login sets m_bDis does the discount-rate dialog open.
            adminLogin login = new adminLogin();
            login.cmd = "dis";
            login.ShowDialog();
            if (login.m_bDis)
            {
                FormDis f = new FormDis();
                f.m_pw = "0";
                f.m_sText2 = "Discount Rate";
                f.bTotal = true;
                f.ShowDialog();
                string sAm = f.m_sAdmount;
                // The entered percent is divided by 100, so "15" becomes a rate of 0.15. Blank
                // input returns before DoDiscount is called.
                double disc_rate = Program.MyDoubleParse(sAm) / 100.00f;
                if (sAm.Trim() == "")
                    return;
                DoDiscount(disc_rate);
            }
        }

        private void button10_Click(object sender, EventArgs e)
        {
            this.pnlEntreeAway.Visible = false;
            this.pnlEntreeAway.BringToFront();
        }

        private void ckBox_CheckedChanged(object sender, EventArgs e)
        {
            // RefreshEdit is called around the loop so that a cell being edited shows the new tick
            // value rather than the old one.
            cart.RefreshEdit();
            for (int i = 0; i < cart.RowCount; i++)
            {
                cart[cart.ColumnCount - 1, i].Value = m_ckBox.Checked;
            }
            cart.RefreshEdit();
            UpdateDtCart(m_nCurrentCart);
        }

        private void btnSeat_Click(object sender, EventArgs e)
        {
            // The seat form opens with the current seat number. Its result becomes the new current
            // seat and is written to every ticked row.
            FormSeat f = new FormSeat();
            f.m_seat = m_sSeatNumberCurrent;
            f.ShowDialog();

            m_sSeatNumberCurrent = f.m_seat;

            for (int i = 0; i < cart.Rows.Count; i++)
            {
                if (cart[cart.ColumnCount - 1, i].Value != null)
                {
                    if (Program.MyBooleanParse(cart[cart.ColumnCount - 1, i].Value.ToString()))
                    {
                        cart.Rows[i].Cells["cc_seat"].Value = m_sSeatNumberCurrent;
                    }
                }
                UpdateDtCart(m_nCurrentCart);
            }
        }

        /// <summary>
        /// Splits the bill by parking the unticked rows. They are copied into m_dtCartSplit
        /// (emptied first), removed from the grid, and their table_item rows are moved to table_id
        /// -1, leaving only ticked rows on the table. RestoreSplitMenu reverses the move.
        /// </summary>
        private bool SaveSplitMenu()
        {
            string last_ids = "";
            m_dtCartSplit.Rows.Clear();
            for (int i = 0; i < cart.Rows.Count; i++)
            {
                if (cart[cart.ColumnCount - 1, i].Value == null || !Program.MyBooleanParse(cart[cart.ColumnCount - 1, i].Value.ToString()))
                {
                    // cc_last holds the row's table_item id. For unticked rows with ids 12 and 15,
                    // last_ids becomes "12,15" and the update below targets IN(12,15).
                    string last = cart.Rows[i].Cells["cc_last"].Value.ToString();
                    if (last_ids != "")
                        last_ids += ",";
                    last_ids += last;

                    var row = cart.Rows[i];
                    string cc_code = row.Cells["cc_code"].Value.ToString();
                    string cc_supplier_code = row.Cells["cc_supplier_code"].Value.ToString();
                    string cc_name = row.Cells["cc_name"].Value.ToString();
                    string cc_name_en = row.Cells["cc_name_en"].Value.ToString();
                    string cc_seat = row.Cells["cc_seat"].Value.ToString();
                    string cc_price = row.Cells["cc_price"].Value.ToString();
                    string cc_price_org = row.Cells["cc_price_org"].Value.ToString();
                    string cc_dis = row.Cells["cc_dis"].Value.ToString();
                    string cc_qty = row.Cells["cc_qty"].Value.ToString();
                    string cc_total = row.Cells["cc_total"].Value.ToString();
                    string cc_last = row.Cells["cc_last"].Value.ToString();
                    string cc_is_special = row.Cells["cc_is_special"].Value.ToString();
                    string cc_is_promotion = row.Cells["cc_is_promotion"].Value.ToString();

                    DataRow dr = m_dtCartSplit.NewRow();
                    dr["code"] = cc_code;
                    dr["supplier_code"] = cc_supplier_code;
                    dr["name"] = cc_name;
                    dr["name_org"] = cc_name_en;
                    dr["seat"] = cc_seat;
                    dr["price"] = cc_price;
                    dr["price_org"] = cc_price_org;
                    dr["discount"] = cc_dis;
                    dr["qty"] = cc_qty;
                    dr["total"] = cc_total;
                    dr["is_special"] = cc_is_special;
                    dr["is_promotion"] = cc_is_promotion;
                    // Table and card fields are copied from the cart DataTable's first row, and
                    // RestoreSplitMenu later reads the table and card ids back from here.
                    dr["tableId"] = dsCart.Tables[m_nCurrentCart].Rows[0]["tableId"].ToString();
                    dr["cardId"] = dsCart.Tables[m_nCurrentCart].Rows[0]["cardId"].ToString();
                    dr["cardName"] = dsCart.Tables[m_nCurrentCart].Rows[0]["cardName"].ToString();
                    dr["cardBarcode"] = dsCart.Tables[m_nCurrentCart].Rows[0]["cardBarcode"].ToString();
                    dr["is_package"] = dsCart.Tables[m_nCurrentCart].Rows[0]["is_package"].ToString();
                    dr["last"] = dsCart.Tables[m_nCurrentCart].Rows[0]["last"].ToString();
                    dr["mandetory"] = dsCart.Tables[m_nCurrentCart].Rows[0]["mandetory"].ToString();
                    m_dtCartSplit.Rows.Add(dr);
                }
            }
            //remove unselected rows
            for (int i = cart.Rows.Count - 1; i >= 0; i--)
            {
                // Walking down from the last index means RemoveAt never shifts a row that has not
                // been checked yet.
                if (cart[cart.ColumnCount - 1, i].Value == null || !Program.MyBooleanParse(cart[cart.ColumnCount - 1, i].Value.ToString()))
                {
                    cart.Rows.RemoveAt(i);
                }
            }

            // When every row is ticked, last_ids is empty and IN (NULL) moves no row.
            if (last_ids == "")
                last_ids = "NULL";
            string sc = " UPDATE table_item SET table_id = -1 WHERE id IN(" + last_ids + ")";
            try
            {
                myCommand = new SqlCommand(sc);
                myCommand.Connection = myConnection;
                myCommand.Connection.Open();
                myCommand.ExecuteNonQuery();
                myCommand.Connection.Close();
            }
            catch (Exception exp)
            {
                Program.ShowExp(sc, exp);
                myConnection.Close();
                return false;
            }
            cart.RefreshEdit();
            CalcCartTotal();
            UpdateDtCart(m_nCurrentCart);

            return true;
        }

        /// <summary>
        /// Moves every table_item row with table_id -1 back to the table saved in m_dtCartSplit,
        /// and restores that table's card_id, before reloading the held order and clearing the
        /// split copy. m_dtCartSplit must hold at least one row; otherwise Rows[0] throws
        /// IndexOutOfRangeException.
        /// </summary>
        private bool RestoreSplitMenu()
        {
            string table_id = m_dtCartSplit.Rows[0]["tableId"].ToString();
            string card_id = m_dtCartSplit.Rows[0]["cardId"].ToString();

            // Both updates run as one batch and share the @table_id parameter.
            string sc = " UPDATE table_item SET table_id = @table_id WHERE table_id = -1 ";
            sc += " UPDATE tables SET card_id = @card_id WHERE id = @table_id";
            try
            {
                myCommand = new SqlCommand(sc);
                myCommand.Parameters.AddWithValue("@table_id", table_id);
                myCommand.Parameters.AddWithValue("@card_id", card_id);
                myCommand.Connection = myConnection;
                myCommand.Connection.Open();
                myCommand.ExecuteNonQuery();
                myCommand.Connection.Close();
            }
            catch (Exception exp)
            {
                Program.ShowExp(sc, exp);
                myConnection.Close();
                return false;
            }

            RestoreHoldOrder(m_nCurrentCart);


            m_dtCartSplit.Rows.Clear();
            
            return true;
        }

        private void btnReservation_Click(object sender, EventArgs e)
        {
            FormResvList frmResvList = new FormResvList();
            frmResvList.Left = 0;
            frmResvList.Top = 0;
            frmResvList.ShowDialog();
        }

        private bool DeleteOldReservation()
        {
            int cnt = 0;
            // SET DATEFORMAT dmy makes SQL Server read the 'dd-MM-yyyy 00:00' literal as
            // day-month-year, so the comparison means before midnight today.
            string sc = " SET DATEFORMAT dmy ";
            if (dst.Tables["dob"] != null)
                dst.Tables["dob"].Clear();
            sc += " SELECT id, table_id FROM table_reservation ";
            sc += " WHERE date < '" + DateTime.Now.ToString("dd-MM-yyyy 00:00") + "' ";
            // Sorting by table_id places repeated table ids next to each other, which the refresh
            // loop below relies on.
            sc += " ORDER BY table_id ";
            try
            {
                myAdapter = new SqlDataAdapter(sc, myConnection);
                cnt = myAdapter.Fill(dst, "dob");

            }
            catch (Exception exp)
            {
                Program.ShowExp(sc, exp);
                myConnection.Close();
                return false;
            }
            // Finding no old reservations returns true without running any delete.
            if (cnt <= 0)
                return true;

            string sIds = "";
            for (int i = 0; i < cnt; i++)
            {
                string rid = dst.Tables["dob"].Rows[i]["id"].ToString();
                dst.Tables["dob"].Rows[i]["table_id"].ToString();
                if (i > 0)
                    sIds += ",";
                sIds += rid;
            }
            //Delete from reservation
            sc = " DELETE FROM table_reservation WHERE id IN( " + sIds + ") ";

            try
            {
                myCommand = new SqlCommand(sc);
                myCommand.Connection = myConnection;
                myCommand.Connection.Open();
                myCommand.ExecuteNonQuery();
                myCommand.Connection.Close();
            }
            catch (Exception exp)
            {
                Program.ShowExp(sc, exp);
                myConnection.Close();
                return false;
            }

            // Each table is refreshed once per run of equal ids; table ids 3, 3, 5 refresh tables
            // 3 and 5. A failed refresh returns false after the delete has already run.
            string oldTableID = "";
            for (int i = 0; i < cnt; i++)
            {
                string tblNo = dst.Tables["dob"].Rows[i]["table_id"].ToString();
                if (tblNo != oldTableID)
                {
                    if (!Program.RefreshTableReservation(tblNo))
                        return false;
                }
                oldTableID = tblNo;
            }

            return true;
        }

        /// <summary>
        /// Returns false without any dialog unless the barcode has at least six characters and
        /// starts with the fixed prefix; the length check keeps Substring(0, 6) in range. Otherwise
        /// it runs the loyalty transaction dialog, adds redeem and top-up lines to the cart, builds
        /// m_sLoyaltyReceipt, and returns true.
        /// </summary>
        private bool CheckLoyalty(string barcode)
        {
            if (barcode.Length < 6)
                return false;
            if (barcode.Substring(0, 6) != "121213")
                return false;

            m_sLoyaltyReceipt = "";

            FormTransactor f = new FormTransactor();
            f.m_dtCart = dsCart.Tables[m_nCurrentCart];
            f.m_dOrderTotal = m_dOrderTotal;
            f.m_sCardNumber = barcode;

            f.ShowDialog();

            if (f.m_dRedeemTotal != 0)
            {
                // The redeemed amount is added as a negative price, so a redemption of 5.00 lowers
                // the cart total by 5.00. Both the redeem and top-up lines use m_sHolidayRateItem
                // as their code.
                AddToCart(m_sHolidayRateItem, "ThorLoyalty Redeem ", "ThorLoyalty Redeem"
                    , "", 0 - f.m_dRedeemTotal, 1, "0", false, m_sHolidayRateItem, "0", "0", "0", "0");
            }
            if (f.m_dTopup != 0)
            {
                AddToCart(m_sHolidayRateItem, "ThorLoyalty Topup ", "ThorLoyalty Topup"
                    , "", f.m_dTopup, 1, "0", false, m_sHolidayRateItem, "0", "0", "0", "0");
            }

            m_sLoyaltyReceipt = f.m_sMsgReceipt;

            string sL = "Thorlink Loyalty\r\n";
            sL += "Card :\r\n";
            sL += barcode + "\r\n\r\n";
            sL += "Purchase/Loyalty Redemption\r\n\r\n";
            sL += "Loyalty Amount : " + f.m_dRedeemTotal.ToString("c") + "\r\n";
            sL += "Transaction Amount : " + m_dOrderTotal.ToString("c") + "\r\n\r\n";
            sL += "Transaction Successful\r\n\r\n";
            sL += "Credit Topup\r\n\r\n";

            // The top-up line is added to the cart for any nonzero value, but it appears in the
            // receipt text only when positive.
            if (f.m_dTopup > 0)
            {
                sL += "Topup Value : " + f.m_dTopup.ToString("c") + "\r\n";
            }
            sL += "Loyalty Balance : " + f.m_dLoyaltyBalance.ToString("c") + "\r\n";
            sL += "iCash Balance : " + f.m_dCashBalance.ToString("c") + "\r\n\r\n";
            
            // The dialog's own receipt message comes first, followed by the summary block built
            // here.
            m_sLoyaltyReceipt = m_sLoyaltyReceipt + "\r\n" + sL;
            
            return true;
        }

        private void btnReturn_Click(object sender, EventArgs e)
        {
            // Sets dRate back to 1 and empties the discount and membership fields, then
            // ApplyDiscount recomputes from these values.
            dRate = 1;
            txtDiscountPercent.Text = "0";
            txtDiscountTotal.Text = "";
            MemberShipID.Text = "";
            ApplyDiscount();
        }

        private void btntakaway_Click(object sender, EventArgs e)
        {
            if (cart.Rows.Count <= 0)
            {
                MessageBox.Show("no menu to pickup");
                return;
            }

            // This needs at least one cart row; only the takeaway flag is set. The table's
            // customer column is set to 'Takeaway', and the order-away panel is hidden only if
            // that update succeeds.
            m_bTakeaway = true;
            m_bTakeAwayItem = false;
            m_bPickup = false;
            {
                string table_id = dsCart.Tables[m_nCurrentCart].Rows[0]["tableId"].ToString();
                string sc = "";
                sc += " UPDATE tables SET customer = 'Takeaway'";
                sc = sc + " WHERE 1=1 AND id= @table_id";
                try
                {
                    myCommand = new SqlCommand(sc);
                    myCommand.Parameters.AddWithValue("@table_id", table_id);
                    myCommand.Connection = myConnection;
                    myCommand.Connection.Open();
                    myCommand.ExecuteNonQuery();
                    myCommand.Connection.Close();
                }
                catch (Exception exp)
                {
                    Program.ShowExp(sc, exp);
                    myConnection.Close();
                    return;
                }
                this.pnlOrderAway.Visible = false;
                return;
            }
        }
    }
}
