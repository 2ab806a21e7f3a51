/*
 * Handles customer accounts (tabs) on the sales form: finding customer cards, showing one
 * customer's details and unpaid balance, listing unpaid invoices to pick from, and starting
 * payments against the current sale, unpaid bills or the card's stored credit. A search fills the
 * "searchcustomer" table of the shared DataSet dst and the lvsearch list. Clicking a row sets
 * lblcardid and m_nCardId, which the payment handlers read later. showInvList fills
 * invoicechecklist, and checking invoices builds comma-terminated number and amount strings in
 * labels that the payment routines take as input. Every query reuses the myConnection, myAdapter
 * and myCommand fields, and on an exception it shows the error and closes the connection.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace RALVOLIX
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Sets inv_number and till on the eftposlog row with the given id, sending a null argument
        /// as DBNull. Returns true once the update runs and false after reporting an exception. The
        /// shared connection is opened just for this command and closed again; if the command
        /// throws, the close after ExecuteNonQuery is skipped, so the catch block closes it
        /// instead.
        /// </summary>
        private bool DoUpdateEftposLog(string inv_num,string id,string till)
        {

            string sql = "UPDATE eftposlog SET inv_number = @inv_num";
            sql += ", till = @till";
            sql += " WHERE id = @id";

            try
            {
                // The shared myCommand field is replaced on every call, so no earlier parameters
                // carry over.
                myCommand = new SqlCommand(sql);
                myCommand.Parameters.AddWithValue("@inv_num", (object)inv_num ?? DBNull.Value);
                myCommand.Parameters.AddWithValue("@till", (object)till ?? DBNull.Value);
                myCommand.Parameters.AddWithValue("@id", (object)id ?? DBNull.Value);
                myCommand.Connection = myConnection;
                myCommand.Connection.Open();
                myCommand.ExecuteNonQuery();
                myCommand.Connection.Close();
            }
            catch (Exception ex)
            {
                Program.ShowExp(sql, ex);
                myConnection.Close();
                return false;
            }
            return true;
        }


        /// <summary>
        /// Opens or toggles the customer tab panel. If the last payment was a bill payment, it
        /// first puts the cart of the current table back. It then clears the invoice and search
        /// lists and picks a panel by the current sale balance: whitepanel when a sale is open,
        /// perpelpanel when there is none. Finally it runs a customer search and hides the detail,
        /// bill and search boxes.
        /// </summary>
        private void btnpaymentcharge_Click(object sender, EventArgs e)
        {
            // m_dDisApply is saved here and written back after ResetPayment, so the discount in
            // effect is not lost to the reset.
            double discount_prev = 0;
            if (m_dDisApply != 0)
            {
                discount_prev = m_dDisApply;
            }
            if (m_bTabPaymentBills == true)
            {
                // Table numbers are one-based while m_nCurrentCart is an index, so cart 0 maps to
                // table "1".
                int nTableNo = 1 + m_nCurrentCart;
                clearUpTableItem(nTableNo.ToString());
                RestoreDSCart(nTableNo);
                cart.Rows.Clear();
                UpdateDtCart(m_nCurrentCart);
                CalcCartTotal();
            }
            invoicechecklist.Items.Clear();
            lvsearch.Items.Clear();
            ResetPayment();
            m_dDisApply = discount_prev;
            lblinvoicechecked.Text = "";
            lblinvoicelistamount.Text = "";
            btnpaycurrentbill.Enabled = false;

            double balance = GetBalance();
            // A non-zero balance means items are still being sold, so the panel for charging the
            // current order is shown and tab mode is switched on.
            if (balance != 0)
            {
                whitepanel.Size = new Size(439, 146);
                whitepanel.Location = new Point(570, 372);
                whitepanel.Visible = true;
                whitepanel.BringToFront();
                if (perpelpanel.Visible)
                {
                    perpelpanel.Visible = false;
                }

                if (!m_isTab)
                {
                    m_isTab = true;
                }
            }
            else
            {
                perpelpanel.Size = new Size(439, 146);
                perpelpanel.Location = new Point(570, 372);
                perpelpanel.Visible = true;
                perpelpanel.BringToFront();
                if (whitepanel.Visible)
                {
                    whitepanel.Visible = false;
                }
            }
            // pnltab toggles, so a second click on this button hides the panel again.
            if (pnltab.Visible == true)
            {
                pnltab.Visible = false;
            }
            else
            {
                pnltab.Visible = true;
            }

            pnltab.BringToFront();

            // txtcurrentorder keeps the balance text with its currency sign.
            // btnpaycurrentbill_Click and btnchargbycredit_Click strip the "$" before parsing it.
            txtcurrentorder.Text = labelBalance.Text;
            // The search runs with this handler's sender, so its search mode is this button's
            // lowercased caption. A caption other than id, name, ph or all adds no filter, and
            // every card of type 1 or 6 is listed.
            searchbox_Click(sender, e);
            if (customerdetail.Visible) { customerdetail.Visible = false; }
            if (pnlchargebill.Visible) { pnlchargebill.Visible = false; }
            if (searchbox.Visible) { searchbox.Visible = false; }
            

            // The caption is set back to "Pay All" so the next btnchargebill_Click checks every
            // invoice rather than clearing them.
            if (btnchargebill.Text != "Pay All")
            {
                btnchargebill.Text = "Pay All";
            }
        }

        private void searchhide_Click(object sender, EventArgs e)
        {
            searchbox.Visible = false;
        }

        /// <summary>
        /// Runs a parameterized customer search whose mode is the lowercased caption of the clicked
        /// button. Each matching card becomes a row in lvsearch with id, trading name, name, phone,
        /// mobile and the unpaid invoice total from showBalance. That means one extra query per
        /// customer found.
        /// </summary>
        private void searchbox_Click(object sender, EventArgs e)
        {
            Button BTN = (Button)sender;
            var searchBy = BTN.Text.ToLower();

            int recordCount = 0;

            // Fill adds rows to a table that already exists, so without this clear the loop below,
            // which reads rows 0 to recordCount-1, would show the previous search's rows.
            if (dst.Tables["searchcustomer"] != null) { dst.Tables["searchcustomer"].Clear(); }

            // "1=1" lets each filter below start with AND, whichever branch adds it.
            string sql = " SELECT * FROM card WHERE 1=1 ";

            if (searchBy != "all")
            {
                if (searchBy == "id")
                {
                    try
                    {
                        // The id search accepts only integer text: "12a" is rejected with a
                        // message. The number is then matched as a substring of barcode, so "12"
                        // also finds a barcode such as "3120".
                        int.Parse(txtsearchbox.Text);
                    }
                    catch
                    {
                        new FormMSG { m_sMsg = "Error, please key in number for id search." }.ShowDialog();
                        return;
                    }
                    sql += " AND barcode like '%' + @search + '%'";
                }
                else if (searchBy == "name")
                {
                    // Name matching ignores case because both the column and the parameter are
                    // lowercased. It finds the text anywhere in name or trading_name.
                    sql += " AND (Lower(name) LIKE '%' + @search_lower + '%'";
                    sql += " OR LOWER(trading_name) LIKE '%' + @search_lower + '%')";
                }
                else if (searchBy == "ph")
                {
                    // Phone search needs an exact match against phone, fax or mobile; there is no
                    // partial match.
                    sql += " AND (phone = @search";
                    sql += " OR fax = @search";
                    sql += " OR mobile = @search)";
                }
            }
            else
            {
                // This tests the caption, which is "all" in this branch, so the test always
                // passes. The text is matched against the id (as text, so a name never fails to
                // convert), the names and the phone numbers.
                if (searchBy.Trim() != "")
                {
                    sql += " AND (CAST(id AS nvarchar(20)) = @search";
                    sql += " OR LOWER(name) LIKE '%' + @search_lower + '%'";
                    sql += " OR LOWER(trading_name) LIKE '%' + @search_lower + '%'";
                    sql += " OR phone = @search OR fax = @search OR mobile = @search)";
                }
            }
            // Only card types 1 and 6 are listed as customers.
            sql += " AND type IN (1, 6)";
            try
            {
                myAdapter = new SqlDataAdapter(sql, myConnection);
                // Both parameters are supplied on every search, so whichever branch built the
                // query finds the names it refers to.
                myAdapter.SelectCommand.Parameters.AddWithValue("@search", txtsearchbox.Text);
                myAdapter.SelectCommand.Parameters.AddWithValue("@search_lower", txtsearchbox.Text.ToLower());
                recordCount = myAdapter.Fill(dst, "searchcustomer");
            }
            catch (Exception ex)
            {
                Program.ShowExp(sql, ex);
                myConnection.Close();
                return;
            }

            #region handling
            // When nothing matches, lvsearch is not cleared, so the previous results stay on
            // screen under the message.
            if (recordCount <= 0)
            {
                new FormMSG { m_sMsg = " No customer found !!" }.ShowDialog();
                return;
            }
            else
            {
                lvsearch.Items.Clear();
                for (int i = 0; i < recordCount; i++)
                {
                    DataRow row = dst.Tables["searchcustomer"].Rows[i];
                    string trading_name = row["trading_name"].ToString();
                    string CusId = row["id"].ToString();
                    string name = row["name"].ToString();
                    string phone = row["phone"].ToString();
                    string mobile = row["mobile"].ToString();

                    ListViewItem customers = new ListViewItem(CusId);
                    customers.SubItems.Add(trading_name);
                    customers.SubItems.Add(name);
                    customers.SubItems.Add(phone);
                    customers.SubItems.Add(mobile);
                    // showBalance clears and refills the shared "customerbalance" table and
                    // replaces myAdapter each time. The row data was already copied into locals
                    // above, so this does not disturb the loop.
                    customers.SubItems.Add(showBalance(CusId).ToString("c"));
                    lvsearch.Items.Add(customers);
                }
            }
            #endregion handling
        }

        /// <summary>
        /// Clears the search text and asks for new text on the keypad. An empty entry leaves the
        /// box empty.
        /// </summary>
        private void textBox2_Click(object sender, EventArgs e)
        {
            txtsearchbox.Text = "";
            FormKeypad keypad = new FormKeypad();
            keypad.ShowDialog();
            string keyAdmount = keypad.m_sText;
            if (keyAdmount == "") { return; }
            txtsearchbox.Text = keyAdmount;
        }

        private void pnltab_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// With several rows selected, each one is shown in turn and the last one wins. The first
        /// column holds the card id from the search.
        /// </summary>
        private void lvsearch_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            foreach (ListViewItem lvi in lvsearch.SelectedItems)
            {
                m_sVipBarcode = lvi.SubItems[0].Text;
                showCustomerDetail(getVIPId(lvi.SubItems[0].Text));
            }
        }

        /// <summary>
        /// Loads one card row by id and fills the detail panel. The four address parts are joined
        /// with commas, so empty middle parts show as ",,": "1 Main St,,,Town". The unpaid balance
        /// comes from showBalance. The account balance is the card's own balance column, which
        /// btnPaybyCredit_Click treats as available credit. The panel is made visible before the
        /// query, so a missing card leaves it showing the previous customer's labels.
        /// </summary>
        private void showCustomerDetail(string id)
        {

            customerdetail.Size = new Size(364, 237);
            customerdetail.Location = new Point(591, 107);

            btnpaycurrentbill.Visible = true;
            customerdetail.Visible = true;

            if (dst.Tables["customerdetail"] != null)
                dst.Tables["customerdetail"].Clear();

            string sql = " SELECT * FROM card WHERE id = @id";

            try
            {
                myAdapter = new SqlDataAdapter(sql, myConnection);
                myAdapter.SelectCommand.Parameters.AddWithValue("@id", (object)id ?? DBNull.Value);
                int rc = myAdapter.Fill(dst, "customerdetail");
                if (rc <= 0)
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                Program.ShowExp(sql, ex);
                myConnection.Close();
                return;
            }
            // The labels and m_nCardId change only when exactly one card row came back.
            if (dst.Tables["customerdetail"].Rows.Count == 1)
            {
                lblcustomername.Text = dst.Tables["customerdetail"].Rows[0]["name"].ToString();
                rtbcustadd.Text = dst.Tables["customerdetail"].Rows[0]["address1"].ToString() + "," +
                                  dst.Tables["customerdetail"].Rows[0]["address2"].ToString() + "," +
                                  dst.Tables["customerdetail"].Rows[0]["address3"].ToString() + "," +
                                  dst.Tables["customerdetail"].Rows[0]["city"].ToString();
                txtsearchcustomerbalance.Text = showBalance(dst.Tables["customerdetail"].Rows[0]["id"].ToString()).ToString("c");
                lblcustomerphone.Text = dst.Tables["customerdetail"].Rows[0]["phone"].ToString();
                lblcustomerfax.Text = dst.Tables["customerdetail"].Rows[0]["fax"].ToString();
                txttradingname.Text = dst.Tables["customerdetail"].Rows[0]["trading_name"].ToString();
                lblcardid.Text = dst.Tables["customerdetail"].Rows[0]["id"].ToString();
                lblmobilephone.Text = dst.Tables["customerdetail"].Rows[0]["mobile"].ToString();
                txtaccountbalance.Text = Program.MyDoubleParse(dst.Tables["customerdetail"].Rows[0]["balance"].ToString()).ToString("c");
                lblchargebycreditapply.Text = "";
               
                m_nCardId = Program.MyIntParse(lblcardid.Text); 
            }

        }

        /// <summary>
        /// Returns the sum of the totals of this card's unpaid invoices. It returns 0 on an empty
        /// fill or an error. An aggregate without GROUP BY always yields one row, so a customer
        /// with no unpaid invoices still gives rc 1 with a NULL total, which reaches MyDoubleParse
        /// as an empty string.
        /// </summary>
        private double showBalance(string id)
        {
            if (dst.Tables["customerbalance"] != null)
                dst.Tables["customerbalance"].Clear();

            string sql = " SELECT SUM(total) AS total_balance FROM invoice WHERE card_id = @id";
            sql += " AND paid = 0 ";

            try
            {
                myAdapter = new SqlDataAdapter(sql, myConnection);
                myAdapter.SelectCommand.Parameters.AddWithValue("@id", (object)id ?? DBNull.Value);
                int rc = myAdapter.Fill(dst, "customerbalance");

                if (rc <= 0)
                {
                    return 0;
                }
                else if (rc == 1)
                {
                    return Program.MyDoubleParse(dst.Tables["customerbalance"].Rows[0]["total_balance"].ToString());
                }
            }
            catch (Exception ex)
            {
                Program.ShowExp(sql, ex);
                myConnection.Close();
                return 0;
            }
            return 0;
        }

        private void customerdetail_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Fills invoicechecklist with the card's unpaid invoices, newest id first. Each row holds
        /// the invoice number, commit date and total as currency. The total sits in column index 2,
        /// which listView1_ItemChecked reads back.
        /// </summary>
        private void showInvList(string id)
        {
            invoicechecklist.Items.Clear();
            int rc = 0;

            // The old rows are cleared first because Fill appends and the loop indexes rows from
            // 0.
            if (dst.Tables["invoicelist"] != null) { dst.Tables["invoicelist"].Clear(); }
            string sql = "SELECT invoice_number, commit_date, total, amount_paid FROM invoice WHERE card_id = @id";
            sql += " AND paid = 0";
            sql += " ORDER BY id DESC";
            try
            {
                myAdapter = new SqlDataAdapter(sql, myConnection);
                myAdapter.SelectCommand.Parameters.AddWithValue("@id", (object)id ?? DBNull.Value);
                rc = myAdapter.Fill(dst, "invoicelist");
                if (rc <= 0)
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                Program.ShowExp(sql, ex);
                myConnection.Close();
                return;
            }
            for (int i = 0; i < rc; i++)
            {
                DataRow row = dst.Tables["invoicelist"].Rows[i];

                string invid = row["invoice_number"].ToString();
                string Total = row["total"].ToString();
                string commtdate = row["commit_date"].ToString();

                ListViewItem listinv = new ListViewItem(invid);
                listinv.SubItems.Add(commtdate);

                // Totals are shown as currency; listView1_ItemChecked strips the "$" to turn them
                // back into numbers.
                listinv.SubItems.Add(Program.MyDoubleParse(Total).ToString("c"));
                
                invoicechecklist.Items.Add(listinv);
            }
        }

        /// <summary>
        /// Hides the customer detail, then toggles the search box at a fixed size and position.
        /// </summary>
        private void btnshowsearchbox_Click(object sender, EventArgs e)
        {
            if (customerdetail.Visible) { customerdetail.Visible = false; }
            searchbox.Size = new Size(411, 176);
            searchbox.Location = new Point(330, 100);

            if (searchbox.Visible) { searchbox.Visible = false; }
            else { searchbox.Visible = true; }
            searchbox.BringToFront();
        }

        /// <summary>
        /// Charges what is still owed on the current sale to the selected customer's account. It
        /// refuses when the order balance is zero. It locks the cash, EFTPOS, credit, cash-out and
        /// cheque tenders, puts the unpaid amount into the "other" tender, and pays through
        /// btnPay_Click. For example, total 50 and paid 20 give 30 in txtother and m_dCharge.
        /// </summary>
        private void btnpaycurrentbill_Click(object sender, EventArgs e)
        {
            double current_order = Program.MyDoubleParse(txtcurrentorder.Text.Replace("$", ""));
            if (current_order == 0)
            {
                new FormMSG { m_sMsg = "Sorry, No order need to charge" }.ShowDialog();
                return;
            }
            // The paid label and the tab panel change before the customer check, so the return for
            // card "0" still leaves the panel hidden.
            lblpaid.Text = "0";
            pnltab.Visible = false;

            // "0" is the value btnsearchdel_Click writes when no customer is selected.
            if (lblcardid.Text == "0") { return; }
            m_bTabPayment = true;
            btnCashP.Enabled = false; //Cash
            txtCash.Enabled = false;
            btnEftposP.Enabled = false; //Eftpos
            txtEftpos.Enabled = false;
            btnCrP.Enabled = false;
            txtCredit.Enabled = false;
            btnCashout.Enabled = false;
            txtCashout.Enabled = false;
            txtCheque.Enabled = false;
            btnChequeP.Enabled = false;

            txtCash.BackColor = Color.LightSkyBlue;
            txtEftpos.BackColor = Color.LightSkyBlue;
            txtCredit.BackColor = Color.LightSkyBlue;
            txtCashout.BackColor = Color.LightSkyBlue;
            txtCheque.BackColor = Color.LightSkyBlue;
            txtother.Text = (m_dTotal - m_dTotalPaid).ToString();
            m_dCharge = m_dTotal - m_dTotalPaid;
            txtsearchcustomerbalance.Text = "";
            
            // The enter button's caption is set to "PAY" before btnPay_Click runs.
            btn_penter.Text = "PAY";
            btnPay_Click(sender, e);
            m_isTab = false;
        }

        /// <summary>
        /// Toggles the tab panel. Hiding it also drops the selected customer: the names are cleared
        /// and the card id goes back to "0", so m_nCardId becomes 0.
        /// </summary>
        private void btnsearchdel_Click(object sender, EventArgs e)
        {
            if (pnltab.Visible == true)
            {   MemberShipName.Text = ""; //Resetting Membership Name
                lblcustomername.Text = "";
                lblcardid.Text = "0";
                m_nCardId = Program.MyIntParse(lblcardid.Text); //Resetting Customer ID For MemberShip
                pnltab.Visible = false;
            }
            else
            {
                pnltab.Visible = true;
            }
        }

        /// <summary>
        /// Selects the account ("other") tender. With no customer chosen it warns and switches to
        /// cash instead. Otherwise it clears the other tender boxes, turns off the EFTPOS, credit
        /// and cash-out flags and sets the charged amount.
        /// </summary>
        private void btnOther_Click(object sender, EventArgs e)
        {
            if (m_nCardId.ToString().Trim() == "0")
            {
                MessageBox.Show("Please select customer");
                btnCashP_Click(null, null);
                return;
            }

            txtEftpos.Text = "";
            txtCredit.Text = "";
            txtCheque.Text = "";
            txtCash.Text = "";
            // The remaining balance plus tips, rounded by RoundCents with the configured
            // m_sRoundingNum.
            txtother.Text = Program.RoundCents(Program.MyDoubleParse((GetBalance() + Program.MyDoubleParse(txtTips.Text)).ToString()),m_sRoundingNum).ToString();
            txtother.Select();
            txtother.Focus();
            m_fmad.TotalPrice.Text = labelBalance.Text;
            m_fmads.TotalPrice.Text = labelBalance.Text;

            m_bPaymentEftpos = false;
            m_bPaymentCredit = false;
            m_bPaymentCashOut = false;

            // What ends up in txtother and m_dCharge is the unpaid part of the total: 42.50 -
            // 10.00 = 32.50.
            txtother.Text = (m_dTotal - m_dTotalPaid).ToString();
            m_dCharge = m_dTotal - m_dTotalPaid;
        }

        private void btnprinttransation_Click(object sender, EventArgs e)
        {
            // The statement: the selected customer's unpaid invoices as the panel lists them, and
            // their total, the balance, on the receipt printer.
            if (Program.MyIntParse(lblcardid.Text) == 0) { new FormMSG { m_sMsg = "Error, No customer is selected.Please select one of customer." }.ShowDialog(); return; }
            // Every listed invoice is checked, so the statement covers all of the customer's
            // unpaid invoices.
            showInvList(lblcardid.Text);
            foreach (ListViewItem item in invoicechecklist.Items)
                item.Checked = true;
            GetTabDetail();
            PrintReceipt();
        }

        private void listView1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Rebuilds the selection from every checked invoice, so it gives the same result however
        /// many times it fires. For invoices 105 at $30.00 and 101 at $12.50, the labels get
        /// "105,101," and "30.00,12.50,", the total label gets 42.5 and txtchargepay gets $42.50.
        /// Each entry ends with a comma, and btnPaybyCredit_Click relies on that trailing comma to
        /// close the last amount.
        /// </summary>
        private void listView1_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            lblselectinvoice.Visible = false;
            btnpaychargebill.Enabled = true;
            double total = 0;
            string selectedinvoiceno = "";
            string selectedamt = "";
            int i = 0;
            foreach (ListViewItem lvi in invoicechecklist.CheckedItems)
            {
                i++;
                selectedinvoiceno += lvi.SubItems[0].Text + ",";
                string sAmount = lvi.SubItems[2].Text;
                sAmount = sAmount.Replace("$", "");
                selectedamt += sAmount + ",";
                total += Program.MyDoubleParse(sAmount);
            }
            txtchargepay.Text = total.ToString("c");
            lblinvoicechecked.Text = selectedinvoiceno;
            lblinvoicelistamount.Text = selectedamt;
            lblunpiadinvtotal.Text = total.ToString();
        }

        private void listView1_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            
        }
        
        /// <summary>
        /// The button toggles between checking every invoice ("Pay All") and unchecking them
        /// ("Clear"), and its caption tracks which happens next.
        /// </summary>
        private void btnchargebill_Click(object sender, EventArgs e)
        {
            lblselectinvoice.Visible = false;
            btnpaychargebill.Enabled = true;
            if (btnchargebill.Text == "Clear")
            {
                foreach (ListViewItem item in invoicechecklist.Items)
                {
                    item.Checked = false;
                }
                btnchargebill.Text = "Pay All";
            }
            else
            {
                foreach (ListViewItem item in invoicechecklist.Items)
                {
                    item.Checked = true;
                }
                btnchargebill.Text = "Clear";
            }
        }
        
        /// <summary>
        /// Pays the selected invoices by adding the customer-payment item to the sale. The item's
        /// barcode goes into the barcode box, the selected total becomes m_dCustomerPaidItem, and
        /// DoScanBarcode scans it. An empty or zero total does nothing. m_bTabPaymentBills stays
        /// set so that btnpaymentcharge_Click later restores the table's cart.
        /// </summary>
        private void btnpaychargebill_Click(object sender, EventArgs e)
        {

            barcode.Text = m_sCustomerPaidItemBarcode;
            string pay = txtchargepay.Text;
            if (pay.Trim() == "")
            {
                return;
            }
            pay = pay.Replace("$", "");
            if (Program.MyDoubleParse(pay) == 0)
            {
                return;
            }

            pnltab.Visible = false;
            m_bTabPaymentBills = true;
            m_dCustomerPaidItem = Program.MyDoubleParse(pay);

            DoScanBarcode();
            btnCancel.Enabled = true;
        }

        private void rtbcustadd_TextChanged(object sender, EventArgs e)
        {

        }

        private void btncustomerinforclose_Click(object sender, EventArgs e)
        {
            if (customerdetail.Visible)
            {
                customerdetail.Visible = false;
            }
            else
            {
                customerdetail.Visible = true;
            }
        }

        private void pbhelp_Click(object sender, EventArgs e)
        {
            Help frmHelp = new Help();
            frmHelp.helpTitle = "Search Customer";
            frmHelp.helpContains = "1.Click on the search box and the keyboard will show up from the bottom.\r\n";
            frmHelp.helpContains += "2.Type in the keyword you want to search then click on 'Ent' button, the keyboard will be hidden automatically.\r\n";
            frmHelp.helpContains += "3.Click the one of buttons which you want to search by";

            frmHelp.ShowDialog();
        }

        /// <summary>
        /// Opens the bill-payment panel only when the customer owes more than zero, a customer is
        /// selected and no sale is in progress. GetBalance must be zero.
        /// </summary>
        private void btnpaybill_Click(object sender, EventArgs e)
        {
            if (Program.MyDoubleParse(txtsearchcustomerbalance.Text.Replace("$", "")) <= 0)
            {
                new FormMSG { m_sMsg = "Error! Balance is zero" }.ShowDialog();
                return;
            }
            if (lblcardid.Text.Trim() == "") { new FormMSG { m_sMsg = "Error, No customer is selected.Please select one of customer." }.ShowDialog(); return; }
            if (GetBalance() != 0) { new FormMSG { m_sMsg = "Error, You are not allow to pay the bill in sales mode" }.ShowDialog(); return; }

            showInvList(lblcardid.Text);
            btnpaycurrentbill.Visible = false;
            pnlchargebill.Size = new Size(442, 365);
            pnlchargebill.Location = new Point(570, 369);
            pnlchargebill.Visible = true;
            pnlchargebill.BringToFront();

        }

        private void panel10_Paint(object sender, PaintEventArgs e)
        {

        }

        private void pbbillpayhelp_Click(object sender, EventArgs e)
        {
            Help frmHelp = new Help();
            frmHelp.helpTitle = "Paying Bills";
            frmHelp.helpContains = "1.Search a customer on the list then click on the 'Pay Bill' button.\r\n* Bill payment window will be shown unless customer is selected.";
            frmHelp.helpContains += "\r\n2.You can click 'Pay All' button if you received same amount of payment as balance shown. All unpaid invoices will be selected automatically.";
            frmHelp.helpContains += " At the same time, the name of button is changed to 'Clear' means all checked invoices will be removed once you click on.";
            frmHelp.helpContains += "\r\n3.Or you can select invoice by manually and pay total will be calculated automatically.";
            frmHelp.helpContains += "\r\n4.Make sure anything is correct then click on 'Pay Now' button to process payment.";
            frmHelp.helpContains += "\r\n5.You can select on one of 3 payment methods unless the cash out and other payment methods will be disabled in this case.";
            frmHelp.ShowDialog();
        }

        private void btnbillpayclose_Click(object sender, EventArgs e)
        {
            pnlchargebill.Visible = false;
        }

        /// <summary>
        /// Pays the selected invoices from the card's stored credit (txtaccountbalance). It first
        /// toggles the invoice selection through btnchargebill_Click. If the total owed is larger
        /// than the credit, the credit is spread over the invoices in list order and the result is
        /// recorded. Otherwise the credit covers everything: the leftover credit is shown and the
        /// other tenders are locked.
        /// </summary>
        private void btnPaybyCredit_Click(object sender, EventArgs e)
        {
            if (Program.MyDoubleParse(txtaccountbalance.Text.Replace("$", "")) <= 0)
            {
                new FormMSG { m_sMsg = " Error!. No credit can be applied.Please check credit balance " }.ShowDialog();
                return;
            }
            m_bTabPaybyCredit = true;
            m_bTabPaymentBills = true;
            btnchargebill_Click(sender, e);
            // balance is the total of the selected invoices, which the toggle above has just
            // recomputed.
            double balance = Program.MyDoubleParse(txtchargepay.Text.Replace("$", ""));
            double creditApply = Program.MyDoubleParse(txtaccountbalance.Text.Replace("$", ""));
            string invamount = lblinvoicelistamount.Text;
            string sCreditPaid = "";
            string sOwing = "";
            string sChar = "";
            double dLeft = 0;
            string sAmount = "";
            string sScanned = "";
            // Example: credit 50 against "30.00,40.00,". The first amount leaves 20, so owing gets
            // "0," and paid gets "30.00,". The second leaves 20-40=-20, so owing gets "20," and
            // paid gets "20,". The final owing is "0,20," and paid is "30.00,20,". Any later
            // amounts see credit 0, so their whole amount is owed and "0," is paid.
            if (balance > creditApply)
            {
                m_bTabCreditApply = true;
                m_dCreditApply = creditApply;
                // m_dCreditApplyTotal adds up across applications and is reset below once
                // RecordAllPayment has used it.
                m_dCreditApplyTotal += m_dCreditApply;
                txtchargepay.Text = (balance - creditApply).ToString("c");
                txtaccountbalance.Text = Program.MyDoubleParse("0").ToString("c");
                int nItemStart = 0;
                for (int i = 0; i < invamount.Length; i++)
                {
                    sChar = invamount.Substring(i, 1);
                    // sScanned collects the same characters as invamount, so the substring from
                    // nItemStart to the comma is one amount without its comma.
                    sScanned += invamount.Substring(i, 1);
                    // i is always below invamount.Length here, so the second test always holds. Only
                    // the comma test matters.
                    if (sChar == ","&&invamount.Length!=i)
                    {
                        sAmount = sScanned.Substring(nItemStart, i - nItemStart);
                        nItemStart = i + 1;
                        dLeft = creditApply - Program.MyDoubleParse(sAmount);

                        if (dLeft > 0)
                        {
                            sOwing += ("0" + ",");
                            sCreditPaid += (sAmount + ",");
                            creditApply = dLeft;
                        }
                        else if (dLeft <= 0)
                        {
                            sOwing += ((0 - dLeft).ToString() + ",");
                            sCreditPaid += creditApply + ",";
                            creditApply = 0;
                        }
                    }
                }
                
                // The per-invoice owing and credit-paid lists replace the amount list before
                // RecordAllPayment reads them.
                lblinvoicelistamount.Text = sOwing;
                lblcreditpay.Text = sCreditPaid;
                RecordAllPayment();
                m_dCreditApply = 0;
                m_dCreditApplyTotal = 0;
                m_bTabCreditApply = false;
            }
            else
            {
                // The credit covers the selection: the leftover credit is shown, the tenders are
                // locked and the full amount goes to the "other" tender.
                txtchargepay.Text = balance.ToString("c");
                txtaccountbalance.Text = (creditApply - balance).ToString("c");
                m_bTabPayment = true;
                btnCashP.Enabled = false; //Cash
                txtCash.Enabled = false;
                btnEftposP.Enabled = false; //Eftpos
                txtEftpos.Enabled = false;
                btnCrP.Enabled = false;
                txtCredit.Enabled = false;
                btnCashout.Enabled = false;
                txtCashout.Enabled = false;

                txtCash.BackColor = Color.LightSkyBlue;
                txtEftpos.BackColor = Color.LightSkyBlue;
                txtCredit.BackColor = Color.LightSkyBlue;
                txtCashout.BackColor = Color.LightSkyBlue;
                txtother.Text = balance.ToString();
                m_dCreditApply = balance;
            }
        }

        /// <summary>
        /// Applies the card's credit to the current order when the credit is smaller than the
        /// order. For example, order 80 and credit 50 give dBalance 30, which goes ahead. When the
        /// credit is equal to or larger than the order, nothing happens. On success the credit is
        /// recorded as one payment and the card's stored balance is set to 0.
        /// </summary>
        private void btnchargbycredit_Click(object sender, EventArgs e)
        {
            string creditApply = txtaccountbalance.Text.Replace("$", "");
            string balance = txtcurrentorder.Text.Replace("$", "");
            double dBalance = Program.MyDoubleParse(balance) - Program.MyDoubleParse(creditApply);
            
            // An empty field skips this check; only text that parses to zero is rejected.
            if (creditApply.Trim() != "" && Program.MyDoubleParse(creditApply) == 0)
            {
                new FormMSG { m_sMsg = "Sorry, There is no available credit" }.ShowDialog();
                return;
            }
            if (balance.Trim() != "" && Program.MyDoubleParse(balance) == 0)
            {
                new FormMSG { m_sMsg = "Sorry, There is no order" }.ShowDialog();
                return;
            }
            if (dBalance > 0)
            {
                m_dCreditApply = Program.MyDoubleParse(creditApply);
                barcode.Text = m_sCustomerPaidItemBarcode;
                m_bChargebycredit = true;
                pnltab.Visible = false;
                m_bTabPaymentBills = true;

                txtaccountbalance.Text = Program.MyDoubleParse("0").ToString("c");
                // The credit used and the remaining order amount are passed to RecordOnePayment
                // through these labels.
                lblinvoicelistamount.Text = creditApply;
                lblcreditpay.Text = dBalance.ToString();
                RecordOnePayment();
                label3.Text = "Credit Apply";

                // All of the credit has been used, so the card's stored balance drops to 0.
                string sqlstring = "UPDATE card SET balance = 0 WHERE id = @id";

                try
                {
                    myCommand = new SqlCommand(sqlstring);
                    myCommand.Parameters.AddWithValue("@id", lblcardid.Text);
                    myCommand.Connection = myConnection;
                    myCommand.Connection.Open();
                    myCommand.ExecuteNonQuery();
                    myCommand.Connection.Close();
                }
                catch (Exception ex)
                {
                    Program.ShowExp(sqlstring, ex);
                    myConnection.Close();
                    return;
                }
                // These flags are cleared only after the card update succeeds; an exception
                // returns with them still set.
                m_dCreditApply = 0;
                m_bTabPaymentBills = false;
                m_bChargebycredit = false;
            }

        }

        /// <summary>
        /// Touching the charge box clears both flags, so the bill and credit payment modes are
        /// cancelled.
        /// </summary>
        private void txtchargepay_Click(object sender, EventArgs e)
        {
            m_bTabPaybyCredit = false;
            m_bTabPaymentBills = false;
        }

        /// <summary>
        /// Selects the clicked customer: column 0 gives the card id and column 2 the name. The id
        /// is copied to lblcardid, the membership name and m_nCardId, and the unpaid balance is
        /// shown. When no sale is in progress, the unpaid invoices open with a prompt to pick some.
        /// The button to charge the current bill is always enabled.
        /// </summary>
        private void lvsearch_MouseClick(object sender, MouseEventArgs e)
        {
            string id = "";
            foreach (ListViewItem lvi in lvsearch.SelectedItems)
            {
                id = lvi.SubItems[0].Text;
                m_sVipBarcode = id;
                lblcustomername.Text = lvi.SubItems[2].Text;
            }
            // With no row selected the id stays empty and the previous customer stays selected.
            if (id == "")
            {
                MessageBox.Show("Can't find the vip barcode");
                return;
            }
            lblcardid.Text = id;
            MemberShipName.Text = lblcustomername.Text;
            m_nCardId = Program.MyIntParse(lblcardid.Text); //Get Customer ID For MemberShip

            txtsearchcustomerbalance.Text = showBalance(m_nCardId.ToString()).ToString("c");
            if (GetBalance() == 0)
            {
                showInvList(m_nCardId.ToString());
                pnlchargebill.Size = new Size(442, 365);
                pnlchargebill.Location = new Point(570, 369);
                pnlchargebill.Visible = true;
                pnlchargebill.BringToFront();
                lblselectinvoice.Visible = true;
                lblselectinvoice.BringToFront();
            }
            btnpaycurrentbill.Enabled = true;
        }

        /// <summary>
        /// Fills the quick-item panel from code_relations rows with is_main 1 and skip 0, ordered
        /// by brand: 13 rows normally and 27 in full view. Each button shows name_cn and price1 as
        /// currency and is named by its code. A button with an empty caption gets no click handler.
        /// A last button toggles full view.
        /// </summary>
        private void buildMain()
        {
            flwpanelmain.Controls.Clear();
            flwpanelmain.Visible = true;

            if (dst.Tables["buildmain"] != null) { dst.Tables["buildmain"].Clear(); }
            int rc = 0;
            // topnum is always one of two fixed strings, which is why it can be pasted into the
            // SQL text.
            string topnum = "top 13";
            if (m_bShowMainAll)
            {
                topnum = "top 27";
            }

            string sql = "SELECT " + topnum + " * FROM code_relations WHERE is_main = 1 AND skip= 0 ";
            sql += " ORDER BY brand ";
            try
            {
                myAdapter = new SqlDataAdapter(sql, myConnection);
                rc = myAdapter.Fill(dst, "buildmain");
                if (rc <= 0)
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                Program.ShowExp(sql, ex);
                myConnection.Close();
                return;
            }

            for (int i = 0; i < rc; i++)
            {
                DataRow row = dst.Tables["buildmain"].Rows[i];

                string code = row["code"].ToString();
                string name_caption = row["name_cn"].ToString();
                string price = row["price1"].ToString();
                Button button = new Button();
                button.BackColor = Color.Transparent;
                button.AutoSize = false;
                button.Size = new System.Drawing.Size(135, 85);
                button.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                button.BackgroundImage = global::RALVOLIX.Properties.Resources.keybg1;
                button.BackgroundImageLayout = ImageLayout.Stretch;
                button.BackColor = System.Drawing.Color.Transparent;
                button.FlatAppearance.BorderSize = 0;
                button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                button.ForeColor = Color.Black;
                button.Text = name_caption + "\r\n"+ Program.MyDoubleParse(price).ToString("c");
                button.Font = new Font("Arial", 8, FontStyle.Bold);
                button.Name = code;
                button.UseVisualStyleBackColor = false;
                if (name_caption != "")
                {
                    button.Click += new System.EventHandler(this.AddItem_Click);
                }
                this.flwpanelmain.Controls.Add(button);
            }
            Button btnFullMenu = new Button();
            btnFullMenu.Font = new Font("Arial", 18, FontStyle.Bold);
            btnFullMenu.BackColor = Color.Transparent;
            btnFullMenu.BackgroundImage = global::RALVOLIX.Properties.Resources.keyboardicon;
            btnFullMenu.BackgroundImageLayout = ImageLayout.Stretch; btnFullMenu.FlatAppearance.BorderSize = 0; btnFullMenu.FlatStyle = FlatStyle.Flat;
            btnFullMenu.AutoSize = false;
            btnFullMenu.Width = 135;
            btnFullMenu.Height = 85;
            btnFullMenu.BackColor = System.Drawing.Color.Transparent;
            btnFullMenu.FlatAppearance.BorderSize = 0;
            btnFullMenu.ForeColor = Color.White;
            btnFullMenu.Name = "contRightInsertCloseButton2";
            btnFullMenu.Click += new System.EventHandler(this.fullmainmenu);
            this.flwpanelmain.Controls.Add(btnFullMenu);
        }

        /// <summary>
        /// Toggles full view, sets the panel height to 400 in full view and 209 otherwise, and
        /// rebuilds the buttons so the row limit matches.
        /// </summary>
        private void fullmainmenu(object sender, EventArgs e)
        {
            if (!m_bShowMainAll)
            {
                m_bShowMainAll = true;
            }
            else
            {
                m_bShowMainAll = false;
            }
            flwpanelmain.Visible = true;
            flwpanelmain.BringToFront();
            if (m_bShowMainAll)
            {
                flwpanelmain.Size = new Size(1024, 400);
            }
            else
            {
                flwpanelmain.Size = new Size(1024, 209);
            }
            this.flwpanelmain.Controls.Clear();
            buildMain();
        }

        /// <summary>
        /// Opens the add-customer dialog. An empty m_sBarcode means nothing was added. Otherwise
        /// the search list is refreshed, the new card becomes the selected customer, its membership
        /// is scanned, and the current bill is charged to it. btnpaycurrentbill_Click refuses when
        /// the order balance is zero.
        /// </summary>
        private void btnaddnewcustomer_Click(object sender, EventArgs e)
        {
            AddEditCustomer fmac = new AddEditCustomer();
            fmac.ShowDialog();
            if (fmac.m_sBarcode == "")
            {
                return;
            }
            // The search mode comes from this button's lowercased caption, just as in
            // btnpaymentcharge_Click.
            searchbox_Click(sender, e);
            lblcardid.Text = fmac.m_sBarcode;
            m_sVipBarcode = fmac.m_sBarcode_print;
            m_nCardId = Program.MyIntParse(lblcardid.Text); //Get Customer ID For MemberShip
            ScanMembership();
            btnpaycurrentbill_Click(sender, e);
        }
    }
}
