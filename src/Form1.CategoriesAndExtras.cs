/*
 * Builds the touch screens of the point-of-sale form: category buttons, a grid of item buttons for
 * one category, and panels of extra options for a cart line. It also keeps the item_mandetory
 * table, which tracks the required extras of each cart line. Each read clears a named table in the
 * shared DataSet dst and fills it through the shared myAdapter. Fill appends rows, so the clearing
 * comes first. Each write is a SqlCommand that opens myConnection, runs one statement and closes
 * it again. The cart button handlers all act on m_nCartCurrentRow, which cart_SelectionChanged
 * keeps up to date.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Data.SqlClient;


namespace RALVOLIX
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Build Catgory Buttons on Windows Form
        /// </summary>
        private void buildCat()
        {
            // Old category buttons are removed before the rebuild, so repeated calls do not stack
            // duplicates.
            flpLeftCat.Controls.Clear();

            // Fill appends to an existing table, so the "maincat" rows from the last call are
            // cleared first. Otherwise the loop below, which reads rows 0 to offset-1, would read
            // stale rows.
            if ((dst.Tables["maincat"]) != null)
            {
                dst.Tables["maincat"].Clear();
            }

            int offset = 0;

            // Category names are trimmed in SQL, and the listed values get no button. Both
            // spellings of 'Brands' are excluded explicitly.
            string stSelect = " SELECT DISTINCT RTRIM(LTRIM(cat)) AS cat ";
            stSelect += " FROM catalog ";
            stSelect += " WHERE cat <> 'Brands' and cat <> 'brands' AND cat <> 'ServiceItem' ";
            stSelect += " AND cat <> 'Others'";
            stSelect += " GROUP BY cat ";


            try
            {
                myAdapter = new SqlDataAdapter(stSelect, myConnection);
                // Fill returns the number of rows it added. With zero rows the method returns and
                // the panel stays empty. When myConnection is closed, Fill opens it and closes it
                // again itself.
                offset = myAdapter.Fill(dst, "maincat");
                if (offset <= 0)
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                // On failure the query text and the exception go to Program.ShowExp, the
                // connection is closed and the panel is left empty.
                Program.ShowExp(stSelect, ex);
                myConnection.Close();
                return;
            }


            for (int catRow = 0; catRow < offset; ++catRow)
            {
                // Row catRow of the freshly cleared table matches the loop index, so the rows are
                // read in the order the query returned them.
                DataRow drRow = dst.Tables["maincat"].Rows[catRow];
                string catname = drRow["cat"].ToString();
                Button catButton = new Button();
                catButton.BackColor = System.Drawing.Color.AliceBlue;
                catButton.BackgroundImage = global::RALVOLIX.Properties.Resources.perple;
                catButton.AutoSize = false;
                catButton.Size = new System.Drawing.Size(85, 52);
                catButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
                catButton.FlatAppearance.BorderSize = 0;
                catButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                catButton.ForeColor = System.Drawing.Color.Gainsboro;
                catButton.Text = catname;
                catButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
                // Buttons are named "Menu" plus their row index ("Menu0", "Menu1", ...), show the
                // category name as text and all share NewMenuButton_Click.
                catButton.Name = "Menu" + catRow ;
                catButton.UseVisualStyleBackColor = false;
                catButton.Click += new System.EventHandler(this.NewMenuButton_Click);
                flpLeftCat.Controls.Add(catButton);


            }


        }


        /// <summary>
        /// Build current catgory's list
        /// </summary>
        private void currentCatList(String cat)
        {

            // The old category's buttons are disposed, so their handles do not pile up.
            for (int i = flncurrentcat.Controls.Count - 1; i >= 0; i--) flncurrentcat.Controls[i].Dispose();
            flncurrentcat.Controls.Clear();
            // The main items go back behind the category and extra panels, as in the designer.
            flwpanelmain.SendToBack();
            // A blank or whitespace-only category falls back to m_sMainCat, so an empty argument
            // shows that default category.
            if (cat.Trim() == "")
            {

                cat = m_sMainCat;

            }
            // Stale "catlist" rows are cleared because Fill would append to them and the loop
            // indexes rows from 0.
            if ((dst.Tables["catlist"]) != null)
            {
                dst.Tables["catlist"].Clear();
            }


            int offset = 0;

            // Selects the category's items with their branch data. price1 from code_relations
            // becomes "price" and the branch price1 becomes "cbPrice". A missing special flag
            // reads as '0'. The branch test sits in the WHERE clause, so only items that have a
            // code_branch row for m_nBranchId and skip = 0 are returned, ordered by name_cn.
            string stSelect = " SELECT DISTINCT c.code, c.name, c.name_cn, c.price1 as price, c.cat, c.s_cat, c.ss_cat , cb.price1 as cbPrice, ISNULL(cb.special, '0') as is_special, cb.special_price";
            stSelect += " FROM code_relations c LEFT OUTER JOIN code_branch cb ON cb.code=c.code ";
            stSelect += " WHERE c.skip = 0 AND c.cat=@cat" + " AND cb.branch_id=" + this.m_nBranchId;
            stSelect += " GROUP BY c.s_cat, c.cat, c.code, c.name, c.name_cn, c.price1, c.ss_cat, cb.price1, cb.special, cb.special_price";
            stSelect += " ORDER BY c.name_cn ";


            try
            {
                myAdapter = new SqlDataAdapter(stSelect, myConnection);
                // The category goes in as the @cat parameter; only the numeric branch id is joined
                // into the text.
                myAdapter.SelectCommand.Parameters.AddWithValue("@cat", cat ?? "");
                offset = myAdapter.Fill(dst, "catlist");

            }
            catch (Exception ex)
            {

                // On failure the method returns before both loops, so the grid gets neither item
                // cells nor padding cells.
                Program.ShowExp(stSelect, ex);
                return;

            }
            for (int catRow = 0; catRow < offset; ++catRow)
            {
                DataRow drRow = dst.Tables["catlist"].Rows[catRow];
                string catname = "";
                // In language mode 1 catname stays empty, so the button shows only the price line.
                // With pictures on, no click handlers are attached below either. In other modes
                // name_cn is used, falling back to name when it is empty.
                if (m_nLanguageMode != 1)
                {
                    catname = drRow["name_cn"].ToString();
                    if (catname == "")
                    {
                        catname = drRow["name"].ToString();
                    }

                }

                string catsname = drRow["code"].ToString();
                string catprice = drRow["price"].ToString();
                // The branch price, the special flag and the special price are read here, but the
                // button text takes its price from price(code) instead.
                Boolean catisspec = Program.MyBooleanParse(drRow["is_special"].ToString());
                string catbranchprice = drRow["cbPrice"].ToString();
                string catspecialprice = drRow["special_price"].ToString();
                String s_cat = drRow["s_cat"].ToString();
                // The text is the name over price(code) formatted as currency in the current
                // culture. For example, "Soup" at 3.5 gives "Soup\r\n$3.50" under en-US. int.Parse
                // throws if code is not a whole number, and nothing in this loop catches that.
                String strCatName = catname + "\r\n" + price(int.Parse(catsname)).ToString("c");
                String strCatsName = catsname;

                System.ComponentModel.ComponentResourceManager res = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
                Button button = new Button();
                button.BackgroundImage = global::RALVOLIX.Properties.Resources.btn;
                button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
                button.AutoSize = false;
                // With pictures enabled and the folder present, the button is 50 high so that it
                // fits under a 78-high picture in a 128-high panel (78 + 50 = 128). Otherwise it
                // is 60 high and goes straight into the grid.
                if (Program.m_bEnablePic && Directory.Exists(Program.m_Picroot))
                {
                    button.Size = new System.Drawing.Size(93, 50);
                }
                else
                {
                    button.Size = new System.Drawing.Size(93, 60);
                }
                button.FlatAppearance.BorderSize = 0;
                button.BackColor = System.Drawing.Color.Transparent;
                button.ForeColor = System.Drawing.Color.Gainsboro;
                button.Text = strCatName;
                button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                button.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);

                // The button and the PictureBox both carry the item code as their Name.
                button.Name = strCatsName;
                // With pictures on, each item cell is its own 93x128 FlowLayoutPanel with the
                // picture above the button.
                FlowLayoutPanel pnl = new FlowLayoutPanel();
                pnl.Height = 128;
                pnl.Width = 93;
                PictureBox pb = new PictureBox();
                pb.Name = catsname;
                if (Program.m_bEnablePic && Directory.Exists(Program.m_Picroot))
                {
                    // The picture path is the picture root plus the code. For example, code 1203
                    // gives <root>\1203.jpg.
                    string sImage = Program.m_Picroot + @"\" + catsname + ".jpg";


                    if (System.IO.File.Exists(sImage))
                    {
                        Image img;
                        // The file is loaded, copied into a new 93x78 Bitmap, and the source is
                        // disposed straight away. Image.FromFile keeps the file locked until
                        // disposal, so the copy lets the file go.
                        using (Image src = Image.FromFile(sImage))
                            img = new Bitmap(src, new Size(93, 78));

                        pb.Image = img;
                        pb.Height = 78;
                        pb.Width = 93;
                        pb.Show();
                        pb.Image = img;
                    }
                    else
                    {
                        // With no item picture, plates.jpg from the same folder is scaled to
                        // 96x78. If that file is missing too, a blank 96x78 bitmap is shown. The
                        // box is 93 wide either way.
                        sImage = Program.m_Picroot + @"\plates.jpg";
                        Image img = new Bitmap(96, 78);

                        if (System.IO.File.Exists(Program.m_Picroot + @"\plates.jpg"))
                        {
                            using (Image src = Image.FromFile(sImage))
                                img = new Bitmap(src, new Size(96, 78));
                        }
                        else
                        {
                            img = new Bitmap(96, 78);
                        }

                        pb.Image = img;
                        pb.Height = 78;
                        pb.Width = 93;
                        pb.Show();
                        pb.Image = img;
                    }

                    // The picture's Click handler and the button's MouseDown handler are attached
                    // only when a display name exists. In language mode 1 the picture cell gets
                    // neither.
                    if (catname.Trim() != "")
                    {
                        pb.Click += new System.EventHandler(this.addMenuItemFunctionForPictureBox);
                        button.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DisAbleButton);
                    }
                    pnl.Controls.Add(pb);
                    pnl.Controls.Add(button);
                    flncurrentcat.Controls.Add(pnl);
                }
                else
                {
                    // Without pictures the bare button goes into the grid with only its MouseDown
                    // handler. Neither branch sets a Click handler on the button.
                    flncurrentcat.Controls.Add(button);
                    button.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DisAbleButton);
                }
            }

            // Padding keeps the grid at 30 cells or more. For example, 12 items give 18 blank
            // cells, and 30 or more items give none. Blank cells have no text and no handlers.
            for (int catRow = 0; catRow < 30 - offset; ++catRow)
            {
                ComponentResourceManager res = new ComponentResourceManager(typeof(Form1));
                Button buttonEmpty = new Button();
                buttonEmpty.BackgroundImage = global::RALVOLIX.Properties.Resources.btn;
                buttonEmpty.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
                buttonEmpty.AutoSize = false;
                buttonEmpty.Size = new System.Drawing.Size(93, 60);
                buttonEmpty.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                buttonEmpty.FlatAppearance.BorderSize = 0;
                buttonEmpty.BackColor = System.Drawing.Color.Transparent;
                buttonEmpty.ForeColor = System.Drawing.Color.Gainsboro;
                buttonEmpty.Text = "";
                buttonEmpty.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
                // Blank cells are named by their padding index ("0", "1", ...). With pictures on
                // they look for <root>\0.jpg, <root>\1.jpg and so on before falling back to
                // plates.jpg, as item cells do.
                buttonEmpty.Name = catRow.ToString() ;
                FlowLayoutPanel pnl = new FlowLayoutPanel();
                pnl.Height = 128;
                pnl.Width = 93;
                PictureBox pb = new PictureBox();
                pb.Name = catRow.ToString() ;
                if (Program.m_bEnablePic && Directory.Exists(Program.m_Picroot))
                {
                    string sImage = Program.m_Picroot + @"\" + catRow.ToString() + ".jpg";


                    if (System.IO.File.Exists(sImage))
                    {
                        Image img;
                        using (Image src = Image.FromFile(sImage))
                            img = new Bitmap(src, new Size(93, 78));

                        pb.Image = img;
                        pb.Height = 78;
                        pb.Width = 93;
                        pb.Show();
                        pb.Image = img;
                    }
                    else
                    {
                        sImage = Program.m_Picroot + @"\plates.jpg";
                        Image img = new Bitmap(96, 78);

                        if (System.IO.File.Exists(Program.m_Picroot + @"\plates.jpg"))
                        {
                            using (Image src = Image.FromFile(sImage))
                                img = new Bitmap(src, new Size(96, 78));
                        }
                        else
                        {
                            img = new Bitmap(96, 78);
                        }

                        pb.Image = img;
                        pb.Height = 78;
                        pb.Width = 93;
                        pb.Show();
                        pb.Image = img;
                    }

                    pnl.Controls.Add(pb);
                    pnl.Controls.Add(buttonEmpty);
                    flncurrentcat.Controls.Add(pnl);
                }
                else
                {
                    flncurrentcat.Controls.Add(buttonEmpty);
                }
            }

        }

        /// <summary>
        /// add extra options on per catgory
        /// </summary>
        private void extraCat(String cat)
        {

            // Both the option panel and the selected-extras panel are emptied before the
            // category's extras are loaded.
            flnitemextra.Controls.Clear();
            flnextraitem.Controls.Clear();
            int offset = 0;

            if ((dst.Tables["extralist"]) != null)
            {
                dst.Tables["extralist"].Clear();
            }

            // Lists every option of each extra linked to the category through extra_option_cat,
            // with the extra's name and special flag. Ordering by extra_name keeps each extra's
            // options next to each other, which the header rule below depends on.
            string stSelect = " SELECT ceo.*, co.name AS extra_name, co.is_special  FROM code_extra_option ceo ";
            stSelect += " LEFT OUTER JOIN code_extra co ON co.id = extra_id ";
            stSelect += " LEFT OUTER JOIN extra_option_cat eco ON eco.extra_id = co.id";
            stSelect += " WHERE eco.cat = @cat";
            stSelect += " ORDER BY extra_name ";

            try
            {
                myAdapter = new SqlDataAdapter(stSelect, myConnection);
                myAdapter.SelectCommand.Parameters.AddWithValue("@cat", cat ?? "");
                offset = myAdapter.Fill(dst, "extralist");
                if (offset < 0)
                {
                    MessageBox.Show("No extra options for this item", "Extra Options");
                    return;
                }

            }
            catch (Exception ex)
            {

                Program.ShowExp(stSelect, ex);
                return;

            }

            String stLast = "";
            int cc = 0;
            for (int catRow = 0; catRow < offset; ++catRow)
            {

                ++cc;
                DataRow drRow = dst.Tables["extralist"].Rows[catRow];

                String strId = drRow["id"].ToString();
                String strExtraName = drRow["extra_name"].ToString();
                String strName = drRow["name"].ToString();
                Boolean isSpecial = Program.MyBooleanParse(drRow["is_special"].ToString());

                // A header label is added on the first row and whenever the extra name differs
                // from the previous row's. For example, rows named Sauce, Sauce, Size get headers
                // before rows 0 and 2. These labels are 412 wide.
                if ((strExtraName != stLast && stLast != "") || catRow == 0)
                {

                    Label lbl = new Label();
                    lbl.AutoSize = false;
                    lbl.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
                    lbl.ForeColor = System.Drawing.Color.DarkSlateBlue;
                    lbl.Text = strExtraName;
                    lbl.BackColor = Color.Transparent;
                    lbl.Width = 412;
                    flnitemextra.Controls.Add(lbl);

                }
                stLast = strExtraName;

                // Each option row becomes a 93x60 button through AddExtraButton, passing the row's
                // id, its name and the special flag.
                AddExtraButton(93, 60, strId, strName, isSpecial);
            }
        }

        /// <summary>
        /// Button function for selecting an extra item
        /// </summary>
        /// <param name="nRowIndex">current cart item selected's row index</param>
        /// <param name="sItemName">current cart item's name</param>
        /// <param name="sTblID">selected cart item's id</param>
        /// <returns>select success or not</returns>
        private bool DoExtraOptionOnItemAdd(int nRowIndex, String sItemName, String sTblID)
        {

            // Both extra panels are cleared and the main item panel is sent behind them before any
            // check. Even a call rejected for a negative row therefore leaves the panels empty.
            flnitemextra.Controls.Clear();
            flnextraitem.Controls.Clear();
            flwpanelmain.SendToBack();

            if (nRowIndex < 0)
            {
                return false;
            }


            if ((dst.Tables["extra_option"]) != null)
            {
                dst.Tables["extra_option"].Clear();
            }

            int offset = 0;

            // The item code is read from the current cart's table in dsCart at the same index as
            // the grid row. The grid row and the table row must therefore refer to the same line.
            String sItemCode = dsCart.Tables[m_nCurrentCart].Rows[nRowIndex]["code"].ToString();
            // Lists the active options (d.inactive = 0) priced for this item code, with each
            // extra's name, special flag and seq; a missing seq reads as '0'. Sorting by
            // ABS(e.seq), then e.id, then option id keeps the options of one extra together.
            string stSelect = " SELECT o.id AS oid, e.id AS eid, e.name AS extra_name, d.id AS did, o.name AS option_name, d.price, e.is_special,ISNULL(e.seq,'0') AS seq ";
            stSelect += " FROM code_extra_option o JOIN code_extra e ON e.id = o.extra_id ";
            stSelect += " JOIN code_extra_data d ON d.option_id = o.id ";
            stSelect += " WHERE d.code = @code";
            stSelect += " AND d.inactive = 0 ";
            stSelect += " ORDER BY ABS(e.seq), d.code, e.id, d.option_id, o.seq, o.id ";


            try
            {
                myAdapter = new SqlDataAdapter(stSelect, myConnection);
                myAdapter.SelectCommand.Parameters.AddWithValue("@code", sItemCode);
                offset = myAdapter.Fill(dst, "extra_option");
                if (offset < 0)
                {
                    MessageBox.Show("No extra options for this item", "Extra Options");
                    return true;
                }

            }
            catch (Exception ex)
            {

                Program.ShowExp(stSelect, ex);
                return false;

            }

            String stLast = "";

            // Takes the text before the first "(" in the item name, or the whole name if it has
            // none. For example, "Pho (Large)" gives "Pho ".
            int nCatLen = sItemName.Length;
            if ((sItemName.IndexOf("(")).ToString() != "-1")
                nCatLen = sItemName.IndexOf("(");

            String sMainCat = sItemName.Substring(0, nCatLen);
            int cc = 0;

            for (int catRow = 0; catRow < offset; ++catRow)
            {

                ++cc;
                DataRow drRow = dst.Tables["extra_option"].Rows[catRow];

                String strId = drRow["eid"].ToString();
                String strOId = drRow["oid"].ToString();


                String strExtraName = drRow["extra_name"].ToString();
                String strName = drRow["option_name"].ToString();
                Double dPrice = Program.MyDoubleParse(drRow["price"].ToString());
                Boolean isSpecial = Program.MyBooleanParse(drRow["is_special"].ToString());

                // Uses the same header rule as extraCat, with 340-wide labels. The sort order
                // above is what makes each extra one run of rows.
                if ((strExtraName != stLast && stLast != "") || catRow == 0)
                {

                    Label lbl = new Label();
                    lbl.AutoSize = false;
                    lbl.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
                    lbl.ForeColor = System.Drawing.Color.DarkSlateBlue;
                    lbl.Text = strExtraName;
                    lbl.BackColor = Color.Transparent;
                    lbl.Width = 340;
                    flnitemextra.Controls.Add(lbl);

                }
                stLast = strExtraName;

                // These option buttons are keyed by the option id (oid), not by the extra id.
                AddExtraButton(93, 60, strOId, strName, isSpecial);
            }




            // The second part lists the extras already attached to this cart line: extra_option
            // rows whose kid equals sTblID, sorted by is_special. A new DataSet on each call means
            // no rows from earlier calls are carried over.
            DataSet dst2 = new DataSet();
            int offset2 = 0;

            if ((dst2.Tables["selExtra"]) != null)
            {
                dst2.Tables["selExtra"].Clear();
            }

            string stSelect2 = " SELECT * FROM extra_option WHERE kid = @kid";
            stSelect2 += " ORDER BY is_special";
            try
            {
                myAdapter = new SqlDataAdapter(stSelect2, myConnection);
                myAdapter.SelectCommand.Parameters.AddWithValue("@kid", sTblID ?? "");
                offset2 = myAdapter.Fill(dst2, "selExtra");
                if (offset2 < 0)
                {
                    return false;
                }

            }
            catch (Exception ex)
            {

                Program.ShowExp(stSelect2, ex);
                return false;

            }


            for (int catRow = 0; catRow < offset2; ++catRow)
            {

                DataRow drRow = dst2.Tables["selExtra"].Rows[catRow];

                String strId = drRow["id"].ToString();
                String strOId = drRow["oid"].ToString();
                String strRid = drRow["kid"].ToString();

                String strName = drRow["name"].ToString();
                String strqty = drRow["qty"].ToString();
                Boolean isSpecial = Program.MyBooleanParse(drRow["is_special"].ToString());

                // Names are cut to their first 20 characters. A quantity of 2 or more is appended,
                // so "Extra cheese" with qty 3 shows "Extra cheese*3"; a qty of 1 shows the name
                // alone.
                if (strName.Length >= 20)
                {
                    strName = strName.Substring(0, 20);
                }
                if (Program.MyIntParse(strqty) >= 2)
                {
                    strName = strName + "*" + strqty;

                }


                Button extraButton = new Button();
                extraButton.BackColor = System.Drawing.Color.Transparent;
                // Special extras get the sp image and the others get btn_green. Each button is
                // named by its extra_option row id and uses contRightInsertButtonMinus_Click.
                if (isSpecial)
                {
                    extraButton.BackgroundImage = global::RALVOLIX.Properties.Resources.sp;
                }
                else
                {
                    extraButton.BackgroundImage = global::RALVOLIX.Properties.Resources.btn_green;
                }
                extraButton.AutoSize = false;
                extraButton.Size = new System.Drawing.Size(93, 60);
                extraButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                extraButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
                extraButton.FlatAppearance.BorderSize = 1;
                extraButton.ForeColor = System.Drawing.Color.Gainsboro;
                extraButton.Text = strName;
                extraButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
                extraButton.Name = strId;
                extraButton.UseVisualStyleBackColor = false;
                extraButton.Click += new System.EventHandler(this.contRightInsertButtonMinus_Click);
                flnextraitem.Controls.Add(extraButton);
            }


            // true is returned once both lists are built, even when either query found no rows.
            // false comes only from a negative row index or a failed query.
            return true;
        }

        private void btntakeaway_Click(object sender, EventArgs e)
        {
            // Shows the take-away panel in front of the other panels.
            pnlOrderAway.Visible = true;
            pnlOrderAway.BringToFront();
        }

        private void txtText_Click(object sender, EventArgs e)
        {

        }

        private void txtText_KeyDown(object sender, KeyEventArgs e)
        {
            // Key presses in the free-text box go through the form's own key handler.
            OnFormKeyDown(sender, e);
        }

        private void btntext_Click(object sender, EventArgs e)
        {
            // Does nothing with an empty cart. Otherwise it focuses and shows the text box, shows
            // the numeric pad in front and sets m_bText.
            if (cart.Rows.Count <= 0)
            {
                return;
            }
            txtText.Select();
            txtText.Focus();
            txtText.Visible = true;
            numericpad.Visible = true;
            numericpad.BringToFront();
            m_bText = true;
        }

        private void btnpricechange_Click(object sender, EventArgs e)
        {
            if (cart.Rows.Count <= 0)
            {
                return;
            }
            // When m_bChangePricePW is on, the price cell is made read-only and a modal adminLogin
            // dialog with cmd "dis" must close with m_bDis set before DoChangePrice runs. The cart
            // row count is checked again after the dialog. When the flag is off, DoChangePrice
            // runs on the selected row directly.
            if (m_bChangePricePW)
            {
                cc_price.ReadOnly = true;
                adminLogin aL = new adminLogin();
                aL.cmd = "dis";
                aL.ShowDialog();

                if (aL.m_bDis && cart.Rows.Count > 0)
                {
                    this.DoChangePrice(m_nCartCurrentRow);
                }
            }
            else
            {
                if (cart.Rows.Count > 0)
                {
                    this.DoChangePrice(m_nCartCurrentRow);
                }
            }
        }

        private void btnqty_Click(object sender, EventArgs e)
        {
            if (cart.Rows.Count <= 0)
            {
                return;
            }
            // The qty cell is made read-only, and DoChangeQty receives the selected row index with
            // that row's current quantity as text.
            cc_qty.ReadOnly = true;
            if (cart.Rows.Count > 0)
            {
                this.DoChangeQty(m_nCartCurrentRow, cart.Rows[m_nCartCurrentRow].Cells["cc_qty"].Value.ToString());
            }
        }

        private void btnextraleft_Click(object sender, EventArgs e)
        {
            if (cart.Rows.Count <= 0)
            {
                return;
            }
            // Hides the main panel. The cc_last cell of the selected row is stored in sTableId and
            // n_RID before DoExtraOptionOnItemAdd runs, and that call lists the selected extras
            // for this id. n_Icode is set from the code cell afterwards.
            mainpanel.Visible = false;
            sTableId = cart.Rows[m_nCartCurrentRow].Cells["cc_last"].Value.ToString();
            n_RID = Program.MyIntParse(sTableId);
            DoExtraOptionOnItemAdd(m_nCartCurrentRow, cart.Rows[m_nCartCurrentRow].Cells["cc_name"].Value.ToString(), sTableId);
            n_Icode = Program.MyIntParse(cart.Rows[m_nCartCurrentRow].Cells["cc_code"].Value.ToString());
        }        

        private void cart_SelectionChanged(object sender, EventArgs e)
        {
            // Scans from the bottom, so when several rows are selected the highest index is kept.
            // When none is selected, m_nCartCurrentRow keeps its previous value.
            for (int index = (cart.Rows.Count - 1); index >= 0; index--)
            {
                if (cart.Rows[index].Selected == true)
                {
                    m_nCartCurrentRow = index;
                    break;
                }
            }
        }

        /// <summary>
        /// add mandetory extra options
        /// </summary>
        /// <returns>adding manadetory success or not</returns>
        private bool bMandetoryItem(String code, String cartRowsID)
        {
            // Starts by reading code_relations.is_mandatory for the item code. An unknown code or
            // a query error returns false with nothing written.
            if ((dst.Tables["mandetoryitem"]) != null)
            {
                dst.Tables["mandetoryitem"].Clear();
            }

            String strSelect = " SELECT is_mandatory FROM code_relations WHERE code=@code";
            try
            {
                myAdapter = new SqlDataAdapter(strSelect, myConnection);
                myAdapter.SelectCommand.Parameters.AddWithValue("@code", code ?? "");
                if (myAdapter.Fill(dst, "mandetoryitem") <= 0)
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Program.ShowExp(strSelect, ex);
                myConnection.Close();
                return false;
            }

            // Runs only for mandatory items. Each active option flagged mandatory for this code
            // gets one item_mandetory row tying its extra id and option id to cartRowsID and the
            // code. For example, mandatory options 7 and 9 under extra 3 give rows (3,7) and (3,9)
            // for that cart line.
            if (Program.MyBooleanParse(dst.Tables["mandetoryitem"].Rows[0]["is_mandatory"].ToString()))
            {
                if ((dst.Tables["item_mandetory"]) != null)
                {
                    dst.Tables["item_mandetory"].Clear();
                }

                int nOffset = 0;
                strSelect = " SELECT e.id AS eid, d.option_id AS did ";
                strSelect += " FROM code_extra e ";
                strSelect += " JOIN code_extra_option o ON o.extra_id = e.id";
                strSelect += " JOIN code_extra_data d ON d.option_id = o.id";
                strSelect += " WHERE d.code = @code ";
                strSelect += " AND d.inactive = 0 ";
                strSelect += " AND d.is_mandatory = 1 ";


                try
                {

                    myAdapter = new SqlDataAdapter(strSelect, myConnection);
                    myAdapter.SelectCommand.Parameters.AddWithValue("@code", code ?? "");
                    nOffset = myAdapter.Fill(dst, "item_mandetory");

                    // A mandatory item with no mandatory options returns false, just as a
                    // non-mandatory item does at the end. true therefore means rows were written.
                    if (nOffset <= 0)
                    {
                        return false;
                    }


                }
                catch (Exception ex)
                {
                    Program.ShowExp(strSelect, ex);
                    myConnection.Close();
                    return false;
                }


                for (int nIndex = 0; nIndex < nOffset; ++nIndex)
                {
                    DataRow drRow = dst.Tables["item_mandetory"].Rows[nIndex];

                    String extraId = drRow["eid"].ToString();
                    String extraOptionId = drRow["did"].ToString();


                    strSelect = " INSERT INTO item_mandetory (extra_id, extra_option_id, item_row, item_code)";
                    strSelect += " VALUES (@extraId, @extraOptionId, @itemRow, @itemCode)";
                    try
                    {
                        // Each insert opens myConnection, runs and closes it again. A failure
                        // returns false but leaves the rows already inserted in place.
                        myCommand = new SqlCommand(strSelect);
                        myCommand.Parameters.AddWithValue("@extraId", extraId);
                        myCommand.Parameters.AddWithValue("@extraOptionId", extraOptionId);
                        myCommand.Parameters.AddWithValue("@itemRow", cartRowsID ?? "");
                        myCommand.Parameters.AddWithValue("@itemCode", code ?? "");
                        myCommand.Connection = myConnection;
                        myCommand.Connection.Open();
                        myCommand.ExecuteNonQuery();
                        myCommand.Connection.Close();

                    }
                    catch (Exception ex)
                    {
                        Program.ShowExp(strSelect, ex);
                        myConnection.Close();
                        return false;
                    }
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// check if all the mandetory extra options have been selected 
        /// </summary>
        private bool bMandetoryCheck()
        {
            if ((dst.Tables["checkmandetory"]) != null)
            {
                dst.Tables["checkmandetory"].Clear();
            }

            // Returns true when item_mandetory holds any row at all, for any item or cart line. It
            // returns false when the table is empty or the query fails.
            String strSelect = "SELECT * FROM item_mandetory";
            try
            {

                myAdapter = new SqlDataAdapter(strSelect, myConnection);
                if (myAdapter.Fill(dst, "checkmandetory") <= 0)
                {
                    return false;

                }


            }
            catch (Exception ex)
            {
                Program.ShowExp(strSelect, ex);
                myConnection.Close();
                return false;
            }
            return true;
        }

        private bool bDelSelMandetory(String optionid, int itemRowId)
        {
            if ((dst.Tables["delmandetory"]) != null)
            {
                dst.Tables["delmandetory"].Clear();
            }
            // Looks up the extra that the chosen option belongs to, taking one matching
            // item_mandetory row. It then deletes every row of that extra for this cart line, so
            // choosing any option of a required extra clears the whole extra for the line. An
            // option not in the table returns false and deletes nothing.
            String strSelect = " SELECT top 1 extra_id FROM item_mandetory WHERE extra_option_id = @optionId";
            // The cart line id comes from the cc_last cell and is read outside the try. An
            // out-of-range itemRowId therefore throws to the caller instead of reaching ShowExp.
            String strItemRowId = cart.Rows[itemRowId].Cells["cc_last"].Value.ToString();
            try
            {

                myAdapter = new SqlDataAdapter(strSelect, myConnection);
                myAdapter.SelectCommand.Parameters.AddWithValue("@optionId", optionid ?? "");
                if (myAdapter.Fill(dst, "delmandetory") <= 0)
                {
                    return false;

                }
                strSelect = "DELETE FROM item_mandetory WHERE extra_id = @extraId";
                strSelect += " AND item_row = @itemRow";

                myCommand = new SqlCommand(strSelect);
                myCommand.Parameters.AddWithValue("@extraId", dst.Tables["delmandetory"].Rows[0]["extra_id"].ToString());
                myCommand.Parameters.AddWithValue("@itemRow", strItemRowId);
                myCommand.Connection = myConnection;
                myCommand.Connection.Open();
                myCommand.ExecuteNonQuery();
                myCommand.Connection.Close();
            }
            catch (Exception ex)
            {
                Program.ShowExp(strSelect, ex);
                myConnection.Close();
                return false;
            }
            return true;

        }

        private bool reverseMandetory(String id)
        {
            // check if mandatory
            if ((dst.Tables["extraitem"]) != null)
            {
                dst.Tables["extraitem"].Clear();
            }
            // Reads the extra_option row by id, joins table_item through eo.kid to get its item
            // code, and takes that code's is_mandatory. A missing code_relations row reads as 0.
            string strSelect = " SELECT eo.*, ti.code, ISNULL(c.is_mandatory, 0) AS mandetory FROM extra_option eo JOIN table_item ti ON eo.kid = ti.id";
            strSelect += " LEFT OUTER JOIN code_relations c ON c.code = ti.code ";
            strSelect += " WHERE eo.id = @id";
            try
            {

                myAdapter = new SqlDataAdapter(strSelect, myConnection);
                myAdapter.SelectCommand.Parameters.AddWithValue("@id", id ?? "");
                if (myAdapter.Fill(dst, "extraitem") <= 0)
                {
                    return false;

                }


            }
            catch (Exception ex)
            {
                Program.ShowExp(strSelect, ex);
                myConnection.Close();
                return false;
            }

            // Options of non-mandatory items return false without writing anything.
            if (!Program.MyBooleanParse(dst.Tables["extraitem"].Rows[0]["mandetory"].ToString()))
            {
                return false;
            }
            // INSERT MANDETORY
            strSelect = " INSERT INTO item_mandetory (extra_id , extra_option_id, item_row, item_code )";
            strSelect += " VALUES (@extraId, @extraOptionId";
            strSelect += " , @itemRow, @itemCode)";
            try
            {
                // Writes an item_mandetory row built from the option row itself: special_cat_id as
                // the extra id, oid as the option id and kid as the cart line. bMandetoryCheck
                // then sees a row again.
                myCommand = new SqlCommand(strSelect);
                myCommand.Parameters.AddWithValue("@extraId", dst.Tables["extraitem"].Rows[0]["special_cat_id"].ToString());
                myCommand.Parameters.AddWithValue("@extraOptionId", dst.Tables["extraitem"].Rows[0]["oid"].ToString());
                myCommand.Parameters.AddWithValue("@itemRow", dst.Tables["extraitem"].Rows[0]["kid"].ToString());
                myCommand.Parameters.AddWithValue("@itemCode", dst.Tables["extraitem"].Rows[0]["code"].ToString());
                myCommand.Connection = myConnection;
                myCommand.Connection.Open();
                myCommand.ExecuteNonQuery();
                myCommand.Connection.Close();
            }
            catch (Exception ex)
            {
                Program.ShowExp(strSelect, ex);
                myConnection.Close();
                return false;
            }

            return true;

        }

        private bool doClearUpMandetoryItem()
        {

            // TRUNCATE empties item_mandetory for every cart line and item, not just one.
            String strSelect = " TRUNCATE TABLE item_mandetory ";
            try
            {
                myCommand = new SqlCommand(strSelect);
                myCommand.Connection = myConnection;
                myCommand.Connection.Open();
                myCommand.ExecuteNonQuery();
                myCommand.Connection.Close();
            }
            catch (Exception ex)
            {
                Program.ShowExp(strSelect, ex);
                myConnection.Close();
                return false;
            }

            return true;
        }

        private bool removeExtraItm(String kitid)
        {
            // Deletes every extra attached to the cart line kitid, then clears the selected-extras
            // panel and refills it from whatever the table still holds for that line.
            String strSelect = " DELETE FROM extra_option WHERE kid = @kid";

            try
            {
                myCommand = new SqlCommand(strSelect);
                myCommand.Parameters.AddWithValue("@kid", kitid ?? "");
                myCommand.Connection = myConnection;
                myCommand.Connection.Open();
                myCommand.ExecuteNonQuery();
                myCommand.Connection.Close();
            }
            catch (Exception ex)
            {

                Program.ShowExp(strSelect, ex);
                myConnection.Close();
                return false;
            }

            flnextraitem.Controls.Clear();
            DataSet dst2 = new DataSet();
            int offset2 = 0;

            // A new DataSet per call keeps earlier rows out of this fill.
            if ((dst2.Tables["selExtra"]) != null)
            {
                dst2.Tables["selExtra"].Clear();
            }

            string stSelect2 = " SELECT * FROM extra_option WHERE kid = @kid";
            stSelect2 += " ORDER BY is_special";
            try
            {
                myAdapter = new SqlDataAdapter(stSelect2, myConnection);
                myAdapter.SelectCommand.Parameters.AddWithValue("@kid", kitid ?? "");
                offset2 = myAdapter.Fill(dst2, "selExtra");
                if (offset2 < 0)
                {
                    return false;
                }

            }
            catch (Exception ex)
            {

                Program.ShowExp(stSelect2, ex);
                return false;

            }


            for (int catRow = 0; catRow < offset2; ++catRow)
            {

                DataRow drRow = dst2.Tables["selExtra"].Rows[catRow];

                String strId = drRow["id"].ToString();
                String strOId = drRow["oid"].ToString();
                String strRid = drRow["kid"].ToString();

                String strName = drRow["name"].ToString();
                String strqty = drRow["qty"].ToString();
                Boolean isSpecial = Program.MyBooleanParse(drRow["is_special"].ToString());

                // Uses the same 20-character cut, "*qty" suffix, images, names and click handler
                // as the selected-extras list in DoExtraOptionOnItemAdd.
                if (strName.Length >= 20)
                {
                    strName = strName.Substring(0, 20);
                }
                if (Program.MyIntParse(strqty) >= 2)
                {
                    strName = strName + "*" + strqty;

                }

                Button extraButton = new Button();
                extraButton.BackColor = System.Drawing.Color.Transparent;
                if (isSpecial)
                {
                    extraButton.BackgroundImage = global::RALVOLIX.Properties.Resources.sp;
                }
                else
                {
                    extraButton.BackgroundImage = global::RALVOLIX.Properties.Resources.btn_green;
                }
                extraButton.AutoSize = false;
                extraButton.Size = new System.Drawing.Size(93, 60);
                extraButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                extraButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
                extraButton.FlatAppearance.BorderSize = 1;
                extraButton.ForeColor = System.Drawing.Color.Gainsboro;
                extraButton.Text = strName;
                extraButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
                extraButton.Name = strId;
                extraButton.UseVisualStyleBackColor = false;
                extraButton.Click += new System.EventHandler(this.contRightInsertButtonMinus_Click);
                flnextraitem.Controls.Add(extraButton);
            }

            return true;
        }


        private bool bUpdateExtraCat(int nRowIndex, String sItemName)
        {

            // Only the option panel is cleared here; the selected-extras panel keeps its buttons
            // and the main panel is not sent back.
            flnitemextra.Controls.Clear();

            if (nRowIndex < 0)
            {
                return false;
            }


            if ((dst.Tables["extra_option"]) != null)
            {
                dst.Tables["extra_option"].Clear();
            }

            int offset = 0;

            String sItemCode = dsCart.Tables[m_nCurrentCart].Rows[nRowIndex]["code"].ToString();
            // The same option query as in DoExtraOptionOnItemAdd, plus d.is_mandatory, with a
            // missing flag read as 0.
            string stSelect = " SELECT o.id AS oid, e.id AS eid, e.name AS extra_name, d.id AS did, o.name AS option_name, d.price, e.is_special ";
            stSelect += ", ISNULL(e.seq,'0') AS seq, ISNULL(d.is_mandatory, 0) AS is_mandatory ";
            stSelect += " FROM code_extra_option o ";
            stSelect += " JOIN code_extra e ON e.id = o.extra_id ";
            stSelect += " JOIN code_extra_data d ON d.option_id = o.id ";
            stSelect += " WHERE d.code = @code";
            stSelect += " AND d.inactive = 0 ";
            stSelect += " ORDER BY ABS(e.seq), d.code, e.id, d.option_id, o.seq, o.id ";


            try
            {
                myAdapter = new SqlDataAdapter(stSelect, myConnection);
                myAdapter.SelectCommand.Parameters.AddWithValue("@code", sItemCode);
                offset = myAdapter.Fill(dst, "extra_option");
                if (offset < 0)
                {
                    MessageBox.Show("No extra options for this item", "Extra Options");
                    return true;
                }

            }
            catch (Exception ex)
            {

                Program.ShowExp(stSelect, ex);
                return false;

            }

            String stLast = "";

            int nCatLen = sItemName.Length;
            if ((sItemName.IndexOf("(")).ToString() != "-1")
                nCatLen = sItemName.IndexOf("(");

            String sMainCat = sItemName.Substring(0, nCatLen);
            int cc = 0;

            for (int catRow = 0; catRow < offset; ++catRow)
            {

                ++cc;
                DataRow drRow = dst.Tables["extra_option"].Rows[catRow];

                String strId = drRow["eid"].ToString();
                String strOId = drRow["oid"].ToString();


                String strExtraName = drRow["extra_name"].ToString();
                String strName = drRow["option_name"].ToString();
                Double dPrice = Program.MyDoubleParse(drRow["price"].ToString());
                Boolean isSpecial = Program.MyBooleanParse(drRow["is_special"].ToString());

                // An option is shown when doCheckExtraCatUpdate returns true for its extra id or
                // when the option is not mandatory. Mandatory options that fail the check are left
                // out, and so is their header if no option of that extra is shown.
                if (doCheckExtraCatUpdate(strId) || !Program.MyBooleanParse(drRow["is_mandatory"].ToString()))
                {
                    // The first group shown gets its header even when earlier rows were left out.
                    if ((strExtraName != stLast && stLast != "") || stLast == "")
                    {

                        Label lbl = new Label();
                        lbl.AutoSize = false;
                        lbl.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
                        lbl.ForeColor = System.Drawing.Color.DarkSlateBlue;
                        lbl.Text = strExtraName;
                        lbl.BackColor = Color.Transparent;
                        lbl.Width = 340;
                        flnitemextra.Controls.Add(lbl);

                    }
                    stLast = strExtraName;

                    AddExtraButton(93, 60, strOId, strName, isSpecial);
                }
            }
            // Returns true after a successful query whatever number of options was shown. It
            // returns false only for a negative row index or a failed query.
            return true;
        }

    }
}
