/*
 * Event handlers and helpers for the point-of-sale main form. Payment buttons put the outstanding
 * balance plus tips into one tender box and clear the others. The timer refreshes the clock and,
 * at intervals, works through queued kitchen print requests. The remaining helpers run SQL for
 * table items, kitchen items, settings counters, split payments and the eftpos log. All of them
 * share the form's myConnection, myCommand, myAdapter and the dst DataSet, and each clears its
 * named result table before filling it. Most helpers depend on m_nCurrentCart indexing the current
 * row of dst.Tables["tables"], and most report database errors through Program.ShowExp and return
 * false.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;

namespace RALVOLIX
{
	public partial class Form1 : System.Windows.Forms.Form
	{
        #region Checkout buttons
        #region Payment button
        /// <summary>
        /// Starts a credit card payment by filling the credit box with the amount due. When eftpos
        /// is enabled, it also advances the pos_ref counter and marks the pending terminal payment
        /// as credit.
        /// </summary>
        private void btnCrP_Click(object sender, System.EventArgs e)
        {
            // A cashout cannot be combined with a card payment. Any cashout already entered is
            // wiped, and the handler then carries on with the payment.
            if (txtCashout.Text.Trim() !="" || m_dCashout!=0)
            {
                MessageBox.Show("Error, No cashout on credit card payment");
                txtCashout.Text="";
                m_dCashout=0;
                txtCashout.BackColor = Color.White;
                txtCredit.Focus(); 
            }

            // A non-empty lblEftpos is treated as a terminal transaction in progress. In that case
            // only the wait message is shown, and no tender box changes.
            if(lblEftpos.Text=="")
            {
                txtEftpos.Text = "";
                txtCredit.Text="";
                txtCheque.Text="";
                txtCash.Text = "";
                txtother.Text="";
              
                // The amount is the balance plus tips, formatted to two decimals. For example, a
                // balance of 42.5 and tips of 3 give "45.50".
                txtCredit.Text = (GetBalance()+Program.MyDoubleParse(txtTips.Text)).ToString("N2");
                txtCredit.Select();
                txtCredit.Focus();

                // keep track pronto refno in settings
                m_sPosRefCurrent =GetSiteSettings("pos_ref");

                // can't cashout under eftpos
                if(m_dCredit < System.Math.Round(GetBalance(),2))
                {
                    // This handler never sets m_dCredit, so the check uses whatever credit amount
                    // an earlier step stored. When that amount is below the balance rounded to
                    // cents, it is reset and the handler returns before the TotalPrice mirrors are
                    // updated.
                    MessageBox.Show("Sorry, Cash Out Only Available At Eftpos Paid In Full", "Payment Error");
                    m_dCredit = 0;
                    return;
                }
                // The setting is compared as the exact string "True", so any other spelling or
                // case counts as disabled.
                if( Program.m_sEnableEftPos == "True")  
                {
                    // Writes the value read from settings plus one back as the new pos_ref.
                    // lblEftpos is checked again before the payment flags are set.
                    nextPosRef( Program.MyIntParse(m_sPosRefCurrent));
                    if(lblEftpos.Text != "")
                        return;

                    // The eftpos and credit flags are set as opposites here. The cheque handler
                    // clears both.
                    m_bPaymentCredit = true;
                    m_bPaymentEftpos = false; 
                }
            }
            else
            {
                new FormMSG(){m_sMsg = " Sorry, Payment In Processing , Please Wait Or Press \r\n Cancel On Eftpos Machine to End"}.ShowDialog();
            }
            // Copies the balance label to the TotalPrice text of m_fmad and m_fmads. This runs
            // after either branch, but not after the early returns above.
            m_fmad.TotalPrice.Text = labelBalance.Text;
            m_fmads.TotalPrice.Text = labelBalance.Text;
            

        }

        /// <summary>
        /// Starts a cheque payment. It applies the same no-cashout rule as card payments, clears
        /// both terminal payment flags, and puts balance plus tips into the cheque box.
        /// </summary>
        private void btnChequeP_Click(object sender, System.EventArgs e)
        {
            if (txtCashout.Text.Trim() != "" || m_dCashout != 0)
            {
                MessageBox.Show("Error, No cashout on cheque payment");
                txtCashout.Text = "";
                m_dCashout = 0;
                txtCashout.BackColor = Color.White;
                txtCheque.Focus(); 

            }
            m_bPaymentEftpos = false;
            m_bPaymentCredit = false;

            txtEftpos.Text = "";
            txtCredit.Text = "";
            txtCheque.Text = "";
            txtCash.Text = "";
            txtother.Text = "";

            txtCheque.Text =(GetBalance()+Program.MyDoubleParse(txtTips.Text)).ToString("N2");
            txtCheque.Select();
            txtCheque.Focus();
        }
        #endregion

        private void btnDailySummary_Click(object sender, System.EventArgs e)
        {
            DoPrintZTotal();
        }

        /// <summary>
        /// Whatever the pinpad returns, including an empty string when nothing was keyed, becomes
        /// the discount total before the discount handler runs.
        /// </summary>
        private void btnSetTotal_Click(object sender, System.EventArgs e)
        {
            pinpad npad = new pinpad();
            npad.ShowDialog();
            txtDiscountTotal.Text =npad.m_sAdmount;
            btnApplyDiscount_Click(sender, e);//apply discount
        }

        private void btnDis_Click(object sender, System.EventArgs e)
        {
            btnApplyDiscount_Click(sender, e); //discount set pc
        }

        /// <summary>
        /// Splits the bill evenly by person count. It clears every tender box, checks the count,
        /// adds a note to the advance message, shows the per-person share, and locks out the menu
        /// split and discount buttons.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
                txtEftpos.Text = "";
                txtCredit.Text="";
                txtCheque.Text="";
                txtCash.Text = "";
                txtother.Text="";

                if(txtPerson.Text.Trim() == "")
                {
                    new FormMSG(){m_sMsg = "Please enter the numbers of customer who sharing this bill"}.ShowDialog();
                    return;
                }
                try
                {
                    // This parse only validates the input: a count below 1 is refused too. The count
                    // is parsed again below.
                    if (Convert.ToInt32(txtPerson.Text) < 1)
                        throw new FormatException();
                }
                catch(Exception )
                {
                    // Any parse failure counts as invalid input: non-numeric text, an overflowing
                    // number, or a count below 1.
                    new FormMSG(){m_sMsg = "Error! Invalided input. Please key in number only"}.ShowDialog();
                    return;
                }

                if(rtbadvancemsg.Text.Trim() != "")
                {
                     // The note is appended only when dRate is zero and this exact phrase is not
                     // already in the message.
                     if(dRate == 0 && rtbadvancemsg.Text.IndexOf("AA Payment: This bill shared by")< 0)
                    {
                        rtbadvancemsg.Text += "\r\n ========================= \r\n";
                        rtbadvancemsg.Text += "AA Payment: This bill shared by "
                                                    + txtPerson.Text + " Customers";
                    }
                }
                else
                {
                    rtbadvancemsg.Text ="AA Payment:This bill shared by "+  txtPerson.Text + " Customers";
                }

                rtbmsg.Text = rtbadvancemsg.Text;
                rtbmsg.Visible = true;

            // The count has already passed the check above, which needs it to be 1 or more, so the
            // division cannot be by zero.
            int nPersons =Program.MyIntParse(txtPerson.Text);
                m_bSplitByPerson = true;
                // The per-person share is rounded to cents. For example, 100.00 shared by 3 shows
                // 33.33, so the shares add up to 99.99.
                m_dSplitTotal = System.Math.Round(m_dTotal / nPersons,2);
                labelAEValue.Text = m_dSplitTotal.ToString("c");
                labelAE.Visible = true;
                labelAEValue.Visible = true;
                // With the split fixed per person, the menu split and the discount are disabled so
                // the total used for the share stays as it is.
                btnSplitByMenu.Enabled = false;
                btnApplyDiscount.Enabled = false;

                gbaapayment.Visible = false;
                GBSplitPayment.Visible = false;
                txtCash.Focus();
        }

        
        /// <summary>
        /// Opens the cash drawer without a sale. When m_bOpenCashDrawPW is set, an admin login in
        /// refund mode must succeed first; then a drawer-open slip is printed and the open is
        /// counted.
        /// </summary>
        private void btnCashSale_Click(object sender, System.EventArgs e)
        {
            if (m_bOpenCashDrawPW)
            {
                adminLogin AdminLogin = new adminLogin();
                AdminLogin.cmd = "refund";
                AdminLogin.ShowDialog();
                if (AdminLogin.m_bRefund == true)
                {
                    KickCashdraw();
                    // The date and time formats are joined with no separator between them, so the
                    // slip shows the day string directly followed by the hours and minutes.
                    m_sPrintBuffer = "[b]Cash Draw Opened:[/b] Station:" + Program.m_sStationID + " Date/Time:" + System.DateTime.Now.ToString("dd-MM-yyyy") + System.DateTime.Now.ToString("HH:mm");
                    try
                    {
                        // A print failure is shown through MsgPrintError instead of being thrown.
                        // Recording the till data below still runs after it.
                        printDoc.Print();
                    }
                    catch (Exception error)
                    {
                        MsgPrintError(printDoc, error);
                    }

                    // Both branches count a no-sale drawer open. A failed admin login neither
                    // opens the drawer nor records anything.
                    Program.RecordTillData("draw_opens_no_sales", "1"); // record till 
                    

                    barcode.Focus();
                    barcode.Text = "";
                }
            }
            else
            {
                KickCashdraw();
                Program.RecordTillData("draw_opens_no_sales", "1"); // record till    
            }
        }
        #endregion

        #region Timer
        /// <summary>
        /// Runs on every timer tick. It updates the window title and the time and date labels, and
        /// when PDA printing is on it drains the print queue every hundredth tick.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
		{
			this.Text = "GPOS  " + System.DateTime.Now.ToShortDateString() + "  " + System.DateTime.Now.ToLongTimeString();

            if(Program.m_bCheckPDAPrint == true)
            {
                // The counter only advances while PDA print checking is on. For example, with the
                // flag set the whole time, ticks 1 to 99 only increment it; tick 100 resets it to
                // 0 and calls DoPDAPrint.
                m_nPDAPrintCheck += 1;
                if(m_nPDAPrintCheck >= 100)
                {
                    m_nPDAPrintCheck  = 0;
                    DoPDAPrint();
                }
            }

            #region timer
            lblTime.Text = DateTime.Now.ToLongTimeString();
            // The date label is rewritten only when the formatted day string changes, not on every
            // tick.
            if (m_sDate != DateTime.Now.ToString("dd-MM-yyyy"))
            {
                m_sDate = DateTime.Now.ToString("dd-MM-yyyy");
                lblDate.Text = DateTime.Now.ToString("dd-MM-yyyy");
            }
            if (m_bTrial)
            {
                // Trial mode shows the registry value expired_day on this button. Convert.ToString
                // turns a missing key or value into an empty string.
                btnPayByPoint.Text = Convert.ToString(Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER\\" + Program.m_sSecrectValue + "\\", "expired_day", ""));
            }
            #endregion
		}

        /// <summary>
        /// Processes the print_pda queue. For each queued row it builds the printed kitchen order
        /// and/or the kitchen screen display for that table, as configured, then deletes the row.
        /// If the row's table is the one on screen, that cart is reloaded. It returns true only
        /// when every row succeeds.
        /// </summary>
        bool DoPDAPrint()
        {
            if(dst.Tables["pda_print"] != null)
            {
                dst.Tables["pda_print"].Clear();
            }
            int rCount = 0;
            SQLString = " SELECT id, table_id FROM print_pda ";
            try
            {
                myAdapter = new SqlDataAdapter(SQLString, myConnection);
                rCount = myAdapter.Fill(dst, "pda_print");
            }
            catch (Exception)
            {
                // A failed read is ignored silently here. The queue is read again on the next
                // hundredth tick.
                return false;
            }
            if(rCount <= 0)
            {
                return false;
            }

            for(int j = 0; j < rCount; j++)
            {
                string print_id = dst.Tables["pda_print"].Rows[j]["id"].ToString();
                string tid = dst.Tables["pda_print"].Rows[j]["table_id"].ToString();

                if(Program.m_bPrinterShow)
                {
                    // A build failure returns before the delete, so this row and any later rows
                    // stay queued and are tried again on the next run.
                    if(!buildKitchenOrder(tid)) return false;
                }

                if(Program.m_bScreenShow == true)
                {
                    if(!buildKitchenOrderForDisplay(tid)) return false;
                }

                // The row is removed only after its docket or display has been built, so a row is
                // never deleted without being processed.
                SQLString = " DELETE FROM print_pda WHERE id = @id";
                try
                {
                    myCommand = new SqlCommand(SQLString);
                    myCommand.Parameters.AddWithValue("@id", print_id);
                    myCommand.Connection = myConnection;
                    myCommand.Connection.Open();

                    myCommand.ExecuteNonQuery();
                    myCommand.Connection.Close();

                }
                catch (Exception exp)
                {
                    Program.ShowExp(SQLString, exp);
                    myConnection.Close();
                    return false;
                }
                // If the queued table is the current cart, its held order is restored so the
                // screen reflects the new items.
                if(tid == dst.Tables["tables"].Rows[m_nCurrentCart]["id"].ToString())
                {
                    RestoreHoldOrder(m_nCurrentCart);
                }

            }

            return true;
        }
        #endregion


        #region Button Click
        private void barcode_Click(object sender, System.EventArgs e)
		{
            // Shows the on-screen numeric pad above the other controls for entering a barcode.
            numericpad.Visible = true;
            numericpad.BringToFront();
		}

		/// <summary>
		/// Reprints the last stored receipt text, if there is one. m_bPrintLastReceipt is set to
		/// true just before the Print call and back to false right after it.
		/// </summary>
		private void btnLastReceipt_Click(object sender, System.EventArgs e)
		{
            if(m_sLastReceipt != "")
            {
                sPrintLastReceipt = m_sLastReceipt;

                m_sPrintBuffer = sPrintLastReceipt;
                try
                {

                            m_bPrintLastReceipt = true;
                            printDoc.Print();
                            m_bPrintLastReceipt = false;
                        }
                        catch (Exception error)
                        {
                            MsgPrintError(printDoc , error);
                        }
                barcode.Focus();
                barcode.Text = "";
            }					
		}

		private void button2_Click(object sender, System.EventArgs e)
		{
			invoicetrace frmInvoiceTrace = new invoicetrace();
			frmInvoiceTrace.ShowDialog();
		}

		private void printkitchendoc_Click(object sender, System.EventArgs e)
		{
			// When tables are shown, each click toggles the table layout panel between hidden and
			// in front.
			if(Program.m_bShowTable)
			{
				if(contTableLayout.Visible)
				{
					contTableLayout.Visible = false;
				} 
				else
				{
					contTableLayout.Visible = true;
					contTableLayout.BringToFront();
				}
				
			}

			// Builds the kitchen output for the current cart's table, using whichever of printer
			// or screen output is enabled.
			string TableID = dst.Tables["tables"].Rows[m_nCurrentCart]["id"].ToString();

            if (Program.m_bPrinterShow)
            {
                this.buildKitchenOrder(TableID);
            }
            if(Program.m_bScreenShow)
            {
                this.buildKitchenOrderForDisplay(TableID);
            }

			// Only when m_sKitchenDocket is non-empty is the form brought forward, the docket info
			// updated, and the takeaway and pickup flags cleared.
			if(m_sKitchenDocket != "")
			{
                SetForegroundWindow(this.Handle); 
                this.updateDocketInfo(dst.Tables["tables"].Rows[m_nCurrentCart]["id"].ToString());
                m_bTakeAwayItem = false;
                m_bPickup		= false;
                m_bTakeaway		= false; 
            }
		}
		/// <summary>
		/// A refund needs an admin login in refund mode; DoRefund runs only when that login sets
		/// m_bRefund.
		/// </summary>
		private void button2_Click_1(object sender, System.EventArgs e)
		{
			adminLogin alogin = new adminLogin();
            alogin.cmd = "refund"; 
			alogin.ShowDialog();
			if(alogin.m_bRefund == true)
			{
				DoRefund();
			}
		}

        /// <summary>
        /// Sells a miscellaneous item at a keyed price. The price and m_sMiscItem are combined as
        /// "price*item" in the barcode box, which DoScanBarcode then processes. For example, 4.50
        /// becomes "4.50*" followed by the item code. An empty price does nothing.
        /// </summary>
        private void buttonWaste_Click(object sender, System.EventArgs e)
        {
            pinpad npad = new pinpad();
            npad.m_sText = "Enter Price";
            npad.ShowDialog();

            string sPrice = npad.m_sAdmount;
            if (sPrice.Trim() == "") return;

            barcode.Text = sPrice + "*" + m_sMiscItem;
            this.DoScanBarcode();
        }

        /// <summary>
        /// Removes every item of a table in one batch. The print rows go first, because their
        /// subquery finds them through the table_item rows that the second statement deletes.
        /// </summary>
        bool  clearUpTableItem(string tblID)
        {
            string SQL ="";
			SQL += " DELETE FROM printting WHERE print_table_item_id IN (SELECT id FROM table_item WHERE table_id = @table_id) ";
			SQL += " DELETE FROM table_item WHERE table_id = @table_id";
			try
			{
					myCommand = new SqlCommand(SQL);
					// A null table id is sent as an empty string, so the parameter always carries
					// a value.
					myCommand.Parameters.AddWithValue("@table_id", tblID ?? "");
					myCommand.Connection = myConnection;
					myCommand.Connection.Open();

					myCommand.ExecuteNonQuery();
					myCommand.Connection.Close();
            }
			catch (Exception exp)
			{
                Program.ShowExp(SQL, exp);
                myConnection.Close();
					return false;
			}
            return true;
        }

        /// <summary>
        /// Deletes one order item by its table_item row id, along with its print rows. In the same
        /// batch it inserts an audit row into deleted_order_item, recording the staff name and the
        /// current cart's table name.
        /// </summary>
        bool deleteCurrentItemTable1(string supplierCode, int tableid, string dqty, string dprice, string ditemtotal, 
			bool dcompleted, string dNote, int tRid)
		{
			string SQL = " DELETE FROM printting WHERE print_table_item_id = " + tRid;
			SQL += " DELETE FROM table_item WHERE id = " + tRid; 
			SQL += " INSERT INTO deleted_order_item (d_supplier_code,d_staff, d_table, d_qty, d_unit_price,d_item_total,d_item_completed,d_note)" ;
			SQL += " VALUES (@supplier_code, @staff, @table_name";
			SQL += " , @qty, @price, @item_total, @completed, @note)";

			try
			{
				myCommand = new SqlCommand(SQL);
				myCommand.Parameters.AddWithValue("@supplier_code", supplierCode ?? "");
				myCommand.Parameters.AddWithValue("@staff", SalesName.Text);
				myCommand.Parameters.AddWithValue("@table_name", dst.Tables["tables"].Rows[m_nCurrentCart]["name"].ToString());
				myCommand.Parameters.AddWithValue("@qty", dqty ?? "");
				myCommand.Parameters.AddWithValue("@price", dprice ?? "");
				myCommand.Parameters.AddWithValue("@item_total", ditemtotal ?? "");
				myCommand.Parameters.AddWithValue("@completed", dcompleted);
				myCommand.Parameters.AddWithValue("@note", dNote ?? "");
				myCommand.Connection = myConnection;
				myCommand.Connection.Open();

				myCommand.ExecuteNonQuery();
				myCommand.Connection.Close();
			}
            catch (Exception exp)
			{
                Program.ShowExp(SQL, exp);
                myConnection.Close();
				return false;
			}

			return true;
        }


        /// <summary>
        /// Like the row-id delete, but the print and item deletes also require the table, supplier
        /// code and (for items) name to match. If they don't match, nothing is deleted, yet the
        /// audit row is still inserted.
        /// </summary>
        bool deleteCurrentItemTable(string supplierCode, int tableid, string dqty, string dprice, string ditemtotal, 
			bool dcompleted, string dNote,int itemrows,string name,int tRid)
		{

			string SQL = " DELETE FROM printting WHERE print_table=" + tableid + " AND print_supplier_code = @supplier_code";
            SQL += " AND print_table_id=" + tRid;

			SQL += " DELETE FROM table_item WHERE table_id=" + tableid + " AND supplier_code = @supplier_code AND name = @name AND id=" + tRid;
			SQL += " INSERT INTO deleted_order_item (d_supplier_code,d_staff, d_table, d_qty, d_unit_price,d_item_total,d_item_completed,d_note)" ;
			SQL += " VALUES (@supplier_code, @staff, @table_name";
			SQL += " , @qty, @price, @item_total, @completed, @note)";

			try
			{
				myCommand = new SqlCommand(SQL);
				myCommand.Parameters.AddWithValue("@supplier_code", supplierCode ?? "");
				myCommand.Parameters.AddWithValue("@name", name ?? "");
				myCommand.Parameters.AddWithValue("@staff", SalesName.Text);
				myCommand.Parameters.AddWithValue("@table_name", dst.Tables["tables"].Rows[m_nCurrentCart]["name"].ToString());
				myCommand.Parameters.AddWithValue("@qty", dqty ?? "");
				myCommand.Parameters.AddWithValue("@price", dprice ?? "");
				myCommand.Parameters.AddWithValue("@item_total", ditemtotal ?? "");
				myCommand.Parameters.AddWithValue("@completed", dcompleted);
				myCommand.Parameters.AddWithValue("@note", dNote ?? "");
				myCommand.Connection = myConnection;
				myCommand.Connection.Open();

				myCommand.ExecuteNonQuery();
				myCommand.Connection.Close();
			}
            catch (Exception exp)
			{
                Program.ShowExp(SQL, exp);
                myConnection.Close();
				return false;
			}

			return true;
		}
		/// <summary>
		/// Records a removed item for the kitchen. If an open, unpaid kitchen_item row with this
		/// kid exists, its quantity is reduced. Otherwise a row with negative quantity is inserted.
		/// For example, qty 2 turns an open row of 5 into 3; with no open row, it inserts a row
		/// with qty -2.
		/// </summary>
		bool deleteCurrentItemKitchen(int nRid, int tblID, string code, string name, string nameOrg, int qty)
		{
			int rowCount =0;

			if(dst.Tables["delItem"] != null)
			{
				dst.Tables["delItem"].Clear();
			}			

			//Select if it has same item in kitchen that able to be reduce the qty
			string SQL = " SELECT * FROM kitchen_item WHERE kid = " + nRid ;
			SQL += " AND kitchen_order_id IS NULL " ;// exclude completed order id
            SQL += " AND is_paid IS NULL "; // not deleting paid item
			try
			{
				myAdapter = new SqlDataAdapter(SQL, myConnection);
				rowCount = myAdapter.Fill(dst, "delItem");

				// Only the existence of a matching row is checked here. The UPDATE then applies to
				// every open, unpaid row with this kid.
				if(rowCount > 0)
				{
					//only update this item
					SQL = " UPDATE kitchen_item SET qty = qty - " + qty + " WHERE kid = " + nRid; 
					SQL += " AND kitchen_order_id IS NULL " ;// exclude completed order id
                    SQL += " AND is_paid IS NULL "; // not deleting paid item

					try
					{
						myCommand = new SqlCommand(SQL);
						myCommand.Connection = myConnection;
						myCommand.Connection.Open();

						myCommand.ExecuteNonQuery();
						myCommand.Connection.Close();
					}
					catch (Exception exp)
					{
                        Program.ShowExp(SQL, exp);
                        myConnection.Close();
						return false;
					}
					return true;
				}		
			}
			catch (Exception exp)
			{
                Program.ShowExp(SQL, exp);
				return false;
			}

			SQL = " INSERT INTO kitchen_item(kid, table_id, code, name, name_org, qty, dept)";
			SQL += " VALUES(" + nRid + ", '" + tblID + "', @code, @name, @name_org, " + -qty + ", @dept) "; 
			// The department is looked up through getCat before the insert. It is an empty string
			// when the code has no code_relations row or the lookup fails.
			string dept = getCat("brand", code);
			
			try
			{
				myCommand = new SqlCommand(SQL);
				myCommand.Parameters.AddWithValue("@code", code ?? "");
				myCommand.Parameters.AddWithValue("@name", name ?? "");
				myCommand.Parameters.AddWithValue("@name_org", nameOrg ?? "");
				myCommand.Parameters.AddWithValue("@dept", dept);
				myCommand.Connection = myConnection;
				myCommand.Connection.Open();

				myCommand.ExecuteNonQuery();
				myCommand.Connection.Close();
			}
			catch (Exception exp)
			{
                Program.ShowExp(SQL, exp);
                myConnection.Close();
				return false;
			}
			return true;
		}

        /// <summary>
        /// Reads table_item rows in one of three modes. With an rid, it matches that row.
        /// Otherwise, unless changing table, it matches the supplier code. When changing table, it
        /// matches all rows of the table. It returns the first row's qty, or the row count when
        /// changeTable is true (for example, 4 items gives 4). It returns 0 when nothing matches or
        /// on error.
        /// </summary>
        int GetItemQty(string tid, string sSupplierCode, bool changeTable, string rid)
		{

			int itemQty =0;

			if(dst.Tables["checkItem"] != null)
			{
				dst.Tables["checkItem"].Clear();
			}			

			SQLString = " SELECT * FROM table_item ";
			SQLString += " WHERE table_id = @table_id ";
			
            if(rid !="")
            {
                SQLString += " AND id = @rid ";
            }
            else if(!changeTable)
            {
                SQLString += " AND supplier_code = @supplier_code ";
            }
			
            try
			{
				myAdapter = new SqlDataAdapter(SQLString, myConnection);
				myAdapter.SelectCommand.Parameters.AddWithValue("@table_id", tid ?? "");
				// All three parameters are added whichever filter was chosen; the query text only
				// uses the ones its WHERE clause includes.
				myAdapter.SelectCommand.Parameters.AddWithValue("@rid", rid ?? "");
				myAdapter.SelectCommand.Parameters.AddWithValue("@supplier_code", sSupplierCode ?? "");
				itemQty = myAdapter.Fill(dst, "checkItem");

				if(itemQty <= 0)
				{				
					return 0;
				}

			}
			catch (Exception exp)
			{
                Program.ShowExp(SQLString, exp);
				return 0;
			}
            if(!changeTable)
            {
                return Program.MyIntParse(dst.Tables["checkItem"].Rows[0]["qty"].ToString());
            }

			return itemQty;
		}

		/// <summary>
		/// Adds one to the given reference and writes it to the pos_ref setting, keeping it in
		/// m_dPosRefLatest. For example, 41 becomes 42. The result is true on both paths; a failed
		/// update is only reported through ShowExp.
		/// </summary>
		bool nextPosRef(int currentRef)
		{
			m_dPosRefLatest = Program.MyDoubleParse(currentRef.ToString())+1;
			int newPosRef = Program.MyIntParse(m_dPosRefLatest.ToString());
			SQLString = " UPDATE settings set value = '" + newPosRef.ToString() + "' WHERE name ='pos_ref'"; 

			try
			{
				myCommand = new SqlCommand(SQLString);
				myCommand.Connection = myConnection;
				myCommand.Connection.Open();

				myCommand.ExecuteNonQuery();
				myCommand.Connection.Close();
			}
			catch (Exception exp)
			{
                Program.ShowExp(SQLString, exp);
                myConnection.Close();
				return true;
			}
			return true;
		}

        /// <summary>
        /// Inserts an eftpos log entry in a transaction and reads back its new identity. When
        /// exactly one row returns, the id is stored in m_iEftposLog. Otherwise m_iEftposLog keeps
        /// its old value, but the method still returns true.
        /// </summary>
        bool DoInsertEftposLog(string note,bool ok)
        {
            if(dst.Tables["eftposlog"] != null)
			{
				dst.Tables["eftposlog"].Clear();
			}

            SQLString = " BEGIN TRANSACTION ";
            SQLString+= " INSERT INTO eftposlog (elog, ok) ";
            SQLString += " VALUES (@note,";
            SQLString += " @ok)";
            SQLString += "SELECT SCOPE_IDENTITY() AS id"; 
            SQLString += " COMMIT ";

            try
            {
                    myAdapter = new SqlDataAdapter(SQLString, myConnection);
                    myAdapter.SelectCommand.Parameters.AddWithValue("@note", note ?? "");
                    myAdapter.SelectCommand.Parameters.AddWithValue("@ok", ok);
                    if(  myAdapter.Fill(dst, "eftposlog")==1)
                    {
                        m_iEftposLog = 
                            Program.MyIntParse(dst.Tables["eftposlog"].Rows[0]["id"].ToString());
                    }
            }
            catch (Exception exp)
            {
                Program.ShowExp(SQLString, exp);
                return false;
            }
            return true;
        }

        void Transfer(string sToTable)
        {
        }

        /// <summary>
        /// Moves or merges the current table into another table number after the user confirms. The
        /// table's items, its unpaid split payments and its paid split items are all moved in one
        /// batch. The current cart is then reloaded and the target table is selected.
        /// </summary>
        bool ChangeTable(string sToTable)
        {
            int nToTable = Program.MyIntParse(sToTable);
            // A value that does not parse to a positive number is refused before anything else
            // happens.
            if(nToTable <= 0)
            {
                MessageBox.Show("Sorry, Invalid Table Number : " + sToTable + ", please enter a digit.");
                return false;
            }
            int nFromTable = Program.MyIntParse(dst.Tables["tables"].Rows[m_nCurrentCart]["id"].ToString());

            if(MessageBox.Show("Are you sure change or merge table to number" + nToTable + "?", " ", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                string SQL = " UPDATE table_item SET table_id = @to_table ";
                SQL += " WHERE table_id = " + nFromTable + " ";
                SQL += " UPDATE manual_payment SET item_table = @to_table";
                SQL += " WHERE  item_table = " + nFromTable;
                SQL += " UPDATE manual_payment_paid_item SET item_table = @to_table";
                SQL += " WHERE item_table =" + nFromTable;
                try
                {
                    myCommand = new SqlCommand(SQL);
                    myCommand.Parameters.AddWithValue("@to_table", sToTable);
                    myCommand.Connection = myConnection;
                    myCommand.Connection.Open();

                    myCommand.ExecuteNonQuery();
                    myCommand.Connection.Close();
                }
                catch (Exception exp)
                {
                    Program.ShowExp(SQL, exp);
                    myConnection.Close();
                    return false;
                }
                RestoreHoldOrder(m_nCurrentCart);
                // Table number n is selected at index n-1. For example, table 7 selects index 6.
                HandleTableClick(nToTable - 1);
            }
            // Answering No also returns true; false comes only from bad input or a failed update.
            return true;
        }

        /// <summary>
        /// Returns one column of code_relations for a code, as a string. The column name goes into
        /// the SQL text unchanged. A missing row, a failed query or a database null all give an
        /// empty string.
        /// </summary>
        string getCat(string col, string sCode)
        {
            if(dst.Tables["brand"] != null)
            {
                dst.Tables["brand"].Clear();
            }
            string SQL = " SELECT  " + col + " FROM code_relations WHERE code = @code";
            try
            {
                myAdapter = new SqlDataAdapter(SQL, myConnection);
                myAdapter.SelectCommand.Parameters.AddWithValue("@code", sCode ?? "");
                if(myAdapter.Fill(dst, "brand") <= 0)
                {
                    return "";
                }
            }
            catch (Exception)
            {
                return "";
            }
            DataRow dr = dst.Tables["brand"].Rows[0];
            return dr[col].ToString();
        }

        /// <summary>
        /// Checks that the split payment service barcode matches a code or barcode in
        /// code_relations. If it does not, or the barcode is empty, a message shows the current
        /// value and the method returns false.
        /// </summary>
        bool CheckSplitPaymentServiceItem(string sBarcode)
        {
            bool bOk = false;
            #region Check service item exist and can be sell
            if(sBarcode !="")
            {
                if (dst.Tables["additem"] != null)
                {
                    dst.Tables["additem"].Clear();
                }
                SQLString = " SELECT c.code ";
                SQLString += " FROM code_relations c ";
                SQLString += " LEFT OUTER JOIN code_branch cb ON cb.code = c.code  ";
                // Filtering on cb.inactive in the WHERE clause means only codes that have an
                // active code_branch row match, despite the outer join.
                SQLString += " WHERE 1 = 1 AND cb.inactive = 0 "; 

                SQLString += " AND (c.code = @barcode OR c.barcode= @barcode) ";


                try
                {
                    myAdapter = new SqlDataAdapter(SQLString, myConnection);
                    myAdapter.SelectCommand.Parameters.AddWithValue("@barcode", sBarcode);
                    if (myAdapter.Fill(dst, "additem") > 0)
                    {
                        bOk =true;
                    }
                }
                catch (Exception exp)
                {
                    Program.ShowExp(SQLString, exp);
                    return false;
                }
            }
            if(!bOk)
            {
                string msg = "Please check Split Item Service Item, \r\n";
                msg+="make sure the barocde (current setting value:" + sBarcode + ") in Settings payment_record_barcode exists\r\n";
                msg+="and Can be sell in Branche #" + m_nBranchId;
                MessageBox.Show(msg,
                    "Split Payment Service Item error");
                return false;
            }
            #endregion
            return true;
        }

        /// <summary>
        /// Settles the selected cart rows of a menu split, then rebuilds the grid from the split
        /// items that are still unpaid. m_nPaymentMenuLeft ends up as the number of those remaining
        /// items.
        /// </summary>
        bool SaveSplitMenuPayments()
        {
            for(int i=0; i<mycart.SelectedRows.Count;i++)
            {
              
                string id = mycart.SelectedRows[i].Cells["myTableItemId"].Value.ToString();
                string itemrowid = mycart.SelectedRows[i].Cells["myMenuId"].Value.ToString();

                #region record
                // The batch order matters. The row is marked paid first, so the qty recompute only
                // sums the rows still unpaid. The row is then copied into manual_payment_paid_item
                // before it is deleted.
                SQLString  ="UPDATE manual_payment SET paid = 1 WHERE id = @id AND item_row_id = @item_row_id";
                // ISNULL turns an empty sum into 0, so a fully paid item's table_item quantity
                // drops to zero.
                SQLString +=" UPDATE table_item SET qty = (SELECT ISNULL(SUM(qty), '0') FROM manual_payment WHERE manual_payment.id= @id AND paid =0 ) WHERE table_item.id = @id";
                SQLString += " INSERT INTO manual_payment_paid_item SELECT m.id,m.item_code, m.item_name,m.item_row_id,m.item_price, m.item_table,1, m.qty, m.discount FROM manual_payment m WHERE m.id=";
                SQLString += "@id AND m.item_row_id = @item_row_id"; 
                SQLString += " DELETE FROM manual_payment WHERE id = @id AND item_row_id=@item_row_id";

                try
                {
                    myCommand = new SqlCommand(SQLString);
                    myCommand.Parameters.AddWithValue("@id", id);
                    myCommand.Parameters.AddWithValue("@item_row_id", itemrowid);
                    myCommand.Connection = myConnection;
                    myCommand.Connection.Open();

                    myCommand.ExecuteNonQuery();
                    myCommand.Connection.Close();

                }
                catch (Exception exp)
                {
                    Program.ShowExp(SQLString, exp);
                    myConnection.Close();
                    return false;
                }
                #endregion
            }

            #region read from db
			// The grid is cleared first. When no unpaid rows remain, DoSelectManualPaymentItem
			// leaves its table empty and the loop below adds nothing.
			mycart.Rows.Clear();
			DoSelectManualPaymentItem();
            DataTable dtCart = dsCart.Tables[m_nCurrentCart];

			for(int i = 0;i < dst.Tables["manualpaymentitem"].Rows.Count; i++)
			{

				DataRow row = dst.Tables["manualpaymentitem"].Rows[i];

				string id = row["id"].ToString();
				string code = row["item_code"].ToString();
				string unitPrice = row["item_price"].ToString();
				string description = row["item_name"].ToString();
                string discount = row["discount"].ToString();
                string qty = row["qty"].ToString();
                string itemrowid = row["item_row_id"].ToString(); 
				
				// Grid columns are filled in this order: code, description, unit price, discount,
				// table item id, then "0". The menu row id goes into myMenuId separately.
				string[] cartItems = {code,
						     
										 description, 
										 unitPrice,
                                         discount,
										 id,
										 "0"};

				mycart.Rows.Insert(i, cartItems);
                mycart.Rows[i].Cells["myMenuId"].Value = itemrowid;
			}
			if(mycart.Rows.Count > 0)
			{
				// Clears the selection on the last grid row.
				mycart.Rows[mycart.Rows.Count-1].Selected = false;
			}
			#endregion

            m_nPaymentMenuLeft = mycart.Rows.Count;
            return true;
        }

        /// <summary>
        /// Loads the current table's unpaid split payment rows into manualpaymentitem. It returns
        /// false when there are none or the query fails, after clearing any old rows.
        /// </summary>
        bool DoSelectManualPaymentItem()
        {
            string TableID = dst.Tables["tables"].Rows[m_nCurrentCart]["id"].ToString();
            #region select table
            if (dst.Tables["manualpaymentitem"] != null)
            {
                dst.Tables["manualpaymentitem"].Clear();
            }
            int rc =0;
            SQLString = "SELECT * FROM manual_payment WHERE paid = 0 and item_table=@table_id";//select all the split payment
            try
			{
				myAdapter = new SqlDataAdapter(SQLString, myConnection);
				myAdapter.SelectCommand.Parameters.AddWithValue("@table_id", TableID);
				rc = myAdapter.Fill(dst,"manualpaymentitem");
				if(rc <=0)
				{
                    return false;
				}
			}
			catch (Exception exp)
			{
                Program.ShowExp(SQLString, exp);
                return false;
			}
            #endregion
            return true;
        }

        /// <summary>
        /// Returns true only when the table_item row with this id has paid_by_split set to 1. A
        /// query error also returns false, the same as "not split paid".
        /// </summary>
        bool SplitPaid(string id)
        {
			#region Check Item is split paid or not
			if(dst.Tables["check_split_paid"] != null)
			{
				dst.Tables["check_split_paid"].Clear();
			}			
			SQLString = " SELECT id FROM table_item";
			SQLString += " WHERE paid_by_split = 1 AND id = @id";
			try
			{
				myAdapter = new SqlDataAdapter(SQLString, myConnection);
				myAdapter.SelectCommand.Parameters.AddWithValue("@id", id ?? "");
				if(myAdapter.Fill(dst, "check_split_paid")>0)
				{
					//item already split paid
					return true;
				}

			}
			catch (Exception exp)
			{
                Program.ShowExp(SQLString, exp);
				return false;
			}
			#endregion
            return false;
        }

        void ResetPanels()
        {
            flpExtra.Visible = false;
            flpExtra.Controls.Clear(); 
        }
		
		#endregion Button Click
		
		/// <summary>
		/// The increment is done inside the UPDATE itself, so no value is read back into the form
		/// here.
		/// </summary>
		bool DoUpdateOrderNumber()
		{
			SQLString = " UPDATE settings SET value = value + 1 WHERE name='order_number'";
			try
			{
				myCommand = new SqlCommand(SQLString);
				myCommand.Connection = myConnection;
				myCommand.Connection.Open();

				myCommand.ExecuteNonQuery();
				myCommand.Connection.Close();
			}
			catch (Exception exp)
			{
                Program.ShowExp(SQLString, exp);
                myConnection.Close();
				return false;
			}
			return true;
		}

		private void QuickDollar_Click(object sender, System.EventArgs e)
		{
			// The sender must be a Button; its caption becomes the cash amount.
			Button quickButton = (Button)sender;

			txtCash.Text = quickButton.Text;
		}

		private void onControlLeave(object sender, System.EventArgs e)
		{
			m_lastFocused = (Control)sender;
		}
		
		/// <summary>
		/// Selects the text of the first non-empty tender box, checked in the order cash, eftpos,
		/// credit, cheque.
		/// </summary>
		private void onSelectAll()
		{
            #region Select all text
			if(txtCash.Text != "")
			{
				txtCash.SelectAll();   
				return;
			}
			if(txtEftpos.Text != "")
			{
				txtEftpos.SelectAll();   
				return;
			}

			if(txtCredit.Text != "")
			{
				txtCredit.SelectAll();    
				return;
			}

			if(txtCheque.Text != "")
			{
				txtCheque.SelectAll();     
				return; 
			}
            #endregion
		}

		private void btnBooking_Click(object sender, System.EventArgs e)
		{
			FormResvList frmresv = new FormResvList();
			frmresv.ShowDialog();
		}

		private void contCheckoutInsert_Click(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Selecting eftpos clears the credit, cash and cheque boxes, advances pos_ref when eftpos
		/// is enabled, and opens the pinpad pre-filled with the current amount.
		/// </summary>
		private void txtEftpos_Click(object sender, System.EventArgs e)
		{

            txtCredit.Text = "";
            txtCash.Text = "";
            txtCheque.Text = "";
            m_sPosRefCurrent =GetSiteSettings("pos_ref");
            if(Program.m_sEnableEftPos == "True")
            {
                nextPosRef( Program.MyIntParse(m_sPosRefCurrent));
                if(lblEftpos.Text != "") 
                    return;
                m_bPaymentEftpos =true;
                m_bPaymentCredit = false;
            }

			pinpad pad = new pinpad();
			pad.m_sAdmount = txtEftpos.Text;
			pad.ShowDialog();

			// An empty pinpad result keeps the previous eftpos text and amount.
			if(pad.m_sAdmount !="")
			{
				txtEftpos.Text = pad.m_sAdmount;
				m_dEftpos = Program.MyDoubleParse(pad.m_sAdmount);
			}
			txtEftpos.Select();
            txtEftpos.Focus(); 
		}

		
		/// <summary>
		/// Mirrors the eftpos box handler, but sets the credit flag instead. An empty pinpad result
		/// keeps the previous credit amount.
		/// </summary>
		private void txtCredit_Click(object sender, System.EventArgs e)
		{

			txtEftpos.Text = "";
			txtCash.Text = "";
			txtCheque.Text = "";

            m_sPosRefCurrent =GetSiteSettings("pos_ref");
            if(Program.m_sEnableEftPos == "True")
            {
                nextPosRef( Program.MyIntParse(m_sPosRefCurrent));
                if(lblEftpos.Text != "") 
                    return;
                m_bPaymentEftpos =false;
                m_bPaymentCredit = true; 
            }

			pinpad pad = new pinpad();
			pad.m_sAdmount = txtCredit.Text;
			pad.ShowDialog();

			if(pad.m_sAdmount !="")
			{
				txtCredit.Text = pad.m_sAdmount;
				m_dCredit = Program.MyDoubleParse(pad.m_sAdmount);
			}



			txtCredit.Select();
			txtCredit.Focus();


		}

		private void txtCheque_Click(object sender, System.EventArgs e)
		{
			txtCredit.Text = "";
			txtCash.Text = "";
			txtEftpos.Text = "";

			txtCheque.Select();
			txtCheque.Focus();
			
			// The cheque button handler refills the cheque box with balance plus tips. Selecting
			// all afterwards lets typing replace that amount.
			this.btnChequeP_Click(sender, e);

			txtCheque.SelectAll();

		}

        private void btn_bill_Click(object sender, System.EventArgs e)
        {
            this.receipt();
        }

        /// <summary>
        /// When the balance is negative (overpaid), the excess is taken as the tip and the change
        /// label is cleared. For example, a balance of -3.2 gives tips "3.2". A balance of -0.04 is
        /// within the 0.05 allowance, so the tips box is emptied. A zero or positive balance
        /// changes nothing.
        /// </summary>
        private void buttonTips_Click(object sender, System.EventArgs e)
        {
			double balance = GetBalance();
			if(balance < 0)
			{
                if ((0 - balance) <= 0.05)
                {
                    txtTips.Text = "";
                }
                else
                {
                    txtTips.Text = (0 - balance).ToString();
                }

				labelChange.Text = "";
				m_dTips = Program.MyDoubleParse(txtTips.Text);
			}
        }

        private void txtTips_Click(object sender, System.EventArgs e)
        {
            pinpad pad = new pinpad();
			pad.m_sAdmount = txtTips.Text;
			pad.ShowDialog();

			// Cancelling or clearing the pad leaves the tips text as it was.
			if(pad.m_sAdmount !="")
			{
				txtTips.Text = pad.m_sAdmount;
			}
        }

        private void MemberShipID_Click(object sender, System.EventArgs e)
        {
            pinpad numpad = new pinpad();
            // The pad opens with location 2 and a VIP prompt. VIP_Click runs afterwards even when
            // nothing was keyed.
            numpad.m_iLocation = 2;
            numpad.m_sText = "Enter VIP NO.";
            numpad.m_sAdmount = MemberShipID.Text;
            numpad.ShowDialog();

            if(numpad.m_sAdmount  !="")
            {
                MemberShipID.Text = numpad.m_sAdmount ;
            }

            VIP_Click(sender, e);
        }

        private void VIP_Click(object sender, System.EventArgs e)
        {
            // The discount is applied only when the membership scan succeeds, but m_bDiscount is
            // set either way.
            ScanMembership();
            if (m_bMemberOk)
                btnApplyDiscount_Click(sender, e);

            m_bDiscount = true;
        }

        private void btnEftpos_Click(object sender, System.EventArgs e)
        {
            // The setting goes through MyBooleanParse here, not the string comparison the tender
            // handlers use.
            if(!Program.MyBooleanParse(Program.m_sEnableEftPos))
            {
                new FormMSG(){m_sMsg="Eftpos Not Enable"}.ShowDialog();
                return;
            }
            EftposIngenico eft = new EftposIngenico();
            
            // Opens the terminal dialog in admin mode and keeps its response code and text.
            eft.m_bAdmin =true;
            eft.ShowDialog(); 
            m_EftposResponseCode = eft.m_sResponseCode; 
            m_EftposResponseText = eft.m_sResponseText; 
        }

        private void btnRelease_Click(object sender, System.EventArgs e)
        {
            this.btn_penter.Enabled = true;
            this.btnCancel.Enabled = true ;

        }

        /// <summary>
        /// Shows the printer name in the error message; the exception text is not shown.
        /// </summary>
        private void MsgPrintError(PrintDocument pd , Exception e)
        {
            string msg = e.ToString();
            msg = "Printing Failed, Please check printer : ";
            msg += pd.PrinterSettings.PrinterName ;
            msg += ", make sure the name is correct and properly attached to this computer.";
            MessageBox.Show(msg ,"Printer Error");  
        }
	}
}
