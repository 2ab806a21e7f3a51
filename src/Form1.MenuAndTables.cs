/*
 * Builds the touch-screen parts of the main point-of-sale form from SQL Server data: menu item
 * buttons with current prices and optional pictures, extra-option buttons and table buttons, along
 * with the discount, split-payment and per-person payment panels. Queries go through the shared
 * myConnection and myAdapter. The methods that read into the shared dataset dst clear their own
 * named table before filling it, so each lookup holds only its latest result. On a failed
 * statement, every method reports through Program.ShowExp and returns a neutral value. The
 * split-by-menu path copies the current cart into the mycart grid one unit per row and writes each
 * unit to manual_payment. The mycart click and mouse-up handlers then mark rows and total the
 * marked prices.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace RALVOLIX
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Reports whether any item_mandetory row has the given extra_id and leaves the rows in dst
        /// table "checkextracat" for later reads. A null eid is sent as an empty string. It returns
        /// false both when no row matches and when the query fails, so a caller cannot tell those
        /// two cases apart from the result alone.
        /// </summary>
        private bool doCheckExtraCatUpdate(string eid)
        {
            // Fill adds rows to an existing table of the same name, so clearing first keeps rows
            // from an earlier call out of this result.
            if (dst.Tables["checkextracat"] != null)
            {
                dst.Tables["checkextracat"].Clear();
            }
            string sqlStr = " SELECT * FROM item_mandetory WHERE extra_id=@eid";
            try
            {

                myAdapter = new SqlDataAdapter(sqlStr, myConnection);
                myAdapter.SelectCommand.Parameters.AddWithValue("@eid", eid ?? "");
                int nLoad = myAdapter.Fill(dst, "checkextracat");
                if (nLoad <= 0)
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Program.ShowExp(sqlStr, ex);
                // Command methods in this form call Open themselves. Closing here means a later
                // Open does not meet a connection left open, which SqlConnection rejects with an
                // exception.
                myConnection.Close();
                return false;
            }
            return true;
        }
        /// <summary>
        /// Adds one button to flnextraitem for each extra_option row whose kid matches tid, in
        /// is_special order. flnextraitem is not cleared here, so any buttons already in it stay
        /// and the new ones follow them. Each button runs contRightInsertButtonMinus_Click when
        /// pressed.
        /// </summary>
        private void ShowSelectedExtra(string tid)
        {
            // A local DataSet keeps these rows out of the shared dst, and they are dropped when
            // the method returns.
            DataSet ds = new DataSet();
            int nLoad = 0;

            if (ds.Tables["selExtra"] != null)
                ds.Tables["selExtra"].Clear();
            string sqlStr = " SELECT * FROM extra_option WHERE kid = @tid";
            sqlStr += " ORDER BY is_special";
            try
            {
                myAdapter = new SqlDataAdapter(sqlStr, myConnection);
                myAdapter.SelectCommand.Parameters.AddWithValue("@tid", tid ?? "");
                nLoad = myAdapter.Fill(ds, "selExtra");
                // Fill returns the number of rows added, so an empty result gives 0 and the loop
                // below adds no buttons.
                if (nLoad < 0)
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                Program.ShowExp(sqlStr, ex);
                return;
            }
            for (int i = 0; i < nLoad; i++)
            {
                DataRow row = ds.Tables["selExtra"].Rows[i];
                string id = row["id"].ToString();
                string oid = row["oid"].ToString();
                string kid = row["kid"].ToString();
                string name = row["name"].ToString();
                string amt = row["qty"].ToString();
                bool bIsSpecial = Program.MyBooleanParse(row["is_special"].ToString());
              
                // Names of 20 or more characters keep only their first 20. For example, a
                // 25-character name keeps characters 0 to 19, while a name of exactly 20 is
                // unchanged.
                if (name.Length >= 20)
                {
                    name = name.Substring(0, 20);
                }
                // A quantity of 2 or more is added to the label. For example, name "Cheese" with
                // qty "3" shows "Cheese*3", while qty "1" shows just "Cheese".
                if (Program.MyIntParse(amt) >= 2)
                {
                    name = name + "*" + amt;
                }
                Button b = new Button();
                b.BackColor = Color.Transparent;
                // Special extras get the sp background and all others the green one, so the two
                // kinds look different in the panel.
                if (bIsSpecial)
                {
                    b.BackgroundImage = RALVOLIX.Properties.Resources.sp;

                }
                else
                {
                    b.BackgroundImage = RALVOLIX.Properties.Resources.btn_green;

                }
                b.AutoSize = false;
                b.Size = new System.Drawing.Size(93, 60);
                b.FlatStyle = FlatStyle.Popup;
                b.BackgroundImageLayout = ImageLayout.Stretch;
                b.FlatAppearance.BorderSize = 1;
                b.ForeColor = Color.Gainsboro;
                b.Text = name;
                b.Font = new System.Drawing.Font("Arial", 9f, FontStyle.Bold);
                // The extra_option id is stored in the button's Name, so a click handler can read
                // it back from the sender.
                b.Name = id;
                b.UseVisualStyleBackColor = false;
                b.Click += new EventHandler(contRightInsertButtonMinus_Click);
                flnextraitem.Controls.Add(b);
            }
        }


        /// <summary>
        /// Sets every unselected cart row's background to transparent. Selected rows keep whatever
        /// colour they already have.
        /// </summary>
        private void SelectRowColor()
        {
            for (int i = 0; i < cart.Rows.Count; i++)
            {
                if (!cart.Rows[i].Selected)
                {
                    cart.Rows[i].DefaultCellStyle.BackColor =Color.Transparent;
                }
            }
        }
        /// <summary>
        /// The btncompanyok dialog opens only if the backoffice login set m_bBackoffice; cancelling
        /// or failing the login does nothing further.
        /// </summary>
        private void panel7_Click(object sender, EventArgs e)
        {
            adminLogin fm = new adminLogin();
            fm.cmd = "backoffice";
            fm.ShowDialog();
            if (fm.m_bBackoffice)
            {
               
                btncompanyok frmbcok = new btncompanyok();
                frmbcok.ShowDialog();
               

            }
        }
        /// <summary>
        /// When m_bDiscountPW is set, the discount login must set m_bDis before anything changes.
        /// After that, pnlvip toggles between shown and hidden. Whichever way it toggles,
        /// flpholiday is hidden and btnpayaa is disabled.
        /// </summary>
        private void btndiscount_Click(object sender, EventArgs e)
        {
            if (m_bDiscountPW)
            {
                adminLogin fm = new adminLogin();
                fm.cmd = "dis";
                fm.ShowDialog();
                if (!fm.m_bDis)
                {
                    return;
                }
            }
            // Size and position are fixed on every call, so the panel always appears at the same
            // place whatever it was moved or sized to before.
            pnlvip.Size = new Size(487, 74);
            pnlvip.Location = new Point(20, 412);
            pnlvip.BringToFront();
            if (pnlvip.Visible)
            {
                pnlvip.Visible = false;
            }
            else
            {
                pnlvip.Visible = true;
            }
            flpholiday.Visible = false;
            btnpayaa.Enabled = false;
        }

        private void txtother_TextChanged(object sender, EventArgs e)
        {
        }


        private void txtDiscountPercent_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clears the box, takes a rate from the pinpad dialog and reapplies the discount at once.
        /// If the pinpad returns an empty m_sAdmount, the box stays empty and
        /// btnApplyDiscount_Click still runs.
        /// </summary>
        private void txtDiscountPercent_Click(object sender, EventArgs e)
        {
            txtDiscountPercent.Text = "";
            pinpad f = new pinpad();
            f.m_iLocation = 2;
            f.m_sText = "Enter Discount Rate";
            f.ShowDialog();
            txtDiscountPercent.Text = f.m_sAdmount;
            btnApplyDiscount_Click(sender, e);
        }

        /// <summary>
        /// Works like the rate box but for a total amount. Both pass their own text box as the
        /// sender to btnApplyDiscount_Click.
        /// </summary>
        private void txtDiscountTotal_Click(object sender, EventArgs e)
        {
            txtDiscountTotal.Text = "";
            pinpad f = new pinpad();
            f.m_iLocation = 2;
            f.m_sText = "Enter Total Amount";
            f.ShowDialog();
            txtDiscountTotal.Text = f.m_sAdmount;
            btnApplyDiscount_Click(sender, e);
          
        }
        
        
        /// <summary>
        /// Rebuilds mainpanel from every ebutton row in id order, labelling each button with its
        /// name and the price from price(). When pictures are enabled and the picture folder
        /// exists, each button sits under a 96x78 picture inside a 96x128 cell. Rows with a blank
        /// name still get a button and a cell, but no text. In picture mode they also get no click
        /// handlers.
        /// </summary>
        private void mainItems()
        {


            // Clearing first drops the previous buttons, so repeated calls do not duplicate the
            // menu.
            mainpanel.Controls.Clear();
            int nLoad = 0;

            if (dst.Tables["mainitem"] != null)
            {
                dst.Tables["mainitem"].Clear();
            }
            string sqlStr = " SELECT DISTINCT b.* FROM ebutton b ";
            sqlStr += " ORDER BY b.id ";
            try
            {
                myAdapter = new SqlDataAdapter(sqlStr, myConnection);
                nLoad = myAdapter.Fill(dst, "mainitem");
            }
            catch (Exception ex)
            {
                Program.ShowExp(sqlStr, ex);
                myConnection.Close();
                return;
            }
            for (int i = 0; i < nLoad; i++)
            {
                DataRow row = dst.Tables["mainitem"].Rows[i];
                string itemname = row["name"].ToString();
                string itemcode = row["code"].ToString();
                string itemcolor = row["color"].ToString();
                
                Button b = new Button();
                b.BackColor = Color.Transparent;
                b.ForeColor = Color.Gainsboro;
                // Colour codes "0" to "7" choose the background image and text colour. Any other
                // value leaves no background image and keeps the Gainsboro text set above.
                switch (itemcolor)
                {
                    case "0":
                        b.BackgroundImage = RALVOLIX.Properties.Resources.btn;
                        b.ForeColor = Color.White;
                        break;
                    case "1":
                        b.BackgroundImage = RALVOLIX.Properties.Resources.btn_red;
                        b.ForeColor = Color.White;
                        break;
                    case "2":
                        b.BackgroundImage = RALVOLIX.Properties.Resources.btn_purple;
                        b.ForeColor =Color.White;
                        break;
                    case "3":
                        b.BackgroundImage = RALVOLIX.Properties.Resources.btn_green;
                        b.ForeColor = Color.White;
                        break;
                    case "4":
                        b.BackgroundImage = RALVOLIX.Properties.Resources.btn_brown;
                        b.ForeColor = Color.White;
                        break;
                    case "5":
                        b.BackgroundImage = RALVOLIX.Properties.Resources.btn_grey;
                        b.ForeColor = Color.White;
                        break;
                    case "6":
                        b.BackgroundImage = RALVOLIX.Properties.Resources.btn_withe;
                        b.ForeColor = Color.Red;
                        break;
                    case "7":
                        b.BackgroundImage = RALVOLIX.Properties.Resources.btn_yellow;
                        b.ForeColor = Color.Red;
                        break;

                }
               
                b.AutoSize = false;
                // With pictures the button is 50 pixels high instead of 60, so the 78-pixel
                // picture plus the button add up to the 128-pixel cell height.
                if (Program.m_bEnablePic && Directory.Exists(Program.m_Picroot))
                {
                    b.Size = new System.Drawing.Size(96, 50);
                }
                else
                {
                    b.Size = new System.Drawing.Size(96, 60);
                }
                b.FlatStyle = FlatStyle.Popup;
                b.FlatAppearance.BorderSize = 1;
                b.BackgroundImageLayout = ImageLayout.Stretch;
                b.BackColor = Color.Transparent;
                b.FlatAppearance.BorderSize = 0;

               
                if (itemname.Trim() != "")
                {
                    // Each named button runs one price query. Item codes must be numeric, because
                    // int.Parse throws on any other text. The price uses the current culture's
                    // currency format, for example 12.5 shows as "$12.50" under en-US.
                    b.Text = itemname + "\r\n" + price(int.Parse(itemcode)).ToString("c");
                }
                b.Font = new System.Drawing.Font("Arial", 10f, FontStyle.Bold);
                b.Name = itemcode;
                b.UseVisualStyleBackColor = false;
                FlowLayoutPanel cell=new FlowLayoutPanel();
                cell.Height = 128;
                cell.Width = 96;
                PictureBox pb = new PictureBox();
                pb.Name = itemcode;
                if (Program.m_bEnablePic && Directory.Exists(Program.m_Picroot))
                {

                    // Each item's picture is a file named after its code in the picture folder,
                    // for example code 105 maps to "105.jpg" there.
                    string filename  = Program.m_Picroot + "\\" + itemcode + ".jpg";
                   
                    if (File.Exists(filename))
                    {
                        Bitmap photo;
                        // The loaded image is copied into a new 96x78 bitmap and the source is
                        // disposed when the using ends. This means the picture box does not hold
                        // the file open.
                        using (Image src = Image.FromFile(filename))
                            photo = new Bitmap(src, new Size(96, 78));
                        pb.Image = photo;
                        pb.Height = 78;
                        pb.Width = 96;
                        pb.Show();
                        pb.Image = photo;
                        
                    }
                    else
                    {
                        // An item without its own picture falls back to plates.jpg, and without
                        // that to a blank 96x78 bitmap. Every cell therefore gets a picture of the
                        // same size.
                        filename = Program.m_Picroot + "\\plates.jpg";
                        Bitmap photo ;
                        if (File.Exists(Program.m_Picroot + "\\plates.jpg"))
                        {

                            using (Image src = Image.FromFile(filename))
                                photo = new Bitmap(src, new Size(96, 78));
                        }
                        else
                        {
                            photo = new Bitmap(96, 78);
                        }
                        
                        pb.Image = photo;
                        pb.Height = 78;
                        pb.Width = 96;
                        pb.Show();
                        pb.Image = photo;
                    }
                    // Only named items get handlers: the picture's click goes to
                    // addMenuItemFunctionForPictureBox and the button's mouse-down goes to
                    // DisAbleButton. The picture box and the button both carry the item code as
                    // their Name.
                    if (itemname.Trim() != "")
                    {
                        pb.Click += new EventHandler(addMenuItemFunctionForPictureBox);
                        b.MouseDown += new MouseEventHandler(DisAbleButton);
                    }
                    cell.Controls.Add(pb);
                    cell.Controls.Add(b);
                    mainpanel.Controls.Add(cell);
                }
                else
                {
                    // Without pictures, the button goes straight into mainpanel and always gets
                    // the mouse-down handler, whether it has a name or not.
                    mainpanel.Controls.Add(b);
                    b.MouseDown += new MouseEventHandler(DisAbleButton);
                }
            }
        }

        private void lbltblid_Click(object sender, EventArgs e)
        {
            mainpanel.Visible = true;
        }

        /// <summary>
        /// Flips mainpanel between shown and hidden on each press.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            if (mainpanel.Visible)
            {
                mainpanel.Visible = false;
            }
            else
            {
                mainpanel.Visible = true;
            }
        }

        /// <summary>
        /// Looks up the code at branch 1 in code_branch and returns price1, or 0 when no row
        /// matches or the query fails. It switches to special_price only when three conditions all
        /// hold: the special flag is set, today's promo_dayN column is true, and the current time
        /// lies strictly between the special start and end times. Only the first returned row is
        /// used.
        /// </summary>
        private double price(int code)
        {

            DateTime curr = System.DateTime.Now;

            // DayOfWeek numbers Sunday as 0 through Saturday as 6, so on a Wednesday the query
            // reads promo_day3 as promo_day.
            int currweekday = (int)curr.DayOfWeek;

            if (dst.Tables["price"] != null)
            {
                dst.Tables["price"].Clear();
            }
            string sqlStr = " SELECT DISTINCT ";
             // The ISNULL defaults make an unset special window cover 00:00 to 23:59, and read a
             // missing price1 or special flag as 0.
             sqlStr += " ISNULL(price1,0) AS price1, ISNULL(special, 0) AS special, special_price, ISNULL(special_price_begin_date, '00:00') as special_price_begin_date, ISNULL(special_price_end_date, '23:59') AS special_price_end_date ";
            sqlStr += " , promo_day" + currweekday + " as promo_day ";
            sqlStr += " FROM code_branch ";
            sqlStr += " WHERE 1=1";
            sqlStr += " AND code = '" + code + "' AND branch_id=1";
            try
            {

                myAdapter = new SqlDataAdapter(sqlStr, myConnection);
                int nLoad = myAdapter.Fill(dst, "price");
                if (nLoad <= 0)
                {
                    return 0;
                }
            }
            catch (Exception ex)
            {
                Program.ShowExp(sqlStr, ex);
                myConnection.Close();
                return 0;
            }
            DataRow row = dst.Tables["price"].Rows[0];
            string stPrice = dst.Tables["price"].Rows[0]["price1"].ToString();
            string stSP = dst.Tables["price"].Rows[0]["special_price"].ToString();
            bool bSP = Program.MyBooleanParse( dst.Tables["price"].Rows[0]["special"].ToString());
            string startshow = "";
            // Start and end are reduced to HH:mm, dropping any date part, so only the time of day
            // counts. Parsing a bare time such as "11:30" later gives that time on today's date.
            // That value is compared with dtshow, which holds the current date and minute.
            if (row["special_price_begin_date"].ToString() != null && row["special_price_begin_date"].ToString() != "")
            {
                DateTime start = DateTime.Parse(row["special_price_begin_date"].ToString());
                startshow = start.ToString("HH:mm");
            }
            else
            {
                startshow = "00:01";
            }
            string endshow = "";
            if (row["special_price_end_date"].ToString() != null && row["special_price_end_date"].ToString() != "")
            {
                DateTime end = DateTime.Parse(row["special_price_end_date"].ToString());
                endshow = end.ToString("HH:mm");

            }
            else
            {
                endshow = "23:59";
            }

            string dtshow = DateTime.Now.ToString("dd/MM/yyyy HH:mm");
            bool bPromoDay = Program.MyBooleanParse(row["promo_day"].ToString());
            if (endshow !="01/01/1900 00:00") { 
            if (bSP)
            {
               // Both comparisons are strict. For example, an 11:30–14:00 window applies from
               // 11:31 through 13:59 but not at 11:30 or at 14:00, since dtshow has no seconds.
               if (bSP == true && DateTime.Compare(DateTime.Parse(startshow), DateTime.Parse(dtshow)) < 0 && DateTime.Compare(DateTime.Parse(endshow), DateTime.Parse(dtshow)) > 0)
                {
                    // A special window on a weekday whose promo flag is false keeps price1.
                    if (bPromoDay)
                    {
                        stPrice = stSP;
                    }
                }
            }


            }
            // Both price values stay as text until this single conversion through MyDoubleParse.
            return Program.MyDoubleParse(stPrice);
        }

        /// <summary>
        /// Opens the clock in/out dialog modally and waits for it to close.
        /// </summary>
        private void btnClock_Click(object sender, EventArgs e)
        {
            clockinout fm = new clockinout();
            fm.ShowDialog();
            
        }

        /// <summary>
        /// Uses the same backoffice login as panel7_Click, and calls PrepareTables after the
        /// btncompanyok dialog closes.
        /// </summary>
        private void btnupdateprice_Click(object sender, EventArgs e)
        {
            adminLogin fm = new adminLogin();
            fm.cmd = "backoffice";
            fm.ShowDialog();
            if (fm.m_bBackoffice)
            {

                btncompanyok frmbcok = new btncompanyok();
                frmbcok.ShowDialog();
                PrepareTables();
            }
        }

        /// <summary>
        /// Records free text as an extra on a cart item. One batch inserts an extra_option row (qty
        /// 1, price '0', special_cat_id '1', is_special '0') and appends "(txt)" to the matching
        /// table_item name. The stored table_id is m_nCurrentCart + 1, so cart 0 is written as
        /// table 1. On success, the selected cart row's cc_name gets the same suffix and m_bText is
        /// cleared. On failure, neither change happens and the method returns false.
        /// </summary>
        private bool DoAddTextToExtra(string kid, string txt, string itemcode)
        {
            string sqlStr = " INSERT INTO extra_option(oid, kid, table_id, name, qty, price, special_cat_id, is_special)";
            sqlStr += " VALUES (@oid, @kid, '" + (m_nCurrentCart+1) + "', @txt, 1, '0', '1','0')";
            sqlStr += " UPDATE table_item SET name = name + '(' + @txt + ')' WHERE id = @kid ";
            try
            {

                // The INSERT and UPDATE are sent as one command text and run by a single
                // ExecuteNonQuery.
                myCommand = new SqlCommand(sqlStr);
                myCommand.Parameters.AddWithValue("@oid", itemcode ?? "");
                myCommand.Parameters.AddWithValue("@kid", kid ?? "");
                myCommand.Parameters.AddWithValue("@txt", txt ?? "");
                myCommand.Connection = myConnection;
                myCommand.Connection.Open();
                myCommand.ExecuteNonQuery();
                myCommand.Connection.Close();
            }
            catch (Exception ex)
            {
                Program.ShowExp(sqlStr, ex);
                myConnection.Close();
                return false;
            }
            
                // The grid row changes only after the database statement succeeded, which keeps
                // the screen name matching table_item. m_nCartCurrentRow must be a valid row index
                // here.
                cart.Rows[m_nCartCurrentRow].Cells["cc_name"].Value = cart.Rows[m_nCartCurrentRow].Cells["cc_name"].Value.ToString() + "(" + txt + ")";
                m_bText = false;

            return true;
            
        }
        /// <summary>
        /// Reads is_cut_sp for the code from code_relations. A code with no row returns true and a
        /// query failure returns false. Otherwise the first row's flag decides the result.
        /// </summary>
        private bool DoSingleCut(string code)
        {
            if (dst.Tables["cut"] != null)
            {
                dst.Tables["cut"].Clear();
            }
           
            string sqlStr = " SELECT is_cut_sp FROM code_relations WHERE code = @code";
            try
            {

                myAdapter = new SqlDataAdapter(sqlStr, myConnection);
                myAdapter.SelectCommand.Parameters.AddWithValue("@code", code ?? "");
                int nLoad = myAdapter.Fill(dst, "cut");
                if (nLoad <= 0)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                Program.ShowExp(sqlStr, ex);
                myConnection.Close();
                return false;
            }
            return Program.MyBooleanParse(dst.Tables["cut"].Rows[0]["is_cut_sp"].ToString());
        }

        /// <summary>
        /// Hides both the per-person and the split payment panels and re-enables the discount
        /// button.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            gbaapayment.Visible = false;
            GBSplitPayment.Visible = false;
            btndiscount.Enabled = true;
        }
       

        /// <summary>
        /// Loads the active tables in id order into dst "tables" and keeps their count in
        /// m_nMaxTables, which indexes those rows later. In graphic mode it shows and plays
        /// flashTables. Otherwise it builds one button per table plus a Close button in
        /// contTableLayout.
        /// </summary>
        private void LoadTables()
        {
            if (dst.Tables["tables"] != null)
            {
                dst.Tables["tables"].Clear();
            }


            string sqlStr = " SELECT * FROM tables WHERE activate = 1 ORDER BY id ";
            try
            {
                myAdapter = new SqlDataAdapter(sqlStr, myConnection);
                m_nMaxTables = myAdapter.Fill(dst, "tables");
            }
            catch (Exception ex)
            {
                Program.ShowExp(sqlStr, ex);
                return;
            }
            // This point is reached only after a successful load; a failed query returns before
            // any display changes.
            UpdateTotalPriceDisplay();
            cart.BackgroundImage = RALVOLIX.Properties.Resources.main;

            

            if (Program.m_bEnableGraphicTableLayout)
            {
                contTableLayout.Visible = false;
                pnlFlashTable.Visible = true;
                pnlFlashTable.BringToFront();
                flashTables.Play();
            }
            else
            {
                pnlFlashTable.Visible = false;
                // Reloads (pickup, delivery) rebuild the keys, so the old ones go first.
                contTableLayout.Controls.Clear();
                // The loop counts from 1 while rows count from 0, hence Rows[i - 1]. Only the
                // first table's button gets the red background.
                for (int i = 1; i <= m_nMaxTables; i++)
                {
                    DataRow row = dst.Tables["tables"].Rows[i - 1];
                    Button b = new Button();
                    b.BackColor = Color.Transparent;

                    if (i == 1)
                    {
                        b.BackgroundImage = RALVOLIX.Properties.Resources.keybg1red;

                    }
                    else
                    {
                        b.BackgroundImage = RALVOLIX.Properties.Resources.keybg1;
                    }

                    b.BackgroundImageLayout = ImageLayout.Stretch;
                    b.FlatStyle = FlatStyle.Flat;
                    b.FlatAppearance.MouseDownBackColor = Color.Transparent;
                    b.FlatAppearance.MouseOverBackColor = Color.Transparent;
                    b.Width = 120;
                    b.Height = 75;
                    b.AutoSize = false;
                    b.FlatAppearance.BorderSize = 0;
                    b.ForeColor = Color.Black;
                    b.Text = row["name"].ToString();

                    b.Font = new System.Drawing.Font("Arial", 15f, FontStyle.Bold);
                    // The Name holds the table id, but NewTableButton_Click finds the row by the
                    // button text. Table names therefore need to be distinct for the right row to
                    // be found.
                    b.Name = "Table" + row["id"].ToString();
                    b.UseVisualStyleBackColor = true;
                    b.Click += new EventHandler(NewTableButton_Click);
                    b.KeyDown += new KeyEventHandler(OnFormKeyDown);
                    contTableLayout.Controls.Add(b);

                }

                // The Close button shares NewTableButton_Click, which recognises it by the Name
                // "btnBack".
                Button bc = new Button();
                bc.BackColor = Color.Transparent;
                bc.BackgroundImage = RALVOLIX.Properties.Resources.keybg1red;
                bc.BackgroundImageLayout = ImageLayout.Stretch;
                bc.FlatStyle = FlatStyle.Flat;
                bc.Width = 120;
                bc.Height = 75;
                bc.AutoSize = false;
                bc.FlatAppearance.BorderSize = 0;
                bc.ForeColor = Color.Black;
                bc.Text = "Close";

                bc.Font = new System.Drawing.Font("Arial", 15f, FontStyle.Bold);
                bc.Name = "btnBack";
                bc.UseVisualStyleBackColor = true;
                bc.Click += new EventHandler(NewTableButton_Click);
                bc.KeyDown += new KeyEventHandler(OnFormKeyDown);


                contTableLayout.Controls.Add(bc);

                // Any count above 32 resizes the panel to 1024x460. int.Parse succeeds only when
                // (count + 1) / 8 is whole, for example 39 tables give 40 / 8 = 5. Otherwise the
                // catch adds the gap to the next whole number, worked out from the first decimal
                // digit.
                if (m_nMaxTables > 32)
                {
                    double dRows = (1 + Double.Parse(m_nMaxTables.ToString())) / 8f;
                    string sRows = dRows.ToString();
                    double dRowsUp = 0;
                    try
                    {
                        int i = int.Parse(sRows);
                        dRowsUp = dRows;
                    }
                    catch
                    {
                        string sFraction = sRows.Substring(sRows.IndexOf("."), 2);
                        double dToNext = 1f - Double.Parse(sFraction);
                        dRowsUp = dRows + dToNext;
                    }

                    int nHeight = Program.MyIntParse(dRowsUp.ToString()) * 85;
                    contTableLayout.Size = new System.Drawing.Size(1024, 460);
                }
                // The panel is placed at (0, 300) whatever the table count.
                contTableLayout.Location = new Point(0, 300);
            }
        }

        /// <summary>
        /// Finds the row whose name equals the pressed button's text, clears the change displays on
        /// m_fmad and m_fmads, switches to the main view, passes the row index to HandleTableClick
        /// and hides the layout. For the Close button, or for text matching no row, nTB ends at
        /// Rows.Count, one past the last row, and that value is still passed on.
        /// </summary>
        private void NewTableButton_Click(object sender, EventArgs e)
        {
            Button b = (Button)sender;
            string tabname = b.Text;
            if(b.Name=="btnBack"){
                contTableLayout.Visible = false;
            }
            int nTB = 0;
            for (; nTB < dst.Tables["tables"].Rows.Count; nTB++)
            {
                if (dst.Tables["tables"].Rows[nTB]["name"].ToString() == tabname)
                    break;
            }
            m_fmad.showchange.Text = "";
            m_fmad.txtshowchange.Text = "";
            m_fmad.labelChange.Text = "";
            m_fmads.showchange.Text = "";
            m_fmads.labelChange.Text = "";
            btnMain_Click(sender, e);
            HandleTableClick(nTB);
            contTableLayout.Visible = false;
        }

        /// <summary>
        /// Cashout cannot be combined with a credit card. Any typed cashout or nonzero m_dCashout
        /// is cleared, after a message, before btnCrP_Click switches to credit payment.
        /// </summary>
        private void txtCredit_Click_1(object sender, EventArgs e)
        {

            if (txtCashout.Text.Trim() != "" || m_dCashout != 0)
            {
                MessageBox.Show("Error, No cashout on credit card payment");
                txtCashout.Text = "";
                m_dCashout = 0;
                txtCashout.BackColor = Color.White;
                txtCredit.Focus();
            }
            btnCrP_Click(sender, e);
            txtCredit.SelectAll();
        }

        /// <summary>
        /// Splits a barcode of the form amount*code at its first '*'. The part before is returned
        /// as the amount and the part after goes back through newBarcode. For example, "12.50*4001"
        /// passes "12.50" to MyDoubleParse and sets newBarcode to "4001". Without a '*', IndexOf
        /// gives -1 and Substring(0, -1) throws ArgumentOutOfRangeException.
        /// </summary>
        private double doBarcodePrice(string barcode, ref string newBarcode)
        {
            int monind = barcode.IndexOf("*");
            string monstr = barcode.Substring(0, monind);


            newBarcode = barcode.Substring(monind + 1, barcode.Length - monind - 1);
            return Program.MyDoubleParse(monstr);
        }
        private void txtother_Click(object sender, EventArgs e)
        {
            // A card id of 0 means no customer is chosen. The user is told so and cash payment is
            // selected instead.
            if (m_nCardId.ToString().Trim() == "0")
            {
                MessageBox.Show("Please select customer");
                btnCashP_Click(null, null);
            }
        }

        /// <summary>
        /// Returns the card id for a barcode as text, or "" when there is no match or the query
        /// fails. If several cards share the barcode, the first returned row wins.
        /// </summary>
        private string getVIPId(string barcode)
        {
            if (dst.Tables["getid"] != null)
            {
                dst.Tables["getid"].Clear();
            }
            string sqlStr = " SELECT id FROM card WHERE barcode = @barcode";
            try
            {

                myAdapter = new SqlDataAdapter(sqlStr, myConnection);
                myAdapter.SelectCommand.Parameters.AddWithValue("@barcode", barcode ?? "");
                int nLoad = myAdapter.Fill(dst, "getid");
                if (nLoad <= 0)
                {
                    return "";
                }
            }
            catch (Exception ex)
            {
                Program.ShowExp(sqlStr, ex);
                myConnection.Close();
                return "";
            }
            return dst.Tables["getid"].Rows[0]["id"].ToString();
        }

        private void txtCash_Click_1(object sender, EventArgs e)
        {
            // Switches to cash payment, then selects the box's text so a typed amount replaces it
            // instead of being appended.
            btnCashP_Click(sender, e);
            txtCash.SelectAll();
        }

        private void txtEftpos_Click_1(object sender, EventArgs e)
        {
            // Switches to EFTPOS payment, then selects the text for the same reason as the cash
            // box.
            btnEftposP_Click(sender, e);
            txtEftpos.SelectAll();
        }

        private void txtEftpos_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void txtCredit_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void txtCheque_KeyPress(object sender, KeyPressEventArgs e)
        {
        }
        /// <summary>
        /// Toggles the per-person split panel, but refuses with a message while labelAE is visible,
        /// which SplitByMenu_Click sets. Closing the panel also clears txtPerson. GBSplitPayment is
        /// hidden and focus moves to txtPerson whichever way the panel toggles.
        /// </summary>
        private void SplitByPerson_Click(object sender, EventArgs e)//aa
        {
            ResetPaymentLabels();
            if (labelAE.Visible == true)
            {
                FormMSG frmMSG = new FormMSG();
                frmMSG.m_sMsg = "AA Payment already applied for this payment";
                frmMSG.ShowDialog();
                return;
            }
            gbaapayment.Location = new Point(395, 250);
            gbaapayment.Size = new Size(418, 84);
            gbaapayment.BringToFront();
            GBSplitPayment.Visible = false;
            if (gbaapayment.Visible)
            {
                gbaapayment.Visible = false;
                txtPerson.Text = "";
            }
            else
            {
                gbaapayment.Visible = true;
            }
            txtPerson.Focus();


        }

        /// <summary>
        /// Inserts one manual_payment row. TID, RID and TblID are written into the text as
        /// integers, while the string values are sent as parameters, with null sent as "". Returns
        /// false after reporting a failure.
        /// </summary>
        private bool DoInsertManualPayment(int TID, string ItemCode, int RID, string price, int TblID, string name, string qty, string discount)
        {
            string sqlStr = "INSERT INTO manual_payment (id, item_code, item_row_id, item_price, item_table, item_name, qty, discount) VALUES (";
            sqlStr += TID + ", @item_code, " + RID + ", @item_price, " + TblID + ", @item_name, @qty, @discount)";

            try
            {

                myCommand = new SqlCommand(sqlStr);
                myCommand.Parameters.AddWithValue("@item_code", ItemCode ?? "");
                myCommand.Parameters.AddWithValue("@item_price", price ?? "");
                myCommand.Parameters.AddWithValue("@item_name", name ?? "");
                myCommand.Parameters.AddWithValue("@qty", qty ?? "");
                myCommand.Parameters.AddWithValue("@discount", discount ?? "");
                myCommand.Connection = myConnection;
                myCommand.Connection.Open();
                myCommand.ExecuteNonQuery();
                myCommand.Connection.Close();
            }
            catch (Exception ex)
            {
                Program.ShowExp(sqlStr, ex);
                myConnection.Close();
                return false;
            }
            return true;
        }
        /// <summary>
        /// Starts a split by menu items. It fills mycart from the current cart, skipping rows
        /// SplitPaid reports as paid and rows whose name matches m_sBarcodeItem ignoring case. Each
        /// added grid row is also written to manual_payment under the id of the current table. It
        /// sets m_bSplitByMenu and shows labelAE, which also blocks SplitByPerson_Click and a
        /// second call here.
        /// </summary>
        private void SplitByMenu_Click(object sender, EventArgs e)
        {
            ResetPaymentLabels();
            if (labelAE.Visible == true)
            {
                FormMSG frmMSG = new FormMSG();
                frmMSG.m_sMsg = "AA Payment already applied for this payment";
                frmMSG.ShowDialog();
                return;
            }
            mycart.Visible = true;
            panel12.Visible = true;
            GBSplitPayment.Visible = false;
            txtEftpos.Text = "";
            txtCredit.Text = "";
            txtCheque.Text = "";
            txtCash.Text = "";

            // m_nCurrentCart indexes both dst "tables" and dsCart.Tables, so a cart's index must
            // equal its table's row position from LoadTables.
            int ntid = int.Parse(dst.Tables["tables"].Rows[m_nCurrentCart]["id"].ToString());
            m_dSplitTotal = 0;

            m_bSplitByMenu = true;
            labelAEValue.Text = m_dSplitTotal.ToString("c");
            labelAE.Visible = true;
            labelAEValue.Visible = true;
            contMenuInsert.Visible = true;
            BalanceDispBox.Text = "";
            System.Data.DataTable dtCart = dsCart.Tables[m_nCurrentCart];
            mycart.Rows.Clear();


            // dtCart and cart are read at the same index, so their rows must be in the same
            // order.
            for (int i = 0; i < cart.Rows.Count; i++)
            {
                string cRow = cart.Rows[i].Cells["cc_last"].Value.ToString();
                if (!this.SplitPaid(cRow))
                {
                    string name = "";
                    // Mode 1 takes name_cn and mode 0 takes name; any other mode also falls to
                    // name, because name is still empty. In mode 1 an empty name_cn stays empty,
                    // since the else branch is not evaluated.
                    if (m_nLanguageMode == 1)//chinese
                    {
                        name = dtCart.Rows[i]["name_cn"].ToString();
                    }
                    else if (name == "" || m_nLanguageMode == 0)
                    {
                        name = dtCart.Rows[i]["name"].ToString();
                    }
                    
                    if (name.ToLower() == m_sBarcodeItem.ToLower())
                    {
                    }
                    else
                    {
                        double dQty = Program.MyDoubleParse(dtCart.Rows[i]["qty"].ToString());
                        string sDiscount = cart.Rows[i].Cells["cc_dis"].Value.ToString();

                        // Whole quantities are detected by the absence of '.' in dQty's text. For
                        // example, 3 prints as "3" and gives three unit rows at the unit price,
                        // while 1.5 prints as "1.5" and gives one row at the line total.
                        if (dQty.ToString().IndexOf(".") == -1)
                        {//integer
                            string[] row = { dtCart.Rows[i]["code"].ToString(), name, dtCart.Rows[i]["price"].ToString(), sDiscount, cRow, "0" };

                            // Each unit is inserted at index iqty, so this cart row's units go to
                            // the top and push earlier rows down. myMenuId is the grid size after
                            // insertion minus one, a running number that is also stored as
                            // item_row_id. For example, cart rows A with qty 2 and then B with qty
                            // 1 give ids 0 and 1 to A's units and 2 to B, with the grid reading B,
                            // A, A.
                            for (int iqty = 0; iqty < dQty; iqty++)
                            {
                                mycart.Rows.Insert(iqty, row);
                                mycart.Rows[iqty].Cells["myMenuId"].Value = (mycart.Rows.Count - 1).ToString();
                                DoInsertManualPayment(int.Parse(cRow), dtCart.Rows[i]["code"].ToString(), (mycart.Rows.Count - 1), dtCart.Rows[i]["price"].ToString(), ntid, name, "1", sDiscount);
                            }

                        }
                        else if (dQty.ToString().IndexOf(".") != -1)
                        {
                            string[] row = { dtCart.Rows[i]["code"].ToString(), name, dtCart.Rows[i]["total"].ToString(), sDiscount, cRow, "0" };
                            mycart.Rows.Insert(0, row);
                            mycart.Rows[0].Cells["myMenuId"].Value = (mycart.Rows.Count - 1).ToString();
                            DoInsertManualPayment(int.Parse(cRow), dtCart.Rows[i]["code"].ToString(), (mycart.Rows.Count - 1), dtCart.Rows[i]["total"].ToString(), ntid, name, dQty.ToString(), sDiscount);
                        }

                    }
                }
            }

            // The last grid row is deselected after filling; from then on, selection follows
            // myMarked in mycart_MouseUp.
            if (mycart.Rows.Count > 0)
            {
                mycart.Rows[mycart.Rows.Count - 1].Selected = false;

            }
            // m_nPaymentMenuLeft starts as the number of unit rows that were added.
            m_nPaymentMenuLeft = mycart.Rows.Count;
            pamentInfo();
            btnApplyDiscount.Enabled = false;
        }


        /// <summary>
        /// Sets each row's selection from its myMarked value, then rebuilds the split figures from
        /// scratch. m_dSplitTotal becomes the sum of the marked myPrice values, for example 4.50
        /// and 3.00 marked give 7.50. m_info collects display lines and m_info2 collects receipt
        /// lines of the form "QTY 1 @ price".
        /// </summary>
        private void mycart_MouseUp(object sender, MouseEventArgs e)
        {

            for (int j = 0; j < mycart.Rows.Count; j++)
            {
                if (mycart.Rows[j].Cells["myMarked"].Value.ToString() == "1")
                {
                    mycart.Rows[j].Selected = true;
                }
                else
                {
                    mycart.Rows[j].Selected = false;
                }
            }


            m_dSplitTotal = 0;

            m_info = "";
            m_info2 = "";
            BalanceDispBox.Text = "";
            for (int i = 0; i < mycart.Rows.Count; i++)
            {
                if (mycart.Rows[i].Cells["myMarked"].Value.ToString() == "1")
                {
                    double dPrice = Program.MyMoneyParse(mycart.Rows[i].Cells["myPrice"].Value.ToString());
                        m_dSplitTotal = m_dSplitTotal + dPrice;


                    labelAEValue.Text = m_dSplitTotal.ToString("c");

                    m_info += "\n" + mycart.Rows[i].Cells["myDescription"].Value.ToString() + " " + dPrice.ToString("c");

                    m_info2 = m_info2 + mycart.Rows[i].Cells["myDescription"].Value.ToString() + "\r\n";
                    m_info2 = m_info2 + Program.PrintPadding("QTY 1 @ ", dPrice.ToString("c"), " ") + "\r\n";
                    // BalanceDispBox is rewritten for each marked row, so it ends showing all
                    // marked lines followed by pamentInfo2's text.
                    BalanceDispBox.Text = m_info + pamentInfo2();
                }
            }
            // With no row marked the split total shows 0.
            labelAEValue.Text = m_dSplitTotal.ToString("c");

        }

        /// <summary>
        /// Header clicks arrive with RowIndex -1 and are ignored. A click on any cell toggles that
        /// row's myMarked, where "0" becomes "1" and any other value becomes "0".
        /// </summary>
        private void mycart_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }

            if (mycart.Rows[e.RowIndex].Cells["myMarked"].Value.ToString() == "0")
            {
                mycart.Rows[e.RowIndex].Cells["myMarked"].Value = "1";
            }
            else
            {
                mycart.Rows[e.RowIndex].Cells["myMarked"].Value = "0";
            }
        }

        /// <summary>
        /// Deletes every manual_payment_paid_item row for the table, whose id is written into the
        /// text as an integer. Returns false after reporting a failure.
        /// </summary>
        private bool DoClearManualPaymentItem(int TblID)
        {
            string sqlDel = "DELETE FROM manual_payment_paid_item WHERE item_table=" + TblID;
            try
            {
                myCommand = new SqlCommand(sqlDel);
                myCommand.Connection = myConnection;
                myCommand.Connection.Open();
                myCommand.ExecuteNonQuery();
                myCommand.Connection.Close();
            }
            catch (Exception ex)
            {
                Program.ShowExp(sqlDel, ex);
                myConnection.Close();
                return false;
            }
            return true;

        }

        //retrieve number of items from ManualPaymentItem else where
        private bool DoRetrieveItemCount(int tbid)
        {
            // Fills dst "itemcount" with the table's paid rows and returns false when there are
            // none or the query fails. id and qty are grouping columns too, so SUM(qty) only adds
            // rows that are identical in every grouped column.
            if (dst.Tables["itemcount"] != null)
            {
                dst.Tables["itemcount"].Clear();
            }
            string sqlStr = "";
            
                sqlStr += "SELECT item_code, SUM(qty) AS qty ,item_price, id, item_name, discount FROM manual_payment_paid_item WHERE item_table =" + tbid;
                sqlStr += " AND paid = 1";
                sqlStr += " GROUP BY item_code, qty, item_price, id, item_name, discount ";
            try
            {

                myAdapter = new SqlDataAdapter(sqlStr, myConnection);
                int nLoad = myAdapter.Fill(dst, "itemcount");
                if (nLoad <= 0)
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Program.ShowExp(sqlStr, ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// For each row in itemcount, deletes the table_item row at this table with that id and
        /// code whose qty is 0. DoRetrieveItemCount's result is not checked, so the loop reads
        /// whatever the itemcount table holds after the call.
        /// </summary>
        private bool DoCleanUpPaidItem(int tbid)
        {
            DoRetrieveItemCount(tbid);
            for (int i = 0; i < dst.Tables["itemcount"].Rows.Count; i++)
            {
                DataRow row = dst.Tables["itemcount"].Rows[i];
                string itemcode = row["item_code"].ToString();
                string id = row["id"].ToString();

                string sqlStr = "DELETE FROM table_item WHERE table_id =" + tbid;
                sqlStr += " AND id = @id";
                sqlStr += " AND code = @code";
                sqlStr += " AND qty = 0 ";
                try
                {

                    myCommand = new SqlCommand(sqlStr);
                    myCommand.Parameters.AddWithValue("@id", id);
                    myCommand.Parameters.AddWithValue("@code", itemcode);
                    myCommand.Connection = myConnection;
                    myCommand.Connection.Open();
                    myCommand.ExecuteNonQuery();
                    myCommand.Connection.Close();
                }
                catch (Exception ex)
                {
                    Program.ShowExp(sqlStr, ex);
                    myConnection.Close();
                    // The first failing delete stops the loop and returns false; deletes already
                    // run stay in effect.
                    return false;
                }

            }


            return true;

        }
    }
}
