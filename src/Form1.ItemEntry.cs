/*
 * Handles item entry and cart editing on a point-of-sale form: menu buttons and pictures look up
 * an item and its branch price, write or merge a table_item row with its printting row, optionally
 * mirror it into kitchen_item, and refresh the on-screen cart. The methods share the form's dst
 * DataSet, myConnection, myAdapter and myCommand fields, so each query first clears the named dst
 * table it fills, and a later call replaces the adapter or command an earlier one used. Cart
 * changes are copied by row index into the m_fmad and m_fmads grids, then CalcCartTotal and
 * UpdateDtCart run. Promotion, package and refund helpers read the same cart cells (cc_code,
 * cc_qty, cc_price, cc_total).
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.ComponentModel;

namespace RALVOLIX
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns the value column of the first settings row whose name matches, or an empty
        /// string when the name or Program.m_sCompanyName is blank, when no row matches, or when
        /// the query throws (after Program.ShowExp reports it).
        /// </summary>
        private string GetSiteSettings(string sSettingName)
        {
            // The "rsp" table is emptied before Fill so that row 0 below comes from this query and
            // not from an earlier call's leftover rows.
            if (dst.Tables["rsp"] != null)
            {
                dst.Tables["rsp"].Clear();
            }

            if (sSettingName.Trim() == "")
            {
                return "";
            }
            if (Program.m_sCompanyName.Trim() == "")
            {
                return "";
            }

            // Replaces the shared myConnection, so every later query on this form uses the catalog
            // built here from the company name, data source and security string.
            myConnection = new System.Data.SqlClient.SqlConnection("Initial Catalog=" + Program.m_sCompanyName + Program.m_sDataSource + Program.m_sSecurityString);

            string sql = " SELECT value FROM settings WHERE name = @name ";
            try
            {
                myAdapter = new System.Data.SqlClient.SqlDataAdapter(sql, myConnection);
                myAdapter.SelectCommand.Parameters.AddWithValue("@name", sSettingName);
                myAdapter.Fill(dst, "rsp");
            }
            catch (Exception e1)
            {
                Program.ShowExp(sql, e1);
                return "";
            }

            // An unknown setting name yields zero rows and therefore an empty string, the same
            // result as the blank-input and error cases.
            if (dst.Tables["rsp"].Rows.Count > 0)
            {
                DataRow roww = dst.Tables["rsp"].Rows[0];
                return roww["value"].ToString();
            }
            else
            {
                return "";
            }

        }

        private void printReciptD_Click(object sender, System.EventArgs e)
        {
            PrintReceipt();
        }

        /// <summary>
        /// Splits input of the form price, delimiter, barcode. With "12.50*ABC" and "*", the
        /// delimiter is at index 5, the price text is "12.50", sNewBarcode becomes "ABC", and the
        /// parsed price is returned.
        /// </summary>
        private double GetBarcodeWithPrice(string sInputValue, string sDelimiter, ref string sNewBarcode)
        {
            double dPrice = 0;

            int nPosition = sInputValue.IndexOf(sDelimiter);
            // A result below 1 covers both a missing delimiter (-1) and a delimiter in the first
            // position (0); in both cases 0 is returned and sNewBarcode is left as the caller
            // passed it.
            if (nPosition < 1)
            {
                return 0;
            }

            string sTempPrice = sInputValue.Substring(0, nPosition);

            //check if sTempPrice is a number
            string sInt = sTempPrice.Trim();
            double result;
            // The numeric check uses the trimmed text, while the untrimmed text goes to
            // Program.MyDoubleParse. When the prefix is not a number the price stays 0, but the
            // barcode after the delimiter is still returned through sNewBarcode.
            bool bIsNumber = double.TryParse(sInt, out result);
            if (bIsNumber)
            {
                dPrice = Program.MyDoubleParse(sTempPrice);
            }
            sNewBarcode = sInputValue.Substring(nPosition + 1);
            return dPrice;
        }

        /// <summary>
        /// Reports true when Program.MyIntParse accepts the input without throwing and false when
        /// it throws; the parsed value itself is discarded.
        /// </summary>
        private bool TSIsNumberic(string inputValue)
        {
            try
            {
                Program.MyIntParse(inputValue);

            }
            catch (Exception ex)
            {
                return false;
            }
            return true;
 

        }

        private void brefund_Click(object sender, System.EventArgs e)
        {
            DoRefund();
        }
		
        /// <summary>
        /// Turns every cart line into a refund line by negating its quantity and recomputing its
        /// total. Running it twice flips the quantities back to their original sign.
        /// </summary>
        private void DoRefund()
        {
            

            for (int i = 0; i < cart.Rows.Count; i++)
            {
                String sqty = cart.Rows[i].Cells["cc_qty"].Value.ToString();
                double dqty = Program.MyDoubleParse(sqty);
                dqty = 0 - dqty;
                double dPrice = Program.MyDoubleParse(cart.Rows[i].Cells["cc_price"].Value.ToString());
                // Example: price 3.50 and quantity 2 become quantity -2 and total -7.00, rounded
                // to two decimals.
                double value = Math.Round(dPrice * dqty, 2);
                cart.Rows[i].Cells["cc_qty"].Value = dqty;
                cart.Rows[i].Cells["cc_total"].Value = value;
                // The two mirrored grids are indexed with the same i as cart, so they must hold at
                // least as many rows as cart or this indexing throws.
                m_fmad.cart.Rows[i].Cells["cc_qty"].Value = sqty;
                m_fmad.cart.Rows[i].Cells["cc_total"].Value = value;
                m_fmads.cart.Rows[i].Cells["cc_qty"].Value = sqty;
                m_fmads.cart.Rows[i].Cells["cc_total"].Value = value;
            }
            // Totals are recalculated from the edited cells first, then the current cart is stored
            // with UpdateDtCart.
            CalcCartTotal();
            UpdateDtCart(m_nCurrentCart);
        }

        /// <summary>
        /// Marks every line as waste by zeroing its price and total while keeping its quantity;
        /// only the main cart grid is changed before the totals are recalculated and stored.
        /// </summary>
        private void RecordWaste()
        {

            for (int i = 0; i < cart.Rows.Count; i++)
            {
                cart.Rows[i].Cells["cc_price"].Value = 0;
                cart.Rows[i].Cells["cc_total"].Value = 0;
            }
            CalcCartTotal();
            UpdateDtCart(m_nCurrentCart);
        }

        /// <summary>
        /// Returns true when the cart's free units of sRcode differ from the number its promotion
        /// entitles. It fetches one promotion_list row whose required item code is sRcode, totals
        /// the qualifying paid quantity in the cart, and compares the entitled free count with the
        /// free units already present.
        /// </summary>
        private bool CheckExistingPromotItem(string sRcode)
        {

            if (dst.Tables["prom_list"] != null)
            {
                dst.Tables["prom_list"].Clear();
            }

            bool isQualifiedPromo = false;

            string sql = " SELECT top 1 promo_type, free_item_required_qty,free_item_reward_qty, free_qty_required_qty FROM promotion_list WHERE free_item_required_item_code = @code";
            try
            {
                myAdapter = new System.Data.SqlClient.SqlDataAdapter(sql, myConnection);
                myAdapter.SelectCommand.Parameters.AddWithValue("@code", sRcode);
                // No promotion for this code means nothing to balance, so false is returned.
                if (myAdapter.Fill(dst, "prom_list") <= 0)
                {
                    return isQualifiedPromo;
                }
            }
            catch (Exception e1)
            {
                Program.ShowExp(sql, e1);
                return false;
            }

            DataRow row = dst.Tables["prom_list"].Rows[0];

            // The units needed per reward come from free_qty_required_qty, except for promo_type
            // "5", which uses free_item_required_qty instead.
            double dEachQty = Program.MyDoubleParse(row["free_qty_required_qty"].ToString());
            string iType = row["promo_type"].ToString();


            if (iType == "5")
            {
                dEachQty = Program.MyDoubleParse(row["free_item_required_qty"].ToString());
            }
            string sGetFree = row["free_item_reward_qty"].ToString();

            double dQty = 0;
            double dRcodeQty = 0;
            double dFreeQtyGiven = 0;
            for (int i = 0; i < cart.Rows.Count; i++)
            {
                string ssFoc = cart.Rows[i].Cells["cc_is_promotion"].Value.ToString();
                string sCurrentQty = cart.Rows[i].Cells["cc_qty"].Value.ToString();
                string cCode = cart.Rows[i].Cells["cc_code"].Value.ToString();
                string cPrice = cart.Rows[i].Cells["cc_price"].Value.ToString();


                // dQty grows only when the promotion type is "5" and the line is flagged "5" with
                // a price other than "0.00". For any other type dQty stays 0, so the entitled
                // count below is 0. Prices are compared as text, so a free line must read exactly
                // "0.00".
                if (ssFoc == iType && ssFoc == "5" && cPrice != "0.00") //When promotional item select 1 free 1
                {
                    dQty += Program.MyDoubleParse(sCurrentQty);
                }
                if (sRcode == cCode)
                {
                    // For the reward code itself, free lines add to dFreeQtyGiven (the count of free
                    // units given so far) and paid lines add to dRcodeQty.
                    if (cPrice == "0.00")
                        dFreeQtyGiven += Program.MyDoubleParse(sCurrentQty);
                    else
                        dRcodeQty += Program.MyDoubleParse(sCurrentQty);
                }
            }

            // Example: type "5" needing 2 units, reward 1, and 4 paid qualifying units gives 4 / 2
            // * 1 = 2 free units.
            double dFreeNo = dQty / dEachQty * Program.MyDoubleParse(sGetFree);

            int iFreeNo = Program.MyIntParse(dFreeNo.ToString());

            double dTemp = iFreeNo - dFreeQtyGiven;
            // Any mismatch returns true, whether too few or too many free units are in the cart.
            // With 2 entitled and 1 given, the result is true.
            if (dFreeQtyGiven != iFreeNo)
            {
                return true;
            }
            return false;
        }

        private void SetCurrentQTY()
        {
        }

        /// <summary>
        /// Despite its name, returns the cart's value at normal prices: the sum of
        /// GetNormalPrice(code) times quantity over every line. For example, normal price 5 and
        /// quantity 2 add 10.
        /// </summary>
        private double ShowTotalDiscount()
        {
            string strQty = "";
            double totalDiscount = 0;
            for (int i = 0; i < cart.Rows.Count; i++)
            {
                string rCode = cart.Rows[i].Cells["cc_code"].Value.ToString();
                string rPrice = cart.Rows[i].Cells["cc_price"].Value.ToString();
                double dNormalPrice = GetNormalPrice(rCode);
                // A normal price of 0 is treated as unknown, and the line's own cart price is used
                // instead.
                if (dNormalPrice == 0)
                {
                    dNormalPrice = Program.MyDoubleParse(rPrice);
                }

                strQty = cart.Rows[i].Cells["cc_qty"].Value.ToString();

                double dValue = dNormalPrice * Program.MyDoubleParse(strQty);

                totalDiscount = totalDiscount + dValue;
            }

            return totalDiscount;

        }

        /// <summary>
        /// Decides whether a scanned barcode is a multi-unit package whose item_qty equals sQty. An
        /// empty barcode counts as true. A barcode with no row, or a failed query, counts as false.
        /// </summary>
        private bool AddPackage(string barcode, double sQty)
        {
            if (dst.Tables["package"] != null)
            {
                dst.Tables["package"].Clear();
            }

            if (barcode == "")
            {
                return true;
            }

            string sql = " SELECT  package_price, item_qty FROM barcode WHERE barcode = @barcode";
            try
            {
                myAdapter = new System.Data.SqlClient.SqlDataAdapter(sql, myConnection);
                myAdapter.SelectCommand.Parameters.AddWithValue("@barcode", barcode);
                if (myAdapter.Fill(dst, "package") == 0)
                {
                    return false;
                }
            }
            catch (Exception e1)
            {
                Program.ShowExp(sql, e1);
                return false;
            }

            DataRow row = dst.Tables["package"].Rows[0];
            string tQty = row["item_qty"].ToString();

            // The comparison is textual. For example, item_qty "6" and sQty 6 match because
            // 6.ToString() is "6", and both values exceed 1, so the result is true. A single-unit
            // package (1) is never accepted.
            if (tQty == sQty.ToString() && Program.MyDoubleParse(tQty) > 1 && sQty > 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Switches the screen to a table. Button status is set from the current cart index before
        /// RestoreHoldOrder loads the chosen table's held order.
        /// </summary>
        private void HandleTableClick(int nTableIndex)
        {
            SetButtonStatus(m_nCurrentCart);

            textReservation.BorderStyle = System.Windows.Forms.BorderStyle.None;
            textReservation.ReadOnly = true;
            RestoreHoldOrder(nTableIndex);
            // The labels and receipt table name are read from row m_nCurrentCart of the "tables"
            // table, not from nTableIndex, so the current-cart index must already point at the
            // intended table.
            lbltblid.Text = dst.Tables["tables"].Rows[m_nCurrentCart]["name"].ToString();
            lblTid.Text = dst.Tables["tables"].Rows[m_nCurrentCart]["id"].ToString();
            lbname.Text = dst.Tables["tables"].Rows[m_nCurrentCart]["customer"].ToString();

            m_sTableNameReceipt = GetTableNameByID(dst.Tables["tables"].Rows[m_nCurrentCart]["id"].ToString());

            txtText.Text = "";
            // The free-text box and its flag are reset so that text typed for the previous table
            // does not carry over.
            m_bText = false;
        }

        /// <summary>
        /// A right click toggles a menu button between available and unavailable; any other click
        /// adds the item through addMenuItemFunction.
        /// </summary>
        private void DisAbleButton(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            
            Button addButton = (Button)sender;

            if (e.Button == System.Windows.Forms.MouseButtons.Right) //make the stupid picture or button invalid
            {
               
                // AllowDrop serves as the "unavailable" flag, and addMenuItemFunction refuses to
                // add an item while it is true.
                if (!addButton.AllowDrop)
                {
                    addButton.AllowDrop = true;

                    //As right mouse button is clicked, we need to know whether these buttons is unreleased
                    addButton.Text = "Not Available\r\n" + addButton.Text;
                }
                else
                {
                    addButton.AllowDrop = false;
                    // "Not Available\r\n" is 13 letters plus CR and LF, which makes 15 characters,
                    // so Substring(15) strips exactly the prefix added above.
                    addButton.Text = addButton.Text.Substring(15);
                }

                return;
            }
            addMenuItemFunction(sender, e);
        }

        /// <summary>
        /// Adds the clicked button's item to the current table. It looks up the item by the
        /// button's Name, works out the price from branch and special-price data, asks for a seat,
        /// and hands the result to AddSingleItem.
        /// </summary>
        private void addMenuItemFunction(object sender, System.EventArgs e)
        {
            if (dst.Tables["item"] != null)
            {
                dst.Tables["item"].Clear();
            }

            int dayOfWeek = (int)DateTime.Now.DayOfWeek;


            // While bMandetoryCheck reports a pending required extra, the user is told to choose
            // one and nothing is added.
            if (bMandetoryCheck())
            {
                FormMSG m = new FormMSG();
                m.m_sMsg = "Please SELECT Extra Item";
                m.ShowDialog();
                return;
            }

            #region NormalMenu

            Button addButton = (Button)sender;

            // Buttons toggled to unavailable by a right click are ignored here.
            if (addButton.AllowDrop == true)
                return;

            System.Data.DataSet ds = new System.Data.DataSet();
            string strsql = " SELECT DISTINCT c.code, c.name, c.name_cn, c.s_cat, c.supplier_code,  c.price1 as price,  RTRIM(LTRIM(c.barcode)) AS barcode, ISNULL(cb.special,'0') as special, ISNULL(cb.special_price,'0') AS special_price , cb.price1 as cbPrice ";

            strsql += " , c.cat, c.s_cat, c.ss_cat, ISNULL(c.is_mandatory, 0) AS mandetory,ISNULL(cb.special_price_begin_date, '00:00') as special_price_begin_date, ISNULL(cb.special_price_end_date, '23:59') AS special_price_end_date ";
            // DayOfWeek runs from 0 for Sunday to 6 for Saturday, so on a Wednesday this selects
            // cb.promo_day3 as promo_day.
            strsql += " , cb.promo_day" + dayOfWeek + " as promo_day ";
            strsql += " FROM code_relations c ";
            strsql += " LEFT OUTER JOIN code_branch cb ON c.code= cb.code ";
            // The filter on cb.branch_id in the WHERE clause discards items that have no
            // code_branch row for this branch, so such items return no row and nothing is added.
            strsql += " WHERE c.skip = 0 AND c.code = @code AND cb.branch_id=" + m_nBranchId;



            //new code for Special Item Price
            try
            {
                myAdapter = new System.Data.SqlClient.SqlDataAdapter(strsql, myConnection);
                myAdapter.SelectCommand.Parameters.AddWithValue("@code", addButton.Name);
                myAdapter.Fill(ds, "item");
            }
            catch (Exception e1)
            {
                Program.ShowExp(strsql, e1);
                return;
            }

            if (ds.Tables["item"].Rows.Count == 0)
            {
                return;
            }

            DataRow row = ds.Tables[0].Rows[0];

            string sName = row["name"].ToString();
            string sNameCN = row["name_cn"].ToString();
            string sCode = row["code"].ToString();
            bool specialitem = Program.MyBooleanParse(row["special"].ToString());
            // specialitem and is_special hold the same parsed value and are passed to
            // AddSingleItem as separate arguments.
            bool is_special = Program.MyBooleanParse(row["special"].ToString());
            string specialsalprice = row["special_price"].ToString();
            double dRealPrice = Program.MyDoubleParse(row["price"].ToString());
            double dBranchPrice = Program.MyDoubleParse(row["cbPrice"].ToString());
            string sSupplierCode = row["supplier_code"].ToString();
            string barcode = row["barcode"].ToString();
            string sFromTime = "";
            // The window start falls back to "00:01" only when the column text is empty; a NULL is
            // already replaced by '00:00' in the query.
            if (row["special_price_begin_date"].ToString() != null && row["special_price_begin_date"].ToString() != "")
            {
                DateTime dFromDT = DateTime.Parse(row["special_price_begin_date"].ToString());
                sFromTime = dFromDT.ToString("HH:mm");
            }
            else
            { sFromTime = "00:01"; }
            string sToTime = "";
            if (row["special_price_end_date"].ToString() != null && row["special_price_end_date"].ToString() != "")
            {
                DateTime dToDT = DateTime.Parse(row["special_price_end_date"].ToString());
                sToTime = dToDT.ToString("HH:mm");
            }
            else
            { sToTime = "23:59"; }

            // The current time of day, like the times above, parses as today in any culture, so
            // the window check compares time of day only.
            string sCurrentTime = DateTime.Now.ToString("HH:mm");
            bool isMandetory = Program.MyBooleanParse(row["mandetory"].ToString());
            bool bdayofweek = Program.MyBooleanParse(row["promo_day"].ToString());


            // Every click adds exactly one unit.
            double dQty = 1;
            string suppliercode = row["supplier_code"].ToString();

            // The special price set here is provisional, because the window check below replaces
            // it for special items.
            if (specialitem)
            {

                dRealPrice = Program.MyDoubleParse(specialsalprice);
            }

            // An empty second name falls back to sName, so both name columns are always filled.
            if (sNameCN == "")
            {
                sNameCN = sName;
            }

            // sToTime is always in "HH:mm" form, so it never equals this text and the window check
            // always runs.
            if (sToTime != "01/01/1900 00:00")
            {
                if (specialitem)
                {
                    // The window is strict on both ends, and the weekday flag must also be true.
                    // With a window of 11:00–14:00 the special price applies at 12:30, but at
                    // exactly 14:00 or on a day whose promo_day is false it does not.
                    if (specialitem == true && (DateTime.Compare(DateTime.Parse(sFromTime), DateTime.Parse(sCurrentTime)) < 0) && (DateTime.Compare(DateTime.Parse(sToTime), DateTime.Parse(sCurrentTime)) > 0) && (bdayofweek != false))
                    {
                        dRealPrice = Program.MyDoubleParse(specialsalprice);
                    }
                    else
                    {
                        // A special item outside its window takes the branch price cbPrice.
                        // Non-special items keep c.price1 from the query.
                        dRealPrice = dBranchPrice;
                    }
                }
            }


            string seat = EnterSeatNumber("");

            

            // The computed price is passed as both the current price and the original price.
            AddSingleItem(sCode, sName, sNameCN, seat, dRealPrice, dRealPrice, dQty.ToString(), suppliercode, barcode, isMandetory.ToString(), is_special.ToString(), specialitem.ToString());

            #endregion


           
        }

        /// <summary>
        /// Does the same lookup, pricing and add as addMenuItemFunction, but for a PictureBox
        /// sender identified by its Name.
        /// </summary>
        private void addMenuItemFunctionForPictureBox(object sender, System.EventArgs e)
        {
            if (dst.Tables["item"] != null)
            {
                dst.Tables["item"].Clear();
            }
            int dayOfWeek = (int)DateTime.Now.DayOfWeek;

            if (bMandetoryCheck())
            {
                FormMSG m = new FormMSG();
                m.m_sMsg = "Please SELECT Extra Item";
                m.ShowDialog();
                return;
            }

            #region NormalMenu

            // There is no availability check here, because pictures are not toggled by
            // DisAbleButton.
            PictureBox addPicture = (PictureBox)sender;

            System.Data.DataSet ds = new System.Data.DataSet();
            string strsql = " SELECT DISTINCT c.code, c.name, c.name_cn, c.s_cat, c.supplier_code,  c.price1 as price,  RTRIM(LTRIM(c.barcode)) AS barcode, ISNULL(cb.special,'0') as special, ISNULL(cb.special_price,'0') AS special_price , cb.price1 as cbPrice ";

            strsql += " , c.cat, c.s_cat, c.ss_cat, ISNULL(c.is_mandatory, 0) AS mandetory, ISNULL(cb.special_price_begin_date, '00:00') as special_price_begin_date, ISNULL(cb.special_price_end_date, '23:59') AS special_price_end_date ";
            strsql += " , cb.promo_day" + dayOfWeek + " as promo_day ";
            strsql += " FROM code_relations c ";
            strsql += " LEFT OUTER JOIN code_branch cb ON c.code= cb.code ";
            strsql += " WHERE c.skip = 0 AND c.code = @code AND cb.branch_id=" + m_nBranchId;

            //new code for Special Item Price
            try
            {
                myAdapter = new System.Data.SqlClient.SqlDataAdapter(strsql, myConnection);
                myAdapter.SelectCommand.Parameters.AddWithValue("@code", addPicture.Name);
                myAdapter.Fill(ds, "item");
            }
            catch (Exception e1)
            {
                Program.ShowExp(strsql, e1);
                return;
            }

            if (ds.Tables["item"].Rows.Count == 0)
            {
                return;
            }

            DataRow row = ds.Tables["item"].Rows[0];

            string sName = row["name"].ToString();
            string sNameCN = row["name_cn"].ToString();
            string sCode = row["code"].ToString();
            bool specialitem = Program.MyBooleanParse(row["special"].ToString());
            bool is_special = Program.MyBooleanParse(row["special"].ToString());
            string specialsalprice = row["special_price"].ToString();
            double dRealPrice = Program.MyDoubleParse(row["price"].ToString());
            double dBranchPrice = Program.MyDoubleParse(row["cbPrice"].ToString());
            string sSupplierCode = row["supplier_code"].ToString();
            string barcode = row["barcode"].ToString();

            string sFromTime = "";
            if (row["special_price_begin_date"].ToString() != null && row["special_price_begin_date"].ToString() != "")
            {
                DateTime dFromDT = DateTime.Parse(row["special_price_begin_date"].ToString());
                sFromTime = dFromDT.ToString("HH:mm");
            }
            else
            { sFromTime = "00:01"; }
            string sToTime = "";
            if (row["special_price_end_date"].ToString() != null && row["special_price_end_date"].ToString() != "")
            {
                DateTime dToDT = DateTime.Parse(row["special_price_end_date"].ToString());
                sToTime = dToDT.ToString("HH:mm");
            }
            else
            { sToTime = "23:59"; }

            string sCurrentTime = DateTime.Now.ToString("HH:mm");
            bool isMandetory = Program.MyBooleanParse(row["mandetory"].ToString());
            bool bdayofweek = Program.MyBooleanParse(row["promo_day"].ToString());


            double dQty = 1;
            string suppliercode = row["supplier_code"].ToString();
            if (specialitem)
            {

                dRealPrice = Program.MyDoubleParse(specialsalprice);
            }

            if (sNameCN == "")
            {
                sNameCN = sName;
            }

            // Unlike the button handler, the time-window check is not wrapped in the sToTime test;
            // the pricing outcome is the same either way.
            if (specialitem)
            {
                if (specialitem == true && DateTime.Compare(DateTime.Parse(sFromTime), DateTime.Parse(sCurrentTime)) < 0 && DateTime.Compare(DateTime.Parse(sToTime), DateTime.Parse(sCurrentTime)) > 0 && bdayofweek!=false)
                {
                    dRealPrice = Program.MyDoubleParse(specialsalprice);
                }
                else
                {
                    dRealPrice = dBranchPrice;
                }
            }


            string seat = EnterSeatNumber("");

            
            AddSingleItem(sCode, sName, sNameCN, seat, dRealPrice, dRealPrice, dQty.ToString(), suppliercode, barcode, isMandetory.ToString(), is_special.ToString(), specialitem.ToString());

            #endregion
        }

        /// <summary>
        /// Records one or more units on the current table. It either adds the quantity to an
        /// existing table_item line or inserts a new table_item and printting pair, then updates
        /// the cart grid and optionally the kitchen table. It returns false on any database error
        /// and true otherwise.
        /// </summary>
        private bool AddSingleItem(string addCode, string addName, string addNameOrg, string seat, double addPrice, double addPriceOrg, string addQty, string addSupplierCode, string addBarcode, 
            string mandetory , string is_special , string is_dis)
        {
            // Both extra-option panels are emptied so that options shown for the previous item
            // disappear.
            flnitemextra.Controls.Clear();
            flnextraitem.Controls.Clear();

            string sTableID = dst.Tables["tables"].Rows[m_nCurrentCart]["id"].ToString();
            string sSID = "";

            if (dst.Tables["addItem"] != null)
            {
                dst.Tables["addItem"].Clear();
            }

            // Only lines whose name contains no "(" can be merged into.
            string sql = " SELECT id FROM table_item WHERE table_id = @table_id AND code = @code AND name NOT LIKE '%(%' ";
            try
            {
                myAdapter = new System.Data.SqlClient.SqlDataAdapter(sql, myConnection);
                myAdapter.SelectCommand.Parameters.AddWithValue("@table_id", sTableID);
                myAdapter.SelectCommand.Parameters.AddWithValue("@code", addCode);
                // Merging happens only when a matching line exists, the barcode is not
                // m_sCustomerPaidItemBarcode, and addUpItem reports the item is not add-up.
                // Because && short-circuits, addUpItem's query runs only when the first two
                // conditions hold.
                if (myAdapter.Fill(dst, "addItem") > 0 && addBarcode != m_sCustomerPaidItemBarcode && !addUpItem(addCode))
                {
                    sSID = dst.Tables["addItem"].Rows[0]["id"].ToString();

                    // Both updates run as one batch, so the printed quantity rises together with
                    // the line quantity.
                    sql = " UPDATE table_item SET qty = qty + @qty WHERE id = @id";
                    sql += " UPDATE printting SET print_qty = print_qty + @qty WHERE print_table_item_id = @id";

                    try
                    {
                        myCommand = new System.Data.SqlClient.SqlCommand(sql);
                        myCommand.Parameters.AddWithValue("@qty", Program.MyDoubleParse(addQty));
                        myCommand.Parameters.AddWithValue("@id", sSID);
                        myCommand.Connection = myConnection;
                        // ExecuteNonQuery needs an open connection, so it is opened and closed
                        // around the call. The catch also closes it so that the next adapter Fill
                        // finds it closed, as it was before.
                        myCommand.Connection.Open();
                        myCommand.ExecuteNonQuery();
                        myCommand.Connection.Close();
                    }
                    catch (Exception e1)
                    {
                        Program.ShowExp(sql, e1);
                        myConnection.Close();
                        return false;
                    }

                    // The cart is reloaded from the database before highlighting, so the merged
                    // quantity shows and the row lookup below finds the updated line.
                    RestoreHoldOrder(m_nCurrentCart);

                    if (Program.m_bScreenShow && addBarcode != m_sCustomerPaidItemBarcode)
                    {
                        addOrMergeToKitchen(Int32.Parse(sSID), addCode, addName, addNameOrg, addQty);
                    }

                    for (int i = 0; i < cart.Rows.Count; i++)
                    {
                        // cc_last holds the table_item id. The matching row is selected, coloured
                        // and scrolled into view, and every other row's colour is reset.
                        if (sSID == cart.Rows[i].Cells["cc_last"].Value.ToString())
                        {
                            //highlight
                            cart.Rows[i].Selected = true;
                            cart.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.SkyBlue;

                            //Show the highlighted rows
                            if (cart.Rows.Count >= 0)
                            {
                                cart.FirstDisplayedScrollingRowIndex = i;
                            }

                            DoExtraOptionOnItemAdd(i, addName, sSID);
                            // n_RID and n_Icode remember the merged line and item for later
                            // extra-option handling.
                            n_RID = Program.MyIntParse(sSID);
                            n_Icode = Program.MyIntParse(addCode);
                        }
                        else
                        {
                            cart.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.Transparent;
                        }
                    }

                    return true;
                }
            }
            catch (Exception e1)
            {
                Program.ShowExp(sql, e1);
                return false;
            }

            if (dst.Tables["addItem"] != null)
            {
                dst.Tables["addItem"].Clear();
            }
            // The insert and SCOPE_IDENTITY run in one transaction batch, so the id returned
            // belongs to this insert and not to another session's row.
            sql = " BEGIN TRANSACTION ";
            sql += " INSERT INTO table_item (table_id, code, name, name_org, seat, price, price_org, qty, supplier_code, dept, k_print, is_special) ";
            // Seat is the one value built into the SQL text, escaped by Program.EncodeQuote inside
            // an N'' literal; every other value is a parameter.
            sql += " VALUES (@table_id, @code, @name, @name_org, N'" + Program.EncodeQuote(seat) + "' ";
            sql += ", @price, @price_org, @qty, @supplier_code";
            sql += " , @dept,'0',@is_special)";
            sql += " SELECT SCOPE_IDENTITY() AS id ";
            sql += " COMMIT ";

            // getCat replaces myAdapter, so the department is read before the insert's adapter is made.
            string sDept = getCat("brand", addCode);
            try
            {
                myAdapter = new System.Data.SqlClient.SqlDataAdapter(sql, myConnection);
                myAdapter.SelectCommand.Parameters.AddWithValue("@table_id", sTableID);
                myAdapter.SelectCommand.Parameters.AddWithValue("@code", addCode);
                myAdapter.SelectCommand.Parameters.AddWithValue("@name", addName);
                myAdapter.SelectCommand.Parameters.AddWithValue("@name_org", addNameOrg);
                myAdapter.SelectCommand.Parameters.AddWithValue("@price", addPrice);
                myAdapter.SelectCommand.Parameters.AddWithValue("@price_org", addPriceOrg);
                myAdapter.SelectCommand.Parameters.AddWithValue("@qty", Program.MyDoubleParse(addQty));
                myAdapter.SelectCommand.Parameters.AddWithValue("@supplier_code", addSupplierCode);
                myAdapter.SelectCommand.Parameters.AddWithValue("@dept", sDept);
                // is_special is sent as the text "True" or "False" from bool.ToString().
                myAdapter.SelectCommand.Parameters.AddWithValue("@is_special", Program.MyBooleanParse(is_special).ToString());
                // If the batch returns no row, no id is available for the printting row, so the
                // add stops with a message.
                if (myAdapter.Fill(dst, "addItem") <= 0)
                {
                    System.Windows.Forms.MessageBox.Show("Error getting new table_item_id, pleas contact system administrator");
                    return false;
                }
            }
            catch (Exception e1)
            {
                Program.ShowExp(sql, e1);
                return false;
            }

            sSID = dst.Tables["addItem"].Rows[0]["id"].ToString();

            // The printting row starts with both the print quantity and the last-printed quantity
            // equal to the added quantity, and the last-printed flag set to '0'.
            sql = " INSERT INTO printting (print_qty, print_item_last_printed, print_last_printed_qty, print_table_item_id)";
            sql += " VALUES(@qty, '0', @qty, @id) ";

            try
            {
                myCommand = new System.Data.SqlClient.SqlCommand(sql);
                myCommand.Parameters.AddWithValue("@qty", addQty);
                myCommand.Parameters.AddWithValue("@id", sSID);
                myCommand.Connection = myConnection;
                myCommand.Connection.Open();
                myCommand.ExecuteNonQuery();
                myCommand.Connection.Close();
            }
            catch (Exception e1)
            {
                Program.ShowExp(sql, e1);
                myConnection.Close();
                return false;
            }

            // Only a newly inserted line is appended to the cart grid directly; the merge path
            // reloads the whole cart instead.
            AddToCart(addCode, addName, addNameOrg, seat, addPrice, Program.MyDoubleParse(addQty), "0", false, addSupplierCode, sSID,mandetory,is_special,is_dis);

            if (Program.m_bScreenShow && addBarcode != m_sCustomerPaidItemBarcode)
            {
                addToKitchen(Int32.Parse(sSID), addCode, addName, addNameOrg, addQty);
            }
            return true;
        }

        /// <summary>
        /// Inserts one kitchen_item row linked to the table_item id kid, on the current table, with
        /// the department from getCat. It returns false after reporting an error.
        /// </summary>
        private bool addToKitchen(int kid, string addCode, string addName, string addNameOrg, string addQty)
        {
            string sTableID = dst.Tables["tables"].Rows[m_nCurrentCart]["id"].ToString();

            string sql = " INSERT INTO kitchen_item(kid, table_id, code, name, name_org, qty, dept)";
            sql += " VALUES(@kid, @table_id, @code, @name";
            sql += ", @name_org, @qty, @dept) ";

            try
            {
                myCommand = new System.Data.SqlClient.SqlCommand(sql);
                myCommand.Parameters.AddWithValue("@kid", kid);
                myCommand.Parameters.AddWithValue("@table_id", sTableID);
                myCommand.Parameters.AddWithValue("@code", addCode);
                myCommand.Parameters.AddWithValue("@name", addName);
                myCommand.Parameters.AddWithValue("@name_org", addNameOrg);
                myCommand.Parameters.AddWithValue("@qty", Program.MyDoubleParse(addQty));
                // getCat runs while the command's parameters are being built, before the
                // connection is opened.
                myCommand.Parameters.AddWithValue("@dept", getCat("brand", addCode));
                myCommand.Connection = myConnection;
                myCommand.Connection.Open();
                myCommand.ExecuteNonQuery();
                myCommand.Connection.Close();
            }
            catch (Exception e1)
            {
                Program.ShowExp(sql, e1);
                myConnection.Close();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Adds the quantity to an open kitchen_item line for the same table and code when one
        /// exists; otherwise it inserts a new row, as addToKitchen does.
        /// </summary>
        private bool addOrMergeToKitchen(int kid, string addCode, string addName, string addNameOrg, string addQty)
        {
            string sTableID = dst.Tables["tables"].Rows[m_nCurrentCart]["id"].ToString();
            string sSID = "";

            if (dst.Tables["addItem"] != null)
            {
                dst.Tables["addItem"].Clear();
            }

            // A kitchen line counts as open only when it has no kitchen_order_id, is not marked
            // paid, and its name has no "(". Lines already sent or paid are never merged into.
            string sql = " SELECT id FROM kitchen_item WHERE table_id = @table_id AND code = @code AND kitchen_order_id IS NULL AND is_paid IS NULL AND name NOT LIKE '%(%' ";
            try
            {
                myAdapter = new System.Data.SqlClient.SqlDataAdapter(sql, myConnection);
                myAdapter.SelectCommand.Parameters.AddWithValue("@table_id", sTableID);
                myAdapter.SelectCommand.Parameters.AddWithValue("@code", addCode);
                if (myAdapter.Fill(dst, "addItem") > 0)
                {
                    myAdapter.Fill(dst, "addItem");
                    sSID = dst.Tables["addItem"].Rows[0]["id"].ToString();

                    // The existing kitchen line keeps its original kid; the new table_item id kid
                    // is used only when a row is inserted.
                    sql = " UPDATE kitchen_item SET qty = qty + @qty WHERE id = @id";
                    try
                    {
                        myCommand = new System.Data.SqlClient.SqlCommand(sql);
                        myCommand.Parameters.AddWithValue("@qty", Program.MyDoubleParse(addQty));
                        myCommand.Parameters.AddWithValue("@id", sSID);
                        myCommand.Connection = myConnection;
                        myCommand.Connection.Open();
                        myCommand.ExecuteNonQuery();
                        myCommand.Connection.Close();
                    }
                    catch (Exception e1)
                    {
                        Program.ShowExp(sql, e1);
                        myConnection.Close();
                        return false;
                    }

                    return true;

                }
            }
            catch (Exception e1)
            {
                Program.ShowExp(sql, e1);
                return false;
            }

            // The insert path is the same as addToKitchen, repeated here after the merge lookup
            // finds no open line.
            sql = " INSERT INTO kitchen_item(kid, table_id, code, name, name_org, qty, dept)";
            sql += " VALUES(@kid, @table_id, @code, @name";
            sql += ", @name_org, @qty, @dept) ";

            try
            {
                myCommand = new System.Data.SqlClient.SqlCommand(sql);
                myCommand.Parameters.AddWithValue("@kid", kid);
                myCommand.Parameters.AddWithValue("@table_id", sTableID);
                myCommand.Parameters.AddWithValue("@code", addCode);
                myCommand.Parameters.AddWithValue("@name", addName);
                myCommand.Parameters.AddWithValue("@name_org", addNameOrg);
                myCommand.Parameters.AddWithValue("@qty", Program.MyDoubleParse(addQty));
                myCommand.Parameters.AddWithValue("@dept", getCat("brand", addCode));
                myCommand.Connection = myConnection;
                myCommand.Connection.Open();
                myCommand.ExecuteNonQuery();
                myCommand.Connection.Close();
            }
            catch (Exception e1)
            {
                Program.ShowExp(sql, e1);
                myConnection.Close();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads the item's is_addup flag, treated as '0' when NULL. True makes AddSingleItem
        /// insert a separate line for each add instead of merging.
        /// </summary>
        private bool addUpItem(string sCode)
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            if (ds.Tables["addupitem"] != null)
            {
                ds.Tables["addupitem"].Clear();
            }

            string sql = " SELECT ISNULL(is_addup, '0') AS addup FROM code_relations WHERE code= @code";
            try
            {
                myAdapter = new System.Data.SqlClient.SqlDataAdapter(sql, myConnection);
                myAdapter.SelectCommand.Parameters.AddWithValue("@code", sCode);
                if (myAdapter.Fill(ds, "addupitem") < 0)
                {
                    return false;
                }
            }
            catch (Exception e1)
            {
                Program.ShowExp(sql, e1);
                return false;
            }
            // A query error returns false, but a code with no code_relations row reaches Rows[0]
            // on an empty table, and that throws.
            Boolean bAdd = Program.MyBooleanParse(ds.Tables["addupitem"].Rows[0]["addup"].ToString());

            if (bAdd)
            {
                return true;
            }
            return false;
        }

        private void buttonLan_Click(object sender, System.EventArgs e)
        {
            ENCNSwitch();
        }

        /// <summary>
        /// Shows the configuration dialog and then rebuilds the shared connection, so later queries
        /// use any company or server settings changed there.
        /// </summary>
        private void ConfigButton_Click(object sender, System.EventArgs e)
        {
            FormConfig conf = new FormConfig();
            conf.ShowDialog();
            myConnection = new System.Data.SqlClient.SqlConnection("Initial Catalog=" + Program.m_sCompanyName + Program.m_sDataSource + Program.m_sSecurityString);
        }

        /// <summary>
        /// Recomputes a cart line after the user edits a cell and copies its price, quantity and
        /// total to both mirrored grids at the same row index.
        /// </summary>
        private void cart_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            int rowindex = e.RowIndex;
            String code = cart.Rows[rowindex].Cells["cc_code"].Value.ToString();
            String seat = cart.Rows[rowindex].Cells["cc_seat"].Value.ToString();
            double price = Program.MyMoneyParse(cart.Rows[rowindex].Cells["cc_price"].Value.ToString());
            double qty = Program.MyMoneyParse(cart.Rows[rowindex].Cells["cc_qty"].Value.ToString());

            // Example: price 2.35 and quantity 3 give a total of 7.05 after rounding to two
            // decimals.
            double value = Math.Round(price * qty, 2);
            cart.Rows[rowindex].Cells["cc_total"].Value = value.ToString();


            m_fmad.cart.Rows[rowindex].Cells["cc_price"].Value = price.ToString();
            m_fmad.cart.Rows[rowindex].Cells["cc_qty"].Value = qty.ToString();
            m_fmad.cart.Rows[rowindex].Cells["cc_total"].Value = value.ToString();
            m_fmads.cart.Rows[rowindex].Cells["cc_price"].Value = price.ToString();
            m_fmads.cart.Rows[rowindex].Cells["cc_qty"].Value = qty.ToString();
            m_fmads.cart.Rows[rowindex].Cells["cc_total"].Value = value.ToString();


            // As in the refund and waste paths, totals are recalculated before the current cart is
            // stored.
            CalcCartTotal();
            UpdateDtCart(m_nCurrentCart);
        }
    }
}
