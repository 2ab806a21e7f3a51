/*
 * Handles the till form's membership lookup, the clearing of sale and payment state, and the
 * drawing of receipts, kitchen tickets, labels and bills on printed pages. ScanMembership queries
 * the card table by the barcode in MemberShipID and, on a match, stores the card's id, name and
 * discount in form fields before updating the current cart. ResetCart clears a whole sale,
 * including the cart grids and order identity, while ResetPayment clears the tender amounts and
 * payment controls but keeps the cart lines and m_dTotal. PrintReceipt puts stored text into
 * m_sPrintBuffer, the shared text that each PrintPage handler here draws, and those handlers call
 * dopickup to decide whether a takeaway, delivery or pickup heading goes on the page. The last
 * three methods send fixed byte sequences straight to the printer as strings.
 */
using System;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace RALVOLIX
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Looks up the card whose barcode is in MemberShipID and attaches it to the current sale.
        /// The query fills the shared "sales" table in dst, and only its first row is used.
        /// </summary>
        void ScanMembership()
        {
            string scan = MemberShipID.Text;

            // An empty box with no card already attached means there is nothing to look up, so the
            // method returns and leaves all state untouched.
            if (scan == "" && m_nCardId == 0)
            {
                return;
            }
            // Fill appends to an existing table, so rows from an earlier lookup would otherwise be
            // read as the match.
            if (dst.Tables["sales"] != null)
                dst.Tables["sales"].Clear();
            // Only cards of type 4 or 6 qualify, and the barcode goes in as the @barcode
            // parameter.
            string strSQL =

                " SELECT id, name, discount, gst_rate  FROM card WHERE type in(4, 6) and "
            + " barcode = @barcode ";
            try
            {
                // myAdapter is a form field that is replaced on each query; dopickup reuses it the
                // same way.
                myAdapter = new SqlDataAdapter(strSQL, myConnection);
                myAdapter.SelectCommand.Parameters.AddWithValue("@barcode", scan);
                myAdapter.Fill(dst, "sales");

            }
            catch (Exception Ex)
            {
                // On a query error the exception is reported and no member field is changed.
                Program.ShowExp(strSQL, Ex);
                return;
            }
            //In customer we get only one record with the input data
            if (dst.Tables["sales"].Rows.Count > 0)
            {
                DataRow r = dst.Tables["sales"].Rows[0];

                MemberShipName.Text = r["name"].ToString();
                // The stored discount is a fraction and is shown as a percentage: a discount of
                // 0.15 displays as 15.
                txtDiscountPercent.Text = (Program.MyDoubleParse(r["discount"].ToString()) * 100).ToString();

                // The card's barcode, id and name become the form's record of the attached member,
                // and all are assigned before the current cart is updated with UpdateDtCart.
                m_sCardBarcode = scan;
                m_nCardId = Program.MyIntParse(r["id"].ToString());
                m_sCardName = r["name"].ToString();
                m_bMemberOk = true;
                UpdateDtCart(m_nCurrentCart);

                m_bMemberOk = true;
                labelMember.Text = r["name"].ToString();
                labelMember.Visible = true;
            }
            else
            {
                // When no card matches, the displayed member details are cleared and focus returns
                // to the entry box for another scan.
                MessageBox.Show("Sorry, Member not exist or Membership expired, please try again ");

                MemberShipName.Text = "";
                labelPoints.Text = "";
                labelMember.Text = "";
                m_sCardBarcode = "";
                m_sCardName = "";

                MemberShipID.Text = "";
                MemberShipID.Focus();
            }

        }


        /// <summary>
        /// Returns the form to an empty sale. The tender, split and total amounts go to zero, the
        /// order, card and invoice identity is dropped, the grids on this form and on m_fmad and
        /// m_fmads are emptied, and the payment buttons and boxes are enabled again.
        /// </summary>
        void ResetCart()
        {
            m_dCash = 0;
            m_dEftpos = 0;
            m_dCashout = 0;
            m_dCredit = 0;
            m_dCheque = 0;
            m_dCharge = 0;
            m_dCreditApply = 0; //credit apply
            m_dSplitDivideOK = 0; //split
            m_dCashSplitTotal = 0;
            m_dEftposSplitTotal = 0;
            m_dCashoutSplitTotal = 0;
            m_dCreditSplitTotal = 0;
            m_dChequeSplitTotal = 0;
            m_dCashTotal = 0;
            m_dEftposTotal = 0;
            m_dCashoutTotal = 0;
            m_dCreditTotal = 0;
            m_dChequeTotal = 0;
            m_dChargeTotal = 0;
            m_dCreditApplyTotal = 0;
            m_dTipsTotal = 0;
            m_dChargeTotal = 0;
            m_dSpecialTotal = 0;
            m_dDiscountTotal = 0;
            m_dDisApply = 0;
            m_dRoundingTotal = 0;

            m_dRounding = 0;
            m_dTotal = 0;
            m_dGstTotal = 0;
            m_dTotalOrg = 0;
            m_dTotalPaid = 0;
            m_nOrderId = 0;
            m_nCardId = 0;
            m_invoiceNumber = "";

            // The local grid is cleared here and the grids of m_fmad and m_fmads further down, so
            // no display keeps lines from the previous sale.
            cart.Rows.Clear();
            MemberShipID.Text = "";
            MemberShipName.Text = "";
            labelMember.Text = "";
            txtCash.Text = "";
            txtEftpos.Text = "";
            checkoutrightpanel.Text = "";
            txtCashout.Text = "";
            txtCredit.Text = "";
            txtCheque.Text = "";
            txtTips.Text = "";
            txtother.Text = "";
            m_bBeDisced = false;
            // With m_dTotal just zeroed, the total shows as zero in the current culture's currency
            // format, for example $0.00, on this form and on m_fmad and m_fmads.
            total_display.Text = m_dTotal.ToString("c");
            m_fmad.TotalPrice.Text = total_display.Text;
            m_fmad.txtTotalDue.Text = m_dTotal.ToString("c");
            m_fmads.TotalPrice.Text = total_display.Text;
            LabelTotalPrice.Text = "";

            LabelTotalPaid.Text = m_dTotalPaid.ToString("c");

            // Balance is total minus paid, both zero here, so m_dFinalBalance also starts the next
            // sale at 0.
            labelBalance.Text = (m_dTotal - m_dTotalPaid).ToString("c");
            m_dFinalBalance = m_dTotal - m_dTotalPaid;

            m_bPaymentEftpos = false;
            m_bPaymentCredit = false;

            lblEftpos.Text = "";
            txtDiscountTotal.Text = "";
            txtDiscountPercent.Text = "";
            m_sReceipt = "";
            // This writes into the dst "tables" row indexed by m_nCurrentCart, so that table and
            // row must exist; the rate is stored as the string "1".
            dst.Tables["tables"].Rows[m_nCurrentCart]["discount_rate"] = "1";
            labelAEValue.Text = "$0.00";

            txtAuthrized.Text = "";

            m_fmad.cart.Rows.Clear();
            m_fmads.cart.Rows.Clear();
            m_fmad.citem1.Text = "";
            m_fmad.citem2.Text = "";

            m_bWaste = false;
            btnRelease.Visible = false;

            // The order number resets to the string "0" rather than to an empty string.
            m_sOrderNumber = "0";

            cart.Enabled = true;
            flowLayoutPanel2.Enabled = true;
            m_bPay = false;
            m_bOnlyPay = false;
            UpdateTotalPriceDisplay();
            rtbadvancemsg.Visible = false;
            rtbmsg.Visible = false;
            rtbadvancemsg.Text = "";
            m_iEftposLog = 0;
            m_bTabPayment = false;
            m_isTab = false;
          
            // Each tender button and box is enabled and its background set back to white, so every
            // payment method can be entered again.
            btnCashP.Enabled = true;
            txtCash.Enabled = true;
            btnEftposP.Enabled = true;
            txtEftpos.Enabled = true;
            btnCrP.Enabled = true;
            txtCredit.Enabled = true;
            btnCashout.Enabled = true;
            txtCashout.Enabled = true;
            txtCheque.Enabled = true;
            btnChequeP.Enabled = true;

            // Of the payment buttons set here, btnpaycurrentbill is the only one left disabled
            // after a reset.
            btnpaycurrentbill.Enabled = false;
            btn_penter.Enabled = true;

            txtCash.BackColor = Color.White;
            txtEftpos.BackColor = Color.White;
            txtCredit.BackColor = Color.White;
            txtCashout.BackColor = Color.White;
            txtCheque.BackColor = Color.White;

            lblpaid.Text = "1";
            lblcardid.Text = "0";
            m_bTabPaymentBills = false;
            txttradingname.Text = "";
            lblcustomername.Text = "";
            rtbcustadd.Text = "";
            txtsearchcustomerbalance.Text = "";
            lblcustomerphone.Text = "";
            lblcustomerfax.Text = "";

            txttradingname.Text = "";
            lblcardid.Text = "";
            txtchargepay.Text = "";
            lblchargebycreditapply.Text = "";

            m_bTabPaybyCredit = false;
            m_bTabCreditApply = false;
            m_bChargebycredit = false;

            m_bShowMainAll = false;
            m_bText = false;
            m_sBuffReceiptSlip = "";

            // Mandatory-item state is cleared through doClearUpMandetoryItem, then the discount
            // flag, the VIP panel and the current seat are reset.
            doClearUpMandetoryItem();
            m_bDiscount = false;
            pnlvip.Visible = false;
            m_sSeatNumberCurrent = "1";

            m_sLoyaltyReceipt = "";
        }

        /// <summary>
        /// Clears what a payment attempt sets: tender amounts, split and running totals, the paid
        /// total, invoice and order id, the member entry and the payment controls. Unlike ResetCart
        /// it keeps the cart rows, m_dTotal, m_nCardId and the m_fmad and m_fmads displays. It also
        /// enables txtother, btnOther and btnApplyDiscount, which ResetCart does not touch.
        /// </summary>
        void ResetPayment()
        {
            m_dCash = 0;
            m_dEftpos = 0;
            m_dCashout = 0;
            m_dCredit = 0;
            m_dCheque = 0;
            m_dCharge = 0;
            m_dCreditApply = 0; //credit apply
            m_dSplitDivideOK = 0; //split

            m_dCashSplitTotal = 0;
            m_dEftposSplitTotal = 0;
            m_dCashoutSplitTotal = 0;
            m_dCreditSplitTotal = 0;
            m_dChequeSplitTotal = 0;

            m_dCashTotal = 0;
            m_dEftposTotal = 0;
            m_dCashoutTotal = 0;
            m_dCreditTotal = 0;
            m_dChequeTotal = 0;
            m_dChargeTotal = 0;
            m_dTipsTotal = 0;
            m_dChargeTotal = 0;
            m_dCreditApplyTotal = 0;
            m_dSpecialTotal = 0;
            m_dDiscountTotal = 0;
            m_dDisApply = 0;
            m_dRoundingTotal = 0;

            m_dRounding = 0;
            m_dTotalPaid = 0;

            // Paid shows as zero right away, but labelBalance is not recalculated in this method.
            LabelTotalPaid.Text = m_dTotalPaid.ToString("c");
            m_nOrderId = 0;
            m_invoiceNumber = "";
            // m_info and m_info2 are cleared here and not in ResetCart.
            m_info = "";
            m_info2 = "";


            txtCash.Text = "";
            txtEftpos.Text = "";
            txtTips.Text = "";
            checkoutrightpanel.Text = "";
            txtCashout.Text = "";
            txtCredit.Text = "";
            txtother.Text = "";
            txtCheque.Text = "";

            txtDiscountTotal.Text = "";
            txtDiscountPercent.Text = "";
            lblEftpos.Text = "";
            MemberShipName.Text = "";
            labelMember.Text = "";
            MemberShipID.Text = "";
            m_bPaymentEftpos = false;
            m_bPaymentCredit = false;

            btnApplyDiscount.Enabled = true;

            txtAuthrized.Text = "";
            cart.Enabled = true;
            flowLayoutPanel2.Enabled = true;
            btnRelease.Visible = false;
            m_sReceipt = "";
            // pnlchange is hidden only by this reset, not by ResetCart.
            pnlchange.Visible = false;
            rtbadvancemsg.Visible = false;
            rtbmsg.Visible = false;
            rtbadvancemsg.Text = "";
            m_bTabPayment = false;
           
            btnCashP.Enabled = true;
            txtCash.Enabled = true;
            btnEftposP.Enabled = true;
            txtEftpos.Enabled = true;
            btnCrP.Enabled = true;
            txtCredit.Enabled = true;
            btnCashout.Enabled = true;
            txtCashout.Enabled = true;
            txtother.Enabled = true;
            btnOther.Enabled = true;
            btn_penter.Enabled = true;
            txtCheque.Enabled = true;
            btnChequeP.Enabled = true;
            txtCash.BackColor = Color.White;
            txtEftpos.BackColor = Color.White;
            txtCredit.BackColor = Color.White;
            txtCashout.BackColor = Color.White;
            txtother.BackColor = Color.White;

            m_bTabPaymentBills = false;
            txttradingname.Text = "";
            lblcustomername.Text = "";
            rtbcustadd.Text = "";
            txtsearchcustomerbalance.Text = "";
            lblcustomerphone.Text = "";
            lblcustomerfax.Text = "";

            txttradingname.Text = "";
            lblcardid.Text = "";
            txtchargepay.Text = "";
            lblchargebycreditapply.Text = "";

            m_bTabPaybyCredit = false;
            m_bTabCreditApply = false;
            m_bChargebycredit = false;

            m_bShowMainAll = false;
            m_sBuffReceiptSlip = "";
            m_bDiscount = false;


        }

        /// <summary>
        /// Prints the last stored receipt and then any buffered split slip, each as its own
        /// printDoc job. Nothing prints when m_sLastReceipt is empty, and that early return also
        /// skips the slip.
        /// </summary>
        void PrintReceipt()
        {
            if (m_sLastReceipt == "")
                return;
         
            // Invoke runs the assignment on the form's UI thread and waits for it, so the buffer
            // holds the receipt before Print starts.
            this.Invoke((EventHandler) delegate
            {
                m_sPrintBuffer = m_sLastReceipt;
            });
            for (int i = 0; i < 1; i++)
            {
                try
                {
                    printDoc.Print();

                }
                catch (Exception Ex)
                {
                    // A printer error is reported through MsgPrintError and ends the loop, and the
                    // slip below is still tried.
                    MsgPrintError(printDoc, Ex);
                    break;
                }
                
            }

            // A split-bill slip, if one exists, is printed as a second job after the receipt. A
            // printer error is reported as for the receipt.
            if (m_sBuffReceiptSlip != "")
            {
                m_sPrintBuffer = m_sBuffReceiptSlip;
                try
                {
                    printDoc.Print();
                }
                catch (Exception Ex)
                {
                    MsgPrintError(printDoc, Ex);
                }
            }
        }

        /// <summary>
        /// Returns true when the tables row with this id has any of customer, phone, mobile, the
        /// three address lines or pickup_time filled in. The print handlers test it together with
        /// m_bTakeaway, m_bTakeAwayItem or m_bPickup to choose a heading. For example, a row whose
        /// fields are all empty except pickup_time returns true.
        /// </summary>
        private bool dopickup(string table_id)
        {
            // Fill appends, so without this a second call would find two rows and fail the
            // single-row check below.
            if (dst.Tables["dopickup"] != null)
                dst.Tables["dopickup"].Clear();



            string cmdString = "";
            string customer = "";
            string phone = "";
            string mobile = "";
            string address1 = "";
            string address2 = "";
            string address3 = "";
            string pickup = "";

            cmdString += " SELECT * FROM tables WHERE 1=1 ";
            cmdString += " AND id = @id";
         
            try
            {
                
                myAdapter = new SqlDataAdapter(cmdString, myConnection);
                myAdapter.SelectCommand.Parameters.AddWithValue("@id", table_id);
                myAdapter.Fill(dst, "dopickup");

            }
            catch (Exception Ex)
            {
                // A query error is reported and counts as no pickup details, so the page prints
                // without a heading.
                Program.ShowExp(cmdString, Ex);
                return false;
            }

            // Exactly one row is required; zero or several rows leave every field empty, so the
            // method returns false.
            if (dst.Tables["dopickup"].Rows.Count == 1)
            {
                DataRow r = dst.Tables["dopickup"].Rows[0];
                // ToString on a DBNull value gives an empty string, so NULL columns count as not
                // filled.
                customer = r["customer"].ToString();
                phone = r["phone"].ToString();
                mobile = r["mobile"].ToString();
                address1 = r["address1"].ToString();
                address2 = r["address2"].ToString();
                address3 = r["address3"].ToString();
                pickup = r["pickup_time"].ToString();
            }

            // The checks return at the first field that is not empty; their order does not change
            // the result.
            if (customer != null && customer != "")
                return true;
            if (phone != null && phone != "")
                return true;
            if (mobile != null && mobile != "")
                return true;
            if (address1 != null && address1 != "")
                return true;
            if (address2 != null && address2 != "")
                return true;
            if (address3 != null && address3 != "")
                return true;
            if (pickup != null && pickup != "")
                return true;

            return false;
        }

        /// <summary>
        /// Draws m_sPrintBuffer as one page. Without a [b] marker or a kitchen-copy line the whole
        /// buffer is drawn in the receipt font, under a heading when one applies. Otherwise the
        /// text before [b], the text between [b] and [/b] and the rest after it are drawn in turn,
        /// the first two in the larger caption font.
        /// </summary>
        private void printDoc_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // The receipt font size comes from the Program.m_sFontSize setting, and a parsed value
            // of 0 falls back to 10 points.
            float fontSize = (float)Program.MyDoubleParse(Program.m_sFontSize);

            if (fontSize == 0)
                fontSize = 10;

            Font font = new System.Drawing.Font(Program.m_sFontName, fontSize, Program.m_tFontStyle);

            // The caption font is six points above the receipt size, for example 16 when the
            // setting is 10.
            Font captionFont = new Font(Program.m_sFontName, fontSize + 6, Program.m_tFontStyle);
           
          Font tagFont = new Font("Times New Roman", 45);

            Font tagFont2 = new Font("Verdana", 25, FontStyle.Bold);

            int yPos = 0;
            int lineSpacing = 20; //Set this to your font's interline spacing.

            string toPrintBufferText = "1";

            int newLines = 0;
            // Counts carriage returns in the buffer; for "a\r\nb\r\n" the count is 2.
            for (int i = 0; i < m_sPrintBuffer.Length; i++)
            {
                if (m_sPrintBuffer.Substring(i, 1) == "\r")
                    newLines++;
            }

            // Each search returns -1 when its text is absent, and only when both are absent is the
            // plain path below taken.
            int iCaptionPos = m_sPrintBuffer.IndexOf("[b]");
            int iKitchenCopyPos = m_sPrintBuffer.IndexOf("==== Kitchen Copy ======");
            if (iCaptionPos < 0 && iKitchenCopyPos < 0) //regular case
            {
                toPrintBufferText = m_sPrintBuffer;

                // Each dopickup call runs its own database query while the page is being drawn.
                // A takeaway, delivery or pickup heading is drawn at the top and the buffer 45
                // units lower, under it; without a heading the buffer starts at the top.
                if (m_bTakeaway && dopickup(lblTid.Text.Trim()) == true)
                {


                    e.Graphics.DrawString("Takeaway", tagFont2,
                            Brushes.Black, 0, yPos);

                    e.Graphics.DrawString(m_sPrintBuffer, font,
                            Brushes.Black, 0, yPos + 45);


                }
                else if (m_bTakeAwayItem && dopickup(lblTid.Text.Trim()) == true)
                {
                    e.Graphics.DrawString("Delivery", tagFont2,
                             Brushes.Black, 0, yPos);

                    e.Graphics.DrawString(m_sPrintBuffer, font,
                            Brushes.Black, 0, yPos + 45);
                }

                else if (m_bPickup && dopickup(lblTid.Text.Trim()) == true)
                {
                    e.Graphics.DrawString("Pick up", tagFont2,
                             Brushes.Black, 0, yPos);

                    e.Graphics.DrawString(m_sPrintBuffer, font,
                            Brushes.Black, 0, yPos + 45);
                }
                else
                    e.Graphics.DrawString(m_sPrintBuffer, font,
                       Brushes.Black, 0, yPos);
                return;
            }
            else
            {
            
                // The closing tag is searched from just after the three characters of [b]. For
                // example, in "Hi[b]T1[/b]rest" the opening tag is at 2 and the closing tag at 7.
                int iCaptionEndPos = m_sPrintBuffer.IndexOf("[/b]", iCaptionPos + 3);

                if (iCaptionPos > 0)
                {
                    // The text before [b], "Hi" in the example, is drawn in the caption font; when
                    // a heading applies, m_sPrintOrderNumber goes at the top in the heading font
                    // and this text moves 45 units down.
                    toPrintBufferText = m_sPrintBuffer.Substring(0, iCaptionPos);

                    if ((m_bTakeaway && dopickup(lblTid.Text.Trim()) == true) || (m_bTakeAwayItem && dopickup(lblTid.Text.Trim()) == true) || (m_bPickup && dopickup(lblTid.Text.Trim()) == true))
                    {
                        e.Graphics.DrawString(toPrintBufferText, captionFont,
                               Brushes.Black, 0, yPos + 45);

                        e.Graphics.DrawString(m_sPrintOrderNumber, tagFont2,
                               Brushes.Black, 0, yPos);
                    }
                    else
                        e.Graphics.DrawString(toPrintBufferText, captionFont,
                               Brushes.Black, 0, yPos);

                    // Each drawn caption moves yPos down by lineSpacing, 20, so the next block
                    // starts lower.
                    yPos += lineSpacing;
                }

                if (iCaptionEndPos > 0)
                {
                    // The length iCaptionEndPos - iCaptionPos - 3 covers only the text between the
                    // tags: 7 - 2 - 3 = 2, which gives "T1".
                    toPrintBufferText = m_sPrintBuffer.Substring(iCaptionPos + 3, iCaptionEndPos - iCaptionPos - 3);
                    e.Graphics.DrawString(toPrintBufferText, captionFont,
                      Brushes.Black, 0, yPos + 40);

                    yPos += lineSpacing;

                    // Everything after the four characters of [/b] is drawn in the body font: the
                    // length is 15 - 7 - 4 = 4, which gives "rest".
                    toPrintBufferText = m_sPrintBuffer.Substring(iCaptionEndPos + 4, m_sPrintBuffer.Length - iCaptionEndPos - 4);
                    e.Graphics.DrawString(toPrintBufferText, font,
                     Brushes.Black, 0, yPos + 40);
                }
                else
                {
                    toPrintBufferText = m_sPrintBuffer.Substring(iCaptionEndPos + 4, m_sPrintBuffer.Length - iCaptionEndPos - 4);
                    e.Graphics.DrawString(m_sPrintBuffer, captionFont,
                           Brushes.Black, 0, yPos);
                }

                yPos = yPos * newLines;
            }
        }

        /// <summary>
        /// Draws a small label: the table name and order number as a bold 10-point header starting
        /// 23 units from the left, then m_sPrintBuffer 22 units below the top in an 8-point font of
        /// the configured family.
        /// </summary>
        private void printKitchenLabel_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {

            float fontSize = 8;

            if (fontSize == 0)
                fontSize = 8;

            Font font = new System.Drawing.Font(Program.m_sFontName, fontSize, Program.m_tFontStyle);
            Font font2 = new System.Drawing.Font(Program.m_sFontName, fontSize, Program.m_tFontStyle);

            Font captionFont = new Font("Verdana", 10, FontStyle.Bold);

            Font tagFont = new Font("Verdana", 10, FontStyle.Bold);

            int yPos = 0;

            e.Graphics.DrawString(m_sTableNameReceipt + " - " + m_sOrderNumber,
                  captionFont, Brushes.Black, 23, 0);

            e.Graphics.DrawString(m_sPrintBuffer, font2, Brushes.Black, 0, yPos + 22);

        }

        /// <summary>
        /// Draws a kitchen ticket. When Program.m_bEnableKitchenLabel is set it draws the compact
        /// label layout, indented further than printKitchenLabel_PrintPage, and stops. Otherwise it
        /// draws the date, order, table and pickup text, then a TAKEAWAY, DELIVERY or PICKUP banner
        /// chosen by the first mode flag, in that order, whose table record passes dopickup, and
        /// then the buffer.
        /// </summary>
        private void printKitchen_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            if (Program.m_bEnableKitchenLabel == true)
            {
                float fontSize = 8;

                if (fontSize == 0)
                    fontSize = 8;

                Font font = new System.Drawing.Font(Program.m_sFontName, fontSize, Program.m_tFontStyle);
                Font font2 = new System.Drawing.Font(Program.m_sFontName, fontSize, Program.m_tFontStyle);

                Font captionFont = new Font("Verdana", 10, FontStyle.Bold);

                Font tagFont = new Font("Verdana", 10, FontStyle.Bold);

                int yPos = 0;


                e.Graphics.DrawString(m_sTableNameReceipt + " - " + m_sOrderNumber,
                      captionFont, Brushes.Black, 50, 0);

                e.Graphics.DrawString(m_sPrintBuffer, font2, Brushes.Black, 15, yPos + 22);
                return;
            }

            // The kitchen font size comes from Program.m_sKitchenSize, and a parsed value of 0
            // falls back to 10 points.
            float kitchenFontSize = (float) Program.MyDoubleParse(Program.m_sKitchenSize);

            if (kitchenFontSize == 0)
                kitchenFontSize = 10;

            Font font1 = new System.Drawing.Font(Program.m_sFontName, kitchenFontSize, Program.m_tFontStyle);

            Font font11 = new System.Drawing.Font(Program.m_sFontName, kitchenFontSize, Program.m_tFontStyle);

            Font totalFont1 = new Font(Program.m_sFontName, 18, FontStyle.Bold);

            Font captionFont1 = new Font("Verdana", 25, FontStyle.Bold);

            Font tagFont21 = new Font("Verdana", 25, FontStyle.Bold);



            int yPos1 = 0;

            // Fixed vertical offsets set the header layout: date at 0, order at 20, the table
            // label at 40 with the large table name to its right at 140, pickup text at 65 and the
            // banner at 85.
            e.Graphics.DrawString(m_sPrintDate,
                font11, Brushes.Black, 0, yPos1);

            e.Graphics.DrawString("Table: ",
            font11, Brushes.Black, 0, yPos1 + 40);

            e.Graphics.DrawString(m_sTableNameReceipt,
                  captionFont1, Brushes.Black, 140, yPos1 + 30);

            e.Graphics.DrawString("Order: " + m_sOrderNumber,
                  font11, Brushes.Black, 0, yPos1+20);
            e.Graphics.DrawString(m_sPrintPickUp,
                 font11, Brushes.Black, 0, yPos1 + 65);

            if (m_bTakeaway && dopickup(lblTid.Text.Trim()) == true)
            {
                e.Graphics.DrawString("     TAKEAWAY \r\n", totalFont1, Brushes.Black,
                     0, yPos1 + 85);

                // For takeaway the buffer sits at 130, directly under the banner, and
                // m_sPrintOrder is not drawn.
                e.Graphics.DrawString(m_sPrintBuffer, font1,
                     Brushes.Black, 0, yPos1 + 130);

                return;
            }

            if (m_bTakeAwayItem && dopickup(lblTid.Text.Trim()) == true)
            {
                e.Graphics.DrawString("     DELIVERY \r\n", totalFont1, Brushes.Black,
                    0, yPos1 + 85);


                // Delivery and pickup draw m_sPrintOrder at 120 and move the buffer down to 220 to
                // leave room for it.
                e.Graphics.DrawString(m_sPrintOrder, font11,
                     Brushes.Black, 0, yPos1 + 120);

                 e.Graphics.DrawString(m_sPrintBuffer, font1,
                     Brushes.Black, 0, yPos1 + 220);

                return;
            }

            if (m_bPickup && dopickup(lblTid.Text.Trim()) == true)
            {
                e.Graphics.DrawString("     PICKUP \r\n", totalFont1, Brushes.Black,
                      0, yPos1 + 85);

                e.Graphics.DrawString(m_sPrintOrder, font11,
                     Brushes.Black, 0, yPos1 + 120);

                e.Graphics.DrawString(m_sPrintBuffer, font1,
                     Brushes.Black, 0, yPos1 + 220);

                return;
            }

                // Without a banner the buffer starts at 130, the same place as in the takeaway
                // layout.
                e.Graphics.DrawString(m_sPrintBuffer, font11,
                       Brushes.Black, 0, yPos1 + 130);
                
            e.Graphics.DrawString("", font11, Brushes.Black, 0, 0);
        }

        /// <summary>
        /// Draws the whole buffer in a single font sized by Program.m_sBillSize, or 10 points when
        /// that parses to 0, with no heading or marker handling.
        /// </summary>
        private void printBill_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            float fontSize = (float)Program.MyDoubleParse(Program.m_sBillSize);

            if (fontSize == 0)
                fontSize = 10;

            Font font = new System.Drawing.Font(Program.m_sFontName, fontSize, Program.m_tFontStyle);
            Font font2 = new System.Drawing.Font(Program.m_sFontName, fontSize, Program.m_tFontStyle);

            int yPos = 0;

            e.Graphics.DrawString(m_sPrintBuffer, font2,
               Brushes.Black, 0, yPos);
        }

        /// <summary>
        /// Builds a fixed four-byte sequence, turns it into a string with ASCIIEncoding and passes
        /// it to RawPrinterHelper.SendStringToPrinter.
        /// </summary>
        private void KickCashdraw_old()
        {
          //  <ESC> p <m> <t1> <t2> 
            byte[] unitEsciposdrwOpen = new byte[] { 27, 112, 48, 0x7F};
            System.Text.ASCIIEncoding encodingAscii = new System.Text.ASCIIEncoding();

            RawPrinterHelper.SendStringToPrinter(encodingAscii.GetString(unitEsciposdrwOpen));
        }

        /// <summary>
        /// Follows the same path as KickCashdraw_old but sends a six-byte sequence in place of the
        /// four-byte one.
        /// </summary>
        private void KickCashdraw()
        {
           byte[] unitEsciposdrwOpen = new byte[] { 27, 112, 48, 0xFF, 10, 00 };
            System.Text.ASCIIEncoding encodingAscii = new System.Text.ASCIIEncoding();
            RawPrinterHelper.SendStringToPrinter(encodingAscii.GetString(unitEsciposdrwOpen));
        }
            
        /// <summary>
        /// Sends a fixed four-byte sequence the same way as KickCashdraw, written directly rather
        /// than drawn through a PrintPage handler.
        /// </summary>
        private void CutPrintOut()
        {
            byte[] cutPaper = new byte[] { 0x1D, 86, 1,0 };
            System.Text.ASCIIEncoding encodingAscii = new System.Text.ASCIIEncoding();

            RawPrinterHelper.SendStringToPrinter(encodingAscii.GetString(cutPaper));
        }
    }








}
