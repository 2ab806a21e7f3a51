/*
 * Turns the current table's cart into printable text and into stored order rows. Helper methods
 * read table_item, extra_option and printting rows into kitchen or invoice text, and doUpdatePrint
 * marks an item as printed in two tables. BuildBillReceipt and BuildSplitBillReceipt assemble a
 * bill from a site-page header, cart lines, totals and a footer, and save it per table id. receipt
 * and splitbill then hand that text to PrintReceipt. CreateOrder writes an orders header with its
 * order_item rows and removes the order through DoDeleteOrder when an item step fails, while
 * RecordAllPayment records each nonzero tender; all of them share the form's connection, adapter
 * fields and the dst DataSet.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;


namespace RALVOLIX
{
    public partial class Form1 : Form
    {

        #region KITCHEN ROUTINE
        /// <summary>
        /// Text messages of the table, used by the kitchen print
        /// </summary>

        private string kitchenMsg(string tid)
        {
            // The shared kmsg table is emptied first because Fill adds rows to an existing table.
            // Without this, a second call would leave the previous table's rows at the front, and
            // the loop below, which reads Rows[0] to Rows[count-1], would print them instead.
            if(dst.Tables["kmsg"] != null)
            {
                dst.Tables["kmsg"].Clear();
            }           

            int nTotalCount = 0;
            // Only rows of the given table whose supplier_code equals m_sTextItem are selected.
            // Both values are passed as parameters, and a null value becomes an empty string.
            string m_sSelectKitchenMsg = " SELECT * FROM table_item WHERE table_id = @table_id " +
                                         "AND (supplier_code = @supplier_code)";

            try
            {
                
                myAdapter = new SqlDataAdapter(m_sSelectKitchenMsg, myConnection);
                myAdapter.SelectCommand.Parameters.AddWithValue("@table_id", tid ?? "");
                myAdapter.SelectCommand.Parameters.AddWithValue("@supplier_code", m_sTextItem ?? "");
                nTotalCount = myAdapter.Fill(dst, "kmsg");
                // With no matching rows the caller gets an empty string.
                if (nTotalCount <= 0)
                    return "";
            }
            catch (Exception exp)
            {
                // On a query error the message is shown, the shared connection is closed and an
                // empty string is returned, so the caller goes on without messages.
                Program.ShowExp(m_sSelectKitchenMsg, exp);
                myConnection.Close();
                return "";
            }
            string sz = "";
            // Each row's name becomes its own line prefixed with two asterisks; rows named "No
            // onion" and "Extra hot" give "**No onion\r\n**Extra hot\r\n".
            for (int i = 0; i < nTotalCount; i++)
            {
                DataRow row = dst.Tables["kmsg"].Rows[i];
                string name = row["name"].ToString();
                sz = sz + "**" + name + "\r\n";
            }

            return sz;
        }
        #endregion

        /// <summary>
        /// Builds the extras text for one kitchen line. It reads every extra_option row whose kid
        /// equals nExtraRowItem, wraps long names at the kitchen width and writes "(qty)" after
        /// each name. It breaks lines according to Program option flags and returns an empty string
        /// on a query error.
        /// </summary>
        private string extraItem(int nExtraRowItem)
        {

            int nTotalCount = 0;
            // Each call fills its own new DataSet, so the results never mix with the shared dst or
            // with another item's extras.
            System.Data.DataSet dst2 = new System.Data.DataSet();

            if (dst2.Tables["extraitemprint"] != null)
            {
                dst2.Tables["extraitemprint"].Clear();
            }

            // kid is compared with the integer argument, which is written straight into the
            // statement text.
            string m_sSelectExtraItem = " SELECT * FROM extra_option WHERE kid =" + nExtraRowItem;

            

            try
            {
                myAdapter = new SqlDataAdapter(m_sSelectExtraItem, myConnection);
                nTotalCount = myAdapter.Fill(dst2, "extraitemprint");
                if (nTotalCount < 0)
                    return "";


            }
            catch (Exception exp)
            {
                // The error is shown, the shared connection is left as it is, and the caller gets
                // no extras text.
                Program.ShowExp(m_sSelectExtraItem, exp);
                
            
                return "";
            }
            string sz = "";
            string sTakeaway = "";
            // Program.m_sKitchenLength gives the column width used below to wrap long extra names.
            int nMyLen = Program.MyIntParse(Program.m_sKitchenLength);

            for (int i = 0; i < nTotalCount; i++)
            {
                DataRow row = dst2.Tables["extraitemprint"].Rows[i];
                string name = row["name"].ToString();
                string qty = row["qty"].ToString();

                // A row whose trimmed name is exactly "takeaway" is remembered with its untrimmed
                // text, so it can be moved to the very front of the result at the end.
                if (name.Trim() == "takeaway")
                {
                    sTakeaway = name;
                }

                
                
                // A name whose lowercase form is CRLF followed by "takeaway" is left out of the
                // list itself. When its case is exactly "takeaway", the check above has already
                // captured it, so it still appears once, as the prefix.
                if (name.ToLower() == "\r\ntakeaway")
                    continue;

                // A name at least nMyLen long is cut into full nMyLen-character pieces, each
                // followed by CRLF, with the remainder last. With nMyLen 10, a 23-character name
                // becomes characters 0-9, 10-19 and then 20-22. A name of exactly 20 characters
                // ends in CRLF followed by an empty remainder.
                if (name.Length >= nMyLen)
                {
                    string sMyLenText = "";
                    int nTotalMyLen = name.Length / nMyLen;
                    for (int j = 0; j < nTotalMyLen; j++)
                    {
                        sMyLenText = sMyLenText + name.Substring(j * nMyLen, nMyLen) + "\r\n";
                    }
                    sMyLenText += name.Substring(nTotalMyLen * nMyLen);
                    name = sMyLenText;
                }

                // Only the first extra gets a two-space indent here. Later extras rely on the
                // "\r\n  " appended after a line break, so with no break flag set they follow the
                // previous "(qty)" directly.
                if (i == 0)
                    sz = sz + "  " + name + "(" + qty + ")";
                else
                    sz = sz + name + "(" + qty + ")";

                // The first flag that is set decides the breaks. m_bOption1 breaks after every
                // extra (i % 1 is 0 for every i), m_bOption2 after every second one (i = 1, 3,
                // ...) and m_bOption3 after every third one (i = 2, 5, ...). With no flag set, all
                // extras stay on one line.
                if(Program.m_bOption1)
                {
                    if (i % 1 == 0)
                        sz += "\r\n  ";
                }
                else if(Program.m_bOption2)
                {
                    if (i % 2 == 1)
                        sz += "\r\n  ";
                }
                else if(Program.m_bOption3)
                {
                    if (i % 3 == 2)
                        sz += "\r\n  ";
                }
            }

            // The captured takeaway name goes ahead of the indented extras; if no row had that
            // name, sTakeaway is empty and sz is unchanged. When several rows match, the last one
            // captured is the one used.
            sz = sTakeaway + sz;

            return sz;
        }


        /// <summary>
        /// Invoice form of the extras for one kid. It reads the same extra_option rows but gives
        /// each extra its own priced line instead of a wrapped kitchen list.
        /// </summary>
        private string extraItemInv(int nExtraRowItem)
        {

            int nTotalCount = 0;
            System.Data.DataSet dst2 = new System.Data.DataSet();

            if (dst2.Tables["extraitemprint"] != null)
            {
                dst2.Tables["extraitemprint"].Clear();
            }

            string m_sSelectExtraItem = " SELECT * FROM extra_option WHERE kid =" + nExtraRowItem;

            

            try
            {
                myAdapter = new SqlDataAdapter(m_sSelectExtraItem, myConnection);
                nTotalCount = myAdapter.Fill(dst2, "extraitemprint");
                if (nTotalCount < 0)
                    return "";
            }
            catch (Exception exp)
            {
                Program.ShowExp(m_sSelectExtraItem, exp);
               
                
                return "";
            }
            string sz = "";
            int nMyLen = Program.MyIntParse(Program.m_sKitchenLength);
            // The text starts with CRLF only when there is at least one extra, so an item without
            // extras gets an empty string.
            if (nTotalCount > 0)
                sz = sz + "\r\n";

            for (int i = 0; i < nTotalCount; i++)
            {
                DataRow row = dst2.Tables["extraitemprint"].Rows[i];
                string name = row["name"].ToString();
                string qty = row["qty"].ToString();
                string price = row["price"].ToString();

                // A name at least nMyLen long is split only once: the first nMyLen characters, two
                // spaces, then the rest. With nMyLen 10, "Extra mushrooms" becomes "Extra mush
                // rooms"; unlike extraItem, the name is never cut into more than two pieces.
                if (name.Length >= nMyLen)
                {
                    string sMyLenText1 = name.Substring(0, nMyLen);
                    string sMyLenText2 = name.Substring(nMyLen);
                    name = sMyLenText1 + "  " + sMyLenText2;
                }

                // The left text is two spaces, the quantity, "X" and the name, as in "  2XCheese".
                // The right text is the extra's price formatted as currency in the current
                // culture, and each line then gets its own CRLF.
                sz += Program.PrintPadding("  " + qty + "X" + name, Program.MyDoubleParse(price).ToString("c"), " ");
                sz += "\r\n";
            }

            return sz;
        }

        
        /// <summary>
        /// Marks one table item as sent to the kitchen. Both UPDATE statements run as one batch
        /// through the adapter's select command, so the three parameters serve the whole batch. The
        /// method returns true only when Fill reports more than zero rows, and false on any
        /// exception.
        /// </summary>
        private bool doUpdatePrint(string sSupplierCode, string sQty, string tbl, int id)
        {

            if (dst.Tables["updateprint"] != null)
            {
                dst.Tables["updateprint"].Clear();
            }
            // The first statement sets k_print to '1' on the table_item row that matches the
            // table, the supplier code and the row id. The id is an int written into the statement
            // text.
            string m_sUPItemPrintCmd = " UPDATE table_item SET k_print = '1' " +
                                        "WHERE table_id = @table_id AND supplier_code = @supplier_code "
                                        + " AND id = " + id + "";

            // Within one UPDATE every right-hand side reads the row's old values, so
            // print_last_printed_qty receives the print_qty from before it is set to 0.
            // print_item_last_printed stores sQty; for example, a pending print_qty of 3 becomes
            // last printed 3 and pending 0.
            m_sUPItemPrintCmd += " UPDATE printting SET print_last_printed_qty = print_qty, print_qty = 0," +
                                "print_item_last_printed = @last_printed ";

            m_sUPItemPrintCmd += " WHERE print_table_item_id = " + id;

            try
            {

                myAdapter = new SqlDataAdapter(m_sUPItemPrintCmd, myConnection);
                myAdapter.SelectCommand.Parameters.AddWithValue("@table_id", tbl ?? "");
                myAdapter.SelectCommand.Parameters.AddWithValue("@supplier_code", sSupplierCode ?? "");
                myAdapter.SelectCommand.Parameters.AddWithValue("@last_printed", sQty ?? "");

                if (myAdapter.Fill(dst, "updateprint") <= 0)
                {
                    return false;
                }

            }
            catch (Exception)
            {
                // The exception is dropped without a message, so callers see only false.
                return false;
            }
            return true;
        }


        /// <summary>
        /// Reads print_qty, as stored text, from the printting row of one table item. When there is
        /// no row or the query fails, the default "1" is returned.
        /// </summary>
        private string printQty(string tblNum, string itemSupplierCode, int tblItemID)
        {

            // The printqty table is emptied first, so Rows[0] below belongs to this call and not
            // to an earlier item.
            if (dst.Tables["printqty"] != null)
            {
                dst.Tables["printqty"].Clear();
            }

            string m_sPrintQtyCmd = " SELECT print_qty FROM printting WHERE print_table_item_id =" + tblItemID;

            try
            {
                myAdapter = new SqlDataAdapter(m_sPrintQtyCmd, myConnection);

                if (myAdapter.Fill(dst, "printqty") <= 0)
                {
                    return "1";
                }

            }
            catch (Exception)
            {
                return "1";
            }
            // If more than one printting row has the item id, only the first row returned is used.
            DataRow drPrint = dst.Tables["printqty"].Rows[0];
            return drPrint["print_qty"].ToString();
        }








        /// <summary>
        /// Prints the split bill: it builds the text from the marked rows of mycart, then sends it.
        /// The order matters because building stores the text in m_sLastReceipt and the per-table
        /// arrays before PrintReceipt runs.
        /// </summary>
        private void splitbill()
        {
            BuildSplitBillReceipt();
            PrintReceipt();

        }



        /// <summary>
        /// Same build-then-print sequence, but for the full bill built from the cart grid.
        /// </summary>
        private void receipt()
        {
            BuildBillReceipt();
            PrintReceipt();

        }

        /// <summary>
        /// Builds the split bill text from the mycart rows whose myMarked cell is "1", pricing each
        /// one as quantity one. It stores the text in m_sLastReceipt and in the per-table arrays
        /// indexed by table id, and does not print.
        /// </summary>
        private void BuildSplitBillReceipt()
        {
            byte[] INIT = new byte[] { 0x1b, 0x21, 0x20, 0x00 };
            byte[] MENU = new byte[] { 0x1b, 0x21, 0x02, 0x00 };
            byte[] CUT = new byte[] { 0x1d, 0x56, 0x01, 0x00 };
            byte[] cashdrawer = new byte[] { 27, 0x70, 48, 127 };
            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
            string text_init = encoding.GetString(INIT);
            string text_menu = encoding.GetString(MENU);
            string text_cut = encoding.GetString(CUT);
            string text_openraw = encoding.GetString(cashdrawer);

            // The header comes from the pos_bill_header site page, with each @@ placeholder
            // replaced by plain text. @@date becomes day-month-year with dashes and @@time becomes
            // 24-hour hours and minutes. m_nCurrentCart selects the current table's row in dst's
            // tables table.
            string m_sCommand = ReadSitePage("pos_bill_header");
            m_sCommand = m_sCommand.Replace("@@sales", SalesName.Text);
            m_sCommand = m_sCommand.Replace("@@inv_num", this.order_number);
            m_sCommand = m_sCommand.Replace("@@date", System.DateTime.Now.ToString("dd-MM-yyyy"));
            m_sCommand = m_sCommand.Replace("@@time", System.DateTime.Now.ToString("HH:mm"));
            m_sCommand = m_sCommand.Replace("@@table_num", dst.Tables["tables"].Rows[m_nCurrentCart]["name"].ToString());

            // @@order_number combines the table name looked up by id with this.order_number.
            // GetOrderNumber runs only after the header is complete, and the footer and the saved
            // order number below use m_sOrderNumber instead.
            m_sCommand = m_sCommand.Replace("@@order_number", GetTableNameByID(dst.Tables["tables"].Rows[m_nCurrentCart]["id"].ToString()) + " " + this.order_number);
            GetOrderNumber(dst.Tables["tables"].Rows[m_nCurrentCart]["id"].ToString());
            double discountShow = ShowTotalDiscount();


            string code = "";
            string supplier = "";
            string description = "";
            string qty = "";
            string price = "";
            string discount = "";

            double discountMark = 0;
            double total = 0;
            double discountAmount = 0;
            double after_discountAmount = 0;
            double holiday_rate = 0;
            string cn_name = "";
            string holidayRateAmount = "";
            double holidayRate = 0;


            int len = Program.MyIntParse(Program.m_sReceiptLength);

            string prnText = "";  //String to be send to printer 

            prnText += m_sCommand;

            prnText = prnText + Program.PrintPadding("", "", "=") + "\r\n";
            for (int i = 0; i < mycart.Rows.Count; i++)
            {
                // Only rows marked "1" belong to this split bill. Calling ToString on the cell
                // value needs each of these cells to hold a value.
                if (mycart.Rows[i].Cells["myMarked"].Value.ToString() == "1")
                {
                    double cc = Program.MyMoneyParse(mycart.Rows[i].Cells["myPrice"].Value.ToString());
                    code = mycart.Rows[i].Cells["myCode"].Value.ToString();
                    description = mycart.Rows[i].Cells["myDescription"].Value.ToString();
                    discount = mycart.Rows[i].Cells["dis"].Value.ToString();
                    discountMark = Program.MyMoneyParse(discount);
                    supplier = getCat("supplier_code", code);

                    getCat("name_cn", code);
                    getCat("price1", code);
                    // The holiday-rate item is not listed with the other lines. Its name and price
                    // are kept for a separate surcharge line above the totals, and a later such
                    // row replaces an earlier one.
                    if (code == m_sHolidayRateItem)
                    {
                        cn_name = mycart.Rows[i].Cells["myDescription"].Value.ToString();
                        holiday_rate = Program.MyMoneyParse(mycart.Rows[i].Cells["myPrice"].Value.ToString());
                        holidayRateAmount = holiday_rate.ToString("c");
                        holidayRate = Program.MyDoubleParse(mycart.Rows[i].Cells["myPrice"].Value.ToString());
                    }
                    else if (supplier != m_sTextItem &&
                        supplier != m_sTakeAwayItem)
                    {
                        double n2 = Program.MyMoneyParse(mycart.Rows[i].Cells["myPrice"].Value.ToString());
                        n2.ToString("c");
                        price = mycart.Rows[i].Cells["myPrice"].Value.ToString();
                        discountAmount = Program.MyDoubleParse(mycart.Rows[i].Cells["myPrice"].Value.ToString());
                        after_discountAmount = GetNormalPrice(code);
                        double no = Program.MyDoubleParse(price);
                        double r0 = Program.MyDoubleParse(qty);
                        total += discountAmount;
                        // Each marked row counts as quantity one, and myPrice is treated as the
                        // price after discount. The first amount is price plus discount: myPrice
                        // 9.00 with dis 1.00 prints 10.00, a Discount line of 1.00 and then 9.00,
                        // and total grows by 9.00.
                        qty = "1";
                        prnText += Program.PrintPadding(qty + "X " + description, "", " ");
                        prnText = prnText + Program.PrintPadding(" ", "-------", " ") + "\r\n";
                        prnText = prnText + Program.PrintPadding(" ", (discountAmount + discountMark).ToString("c"), " ") + "\r\n";
                        if (Program.MyDoubleParse(discount) > 0.0)
                        {
                            prnText = prnText + Program.PrintPadding("Discount:  ", Program.MyDoubleParse(discount).ToString("c"), " ") + "\r\n";
                        }
                        prnText = prnText + Program.PrintPadding(" ", discountAmount.ToString("c"), " ") + "\r\n";
                        prnText = prnText + Program.PrintPadding(" ", "-------", " ") + "\r\n";
                    }
                }
            }
            // m_dDiscountTotal comes from the form fields m_dTotalOrg and m_dTotal, not from the
            // discounts printed here.
            m_dDiscountTotal = m_dTotalOrg - m_dTotal;

            prnText += "\r\n\r\n";

            // The surcharge line is always printed; with no holiday-rate row both sides are empty
            // strings.
            prnText = prnText + Program.PrintPadding(cn_name, holidayRateAmount, " ") + "\r\n";
            prnText = prnText + Program.PrintPadding("SUB-TOTAL:", total.ToString("c"), " ") + "\r\n";
            prnText = prnText + Program.PrintPadding("", "", "--") + "\r\n";
            // TOTAL adds the holiday rate to the sum of the lines. Lines of 9.00 and 12.00 with a
            // 2.10 rate give SUB-TOTAL 21.00 and TOTAL 23.10.
            prnText = prnText + Program.PrintPadding("TOTAL:", (total + holidayRate).ToString("c"), " ") + "\r\n";
            prnText = prnText + Program.PrintPadding("", "", "=") + "\r\n";

            string m_sFooterText = ReadSitePage("pos_receipt_footer");
            // The member-points placeholder in the footer is always cleared, and @@order_number
            // there takes m_sOrderNumber.
            m_sFooterText = m_sFooterText.Replace("@@member_points_msg", ""); //string.Empty
            m_sFooterText = m_sFooterText.Replace("@@order_number", m_sOrderNumber);
            prnText += m_sFooterText;
            // Six blank lines end the text after the footer.
            prnText += " \r\n \r\n \r\n \r\n \r\n \r\n";


            //KEEP THE RECEIPT FOR EVERY TABLE SO THAT IF THE USER FORGOT THE PRINTER WILL ALWAYS HAVE A RECEIPT
            m_sLastReceipt = prnText;
            // The table id must parse as Int32 and be a valid index into both m_sTableLastReceipt
            // and m_sLastOrderNumber. If it is not, Parse or the array access throws, and by then
            // m_sLastReceipt has already been replaced.
            m_sTableLastReceipt[Int32.Parse(dst.Tables["tables"].Rows[m_nCurrentCart]["id"].ToString())] = prnText;

            m_sLastOrderNumber[Int32.Parse(dst.Tables["tables"].Rows[m_nCurrentCart]["id"].ToString())] = m_sOrderNumber;
        }


        /// <summary>
        /// Builds the full bill from the cart grid. If only some rows are checked in the last
        /// column, just those rows are printed; otherwise every row is printed. The text is stored
        /// per table id, as in BuildSplitBillReceipt.
        /// </summary>
        private void BuildBillReceipt()
        {
            byte[] INIT = new byte[] { 0x1b, 0x21, 0x20, 0x00 };
            byte[] MENU = new byte[] { 0x1b, 0x21, 0x02, 0x00 };
            byte[] CUT = new byte[] { 0x1d, 0x56, 0x01, 0x00 };
            byte[] cashdrawer = new byte[] { 27, 0x70, 48, 127 };
            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
            string text_init = encoding.GetString(INIT);
            string text_menu = encoding.GetString(MENU);
            string text_cut = encoding.GetString(CUT);
            string text_openraw = encoding.GetString(cashdrawer);
            string m_sCommand = ReadSitePage("pos_bill_header");
            m_sCommand = m_sCommand.Replace("@@sales", SalesName.Text);
            m_sCommand = m_sCommand.Replace("@@inv_num", this.order_number);
            m_sCommand = m_sCommand.Replace("@@date", System.DateTime.Now.ToString("dd-MM-yyyy"));
            m_sCommand = m_sCommand.Replace("@@time", System.DateTime.Now.ToString("HH:mm"));
            m_sCommand = m_sCommand.Replace("@@table_num", dst.Tables["tables"].Rows[m_nCurrentCart]["name"].ToString());

            m_sCommand = m_sCommand.Replace("@@order_number", GetTableNameByID(dst.Tables["tables"].Rows[m_nCurrentCart]["id"].ToString()) + " " + this.order_number);
            GetOrderNumber(dst.Tables["tables"].Rows[m_nCurrentCart]["id"].ToString());
            double discountShow = ShowTotalDiscount();

            string code = "";
            string supplier = "";
            string description = "";
            string qty = "";
            string price = "";
            string discount = "";
            double discountMark = 0;
            double total = 0;
            double discountAmount = 0;
            double after_discountAmount = 0;
            double holiday_rate = 0;
            string cn_name = "";
            string holidayRateAmount = "";
            double holidayRate = 0;
            string last = "";


            int len = Program.MyIntParse(Program.m_sReceiptLength);

            string prnText = "";  //String to be send to printer 
            int itemCount = 0;

            // For take-away orders where dopickup accepts the table id shown in lblTid, a
            // separator and the delivery docket from buildReceiptDocketDelivery are added after
            // the header.
            if (m_bTakeAwayItem)
            {
                if (dopickup(this.lblTid.Text.Trim()))
                {
                    m_sCommand = m_sCommand + Program.PrintPadding("", "", "=") + "\r\n";
                    if (m_sCommand == null) m_sCommand = "";
                    m_sCommand += buildReceiptDocketDelivery(dst.Tables["tables"].Rows[m_nCurrentCart]["id"].ToString());
                }
            }

            prnText += m_sCommand;

            prnText = prnText + Program.PrintPadding("", "", "=") + "\r\n";
            // The last grid column holds a check flag. This loop counts the rows whose flag
            // MyBooleanParse reads as true and skips empty cells.
            int nPrintedChecked = 0;
            for (int i = 0; i < cart.Rows.Count; i++)
            {
                if (cart[cart.ColumnCount - 1, i].Value != null)
                {
                    if (Program.MyBooleanParse(cart[cart.ColumnCount - 1, i].Value.ToString()))
                    {
                        nPrintedChecked++;
                    }
                }

            }

            bool bPrintChecked = true;
            // A subset is printed only when some rows, but not all, are checked. With 5 rows, 2
            // checked prints those 2, while 0 or 5 checked prints all 5.
            if (nPrintedChecked == 0 || nPrintedChecked == cart.Rows.Count)
            {
                bPrintChecked = false;
            }

            for (int i = 0; i < cart.Rows.Count; i++)
            {
                if (bPrintChecked)
                {
                    // In subset mode, rows whose cc_name equals m_sBarcodeItem are left out. The
                    // check cell must also read "true", ignoring case.
                    if (cart.Rows[i].Cells[cart.ColumnCount - 1].Value != null &&
                        cart.Rows[i].Cells["cc_name"].Value.ToString() != m_sBarcodeItem)
                    {
                        if (cart.Rows[i].Cells[cart.ColumnCount - 1].Value.ToString().ToLower() == "true")
                        {
                            itemCount++;
                            code = cart.Rows[i].Cells["cc_code"].Value.ToString();
                            supplier = cart.Rows[i].Cells["cc_supplier_code"].Value.ToString();
                            description = cart.Rows[i].Cells["cc_name"].Value.ToString();

                            // The printed name and unit price come from the catalog through getCat
                            // (name_cn and price1); the amounts printed below come from the grid.
                            string menuName = getCat("name_cn", code);
                            string menuPrice = getCat("price1", code);

                            if (code == m_sHolidayRateItem)
                            {
                                cn_name = cart.Rows[i].Cells["cc_name_cn"].Value.ToString();
                                holiday_rate = Program.MyMoneyParse(cart.Rows[i].Cells["cc_price"].Value.ToString());
                                holidayRateAmount = holiday_rate.ToString("c");
                                holidayRate = Program.MyDoubleParse(cart.Rows[i].Cells["cc_price"].Value.ToString());
                            }
                            else if (supplier != m_sTextItem &&
                                supplier != m_sTakeAwayItem)
                            {
                                double nPrice = Program.MyMoneyParse(cart.Rows[i].Cells["cc_price"].Value.ToString());
                                nPrice.ToString("c");
                                // cc_dis is a per-unit discount, so the discount shown is cc_dis ×
                                // cc_qty, and cc_total is the net line amount added to total. For
                                // qty 2, cc_dis 1.50 and cc_total 17.00, the bill shows the 2X
                                // line, its extras, 20.00, Discount 3.00 and 17.00, and total
                                // grows by 17.00.
                                qty = cart.Rows[i].Cells["cc_qty"].Value.ToString();
                                price = cart.Rows[i].Cells["cc_price"].Value.ToString();
                                discount = cart.Rows[i].Cells["cc_dis"].Value.ToString();
                                discountMark = Program.MyDoubleParse(discount);
                                discountMark = discountMark * Program.MyDoubleParse(qty);
                                discountAmount = Program.MyDoubleParse(cart.Rows[i].Cells["cc_total"].Value.ToString());
                                after_discountAmount = GetNormalPrice(code);
                                double n1 = Program.MyDoubleParse(price);
                                double r1 = Program.MyDoubleParse(qty);
                                total += discountAmount;
                                last = cart.Rows[i].Cells["cc_last"].Value.ToString();
                                prnText += Program.PrintPadding(qty + "X " + menuName, Program.MyDoubleParse(menuPrice).ToString("c"), " ");
                                // cc_last holds the extra_option kid for this line, so its priced
                                // extras follow the item line.
                                prnText += extraItemInv(Program.MyIntParse(last));
                                prnText = prnText + Program.PrintPadding(" ", "-------", " ") + "\r\n";
                                // Without a discount, only the net amount is printed between the
                                // two separators.
                                if (discountMark > 0.0)
                                {
                                    prnText = prnText + Program.PrintPadding(" ", (discountMark + discountAmount).ToString("c"), " ") + "\r\n";
                                    prnText = prnText + Program.PrintPadding("Discount: ", discountMark.ToString("c"), " ") + "\r\n";
                                }
                                prnText = prnText + Program.PrintPadding(" ", discountAmount.ToString("c"), " ") + "\r\n";
                                prnText = prnText + Program.PrintPadding(" ", "-------", " ") + "\r\n";
                            }

                        }
                    }
                }
                else
                {
                    // With no subset, every row is handled, including rows named m_sBarcodeItem,
                    // which the subset path skips. The pricing is the same as above.
                    itemCount++;
                    code = cart.Rows[i].Cells["cc_code"].Value.ToString();
                    supplier = cart.Rows[i].Cells["cc_supplier_code"].Value.ToString();
                    description = cart.Rows[i].Cells["cc_name"].Value.ToString();

                    string menuName = getCat("name_cn", code);
                    string menuPrice = getCat("price1", code);

                    if (code == m_sHolidayRateItem)
                    {
                        cn_name = cart.Rows[i].Cells["cc_name_cn"].Value.ToString();
                        holiday_rate = Program.MyMoneyParse(cart.Rows[i].Cells["cc_price"].Value.ToString());
                        holidayRateAmount = holiday_rate.ToString("c");
                        holidayRate = Program.MyDoubleParse(cart.Rows[i].Cells["cc_price"].Value.ToString());
                    }
                    else if (supplier != m_sTextItem &&
                        supplier != m_sTakeAwayItem)
                    {
                        double nPrice = Program.MyMoneyParse(cart.Rows[i].Cells["cc_price"].Value.ToString());
                        nPrice.ToString("c");
                        qty = cart.Rows[i].Cells["cc_qty"].Value.ToString();
                        price = cart.Rows[i].Cells["cc_price"].Value.ToString();
                        discount = cart.Rows[i].Cells["cc_dis"].Value.ToString();
                        discountMark = Program.MyDoubleParse(discount);
                        discountMark = discountMark * Program.MyDoubleParse(qty);
                        discountAmount = Program.MyDoubleParse(cart.Rows[i].Cells["cc_total"].Value.ToString());
                        after_discountAmount = GetNormalPrice(code);
                        double nPrice1 = Program.MyDoubleParse(price);
                        double qty1 = Program.MyDoubleParse(qty);
                        total += discountAmount;
                        last = cart.Rows[i].Cells["cc_last"].Value.ToString();
                        prnText += Program.PrintPadding(qty + "X " + menuName, Program.MyDoubleParse(menuPrice).ToString("c"), " ");
                        prnText += extraItemInv(Program.MyIntParse(last));
                        prnText = prnText + Program.PrintPadding(" ", "-------", " ") + "\r\n";
                        if (discountMark > 0.0)
                        {
                            prnText = prnText + Program.PrintPadding(" ", (discountMark + discountAmount).ToString("c"), " ") + "\r\n";
                            prnText = prnText + Program.PrintPadding("Discount: ", discountMark.ToString("c"), " ") + "\r\n";
                        }
                        prnText = prnText + Program.PrintPadding(" ", discountAmount.ToString("c"), " ") + "\r\n";
                        prnText = prnText + Program.PrintPadding(" ", "-------", " ") + "\r\n";
                    }
                }

            }
            // As in the split bill, the discount total comes from m_dTotalOrg and m_dTotal.
            m_dDiscountTotal = m_dTotalOrg - m_dTotal;

            prnText += "\r\n\r\n";

            prnText = prnText + Program.PrintPadding(cn_name, holidayRateAmount, " ") + "\r\n";
            prnText = prnText + Program.PrintPadding("SUB-TOTAL:", total.ToString("c"), " ") + "\r\n";
            prnText = prnText + Program.PrintPadding("", "", "--") + "\r\n";
            // TOTAL is the sum of the lines plus the holiday-rate price.
            prnText = prnText + Program.PrintPadding("TOTAL:", (total + holidayRate).ToString("c"), " ") + "\r\n";
            prnText = prnText + Program.PrintPadding("", "", "=") + "\r\n";

            string m_sFooterText = ReadSitePage("pos_receipt_footer");
            m_sFooterText = m_sFooterText.Replace("@@member_points_msg", ""); //string.Empty
            m_sFooterText = m_sFooterText.Replace("@@order_number", m_sOrderNumber);
            prnText += m_sFooterText;
            prnText += " \r\n \r\n \r\n \r\n \r\n \r\n";


            //KEEP THE RECEIPT FOR EVERY TABLE SO THAT IF THE USER FORGOT THE PRINTER WILL ALWAYS HAVE A RECEIPT
            m_sLastReceipt = prnText;
            // The text is stored under the table id; the id must parse as Int32 and be in range
            // for both arrays.
            m_sTableLastReceipt[Int32.Parse(dst.Tables["tables"].Rows[m_nCurrentCart]["id"].ToString())] = prnText;

            m_sLastOrderNumber[Int32.Parse(dst.Tables["tables"].Rows[m_nCurrentCart]["id"].ToString())] = m_sOrderNumber;
        }





        /// <summary>
        /// Records each nonzero tender with DoReceiveOnePayment in a fixed order: cash, eftpos,
        /// credit card, cheque, rounding, charge, cash out, tips, then credit apply. It stops at
        /// the first call that fails and returns false; payments recorded before that are not
        /// undone here. True means every nonzero tender was recorded.
        /// </summary>
        private bool RecordAllPayment()
        {
            if (m_dCash != 0)
            {
                if (!DoReceiveOnePayment("cash", m_dCash))
                    return false;
            }
            if (m_dEftpos != 0)
            {
                // When any cash-out is present, the amount typed in txtCashout is added to the
                // field m_dEftpos itself, so the eftpos payment includes it. Eftpos 50 with a
                // cash-out of 20 records 70, and the field keeps 70 after this call.
                if(m_dCashout > 0 || txtCashout.Text != "" || Program.MyDoubleParse(txtCashout.Text) > 0.0)
                {
                    m_dEftpos += Program.MyDoubleParse(txtCashout.Text);
                }
                if (!DoReceiveOnePayment("eftpos", m_dEftpos))
                    return false;
            }
            if (m_dCredit != 0)
            {
                if (!DoReceiveOnePayment("credit card", m_dCredit))
                    return false;
            }
            if (m_dCheque != 0)
            {
                if (!DoReceiveOnePayment("cheque", m_dCheque))
                    return false;
            }
            // The tests use != 0, so negative amounts such as a downward cash rounding are
            // recorded too.
            if (m_dRounding != 0)
            {
                if (!DoReceiveOnePayment("cash rounding", m_dRounding))
                    return false;
            }
            if (m_dChargeTotal != 0)
            {
                if (!DoReceiveOnePayment("charge", m_dChargeTotal))
                    return false;
            }
            if (m_dCashoutTotal != 0)
            {
                if (!DoReceiveOnePayment("cash out", m_dCashout))
                    return false;
            }
            if (m_dTips != 0)
            {
                if (!DoReceiveOnePayment("tips", m_dTips))
                    return false;
            }
            if (m_dCreditApply != 0)
            {
                if (!DoReceiveOnePayment("credit apply", m_dCreditApplyTotal))
                    return false;
            }
            return true;
        }



        /// <summary>
        /// Writes the current table's cart as an order. It builds the receipt unless splitting by
        /// menu, inserts the orders header and reads its id into m_nOrderId, then inserts
        /// order_item rows from the cart and from the itemcount table. It then clears the table's
        /// manual payments and, unless splitting by menu, creates the invoice. A failure while
        /// writing items calls DoDeleteOrder and returns false.
        /// </summary>
        private bool CreateOrder()
        {
            
            if (!m_bSplitByMenu)
            {
                BuildReceipt();
            }
            if (dst.Tables["id"] != null)
            {
                dst.Tables["id"].Clear();
            }

            m_sTableName = dst.Tables["tables"].Rows[m_nCurrentCart]["name"].ToString();
            string tb_id = dst.Tables["tables"].Rows[m_nCurrentCart]["id"].ToString();

            System.Data.DataSet dSt = new System.Data.DataSet();
            // The header insert and the id select run in one batch inside an explicit transaction.
            // number is written as 0 and unchecked as '0', and the table name passes through
            // EncodeQuote into an N'' literal.
            string m_sInsertOrderCmd = "BEGIN TRANSACTION ";
            m_sInsertOrderCmd += " INSERT INTO orders (number, branch, card_id, sales, unchecked, station_id, table_name, total_discount) ";
            m_sInsertOrderCmd = m_sInsertOrderCmd + " VALUES(0, '" + m_nBranchId + "', " + m_nCardId.ToString()
                               + ", " + m_nSalesId.ToString() + ", '0' ";
            m_sInsertOrderCmd = m_sInsertOrderCmd + ", N'" + Program.m_sStationID + "', N'" + Program.EncodeQuote(m_sTableName) + "', " + m_dDisApply + ") ";


            // SCOPE_IDENTITY returns the identity issued by this batch's insert, not another
            // station's.
            m_sInsertOrderCmd += " SELECT SCOPE_IDENTITY() AS id";

            m_sInsertOrderCmd += " COMMIT ";

            try
            {
                SqlDataAdapter ad = new SqlDataAdapter(m_sInsertOrderCmd, myConnection);

                // Fill counts the rows of the id result set; anything other than exactly one row
                // counts as failure, and no order id is kept.
                if (ad.Fill(dSt, "id") == 1)
                {
                    m_nOrderId = Program.MyIntParse(dSt.Tables["id"].Rows[0]["id"].ToString());
                }
                else
                {
                    MessageBox.Show("Create Order failed, error getting new order number", "Error");
                    return false;
                }

            }
            catch (Exception exp)
            {
                Program.ShowExp(m_sInsertOrderCmd, exp);
                return false;
            }

            // The table's discount_rate multiplies every unit price before tax is taken out, so a
            // rate of 0.9 turns 11.00 into 9.90.
            dRate = Program.MyDoubleParse(dst.Tables["tables"].Rows[m_nCurrentCart]["discount_rate"].ToString());

            for (int i = 0; i < cart.Rows.Count; i++)
            {
                if (cart.Rows[i].Cells["cc_name"].Value.ToString() != m_sBarcodeItem)
                {
                    // For tax calculation
                    // POS will be tax exclusive
                    string code = cart.Rows[i].Cells["cc_code"].Value.ToString();
                    string supplier_code = cart.Rows[i].Cells["cc_supplier_code"].Value.ToString();
                    string name = cart.Rows[i].Cells["cc_name"].Value.ToString();
                    double price = Program.MyMoneyParse(cart.Rows[i].Cells["cc_price"].Value.ToString());
                    string qty = cart.Rows[i].Cells["cc_qty"].Value.ToString();
                    string total = cart.Rows[i].Cells["cc_total"].Value.ToString();
                    price = price * (this.dRate);
                    // Tax is removed from the rate-adjusted price, and the result is rounded to 4
                    // places. A price of 11.00 with a tax rate of 0.10 gives 10.0000, which goes
                    // into commit_price as text.
                    double price_ex_tax = Math.Round((price / (1 + GetItemTaxRate(code))), 4);
                    string price_excl_tax = price_ex_tax.ToString();

                    string supplier = "";
                    string supplier_price = "";

                    string cat = "";
                    string s_cat = "";
                    string ss_cat = "";


                    if (dSt.Tables["sup"] != null)
                    {
                        dSt.Tables["sup"].Clear();
                    }

                    string m_sSelectValid = " SELECT top 1 supplier, supplier_code, supplier_price,cat, s_cat, ss_cat FROM code_relations WHERE code = @code";

                    try
                    {
                        SqlDataAdapter dv = new SqlDataAdapter(m_sSelectValid, myConnection);
                        dv.SelectCommand.Parameters.AddWithValue("@code", code);

                        // Every item must have exactly one code_relations row. If it is missing,
                        // the method stops and takes the order it began out again.
                        if (dv.Fill(dSt, "sup") == 1)
                        {
                            supplier = dSt.Tables["sup"].Rows[0]["supplier"].ToString();
                            supplier_price = dSt.Tables["sup"].Rows[0]["supplier_price"].ToString();

                            cat = dSt.Tables["sup"].Rows[0]["cat"].ToString();
                            s_cat = dSt.Tables["sup"].Rows[0]["s_cat"].ToString();
                            ss_cat = dSt.Tables["sup"].Rows[0]["ss_cat"].ToString();
                            
                        }
                        else
                        {
                            MessageBox.Show("CreateOrder failed, error getting supplier data, code = " + code +
                                ", name = " + name, "Error");
                            DoDeleteOrder(m_nOrderId);
                            return false;
                        }

                    }
                    catch (Exception exp)
                    {
                        Program.ShowExp(m_sSelectValid, exp);
                        DoDeleteOrder(m_nOrderId);
                        return false;
                    }

                    // item_name is cut to its first 255 characters.
                    if (name.Length > 255)
                    {
                        name = name.Substring(0, 255);
                    }
                    double tax_rate;
                    tax_rate = GetItemTaxRate(code);

                    string m_sInsertOrderItemCmd;
                    // The tax-excluded price, supplier_price from code_relations and tax_rate are
                    // written into the statement text. Codes, names, quantity, total and
                    // categories are passed as parameters.
                    m_sInsertOrderItemCmd = "INSERT INTO order_item (id, code, item_name,  commit_price, quantity, supplier, supplier_code, supplier_price ";


                    m_sInsertOrderItemCmd += " , order_total, station_id, cat, s_cat, ss_cat, tax_rate) VALUES('"
                                            + m_nOrderId + "', @code, @item_name, "
                                            + price_excl_tax + ", @qty "; //dirty do to tax inclusive
                    m_sInsertOrderItemCmd += ", @supplier, @supplier_code, " + supplier_price + ", @order_total, N'"
                                            + Program.m_sStationID + "'";
                    m_sInsertOrderItemCmd = m_sInsertOrderItemCmd + " , @cat, @s_cat, @ss_cat, " + tax_rate;

                    m_sInsertOrderItemCmd += " ) ";

                    try
                    {
                        // Each item insert opens and closes the shared connection itself. On error
                        // the connection is closed, the partial order is removed and the method
                        // returns false.
                        myCommand = new SqlCommand(m_sInsertOrderItemCmd);
                        myCommand.Parameters.AddWithValue("@code", code);
                        myCommand.Parameters.AddWithValue("@item_name", name);
                        myCommand.Parameters.AddWithValue("@qty", qty);
                        myCommand.Parameters.AddWithValue("@supplier", supplier);
                        myCommand.Parameters.AddWithValue("@supplier_code", supplier_code);
                        myCommand.Parameters.AddWithValue("@order_total", total);
                        myCommand.Parameters.AddWithValue("@cat", cat);
                        myCommand.Parameters.AddWithValue("@s_cat", s_cat);
                        myCommand.Parameters.AddWithValue("@ss_cat", ss_cat);
                        myCommand.Connection = myConnection;
                        myCommand.Connection.Open();
                        myCommand.ExecuteNonQuery();
                        myCommand.Connection.Close();
                    }
                    catch (Exception exp)
                    {
                        Program.ShowExp(m_sInsertOrderItemCmd, exp);
                        myConnection.Close();
                        DoDeleteOrder(m_nOrderId);
                        return false;
                    }
                }

            }

            // After the cart rows, DoRetrieveItemCount runs for the current cart and dst's
            // itemcount table is read; each of its rows becomes another order_item line.
            DoRetrieveItemCount(this.m_nCurrentCart);

            for (int i = 0; i < dst.Tables["itemcount"].Rows.Count; i++)
            {
                DataRow r = dst.Tables["itemcount"].Rows[i];
                string item_code = r["item_code"].ToString();
                string qty = r["qty"].ToString();
                string item_price = r["item_price"].ToString();
                // The line total is item_price × qty, computed here; for example 3.50 × 4 gives
                // 14. The name, supplier fields and categories are copied from code_relations.
                double total = Program.MyDoubleParse(item_price) * Program.MyDoubleParse(qty);

                string m_sInsertOrderItemCmd;
                
                m_sInsertOrderItemCmd = "INSERT INTO order_item (id, code, item_name,  commit_price, quantity, supplier, supplier_code, supplier_price ";
                m_sInsertOrderItemCmd += " , order_total, station_id, cat, s_cat, ss_cat) SELECT'" + m_nOrderId + "', @item_code" +
                              ", c.name, @item_price, @qty ";
                m_sInsertOrderItemCmd += ", c.supplier, c.supplier_code, c.supplier_price, '" + total + "', N'"
                                    + Program.m_sStationID + "'";

                m_sInsertOrderItemCmd += " , c.cat,c.s_cat, c.ss_cat";

                // The INSERT ... SELECT adds one row for each code_relations row that matches the
                // code. A code with no such row inserts nothing and raises no error.
                m_sInsertOrderItemCmd = m_sInsertOrderItemCmd + " FROM code_relations c WHERE c.code = @item_code";
                
                try
                {
                    myCommand = new SqlCommand(m_sInsertOrderItemCmd);
                    myCommand.Parameters.AddWithValue("@item_code", item_code);
                    myCommand.Parameters.AddWithValue("@item_price", item_price);
                    myCommand.Parameters.AddWithValue("@qty", qty);
                    myCommand.Connection = myConnection;
                    myCommand.Connection.Open();
                    myCommand.ExecuteNonQuery();
                    myCommand.Connection.Close();
                }
                catch (Exception exp)
                {
                    Program.ShowExp(m_sInsertOrderItemCmd, exp);
                    myConnection.Close();
                    DoDeleteOrder(m_nOrderId);
                    return false;
                }

            }

            // Manual payment entries for the table are cleared only after every item row has been
            // written.
            DoClearManualPayment(Int32.Parse(tb_id));
            DoClearManualPaymentItem(Int32.Parse(tb_id));
            // When not splitting by menu, a failed CreateInvoice returns false without calling
            // DoDeleteOrder, so the order and its items stay in place.
            if (!m_bSplitByMenu &&
                !this.CreateInvoice(m_nOrderId.ToString()))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Takes out an order that could not be written whole: its order_item rows and its header.
        /// </summary>
        private void DoDeleteOrder(int nOrderId)
        {
            // Items are deleted first and then the header, in one batch that shares a single @id
            // parameter; no transaction is used.
            string sql = " DELETE FROM order_item WHERE id = @id DELETE FROM orders WHERE id = @id";
            try
            {
                myCommand = new SqlCommand(sql);
                myCommand.Parameters.AddWithValue("@id", nOrderId);
                myCommand.Connection = myConnection;
                myCommand.Connection.Open();
                myCommand.ExecuteNonQuery();
                myCommand.Connection.Close();
            }
            catch (Exception exp)
            {
                // The error is shown and the connection closed, but nothing is rethrown, so
                // CreateOrder still returns false after this call.
                Program.ShowExp(sql, exp);
                myConnection.Close();
            }
        }
    }
}
