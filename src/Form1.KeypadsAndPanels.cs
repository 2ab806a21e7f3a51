/*
 * Handles the sale form's touch buttons and panels. The keypad handler either acts on the
 * highlighted cart line or posts key messages to the last focused box. The menu and table buttons
 * switch which panel is visible. The payment handlers build holiday surcharge buttons and add the
 * surcharge as a cart line, or create the service item it is sold as. The price and discount
 * helpers rewrite cart cells and then call cart_CellEndEdit by hand. The database helpers fill
 * named tables of the shared DataSet dst and clear them first, so rows from an earlier query are
 * not read.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Xml;

namespace RALVOLIX
{
    public partial class Form1 : Form
    {
        // The SQL text of the queries in Form1.ButtonsAndTimer.cs, set before each use.
        string SQLString = "";

        #region Keypads
        /// <summary>
        /// Shared by the on-screen keyboard, the payment keypad and the quick amounts. A key is
        /// posted as WM_KEYDOWN to the box that last had the focus; Keys.ControlKey (17) is the
        /// Enter key that OnFormKeyDown acts on. The buttons that are not keys do what their
        /// names say.
        /// </summary>
        private void btnPinpad_Click(object sender, EventArgs e)
        {
            // The handler is shared by many buttons, so sender must be a Button. Its Name picks
            // the action and its Text gives the key for digits and letters.
            Button btn = (Button)sender;
            String bname = btn.Name;
            String sKeyText = btn.Text;

            // btnPay is tested first, so pressing it never posts a key.
            if (bname == "btnPay")
            {
                CheckoutButton_Click(sender, e);
                return;
            }
            // Delete, Up and Down act on the highlighted line (m_nCartCurrentRow), as the line
            // edits do.
            if (bname == "btnitemdel")
            {
                // The bound check skips the delete when the highlight is past the last line, as
                // with an empty cart and m_nCartCurrentRow 0.
                if (m_nCartCurrentRow < cart.Rows.Count)
                    DeleteCartItem(m_nCartCurrentRow);
                return;
            }
            if (bname == "btnup" || bname == "btndown")
            {
                // Up subtracts one and Down adds one, so row 2 with Up gives 1. At the first or
                // last line the target is out of range and the highlight stays where it is.
                int n = m_nCartCurrentRow + (bname == "btnup" ? -1 : 1);
                if (n >= 0 && n < cart.Rows.Count)
                {
                    // Setting CurrentCell moves the grid's own current row to n, so the grid and
                    // m_nCartCurrentRow point at the same line.
                    cart.CurrentCell = cart.Rows[n].Cells[cart.ColumnCount - 1];
                    cart.Rows[n].Selected = true;
                    m_nCartCurrentRow = n;
                }
                return;
            }
            // Quick amount buttons carry digit captions, so they are caught here before the digit
            // branch below would type them.
            if (btn.Parent == panel8)
            {
                QuickDollar_Click(sender, e);
                return;
            }

            // Keys go to the barcode box unless another box had the focus last.
            Control control = barcode;
            if (m_lastFocused != null)
                control = m_lastFocused;

            // Every branch that reaches the posting at the end sets nKeyCode, so the D0 start
            // value is never posted.
            int WM_KEYDOWN = 256; int nKeyCode = (int)Keys.D0;

            if (bname == "btnBack" || bname == "btnnumdel")
                nKeyCode = (int)Keys.Back;
            else if (bname == "btnnument")
                nKeyCode = (int)Keys.ControlKey;
            else if (bname == "btnDot" || bname == "btnnumdoc")
                nKeyCode = (int)Keys.Decimal;
            else if (bname == "btnkeyspace")
                nKeyCode = (int)Keys.Space;
            else if (bname == "btnkeystar")
                nKeyCode = (int)Keys.Multiply;
            else if (bname == "btnkeyclear")
            {
                // Clear and hash write Text directly instead of posting a key, so the box's key
                // handlers do not see them.
                control.Text = "";
                return;
            }
            else if (bname == "btnkeyhash")
            {
                control.Text = control.Text + "#";
                return;
            }
            else
            {
                int i;
                // TryParse accepts any all-digit caption, so multi-digit buttons also take this
                // branch.
                if (int.TryParse(sKeyText, out i))
                {
                    // "00" posts one key per digit; a digit's key code is its value plus 48.
                    for (int jj = 0; jj < sKeyText.Length; jj++)
                    {
                        // wParam is the character code itself, e.g. '7' is 55, the same value as
                        // Keys.D7.
                        Message msg1 = Message.Create(control.Handle, WM_KEYDOWN, new IntPtr(sKeyText[jj]), new IntPtr(0));
                        PostMessage(msg1.HWnd, msg1.Msg, msg1.WParam, msg1.LParam);
                    }
                    return;
                }
                // A letter key's virtual-key code is its upper-case character, e.g. 'M' gives 77.
                if (sKeyText == "")
                    return;
                // Only the first character of the caption is used.
                nKeyCode = char.ToUpper(sKeyText[0]);
            }

            // PostMessage only queues the message, so the box handles the key after this handler
            // has returned.
            Message msg = Message.Create(control.Handle, WM_KEYDOWN, new IntPtr(nKeyCode), new IntPtr(0));
            PostMessage(msg.HWnd, msg.Msg, msg.WParam, msg.LParam);
        }

        /// <summary>
        /// Closing the keypad also hides and empties txtText and sets m_bText back to false.
        /// </summary>
        private void btnnumclose_Click(object sender, EventArgs e)
        {
            numericpad.Visible = false;
            txtText.Text = "";
            txtText.Visible = false;
            m_bText = false;
        }
        #endregion

        #region Menu views
        private void btnMain_Click(object sender, EventArgs e)
        {
            // flowLayoutPanel2 is hidden and the main menu is rebuilt before flwpanelmain is
            // brought in front of the other panels.
            flowLayoutPanel2.Visible = false;
            buildMain();
            flwpanelmain.BringToFront();
        }

        /// <summary>
        /// btnCat1..3 carry the categories of settings cat1..cat3 and list their items as the
        /// category bar does.
        /// </summary>
        private void btnCat_Click(object sender, EventArgs e)
        {
            Button b = (Button)sender;
            // A button with a blank caption does nothing, and the panels stay as they are.
            if (b.Text.Trim() == "")
                return;
            ResetPanels();
            mainpanel.Visible = false;
            currentCatList(b.Text.Trim());
        }
        #endregion

        #region Tables
        private void btnhidetable_Click(object sender, EventArgs e)
        {
            // One button toggles whichever table picker is in use: the graphic panel when that
            // option is on, else the plain layout.
            Control picker = contTableLayout;
            if (Program.m_bEnableGraphicTableLayout)
                picker = pnlFlashTable;

            picker.Visible = !picker.Visible;
            if (picker.Visible)
                picker.BringToFront();
        }

        /// <summary>
        /// The table layout movie calls out with the table number as the first argument of its
        /// invoke request; table n is row n-1 of "tables".
        /// </summary>
        private void flashTables_FlashCall(object sender, AxShockwaveFlashObjects._IShockwaveFlashEvents_FlashCallEvent e)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(e.request);
            // The first child of /invoke/arguments holds the table number, so "5" opens row 4.
            int nTable = Program.MyIntParse(doc.SelectSingleNode("/invoke/arguments/*").InnerText.Trim());

            // The change shown for the last sale is blanked before the table opens.
            m_fmad.showchange.Text = "";
            m_fmad.txtshowchange.Text = "";
            m_fmad.labelChange.Text = "";
            m_fmads.showchange.Text = "";
            m_fmads.labelChange.Text = "";
            // The main menu is put in front before the table's lines are loaded.
            btnMain_Click(sender, EventArgs.Empty);
            HandleTableClick(nTable - 1);
            pnlFlashTable.Visible = false;
        }

        /// <summary>
        /// The table keeps the order number its lines already carry; a new order takes the next
        /// number from setting order_number.
        /// </summary>
        private void GetOrderNumber(string tableId)
        {
            // Clearing first keeps rows of an earlier call out, so Rows[0] comes from this query.
            if (dst.Tables["ordernumber"] != null)
            {
                dst.Tables["ordernumber"].Clear();
            }
            // Lines with order_id 0 or below are ignored. Any one remaining line gives the table's
            // number.
            string sql = " SELECT TOP 1 order_id FROM table_item WHERE table_id = @tid AND order_id > 0 ";
            try
            {
                myAdapter = new SqlDataAdapter(sql, myConnection);
                myAdapter.SelectCommand.Parameters.AddWithValue("@tid", tableId);
                // A table that already has a number returns here, so it never reaches the
                // order_number setting or DoUpdateOrderNumber.
                if (myAdapter.Fill(dst, "ordernumber") > 0)
                {
                    m_sOrderNumber = dst.Tables["ordernumber"].Rows[0]["order_id"].ToString();
                    return;
                }
            }
            catch (Exception ex)
            {
                // On a query error m_sOrderNumber keeps its previous value and DoUpdateOrderNumber
                // is not called.
                Program.ShowExp(sql, ex);
                return;
            }

            // Only a table with no numbered lines takes the setting's value. DoUpdateOrderNumber
            // then runs straight after.
            m_sOrderNumber = Program.MyIntParse(GetSiteSettings("order_number")).ToString();
            DoUpdateOrderNumber();
        }
        #endregion

        #region Admin panel
        private void btnexit_Click(object sender, EventArgs e)
        {
            pnladmin.Visible = false;
        }
        #endregion

        #region Payment
        private void btnpayaa_Click(object sender, EventArgs e)
        {
            GBSplitPayment.Visible = true;
            GBSplitPayment.BringToFront();
            // button4_Click closes the group and gives the discount back.
            btndiscount.Enabled = false;
        }

        /// <summary>
        /// Lists the surcharge rates of setting holiday_rates ("10,15" = 10% and 15%).
        /// </summary>
        private void btnpaymentholiday_Click(object sender, EventArgs e)
        {
            // The buttons are rebuilt from the setting on every press, so a changed rate list
            // shows without reopening the form.
            flpholiday.Controls.Clear();
            foreach (string sRate in GetSiteSettings("holiday_rates").Split(','))
            {
                // Entries that parse to zero or less, such as the blank in "10,,15", get no
                // button.
                if (Program.MyDoubleParse(sRate.Trim()) <= 0)
                    continue;
                Button b = new Button();
                b.BackColor = Color.Transparent;
                b.BackgroundImage = global::RALVOLIX.Properties.Resources.keybg1;
                b.BackgroundImageLayout = ImageLayout.Stretch;
                b.FlatStyle = FlatStyle.Flat;
                b.FlatAppearance.BorderSize = 0;
                b.Size = new Size(100, 60);
                b.Font = new Font("Arial", 12, FontStyle.Bold);
                b.Text = sRate.Trim() + "%";
                // Name holds the bare rate for holidayRate_Click to parse, while Text adds the
                // percent sign for display.
                b.Name = sRate.Trim();
                b.Click += new EventHandler(holidayRate_Click);
                flpholiday.Controls.Add(b);
            }
            // A second press hides the panel again, although its buttons are still rebuilt first.
            flpholiday.Visible = !flpholiday.Visible;
            flpholiday.BringToFront();
        }

        private void holidayRate_Click(object sender, EventArgs e)
        {
            Button b = (Button)sender;
            // The rate is taken on the lines before the bill discount, which then applies to the surcharge too.
            double dSurcharge = Math.Round(m_dTotalOrg * Program.MyDoubleParse(b.Name) / 100, 2);
            // The line is sold as item m_sHolidayRateItem with the caption in its name, e.g.
            // "Holiday Rate 15%".
            AddToCart(m_sHolidayRateItem, "Holiday Rate " + b.Text, "Holiday Rate " + b.Text
                , "", dSurcharge, 1, "0", false, m_sHolidayRateItem, "0", "0", "0", "0");
            flpholiday.Visible = false;
        }

        private void btnPayByPoint_Click(object sender, EventArgs e)
        {
            FormKeypad f = new FormKeypad();
            // The keypad is modal, so its m_sText is read only after it closes. A blank entry ends
            // here without a message.
            f.ShowDialog();
            if (f.m_sText.Trim() == "")
                return;
            if (!CheckLoyalty(f.m_sText.Trim()))
            {
                FormMSG m = new FormMSG();
                m.m_sMsg = "Not a loyalty card";
                m.ShowDialog();
            }
        }

        /// <summary>
        /// Makes the service item the holiday surcharge is sold as, and records it in setting
        /// holiday_rate_item.
        /// </summary>
        private void doBuildDefaultItem()
        {
            if (dst.Tables["lastcode"] != null)
            {
                dst.Tables["lastcode"].Clear();
            }
            // The highest code plus one becomes the new code, e.g. 120 gives 121. An empty table
            // leaves nCode at 1.
            string sql = " SELECT TOP 1 code FROM code_relations ORDER BY code DESC ";
            try
            {
                myAdapter = new SqlDataAdapter(sql, myConnection);
                myAdapter.Fill(dst, "lastcode");
            }
            catch (Exception ex)
            {
                Program.ShowExp(sql, ex);
                return;
            }
            int nCode = 1;
            if (dst.Tables["lastcode"].Rows.Count > 0)
                nCode = Program.MyIntParse(dst.Tables["lastcode"].Rows[0]["code"].ToString()) + 1;

            sql = " INSERT INTO code_relations (code, name, name_cn, cat, s_cat, ss_cat, barcode, supplier_code, brand";
            sql += ", supplier_price, price1, special_price, is_special, has_scale, is_mandatory, skip, is_cut_sp, is_addup, is_main, tax_rate)";
            // The new code is used as both the barcode and the supplier code.
            sql += " VALUES (@code, N'Holiday Rate', N'Holiday Rate', 'ServiceItem', '', '', @barcode, @barcode, 'ServiceItem'";
            sql += ", 0, 0, 0, 0, 0, 0, 1, 0, 0, 0, 0)";
            // The settings row is inserted or updated in the same batch, so it names the item this
            // batch has just created.
            sql += " IF NOT EXISTS (SELECT name FROM settings WHERE name = 'holiday_rate_item')";
            sql += " INSERT INTO settings (name, value) VALUES ('holiday_rate_item', @barcode)";
            sql += " ELSE UPDATE settings SET value = @barcode WHERE name = 'holiday_rate_item'";
            try
            {
                myCommand = new SqlCommand(sql);
                myCommand.Parameters.AddWithValue("@code", nCode);
                myCommand.Parameters.AddWithValue("@barcode", nCode.ToString());
                myCommand.Connection = myConnection;
                myCommand.Connection.Open();
                myCommand.ExecuteNonQuery();
                // The shared connection is opened only for this batch. The catch closes it when
                // the batch fails.
                myCommand.Connection.Close();
            }
            catch (Exception ex)
            {
                Program.ShowExp(sql, ex);
                myConnection.Close();
                return;
            }
            // m_sHolidayRateItem changes only after the batch has succeeded. On any error it keeps
            // its earlier value.
            m_sHolidayRateItem = nCode.ToString();
        }
        #endregion

        #region Line price and discount
        /// <summary>
        /// Sets a new unit price from the keypad, as DoChangeQty does for the quantity.
        /// </summary>
        private void DoChangePrice(int nCurrentRowIndex)
        {
            numericpad.Visible = false;
            pinpad fm = new pinpad();
            fm.m_iLocation = 0;
            // The pad opens showing the line's current price in "0.00" form.
            fm.m_sAdmount = Program.MyMoneyParse(cart.Rows[nCurrentRowIndex].Cells["cc_price"].Value.ToString()).ToString("0.00");
            fm.m_sText = "Key in the new price";
            fm.ShowDialog();

            // The pad's amount is read back however the dialog was closed, so closing it unchanged
            // writes the starting price back. N2 adds group separators, e.g. 1234.5 gives 1,234.50
            // in an English culture.
            cart.Rows[nCurrentRowIndex].Cells["cc_price"].Value = Program.MyMoneyParse(fm.m_sAdmount).ToString("N2");
            // Calling the end-edit handler by hand runs the same steps as a price typed into the
            // grid.
            cart_CellEndEdit(cart, new DataGridViewCellEventArgs(cart.Columns["cc_price"].Index, nCurrentRowIndex));
        }

        /// <summary>
        /// Takes fractionOff (0.15 = 15%) off the original price of each ticked line.
        /// </summary>
        private void DoDiscount(double fractionOff)
        {
            for (int i = 0; i < cart.Rows.Count; i++)
            {
                // Only lines whose last column parses as true are discounted.
                if (!Program.MyBooleanParse(Convert.ToString(cart[cart.ColumnCount - 1, i].Value)))
                    continue;
                double dOrg = Program.MyMoneyParse(cart.Rows[i].Cells["cc_price_org"].Value.ToString());
                // Example: an original price of 12.00 at 0.15 gives 1.80 off and a price of 10.20.
                // Working from cc_price_org each time means a second discount replaces the first
                // instead of adding to it.
                double dDis = Math.Round(dOrg * fractionOff, 2);
                cart.Rows[i].Cells["cc_dis"].Value = dDis.ToString("N2");
                cart.Rows[i].Cells["cc_price"].Value = (dOrg - dDis).ToString("N2");
                cart_CellEndEdit(cart, new DataGridViewCellEventArgs(cart.Columns["cc_price"].Index, i));
            }
        }
        #endregion
    }
}
