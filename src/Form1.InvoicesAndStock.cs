/*
 * Turns a customer order into a sales invoice and keeps the related tables in step. It also
 * records till payments, recomputes the cart totals display, voids the current cart and prints
 * end-of-day reports for the point-of-sale form. CreateInvoice reads the order and its lines into
 * the shared DataSet dst, computes tax and totals, and inserts the invoice. It then marks the
 * order, links pending tran_invoice and tran_detail rows, writes one sales row per line, and
 * lowers stock through DoUpdateStockQty, which hands bill-of-materials codes to
 * DoUpdateStockQtyByBom. The payment methods use the m_invoiceNumber that CreateInvoice sets,
 * unless bills are being paid, and look up the payment method id with GetEnumID. All database work
 * shares myConnection, which commands open and close around each call, and most failures are shown
 * to the user and reported as false rather than thrown.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace RALVOLIX
{
	public partial class Form1 : System.Windows.Forms.Form
	{
        // Create a new Sales Invoice, with line items copied from a Customer Order.
        // Also mark the customer Order as invoiced
        // Returns True for success, False if it fails.
        private bool CreateInvoice(string id)
        {
            // An empty id fails at once, with no message and nothing read or written.
            if (id == "")
            {
                return (false);
            }

            string sql = "";
            DataRow dr = null;
            // Money is accumulated in double; total keeps four decimals per step while due is
            // rounded to cents only at the end.
            double total = 0.0f;
            double tax = 0.0f;
            double due = 0.0f;
            double freight = 0.0f;
            int count = 0;

            // The "invoice" table in dst is reused across calls and Fill appends to an existing
            // table, so clearing it first makes Rows[0] below this order's row.
            if (dst.Tables["invoice"] != null)
            {
                dst.Tables["invoice"].Clear();
            }

            // The same id string selects the order here, filters order_item below and picks the
            // order row that is marked as invoiced later.
            sql = "SELECT * FROM orders WHERE id = " + id;
            try
            {
                SqlDataAdapter adapter = new SqlDataAdapter(sql, myConnection);

                count = adapter.Fill(dst, "invoice");
                // Exactly one order row is required; zero or several rows show the count and fail
                // before anything is written.
                if (count != 1)
                {
                    MessageBox.Show("Error creating invoice, Order id = " + id + ", rows return:" + count, "Error");
                    return (false);
                }
            }
            catch (Exception exp)
            {
                // Program.ShowExp is given the failing SQL with the exception, and the method
                // stops before any write.
                Program.ShowExp(sql, exp);
                return (false);
            }

            // Order header fields are copied to strings now because dr is reused for item rows in
            // the loops and is rebound to this row again before the insert.
            dr = dst.Tables["invoice"].Rows[0];

            string customer_id = dr["card_id"].ToString();
            string po_number = dr["po_number"].ToString();
            string shipping_method = dr["shipping_method"].ToString();
            string pick_up_time = dr["pick_up_time"].ToString();
            string branch = dr["branch"].ToString();
            string agent = dr["agent"].ToString();
            string sales = dr["sales"].ToString();
            // sales holds the order's sales card id; when it is set, it is replaced by that card's
            // name, which is what the invoice's sales column receives. If the lookup does not
            // return exactly one row, the id itself is kept.
            if (sales != "")
            {
                if (dst.Tables["salesname"] != null)
                {
                    dst.Tables["salesname"].Clear();
                }
                sql = " SELECT name, ISNULL (gst_rate, 0) AS gst_rate  FROM card WHERE id = @id";
                try
                {
                    SqlDataAdapter adapter = new SqlDataAdapter(sql, myConnection);
                    // The sales id is passed as a parameter, so its text is not placed in the
                    // query.
                    adapter.SelectCommand.Parameters.AddWithValue("@id", sales);

                    if (adapter.Fill(dst, "salesname") == 1)
                    {
                        sales = dst.Tables["salesname"].Rows[0]["name"].ToString();
                    }
                }
                catch (Exception exp)
                {
                    Program.ShowExp(sql, exp);
                    // A failed name lookup aborts the whole invoice, although nothing has been
                    // written at this point.
                    return (false);
                }
            }

            // Freight is extra - unlike the freight charge on the quote, order, and dockets, which is included.
            freight = System.Math.Round(Program.MyDoubleParse(dst.Tables["invoice"].Rows[0]["freight"].ToString()), 4);

            // The "item" table is cleared for the same reason as "invoice": the loops below walk
            // every row in it.
            if (dst.Tables["item"] != null)
            {
                dst.Tables["item"].Clear();
            }

            // The left join adds bom_id to each line; a code with no code_relations row gets a
            // null bom_id, which ToString turns into "", so DoUpdateStockQty treats it as an
            // ordinary item.
            sql = " SELECT i.*, c.bom_id ";
            sql = sql + " FROM order_item i ";
            sql = sql + " LEFT OUTER JOIN code_relations c ON c.code = i.code ";
            sql = sql + " WHERE i.id = " + id;
            try
            {
                SqlDataAdapter adapter = new SqlDataAdapter(sql, myConnection);

                count = adapter.Fill(dst, "item");
                // An order with no lines cannot be invoiced, and this check fails before any row
                // is written.
                if (count <= 0)
                {
                    MessageBox.Show("Error getting order items, order id = " + id + ", rows return : " + count, "Error");
                    return (false);
                }
            }
            catch (Exception exp)
            {
                Program.ShowExp(sql, exp);
                return (false);
            }

            // Calculate Tax in a consistent way that the customer will see when printed.
            // Tax is calculated for each line on the basis of Commit Price (from the Wholesaler)
            // In most simple Quote/Order module implementations, the net/Buy price will be copied into the commit price.
            // but if actual special prices are used, the tax can change.
            // This calculation methedology makes it eays to calculate current tax rate from costings.

            tax = 0.0f;
            // Each line adds its cent-rounded tax to tax and its gross amount to total.
            for (int i = 0; i < dst.Tables["item"].Rows.Count; i++)
            {
                dr = dst.Tables["item"].Rows[i];

                // tax_rate is used as a fraction, since the gross below multiplies by 1 + rate;
                // 0.15 means fifteen percent.
                double line_tax_rate = Program.MyDoubleParse(dr["tax_rate"].ToString());
                double line_price = Program.MyDoubleParse(dr["commit_price"].ToString());
                // The commit price is rounded to four decimals once, so tax and gross use the same
                // price.
                line_price = System.Math.Round(line_price, 4);
                double line_quantity = Program.MyDoubleParse(dr["quantity"].ToString());
                // Tax is rounded to cents per line before summing, so the invoice tax equals the
                // sum of the printed line taxes. Example: price 10.005, rate 0.15, qty 3 gives
                // 4.50225, booked as 4.50.
                tax += System.Math.Round(line_price * line_tax_rate * line_quantity, 2);

                // line_result is the net amount before tax.
                double line_result = line_price * line_quantity;

                // add to total
                total += line_result * (1.0f + line_tax_rate);
                // The running gross is rounded to four decimals after each line. Example: price
                // 10.00, qty 2, rate 0.15 adds 23.00 to total and 3.00 to tax.
                total = System.Math.Round(total, 4);
            }
            // due starts from the gross of the lines only; the later rounding to cents gives the
            // amount stored as the invoice total.
            due = total;
            // Freight was originally added into the order, so just leave it there.

            // round due final amount to match the sales amount sum
            due = System.Math.Round(due, 2);

            // dr is pointed back at the order row, since the loop left it on the last item;
            // special_shipto, system, shipto and sales_note are read from the order.
            dr = dst.Tables["invoice"].Rows[0];

            string special_shipto_value = "0";
            // Boolean flags are turned into "0"/"1" strings before they are sent as parameters.
            if (Program.MyBooleanParse(dr["special_shipto"].ToString()))
            {
                special_shipto_value = "1";
            }

            string type = "3";
            string is_system_value = "0";
            if (Program.MyBooleanParse(dr["system"].ToString()))
            {
                is_system_value = "1";
            }

            // Paid defaults to the full amount due; with tab payment the invoice is booked as
            // unpaid and payments are recorded separately.
            double paid = due;
            if (m_bTabPayment)
            {
                paid = 0;
            }

            // Clearing "invoice_id" lets Rows[0] below be the id returned by this insert.
            if (dst.Tables["invoice_id"] != null)
            {
                dst.Tables["invoice_id"].Clear();
            }

            // The date format, insert, identity select and commit go to the server as one batch.
            // price stores the four-decimal gross, while total and amount_paid are rounded to two
            // decimals by SQL ROUND.
            sql = " SET DATEFORMAT dmy ";
            sql += " BEGIN TRANSACTION ";
            sql += "INSERT INTO invoice (branch, type, card_id, price, tax, total, amount_paid, paid, commit_date, special_shipto, shipto ";
            sql += ", freight, cust_ponumber, shipping_method, pick_up_time, sales, sales_note, agent )";
            sql = sql + " VALUES(@branch, @type, @card_id, @price ";
            sql = sql + ", @tax, ROUND(@total, 2), ROUND(@amount_paid, 2), @paid";
            sql = sql + ", GETDATE(), @special_shipto, @shipto, @freight, @cust_ponumber ";
            sql = sql + ", @shipping_method, @pick_up_time, @sales ";
            sql = sql + ", @sales_note, @agent) ";
            // SCOPE_IDENTITY returns the id of this insert only, not another session's; the
            // returned id becomes m_invoiceNumber and is used for every later update in this
            // method.
            sql += " SELECT SCOPE_IDENTITY() AS id";
            sql += " COMMIT ";
            try
            {
                // Fill runs the whole batch through the select command and loads the single-row
                // result of SELECT SCOPE_IDENTITY into "invoice_id".
                SqlDataAdapter adapter = new SqlDataAdapter(sql, myConnection);
                adapter.SelectCommand.Parameters.AddWithValue("@branch", branch);
                adapter.SelectCommand.Parameters.AddWithValue("@type", type);
                adapter.SelectCommand.Parameters.AddWithValue("@card_id", customer_id);
                adapter.SelectCommand.Parameters.AddWithValue("@price", total);
                adapter.SelectCommand.Parameters.AddWithValue("@tax", tax);
                adapter.SelectCommand.Parameters.AddWithValue("@total", due);
                adapter.SelectCommand.Parameters.AddWithValue("@amount_paid", paid);
                // @paid takes the text of the lblpaid label as it stands, not a computed amount.
                adapter.SelectCommand.Parameters.AddWithValue("@paid", lblpaid.Text);
                adapter.SelectCommand.Parameters.AddWithValue("@special_shipto", special_shipto_value);
                adapter.SelectCommand.Parameters.AddWithValue("@shipto", dr["shipto"].ToString());
                adapter.SelectCommand.Parameters.AddWithValue("@freight", freight);
                adapter.SelectCommand.Parameters.AddWithValue("@cust_ponumber", po_number);
                adapter.SelectCommand.Parameters.AddWithValue("@shipping_method", shipping_method);
                adapter.SelectCommand.Parameters.AddWithValue("@pick_up_time", pick_up_time);
                adapter.SelectCommand.Parameters.AddWithValue("@sales", sales);
                adapter.SelectCommand.Parameters.AddWithValue("@sales_note", dr["sales_note"].ToString());
                adapter.SelectCommand.Parameters.AddWithValue("@agent", agent);
                // The new id must come back as exactly one row; it is kept in m_invoiceNumber for
                // the updates below and for the payment methods.
                if (adapter.Fill(dst, "invoice_id") == 1)
                {
                    m_invoiceNumber = dst.Tables["invoice_id"].Rows[0]["id"].ToString();
                    // update_tran_invoice runs straight away and shows its own errors, so
                    // CreateInvoice continues even if that update fails.
                    update_tran_invoice(m_invoiceNumber);
                }
                else
                {
                    // Without an id no later update can target the invoice, so the method stops
                    // here.
                    MessageBox.Show("Error get new invoice number", "Error");
                    return (false);
                }
            }
            catch (Exception exp)
            {
                Program.ShowExp(sql, exp);
                return (false);
            }

            // invoice_number is set equal to the identity id, so the invoice number and the row id
            // are the same value.
            sql = " UPDATE invoice SET invoice_number = id WHERE id = '" + m_invoiceNumber + "' ";
            // The same batch also sets the source order's invoice_number and status 3, so the
            // order and the invoice stay linked; a failure here leaves the invoice row inserted
            // but the order not marked.
            sql = sql + " SET DATEFORMAT dmy UPDATE orders SET invoice_number = '" + m_invoiceNumber + "', status = 3 ";
            sql = sql + " WHERE id = " + id;
            try
            {
                // Unlike the adapters, a SqlCommand needs the connection opened explicitly; the
                // catch closes it too, so the next Open on the shared connection does not fail
                // because it is already open.
                myCommand = new SqlCommand(sql);
                myCommand.Connection = myConnection;
                myCommand.Connection.Open();
                myCommand.ExecuteNonQuery();
                myCommand.Connection.Close();
            }
            catch (Exception exp)
            {
                Program.ShowExp(sql, exp);
                myConnection.Close();
                return (false);
            }

            // Update invoice_number to tran_detial for records
            int u_tran_table = Program.MyIntParse(dst.Tables["tables"].Rows[m_nCurrentCart]["id"].ToString());
            // Only tran_detail rows for the current cart's table that still have an empty
            // invoice_number are claimed, so earlier, already invoiced rows for the same table
            // keep their numbers.
            sql = " UPDATE tran_detail SET invoice_number = '" + m_invoiceNumber + "'"
                  + " WHERE invoice_number = '' AND table_id = " + u_tran_table;

            // The tran_detail update follows the same open, execute and close pattern, closing the
            // connection on error before returning false.
            try
            {
                myCommand = new SqlCommand(sql);
                myCommand.Connection = myConnection;
                myCommand.Connection.Open();
                myCommand.ExecuteNonQuery();
                myCommand.Connection.Close();
            }
            catch (Exception exp)
            {
                Program.ShowExp(sql, exp);
                myConnection.Close();
                return (false);
            }
            // sql is reset so the loop can collect one INSERT per item line into a single batch.
            sql = "";
            // One command carries the parameters for every line; @invoice_number is added once
            // before the loop.
            SqlCommand salesCommand = new SqlCommand();
            salesCommand.Parameters.AddWithValue("@invoice_number", m_invoiceNumber);
            // Update Sales Detail Report
            for (int i = 0; i < dst.Tables["item"].Rows.Count; i++)
            {
                dr = dst.Tables["item"].Rows[i];

                // Most values are passed as the row's strings and the server converts them to the
                // column types.
                string commit_price = dr["commit_price"].ToString();
                string quantity = dr["quantity"].ToString();
                string code = dr["code"].ToString();
                string bom_id = dr["bom_id"].ToString();
                string name = dr["item_name"].ToString();
                string is_kit = dr["kit"].ToString();
                string sales_qid = dr["krid"].ToString();
                string supplier = dr["supplier"].ToString();
                string supplier_code = dr["supplier_code"].ToString();
                string supplier_price = dr["supplier_price"].ToString();
                // The line's order_total is stored as sales_total in the sales row.
                string order_total = dr["order_total"].ToString();
                string station_id = dr["station_id"].ToString();

                // normal_price comes from code_relations price1; a 0 result, from a non-numeric
                // code, a missing or duplicate row, a lookup error or a stored 0, falls back to
                // the commit price. Example: code "ABC" gives 0, so a commit price of 12.50 is
                // used.
                double normal_price = GetNormalPrice(code);
                string category = dr["cat"].ToString();
                string category2 = dr["s_cat"].ToString();
                string category3 = dr["ss_cat"].ToString();
                if (normal_price == 0.0)
                {
                    normal_price = Program.MyDoubleParse(commit_price);
                }
                double dlinetaxrate = Program.MyDoubleParse(dr["tax_rate"].ToString());

                // System flag of the line; a null or 0/1 value parses as the kit flag below does.
                is_system_value = "0";
                if (Program.MyBooleanParse(dr["system"].ToString()))
                {
                    is_system_value = "1";
                }

                // Kit flag of the line
                string is_kit_value = "0";
                if (Program.MyBooleanParse(is_kit))
                {
                    is_kit_value = "1";
                }

                // An empty krid is marked "null" so the insert below passes DBNull rather than an
                // empty string.
                if (sales_qid == "")
                {
                    sales_qid = "null";
                }

                // Each pass appends one INSERT; with three lines the batch holds three statements
                // using suffixes 0, 1 and 2, such as @code0 to @code2.
                sql += "INSERT INTO sales (invoice_number, code, name, quantity, commit_price, supplier, supplier_code, supplier_price, system, kit, krid, normal_price, sales_total, station_id, cat, s_cat, ss_cat, tax_rate ) ";
                string n = i.ToString();
                // Each line gets its own numbered parameter names (suffix i) because all inserts
                // run as one batch on one command; only @invoice_number is shared.
                sql = sql + " VALUES(@invoice_number, @code" + n + ", @name" + n + ", @quantity" + n + ", @commit_price" + n + ", @supplier" + n + ", @supplier_code" + n + ", @supplier_price" + n + ", @system" + n + ", @kit" + n + ", @krid" + n + " ";
                sql = sql + ", @normal_price" + n + ", @sales_total" + n + ", @station_id" + n + ", @cat" + n + ", @s_cat" + n + ", @ss_cat" + n + ", @tax_rate" + n + ") ";
                salesCommand.Parameters.AddWithValue("@code" + n, code);
                salesCommand.Parameters.AddWithValue("@name" + n, name);
                salesCommand.Parameters.AddWithValue("@quantity" + n, quantity);
                salesCommand.Parameters.AddWithValue("@commit_price" + n, commit_price);
                salesCommand.Parameters.AddWithValue("@supplier" + n, supplier);
                salesCommand.Parameters.AddWithValue("@supplier_code" + n, supplier_code);
                salesCommand.Parameters.AddWithValue("@supplier_price" + n, supplier_price);
                salesCommand.Parameters.AddWithValue("@system" + n, is_system_value);
                salesCommand.Parameters.AddWithValue("@kit" + n, is_kit_value);
                salesCommand.Parameters.AddWithValue("@krid" + n, sales_qid == "null" ? (object)DBNull.Value : sales_qid);
                salesCommand.Parameters.AddWithValue("@normal_price" + n, normal_price);
                salesCommand.Parameters.AddWithValue("@sales_total" + n, order_total);
                salesCommand.Parameters.AddWithValue("@station_id" + n, station_id);
                salesCommand.Parameters.AddWithValue("@cat" + n, category);
                salesCommand.Parameters.AddWithValue("@s_cat" + n, category2);
                salesCommand.Parameters.AddWithValue("@ss_cat" + n, category3);
                salesCommand.Parameters.AddWithValue("@tax_rate" + n, dlinetaxrate);

                // Stock is lowered as each line is visited, so those updates are already written
                // when the sales batch runs; the loop continues whatever DoUpdateStockQty returns.
                double dQty = Program.MyDoubleParse(quantity);

                // Maintain Stock Level - Subtract since we are selling...
                DoUpdateStockQty(dQty, code, bom_id, branch);
            }

            try
            {
                // The shared myCommand field takes salesCommand, and CommandText is set only after
                // all line parameters have been added.
                myCommand = salesCommand;
                myCommand.CommandText = sql;
                myCommand.Connection = myConnection;
                myCommand.Connection.Open();
                myCommand.ExecuteNonQuery();
                myCommand.Connection.Close();
            }
            catch (Exception exp)
            {
                // If the sales batch fails, the invoice, order, tran and stock changes made
                // earlier remain and the method returns false.
                Program.ShowExp(sql, exp);
                myConnection.Close();
                return (false);
            }
            // true is returned only after every step has run without an error being caught.
            return (true);
        }

        /// <summary>
        /// Lowers one code's stock at one branch by qty in a single insert-or-update statement,
        /// returning false after showing any error. Example: stock 10 and qty 3 leave 7; with no
        /// row, a new row starts at -3.
        /// </summary>
        private bool DoUpdateStockQty(double qty, string code, string bom_id, string branch_id)
        {
            // A code with a bill of materials reduces each component's stock instead of its own.
            if (bom_id != "")
            {
                // The result of the component update is returned directly, and the code's own
                // stock row is not touched.
                return DoUpdateStockQtyByBom(qty, bom_id, branch_id);
            }

            // Insert-or-update: a code with no stock row for this branch starts at minus the sold
            // quantity, so stock can go negative.
            string sql = " IF NOT EXISTS (SELECT code FROM stock_qty WHERE code = @code AND branch_id = @branch_id) ";
            // @neg_qty is used only by the insert branch and @qty only by the update, so both must
            // be supplied.
            sql = sql + " INSERT INTO stock_qty (code, branch_id, qty) VALUES (@code, @branch_id, @neg_qty) ";
            sql = sql + " ELSE UPDATE stock_qty SET ";
            sql = sql + " qty = qty - @qty";
            sql = sql + " WHERE code = @code AND branch_id = @branch_id";

            try
            {
                // Each parameter is added by name and reused in the EXISTS test and in the UPDATE.
                myCommand = new SqlCommand(sql);
                myCommand.Parameters.AddWithValue("@code", code);
                myCommand.Parameters.AddWithValue("@branch_id", branch_id);
                myCommand.Parameters.AddWithValue("@neg_qty", -qty);
                myCommand.Parameters.AddWithValue("@qty", qty);
                myCommand.Connection = myConnection;
                myCommand.Connection.Open();
                myCommand.ExecuteNonQuery();
                myCommand.Connection.Close();
            }
            catch (Exception exp)
            {
                // Errors are shown and the shared connection is closed before returning false, so
                // later callers can open it again.
                Program.ShowExp(sql, exp);
                myConnection.Close();
                return (false);
            }
            return (true);
        }

        /// <summary>
        /// Expands a bill of materials into its components and lowers each one's stock at the
        /// branch in one batch. It reads bom_item rows into dst "bom", builds one insert-or-update
        /// per component with its own numbered parameters, then runs them together.
        /// </summary>
        private bool DoUpdateStockQtyByBom(double dQty, string bom_id, string branch_id)
        {
            int nCount = 0;
            // The "bom" table is shared and CreateInvoice calls this once per kit line, so it is
            // cleared to drop the previous line's components.
            if (dst.Tables["bom"] != null)
            {
                dst.Tables["bom"].Clear();
            }
            string sql = " SELECT i.code, i.qty FROM bom_item i WHERE i.bom_id = @bom_id";

            try
            {
                SqlDataAdapter adapter = new SqlDataAdapter(sql, myConnection);
                adapter.SelectCommand.Parameters.AddWithValue("@bom_id", bom_id);
                // nCount from Fill bounds the loop, and it equals the row count because the table
                // was cleared first.
                nCount = adapter.Fill(dst, "bom");
            }
            catch (Exception exp)
            {
                Program.ShowExp(sql, exp);
                // A failed component query returns false without changing any stock.
                return (false);
            }

            sql = "";
            SqlCommand stockCommand = new SqlCommand();
            // @branch_id is added once and shared by every statement in the batch.
            stockCommand.Parameters.AddWithValue("@branch_id", branch_id);
            // Each component loses the sold quantity times its bom_item qty.
            for (int i = 0; i < nCount; i++)
            {
                DataRow dr = dst.Tables["bom"].Rows[i];
                string code = dr["code"].ToString();
                string codeParam = "@code" + i.ToString();
                stockCommand.Parameters.AddWithValue(codeParam, code);
                // Example: dQty 2 and a bom qty of 3 give dCompQty 6, so stock of 10 becomes 4, or
                // a missing row starts at -6.
                double dCompQty = dQty * Program.MyDoubleParse(dr["qty"].ToString());
                stockCommand.Parameters.AddWithValue("@neg_qty" + i, -dCompQty);
                stockCommand.Parameters.AddWithValue("@qty" + i, dCompQty);

                // Each component adds an IF/ELSE pair to sql, with the index i in its parameter
                // names.
                sql = sql + " IF NOT EXISTS (SELECT code FROM stock_qty WHERE code = " + codeParam + " AND branch_id = @branch_id) ";
                sql = sql + " INSERT INTO stock_qty (code, branch_id, qty) VALUES (" + codeParam + ", @branch_id, @neg_qty" + i + ") ";
                sql = sql + " ELSE UPDATE stock_qty SET qty = qty - @qty" + i + " WHERE code = " + codeParam + " AND branch_id = @branch_id";
            }

            // A bill of materials with no component rows leaves sql empty, so nothing runs and the
            // call counts as success.
            if (sql == "")
            {
                return (true);
            }

            try
            {
                // The batch uses the shared myCommand field and the same open, execute and close
                // pattern as the other stock update.
                myCommand = stockCommand;
                myCommand.CommandText = sql;
                myCommand.Connection = myConnection;
                myCommand.Connection.Open();
                myCommand.ExecuteNonQuery();
                myCommand.Connection.Close();
            }
            catch (Exception exp)
            {
                Program.ShowExp(sql, exp);
                myConnection.Close();
                return (false);
            }
            return (true);
        }

        /// <summary>
        /// Gives pending tran_invoice rows the new invoice number. It is void, so failures are only
        /// shown and the caller cannot see them.
        /// </summary>
        private void update_tran_invoice(string invoice_num)
        {
            string sql = "";
            sql = sql + " UPDATE tran_invoice set invoice_number = '" + invoice_num + "'";
            // The rows of this till's payments still holding invoice number 0 are given the new
            // number; another till's pending rows keep theirs.
            sql = sql + " WHERE invoice_number = 0 AND tran_id IN (SELECT id FROM trans WHERE till_id = @till_id)";

            try
            {
                myCommand = new SqlCommand(sql);
                // The till id comes from Program.m_sStationID through MyIntParse and selects which
                // trans rows count as this till's.
                myCommand.Parameters.AddWithValue("@till_id", Program.MyIntParse(Program.m_sStationID));
                myCommand.Connection = myConnection;
                myCommand.Connection.Open();
                myCommand.ExecuteNonQuery();
                myCommand.Connection.Close();
            }
            catch (Exception exp)
            {
                // The connection is closed after an error so the next command can open it.
                Program.ShowExp(sql, exp);
                myConnection.Close();
            }
        }

        /// <summary>
        /// Books one payment of dAmount by method name through the payment stored procedure,
        /// against m_invoiceNumber and the current cart's table. Bill payments also get an
        /// account_payment row. false is returned only when the procedure call fails.
        /// </summary>
        private bool DoReceiveOnePayment(string pm, double dAmount)
        {
            // A zero amount books nothing and counts as success.
            if (dAmount == 0)
            {
                return true;
            }

            // The method name is mapped to its enum id; an unknown name gives "0", which is passed
            // on as is.
            string iPM = GetEnumID("payment_method", pm);
            // The amount list defaults to this single amount as text, and is replaced below only
            // when paying bills.
            string sAmount = dAmount.ToString();
            string amountList = sAmount;
            // The table id comes from the current cart's row in dst "tables", so m_nCurrentCart
            // must index a valid row.
            int u_tran_table = Program.MyIntParse(dst.Tables["tables"].Rows[m_nCurrentCart]["id"].ToString());
            // An empty station id is replaced with "1" in Program itself, so the change lasts
            // beyond this call and int.Parse below gets a number.
            if (Program.m_sStationID.Trim() == "")
                Program.m_sStationID = "1";

            // When paying bills, the invoice number and amount list come from the bill screen
            // labels instead of the current sale; with credit apply the credit label supplies the
            // list.
            if (m_bTabPaymentBills)
            {
                m_invoiceNumber = lblinvoicechecked.Text;
                if (m_bTabCreditApply == false)
                    amountList = lblinvoicelistamount.Text;
                else
                    amountList = lblcreditpay.Text;
            }

            SqlCommand sqlCmd = new SqlCommand("cyvano_payment", myConnection);
            sqlCmd.CommandType = CommandType.StoredProcedure;
            sqlCmd.Parameters.Add("@shop_branch", SqlDbType.Int).Value = m_nBranchId;
            sqlCmd.Parameters.Add("@Amount", SqlDbType.Money).Value = sAmount;
            sqlCmd.Parameters.Add("@paid_by", SqlDbType.VarChar).Value = "";
            sqlCmd.Parameters.Add("@bank", SqlDbType.VarChar).Value = "";
            sqlCmd.Parameters.Add("@branch", SqlDbType.VarChar).Value = "";
            sqlCmd.Parameters.Add("@nDest", SqlDbType.Int).Value = "1116";
            sqlCmd.Parameters.Add("@amount_for_card_balance", SqlDbType.Money).Value = 0;
            // In this method staff_id carries m_nCardId and card_id is fixed at "0".
            sqlCmd.Parameters.Add("@staff_id", SqlDbType.Int).Value = m_nCardId;
            sqlCmd.Parameters.Add("@card_id", SqlDbType.Int).Value = "0";
            sqlCmd.Parameters.Add("@payment_method", SqlDbType.Int).Value = iPM;
            sqlCmd.Parameters.Add("@invoice_number", SqlDbType.VarChar).Value = m_invoiceNumber;
            sqlCmd.Parameters.Add("@payment_ref", SqlDbType.VarChar).Value = "";
            sqlCmd.Parameters.Add("@note", SqlDbType.VarChar).Value = "";
            sqlCmd.Parameters.Add("@finance", SqlDbType.Money).Value = "0";
            sqlCmd.Parameters.Add("@credit", SqlDbType.Money).Value = "0";
            sqlCmd.Parameters.Add("@bRefund", SqlDbType.Bit).Value = 0;
            sqlCmd.Parameters.Add("@amountList", SqlDbType.VarChar).Value = amountList;
            sqlCmd.Parameters.Add("@table_id", SqlDbType.Int).Value = u_tran_table;
            sqlCmd.Parameters.Add("@till_id", SqlDbType.Int).Value = int.Parse(Program.m_sStationID);
            // @return_tran_id is an output parameter and is read only after the procedure has run.
            sqlCmd.Parameters.Add("@return_tran_id", SqlDbType.Int).Direction = ParameterDirection.Output;

            try
            {
                // The connection is opened explicitly for the procedure; on error it is closed,
                // and only a fixed message with an error code is shown, not the exception text.
                myConnection.Open();
                sqlCmd.ExecuteNonQuery();
                sqlCmd.Connection.Close();
            }
            catch (Exception)
            {
                myConnection.Close();
                System.Windows.Forms.MessageBox.Show("Payemnt Error, Please stop using this till for checkout. Report to Administrator or Duty Manager. Error Code : 10001");
                return false;
            }

            string sql;
            // The returned transaction id is read as text and is used by both the charge-by-credit
            // and bill-payment steps below.
            string return_tran_id = sqlCmd.Parameters["@return_tran_id"].Value.ToString();
            // With charge-by-credit, the transaction id returned by the procedure is kept on a
            // label for the following step.
            if (m_bChargebycredit)
            {
                lblchargebycreditapply.Text = return_tran_id;

            }

            if (m_bTabPaymentBills == true)
            {
                // Bill payments are also written to account_payment, tied to the transaction id
                // returned by the payment procedure.
                sql = " INSERT INTO account_payment (card_id, staff, amount, payment_method, trans_id, invoice) ";
                // The amount and card id are written as quoted text, and payment_method here
                // stores the method name pm, whereas the procedure received the enum id.
                sql += " VALUES ('" + m_nCardId + "', @staff, '" + sAmount + "', @payment_method, '" + return_tran_id + "', @invoice)";
                try
                {
                    sqlCmd = new SqlCommand(sql);
                    sqlCmd.Parameters.AddWithValue("@staff", SalesName.Text);
                    sqlCmd.Parameters.AddWithValue("@payment_method", pm);
                    sqlCmd.Parameters.AddWithValue("@invoice", m_invoiceNumber);
                    sqlCmd.Connection = myConnection;
                    sqlCmd.Connection.Open();
                    sqlCmd.ExecuteNonQuery();
                    sqlCmd.Connection.Close();
                }
                catch (Exception exp)
                {
                    Program.ShowExp(sql, exp);
                    myConnection.Close();
                    // The procedure has already booked the payment by this point, and the method
                    // still returns true after showing the error.
                    return (true);
                }
            }

            return (true);
        }

        /// <summary>
        /// Like DoReceiveOnePayment but staff comes from m_nSalesId, card from m_nCardId, no table
        /// id is passed, and the amount list is just this amount.
        /// </summary>
        private bool DoReceiveOneSplitPayment(string pm, double dAmount)
        {
            if (dAmount == 0)
            {
                return true;
            }

            string iPM = GetEnumID("payment_method", pm);
            string sAmount = dAmount.ToString();

            // Uses the same procedure and fixed values as DoReceiveOnePayment but adds no
            // @table_id; m_sStationID is not defaulted here, so it must already hold a number for
            // int.Parse.
            SqlCommand sqlCmd = new SqlCommand("cyvano_payment", myConnection);
            sqlCmd.CommandType = CommandType.StoredProcedure;
            sqlCmd.Parameters.Add("@shop_branch", SqlDbType.Int).Value = m_nBranchId;
            sqlCmd.Parameters.Add("@Amount", SqlDbType.Money).Value = sAmount;
            sqlCmd.Parameters.Add("@paid_by", SqlDbType.VarChar).Value = "";
            sqlCmd.Parameters.Add("@bank", SqlDbType.VarChar).Value = "";
            sqlCmd.Parameters.Add("@branch", SqlDbType.VarChar).Value = "";
            sqlCmd.Parameters.Add("@nDest", SqlDbType.Int).Value = "1116";
            sqlCmd.Parameters.Add("@amount_for_card_balance", SqlDbType.Money).Value = 0;
            sqlCmd.Parameters.Add("@staff_id", SqlDbType.Int).Value = m_nSalesId;
            sqlCmd.Parameters.Add("@card_id", SqlDbType.Int).Value = m_nCardId;
            sqlCmd.Parameters.Add("@payment_method", SqlDbType.Int).Value = iPM;
            sqlCmd.Parameters.Add("@invoice_number", SqlDbType.VarChar).Value = m_invoiceNumber;
            sqlCmd.Parameters.Add("@payment_ref", SqlDbType.VarChar).Value = "";
            sqlCmd.Parameters.Add("@note", SqlDbType.VarChar).Value = "";
            sqlCmd.Parameters.Add("@finance", SqlDbType.Money).Value = "0";
            sqlCmd.Parameters.Add("@credit", SqlDbType.Money).Value = "0";
            sqlCmd.Parameters.Add("@bRefund", SqlDbType.Bit).Value = 0;
            sqlCmd.Parameters.Add("@amountList", SqlDbType.VarChar).Value = sAmount;
            sqlCmd.Parameters.Add("@till_id", SqlDbType.Int).Value = int.Parse(Program.m_sStationID);
            sqlCmd.Parameters.Add("@return_tran_id", SqlDbType.Int).Direction = ParameterDirection.Output;


            try
            {
                myConnection.Open();
                sqlCmd.ExecuteNonQuery();
                sqlCmd.Connection.Close();
            }
            catch (Exception)
            {
                myConnection.Close();
                System.Windows.Forms.MessageBox.Show("Payemnt Error, Please stop using this till for checkout. Report to Administrator or Duty Manager. Error Code : 10001");
                return false;
            }

            // No output id is read and no account_payment row is written for split payments.
            return (true);
        }

        /// <summary>
        /// Returns "0" for empty input, no single match, or any query error.
        /// </summary>
        private string GetEnumID(string sClass, string sName)
        {
            string sql;
            // A local DataSet is used, so the lookup leaves the shared tables in dst untouched.
            DataSet DSTENUM = new DataSet();
            if (sClass == "" || sName == "")
            {
                return "0";
            }
            sql = " SELECT id FROM enum WHERE class = @class AND name = @name ";
            try
            {
                SqlDataAdapter adapter = new SqlDataAdapter(sql, myConnection);
                adapter.SelectCommand.Parameters.AddWithValue("@class", sClass);
                adapter.SelectCommand.Parameters.AddWithValue("@name", sName);

                // Only exactly one matching row yields an id; duplicate names fall through to "0"
                // just like a missing one.
                if (adapter.Fill(DSTENUM, "gei") == 1)
                {
                    return DSTENUM.Tables["gei"].Rows[0]["id"].ToString();
                }
            }
            catch
            {
            }
            return "0";
        }

        private double GetNormalPrice(string code)
        {
            // Codes that do not parse to a positive integer have no normal price; 0 makes the
            // caller fall back to the commit price.
            if (Program.MyIntParse(code) <= 0)
            {
                return 0;
            }

            DataSet DSTPrice = new DataSet();
            // The check above ensures code parses as a positive integer before it is written
            // unquoted into the query.
            string sql = " SELECT price1 FROM code_relations WHERE code = " + code;
            try
            {
                SqlDataAdapter adapter = new SqlDataAdapter(sql, myConnection);

                // Only a single matching row gives a price; no row, several rows or a caught error
                // all return 0.
                if (adapter.Fill(DSTPrice, "gnp") == 1)
                {
                    return Program.MyDoubleParse(DSTPrice.Tables["gnp"].Rows[0]["price1"].ToString());
                }
                return 0;
            }
            catch
            {
            }
            return 0;
        }

        /// <summary>
        /// Returns the text of the first site_pages row with the given name, or "" when there is
        /// none or the query fails.
        /// </summary>
        private string ReadSitePage(string name)
        {
            // The shared "rsp" table is cleared so that Rows[0] below belongs to this lookup.
            if (dst.Tables["rsp"] != null)
            {
                dst.Tables["rsp"].Clear();
            }
            string sql = " SELECT id, text FROM site_pages WHERE name = @name ";
            try
            {
                // The shared myAdapter field is replaced by the adapter for this query.
                myAdapter = new SqlDataAdapter(sql, myConnection);
                myAdapter.SelectCommand.Parameters.AddWithValue("@name", name);
                myAdapter.Fill(dst, "rsp");
            }
            catch (Exception exp)
            {
                Program.ShowExp(sql, exp);
                return "";
            }

            if (dst.Tables["rsp"].Rows.Count > 0)
            {
                DataRow dr = dst.Tables["rsp"].Rows[0];
                return dr["text"].ToString();
            }

            return "";
        }

        /// <summary>
        /// Toggles the description language. Switching off Chinese sets m_nLanguageMode to 0 and
        /// copies each row's cc_name_en into cc_name; switching on only sets mode 1 and leaves the
        /// grid names as they are.
        /// </summary>
        private void ENCNSwitch()
        {
            m_bChineseDesc = !m_bChineseDesc;
            if (m_bChineseDesc == false)
            {
                m_nLanguageMode = 0;
                for (int iRow = 0; iRow < cart.Rows.Count; iRow++)
                {
                    cart.Rows[iRow].Cells["cc_name"].Value = cart.Rows[iRow].Cells["cc_name_en"].Value.ToString();
                    // This reads row 0 for every row, and sn is not written back, so only the name
                    // copy above changes the grid.
                    string sn = cart.Rows[0].Cells["cc_name_en"].Value.ToString();
                    int iLength = sn.Length;
                    if (iLength >= 45)
                    {
                        iLength = 45;
                    }

                    if (iLength > 30)
                    {
                        sn = sn.Substring(0, 30) + "\r\n " + sn.Substring(31) + "...";
                    }
                }
            }
            else
            {
                m_nLanguageMode = 1;
            }
        }

        /// <summary>
        /// Recomputes the cart total, GST and discount from the grid rows. It then pushes the
        /// results to this form's labels, to m_fmad and m_fmads, and to till data, and finally
        /// counts lines and pieces for the current cart.
        /// </summary>
        private void UpdateTotalPriceDisplay()
        {
            // dRate multiplies line totals; 0.9 turns a 100.00 line into 90.00, and 1 leaves it
            // unchanged.
            dRate = Program.MyDoubleParse(dst.Tables["tables"].Rows[m_nCurrentCart]["discount_rate"].ToString());

            m_dTotal = 0.0;
            m_dGstTotal = 0.0;
            double dItemTotal = 0;
            double dGstTotal = 0.0;
            for (int i = 0; i < cart.Rows.Count; i++)
            {
                // Lines flagged as already discounted keep their own total; all others are scaled
                // by the table's discount_rate.
                if (cart.Rows[i].Cells["cc_is_dis"].Value.ToString().ToLower() == "true")
                {
                    dItemTotal = Program.MyDoubleParse(cart.Rows[i].Cells["cc_total"].Value.ToString());
                    // Line totals include tax, so GST is extracted from the gross. Example: 115.00
                    // at rate 0.15 gives 115 - 115/1.15 = 15.00.
                    dGstTotal = dItemTotal - (dItemTotal / (1.0f + GetItemTaxRate(cart.Rows[i].Cells["cc_code"].Value.ToString())));
                }
                else
                {
                    // Example: a 100.00 line at dRate 0.9 becomes 90.00, and at tax rate 0.15 its
                    // GST is 90 - 90/1.15 = 11.74.
                    dItemTotal = Program.MyDoubleParse(cart.Rows[i].Cells["cc_total"].Value.ToString()) * dRate;
                    dGstTotal = dItemTotal - (dItemTotal / (1.0f + GetItemTaxRate(cart.Rows[i].Cells["cc_code"].Value.ToString())));
                }
                m_dTotal = m_dTotal + dItemTotal;
                m_dGstTotal = m_dGstTotal + dGstTotal;
            }

            LabelTotalPrice.Text = Math.Round(m_dTotal, 2).ToString("c");
            // Total and GST are rounded to cents only after summing all lines, not line by line.
            m_dTotal = Math.Round(m_dTotal, 2);
            m_dGstTotal = Math.Round(m_dGstTotal, 2);
            // Discount applied is the original total minus the rounded discounted total; it is
            // recorded for the till report.
            m_dDisApply = m_dTotalOrg - m_dTotal;
            // Example: an original total of 100.00 and a discounted total of 90.00 record a
            // discount of 10.00.
            Program.RecordTillData("total_discount", Math.Round(m_dDisApply, 4).ToString());

            this.total_display.Text = m_dTotal.ToString("c");
            // The same total text is copied to m_fmad and m_fmads so the other screens show the
            // figure this form displays.
            m_fmad.TotalPrice.Text = this.total_display.Text;
            m_fmad.txtTotalDue.Text = m_dTotal.ToString("c");
            m_fmads.TotalPrice.Text = this.total_display.Text;
            LabelTotalPrice.Text = m_dTotal.ToString("c");
            // Balance shown is total less everything paid so far, and can be negative when
            // overpaid.
            this.labelBalance.Text = (m_dTotal - m_dTotalPaid).ToString("c");
            // m_dFinalBalance holds the same unrounded difference that labelBalance shows.
            m_dFinalBalance = m_dTotal - m_dTotalPaid;

            // Calc total order info
            if (dsCart.Tables.Count <= 0)
            {
                return;
            }
            // dsCart holds one table per cart, indexed by the same m_nCurrentCart used for the
            // "tables" rows.
            DataTable dtCartDisplay = dsCart.Tables[m_nCurrentCart];
            if (dtCartDisplay == null)
            {
                return;
            }

            // Lines and pieces are counted separately; example: lines with qty 2 and 1.5 show 2
            // lines and 3.5 pieces.
            double dTotalPieces = 0;
            for (int i = 0; i < dtCartDisplay.Rows.Count; i++)
            {
                DataRow dr = dtCartDisplay.Rows[i];
                dTotalPieces += Program.MyDoubleParse(dr["qty"].ToString());
            }
            this.lblTotalOrder.Text = dtCartDisplay.Rows.Count.ToString();
            this.lblOrderQtyF.Text = dTotalPieces.ToString();
        }

        private void DeleteCurrentOrder()
        {
            // The cancelled amount and one void are recorded before the cart is reset, since the
            // reset clears m_dTotal's source.
            Program.RecordTillData("total_cancel_sales", m_dTotal.ToString());
            Program.RecordTillData("total_void", "1");
            // The table's held lines go too, or reopening the table brings the order back.
            clearUpTableItem(dst.Tables["tables"].Rows[m_nCurrentCart]["id"].ToString());
            ResetCart();
        }

        /// <summary>
        /// Prints the X-total report for this station. When m_bDailSumPW is set, an admin login
        /// must first report success through m_bReport, or nothing is printed.
        /// </summary>
        private void DoPrintXTotal()
        {
            Boolean printFlag = true;

            if (m_bDailSumPW == true)
            {
                adminLogin f = new adminLogin();
                f.cmd = "report";
                f.ShowDialog();
                if (f.m_bReport != true)
                {
                    printFlag = false; // not print xtotal report
                }
            }

            if (printFlag == true)
            {
                // m_sPrintBuffer holds the report text, and m_bSettledPrint is true while
                // printDoc.Print runs.
                m_sPrintBuffer = Program.PrintXTotal(Program.m_sStationID);
                try
                {
                    m_bSettledPrint = true;
                    printDoc.Print();
                    m_bSettledPrint = false;
                }
                catch (Exception exp)
                {
                    MsgPrintError(printDoc, exp);
                }
                // The sign-off prompt appears even after a print error, but this method itself
                // does not sign off.
                System.Windows.Forms.MessageBox.Show("Please Sign off! Have a nice day. Bye");

            }

        }


        /// <summary>
        /// Prints the end-of-day report with the text from Program.PrintXTotal. With the daily
        /// password option and a successful admin login, it confirms the printout, resets till
        /// data, offers backup and sync, then signs off; a failed login does nothing.
        /// </summary>
        private void DoPrintZTotal()
        {
            if (m_bDailSumPW == true)
            {
                adminLogin f = new adminLogin();
                f.cmd = "report";
                f.ShowDialog();
                if (f.m_bReport == true)
                {
                    m_sPrintBuffer = Program.PrintXTotal(Program.m_sStationID);
                    try
                    {
                        m_bSettledPrint = true;
                        // The cash drawer is kicked twice before printing and twice again after
                        // the till data reset.
                        KickCashdraw();
                        KickCashdraw();
                        printDoc.Print();
                        m_bSettledPrint = false;
                    }
                    catch (Exception exp)
                    {
                        MsgPrintError(printDoc, exp);
                    }
                    // Till data is reset only after the operator confirms the printout, so a
                    // failed print can be retried without losing the day's totals.
                    if (System.Windows.Forms.MessageBox.Show("Is Printing ok? Click YES to continue sign off.", "Confirm Printing OK", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        return;
                    }

                    // After this reset the day's totals are gone; backup and sync are offered
                    // afterwards.
                    Program.ResetTillDataAfterZTotal(Program.m_sStationID);
                    KickCashdraw();
                    KickCashdraw();

                    // Backup after zTotal
                    if (Program.m_bEnableBackup == true)
                    {
                        if (System.Windows.Forms.MessageBox.Show("Do you want to backup.", "Backup Process", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // The backup program is started with -auto and is not waited on, so
                            // sign-off continues while it runs.
                            System.Diagnostics.Process backup = new System.Diagnostics.Process();
                            backup.StartInfo.FileName = "autobakup.exe";
                            backup.StartInfo.Arguments = "-auto";
                            backup.Start();
                        }
                    }

                    // Syncro FC after zTotal
                    if (Program.m_bEnableSync == true)
                    {
                        if (System.Windows.Forms.MessageBox.Show("Do you want to Sync.", "Sync Process", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // The sync program is started the same way, also without waiting.
                            System.Diagnostics.Process syncp = new System.Diagnostics.Process();
                            syncp.StartInfo.FileName = "ezFSyncC.exe";
                            syncp.StartInfo.Arguments = "-auto";
                            syncp.Start();
                        }
                    }

                    // Sign-off comes last, after the reset and any backup or sync launches.
                    DoSignOff();

                }
            }
            else
            {
                // Without the daily password option, only a report is printed; till data is not
                // reset and no sign-off happens.
                m_sPrintBuffer = Program.PrintXTotal(Program.m_sStationID);
                try
                {
                    m_bSettledPrint = true;
                    printDoc.Print();
                    m_bSettledPrint = false;
                }
                catch (Exception exp)
                {
                    MsgPrintError(printDoc, exp);
                }
            }
        }



        #region sale totals  buttons events



        /// <summary>
        /// This button runs the Z-total path, including the till reset and sign-off when the
        /// password option is on.
        /// </summary>
        private void buttonSpot_Click(object sender, System.EventArgs e)
        {
            DoPrintZTotal();
        }

        private void buttonSearch_Click(object sender, System.EventArgs e)
        {
            DoSearchItem();
        }

        private void buttonScan_Click(object sender, System.EventArgs e)
        {

        }

        private void buttonWeight_Click(object sender, System.EventArgs e)
        {


        }
        private void buttonOpenDraw_Click(object sender, EventArgs e)
        {

            KickCashdraw();

        }

        //Cancle Payment Function.
        private void cancelPayment_Click(object sender, EventArgs e)
        {
            // The payment entry is reset and focus returns to the cash box so the amount can be
            // entered again.
            ResetPayment();
            txtCash.Focus();
        }
        #endregion
    }
}
