/*
 * Prints a table's pending items to the kitchen and to the customer. An item is pending while its
 * table_item row has k_print = 0 and its printting row has print_qty above zero. buildKitchenOrder
 * finds the departments with pending items, gets each department's docket text from orderItem or
 * orderItemKitchenlabel, and sends it to every printer that printer_mapping lists for that
 * department. Items whose code has is_cut_sp set are printed at once as separate labels inside
 * those helpers. Text goes to printing through the shared m_sPrintBuffer field, which is set just
 * before each Print call. All queries share the form's dst DataSet, myAdapter, myCommand and
 * myConnection. The work ends by setting print_qty to 0 for the whole table, which takes the items
 * out of the pending set; buildKitchenOrderForDisplay does the same after numbering kitchen_item
 * rows.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace RALVOLIX
{
    public partial class Form1 : Form
    {
         #region Kitchen Printing
        private string orderItemKitchenlabel(string dept, string tblID)
        {
            // Builds the docket text for one department on one table and prints each cut item
            // straight away as its own label. Returns null when the query fails and an empty
            // string when it finds no rows. Returns an empty string partway through if a cut
            // item's department has no printer mapping, which throws away the text gathered so far.
            int iResult = 0;
            // Fill adds rows to a table that already exists, so the table is cleared first.
            // Without this, rows from an earlier department or table would stay ahead of the new
            // ones, and the Rows[i] loop, bounded by the new count, would read stale rows.
            if (dst.Tables["dept"] != null) dst.Tables["dept"].Clear();

            // The LEFT join keeps items that have no code_relations row, and ISNULL turns their
            // missing cut flag into 0, so they go on the shared docket rather than a label. Newest
            // items come first because of id DESC.
            string SqlCmdStr = " SELECT t.*, p.print_qty AS qty_to_print, ISNULL(c.is_cut_sp, 0) AS is_cut ";
            SqlCmdStr += " FROM table_item t ";
            SqlCmdStr += " JOIN  printting p ON p.print_table_item_id = t.id ";
            SqlCmdStr += " LEFT OUTER JOIN  code_relations c ON c.code = t.code ";
            SqlCmdStr += " WHERE 1 = 1 ";
            SqlCmdStr += " AND t.dept = @dept ";
            SqlCmdStr += " AND t.table_id = @tableId ";
            SqlCmdStr += " AND t.k_print = 0 AND p.print_qty > 0";
            SqlCmdStr += " ORDER BY t.id DESC ";

            try
            {
                myAdapter = new SqlDataAdapter(SqlCmdStr, myConnection);
                myAdapter.SelectCommand.Parameters.AddWithValue("@dept", dept);
                myAdapter.SelectCommand.Parameters.AddWithValue("@tableId", tblID);
                iResult = myAdapter.Fill(dst, "dept");
                // No rows is not an error: the empty string lets the caller append nothing and
                // carry on.
                if (iResult <= 0) return "";
            }
            catch (Exception E)
            {
                // A failed query is shown and gives null, so the caller stops before print_qty
                // is cleared and the items stay pending.
                Program.ShowExp(SqlCmdStr, E);
                return null;
            }
            string buffer = "";
            // iResult is the count Fill returned into the freshly cleared table, so it matches
            // Rows.Count. The same number is printed as "Table Items" on each label, and it
            // includes barcode rows.
            for (int i = 0; i < iResult; ++i)
            {
                DataRow row = dst.Tables["dept"].Rows[i];
                // Rows whose name equals m_sBarcodeItem are skipped entirely: they are not printed
                // and add nothing to the kitchen_total till data.
                if (row["name"].ToString() != m_sBarcodeItem)
                {
                    string name = row["name"].ToString();
                    string nameOrg = row["name_org"].ToString();
                    string code = row["code"].ToString();
                    string qty = row["qty_to_print"].ToString();
                    // getItemQty counts the pending rows of this department and table that share
                    // the code. With two separate pending rows of one code it returns "2", and the
                    // label below shows the name followed by " (2)".
                    string Existingqty = getItemQty(code, dept, tblID);

                    bool kcut = Program.MyBooleanParse(row["is_cut"].ToString());

                    string price = row["price"].ToString();
                    // Every row that is not a barcode row adds its price to kitchen_total, whether
                    // it ends up on a label or on the docket.
                    Program.RecordTillData("kitchen_total", price);

                    qty = qty.Trim();
                    string myid = row["id"].ToString();
                    string sCode = row["supplier_code"].ToString();
                    // A cut item prints at once as its own label on every printer mapped to the
                    // department, and nothing for it is added to buffer.
                    if (kcut)
                    {
                        string PrintBuffer = "";
                        int iPrinterCount = 0;
                        // The mapping table is refilled once per cut item and once more by
                        // buildKitchenOrder for the docket, so it is cleared each time.
                        if (dst.Tables["printermapping"] != null) dst.Tables["printermapping"].Clear();

                        // Both sides are lower-cased, so the mapping matches the department in any
                        // letter case. The item query above compares dept exactly.
                        SqlCmdStr = " SELECT printer, id, qty FROM printer_mapping WHERE  LOWER(depart) = @depart";
                        try
                        {
                            myAdapter = new SqlDataAdapter(SqlCmdStr, myConnection);
                            myAdapter.SelectCommand.Parameters.AddWithValue("@depart", dept.ToLower());
                            iPrinterCount = myAdapter.Fill(dst, "printermapping");
                        }
                        catch (Exception E)
                        {
                            Program.ShowExp(SqlCmdStr, E);
                            // Open throws on a connection that is already open, so closing it here
                            // leaves the shared connection closed for the next command.
                            myConnection.Close();
                            return "";
                        }

                        // With no mapping, the dialog is shown and the method returns early.
                        // Labels already printed for earlier rows stay printed, and print_qty is
                        // not cleared here.
                        if (iPrinterCount <= 0)
                        {
                            new FormMSG { m_sMsg = "Error, Printer has not been mapping " }.ShowDialog();

                            return "";
                        }
                        for (int k = 0; k < iPrinterCount; k++)
                        {
                            DataRow rowMap = dst.Tables["printermapping"].Rows[k];
                            string printername = rowMap["printer"].ToString();
                            string mapid = rowMap["id"].ToString();
                            int routeQty = Program.MyIntParse(rowMap["qty"].ToString());


                            // The one shared printer document is pointed at each mapped printer in
                            // turn. Removing the handler before adding it keeps a single
                            // subscription, so repeated calls do not run the page handler several
                            // times per Print.
                            printer.PrinterSettings.PrinterName = printername;
                            printer.PrintPage -= printKitchen_PrintPage;
                            printer.PrintPage += printKitchen_PrintPage;
                            // The qty column of printer_mapping is the copy count for that
                            // printer; 0 skips the printer.
                            if (routeQty != 0)
                            {
                                for (int l = 0; l < routeQty; l++)
                                {
                                    // The label is rebuilt for every copy. Example with nameOrg
                                    // "Soup", Existingqty "3" and price 4.5: "Soup (3)", then the
                                    // extras or kitchen message, then 4.5 formatted as currency,
                                    // then "Table Items: n".
                                    PrintBuffer = nameOrg;
                                    if (Program.MyDoubleParse(Existingqty) > 1)
                                    {
                                        PrintBuffer += " (" + Existingqty + ")";
                                    }
                                    PrintBuffer += "\r\n";
                                    // A row whose supplier_code equals m_sTextItem carries the
                                    // table's kitchen message instead of item extras.
                                    if (sCode == m_sTextItem)
                                    {
                                        PrintBuffer = PrintBuffer + kitchenMsg(tblID) + "\r\n";
                                    }
                                    else
                                    {
                                        PrintBuffer += extraItem(Program.MyIntParse(myid));
                                    }

                                    PrintBuffer += "\r\n";
                                    PrintBuffer += "           " + Program.MyMoneyParse(price).ToString("c");
                                    PrintBuffer += "\r\n";
                                    PrintBuffer += "Table Items: " + iResult.ToString();
                                    // m_sPrintBuffer is written for every label and later for the
                                    // docket, so it is set right before each Print.
                                    m_sPrintBuffer = PrintBuffer;
                                    printer.Print();
                                }
                            }
                        }
                    }
                    else
                    {
                        // Rows that are not cut go on the docket. For qty "2" and nameOrg "Rice"
                        // the entry is "2X Rice", a line break, the item's extras and another line
                        // break; a message row adds only the kitchen message.
                        if (sCode == m_sTextItem)
                        {
                            buffer = buffer + kitchenMsg(tblID) + "\r\n";
                        }
                        else
                        {
                            nameOrg = nameOrg + "\r\n" + extraItem(Program.MyIntParse(myid));
                            buffer += qty + "X " + nameOrg + "\r\n";
                        }
                    }
                }
            }

            // The closing rule is added whenever rows were found, even when every row was a cut
            // item or a barcode row.
            buffer += "\r\n=========================================";
            // The cart highlight is reset each time one department's text has been built.
            for (int i = 0; i < cart.Rows.Count; i++) cart.Rows[i].DefaultCellStyle.BackColor = Color.Transparent;

            return buffer;
        }

        /// <summary>
        /// Counts the pending rows with this code in the department and table, using the same
        /// filter as the item query, so the number matches what is about to print. It counts rows,
        /// not print_qty, and gives "0" if the query fails.
        /// </summary>
        private string getItemQty(string code, string dept, string tblID)
        {
            string qty = "0";
            // Cleared so that Rows[0] below is the count from this call.
            if (dst.Tables["getItemQty"] != null) dst.Tables["getItemQty"].Clear();

            string SqlCmdStr = " SELECT count(*) as qty ";
            SqlCmdStr += " FROM table_item t ";
            SqlCmdStr += " JOIN  printting p ON p.print_table_item_id = t.id ";
            SqlCmdStr += " LEFT OUTER JOIN  code_relations c ON c.code = t.code ";
            SqlCmdStr += " WHERE 1 = 1 ";
            SqlCmdStr += " AND t.dept = @dept ";
            SqlCmdStr += " AND t.table_id = @tableId ";
            SqlCmdStr += " AND t.k_print = 0 AND p.print_qty > 0";
            SqlCmdStr += " AND t.code = @code";

            try
            {
                myAdapter = new SqlDataAdapter(SqlCmdStr, myConnection);
                myAdapter.SelectCommand.Parameters.AddWithValue("@dept", dept);
                myAdapter.SelectCommand.Parameters.AddWithValue("@tableId", tblID);
                myAdapter.SelectCommand.Parameters.AddWithValue("@code", code);

                if (myAdapter.Fill(dst, "getItemQty") <= 0) return "";

                // An aggregate with no GROUP BY yields one row; with no matching rows its count is
                // 0.
                DataRow row = dst.Tables["getItemQty"].Rows[0];

                qty = row["qty"].ToString();
                return qty;
            }
            catch (Exception)
            {
                return "0";
            }
        }

        /// <summary>
        /// Builds one department's docket for the table and prints each cut item at once as a
        /// label, like orderItemKitchenlabel. It adds the quantity and an optional category to
        /// labels and docket lines and an optional seat to docket lines, and it shows no same-code
        /// count or price. Returns null on a failed item query, and an empty string when nothing is
        /// pending or a cut item's department has no mapping.
        /// </summary>
        private string orderItem(string dept, string tblID)
        {
            if (dst.Tables["dept"] != null) dst.Tables["dept"].Clear();

            // cat comes through the LEFT join, so it is empty for an item with no code_relations
            // row, which prints as "()" when categories are enabled.
            string SqlCmdStr = " SELECT t.*, p.print_qty AS qty_to_print, ISNULL(c.is_cut_sp, 0) AS is_cut, c.cat ";
            SqlCmdStr += " FROM table_item t ";
            SqlCmdStr += " JOIN  printting p ON p.print_table_item_id = t.id ";
            SqlCmdStr += " LEFT OUTER JOIN  code_relations c ON c.code = t.code ";
            SqlCmdStr += " WHERE 1 = 1 ";
            SqlCmdStr += " AND t.dept = @dept ";
            SqlCmdStr += " AND t.table_id = @tableId ";
            SqlCmdStr += " AND t.k_print = 0 AND p.print_qty > 0";
            SqlCmdStr += " ORDER BY t.id DESC ";

            try
            {
                myAdapter = new SqlDataAdapter(SqlCmdStr, myConnection);
                myAdapter.SelectCommand.Parameters.AddWithValue("@dept", dept);
                myAdapter.SelectCommand.Parameters.AddWithValue("@tableId", tblID);
                if (myAdapter.Fill(dst, "dept") <= 0) return "";
            }
            catch (Exception E)
            {
                // A failed query is shown and gives null, so the caller stops before print_qty
                // is cleared and the items stay pending.
                Program.ShowExp(SqlCmdStr, E);
                return null;
            }
            string buffer = "";
            for (int i = 0; i < dst.Tables["dept"].Rows.Count; ++i)
            {
                DataRow row = dst.Tables["dept"].Rows[i];
                if (row["name"].ToString() != m_sBarcodeItem)
                {
                    string name = row["name"].ToString();
                    string cat = row["cat"].ToString();
                    string nameOrg = row["name_org"].ToString();
                    string seat = row["seat"].ToString();
                    string qty = row["qty_to_print"].ToString();
                    bool kcut = Program.MyBooleanParse(row["is_cut"].ToString());

                    string price = row["price"].ToString();
                    // Each row that is not a barcode row adds its price to kitchen_total, whether
                    // it goes on a label or on the docket.
                    Program.RecordTillData("kitchen_total", price);

                    qty = qty.Trim();
                    string myid = row["id"].ToString();
                    string sCode = row["supplier_code"].ToString();
                    if (kcut)
                    {
                        string PrintBuffer = "";
                        int iPrinterCount = 0;
                        // The mapping table is cleared and refilled for each cut item, and the
                        // caller reads it again for the docket.
                        if (dst.Tables["printermapping"] != null) dst.Tables["printermapping"].Clear();

                        SqlCmdStr = " SELECT printer, id, qty FROM printer_mapping WHERE  LOWER(depart) = @depart";
                        try
                        {
                            myAdapter = new SqlDataAdapter(SqlCmdStr, myConnection);
                            myAdapter.SelectCommand.Parameters.AddWithValue("@depart", dept.ToLower());
                            iPrinterCount = myAdapter.Fill(dst, "printermapping");
                        }
                        catch (Exception E)
                        {
                            Program.ShowExp(SqlCmdStr, E);
                            myConnection.Close();
                            return "";
                        }

                        // Labels already printed for earlier cut items stay printed when this
                        // empty-string return happens.
                        if (iPrinterCount <= 0)
                        {
                            new FormMSG { m_sMsg = "Error, Printer has not been mapping " }.ShowDialog();

                            return "";
                        }
                        for (int k = 0; k < iPrinterCount; k++)
                        {
                            DataRow rowMap = dst.Tables["printermapping"].Rows[k];
                            string printername = rowMap["printer"].ToString();
                            string mapid = rowMap["id"].ToString();
                            int routeQty = Program.MyIntParse(rowMap["qty"].ToString());


                            // One shared printer document serves every mapping. Removing the
                            // handler and then adding it keeps exactly one subscription.
                            printer.PrinterSettings.PrinterName = printername;
                            printer.PrintPage -= printKitchen_PrintPage;
                            printer.PrintPage += printKitchen_PrintPage;
                            if (routeQty != 0)
                            {
                                for (int l = 0; l < routeQty; l++)
                                {
                                    // Label example with qty "1", categories on, cat "Mains" and
                                    // nameOrg "Steak": "1 X (Mains)Steak", a blank line, then the
                                    // extras or the kitchen message. Seat numbers never appear on
                                    // labels.
                                    PrintBuffer = qty + " X ";

                                    if (Program.m_bEnableCat)
                                        PrintBuffer = PrintBuffer + "(" + cat + ")";
                                    PrintBuffer += nameOrg;
                                    PrintBuffer += "\r\n\r\n";
                                    
                                    if (sCode == m_sTextItem)
                                    {
                                        PrintBuffer = PrintBuffer + kitchenMsg(tblID) + "\r\n";
                                    }
                                    else
                                    {
                                        PrintBuffer += extraItem(Program.MyIntParse(myid));
                                    }
                                    m_sPrintBuffer = PrintBuffer;
                                    printer.Print();
                                }
                            }
                        }
                    }
                    else
                    {
                        if (sCode == m_sTextItem)
                        {
                            buffer = buffer + kitchenMsg(tblID) + "\r\n";
                        }
                        else
                        {
                            // The seat prefix applies only to docket lines. Message rows, handled
                            // above, get neither seat nor category.
                            if (Program.m_bEnableSeat)
                            {
                                name = "S" + seat + " " + nameOrg+ "\r\n" + extraItem(Program.MyIntParse(myid));
                            }
                            else
                            {
                                name = nameOrg + "\r\n" + extraItem(Program.MyIntParse(myid));
                            }

                            // Docket example with qty "2", categories and seats on, cat "Mains",
                            // seat "3" and nameOrg "Steak": "2X (Mains)S3 Steak", a line break,
                            // the extras, a line break.
                            buffer = buffer + qty + "X ";
                            if (Program.m_bEnableCat)
                                buffer = buffer + "(" + cat + ")";
                            buffer = buffer + name + "\r\n";
                        }
                    }
                }
            }

            // The rule ends the text even if every row went to labels.
            buffer += "\r\n=========================================";
            for (int i = 0; i < cart.Rows.Count; i++) cart.Rows[i].DefaultCellStyle.BackColor = Color.Transparent;

            return buffer;
        }

        /// <summary>
        /// Builds one department's docket from pending items that also have a
        /// manual_payment_paid_item row with the same id; the inner join drops the others. Quantity
        /// is fixed at 1 in the query whatever print_qty holds, and no price goes to the till data.
        /// Cut items print as labels with no category or seat, and null and empty-string results
        /// mean the same as in orderItem.
        /// </summary>
        private string splitorderItem(string dept, string tblID)
        {
            if (dst.Tables["dept"] != null) dst.Tables["dept"].Clear();

            string SqlCmdStr = " SELECT t.* ";
            SqlCmdStr += ", 1 AS qty_to_print ";
            SqlCmdStr += ", ISNULL(c.is_cut_sp, 0) AS is_cut ";
            SqlCmdStr += " FROM table_item t ";
            SqlCmdStr += " JOIN  printting p ON p.print_table_item_id = t.id ";
            SqlCmdStr += " JOIN manual_payment_paid_item mp on mp.id = t.id ";
            SqlCmdStr += " LEFT OUTER JOIN  code_relations c ON c.code = t.code ";
            SqlCmdStr += " WHERE 1 = 1 ";
            SqlCmdStr += " AND t.dept = @dept ";
            SqlCmdStr += " AND t.table_id = @tableId ";
            SqlCmdStr += " AND t.k_print = 0 AND p.print_qty > 0";
            SqlCmdStr += " ORDER BY t.id DESC ";
            try
            {
                myAdapter = new SqlDataAdapter(SqlCmdStr, myConnection);
                myAdapter.SelectCommand.Parameters.AddWithValue("@dept", dept);
                myAdapter.SelectCommand.Parameters.AddWithValue("@tableId", tblID);
                if (myAdapter.Fill(dst, "dept") <= 0) return "";
            }
            catch (Exception E)
            {
                // A failed query is shown and gives null, so the caller stops before print_qty
                // is cleared and the items stay pending.
                Program.ShowExp(SqlCmdStr, E);
                return null;
            }
            string buffer = "";
            for (int i = 0; i < dst.Tables["dept"].Rows.Count; ++i)
            {
                DataRow row = dst.Tables["dept"].Rows[i];
                if (row["name"].ToString() != m_sBarcodeItem)
                {
                    // name is overwritten with name_org before use. The name column only serves the
                    // barcode check.
                    string name = row["name"].ToString();
                    string nameOrg = row["name_org"].ToString();
                    string qty = row["qty_to_print"].ToString();
                    bool kcut = Program.MyBooleanParse(row["is_cut"].ToString());

                    qty = qty.Trim();
                    string myid = row["id"].ToString();
                    string sCode = row["supplier_code"].ToString();
                    if (kcut)
                    {
                        string PrintBuffer = "";
                        int iPrinterCount = 0;
                        if (dst.Tables["printermapping"] != null) dst.Tables["printermapping"].Clear();

                        // The same department mapping lookup as in the other builders, compared in
                        // lower case.
                        SqlCmdStr = " SELECT printer, id, qty FROM printer_mapping WHERE  LOWER(depart) = @depart";
                        try
                        {
                            myAdapter = new SqlDataAdapter(SqlCmdStr, myConnection);
                            myAdapter.SelectCommand.Parameters.AddWithValue("@depart", dept.ToLower());
                            iPrinterCount = myAdapter.Fill(dst, "printermapping");
                        }
                        catch (Exception E)
                        {
                            Program.ShowExp(SqlCmdStr, E);
                            myConnection.Close();
                            return "";
                        }

                        // Any labels already printed stay printed when this early return is taken.
                        if (iPrinterCount <= 0)
                        {
                            new FormMSG { m_sMsg = "Error, Printer has not been mapping " }.ShowDialog();

                            return "";
                        }
                        for (int k = 0; k < iPrinterCount; k++)
                        {
                            DataRow rowMap = dst.Tables["printermapping"].Rows[k];
                            string printername = rowMap["printer"].ToString();
                            string mapid = rowMap["id"].ToString();
                            int routeQty = Program.MyIntParse(rowMap["qty"].ToString());


                            // The handler is removed and then added so that it stays subscribed
                            // once on the shared document.
                            printer.PrinterSettings.PrinterName = printername;
                            printer.PrintPage -= printKitchen_PrintPage;
                            printer.PrintPage += printKitchen_PrintPage;
                            if (routeQty != 0)
                            {
                                for (int l = 0; l < routeQty; l++)
                                {
                                    // Every label reads "1 X " plus nameOrg, then a blank line,
                                    // then the extras or the table's kitchen message.
                                    PrintBuffer = qty + " X " + nameOrg;

                                    PrintBuffer += "\r\n\r\n";

                                    if (sCode == m_sTextItem)
                                    {
                                        PrintBuffer = PrintBuffer + kitchenMsg(tblID) + "\r\n";
                                    }
                                    else
                                    {
                                        PrintBuffer += extraItem(Program.MyIntParse(myid));
                                    }
                                    m_sPrintBuffer = PrintBuffer;
                                    printer.Print();
                                }
                            }
                        }
                    }
                    else
                    {
                        if (sCode == m_sTextItem)
                        {
                            buffer = buffer + kitchenMsg(tblID) + "\r\n";
                        }
                        else
                        {
                            // Docket entry example for nameOrg "Tea": "1X Tea", a line break, the
                            // extras, a line break.
                            name = nameOrg + "\r\n" + extraItem(Program.MyIntParse(myid));

                            buffer = buffer + qty + "X " + name + "\r\n";
                        }
                    }
                }
            }

            buffer += "\r\n=========================================";
            for (int i = 0; i < cart.Rows.Count; i++) cart.Rows[i].DefaultCellStyle.BackColor = Color.Transparent;

            return buffer;
        }

        /// <summary>
        /// Returns the salesperson line as "Sales: " followed by the text of the SalesName control
        /// and a line break; buildKitchenOrder stores it in m_sPrintPickUp.
        /// </summary>
        private string SalesOnKitchenPrint(string tblID)
        {
            string buffer = "";
            buffer = "Sales: " + SalesName.Text + "\r\n";

            return buffer;
        }

        /// <summary>
        /// Takes the name of the table's newest table_item whose name_org is 'Takeaway',
        /// lower-cases it, removes "pick up" and wraps it into lines of m_sKitchenLength
        /// characters. Gives an empty string when there is no such row or the query fails.
        /// </summary>
        private string PickupOption(string tblID)
        {
            if (dst.Tables["pickupoption"] != null) dst.Tables["pickupoption"].Clear();

            string SqlCmdStr = "";
            // A length of 0 or less leaves the text unwrapped in the check below.
            int iCount = Program.MyIntParse(Program.m_sKitchenLength);

            SqlCmdStr += " Select top 1* from table_item where name_org = 'Takeaway' AND table_id = @tableId";
            SqlCmdStr += " Order by id desc ";

            try
            {
                myAdapter = new SqlDataAdapter(SqlCmdStr, myConnection);
                myAdapter.SelectCommand.Parameters.AddWithValue("@tableId", tblID);
                if (myAdapter.Fill(dst, "pickupoption") <= 0) return "";
            }
            catch (Exception E)
            {
                Program.ShowExp(SqlCmdStr, E);
                return "";
            }

            DataRow row = dst.Tables["pickupoption"].Rows[0];
            String buffer = row["name"].ToString();
            int iLength = buffer.Length;
            // Lower-casing comes before Replace, so "Pick Up" in any letter case is removed, and
            // the returned text is all lower case.
            buffer = buffer.ToLower().Replace("pick up", "");
            // Wrapping example with a length of 10 and 25 characters left: 25 / 10 gives 2 full
            // lines of 10 characters, each ending in a line break, then the last 5 characters.
            // With exactly 20 characters the text ends in a line break and an empty remainder.
            // Shorter text is returned as it is.
            if (iCount > 0 && buffer.Length >= iCount)
            {
                string NewBuffer = "";
                int i = buffer.Length / iCount;
                for (int x = 0; x < i; ++x)
                    NewBuffer += buffer.Substring(x * iCount, iCount) + "\r\n";
                NewBuffer += buffer.Substring(i * iCount);
                buffer = NewBuffer;
            }
            return buffer;
        }

        /// <summary>
        /// Gives the table's unpaid kitchen_item rows that have no order number a new kitchen order
        /// number, then sets print_qty to 0 for every item on the table. True means done or nothing
        /// to do; false means a query failed.
        /// </summary>
        private bool buildKitchenOrderForDisplay(string tID)
        {
            int iResult = 0;
            if (dst.Tables["k_print"] != null) dst.Tables["k_print"].Clear();

            string SqlCmdStr = " SELECT dept ";
            SqlCmdStr += " FROM kitchen_item ";
            SqlCmdStr += " WHERE table_id = @tableId";
            // Only kitchen_item rows with no order number and no paid mark count. GROUP BY gives
            // one row per department, and only the row count is used.
            SqlCmdStr += " AND kitchen_order_id IS NULL";
            SqlCmdStr += " AND is_paid IS NULL";
            SqlCmdStr += " GROUP BY dept";

            try
            {
                myAdapter = new SqlDataAdapter(SqlCmdStr, myConnection);
                myAdapter.SelectCommand.Parameters.AddWithValue("@tableId", tID);

                iResult = myAdapter.Fill(dst, "k_print");

                // With nothing to show, the user is told, focus goes back to the barcode box, and
                // true is returned so the caller sees no failure.
                if (iResult <= 0)
                {
                    new FormMSG { m_sMsg = "Nothing To Display" }.ShowDialog();
                    barcode.Focus();
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
            // The result of setKitchenID is not checked, so the print_qty reset below runs whether
            // or not the numbering worked.
            setKitchenID(tID, DateTime.Now.ToString("HH:mm"));

            // The reset covers every table_item on the table, not only the departments found
            // above, and takes them all out of the pending set that the print queries use.
            SqlCmdStr = " UPDATE printting SET print_qty = 0 ";
            SqlCmdStr += " WHERE print_table_item_id IN(SELECT id FROM table_item WHERE table_id = @tableId) ";

            try
            {
                myCommand = new SqlCommand(SqlCmdStr);
                myCommand.Parameters.AddWithValue("@tableId", tID);
                myCommand.Connection = myConnection;
                // Open throws if the shared connection is already open; the catch closes it so the
                // next call starts closed.
                myCommand.Connection.Open();
                myCommand.ExecuteNonQuery();
                myCommand.Connection.Close();
            }
            catch (Exception E)
            {
                Program.ShowExp(SqlCmdStr, E);
                myConnection.Close();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Stamps the table's unpaid kitchen_item rows that have no number with the next kitchen
        /// order number and the server time. Returns false after showing the error if either
        /// statement fails.
        /// </summary>
        private bool setKitchenID(string tID, string time)
        {
            int iCount = 0;
            if (dst.Tables["kitchenID"] != null) dst.Tables["kitchenID"].Clear();
            // Distinct order numbers sorted in descending order, so the first row is taken as the
            // highest number in use. Example: with 7, 5 and 3 present, max is 7 and the new rows
            // get 8; with no rows, max stays 0 and they get 1.
            string SqlCmdStr = " SELECT kitchen_order_id ";
            SqlCmdStr += " FROM kitchen_item";
            SqlCmdStr += " GROUP BY kitchen_order_id";
            SqlCmdStr += " ORDER BY kitchen_order_id DESC";
            try
            {
                myAdapter = new SqlDataAdapter(SqlCmdStr, myConnection);
                iCount = myAdapter.Fill(dst, "kitchenID");
            }
            catch (Exception E)
            {
                Program.ShowExp(SqlCmdStr, E);
                return false;
            }

            int max = 0;
            if (iCount != 0) max = Program.MyIntParse(dst.Tables["kitchenID"].Rows[0]["kitchen_order_id"].ToString());

            // The new number is written into the SQL text as an integer, and order_time comes from
            // the database server clock through GETDATE().
            SqlCmdStr = " UPDATE kitchen_item SET kitchen_order_id =" + (max + 1);
            SqlCmdStr += " , order_time = GETDATE()";
            SqlCmdStr += " WHERE kitchen_order_id IS NULL AND table_id  = @tableId";
            SqlCmdStr += " AND is_paid IS NULL";

            try
            {
                myCommand = new SqlCommand(SqlCmdStr);
                myCommand.Parameters.AddWithValue("@tableId", tID);
                myCommand.Connection = myConnection;
                myCommand.Connection.Open();
                myCommand.ExecuteNonQuery();
                myCommand.Connection.Close();
            }
            catch (Exception E)
            {
                Program.ShowExp(SqlCmdStr, E);
                myConnection.Close();
                return false;
            }

                string orderID = (max + 1).ToString();

            return true;
        }

        /// <summary>
        /// Sends the table's pending items to the kitchen as one docket per department, then marks
        /// them printed. m_bEnableKitchenLabel chooses between orderItemKitchenlabel, whose labels
        /// carry price and same-code counts, and orderItem, which adds category and seat text; only
        /// the second branch clears the takeaway and pickup flags. Returns true when done or when
        /// there is nothing to send, and false when a query fails or a department has no mapping.
        /// </summary>
        private bool buildKitchenOrder(String tID)
        {
            if (Program.m_bEnableKitchenLabel)
            {
                #region menu board use
                // The result of buildKitchenDocket is stored in m_sPrintOrder before anything here
                // is printed or cleared.
                m_sPrintOrder = buildKitchenDocket(tID);


                int iResult = 0;
                if (dst.Tables["k_print"] != null) dst.Tables["k_print"].Clear();

                string SqlCmdStr = " SELECT t.dept";
                SqlCmdStr += " FROM table_item t ";
                SqlCmdStr += " JOIN printting p ON p.print_table_item_id = t.id ";
                SqlCmdStr += " WHERE t.table_id = @tableId";
                // Gives one row per department that has pending items.
                SqlCmdStr += " AND t.k_print = 0 AND p.print_qty > 0";
                SqlCmdStr += " GROUP BY t.dept";

                try
                {
                    myAdapter = new SqlDataAdapter(SqlCmdStr, myConnection);
                    myAdapter.SelectCommand.Parameters.AddWithValue("@tableId", tID);
                    iResult = myAdapter.Fill(dst, "k_print");
                    // When nothing is pending and m_bPay is false, the method returns at once.
                    // With m_bPay true it carries on: the department loop does nothing, but the
                    // table still gets the order number and the print_qty reset.
                    if (iResult <= 0 && !m_bPay)
                    {
                        barcode.Focus();
                        return true;
                    }
                }
                catch (Exception)
                {
                    return false;
                }


                // The table name and order number are looked up before the loop; m_sOrderNumber is
                // the value the final UPDATE writes to table_item.order_id.
                m_sTableNameReceipt = GetTableNameByID(tID);

                GetOrderNumber(tID);


                string buffer = "";
                string kitchenPrintOnly = "";
                string date = "";
                string time = "";
                    for (int i = 0; i < dst.Tables["k_print"].Rows.Count; ++i)
                    {
                        DataRow row = dst.Tables["k_print"].Rows[i];
                        string dept = row["dept"].ToString();
                        // Departments named serviceitem, in any letter case, are never printed,
                        // yet the final UPDATE still clears their items.
                        if (dept.ToLower() != "serviceitem")
                        {
                            // Date and time are taken again for each department and placed in
                            // m_sPrintDate and m_sPrintTime. The docket text itself starts with
                            // the "Time: HH:mm" line and a rule.
                            date = DateTime.Now.ToString("dd-MM-yyyy");
                            time = "Time: " + DateTime.Now.ToString("HH:mm") + "\r\n";
                            time += "==============================\r\n";

                            m_sPrintDate = date;
                            m_sPrintTime = time;
                            buffer = time;
                            kitchenPrintOnly = SalesOnKitchenPrint(tID);
                            // The helper prints the cut labels during this call and overwrites
                            // m_sPrintBuffer with each one, so the docket is put back into
                            // m_sPrintBuffer only after it returns. A null result stops the whole
                            // order before print_qty is cleared.
                            string items = orderItemKitchenlabel(dept, tID);
                            if (items == null) return false;
                            buffer += items;

                            m_sPrintBuffer = buffer;
                            // m_sPrintPickUp receives the salesperson line built above.
                            m_sPrintPickUp = kitchenPrintOnly;

                            int iPrinterCount = 0;
                            if (dst.Tables["printermapping"] != null) dst.Tables["printermapping"].Clear();

                            // The mapping is read again for the docket, replacing whatever the
                            // helper left in printermapping.
                            SqlCmdStr = " SELECT printer, id, qty FROM printer_mapping WHERE  LOWER(depart) = @depart";
                            try
                            {
                                myAdapter = new SqlDataAdapter(SqlCmdStr, myConnection);
                                myAdapter.SelectCommand.Parameters.AddWithValue("@depart", dept.ToLower());
                                iPrinterCount = myAdapter.Fill(dst, "printermapping");
                            }
                            catch (Exception E)
                            {
                                Program.ShowExp(SqlCmdStr, E);
                                myConnection.Close();
                                return false;
                            }

                            if (iPrinterCount <= 0)
                            {
                                new FormMSG { m_sMsg = "Error, Printer has not been mapping " }.ShowDialog();

                                return false;
                            }
                            // The docket of the items that are not cut goes to each mapped printer,
                            // qty copies each, as in the docket branch.
                            for (int k = 0; k < iPrinterCount; k++)
                            {
                                DataRow rowMap = dst.Tables["printermapping"].Rows[k];
                                string printername = rowMap["printer"].ToString();
                                string mapid = rowMap["id"].ToString();
                                int routeQty = Program.MyIntParse(rowMap["qty"].ToString());


                                printer.PrinterSettings.PrinterName = printername;
                                printer.PrintPage -= printKitchen_PrintPage;
                                printer.PrintPage += printKitchen_PrintPage;
                                // routeQty copies go to each printer; 0 or less prints none.
                                for (int l = 0; l < routeQty; l++)
                                {
                                    printer.Print();
                                }
                            }
                        }
                    }

                // Both statements run as one batch: print_qty is set to 0 for every item on the
                // table, then order_id is set to m_sOrderNumber on all the table's rows. k_print
                // is left unchanged; clearing print_qty alone takes the items out of the pending
                // set.
                SqlCmdStr = " UPDATE printting SET print_qty = 0 ";
                SqlCmdStr += " WHERE print_table_item_id IN(SELECT id FROM table_item WHERE table_id = @tableId) ";
                SqlCmdStr += " UPDATE table_item SET order_id = @orderId WHERE table_id = @tableId";

                try
                {
                    myCommand = new SqlCommand(SqlCmdStr);
                    myCommand.Parameters.AddWithValue("@tableId", tID);
                    myCommand.Parameters.AddWithValue("@orderId", m_sOrderNumber);
                    myCommand.Connection = myConnection;
                    myCommand.Connection.Open();
                    myCommand.ExecuteNonQuery();
                    myCommand.Connection.Close();
                }
                catch (Exception E)
                {
                    Program.ShowExp(SqlCmdStr, E);
                    myConnection.Close();
                    return false;
                }

                return true;
                #endregion
            }
            else
            {
                #region menu board use
                // This branch matches the label branch except for the orderItem call and the flag
                // reset before the final UPDATE.
                m_sPrintOrder = buildKitchenDocket(tID);


                int iResult = 0;
                if (dst.Tables["k_print"] != null) dst.Tables["k_print"].Clear();

                string SqlCmdStr = " SELECT t.dept ";
                SqlCmdStr += " FROM table_item t ";
                SqlCmdStr += " JOIN printting p ON p.print_table_item_id = t.id ";
                SqlCmdStr += " WHERE t.table_id = @tableId";
                SqlCmdStr += " AND t.k_print = 0 AND p.print_qty > 0";
                SqlCmdStr += " GROUP BY t.dept";

                try
                {
                    myAdapter = new SqlDataAdapter(SqlCmdStr, myConnection);
                    myAdapter.SelectCommand.Parameters.AddWithValue("@tableId", tID);
                    iResult = myAdapter.Fill(dst, "k_print");
                    // As above, m_bPay keeps the method going with nothing pending, so the order
                    // number and the reset are still applied.
                    if (iResult <= 0 && !m_bPay)
                    {
                        barcode.Focus();
                        return true;
                    }
                }
                catch (Exception)
                {
                    return false;
                }


                m_sTableNameReceipt = GetTableNameByID(tID);

                GetOrderNumber(tID);


                string buffer = "";
                string kitchenPrintOnly = "";
                string date = "";
                string time = "";
                    for (int i = 0; i < dst.Tables["k_print"].Rows.Count; ++i)
                    {
                        DataRow row = dst.Tables["k_print"].Rows[i];
                        string dept = row["dept"].ToString();
                        if (dept.ToLower() != "serviceitem")
                        {
                            buffer = DateTime.Now.ToString("dd-MM-yyyy") + " " + DateTime.Now.ToString("HH:mm") + "\r\n";
                            buffer += "==============================\r\n";
                            date = DateTime.Now.ToString("dd-MM-yyyy");
                            time = "Time: " + DateTime.Now.ToString("HH:mm") + "\r\n";
                            time += "==============================\r\n";

                            m_sPrintDate = date;
                            m_sPrintTime = time;
                            buffer = time;
                            kitchenPrintOnly = SalesOnKitchenPrint(tID);
                            // orderItem prints cut labels during the call and overwrites
                            // m_sPrintBuffer, so the docket text is assigned after it returns;
                            // null stops before anything is cleared.
                            string items = orderItem(dept, tID);
                            if (items == null) return false;
                            buffer += items;

                            m_sPrintBuffer = buffer;
                            m_sPrintPickUp = kitchenPrintOnly;

                            int iPrinterCount = 0;
                            if (dst.Tables["printermapping"] != null) dst.Tables["printermapping"].Clear();

                            // The mapping query for the docket replaces whatever orderItem left in
                            // printermapping.
                            SqlCmdStr = " SELECT printer, id, qty FROM printer_mapping WHERE  LOWER(depart) = @depart";
                            try
                            {
                                myAdapter = new SqlDataAdapter(SqlCmdStr, myConnection);
                                myAdapter.SelectCommand.Parameters.AddWithValue("@depart", dept.ToLower());
                                iPrinterCount = myAdapter.Fill(dst, "printermapping");
                            }
                            catch (Exception E)
                            {
                                Program.ShowExp(SqlCmdStr, E);
                                myConnection.Close();
                                return false;
                            }

                            if (iPrinterCount <= 0)
                            {
                                new FormMSG { m_sMsg = "Error, Printer has not been mapping " }.ShowDialog();

                                return false;
                            }
                            for (int k = 0; k < iPrinterCount; k++)
                            {
                                DataRow rowMap = dst.Tables["printermapping"].Rows[k];
                                string printername = rowMap["printer"].ToString();
                                string mapid = rowMap["id"].ToString();
                                int routeQty = Program.MyIntParse(rowMap["qty"].ToString());


                                printer.PrinterSettings.PrinterName = printername;
                                printer.PrintPage -= printKitchen_PrintPage;
                                printer.PrintPage += printKitchen_PrintPage;
                                if (routeQty != 0)
                                {
                                    for (int l = 0; l < routeQty; l++)
                                    {
                                        printer.Print();
                                    }
                                }
                            }
                        }
                    }

                // The three flags are cleared after printing and before the UPDATE, so they are
                // reset even if that UPDATE fails.
                m_bTakeAwayItem = false;
                m_bPickup = false;
                m_bTakeaway = false;
                // The same batch as in the label branch: print_qty is set to 0 table-wide and
                // m_sOrderNumber is written to order_id.
                SqlCmdStr = " UPDATE printting SET print_qty = 0 ";
                SqlCmdStr += " WHERE print_table_item_id IN(SELECT id FROM table_item WHERE table_id = @tableId) ";
                SqlCmdStr += " UPDATE table_item SET order_id = @orderId WHERE table_id = @tableId";

                try
                {
                    myCommand = new SqlCommand(SqlCmdStr);
                    myCommand.Parameters.AddWithValue("@tableId", tID);
                    myCommand.Parameters.AddWithValue("@orderId", m_sOrderNumber);
                    myCommand.Connection = myConnection;
                    myCommand.Connection.Open();
                    myCommand.ExecuteNonQuery();
                    myCommand.Connection.Close();
                }
                catch (Exception E)
                {
                    Program.ShowExp(SqlCmdStr, E);
                    myConnection.Close();
                    return false;
                }
                return true;
                #endregion
            }
        }


        #endregion

        /// <summary>
        /// Prints a customer copy that lists the table's pending items with their print quantities,
        /// numbered from 1. It only reads, so it finds items only while print_qty is still above
        /// zero; after buildKitchenOrder's reset it returns false. Returns true once the text is
        /// built, even when no printer is set.
        /// </summary>
        private bool custCopy(string tblID)
        {
            int iResult = 0;
            if (dst.Tables["custCopy"] != null) dst.Tables["custCopy"].Clear();

            string SqlCmdStr = " SELECT t.name, p.print_qty ";
            SqlCmdStr += " FROM printting p ";
            SqlCmdStr += " JOIN table_item t ON t.id = p.print_table_item_id ";
            SqlCmdStr += " WHERE p.print_qty > 0 AND t.k_print = 0 AND t.table_id = @tableId ";

            try
            {
                myAdapter = new SqlDataAdapter(SqlCmdStr, myConnection);
                myAdapter.SelectCommand.Parameters.AddWithValue("@tableId", tblID);
                iResult = myAdapter.Fill(dst, "custCopy");
                if (iResult <= 0) return false;
            }
            catch (Exception)
            {
                return false;
            }

            string buffer = "Table: " + tblID + "\r\n";
            buffer += "====================================================\r\n";
            // iResult is the row count from the freshly cleared table, so each row is read exactly
            // once.
            for (int i = 0; i < iResult; ++i)
            {
                DataRow row = dst.Tables["custCopy"].Rows[i];
                string name = row["name"].ToString();
                string qty = row["print_qty"].ToString();

                // A name with a bracket is broken before the first "[": "Burger [no onion]"
                // becomes "Burger " and "[no onion]" on two lines. A name without a bracket that
                // is 30 characters or longer is broken after its 30th character.
                if (name.IndexOf("[") >= 0)
                {
                    int num = name.IndexOf("[");
                    string sBuff1 = name.Substring(0, num) + "\r\n";
                    string sBuff2 = name.Substring(num);
                    name = sBuff1 + sBuff2;
                }
                else if (name.Length >= 30)
                {
                    string sBuff1 = name.Substring(0, 30) + "\r\n";
                    string sBuff2 = name.Substring(30);
                    name = sBuff1 + sBuff2;
                }

                // Example: a second item "Tea" with print_qty 2 gives the line "2  Tea X 2".
                buffer += (i + 1) + "  " + name + " X " + qty + "\r\n";
            }

            m_sPrintBuffer = buffer;
            // Nothing prints when no receipt printer name is set; m_sNoReceipt gives the number of
            // copies.
            if (Program.m_sPrinterName != "")
            {
                for (int i = 0; i < Program.MyIntParse(Program.m_sNoReceipt); ++i)
                {
                    try
                    {
                        printDoc.Print();
                    }
                    catch (Exception error)
                    {
                        // A failed copy is reported and the remaining copies are still tried.
                        MsgPrintError(printDoc, error);
                    }
                    barcode.Focus();
                }
            }
            return true;
        }


        /// <summary>
        /// Prints a slip for each pending item of one department on the given printer and, when
        /// finished is set, passes each item to doUpdatePrint. The return value is always an empty
        /// string; a failed or empty query ends the method without a message.
        /// </summary>
        private string KitchenPrintMenu(PrintDocument pPrinter, string sHeader, string dept, string tblID, bool finished, string id)
        {
            if (dst.Tables["dept"] != null) dst.Tables["dept"].Clear();

            string SqlCmdStr = " SELECT t.*, p.print_qty AS qty_to_print ";
            SqlCmdStr += " FROM table_item t ";
            SqlCmdStr += " JOIN  printting p ON p.print_table_item_id = t.id ";
            // This query has no ORDER BY and no code_relations join, and barcode rows are not
            // skipped.
            SqlCmdStr += " WHERE t.dept = @dept AND t.table_id = @tableId ";
            SqlCmdStr += " AND t.k_print = 0 AND p.print_qty > 0";

            try
            {
                myAdapter = new SqlDataAdapter(SqlCmdStr, myConnection);
                myAdapter.SelectCommand.Parameters.AddWithValue("@dept", dept);
                myAdapter.SelectCommand.Parameters.AddWithValue("@tableId", tblID);
                if (myAdapter.Fill(dst, "dept") <= 0) return "";
            }
            catch (Exception)
            {
                return "";
            }

            for (int i = 0; i < dst.Tables["dept"].Rows.Count; ++i)
            {
                string buffer = "";
                DataRow row = dst.Tables["dept"].Rows[i];
                string name = row["name"].ToString();
                name = name.Trim();

                string qty = row["qty_to_print"].ToString();
                qty = qty.Trim();

                // quantity is the item's own qty column and goes to doUpdatePrint, while qty is
                // the print quantity shown on the slip.
                string quantity = row["qty"].ToString();
                string myid = row["id"].ToString();
                // The department's site setting decides whether it prints: an empty setting counts
                // as 1, and a value that parses to 0 skips every row of the department.
                string depart = GetSiteSettings(dept);
                string departkitchen = GetSiteSettings(dept + "k");
                if (depart == "") depart = "1";
                int departC = Program.MyIntParse(depart);
                if (departC != 0)
                {
                    if (departkitchen == "") departkitchen = Program.m_sPrinterName1;

                    string sCode = row["supplier_code"].ToString();
                    // The same name breaking as the customer copy: before the first "[", or after
                    // 30 characters.
                    if (name.IndexOf("[") >= 0)
                    {
                        int num = name.IndexOf("[");
                        string sBuff1 = name.Substring(0, num) + "\r\n";
                        string sBuff2 = name.Substring(num);
                        name = sBuff1 + sBuff2;
                    }
                    else if (name.Length >= 30)
                    {
                        string sBuff1 = name.Substring(0, 30) + "\r\n";
                        string sBuff2 = name.Substring(30);
                        name = sBuff1 + sBuff2;
                    }

                    // GetPrintMapping gives the copy count for this department, printer and
                    // mapping id. A count of exactly 1 prints one slip with the real quantity,
                    // such as "12 Soupx2 18:05". Any other count prints that many slips, each
                    // marked "x1", so 3 gives three slips and 0 or less gives none.
                    int routeQty = Program.GetPrintMapping(dept, pPrinter.PrinterSettings.PrinterName.ToString(), id);
                    if (routeQty == 1)
                    {
                        buffer = tblID + " " + name + "x" + qty + " " + DateTime.Now.ToString("HH:mm") + "\r\n";
                        m_sPrintBuffer = buffer;
                        try
                        {
                            pPrinter.Print();
                            CutPrintOut();
                        }
                        catch (Exception error)
                        {
                            MsgPrintError(pPrinter, error);
                        }
                    }
                    else
                    {
                   
                            for (int x = 1; x <= routeQty; ++x)
                            {   
                                buffer = tblID + " " + name + "x1 " + DateTime.Now.ToString("HH:mm") + "\r\n";
                                m_sPrintBuffer = buffer;
                                try
                                {
                                    pPrinter.Print();
                                    CutPrintOut();
                                }
                                catch (Exception error)
                                {
                                    MsgPrintError(pPrinter, error);
                                }
                            }

                       
                    }
                    // When finished is set, doUpdatePrint runs for the row whether or not its
                    // slips printed, because print errors are caught above. A true result is
                    // reported as a kitchen print error.
                    if (finished)
                    {
                        if (doUpdatePrint(sCode, quantity, tblID, Program.MyIntParse(myid)))
                        {
                            MessageBox.Show("Sorry, Print Order To Kitchen Error");
                        }
                    }
                }
            }

            return "";
        }
    }
}
