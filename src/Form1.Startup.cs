/*
 * Sets up the main sales screen and its item and cart data. The constructor picks at most one
 * customer display form, assigns printer names and hooks the print page handlers. Form1_Load runs
 * a long, ordered startup: license check, cart grid header check box, database and login gates,
 * site settings, category buttons from the catalog, table views, and panel layout. Category and
 * item buttons then drive DoBuildItemList, whose item buttons feed codes into the barcode box for
 * DoScanBarcode. Shared state lives in the dst DataSet ("brands", "itemlist", "tables") and in
 * dsCart, which BuildDtCart fills with one cart table per table index.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Diagnostics;
using System.Management;

using Microsoft.Win32;

using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;



using System.Net.Sockets;
using System.Net.NetworkInformation;

namespace RALVOLIX
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shared by the load and item code: holds the "brands" categories from the catalog query
        /// and the "itemlist" rows for the open category, and supplies the "tables" rows that
        /// Form1_Load reads for the current cart's labels.
        /// </summary>
        DataSet dst = new DataSet();
        /// <summary>
        /// Holds one cart DataTable per table, added by BuildDtCart in index order, so Tables[j]
        /// belongs to table j for j from 0 to m_nMaxTables - 1.
        /// </summary>
        DataSet dsCart = new DataSet();
        /// <summary>
        /// Receives the extra cart table that BuildDtCart builds last, with the same columns as the
        /// per-table carts.
        /// </summary>
        DataTable m_dtCartSplit = new DataTable();
        DataTable m_dsCartSplit = new DataTable();
        /// <summary>
        /// printDoc and printDocBill both take Program.m_sPrinterName in the constructor; the
        /// kitchen documents take the other printer names.
        /// </summary>
        PrintDocument printDoc = new PrintDocument();
        PrintDocument printDocBill = new PrintDocument();
        PrintDocument printKitchen = new PrintDocument();
        PrintDocument printertwo = new PrintDocument();
        PrintDocument printerthree = new PrintDocument();
        PrintDocument printer = new PrintDocument();
        double dRate = 1;
        string m_sTableName = "";
        string m_sCode = "";
        string m_sCardName = "";
        string m_sBooking = "";
        string sPrintLastReceipt = "";
        string m_sCardBarcode = "";
        /// <summary>
        /// Default branch; replaced by the my_branch_id setting when that is set, and concatenated
        /// into the item query in DoBuildItemList to pick the branch's active items.
        /// </summary>
        int m_nBranchId = 1;
        string m_invoiceNumber = "";
        string m_sKitchenDocket = "";
        string m_cashIn = "0";
        string m_info = "";
        string m_info2 = "";

        string m_sBarcodeItem = "";
        string m_EftposResponseCode = "";
        string m_EftposResponseText = "";
        string m_sPosRefCurrent = "";
        string m_sReceipt = "";
        string m_sEftposMerchId = "";
        string m_sEftposResultText = "";
        /// <summary>
        /// Button ordering key, replaced in Form1_Load by a non-empty button_order setting.
        /// </summary>
        string m_sOrderBy = "code";
        string m_sPrintBuffer = "";

        string m_sPrintPickUp = "";
        string m_sPrintDate = "";
        string m_sPrintTime = "";
        string m_sPrintOrder = "";
        string m_sLastReceipt = "";
        string m_sPrintOrderNumber = "";
        string[] m_sTableLastReceipt = new string[1000];

        /// <summary>
        /// BuildDtCart loops j from 0 to this value inclusive: with 21 it makes 21 per-table carts
        /// in dsCart (0 to 20) plus the split cart, 22 tables in all.
        /// </summary>
        int m_nMaxTables = 21;

        int m_iReceiptQTY = 1;

        int m_iTblWidth = 65;
        int m_iTblHight = 69;

        /// <summary>
        /// The password flags start true. Form1_Load turns the daily summary, cash drawer and
        /// discount flags off only when their setting is exactly "0", and sets the change-price
        /// flag only when its setting is not blank.
        /// </summary>
        bool m_bDailSumPW = true;
        bool m_bOpenCashDrawPW = true;
        bool m_bDiscPW = true;
        bool m_bAccessPW = true;
        bool m_bChangePricePW = true;
        bool m_bDiscountPW = true;

        /// <summary>
        /// Read from round_price_no_cent. m_sRoundingNum2 is that number minus one, as text, so "5"
        /// gives "4", while an empty or non-numeric setting parses as 0 and gives "-1".
        /// </summary>
        public string m_sRoundingNum = "";
        string m_sRoundingNum2 = "";

        /// <summary>
        /// Set once, when the form object is created, in day-month-year form, and shown in lblDate.
        /// </summary>
        string m_sDate = DateTime.Now.ToString("dd-MM-yyyy");
        string m_sOrderNumber = "0";

        /// <summary>
        /// Built in Form1_Load as a comma-separated list of three N'...' SQL string literals from
        /// the lower-cased cat1 to cat3 button texts, for example N'drinks',N'mains',N'sides'.
        /// </summary>
        string m_sCat = "";

        /// <summary>
        /// Customer display forms. The constructor shows at most one of them, and FormAD takes
        /// precedence when both monitor settings are on.
        /// </summary>
        FormAD m_fmad = new FormAD();
        FormADS m_fmads = new FormADS();

        string[] m_aSplitMenuPaidTableItemId = new string[255];
        string order_number = "1";

        string m_sTrialDateLeft = "";
        string[] m_sLastOrderNumber = new string[1000];

        string m_sHolidayRateItem = "";
        /// <summary>
        /// Name of the category button currently highlighted by NewMenuButton_Click; empty until
        /// the first click.
        /// </summary>
        string m_sCurrentCat = "";
        /// <summary>
        /// Barcode of the payment record item, read from payment_record_barcode. DoBuildItemList
        /// leaves items with that setting's barcode off the item panel.
        /// </summary>
        string m_sCustomerPaidItemBarcode = "";


        string m_sBuffReceiptSlip = "";

        string sTableId = "";


        string m_sMainCat = "";

        string m_sTextItem = "";
        string m_sTakeAwayItem = "";

        string m_sTableNameReceipt = "";
        /// <summary>
        /// Item code from set_miscellaneous_code. When the setting is blank, Form1_Load shows a
        /// prompt and this stays empty.
        /// </summary>
        string m_sMiscItem = "";
        string m_sVipBarcode = "";

        EFTPOS eftPanel = new EFTPOS();

        string m_sSeatNumberCurrent = "1";
        string m_sLoyaltyReceipt = "";

        /// <summary>
        /// Runs before Form1_Load. It only wires the displays and printers and reads no database
        /// settings, since the printer names come from Program's static fields.
        /// </summary>
        public Form1()
        {
            InitializeComponent();

            // Only one customer display is shown: the m_sDupSMonitor form is used only when
            // m_sDupMonitor is off. A trial start sets m_sDupMonitor to "1" in SecretGo, which
            // selects FormAD.
            if (Program.MyBooleanParse(Program.m_sDupMonitor))
            {
                m_fmad.m_hParent = this.Handle;
                m_fmad.Show();
            }
            else if (Program.MyBooleanParse(Program.m_sDupSMonitor))
            {
                m_fmads.m_hParent = this.Handle;
                m_fmads.Show();
            }

            // A blank name leaves the document on the PrintDocument default, which is the system
            // default printer.
            if (Program.m_sPrinterName != "")
            {
                printDoc.PrinterSettings.PrinterName = Program.m_sPrinterName;
            }

            if (Program.m_sPrinterName != "")
            {
                printDocBill.PrinterSettings.PrinterName = Program.m_sPrinterName;
            }

            if (Program.m_sPrinterName1 != "")
            {
                printKitchen.PrinterSettings.PrinterName = Program.m_sPrinterName1;
            }

            if (Program.m_sPrinterName2 != "")
            {
                printertwo.PrinterSettings.PrinterName = Program.m_sPrinterName2;
            }
            // Three documents share the kitchen page handler, so dockets are drawn the same way on
            // each. printerthree gets no printer name here and so prints to the default printer.
            printDoc.PrintPage += new PrintPageEventHandler(this.printDoc_PrintPage);
            printDocBill.PrintPage += new PrintPageEventHandler(this.printBill_PrintPage);
            printKitchen.PrintPage += new PrintPageEventHandler(this.printKitchen_PrintPage);
            printertwo.PrintPage += new PrintPageEventHandler(this.printKitchen_PrintPage);
            printerthree.PrintPage += new PrintPageEventHandler(this.printKitchen_PrintPage);
        }


        /// <summary>
        /// The early returns in this method leave the rest of the form unconfigured: database not
        /// ready, failed login and failed category query. Setup steps placed below them will not
        /// run on those paths.
        /// </summary>
        private void Form1_Load(object sender, System.EventArgs e)
        {
            DoCheckLicense();

            // Adds an unnamed 45-pixel check box column as the last column of the cart grid; the
            // header check box below is positioned from this column.
            m_dgvCheck = new DataGridViewCheckBoxColumn();

            m_dgvCheck.ThreeState = false;

            m_dgvCheck.Name = "";
            m_dgvCheck.Width = 45;
            m_dgvCheck.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            cart.Columns.Add(m_dgvCheck);

            m_ckBox = new CheckBox();

            // Row index -1 asks for the header cell, so this is the display rectangle of the new
            // check box column's header; it must be read after the column is added.
            Rectangle oRectangle = cart.GetCellDisplayRectangle(cart.ColumnCount - 1, -1, true);
            m_ckBox.Size = new Size(18, 18);

            // The box sits 15 pixels left of the header cell's left edge when seats are off and 15
            // pixels right of it when seats are on, 10 pixels down in both cases.
            if (Program.m_bEnableSeat == false)
            {
                m_ckBox.Location = new Point(oRectangle.Location.X - 15, oRectangle.Location.Y + 10);
            }
            else
            {
                m_ckBox.Location = new Point(oRectangle.Location.X + 15, oRectangle.Location.Y + 10);
            }
            m_ckBox.CheckedChanged += new EventHandler(ckBox_CheckedChanged);
            cart.Controls.Add(m_ckBox);

            btnEftpos.Text = "   ";

            lblDate.Text = m_sDate;

            lbname.Text = "";
            // check for branch id
            if (GetSiteSettings("my_branch_id") != "")
            {
                m_nBranchId = Program.MyIntParse(GetSiteSettings("my_branch_id"));
            }

            // With no database ready, the configuration dialog is shown and the load stops here.
            // Only the connection is rebuilt; no settings, categories or tables are loaded.
            if (Program.m_bDBReady == false)
            {
                FormConfig frmConfig = new FormConfig();
                frmConfig.ShowDialog();
                myConnection = new SqlConnection("Initial Catalog=" + Program.m_sCompanyName + Program.m_sDataSource + Program.m_sSecurityString);
                return;
            }

            lblEftpos.Text = "";

            //Get POS passwords control
            m_bAccessPW = Program.MyBooleanParse(GetSiteSettings("Access_POS_PW_Control").ToString());

            // A failed login hides the form and posts WM_CLOSE rather than closing directly. The
            // close is queued and handled by the message loop after Load returns.
            if (m_bAccessPW == true)
            {
                FormLogin frmLogin = new FormLogin();

                frmLogin.ShowDialog();

                if (frmLogin.m_bLoggedin == false)
                {
                    this.Hide();

                    int WM_CLOSE = 0x0010;
                    Message msg = Message.Create(this.Handle, WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
                    PostMessage(msg.HWnd, msg.Msg, msg.WParam, msg.LParam);
                    return;
                }
                else
                {
                    SalesName.Text = frmLogin.m_sSalesName;
                    m_nSalesId = Program.MyIntParse(frmLogin.m_sSalesId);
                }
            }
            else
            {
                SalesName.Text = "Sales";
            }

            timer1.Start();

            // The days left are read from the registry under HKEY_CURRENT_USER, at the key named
            // by Program.m_sSecrectValue, value expired_day, with empty text as the default.
            if (m_bTrial == true)
            {
                FormMSG m_msg = new FormMSG();
                m_msg.m_sMsg = " Trial Version, " + Convert.ToString(Registry.GetValue(@"HKEY_CURRENT_USER\" + Program.m_sSecrectValue + @"\", "expired_day", "")) + " Days Left !!";
                m_msg.ShowDialog();
            }

            // Runs after login. It shows the float dialog when no tillstart row matches the
            // current date string.
            Program.CheckTillStart();

            DeleteOldReservation();

            barcode.Select();
            barcode.Focus();

            lblTotalOrder.Text = "0";
            lblOrderQtyF.Text = "0";

            // Fixes the window to the 1024 x 768 layout that all panel positions set below assume.
            this.Location = new Point(0, 0);
            this.Width = 1024;
            this.Height = 768;

            string sDailSumPW = GetSiteSettings("Daily_Sum_PW_Ctrl");
            m_iReceiptQTY = Program.MyIntParse(GetSiteSettings("Total_no_of_receipt_printout"));

            if (GetSiteSettings("button_order") != "")
            {
                m_sOrderBy = GetSiteSettings("button_order");
            }
            m_sCustomerPaidItemBarcode = GetSiteSettings("payment_record_barcode");
            CheckSplitPaymentServiceItem(m_sCustomerPaidItemBarcode);

            m_sBarcodeItem = FindBarcodeItem();

            string sOpenCashDrawPW = GetSiteSettings("Open_Cash_Draw_PW_Ctrl");
            string sDiscPW = GetSiteSettings("Disc_PW_Ctrl");

            m_NumReceipt = Program.MyIntParse(GetSiteSettings("total_no_of_receipt_printout"));
            m_sRoundingNum = GetSiteSettings("round_price_no_cent");

            m_sMainCat = GetSiteSettings("main_cat");
            m_sHolidayRateItem = GetSiteSettings("holiday_rate_item");

            if (m_sHolidayRateItem == "")
            {
                doBuildDefaultItem();
            }


            btnCat1.Text = GetSiteSettings("cat1").Trim();
            btnCat2.Text = GetSiteSettings("cat2").Trim();
            btnCat3.Text = GetSiteSettings("cat3").Trim();

            m_sCat = m_sCat + "N'" + btnCat1.Text.ToLower() + "'";
            m_sCat = m_sCat + ",N'" + btnCat2.Text.ToLower() + "'";
            m_sCat = m_sCat + ",N'" + btnCat3.Text.ToLower() + "'";

            m_sRoundingNum2 = (Program.MyDoubleParse(m_sRoundingNum) - 1).ToString();

            if (sDailSumPW == "0")
            {
                m_bDailSumPW = false;
            }
            if (sOpenCashDrawPW == "0")
            {
                m_bOpenCashDrawPW = false;
            }
            if (sDiscPW == "0")
            {
                m_bDiscPW = false;
            }

            // Fill appends to an existing table, so leftover rows are cleared first.
            if (dst.Tables["tables"] != null)
            {
                dst.Tables["tables"].Clear();
            }

            string sChangePricePW = GetSiteSettings("Change_price_PW_Ctrl");
            if (sChangePricePW.Trim() != "")
            {
                m_bChangePricePW = Program.MyBooleanParse(sChangePricePW);
            }
            m_bDiscountPW = Program.MyBooleanParse(GetSiteSettings("discount_pw_ctrl"));

            // If reading back_office throws, the flag falls back to false and the back office
            // option stays off.
            try
            {
                m_bBackOffice = Program.MyBooleanParse(GetSiteSettings("back_office"));
            }
            catch (Exception ee)
            {
                m_bBackOffice = false;
            }



            if (GetSiteSettings("set_miscellaneous_code") == "")
            {
                MessageBox.Show("Please set miscellaneous item");
            }
            else
            {
                m_sMiscItem = GetSiteSettings("set_miscellaneous_code");
            }

            m_sTextItem = GetSiteSettings("text_item");
            m_sTakeAwayItem = GetSiteSettings("takeaway_item");

            // The category query below and the later item queries use this connection, rebuilt
            // from Program's company, data source and security strings.
            myConnection = new SqlConnection("Initial Catalog=" + Program.m_sCompanyName + Program.m_sDataSource + Program.m_sSecurityString);

            // Emptying "brands" first keeps Fill from appending a second copy of the categories.
            if (dst.Tables["brands"] != null)
            {
                dst.Tables["brands"].Clear();
            }

            string sql;
            // Returns each distinct seq and trimmed cat pair, leaving out the 'Brands' and
            // 'ServiceItem' rows, ordered by seq. The same category name with two seq values
            // yields two buttons.
            sql = " SELECT DISTINCT seq, RTRIM(LTRIM(cat)) AS cat ";
            sql += " FROM catalog ";
            sql += " WHERE cat <> 'Brands' AND cat <> 'ServiceItem' ";
            sql += " ORDER BY seq ";
                               
            try
            {
                myAdapter = new SqlDataAdapter(sql, myConnection);
                // maxCats is the row count Fill reports. It drives both the button loop and the
                // panel height below.
                maxCats = myAdapter.Fill(dst, "brands");
            }
            catch (System.Exception SQLexc)
            {
                // A failed query shows the SQL and the error, then stops the load before tables
                // and panels are set up.
                Program.ShowExp(sql, SQLexc);
                return;
            }

            contRightPlane.Location = new Point(0, 665);
            contRightPlane.Size = new Size(1024, 160);

            #region Build the category buttons on the right panel
            // Each category gets a 135 x 85 button named Menu plus its index. Its Click runs
            // NewMenuButton_Click, which uses the button text as the category.
            for (int i = 0; i < maxCats; i++)
            {
                DataRow dr = dst.Tables["brands"].Rows[i];
                string r_cat = dr["cat"].ToString();
                Button b1 = new Button();
                b1.BackColor = System.Drawing.Color.Transparent;
                b1.BackgroundImage = global::RALVOLIX.Properties.Resources.keybg1green;
                b1.AutoSize = false;
                b1.Size = new Size(135, 85);
                b1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                b1.BackgroundImageLayout = ImageLayout.Stretch;

                b1.BackColor = Color.Transparent;
                b1.FlatAppearance.BorderSize = 0;
                b1.ForeColor = Color.Black;

                b1.Text = r_cat;
                b1.Font = new Font("Arial", 10f, FontStyle.Bold);
                b1.Name = "Menu" + i;
                b1.UseVisualStyleBackColor = false;
                b1.Click += new EventHandler(this.NewMenuButton_Click);
                this.contRightPlane.Controls.Add(b1);
            }



            int nButtonMenuTop = 665;



            // With more than 7 categories the panel grows to whole rows of 85 pixels. dResult is
            // (maxCats + 1) / 7. A whole number is used as is; otherwise the first decimal digit d
            // adds 1 - 0.d, and the cast then drops the fraction. With maxCats = 9: 10 / 7 =
            // 1.428..., ".4" adds 0.6, giving 2.028..., so 2 rows, height 2 * 85 + 10 = 180 and
            // top 768 - 180 = 588.
            if (maxCats > 7)
            {
                double dResult;
                string sParse;
                double dParseResult = 0.00;

                dResult = ((1 + Program.MyDoubleParse(maxCats.ToString())) / 7);

                sParse = dResult.ToString();

                dParseResult = 0.00;

                try
                {
                    int.Parse(sParse);
                    dParseResult = dResult;
                }
                catch
                {
                    string sDecimal;
                    double dFinal;


                    sDecimal = sParse.Substring(sParse.IndexOf("."), 2);
                    dFinal = 1.00 - Program.MyDoubleParse(sDecimal);

                    dParseResult = dResult + dFinal;
                }

                int nCatPanelSize;

                // The cast applies to dParseResult before the multiplication, so only the whole
                // row count is multiplied.
                nCatPanelSize = (int)dParseResult * 85 + 10;

                contRightPlane.Size = new Size(1024, nCatPanelSize);

                nButtonMenuTop = 768 - nCatPanelSize;
            }

            // With 7 or fewer categories the 160-pixel panel stays at top 665.
            contRightPlane.Location = new Point(0, nButtonMenuTop);
            #endregion

            #region Table displaying
            // PrepareTables leaves both table views hidden. The show-table settings below then
            // bring forward either the graphic layout or the button layout.
            PrepareTables();
            
            if (Program.m_bShowTable == true)
            {
                if (Program.m_bEnableGraphicTableLayout == true)
                {
                    pnlFlashTable.Visible = true;
                    pnlFlashTable.BringToFront();
                }
                else
                {
                    contTableLayout.Visible = true;
                    contTableLayout.BringToFront();
                }
            }
            
            // m_nCurrentCart selects the row of "tables" whose name, id and customer fill the
            // table labels.
            lbltblid.Text = dst.Tables["tables"].Rows[m_nCurrentCart]["name"].ToString();
            lblTid.Text = dst.Tables["tables"].Rows[m_nCurrentCart]["id"].ToString();
            lbname.Text = dst.Tables["tables"].Rows[m_nCurrentCart]["customer"].ToString();
            #endregion

            RestoreHoldOrder(0);
            mainItems();

            numericpad.Location = new Point(0, 391);           
            numericpad.Size = new Size(1047, 380);

            pnladmin.Location = new Point(0, 565);
            pnladmin.Size = new Size(1024, 200);
    
            contTopPanel.Size = new Size(319, 266);
            contTopPanel.Location = new Point(710, 36);

            flpExtra.Location = new Point(0, 0);

            #region Built-in panel setting
            panel2.Size = new Size(526, 43);
            panel2.Location = new Point(3, 258);
            rtbadvancemsg.Size = new Size(506, 85);
            rtbadvancemsg.Location = new Point(15, 390);
            flpholiday.Size = new Size(551, 70);
            flpholiday.Location = new Point(0, 412);
            pnltab.Size = new Size(1024, 768);
            pnltab.Location = new Point(0, 0);

            flwpanelmain.Size = new Size(1024, 209);
            flwpanelmain.Location = new Point(0, 374);

            pnltab.Visible = false;
            #endregion

            #region Panel layout
            // The category panel built above is hidden here. flpLeftCat is placed along the bottom
            // of the screen below.
            contRightPlane.Visible = false;

            flpLeftCat.Size = new Size(1024, 61);
            flpLeftCat.Location = new Point(0, 706);

            flncurrentcat.Size = new Size(500, 400);
            flncurrentcat.Location = new Point(524, 303);

            flnitemextra.Size = new Size(424, 400);
            flnitemextra.Location = new Point(100, 303);

            flnextraitem.Size = new Size(100, 400);
            flnextraitem.Location = new Point(0, 303);

            mainpanel.Size = new Size(1024, 400);
            mainpanel.Location = new Point(0, 303);

            rtbmsg.Size = new Size(486, 82);
            rtbmsg.Location = new Point(12, 412);
            #endregion

            // Builds the category strip, then fills the current and extra category lists for the
            // main_cat setting. NewMenuButton_Click makes the same pair of calls for a clicked
            // category.
            buildCat();
            currentCatList(m_sMainCat);
            extraCat(m_sMainCat);

            // Matches the seat column to the seat setting; the header check box offset above
            // follows the same setting.
            if (Program.m_bEnableSeat == false)
            {
                cart.Columns["cc_seat"].Visible = false;
            }
            else
            {
                cart.Columns["cc_seat"].Visible = true;
            }

            if (Program.m_bEnableFloating == true)
            {
                CheckFloat();
            }
            
        }

        #region Table Management
        /// <summary>
        /// Resets both table views and rebuilds the table data. LoadTables runs before BuildDtCart,
        /// which restores each table's cart and calls SetButtonStatus for it. Both views end hidden
        /// whatever was shown before, leaving the choice of view to the caller.
        /// </summary>
        private void PrepareTables()
        {
            contTableLayout.Controls.Clear();
            contTableLayout.Size = new Size(850, 690);
            contTableLayout.Location = new Point(1, 1);

            flashTables.Size = new Size(840, 680);
            pnlFlashTable.Size = new Size(840, 680);
            contTableLayout.Visible = false;
            pnlFlashTable.Visible = false;

            if (Program.m_bEnableGraphicTableLayout == true)
            {
                // The flash control loads tables.swf from the application folder only when the
                // graphic layout is enabled.
                flashTables.LoadMovie(0, Application.StartupPath + "\\tables.swf");
            }

            LoadTables();
            BuildDtCart();

            pnlFlashTable.Visible = false;
            contTableLayout.Visible = false;
        }
        #endregion

        #region Debug form

            private void DoDebug()
            {
                btncompanyok frmDebug = new btncompanyok();
                frmDebug.ShowDialog();
            }
        #endregion

        private void Load_cat()
        {

        }

        #region Build the item button list
        /// <summary>
        /// Fills "itemlist" for one category and sub-category, then lays out flowLayoutPanel2: a
        /// leading close button followed by one button per item.
        /// </summary>
        private void DoBuildItemList(string cat, string s_cat, string ss_cat)
        {
            // Clearing first keeps Fill from adding to the previous category's rows.
            if (dst.Tables["itemlist"] != null)
            {
                dst.Tables["itemlist"].Clear();
            }

            int maximum = 0;

            string sql = "SELECT  c.name, c.code, c.name_cn , c.cat, c.barcode , c.price1 AS price ";
            sql += " FROM code_relations c";
            // Although the joins are outer, the WHERE tests on cb and br drop items with no
            // code_branch or branch row, since NULL fails those comparisons. Only items active at
            // this branch remain.
            sql += " LEFT OUTER JOIN code_branch cb ON c.code= cb.code";
            sql += " LEFT OUTER JOIN branch br ON br.id = cb.branch_id ";
            sql += " WHERE 1=1 ";

            sql += " AND cb.inactive=0";
            sql += " AND br.activated = 1";
            sql += " AND c.skip = 0";

            // m_nBranchId is an int, so it is concatenated directly. cat and s_cat go in as
            // parameters, lower-cased to match the LOWER() comparisons.
            sql += " AND cb.branch_id =" + m_nBranchId;


            sql += " AND LOWER(c.cat) = @cat";
            sql += " AND LOWER(c.s_cat) = @s_cat";
            sql += " AND c.skip = 0 ";
        
            try
            {
                SqlCommand itemCmd = new SqlCommand(sql, myConnection);
                itemCmd.Parameters.AddWithValue("@cat", cat.ToLower());
                itemCmd.Parameters.AddWithValue("@s_cat", s_cat.ToLower());
                myAdapter = new SqlDataAdapter(itemCmd);
                maximum = myAdapter.Fill(dst, "itemlist");
            }
            catch (System.Exception SQLexc)
            {
                // On failure the error is shown and the panel is left as it was.
                Program.ShowExp(sql, SQLexc);
                return;
            }


            flowLayoutPanel2.Visible = true;
            flowLayoutPanel2.Size = new Size(1024, 268);
            flowLayoutPanel2.Location = new Point(0, 395);
            flowLayoutPanel2.BringToFront();

            // The first button carries the keyboard icon and no text, and closes the panel through
            // doClosePanel.
            Button b = new Button();

            b.Font = new Font("Arial", 18f, FontStyle.Bold);

            b.BackColor = System.Drawing.Color.Transparent;
            b.BackgroundImage = global::RALVOLIX.Properties.Resources.keyboardicon;
            b.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            b.FlatAppearance.BorderSize = 0;
            b.FlatStyle = System.Windows.Forms.FlatStyle.Flat;

            b.AutoSize = false;
            b.Width = 135;
            b.Height = 85;
            b.BackColor = Color.Transparent;

            b.FlatAppearance.BorderSize = 0;
            b.ForeColor = Color.White;


            b.Name = "contRightInsertCloseButton2";

            b.Click += new System.EventHandler(doClosePanel);

            flowLayoutPanel2.Controls.Add(b);

            // maximum counts every returned row, including any payment record item skipped below,
            // so it can exceed the number of item buttons.
            for (int m = 0; m < maximum; m++)
            {
                DataRow dr = dst.Tables["itemlist"].Rows[m];
                string s_name;
                string s_code;
                string s_name_cn;
                string s_itemCat;
                string s_barcode;
                string s_price;


                s_name = dr["name"].ToString();
                s_code = dr["code"].ToString();
                s_name_cn = dr["name_cn"].ToString();
                s_itemCat = dr["cat"].ToString();
                s_barcode = dr["barcode"].ToString();
                s_price = dr["price"].ToString();

                // The payment record item never gets a button.
                if (s_barcode != GetSiteSettings("payment_record_barcode"))
                {

                    Button b1 = new Button();

                    b1.BackColor = System.Drawing.Color.Transparent;
                    if (s_itemCat.ToLower() == GetSiteSettings("button_color1").ToLower())
                    {
                        b1.BackColor = System.Drawing.Color.Coral;
                    }
                    else if (s_itemCat.ToLower() == GetSiteSettings("button_color2").ToLower())
                    {
                        b1.BackColor = System.Drawing.Color.SkyBlue;
                    }
                    else if (s_itemCat.ToLower() == GetSiteSettings("button_color3").ToLower())
                    {
                        b1.BackColor = System.Drawing.Color.LawnGreen;
                    }
                    else if (s_itemCat.ToLower() == GetSiteSettings("button_color4").ToLower())
                    {
                        b1.BackColor = System.Drawing.Color.DarkKhaki;
                    }
                    else if (s_itemCat.ToLower() == GetSiteSettings("button_color5").ToLower())
                    {
                        b1.BackColor = System.Drawing.Color.LightSeaGreen;
                    }
                    else if (s_itemCat.ToLower() == GetSiteSettings("button_color6").ToLower())
                    {
                        b1.BackColor = System.Drawing.Color.CadetBlue;
                    }
                    else if (s_itemCat.ToLower() == GetSiteSettings("button_color7").ToLower())
                    {
                        b1.BackColor = System.Drawing.Color.Silver;
                    }
                    else if (s_itemCat.ToLower() == GetSiteSettings("button_color8").ToLower())
                    {
                        b1.BackColor = System.Drawing.Color.MediumTurquoise;
                    }
                    else if (s_itemCat.ToLower() == GetSiteSettings("button_color9").ToLower())
                    {
                        b1.BackColor = System.Drawing.Color.MediumVioletRed;
                    }
                    else if (s_itemCat.ToLower() == GetSiteSettings("button_color10").ToLower())
                    {
                        b1.BackColor = System.Drawing.Color.Olive;
                    }
                    else
                    {
                        b1.BackColor = System.Drawing.Color.DarkOrchid;
                    }

                    
                    b1.AutoSize = false;
                    b1.Size = new Size(135, 85);

                    b1.FlatStyle = FlatStyle.Standard;
                    b1.BackgroundImage = global::RALVOLIX.Properties.Resources.keybg1;
                    b1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
                    b1.BackColor = System.Drawing.Color.Transparent;
                    b1.FlatAppearance.BorderSize = 0;
                    b1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                    
                    b1.ForeColor = Color.Black;
                    // The caption is the name_cn text above the price in the current culture's
                    // currency format. A price that MyDoubleParse rejects shows as zero.
                    b1.Text = s_name_cn + "\r\n" + Program.MyDoubleParse(s_price).ToString("c");
                    b1.Font = new Font("Arial", 8, FontStyle.Bold);
                    // The item code is kept as the button name, and AddItem_Click reads it back as
                    // the barcode.
                    b1.Name = s_code;

                    b1.UseVisualStyleBackColor = false;
                    // An item with an empty name_cn still gets a button, but with no click
                    // handler, so pressing it does nothing.
                    if (s_name_cn != "")
                    {
                        b1.Click += new EventHandler(this.AddItem_Click);
                    }

                    flowLayoutPanel2.Controls.Add(b1);
                }
            }
            int nTop = 398;
            // Up to 14 rows keep the default top of 398. Above that, the same whole-row rounding
            // as the category panel is used with 95-pixel rows: maximum = 20 gives 21 / 7 = 3
            // exactly, so the height is 3 * 95 + 10 = 295 and the top is 668 - 295 = 373.
            if (maximum > 14)
            {
                double dResult;
                string sParse;
                double dParseResult = 0.00;

                dResult = ((1 + Program.MyDoubleParse(maximum.ToString())) / 7);

                sParse = dResult.ToString();

                dParseResult = 0.00;

                try
                {
                    int.Parse(sParse);
                    dParseResult = dResult;
                }
                catch
                {
                    string sDecimal;
                    double dFinal;


                    sDecimal = sParse.Substring(sParse.IndexOf("."), 2);
                    dFinal = 1.00 - Program.MyDoubleParse(sDecimal);

                    dParseResult = dResult + dFinal;
                }

                int nPanelSize;

                nPanelSize = (int)dParseResult * 95 + 10;

                flowLayoutPanel2.Size = new Size(1024, nPanelSize);

                nTop = 668 - nPanelSize;
            }

            // The panel is then raised by half the category panel height: with the default
            // 160-pixel category panel, a top of 398 becomes 318.
            nTop -= contRightPlane.Height / 2;

            flowLayoutPanel2.Location = new Point(0, nTop);
        }
        #endregion

        #region Close the panel
        private void doClosePanel(object sender, EventArgs e)
        {
            flowLayoutPanel2.Visible = false;
            // Clearing drops and disposes the buttons, so the next category selection builds the
            // list again from the database.
            for (int i = flowLayoutPanel2.Controls.Count - 1; i >= 0; i--) flowLayoutPanel2.Controls[i].Dispose();
            flowLayoutPanel2.Controls.Clear();
        }
        #endregion

        #region Add selected items onto cart list
        /// <summary>
        /// Sends an item button through the same path as a scan: its code goes into the barcode box
        /// and DoScanBarcode handles it, so any change to scanning also changes button adds.
        /// </summary>
        private void AddItem_Click(object sender, EventArgs e)
        {
            Button b = (Button)sender;
            
            barcode.Text = b.Name;
            
            DoScanBarcode();
        }
        #endregion

        #region Changing the color of functional buttons while clicking
        /// <summary>
        /// Shows a category's lists and moves the highlight. The clicked button gets the btn image,
        /// and the previously highlighted button, found by name anywhere under flpLeftCat, gets the
        /// perple image back.
        /// </summary>
        private void NewMenuButton_Click(object sender, EventArgs e)
        {
            ResetPanels();
            mainpanel.Visible = false;

            Button b = (Button)sender;
            string sDep = b.Text;

            currentCatList(sDep);
            extraCat(sDep);

            b.BackgroundImage = global::RALVOLIX.Properties.Resources.btn;

            // Clicking the already highlighted button skips the restore, so that button keeps the
            // btn image.
            if ((m_sCurrentCat != "") && (m_sCurrentCat != b.Name))
            {
                Button btn = (Button)flpLeftCat.Controls.Find(m_sCurrentCat, true)[0];
                btn.BackgroundImage = global::RALVOLIX.Properties.Resources.perple;
            }

            m_sCurrentCat = b.Name;
            SetCurrentTableColor();
        }
        #endregion

        #region Choose for the different type of categories
        /// <summary>
        /// Sub-category buttons carry the category in Name and the sub-category in Text, and both
        /// go to DoBuildItemList.
        /// </summary>
        private void showScat(object sender, EventArgs e)
        {
            Button b = (Button)sender;
            string sCat = b.Name;
            string s_sCat = b.Text;

            DoBuildItemList(sCat, s_sCat, "");
        }
        #endregion


        #region Table Management (cart tables)
        /// <summary>
        /// Creates the cart tables with identical columns. Indexes 0 to m_nMaxTables - 1 go into
        /// dsCart in order, and RestoreDSCart restores each one. Index m_nMaxTables becomes
        /// m_dtCartSplit and is not restored. Table 0 gets no SetButtonStatus call.
        /// </summary>
        private void BuildDtCart()
        {
            for (int j = 0; j <= m_nMaxTables; j++)
            {
                System.Data.DataTable dtTable;
                dtTable = new System.Data.DataTable();
                // Every column is a string, including prices and quantities, so code that reads
                // them has to parse the text.
                dtTable.Columns.Add(new System.Data.DataColumn("code", typeof(string)));
                dtTable.Columns.Add(new System.Data.DataColumn("supplier_code", typeof(string)));
                dtTable.Columns.Add(new System.Data.DataColumn("name", typeof(string)));
                dtTable.Columns.Add(new System.Data.DataColumn("name_org", typeof(string)));
                dtTable.Columns.Add(new System.Data.DataColumn("seat", typeof(string)));
                dtTable.Columns.Add(new System.Data.DataColumn("price", typeof(string)));
                dtTable.Columns.Add(new System.Data.DataColumn("price_org", typeof(string)));
                dtTable.Columns.Add(new System.Data.DataColumn("discount", typeof(string)));
                dtTable.Columns.Add(new System.Data.DataColumn("qty", typeof(string)));
                dtTable.Columns.Add(new System.Data.DataColumn("total", typeof(string)));
                dtTable.Columns.Add(new System.Data.DataColumn("subTotal", typeof(string)));
                dtTable.Columns.Add(new System.Data.DataColumn("is_promotion", typeof(string)));
                dtTable.Columns.Add(new System.Data.DataColumn("tableId", typeof(string)));
                dtTable.Columns.Add(new System.Data.DataColumn("cardId", typeof(string)));
                dtTable.Columns.Add(new System.Data.DataColumn("cardName", typeof(string)));
                dtTable.Columns.Add(new System.Data.DataColumn("cardBarcode", typeof(string)));
                dtTable.Columns.Add(new System.Data.DataColumn("is_package", typeof(string)));
                dtTable.Columns.Add(new System.Data.DataColumn("last", typeof(string)));
                dtTable.Columns.Add(new System.Data.DataColumn("mandetory", typeof(string)));
                dtTable.Columns.Add(new System.Data.DataColumn("is_special", typeof(string)));

                if (j == m_nMaxTables)
                {
                    m_dtCartSplit = dtTable;
                }
                else
                {
                    dsCart.Tables.Add(dtTable);
                    RestoreDSCart(j);

                    if (j > 0)
                    {
                        SetButtonStatus(j);
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Sums the quantity of cart rows that share the code and the exact price, skipping
        /// promotion rows and rows named "GROCERY - MISC.", and sets nIndex to the last matching
        /// row. With no match it returns 0 and leaves nIndex unchanged. Example: two rows of code A
        /// at 2.50 with quantities 1 and 2, plus a promotion row of A, give 3 and the index of the
        /// second row.
        /// </summary>
        private double GetQtyInCart(string sCodeIn, ref int nIndex, double dPriceIn)
        {
            double dQTY;
            string sCode, sName;

            sCode = "";
            sName = "";
            dQTY = 0.00;

            for (int j = 0; j < cart.Rows.Count; j++)
            {
                sCode = cart.Rows[j].Cells["cc_code"].Value.ToString();
                sName = cart.Rows[j].Cells["cc_name"].Value.ToString();
                if (sCode == sCodeIn)
                {
                    int nPromo = Program.MyIntParse(cart.Rows[j].Cells["cc_is_promotion"].Value.ToString());

                    if (nPromo == 0)
                    {
                        double dPrice = Program.MyDoubleParse(cart.Rows[j].Cells["cc_price"].Value.ToString());

                        // Prices are compared as doubles for exact equality, so the same code at a
                        // different price counts as a separate line.
                        if (dPrice == dPriceIn)
                        {
                            if (sName != "GROCERY - MISC.")
                            {
                                dQTY += Program.MyDoubleParse(cart.Rows[j].Cells["cc_qty"].Value.ToString());
                                nIndex = j;
                            }
                        }
                    }
                }
            }

            return (dQTY);
        }
    }
}
