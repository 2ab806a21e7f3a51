/*
 * Adds extra options to the selected cart line and takes payment at checkout on a point-of-sale
 * form. Clicking an extra button looks up the option, inserts or increments its row in
 * extra_option for the current order, then rebuilds both extras panels and the cart line's name
 * and price from all of that order's extra_option rows. The same cart line is mirrored into
 * m_fmad.cart and m_fmads.cart. On the payment side, RecordOnePayment calls GetBalance first,
 * because GetBalance loads the tendered amounts, tips and rounding into the m_d* fields that
 * RecordOnePayment then adds into its running totals. All queries go through the shared myAdapter
 * and myConnection.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Drawing;
using System.Drawing.Printing;
using System.Data.SqlClient;
using System.Data;
using System.Management;
using System.Resources;
using RALVOLIX.Properties;
namespace RALVOLIX
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// The sender's Name is the code_extra_option id used in both lookups, and its Text becomes
        /// the extra's display name. An early return leaves the panels and cart untouched, but
        /// bDelSelMandetory has already run by then because it is called before any lookup.
        /// </summary>
        private void contRightInsertButtonExtra_Click1(object sender, EventArgs e)
        {
            // With an empty cart there is no current row at m_nCartCurrentRow to attach an extra
            // to, so the click does nothing.
            if (cart.Rows.Count <= 0)
                return;
            Button b = (Button)sender;
            string sButtonID = b.Name;
            bDelSelMandetory(sButtonID, m_nCartCurrentRow);
            double addp = 0;
            // The line's price is rebuilt from cc_price_org plus the sum of every extra, not from
            // cc_price, so adding extras repeatedly never counts an earlier extra twice.
            double dOrgPrice = Program.MyMoneyParse(cart.Rows[m_nCartCurrentRow].Cells["cc_price_org"].Value.ToString());
            string sMenuName = cart.Rows[m_nCartCurrentRow].Cells["cc_name"].Value.ToString();
            string sExtraName = b.Text;
            string sExtraNameFull = "";
            bUpdateExtraCat(m_nCartCurrentRow, sMenuName);
           
            DataSet ds1 = new DataSet();
            int nRows = 0;
            if (ds1.Tables["checkitem"] != null) ds1.Tables["checkitem"].Clear();

            // Finds the extra category of the clicked option. If there is no matching row, the
            // method returns with no message.
            string sql1 = "SELECT extra_id FROM code_extra_option WHERE id = @id";
            try
            {
                myAdapter = new SqlDataAdapter(sql1, myConnection);
                myAdapter.SelectCommand.Parameters.AddWithValue("@id", sButtonID ?? "");
                nRows = myAdapter.Fill(ds1, "checkitem");
                if (nRows <= 0) return;
            }
            catch (Exception excep)
            {
                Program.ShowExp(sql1, excep);
                return;
            }

            string sExtraID = ds1.Tables["checkitem"].Rows[0]["extra_id"].ToString();
            
            // bCheckSpecialExtra decides for this order (n_RID) and category whether the extra may
            // be added. On false only a message box is shown and nothing is written.
            if (!bCheckSpecialExtra(n_RID, Program.MyIntParse(sExtraID)))
            {
                FormMSG F1 = new FormMSG();
                F1.m_sMsg = "No Extra Add";
                F1.ShowDialog();
                return;
            }

            DataSet ds = new DataSet();
            {
                int nRows1 = 0;
                if (ds.Tables["extraprice"] != null) ds.Tables["extraprice"].Clear();

                // Gets the price of this option for the current item code n_Icode, considering
                // only rows with inactive = 0. With top 1, only the first returned row is used.
                // ISNULL defaults a missing price, category or special flag to 0.
                string sql = " SELECT top 1 ISNULL(d.price,'0') AS price , o.name,ISNULL(o.extra_id, '0') AS extra_id,ISNULL(ce.is_special, '0') AS is_special ";
                sql += " FROM code_extra_data d ";
                sql += " JOIN code_extra_option o ON d.option_id = o.id ";
                sql += " JOIN code_extra ce ON ce.id = o.extra_id ";
                sql += " WHERE d.code = " + n_Icode;
                sql += " AND d.option_id = @optionId";
                sql += " AND d.inactive = 0 ";

                try
                {
                    myAdapter = new SqlDataAdapter(sql, myConnection);
                    myAdapter.SelectCommand.Parameters.AddWithValue("@optionId", sButtonID ?? "");
                    nRows1 = myAdapter.Fill(ds, "extraprice");
                    if (nRows1 <= 0) return;
                }
                catch (Exception excep)
                {
                    Program.ShowExp(sql, excep);
                    return;
                }

                double dPrice = Program.MyDoubleParse(ds.Tables["extraprice"].Rows[0]["price"].ToString());
                int nExtraid = Program.MyIntParse(ds.Tables["extraprice"].Rows[0]["extra_id"].ToString());
                bool is_special = Program.MyBooleanParse(ds.Tables["extraprice"].Rows[0]["is_special"].ToString());

                // Stores one unit of the option against the order, passing m_nCurrentCart + 1 as
                // the table id. The panels below are rebuilt from the table whatever the insert's
                // result was.
                addExtraOption(Program.MyIntParse(sButtonID), n_RID, m_nCurrentCart + 1, sExtraName, 1, dPrice, nExtraid, is_special);

                // Drops any previous extras suffix so it can be rebuilt from scratch. For example,
                // "Burger(Cheese)(Bacon)" becomes "Burger", and a name with no "(" stays as it is.
                if (sMenuName.IndexOf("(").ToString() != "-1")
                {
                  sMenuName = sMenuName.Substring(0, sMenuName.IndexOf("("));
                }

                // Disposing a child control also removes it from the Controls collection, so
                // walking backwards keeps the remaining indexes valid.
                for (int i = flpExtra.Controls.Count - 1; i >= 0; i--) flpExtra.Controls[i].Dispose();
                flpExtra.Controls.Clear();
                addp = 0;
                                      
                DataSet ds2 = new DataSet();
                {
                    int nRows2 = 0;
                    if (ds2.Tables["selExtra"] != null) ds2.Tables["selExtra"].Clear();

                    // Loads every extra already on this order, with rows ordered by ascending
                    // is_special. The check below never stops on zero rows, so an order with no
                    // extras still gets empty panels plus Cancel and OK, and the cart name is
                    // reset to the bare menu name.
                    string sql2 = " SELECT * FROM extra_option WHERE kid =" + n_RID;
                    sql2 += " ORDER BY is_special";

                    try
                    {
                        myAdapter = new SqlDataAdapter(sql2, myConnection);
                        nRows2 = myAdapter.Fill(ds2, "selExtra");
                        if (nRows2 < 0) return;
                    }
                    catch (Exception excep)
                    {
                        Program.ShowExp(sql2, excep);
                        return;
                    }

                    for(int k=0;k < nRows2;k++)
                    {
                        DataRow dr = ds2.Tables["selExtra"].Rows[k];

                        string tid = dr["id"].ToString();
                        string toid = dr["oid"].ToString();
                        string tkid = dr["kid"].ToString();
                        string tname = dr["name"].ToString();
                        string tqty = dr["qty"].ToString();
                        string tprice = dr["price"].ToString();
                        bool tis_special = Program.MyBooleanParse(dr["is_special"].ToString());
                        
                        // Adds price times quantity for each extra. For example, Cheese at 1.50
                        // with qty 2 and Bacon at 2.00 with qty 1 give addp = 5.00.
                        addp += Program.MyDoubleParse(tprice) * Program.MyDoubleParse(tqty);

	                    // Names of 20 characters or more are cut to their first 20 characters,
	                    // both for the buttons and for the cart suffix.
	                    if(tname.Length>=20)
	                    {
		                    tname = tname.Substring(0,20);
	                    }
                        // Builds the suffix as "(Cheese*2)(Bacon)", adding the "*qty" marker only
                        // when the quantity is 2 or more.
                        sExtraNameFull += "(" + tname;
                        if (Program.MyIntParse(tqty) >= 2)
                        {
                            sExtraNameFull += "*" + tqty;
                        }
                        sExtraNameFull += ")";

                        if (Program.MyIntParse(tqty) >= 2)
                        {
                            tname = tname + "*" + tqty;
                        }           

                        // big buttons
                        Button b1 = new Button();
                        b1.BackColor = Color.Transparent;

                        if (tis_special)
                            b1.BackgroundImage = Resources.sp;
                        else
                            b1.BackgroundImage = Resources.extra;

                        b1.AutoSize = false;
                        b1.Size = new Size(100, 60);
                        b1.FlatStyle = FlatStyle.Flat;
                        b1.BackgroundImageLayout = ImageLayout.Stretch;
                        b1.BackColor = Color.Transparent;
                        b1.FlatAppearance.BorderSize = 0;
                        b1.ForeColor = Color.White;
                        b1.Text = tname;
                        b1.Font = new Font("Arial", 12, FontStyle.Bold);
                        
                        // Name here is the extra_option row id (tid), not the option id used by
                        // the insert buttons. So the minus handler receives the id of the stored
                        // row for this order.
                        b1.Name = tid;
                        b1.UseVisualStyleBackColor = false;
                        // Clicking any extra already listed goes to
                        // contRightInsertButtonMinus_Click, not back to this method.
                        b1.Click += new EventHandler(contRightInsertButtonMinus_Click);
                        flpExtra.Controls.Add(b1);
                    }
                      // small buttons
                    flnextraitem.Controls.Clear();

                    // This second pass over the same rows only builds the smaller buttons in
                    // flnextraitem. It does not add to addp or to the name suffix.
                    for (int k = 0; k < nRows2; k++)
                    {
                        DataRow dr = ds2.Tables["selExtra"].Rows[k];

                        string tid = dr["id"].ToString();
                        string toid = dr["oid"].ToString();
                        string tkid = dr["kid"].ToString();
                        string tname = dr["name"].ToString();
                        string tqty = dr["qty"].ToString();
                        bool tis_special = Program.MyBooleanParse(dr["is_special"].ToString());

                        if (tname.Length >= 20)
                        {
                            tname = tname.Substring(0, 20);
                        }

                        if (Program.MyIntParse(tqty) >= 2)
                        {
                            tname = tname + "*" + tqty;
                        }
                      
                        // small button
                        Button b2 = new Button();
                        b2.BackColor = Color.Transparent;
                        b2.AutoSize = false;
                        b2.Size = new Size(93, 60);
                        b2.FlatStyle = FlatStyle.Popup;
                        b2.BackgroundImageLayout = ImageLayout.Stretch;

                       if(tis_special)
                           b2.BackgroundImage = Resources.sp;
                       else
                           b2.BackgroundImage = Resources.btn_green;
                 
                        b2.FlatAppearance.BorderSize = 0;
                        b2.ForeColor = Color.Gainsboro;
                        b2.Text = tname;
                        b2.Font = new Font("Arial", 9, FontStyle.Bold);
                       
                        b2.Name = tid;
                        b2.UseVisualStyleBackColor = false;
                        b2.Click += new EventHandler(contRightInsertButtonMinus_Click);
                        flnextraitem.Controls.Add(b2);
                    }

                    Label lb = new Label();
                    lb.AutoSize = false;
                    lb.Text = " ";
                    lb.BackColor = Color.Transparent;
                    lb.Width = 410;
                    flpExtra.Controls.Add(lb);

                    Button c = new Button();
                    c.Text = "Cancel";
                    c.Font = new Font("Arial", 14, FontStyle.Bold);
                    c.BackColor = Color.Transparent;
                    c.BackgroundImage = Resources.btn_cat;
                    c.BackgroundImageLayout = ImageLayout.Stretch;
                    c.FlatStyle = FlatStyle.Popup;
                    c.Width = 100;
                    c.Height = 40;
                    c.BackColor = Color.Transparent;
                    c.FlatAppearance.BorderSize = 0;
                    c.ForeColor = Color.White;
                    c.Name = "contRightInsertCancelButton";
                    // Cancel and OK both end in ResetPanels, and neither undoes the extra_option
                    // rows written above.
                    c.Click += new EventHandler(contRightInsertCancelButton_Click);
                    flpExtra.Controls.Add(c);

                    Button o = new Button();
                    o.Text = "OK";
                    o.Font = new Font("Arial", 14, FontStyle.Bold);
                    o.BackColor = Color.Transparent;
                    o.BackgroundImage = Resources.btn_cat;
                    o.BackgroundImageLayout = ImageLayout.Stretch;
                    o.FlatStyle = FlatStyle.Popup;
                    o.Width = 100;
                    o.Height = 40;
                    o.BackColor = Color.Transparent;
                    o.FlatAppearance.BorderSize = 0;
                    o.ForeColor = Color.White;
                    o.Name = "contRightInsertOKButton";
                    o.Click += new EventHandler(contRightInsertOKButton_Click);
                    flpExtra.Controls.Add(o);

                    // Worked example: a base price of 10.00 plus 5.00 of extras gives 15.00, and
                    // with cc_qty 2 the line total is 30.00.
                    dOrgPrice += addp;

                    double dQty =Program.MyMoneyParse(cart.Rows[m_nCartCurrentRow].Cells["cc_qty"].Value.ToString());
                    double dItemTotal = System.Math.Round(dOrgPrice * dQty, 2);
                
                    // The same name, price and total are written at the same row index in all
                    // three carts, which assumes m_fmad.cart and m_fmads.cart hold the same rows
                    // in the same order.
                    cart.Rows[m_nCartCurrentRow].Cells["cc_name"].Value = sMenuName + sExtraNameFull;
                    cart.Rows[m_nCartCurrentRow].Cells["cc_price"].Value = System.Math.Round(dOrgPrice, 2).ToString();
                    cart.Rows[m_nCartCurrentRow].Cells["cc_total"].Value = dItemTotal.ToString();

                    m_fmad.cart.Rows[m_nCartCurrentRow].Cells["cc_name"].Value = sMenuName + sExtraNameFull;
                    m_fmad.cart.Rows[m_nCartCurrentRow].Cells["cc_price"].Value = System.Math.Round(dOrgPrice, 2).ToString();
                    m_fmad.cart.Rows[m_nCartCurrentRow].Cells["cc_total"].Value = dItemTotal.ToString();

                    m_fmads.cart.Rows[m_nCartCurrentRow].Cells["cc_name"].Value = sMenuName + sExtraNameFull;
                    m_fmads.cart.Rows[m_nCartCurrentRow].Cells["cc_price"].Value = System.Math.Round(dOrgPrice, 2).ToString();
                    m_fmads.cart.Rows[m_nCartCurrentRow].Cells["cc_total"].Value = dItemTotal.ToString();

                    m_fmad.citem2.Text = (sMenuName);
                    // The cart total is recalculated only after the cells change, so it includes
                    // the new price. UpdateDtCart then receives the current cart's index.
                    CalcCartTotal();
                    
                    UpdateDtCart(m_nCurrentCart);
          
                }

            }

        }


        /// <summary>
        /// Inserts or updates in one SQL batch. If the order (kid) has no row yet for this option
        /// (oid), a row is inserted. Otherwise only qty is raised by dEQty, leaving the stored
        /// price and name unchanged. So clicking the same extra twice gives one row with qty 2. The
        /// bool is_special is concatenated as 'True' or 'False', which SQL Server converts to bit.
        /// On an exception, Fill's error is shown and false is returned.
        /// </summary>
        private bool addExtraOption(int nOPID, int nRid, int nTableID, string sEName, double dEQty, double dEprice, int nSpecialCatID, bool is_special)
        {
            DataSet ds1 = new DataSet();
            if (ds1.Tables["addExtra"] != null) ds1.Tables["addExtra"].Clear();

            string sql1 = " IF NOT EXISTS (SELECT oid FROM extra_option WHERE kid =" + nRid + " AND oid =" + nOPID + ")";
            sql1 += " BEGIN ";
            sql1 += " INSERT INTO extra_option (oid, kid, table_id, name, qty, price, special_cat_id,is_special)";
            sql1 += " VALUES ("+nOPID;
            sql1 += ",";
            sql1 += nRid;
            sql1 += ","+nTableID;
            sql1 += ",@name";
            sql1 += ",'"+dEQty+"'";
            sql1 += ",'" + dEprice + "'";
            sql1 += ",'" + nSpecialCatID + "'";
            sql1 += ",'" + is_special+ "'";
            sql1 += " )";
            sql1 += " END";

            sql1 += " ELSE ";
            sql1 += " BEGIN ";
            sql1 += " UPDATE extra_option SET qty = qty +'"+dEQty;
            sql1 += "'";
            sql1 += " WHERE kid =" + nRid;
            sql1 += " AND oid =" + nOPID + " END";
            

            try
            {
                myAdapter = new SqlDataAdapter(sql1, myConnection);
                myAdapter.SelectCommand.Parameters.AddWithValue("@name", sEName ?? "");
                // Fill is used here only to run the batch, which returns no rows.
                myAdapter.Fill(ds1, "addExtra");
            }
            catch (Exception excep)
            {
                Program.ShowExp(sql1, excep); 
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs reverseMandetory first, whether or not a row is later deleted. The DELETE removes
        /// the row only when its qty is 0, so a row whose count is still above zero stays. Run
        /// after UpdateExtraOption, this removes a row once its count has dropped to zero.
        /// </summary>
        private bool delExtraOption(int nROID)
        {
            reverseMandetory(nROID.ToString());

            DataSet ds1 = new DataSet();
            if (ds1.Tables["delExtra"] != null) ds1.Tables["delExtra"].Clear();

            string sql1 = " DELETE FROM extra_option where ";
            sql1 += " id =" + nROID;
            sql1 += " AND qty = 0";

            try
            {
                myAdapter = new SqlDataAdapter(sql1, myConnection);
                myAdapter.Fill(ds1, "delExtra");
            }
            catch (Exception excep)
            {
                Program.ShowExp(sql1,excep); 
                return false;
            }

            return true;
        }

        /// <summary>
        /// Lowers qty by one on the extra_option row with this id. There is no lower bound in the
        /// statement, so removing the row at zero is left to delOption's qty = 0 check in
        /// delExtraOption.
        /// </summary>
        private bool UpdateExtraOption(int nROID)
        {
            DataSet ds1 = new DataSet();
            if (ds1.Tables["updateExtra"] != null) ds1.Tables["updateExtra"].Clear();

            string sql1 = " UPDATE extra_option SET qty = qty - 1 WHERE ";
            sql1 += " id = "+nROID;

            try
            {
                myAdapter = new SqlDataAdapter(sql1, myConnection);
                myAdapter.Fill(ds1, "updateExtra");
            }
            catch (Exception excep)
            {
                Program.ShowExp(sql1,excep);
                return false;
            }
            return true;
        }

        private void contRightInsertCancelButton_Click(object sender, EventArgs e)
        {
            ResetPanels();
        }

        private void contRightInsertOKButton_Click(object sender, EventArgs e)
        {
            ResetPanels();
        }

        /// <summary>
        /// Moves the current order to another table. The target comes from frmQty when the graphic
        /// table layout is disabled, otherwise from FormChangeTableFlash. It is a 1-based table
        /// number as text, and an empty string cancels the move.
        /// </summary>
        private void btnSaveReservation_Click(object sender, EventArgs e)
        {
            string sChangeQty = "";

            if (Program.m_bEnableGraphicTableLayout == false)
            {
                frmQty f = new frmQty();
                f.m_iCards = m_nMaxTables;

                f.ShowDialog();
                // frmQty's empty result returns here. FormChangeTableFlash's empty result is
                // caught by the check before FormChangeTable is shown.
                if (f.m_sChangeQty == "")
                    return;

                sChangeQty = f.m_sChangeQty;
            }
            else
            {
                FormChangeTableFlash fctf = new FormChangeTableFlash();
                fctf.m_sCurrentTableId = m_nCurrentCart;
                fctf.ShowDialog();

                sChangeQty = fctf.m_sChangeQty;
            }

            // The database id of the current table is passed as the "from" side of
            // FormChangeTable.
            int nOldRow = Program.MyIntParse(dst.Tables["tables"].Rows[m_nCurrentCart]["id"].ToString());

            FormChangeTable fct = new FormChangeTable();
            fct.m_from = nOldRow.ToString();
            fct.m_to = sChangeQty;

            if (sChangeQty == "")
                return;

            fct.ShowDialog();            

            int intCurrentTable = Program.MyIntParse(sChangeQty);
             
            // The current cart's order is restored before switching, then the target is opened by
            // index. For example, "5" leads to HandleTableClick(4).
            RestoreHoldOrder(m_nCurrentCart);

            HandleTableClick(intCurrentTable - 1);
        }

        /// <summary>
        /// Shows the payment panel full-screen at 1024x768 from the origin. It then clears manual
        /// payments for the table's database id before initialising the panel. int.Parse throws if
        /// the id is not an integer.
        /// </summary>
        private void CheckoutButton_Click(object sender, EventArgs e)
        {
           
            contCheckoutInsert.Width = 1024;
            contCheckoutInsert.Height = 768;
            contCheckoutInsert.Location = new Point(0, 0);
            contCheckoutInsert.BringToFront();

            string tableId = dst.Tables["tables"].Rows[this.m_nCurrentCart]["id"].ToString();
            DoClearManualPayment(int.Parse(tableId));
            InitPaymentPanel();
            btnRelease.Visible = false;
            txtCash.Focus();
        }

        /// <summary>
        /// Lists barcode-item cart lines as negative amounts in the balance box. If any line
        /// matches m_sBarcodeItem, the barcode mode is set and discounts are disabled. Then paid
        /// and split totals are zeroed, so the balance shown equals m_dTotal.
        /// </summary>
        private void InitPaymentPanel()
        {
            BalanceDispBox.Text = "Payment Information \r\n ============";

            for (int i = 0; i < cart.Rows.Count; i++)
            {
                double dPrice = Program.MyDoubleParse(cart.Rows[i].Cells["cc_price"].Value.ToString());

                if (cart.Rows[i].Cells["cc_name"].Value.ToString() == m_sBarcodeItem)
                    BalanceDispBox.Text += "\r\n" + cart.Rows[i].Cells["cc_name"].Value.ToString() + " " + (0 - dPrice);
            }
            m_bBarcode = false;

            for (int i = 0; i < cart.Rows.Count;i++)
            {
                if (cart.Rows[i].Cells["cc_name"].Value.ToString() == m_sBarcodeItem)
                {
                    m_bBarcode = true;
                    break;
                }
            
            }
            
            m_dTotalPaid = 0;
			m_dSplitTotal = 0;
			m_bSplitByMenu = false;
            m_bSplitByPerson = false;            
            btnSplitByMenu.Enabled = true;
            btnSplitByPerson.Enabled = true;
            btnApplyDiscount.Enabled = true;

            if (m_bBarcode)
            {
                btnApplyDiscount.Enabled = false;
            }

            button1.Enabled = true;


            labelAE.Visible = false;
            labelAEValue.Visible = false;
            ResetPaymentLabels();
            
            LabelTotalPaid.Text = m_dTotalPaid.ToString("c");
            labelBalance.Text = (m_dTotal - m_dTotalPaid).ToString("c");
            m_dFinalBalance = m_dTotal - m_dTotalPaid;
            txtPerson.Text = "";
            labelChange.Text = "";
            txtTips.Text = "";
            m_dTips = 0;
            btn_penter.Text = "PAY";             

            lblPTableNum.Text = dst.Tables["tables"].Rows[m_nCurrentCart]["name"].ToString();
            contCheckoutInsert.Visible = true;
            // The current table's reservation field in dst is cleared once the panel opens.
            dst.Tables["tables"].Rows[m_nCurrentCart]["reservation"] = "";
       }        

        /// <summary>
        /// Clears every tender box, including tips and cashout. Invoke runs the delegate on the
        /// form's UI thread, and waits for it when called from another thread.
        /// </summary>
        private void ResetPaymentLabels()
        {
            this.Invoke((EventHandler)(delegate
            {
                txtCash.Text = "";
                txtEftpos.Text = "";
                txtCredit.Text = "";
                txtCheque.Text = "";
                txtTips.Text = "";
                txtCashout.Text = "";
                txtother.Text = "";
            }));
        }

        /// <summary>
        /// Pre-fills EFTPOS with the remaining balance. GetBalance reads the boxes first, so cash
        /// already typed is subtracted: a total of 50 with 20 in cash pre-fills 30.
        /// </summary>
        private void FocusEftpos()
        {
            labelChange.Text = "";            

            txtEftpos.Text = GetBalance().ToString();
            txtEftpos.Focus();
            txtEftpos.Select();
        }

        private void OnCashKeyDown(object sender, KeyEventArgs e)
        {
        }

        private void Cheque_KeyDown(object sender, KeyEventArgs e)
        {
        }
                
        /// <summary>
        /// The tender boxes are cleared only when the payment was recorded.
        /// </summary>
        public bool ConfirmOnePayment()
        {
            if (RecordOnePayment())
            {
                ResetPaymentLabels();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Enables Cancel, then records the payment with customer messages turned on.
        /// </summary>
        public bool RecordOnePayment()
        {
             btnCancel.Enabled = true;

            return RecordOnePayment(true);
        }

        public bool RecordOnePayment(bool bMsg)
        {
            // GetBalance must come first. It loads m_dCash, m_dEftpos, m_dCashout, m_dCredit,
            // m_dCheque and m_dTips from the boxes, may reduce m_dCash by change, and sets
            // m_dRounding. Every check below reads those fields.
            double dBalance = GetBalance();

            // Rejects a payment made only by cheque that exceeds the balance plus tips by more
            // than 5 cents. For example, a balance of -10 with no tips is rejected, and all tender
            // boxes are cleared.
            if (m_dCash == 0 && m_dEftpos == 0 && m_dCredit == 0 && m_dCheque != 0 && dBalance + m_dTips < -0.05)
            {                
                labelChange.Text = "";
                                                
                FormMSG FF = new FormMSG();
                FF.m_sMsg = "Sorry, Over Charge On Eftpos";
                FF.ShowDialog();
        
                txtEftpos.Text = "";
                txtEftpos.Text="";
                txtCredit.Text="";
                txtCheque.Text="";
                txtCash.Text = "";               
                 return false;               
            }                                
            // When there is no cash and m_sEnableEftPos parses to false, an EFTPOS or credit
            // payment without a cheque is rejected once it overpays by more than 5 cents beyond
            // tips.
            if (m_dCash == 0 && !Program.MyBooleanParse(Program.m_sEnableEftPos))
            {
                if (m_dEftpos != 0 || m_dCredit != 0)
                {

                    if (m_dCheque == 0 && dBalance + m_dTips < -0.05)
                    {
                        labelChange.Text = "";

                        FormMSG FF = new FormMSG();
                        FF.m_sMsg = "Sorry, Over Charge On Eftpos";
                        FF.ShowDialog();

                        txtEftpos.Text = "";
                        txtEftpos.Text = "";
                        txtCredit.Text = "";
                        txtCheque.Text = "";
                        txtCash.Text = "";
                        return false;
                    }

                }
            }           
            // Nothing was tendered, charged or credited against a non-zero total, so the method
            // returns false without a message.
            if (m_dCash == 0 && m_dEftpos == 0 && m_dCashout == 0 && m_dCredit == 0 && m_dCheque == 0 && m_dTotal != 0 && m_dCharge == 0 && m_dCreditApply==0 )
            {               

                return false;
            }            
          
            // Adds this payment into the running per-method totals. m_dCash may already have been
            // reduced by change in GetBalance, so the cash total counts what was kept rather than
            // what was handed over.
            m_dCashTotal += m_dCash;
            m_dEftposTotal += m_dEftpos;
            m_dCashoutTotal += m_dCashout;
            m_dCreditTotal += m_dCredit;
            m_dChequeTotal += m_dCheque;            
            m_dChargeTotal += m_dCharge;
            m_dRoundingTotal += m_dRounding            ;
            m_dTipsTotal += m_dTips;            
            m_dCreditApplyTotal += m_dCreditApply;

            // Paid equals every method plus rounding, charge and applied credit, minus tips.
            // Cashout is not counted toward the bill.
            m_dTotalPaid = m_dCashTotal + m_dEftposTotal + m_dCreditTotal + m_dChequeTotal + m_dRoundingTotal - m_dTipsTotal + m_dChargeTotal + m_dCreditApplyTotal;
            // If RecordAllPayment reports failure, the method stops before clearing inputs or
            // updating the labels.
            if (RecordAllPayment() == false)
                return false;

            ResetPaymentLabels();            
            // Because && binds tighter than ||, this reads (bMsg && m_bSplitByPerson) ||
            // m_bSplitByMenu || m_bBarcode. Menu splits and barcode payments enter this block even
            // when bMsg is false.
            if (bMsg && m_bSplitByPerson || m_bSplitByMenu || m_bBarcode)
            {

                m_dCashSplitTotal += m_dCash;
                m_dEftposSplitTotal += m_dEftpos;
                m_dCashoutSplitTotal += m_dCashout;
                m_dCreditSplitTotal += m_dCredit;
                m_dChequeSplitTotal += m_dCheque;

                // The current share is still underpaid by 0.10 or more. m_dSplitDivideOK keeps
                // what has been paid toward it: for a share of 30 with 20 paid, dBalance is 10 and
                // m_dSplitDivideOK becomes 20, so the next GetBalance computes 30 - payment - 20.
                // Returning false tells the caller the share is not finished.
                if (dBalance >= 0.100000000)
                {
                    ResetPaymentLabels();
                    string sCustomerMSG = "Separate pay for split payment recorded, click to continue";

                    FormMSG F1 = new FormMSG();
                    F1.m_sMsg = sCustomerMSG;
                    F1.ShowDialog();

                    m_dSplitDivideOK = m_dSplitTotal - dBalance;
                    LabelTotalPaid.Text = m_dTotalPaid.ToString("c");
                    labelBalance.Text = GetTotalBalance().ToString("c");
                    m_dFinalBalance = m_dTotal - m_dTotalPaid;

                  
                    return false;
                }
                // The share is covered. Person and barcode splits also get a split receipt, a
                // drawer kick and a print, while menu splits do not. The divide amount then resets
                // for the next share.
                SaveSplitMenuPayments();

                if (!m_bSplitByMenu)
                {

                    BuildSplitReceipt();
                    KickCashdraw();
                    PrintReceipt();
                }

                m_dSplitDivideOK = 0;

            }
            if (bMsg == true)
            {
                // More than 6 cents of the whole bill is still outstanding. For menu splits,
                // m_dSplitTotal is zeroed so the next menu selection starts a new share.
                if (m_dTotal - m_dTotalPaid > .06)
                {
                    ResetPaymentLabels();
                    string sCustomerMSG = "One payment recorded, click to continue";

                    if (m_bSplitByMenu == true)
                    {

                        m_dSplitTotal = 0;
                        BalanceDispBox.Text = "Click menu above to pay.";
                        sCustomerMSG = "Payment recorded, please continue select menu to pay.";

                    }

                    FormMSG F1 = new FormMSG();
                    F1.m_sMsg = sCustomerMSG;
                    F1.ShowDialog();
                   
                }
            }

            // The updated paid and balance figures go to this form's labels and to the m_fmad and
            // m_fmads displays, on the UI thread.
            this.Invoke((EventHandler)(delegate
            {
                LabelTotalPaid.Text = m_dTotalPaid.ToString("c");
                labelBalance.Text = GetTotalBalance().ToString("c");
                m_dFinalBalance = m_dTotal - m_dTotalPaid;

                m_fmad.TotalPrice.Text = labelBalance.Text;
                m_fmad.txtTotalDue.Text = labelBalance.Text;

                m_fmads.TotalPrice.Text = labelBalance.Text;
            }
            ));
     
            // int.Parse throws if the table id is not an integer. For menu splits the
            // manual-payment invoice is rebuilt for that table.
            int nTableNum = int.Parse(dst.Tables["tables"].Rows[this.m_nCurrentCart]["id"].ToString());

            if (m_bSplitByMenu)
            {
                DoBuildManualPayInv(nTableNum);
            }

            KickCashdraw();
           
            return true;
        }

        /// <summary>
        /// The outstanding amount on the whole bill, ignoring any split share.
        /// </summary>
        private double GetTotalBalance()
        {
            return m_dTotal - m_dTotalPaid;
        }

        /// <summary>
        /// Returns the amount still owed, which is negative when overpaid, and changes state along
        /// the way. It parses the five tender boxes into fields, resets m_dRounding, reads m_dTips,
        /// may reduce m_dCash to the amount kept, fills labelChange and may call OnePaymentOK.
        /// Cashout is left out of dTotalPayment.
        /// </summary>
        private double GetBalance()
        {

            m_dCash = Program.MyMoneyParse(txtCash.Text);
            m_dEftpos = Program.MyMoneyParse(txtEftpos.Text);
            m_dCashout = Program.MyMoneyParse(txtCashout.Text);
            m_dCredit = Program.MyMoneyParse(txtCredit.Text);
            m_dCheque = Program.MyMoneyParse(txtCheque.Text);
          
            m_dRounding = 0;           
      

            double dTotalPayment = m_dCash + m_dEftpos  + m_dCredit + m_dCheque;
            // Example: a total of 50 with 20 already paid and 40 cash tendered gives -10.
            double result = m_dTotal - m_dTotalPaid - dTotalPayment;
            
            // In split or barcode mode the balance is measured against the current share. A
            // barcode payment without a split uses the whole total as the share.
            if (m_bSplitByPerson || m_bSplitByMenu || m_bBarcode)
            {
                if (m_bBarcode && !m_bSplitByPerson && !m_bSplitByMenu )
                {
                    m_dSplitTotal = m_dTotal;
                }
                result = m_dSplitTotal - dTotalPayment - m_dSplitDivideOK;
            }

            m_dTips = Program.MyDoubleParse(txtTips.Text);
            
            // Change is shown only when overpaid by more than 5 cents and something was tendered.
            // Overpayment minus tips below 0.009 counts as no change.
            if (result < -0.05)
            {
                if (m_dCash > 0 || m_dEftpos > 0 || m_dCredit > 0 || m_dCheque > 0)
                {
                    double dChange = (0 - result) - m_dTips;
                    if (dChange < .009)
                        dChange = 0;                    


                    labelChange.Text = Program.RoundCents(dChange, m_sRoundingNum2).ToString("c");
                    // The label is blanked only when the culture's currency format gives exactly
                    // "$0.00".
                    if (labelChange.Text == "$0.00")
                        labelChange.Text = "";

                    // Cash is reduced to the amount kept. With no tip, the rounded change is
                    // subtracted, using m_sRoundingNum2 or m_sRoundingNum depending on
                    // Program.Search5. With a tip, cash 60 against a result of -10 with a tip of 4
                    // becomes 60 - 10 + 4 = 54.
                    if (m_dCash > 0)
                    {
                        if (m_dTips == 0)
                        {
                            if (Program.Search5(0 - result))
                            {
                                double dRs = Program.RoundCents(Program.MyDoubleParse((0 - result).ToString()), m_sRoundingNum2);
                                m_dCash -= (dRs - m_dTips);
                            }
                            else
                            {
                                double dRs = Program.RoundCents(Program.MyDoubleParse((0 - result).ToString()), m_sRoundingNum);
                                m_dCash -= (dRs - m_dTips);
                            }
                        }

                        else
                            m_dCash += result + m_dTips;
                    }
                }
                else
                {
                    labelChange.Text = "";
                }
            }            
            else
            {
                labelChange.Text = "";                         
                         
            }

            if ((m_bSplitByPerson || m_bSplitByMenu || m_bBarcode) && m_bOnlyPay )
            {
                m_bOnlyPay = false;            
            
            }

            // OnePaymentOK runs only when there is no tip, so with a tip m_dRounding stays at the
            // 0 set above.
            if (m_dTips == 0)
                OnePaymentOK(dTotalPayment);

            // The comparisons above use the unrounded value, and only the returned value is
            // rounded to cents.
            result = System.Math.Round(result, 2);

            return result;
           
        }

        /// <summary>
        /// Reports whether the whole bill is settled. An underpayment below 6 cents is kept as
        /// m_dRoundingTotal (for example, 0.04 left gives 0.04), which the paid formula adds back.
        /// An overpayment stores the rounded change minus the raw change. An underpayment of 0.06
        /// or more returns false.
        /// </summary>
        public bool TotalPaymentOK()
        {
            
            double result = m_dTotal - m_dTotalPaid;
            if (result < 0.06 && result >= 0)
            {
                m_dRoundingTotal = System.Math.Round(result, 2);
                return true;
            }
            else if (result < 0)
            {
                double dResult = 0 - result;
                if (dResult < .009)
                    dResult = 0;

                double dNewTotal = Program.RoundCents(dResult, m_sRoundingNum2);
                m_dRoundingTotal = dNewTotal - dResult;
              
                m_dRoundingTotal = System.Math.Round(m_dRoundingTotal, 2);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Applies the same rounding rule to the current share, using m_dSplitTotal even outside
        /// split mode. For example, a share of 20.03 with 20.00 paid sets m_dRounding to 0.03.
        /// Underpayments of 0.06 or more leave m_dRounding as GetBalance reset it.
        /// </summary>
        private void OnePaymentOK(double dTotalPayment)
        {
        
            double dResult = m_dSplitTotal - dTotalPayment - m_dSplitDivideOK ;
            
            if (dResult < 0.06 && dResult >= 0 )
            {
                m_dRounding = System.Math.Round(dResult, 2);
            }
            else if (dResult < 0)
            {
                double result = (0 - dResult);
                if (result < .009)
                    result = 0;

                double dNewTotal = Program.RoundCents(result, m_sRoundingNum2);
                m_dRounding = dNewTotal - result;
               
                m_dRounding = System.Math.Round(m_dRounding, 2);
            }
        }

    }

}
