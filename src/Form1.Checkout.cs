/*
 * Runs the till's payment screen for the current cart. Pay buttons collect cash, EFTPOS, credit,
 * cheque or cash-out amounts into text boxes and fields. btnPay_Click checks those amounts and
 * either sends card amounts to the EFTPOS panel through DoEftpos or goes straight to DoCheckout,
 * which records the payment, writes the order, adjusts any account card balance, prints, opens the
 * drawer and clears the cart. Split-by-menu mode lists each unpaid unit of the cart in menuCart so
 * the operator can mark items and pay for only some of them. The methods share form fields such as
 * m_dTotal, m_dTotalPaid, m_dEftpos, m_dCashout and m_nCurrentCart, which indexes both the dsCart
 * tables and the rows of the "tables" table in dst.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace RALVOLIX
{
    public partial class Form1 : Form
    {
/// <summary>
/// Finishes a sale after a payment has been entered. It returns false as soon as any early step
/// fails: recording the payment, TotalPaymentOK, CreateOrder, the split-balance check, the rounding
/// payment, or a card or invoice update. In each of those cases nothing has been printed and the
/// cart is untouched. btnPay_Click and DoEftpos call it once a payment is in place.
/// </summary>
public bool DoCheckout()
                {

                    // A payment is recorded here when cash was typed, the sale is a tab, EFTPOS is
                    // turned off in settings, or a cheque amount is present. With none of these,
                    // no payment is recorded here; the EFTPOS path in DoEftpos calls
                    // ConfirmOnePayment before it reaches this method.
                    if (Program.MyDoubleParse(m_cashIn) != 0 || m_isTab || !Program.MyBooleanParse(Program.m_sEnableEftPos) || m_isTab || Program.MyDoubleParse(txtCheque.Text) != 0)
                    {
                        
                        if (!RecordOnePayment())
                        {
                            return false;
                        }
                    }

                    // m_dRounding is cleared just before TotalPaymentOK runs. A false answer from
                    // TotalPaymentOK stops the checkout before any order is written.
                    m_dRounding = 0;
                    if (!TotalPaymentOK())
                    {
                        return false;
                    }

                    // An order row is written unless this is a tab-bill payment with an empty
                    // "other" box. That case skips CreateOrder and goes on to the card balance
                    // update below.
                    if (!m_bTabPaymentBills || txtother.Text != "")
                    {
                        if (!CreateOrder())
                            return false;
                    }

                    if (m_bSplitByPerson || m_bSplitByMenu)
                    {
                        // The remaining balance is rounded with its cents, so 0.75 still owing stops
                        // the checkout.
                        if (Program.RoundCents(m_dFinalBalance, m_sRoundingNum) > 0.05)
                        {
                            System.Windows.Forms.MessageBox.Show("Error, Each payment must be paid in full for split paying method", "Not Enough");
                            return false;
                        }
                    }
                    // The till's order count goes up only after every check above has passed.
                    Program.RecordTillData("total_orders", "1");
                    // Any accumulated rounding is booked through DoReceiveOnePayment as a separate
                    // payment named "cash rounding".
                    if (m_dRoundingTotal != 0)
                    {
                        if (!DoReceiveOnePayment("cash rounding", m_dRoundingTotal))
                        {
                            return false;
                        }
                    }
                    // For tab-bill payments, the account card balance moves by the difference
                    // between what was paid and the unpaid invoice total. For example, paying 100
                    // against 120 unpaid gives dBalanceChange -20, which is added to the balance.
                    if (m_bTabPaymentBills)
                    {
                        string sPaid = txtchargepay.Text.Replace("$", "");
                        double dUnpaidTotal = Program.MyDoubleParse(lblunpiadinvtotal.Text);
                        double paidNum = Program.MyDoubleParse(sPaid);
                        double dBalanceChange = paidNum - dUnpaidTotal;
                        double dAccountBalance = Program.MyDoubleParse(txtaccountbalance.Text.Replace("$", ""));
                        // The branch is chosen by exact equality of two doubles. When the paid
                        // amount matches the unpaid total and the sale is paid by credit, the
                        // balance is overwritten with the figure shown in txtaccountbalance, with
                        // any "$" removed.
                        if (dUnpaidTotal != paidNum)
                        {
                            string sSql = "UPDATE card SET balance = ";
                            sSql = sSql + " balance + @amount";
                            sSql = sSql + " WHERE id = @id";
                            try
                            {
                                myCommand = new SqlCommand(sSql);
                                myCommand.Parameters.AddWithValue("@amount", dBalanceChange);
                                myCommand.Parameters.AddWithValue("@id", lblcardid.Text);
                                myCommand.Connection = myConnection;
                                // The shared myConnection is opened and closed around each
                                // command. On an exception it is closed in the catch and the
                                // checkout returns false, so any order written above stays in
                                // place.
                                myCommand.Connection.Open();
                                myCommand.ExecuteNonQuery();
                                myCommand.Connection.Close();
                            }
                            catch (Exception e)
                            {
                                Program.ShowExp(sSql, e);
                                myConnection.Close();
                                return false;
                            }
                        }
                        else if (m_bTabPaybyCredit || m_bChargebycredit)
                        {
                            string sql = "UPDATE card SET balance = @balance";
                            sql = sql + " WHERE id = @id";
                            try
                            {
                                myCommand = new SqlCommand(sql);
                                myCommand.Parameters.AddWithValue("@balance", dAccountBalance);
                                myCommand.Parameters.AddWithValue("@id", lblcardid.Text);
                                myCommand.Connection = myConnection;
                                myCommand.Connection.Open();
                                myCommand.ExecuteNonQuery();
                                myCommand.Connection.Close();
                            }
                            catch (Exception err)
                            {
                                Program.ShowExp(sql, err);
                                myConnection.Close();
                                return false;
                            }
                        }
                    }
                    if (lblchargebycreditapply.Text != "")
                    {
                        // Both UPDATE statements run in one batch and share the two parameters.
                        // They tag the account payment and the transaction detail with this sale's
                        // invoice number, using lblchargebycreditapply as the transaction id.
                        string sSql = " UPDATE account_payment SET invoice = @invoice WHERE trans_id = @trans_id";
                        sSql += " UPDATE tran_detail SET invoice_number = @invoice WHERE id = @trans_id";
                        try
                        {
                            myCommand = new SqlCommand(sSql);
                            myCommand.Parameters.AddWithValue("@invoice", m_invoiceNumber + "");
                            myCommand.Parameters.AddWithValue("@trans_id", lblchargebycreditapply.Text);
                            myCommand.Connection = myConnection;
                            myCommand.Connection.Open();
                            myCommand.ExecuteNonQuery();
                            myCommand.Connection.Close();
                        }
                        catch (Exception e)
                        {
                            Program.ShowExp(sSql, e);
                            myConnection.Close();
                            return false;
                        }
                    }

                    // No step past this point returns false; the rest shows the change, prints and
                    // resets the screen for the next sale.
                    pnlchange.Visible = true;
                    // Receipts are neither built nor printed in split-by-menu mode. In every other
                    // mode the receipt text is built once and printed for each copy below.
                    if (!m_bSplitByMenu)
                    {
                        BuildReceipt();
                    }

                    if (!mainpanel.Visible)
                    {
                        mainpanel.Visible = true;
                    }

                    // The drawer is kicked twice per receipt copy, and twice when no receipts are
                    // configured. With m_NumReceipt 2 there are two prints and four kicks; with 0
                    // there are no prints and two kicks.
                    for (int i = 1; i <= m_NumReceipt; i++)
                    {
                        if (!m_bSplitByMenu)
                        {
                            PrintReceipt();
                        }
                        KickCashdraw();
                        KickCashdraw();
                    }
                    if (m_NumReceipt == 0)
                    {
                        for (int j = 0; j < 2; j++)
                        {
                            KickCashdraw();
                        }
                    }

                    if (labelChange.Text == "")
                    {
                        labelChange.Text = "0.00";
                    }

                    // When the sale has a cash-out, the change caption becomes "Cash Out" and the
                    // label shows the cash-out amount instead of the change.
                    if (m_dCashoutTotal != 0)
                    {
                        label6.Text = "Cash Out";
                        labelChange.Text = m_dCashout.ToString("c");
                    }
                    
                    
                    // The comparison is against the currency-formatted text, so a settled balance
                    // reading exactly "$0.00" is shown blank.
                    if (labelBalance.Text == "$0.00")
                    {
                        labelBalance.Text = "";
                    }

                    
                    // m_nCurrentCart is used as the row index into the "tables" table. The id is
                    // read before the cart grid and the table items are cleared.
                    string table_id = dst.Tables["tables"].Rows[m_nCurrentCart]["id"].ToString();
                    if (Program.MyBooleanParse(Program.m_billkitchen))
                    {
                        buildKitchenOrder(table_id);
                    }
                    menuCart.Rows.Clear();

                    string tableID = dst.Tables["tables"].Rows[m_nCurrentCart]["id"].ToString();

                    clearUpTableItem(tableID);
                    ResetCart();
                    // The table items are cleared and the cart reset before the cart table is
                    // re-synced. RestoreHoldOrder and HandleTableClick then redraw the same table.
                    UpdateDtCart(m_nCurrentCart);

                    // m_fmad and m_fmads receive the change text and its caption, and
                    // SetForegroundWindow then brings this form back to the front.
                    if (labelChange.Text != "")
                    {
                        m_fmad.showchange.Text = labelChange.Text;
                        m_fmad.txtshowchange.Text = labelChange.Text;
                        m_fmad.labelChange.Text = label6.Text;
                        m_fmads.showchange.Text = labelChange.Text;
                        m_fmads.labelChange.Text = label6.Text;
                        SetForegroundWindow(this.Handle);
                    }
                    else
                    {
                        m_fmad.showchange.Text = "";
                        m_fmad.txtshowchange.Text = "";
                        m_fmad.labelChange.Text = "";
                        m_fmads.showchange.Text = "";
                        m_fmads.labelChange.Text = "";
                    }
                    // The split state and buttons return to their normal settings, so the next
                    // sale starts with split-by-person and button1 enabled and split-by-menu
                    // disabled.
                    m_nPaymentMenuLeft = 0;
                    RestoreHoldOrder(m_nCurrentCart);
                    btnSplitByPerson.Enabled = true;
                    button1.Enabled = true;
                    btnSplitByMenu.Enabled = false;
                    cart.Enabled = true;
                    flowLayoutPanel2.Enabled = true;
                    HandleTableClick(m_nCurrentCart);
                    
                    // When auto sync is on, the sync dialog runs modally, so true is returned only
                    // after that dialog closes.
                    if (Program.m_bEnableAutoSync)
                    {
                        FormSync frmSync = new FormSync();
                        frmSync.ShowDialog();
                    }
                    return true;
                }
/// <summary>
/// Opens the pin pad with a default of two people and writes back whatever it returns, including an
/// empty string.
/// </summary>
private void SplitByPersonButton_Click(object sender, EventArgs e)
        {
            txtPerson.Text = "2";
            txtPerson.SelectAll();
            txtPerson.Focus();

            pinpad pad = new pinpad();

            pad.m_sAdmount = txtPerson.Text;
            pad.ShowDialog();
            txtPerson.Text = pad.m_sAdmount;
        }

        /// <summary>
        /// Looks up the item name linked to m_sCustomerPaidItemBarcode in code_relations. It
        /// returns the name only when exactly one row matches, and "" for no match, several matches
        /// or a query error. The "barcode" table is cleared first so rows from an earlier lookup do
        /// not add to the count.
        /// </summary>
        string FindBarcodeItem()
        {
            if (dst.Tables["barcode"] != null)
            {
                dst.Tables["barcode"].Clear();
            }
            string sSql = " SELECT name FROM code_relations WHERE barcode = @barcode";
            try
            {
                myAdapter = new SqlDataAdapter(sSql, myConnection);
                myAdapter.SelectCommand.Parameters.AddWithValue("@barcode", m_sCustomerPaidItemBarcode ?? "");
                myAdapter.Fill(dst, "barcode");
            }
            catch (Exception e)
            {
                Program.ShowExp(sSql, e);
                return "";
            }
            if (dst.Tables["barcode"].Rows.Count == 1)
            {
                return dst.Tables["barcode"].Rows[0]["name"].ToString();
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// Switches the payment panel into split-by-menu mode. It fills menuCart with one row per
        /// unpaid unit in the cart, so each unit can be marked and paid on its own.
        /// </summary>
        private void SplitByMenuButton_Click(object sender, EventArgs e)
        {
            // clear and init textbox
            txtEftpos.Text = "";
            txtCredit.Text = "";
            txtCheque.Text = "";
            txtCash.Text = "";
            txtother.Text = "";
            btnSplitByPerson.Enabled = false;
            button1.Enabled = false;
            m_dSplitTotal = 0;
            m_bSplitByMenu = true;
            m_bSplitByPerson = false;
            labelAEValue.Text = m_dSplitTotal.ToString("c");
            // show text
            labelAE.Visible = true; 
            labelAEValue.Visible = true;
            contMenuInsert.Visible = true;
            BalanceDispBox.Text = "";

            DataTable dtCart;
            // Row i of the cart grid and row i of dtCart are read together, so both must list the
            // items in the same order.
            dtCart = dsCart.Tables[m_nCurrentCart];
            menuCart.Rows.Clear();

            // list menu into menu selection panel
            for (int i = 0; i < cart.Rows.Count; i++)
            {
                // cc_last carries the split id, and items that SplitPaid reports as paid are left
                // out of the list.
                String split_id = cart.Rows[i].Cells["cc_last"].Value.ToString();
                // item which not paid is showed in menu selection lsit
                if (!SplitPaid(split_id))
                {

                    // exclude the customer paid item if which has barcode field
                    String strname = "";
                    // In language mode 1 the name_cn column is used when it is non-empty,
                    // otherwise the plain name. The item whose name matches m_sBarcodeItem,
                    // ignoring case, is never listed.
                    if (m_nLanguageMode == 1)
                    {
                        strname = dtCart.Rows[i]["name_cn"].ToString();
                    }
                    if ((strname == "") || (m_nLanguageMode == 0))
                    {
                        strname = dtCart.Rows[i]["name"].ToString();
                    }
                    if (strname.ToLower() == m_sBarcodeItem.ToLower())
                    {
                        continue;
                    }

                    // One row is added per unit, and the loop runs while j is below qty. So qty 3
                    // adds three rows, and a fractional 2.5 also adds three. Rows are inserted at
                    // index 0, so the list ends up in reverse cart order, with every unit starting
                    // unmarked ("0").
                    double iQty = Program.MyDoubleParse(dtCart.Rows[i]["qty"].ToString());
                    for (int j = 0; j < iQty; j++)
                    {
                        String[] row = {
                                        dtCart.Rows[i]["code"].ToString(), // itement code
                                        strname, // item desc
                                        dtCart.Rows[i]["price"].ToString(), //item price
                                        split_id,
                                        "0"         
                                       };
                        menuCart.Rows.Insert(0, row);  // insert item to menu panel
                    }
                }
            }

            // m_nPaymentMenuLeft starts as the number of listed units.
            m_nPaymentMenuLeft = menuCart.Rows.Count;  // init left items
            pamentInfo();
            btnApplyDiscount.Enabled = false;
        }

        /// <summary>
        /// Toggles the "marked" cell of the clicked row between "0" and "1". Header clicks have
        /// RowIndex -1 and are ignored. The split total is recomputed in menuCart_MouseUp, not
        /// here.
        /// </summary>
        private void menuCart_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            {
                if (menuCart.Rows[e.RowIndex].Cells["marked"].Value.ToString() == "0")
                {
                    menuCart.Rows[e.RowIndex].Cells["marked"].Value = "1";
                }
                else
                {
                    menuCart.Rows[e.RowIndex].Cells["marked"].Value = "0";
                }
            }
        }

        /// <summary>
        /// After a click, row selection is made to match the marked flags. The split total and both
        /// info strings are then rebuilt from zero by summing the price of every marked row, so
        /// marking 12.50 and 8.00 gives m_dSplitTotal 20.50.
        /// </summary>
        private void menuCart_MouseUp(object sender, MouseEventArgs e)
        {
            for (int i = 0; i < menuCart.Rows.Count; i++)
            {
                if (menuCart.Rows[i].Cells["marked"].Value.ToString() == "1")
                {
                    menuCart.Rows[i].Selected = true;
                }
                else
                {
                    menuCart.Rows[i].Selected = false;
                }
            }
            m_dSplitTotal = 0;
            m_info = "";
            m_info2 = "";
            BalanceDispBox.Text = "";
            for (int i = 0; i < menuCart.Rows.Count; i++)
            {
                if (menuCart.Rows[i].Cells["marked"].Value.ToString() == "1")
                {
                    double itemprice = Program.MyMoneyParse(menuCart.Rows[i].Cells["menuCartPrice"].Value.ToString());
                    m_dSplitTotal += itemprice;
                    labelAEValue.Text = m_dSplitTotal.ToString("c"); // show a+e price
                    // m_info is the on-screen list with prices. m_info2 is a receipt-style copy
                    // with a padded "QTY 1 @" line per unit.
                    m_info += "\n" + menuCart.Rows[i].Cells["menuCartDesc"].Value.ToString() + " " + itemprice.ToString("c");
                    m_info2 += menuCart.Rows[i].Cells["menuCartDesc"].Value.ToString() + "\r\n";
                    m_info2 += Program.PrintPadding("QTY 1 @ ", itemprice.ToString("c"), " ") + "\r\n";

                    // The display box is rewritten for every marked row, so after the loop it
                    // holds the full list followed by the payment information block.
                    BalanceDispBox.Text = m_info + pamentInfo2();
                    

                }
            }
        }
        // show script for payment controller panel
        void pamentInfo()
        {
            // Lists each customer-paid barcode item in the cart with its price negated between
            // fixed banner lines; a cc_price of 20 appears as -20.
            BalanceDispBox.Text = "\r\n Payment Information \r\n ============";
            
            for (int i = 0; i < cart.Rows.Count; i++)
            {
                double itemPrice = Program.MyDoubleParse(cart.Rows[i].Cells["cc_price"].Value.ToString());
                if (cart.Rows[i].Cells["cc_name"].Value.ToString() == m_sBarcodeItem)
                {
                    BalanceDispBox.Text += "\r\n" + cart.Rows[i].Cells["cc_name"].Value.ToString() + " " + (0 - itemPrice);
                }
            }
            BalanceDispBox.Text += "\r\n===============";
            BalanceDispBox.Text += "\r\n Please Select Menu Above \r\n ==================";
        }

        /// <summary>
        /// Builds the same text as pamentInfo but returns it, so menuCart_MouseUp can append it
        /// after the marked items.
        /// </summary>
        string pamentInfo2()
        {
            string sInfo = "\r\n Payment Information \r\n ============";
            for (int i = 0; i < cart.Rows.Count; i++)
            {
                double itemPrice = Program.MyDoubleParse(cart.Rows[i].Cells["cc_price"].Value.ToString());
                if (cart.Rows[i].Cells["cc_name"].Value.ToString() == m_sBarcodeItem)
                {
                    sInfo += "\r\n" + cart.Rows[i].Cells["cc_name"].Value.ToString() + " " + (0 - itemPrice);
                }
            }
            sInfo += "\r\n===============";
            sInfo += "\r\n Please Select Menu Above \r\n ==================";
            return sInfo;
        }
        /// <summary>
        /// Leaves split-by-menu mode: the unit list is emptied, the split buttons are re-enabled
        /// and the checkout container is hidden.
        /// </summary>
        void ClosePaymentPanel()
        {
            m_nPaymentMenuLeft = 0;
            menuCart.Rows.Clear();
            btnSplitByPerson.Enabled = true;
            button1.Enabled = true;
            contCheckoutInsert.Visible = false;
        }

        /// <summary>
        /// When payment is incomplete and some amount has already been taken, the customer-paid
        /// barcode item is scanned in at minus the amount paid, so 30 paid gives -30. The discount
        /// rate is then reset to 1, showing as a 0% discount, before totals are recalculated and
        /// the payment state and panel are cleared.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            if (!TotalPaymentOK())
            {
                m_dCustomerPaidItem = 0 - m_dTotalPaid;
                barcode.Text = m_sCustomerPaidItemBarcode;
                
                if (m_dTotalPaid != 0)
                {
                    DoScanBarcode(); // delete barcoder item
                }
                
            }
            dst.Tables["tables"].Rows[m_nCurrentCart]["discount_rate"] = 1;
            CalcCartTotal();
            ResetPayment();
            ClosePaymentPanel();
        }

        /// <summary>
        /// Applies a discount entered either as a new total in txtDiscountTotal or as a percentage
        /// in txtDiscountPercent. It stores the result as a price multiplier in the "discount_rate"
        /// column of the current table row. maximum_discount_rate is a percent limit; 0 forbids
        /// every discount, and members (m_bMemberOk) are not held to the limit.
        /// </summary>
        void ApplyDiscount()
        {
            double dTotal = Program.MyMoneyParse(txtDiscountTotal.Text);
            // txtDiscountTotal holds the total to pay (Set Total), so dNewRate is the share taken
            // off: a total of 90 on a 100 bill gives 0.1, compared as 10 against the limit.
            double dNewTotal = (m_dTotal - dTotal);
            double dNewRate = (dNewTotal / m_dTotal);

            double newrate = Program.MyDoubleParse(GetSiteSettings("maximum_discount_rate"));
            if (newrate == 0)
            {
                // there is no discount allowed
                FormMSG frmMsg = new FormMSG();
                frmMsg.m_sMsg = "No Disoucnt Allowed";
                frmMsg.ShowDialog();

                // Only one box is cleared per rejection: if the percentage box has text, it alone
                // is cleared and the total box keeps its value.
                if (txtDiscountPercent.Text != "")
                {
                    txtDiscountPercent.Text = "";
                    return;
                }
                if (txtDiscountTotal.Text != "")
                {
                    txtDiscountTotal.Text = "";
                }
                return;
            }
            if ((m_bMemberOk == false))
            {
                // check any discount rate reach to max allowed value 
                if (txtDiscountPercent.Text != "" || txtDiscountTotal.Text != "")
                {
                    // for discount percentage rate
                    if ((((dNewRate * 100) > newrate)) && (txtDiscountTotal.Text != ""))
                    {
                        // over discount, display error msg
                        FormMSG frmMsg = new FormMSG();
                        frmMsg.m_sMsg = "Over Discount Rate";
                        frmMsg.ShowDialog();

                        // clear the entered discount
                        if (txtDiscountPercent.Text != "")
                        {
                            txtDiscountPercent.Text = "";
                            return;
                        }
                        if (txtDiscountTotal.Text != "")
                        {
                            txtDiscountTotal.Text = "";
                        }
                        return;
                    }
                    // for discount amount rate
                    else if ((Program.MyDoubleParse(txtDiscountPercent.Text) > newrate) && (txtDiscountPercent.Text != ""))
                    {
                        // over discount, display error msg
                        FormMSG frmMsg = new FormMSG();
                        frmMsg.m_sMsg = "Over Discount Rate";
                        frmMsg.ShowDialog();

                        // clear the entered discount
                        if (txtDiscountPercent.Text != "")
                        {
                            txtDiscountPercent.Text = "";
                            return;
                        }
                        if (txtDiscountTotal.Text != "")
                        {
                            txtDiscountTotal.Text = "";
                        }
                        return;
                    }
                }
            }

            // A non-zero total box takes priority over the percentage box, and a percentage of 15
            // gives dRate 0.85. With neither box filled, totals are recalculated and the existing
            // dRate is written back unchanged.
            if (dTotal != 0)
            {
                // With a total entered, the rate is that total divided by the original total.
                dRate = dTotal / m_dTotalOrg;
            }
            else if (txtDiscountPercent.Text != "")
            {
                dRate = 1 - (Program.MyMoneyParse(txtDiscountPercent.Text) / 100);

            }
            else
            {
                CalcCartTotal();
            }
            
            // The rate is stored on the current table row, so it stays with that table;
            // UpdateTotalPriceDisplay then redraws the totals.
            dst.Tables["tables"].Rows[m_nCurrentCart]["discount_rate"] = dRate;
            UpdateTotalPriceDisplay();
            btnSplitByMenu.Enabled = false;
            pnlvip.Visible = false;
            
            // diplay discount info on advanced screen
            if (rtbadvancemsg.Text.Trim() != "")
            {
                rtbadvancemsg.Text += "\r\n =================== \r\n";
                rtbadvancemsg.Text += ((1 - dRate)).ToString("p") + " Discount Applied ";

                // display special item discount
                for (int i = 0; i < cart.Rows.Count; i++)
                {
                    if (cart.Rows[i].Cells["cc_is_dis"].Value.ToString().ToLower() == "true")
                    {
                        rtbadvancemsg.Text += "\r\n";
                        rtbadvancemsg.Text += cart.Rows[i].Cells["cc_name"].Value.ToString();
                        rtbadvancemsg.Text += " is Special Item!!";
                    }
                }
            }
            else
            {
                rtbadvancemsg.Text += ((1 - dRate)).ToString("p") + " Discount Applied ";

                // display special item discount
                for (int i = 0; i < cart.Rows.Count; i++)
                {
                    if (cart.Rows[i].Cells["cc_is_dis"].Value.ToString().ToLower() == "true")
                    {
                        rtbadvancemsg.Text += "\r\n";
                        rtbadvancemsg.Text += cart.Rows[i].Cells["cc_name"].Value.ToString();
                        rtbadvancemsg.Text += " is Special Item!!";
                    }
                }
            }

            ResetPaymentLabels();
            // rtbmsg is given the same text as rtbadvancemsg and made visible.
            rtbmsg.Text = rtbadvancemsg.Text;
            rtbmsg.Visible = true;

            // While a split total is in progress, button1_Click is called with null arguments
            // after the discount is stored.
            if (m_dSplitTotal != 0)
            {
                button1_Click(null, null);
            }
        }

        /// <summary>
        /// Each click adds one to the number of people, treating empty or 0 as 1, so blank becomes
        /// 2 and 3 becomes 4.
        /// </summary>
        private void txtPerson_Click(object sender, EventArgs e)
        {
            int iNumberPeople = Program.MyIntParse(txtPerson.Text);
            if (iNumberPeople == 0)
            {
                iNumberPeople = 1;
            }
            txtPerson.Text = (iNumberPeople + 1).ToString();
            txtPerson.SelectAll();
        }

        /// <summary>
        /// Loads the EFTPOS and cash-out amounts from their boxes only while the fields are still
        /// zero. Any EFTPOS amount above the sale total then becomes cash-out: a total of 50 with
        /// EFTPOS 60 gives cash-out 10 and a shown amount of 60. The cash-out box receives the
        /// rounded figure.
        /// </summary>
        void SetEftposTotal()
        {
            if (txtEftpos.Text != "" && m_dEftpos == 0)
            {
                m_dEftpos = Program.MyDoubleParse(txtEftpos.Text);
            }
            if (txtCashout.Text != "" && m_dCashout == 0)
            {
                m_dCashout = Program.MyDoubleParse(txtCashout.Text);
            }

            double total = m_dEftpos + m_dCashout;
            if (m_dEftpos > m_dTotal)
            {
                m_dCashout = m_dEftpos - m_dTotal;
                total = m_dEftpos;
                txtCashout.Text = Program.RoundCents(m_dCashout, m_sRoundingNum).ToString();
            }
            labelChange.Text = total.ToString("c");
            labelBalance.Text = GetBalance().ToString();
        }
        void doShowPaymentInfo()
        {
            string paymentInfo = "";

            double dCashTotal = m_dCashTotal + m_dCash;

            double dEftposTotal = m_dEftposTotal + m_dEftpos;
            double dCreditTotal = m_dCreditTotal + m_dCredit;

            double dChequeTotal = m_dChequeTotal + m_dCheque;

            if (m_dCashTotal != 0 || txtCash.Text != "")
            {
                paymentInfo += "Cash ";
                if (m_dCashTotal < 0 || Program.MyDoubleParse(txtCash.Text) < 0)
                {
                    paymentInfo += "Refund ";
                }

                paymentInfo += dCashTotal.ToString("c") + "\r\n";
            }
            if (m_dEftposTotal != 0 || txtEftpos.Text != "")
            {
                paymentInfo += "Eftpos     " + dEftposTotal.ToString("c") + "\r\n";
            }
            if (m_dCreditTotal != 0 || txtCredit.Text != "")
            {
                paymentInfo += "Credit Card    " + dCreditTotal.ToString("c") + "\r\n";
            }
            if (m_dChequeTotal != 0 || txtCheque.Text != "")
            {
                paymentInfo += "Cheque    " + dChequeTotal.ToString("c") + "\r\n";
            }
        }

        /// <summary>
        /// Runs one transaction on the EFTPOS panel. Its result fields are cleared first, then the
        /// purchase, cash-out and cheque amounts are set. The reference is the station id
        /// zero-padded to three digits, so station 7 gives "007". ShowDialog blocks until the panel
        /// closes.
        /// </summary>
        void DoEftpos(double dPurchase, double dCashOut)
        {
            eftPanel.m_bAccepted = false;
            eftPanel.m_sReceipt = "";
            eftPanel.m_dAmount = dPurchase;
            eftPanel.m_dCashOut = dCashOut;
            eftPanel.m_dChequeAmount = m_dCheque;

            eftPanel.m_sRefNum = Program.MyIntParse(Program.m_sStationID).ToString("D3");
            eftPanel.ShowDialog();
            // Every attempt is logged with the monitor data and the accepted flag, declined ones
            // included. A declined transaction does nothing beyond this log.
            DoInsertEftposLog(eftPanel.m_sMonitorData, eftPanel.m_bAccepted);

            // Once accepted, the amounts are folded into the payment. If TotalPaymentOK then
            // passes, DoCheckout finishes the sale; otherwise the screen stays open for another
            // payment.
            if (eftPanel.m_bAccepted)
            {
                SetEftposTotal();
                ConfirmOnePayment();

                if (TotalPaymentOK())
                {
                    doShowPaymentInfo();
                    DoCheckout();
                }
                else
                {
                    ConfirmOnePayment();
                    doShowPaymentInfo();
                }

                // The terminal's own receipt is printed through printDoc via m_sPrintBuffer. A
                // printer failure only shows a message and leaves the payment recorded.
                if (eftPanel.m_sReceipt != "")
                {
                    m_sPrintBuffer = eftPanel.m_sReceipt;
                    try
                    {
                        printDoc.Print();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Printer error, print receipt failed." + ex.ToString());
                    }
                }
            }
        }
        
        /// <summary>
        /// Handles the pay button. When the button reads "CLOSE", it only switches back to "PAY"
        /// and closes the split panel. Otherwise the entered amounts are read into fields and
        /// routed by mode: EFTPOS and credit go to the terminal through DoEftpos, and anything else
        /// goes to DoCheckout when the cart has rows.
        /// </summary>
        void btnPay_Click(object sender, EventArgs e)
        {
            if (btn_penter.Text == "CLOSE")
            {
                btn_penter.Text = "PAY";
                ClosePaymentPanel();
                return;
            }
            m_cashIn = txtCash.Text;
            m_dCheque = Program.MyMoneyParse(txtCheque.Text);

            m_dEftpos = Program.MyDoubleParse(txtEftpos.Text);
            m_dCashout = Program.MyMoneyParse(txtCashout.Text);
            m_dCredit = Program.MyDoubleParse(txtCredit.Text);
            m_dCashout = Program.MyMoneyParse(txtCashout.Text);
            
            // If all six entry boxes are empty, no payment was chosen and the handler stops here.
            if ((txtCash.Text == "") && (txtEftpos.Text == "") && (txtCredit.Text == "") && (txtCheque.Text == "") && (txtother.Text == "") && (txtCashout.Text == ""))
            {
                // no payment method is enter, error

                FormMSG frmMsg = new FormMSG();
                frmMsg.m_sMsg = "Please select payment!";
                frmMsg.ShowDialog();
                return;
            }
            // An EFTPOS amount may not exceed the outstanding amount rounded to cents. With a
            // total of 100 and 40 paid, up to 60.00 is allowed and 60.01 is refused.
            if (m_bPaymentEftpos)
            {
                // eftPos payment
                // check not for pay full or over amount
                if (m_dEftpos > System.Math.Round(m_dTotal - m_dTotalPaid, 2))
                {
                    FormMSG frmMsg = new FormMSG();
                    frmMsg.m_sMsg = "Sorry,over charge!";
                    frmMsg.ShowDialog();
                    return;
                }

                // A positive EFTPOS amount within the outstanding sum, with no cash-out, is sent
                // as a plain purchase.
                if ((txtEftpos.Text != "") && (m_dEftpos > 0) && (m_dEftpos <= System.Math.Round(m_dTotal - m_dTotalPaid, 2)))
                {
                    if ((txtCashout.Text == "") && (m_dCashout == 0))
                    {
                        DoEftpos(m_dEftpos, 0);
                        return;
                    }
                }
                // A negative total is a refund: the box amount goes to the terminal as it stands,
                // and any cash-out is refused.
                if ((txtEftpos.Text != "") && (m_dTotal < 0))
                {
                    if ((txtCashout.Text == "") && (m_dCashout == 0))
                    {
                        // refund with eftpos only
                        double dEftposRefund = Program.MyMoneyParse(txtEftpos.Text);
                        DoEftpos(dEftposRefund, 0);
                        return;
                    }

                    if ((txtCashout.Text != "") && (m_dCashout != 0))
                    {
                        FormMSG frmMsg = new FormMSG();
                        frmMsg.m_sMsg = "Sorry,no cashout in refund!";
                        frmMsg.ShowDialog();
                        return;
                    }
                }
                // The remaining EFTPOS case sends the cash-out along with the purchase.
                DoEftpos(m_dEftpos, m_dCashout);
                return;
            }
            else if (m_bPaymentCredit)
            {
                // credit payment
                if (m_dCredit > (m_dTotal - m_dTotalPaid))
                { 
                    FormMSG frmMsg = new FormMSG();
                    frmMsg.m_sMsg = "Sorry,over charge!";
                    frmMsg.ShowDialog();
                    return;
                }
                // Credit follows the EFTPOS rules, with two differences. Its over-charge test
                // compares against the unrounded outstanding amount, and its plain-purchase path
                // only checks that the cash-out box is empty.
                if ((txtCredit.Text != "") && (m_dCredit > 0) && (m_dCredit <= System.Math.Round(m_dTotal - m_dTotalPaid, 2)))
                {
                    if (txtCashout.Text == "")
                    {
                        DoEftpos(m_dCredit, 0);
                        return;
                    }
                }
                if ((txtCredit.Text != "") && (m_dTotal < 0))
                {
                    if ((txtCashout.Text == "") && (m_dCashout == 0))
                    {
                        // refund with credit card only
                        double dEftposRefund = Program.MyMoneyParse(txtCredit.Text);
                        DoEftpos(dEftposRefund, 0);
                        return;
                    }
                }
                if ((txtCredit.Text != "")
                    && (txtCashout.Text != "") && (m_dCashout != 0))
                {
                    FormMSG frmMsg = new FormMSG();
                    frmMsg.m_sMsg = "Sorry,no cashout in credit!";
                    frmMsg.ShowDialog();
                    return;
                }


                // The fallback sends the full sale total as the purchase and the credit amount
                // above it as the cash-out part, so credit 110 on a total of 100 sends 100 and 10.
                double dCashAmount = m_dTotal;
                double dCashOutPart = m_dCredit - m_dTotal;

                DoEftpos(dCashAmount, dCashOutPart);
                return;
             }
            else
            {
                // Cash, cheque and other payments go straight to checkout, and an empty cart does
                // nothing. Cash combined with a cash-out and no EFTPOS is refused, as is a cheque
                // larger than the outstanding amount.
                if (cart.Rows.Count > 0)
                {
                    if (txtCashout.Text == "" || txtCashout.Text == null || txtCash.Text != "")
                    {
                        if (txtCashout.Text != "" && txtCashout.Text != null && txtEftpos.Text == "" && txtCash.Text != "")
                        {
                            FormMSG frmMsg = new FormMSG();
                            frmMsg.m_sMsg = " NO CASH in Cashout function! ";
                            frmMsg.ShowDialog();
                            return;
                        }
                        if (txtCheque.Text != "")
                        {
                            if (m_dCheque > (m_dTotal - m_dTotalPaid))
                            {
                                FormMSG frmMsg = new FormMSG();
                                frmMsg.m_sMsg = " Sorry, over charge! ";
                                frmMsg.ShowDialog();
                                return;
                            }
                        }
                    }

                    // no eftPos payment
                    m_bOnlyPay = true;
                    DoCheckout();
                }
            }

            // clear split total
            m_dCashSplitTotal = 0;
            m_dEftposSplitTotal = 0;
            m_dCashoutSplitTotal = 0;
            m_dCreditSplitTotal = 0;
            m_dChequeSplitTotal = 0;
        }
       
        void btnApplyDiscount_Click(object sender, EventArgs e)
        {
            ApplyDiscount();
        }

        private void textDiscountTotal_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ApplyDiscount();
            }
        }

        /// <summary>
        /// Choosing cash clears the other method boxes and mode flags, then takes the amount from
        /// the pin pad, keeping the old text when the pad returns empty. sender is cast to TextBox,
        /// so this handler must be attached to a text box. An empty or "0" result is replaced by
        /// the current balance.
        /// </summary>
        private void txtCash_Click(object sender, EventArgs e)
        {
            txtCredit.Text = "";
            txtEftpos.Text = "";
            txtCheque.Text = "";
            m_bPaymentEftpos = false;
            m_bPaymentCredit = false;
            m_bPaymentCashOut = false;

                pinpad pad = new pinpad();
                pad.m_sAdmount = txtCash.Text;
                pad.ShowDialog();
                if (pad.m_sAdmount != "")
                {
                    txtCash.Text = pad.m_sAdmount;
                }
            TextBox textbox = (TextBox)sender;
            textbox.SelectAll();
          
            if ((textbox.Text == "") || (textbox.Text == "0")) {
                textbox.Text = GetBalance().ToString();
                textbox.SelectAll();
            }
        }

        /// <summary>
        /// Clicking the cash-out box runs the same checks as the Cashout button.
        /// </summary>
        private void txtCashout_Click(object sender, EventArgs e)
        {
            txtCashout.SelectAll();
            btnCashout_Click(sender, e);
        }

        /// <summary>
        /// On a key press, the kitchen docket is rebuilt for the printer, the screen or both, as
        /// the flags allow. It is printed only when m_sKitchenDocket ends up non-empty, and print
        /// errors go to MsgPrintError.
        /// </summary>
        private void printkitchendoc_KeyDown(object sender, KeyEventArgs e)
        {
            if (Program.m_bPrinterShow == true)
            {
                buildKitchenOrder((dst.Tables["tables"].Rows[m_nCurrentCart]["id"]).ToString());
            }
            if (Program.m_bScreenShow == true)
            {
                buildKitchenOrderForDisplay((dst.Tables["tables"].Rows[m_nCurrentCart]["id"]).ToString());     
            }

            if (m_sKitchenDocket == "")
            {
                return;
            }

            m_sPrintBuffer = m_sKitchenDocket;
            try
            {
                printDoc.Print();
            }
            catch (Exception ex)
            {
                MsgPrintError(printDoc, ex);
            }

            SetForegroundWindow(this.Handle);
        }

        private void printkitchendoc_MouseClick(object sender, MouseEventArgs e)
        {

        }

        private void bookinglist_Click(object sender, EventArgs e)
        {
            FormResvList frmResvlist = new FormResvList();
            frmResvlist.ShowDialog();
        }

        /// <summary>
        /// Shows the float dialog only when this station has no non-deleted orders. A query error
        /// returns without prompting. The "CheckFloat" table is cleared first so that the count
        /// returned by Fill covers only this query.
        /// </summary>
        void CheckFloat()
        {
            if (dst.Tables["CheckFloat"] != null)
            {
                dst.Tables["CheckFloat"].Clear();
            }
            string sSql = "";
            int iFound = 0;

            //for find sales
            sSql += " SELECT * From orders Where 1=1 ";
            sSql += " AND order_deleted = 0 ";
            sSql += " AND station_id = @station_id";

            try
            {
                myAdapter = new SqlDataAdapter(sSql, myConnection);
                myAdapter.SelectCommand.Parameters.AddWithValue("@station_id", Program.m_sStationID ?? "");
                iFound = myAdapter.Fill(dst, "CheckFloat");
            }
            catch (Exception e)
            {
                Program.ShowExp(sSql, e);
                return;
            }

            if (iFound > 0) //if paid order exist
                return; //no catch float

            FormFloat frm = new FormFloat();
            frm.ShowDialog();
        }

        private void btnAdmin_Click_1(object sender, EventArgs e)
        {
            pnladmin.Visible = true;
            pnladmin.BringToFront();
        }

        /// <summary>
        /// With password access on, the form hides, the current sales person is cleared and the
        /// login dialog runs. A successful login may trigger the float check, then restores the
        /// user, the branch and focus on the barcode box. A failed login posts WM_CLOSE to this
        /// window, so the close happens after the handler returns. Without password access, the
        /// form closes at once.
        /// </summary>
        void DoSignOff()
        {
            if (m_bAccessPW)
            {
                this.Hide();
                SalesName.Text = "";
                m_nSalesId = 0;
                Program.m_sSalesId = "";

                FormLogin frmLogin = new FormLogin();

                frmLogin.ShowDialog();
                if (frmLogin.m_bLoggedin)
                {
                    if (Program.m_bEnableFloating)
                    {
                        CheckFloat();
                    }
                    m_nSalesId = Program.MyIntParse(frmLogin.m_sSalesId);
                    SalesName.Text = frmLogin.m_sSalesName;
                    m_nBranchId = Program.MyIntParse(frmLogin.m_sBranchId);
                    barcode.Focus();
                    barcode.Select();
                    this.Show();
                }
                else
                {
                    this.Hide();
                    // close the program if not login
                    int WM_CLOSE = 16; // Define WM_CLOSE
                    Message msg = Message.Create(this.Handle, WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
                    PostMessage(msg.HWnd, msg.Msg, msg.WParam, msg.LParam);

                    return;
                }
            }
            else
                this.Close();
        }

        /// <summary>
        /// The table layout toggle runs after DoSignOff returns, including when a close has just
        /// been posted.
        /// </summary>
        private void btnSignOff_Click(object sender, EventArgs e)
        {
            DoSignOff();

            // change order setting via graphic table layout 
            if (Program.m_bShowTable && Program.m_bEnableGraphicTableLayout == true)
            {
                if (contTableLayout.Visible == true)
                {
                    contTableLayout.Visible = false;
                }
                else
                {
                    contTableLayout.Visible = true;
                    contTableLayout.BringToFront();
                }
            }
        }

        private void barcode_KeyDown(object sender, KeyEventArgs e)
        {
            // Key presses in the barcode box are passed to the form-wide OnFormKeyDown handler.
            OnFormKeyDown(sender, e);
        }

        //click event for button 'Cash' in checkout panel
        private void btnCashP_Click(object sender, EventArgs e)
        {
            // Choosing cash empties every entry box and prefills cash with the balance plus tips.
            // The amount is rounded by RoundCents using m_sRoundingNum and shown with two
            // decimals, and the customer displays are given the balance label.
            txtEftpos.Text = "";
            txtCredit.Text = "";
            txtCheque.Text = "";
            txtCash.Text = "";
            txtother.Text = "";

            txtCash.Text = Program.RoundCents(Program.MyDoubleParse((GetBalance() + Program.MyDoubleParse(txtTips.Text)).ToString()), m_sRoundingNum).ToString("N2");
            txtCash.Select();
            txtCash.Focus();

            m_fmad.TotalPrice.Text = labelBalance.Text;
            m_fmads.TotalPrice.Text = labelBalance.Text;
            m_bPaymentEftpos = false;
            m_bPaymentCredit = false;
            m_bPaymentCashOut = false;
        }


        // click event for 'Eftpos' button in checkout panel
        // logic: call eftPOS terminal
        private void btnEftposP_Click(object sender, EventArgs e)
        {
            // A non-empty lblEftpos marks a terminal transaction in progress, so a second press
            // only shows a wait message.
            if (lblEftpos.Text == "")
            {
                txtEftpos.Text = "";
                txtCredit.Text = "";
                txtCheque.Text = "";
                txtCash.Text = "";
                txtother.Text = "";
                // The box is given balance plus tips, but the full-payment test below reads the
                // m_dEftpos field, not this text. A failed test stops before any mode flag
                // changes.
                txtEftpos.Text = (GetBalance() + Program.MyDoubleParse(txtTips.Text)).ToString("N2");
                txtEftpos.Select();
                txtEftpos.Focus();

                m_sPosRefCurrent = GetSiteSettings("pos_ref");

                if (m_dEftpos < System.Math.Round(GetBalance(), 2))
                {
                    MessageBox.Show("Sorry, Cash Out Only Available At Eftpos Paid In Full", "Payment Error");
                    m_dEftpos = 0;
                    return;
                }
                // The setting is compared with the exact text "True". nextPosRef is given the
                // pos_ref setting as a number, and if it leaves lblEftpos set, the mode flags are
                // left unchanged.
                if (Program.m_sEnableEftPos == "True")
                {
                    nextPosRef(Program.MyIntParse(m_sPosRefCurrent));
                    if (lblEftpos.Text != "")
                    {
                        return;
                    }

                    m_bPaymentEftpos = true;
                    m_bPaymentCredit = false;
                }
            }
            else
            {
                FormMSG frmMsg = new FormMSG();
                frmMsg.m_sMsg = " Sorry, Payment In Processing , Please Wait Or Press \r\n Cancel On Eftpos Machine to End";
                frmMsg.ShowDialog();
            }

            m_fmad.TotalPrice.Text = labelBalance.Text;
            m_fmads.TotalPrice.Text = labelBalance.Text;
        }


        // click event for button 'Cashout' in checkout panel
        void btnCashout_Click(object sender, EventArgs e)
        {
            // Cash-out is refused alongside credit, cheque or cash. Each check runs on its own, so
            // with several methods filled a message appears for each one and focus ends on the
            // last offending box.
            if (txtCredit.Text.Trim() != "" || m_dCredit != 0)
            {
                MessageBox.Show("Error, No cashout in credit card payment");
                txtCashout.Text = "";
                m_dCashout = 0;
                txtCashout.BackColor = Color.White;
                txtCredit.Focus();
            }
            if (txtCheque.Text.Trim() != "" || m_dCheque != 0)
            {
                MessageBox.Show("Error, No cashout in cheque payment");
                txtCashout.Text = "";
                m_dCashout = 0;
                txtCashout.BackColor = Color.White;
                txtCheque.Focus();
            }
            if (txtCash.Text.Trim() != "" || m_dCash != 0)
            {
                MessageBox.Show("Error, No cashout in cash payment");
                txtCashout.Text = "";
                m_dCashout = 0;
                txtCashout.BackColor = Color.White;
                txtCash.Focus();
            }     
        }
    }
}
