using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;

namespace RALVOLIX
{
    public partial class Form1
    {
        /// <summary>
        /// Builds the receipt for a whole-table payment from the cart grid and the payment totals.
        /// The text goes to m_sLastReceipt and to the per-table slots indexed by the table id. On
        /// the way it writes the order number to the table's items, sets m_dDiscountTotal and
        /// m_dCash, may fill m_sBuffReceiptSlip, and clears m_bBarcode.
        /// </summary>
        private void BuildReceipt()
        {
            byte[] fontLarge = new byte[]
				{
					27,
					33,
					32,
					0
				};
            byte[] fontSmall = new byte[]
				{
					27,
					33,
					2,
					0
				};
            byte[] cutPaper = new byte[]
				{
					29,
					86,
					1,
					0
				};
            byte[] openDrawer = new byte[]
				{
					27,
					112,
					48,
					255,
					10,
					0
				};
            ASCIIEncoding ascii = new ASCIIEncoding();
            ascii.GetString(fontLarge);
            ascii.GetString(fontSmall);
            ascii.GetString(cutPaper);
            ascii.GetString(openDrawer);
            string text = ReadSitePage("pos_receipt_header");
            text = text.Replace("@@sales", this.SalesName.Text);
            text = text.Replace("@@inv_num", this.m_invoiceNumber);
            text = text.Replace("@@date", DateTime.Now.ToString("dd-MM-yyyy"));
            text = text.Replace("@@time", DateTime.Now.ToString("HH:mm"));
            text = text.Replace("@@table_num", dst.Tables["tables"].Rows[m_nCurrentCart]["name"].ToString());
            // updateOrderNumber and the @@order_number replacement both read m_sOrderNumber after
            // this call, so it must come first.
            this.GetOrderNumber(dst.Tables["tables"].Rows[m_nCurrentCart]["id"].ToString());
            // updateOrderNumber reports its own failure, and the receipt is still built.
            this.updateOrderNumber(this.m_sOrderNumber, dst.Tables["tables"].Rows[m_nCurrentCart]["id"].ToString());
            text = text.Replace("@@order_number", this.m_sOrderNumber);
            this.m_sPrintOrderNumber = "Order " + this.m_sOrderNumber;
            // Delivery and pickup details are added only when dopickup accepts the table id from
            // lblTid. If both flags are set, both blocks are printed.
            if (this.m_bTakeAwayItem && this.dopickup(this.lblTid.Text.Trim()))
            {
                text = (text ?? "");
                text += this.buildReceiptDocketDelivery(dst.Tables["tables"].Rows[m_nCurrentCart]["id"].ToString());
            }
            if (this.m_bPickup && this.dopickup(this.lblTid.Text.Trim()))
            {
                text += this.buildReceiptDocketPickup(dst.Tables["tables"].Rows[m_nCurrentCart]["id"].ToString());
            }
            double discountShow = ShowTotalDiscount();
            string cc_code = "";
            string cc_supplier_code = "";
            string cc_name = "";
            string cc_price = "";
            string item_qty = "";
            string item_discount = "";
            string nameCn = "";
            double subtotal = 0.0;
            double total = 0.0;
            double cost = 0.0;
            double totalcost = 0.0;
            string strCnItem = "";
            string strCnItemTotal = "";
            double holidayAmt = 0.0;
            int ReceiptLength = Program.MyIntParse(Program.m_sReceiptLength);
            string print_content = "";
            print_content += text;
            print_content = print_content + Program.PrintPadding("", "", "=") + "\r\n";
            double gst = 0.0;
            for (int i = 0; i < this.cart.Rows.Count; i++)
            {
                // Rows named m_sBarcodeItem never appear on the receipt or in its totals.
                if (this.cart.Rows[i].Cells["cc_name"].Value.ToString() != this.m_sBarcodeItem)
                {
                    cc_code = this.cart.Rows[i].Cells["cc_code"].Value.ToString();
                    cc_supplier_code = this.cart.Rows[i].Cells["cc_supplier_code"].Value.ToString();
                    cc_name = this.cart.Rows[i].Cells["cc_name"].Value.ToString();
                    nameCn = getCat("name_cn", cc_code);
                    string itemPrice = getCat("price1", cc_code);
                    // The holiday-rate row is not printed as an item. Its name and price go on the
                    // line under SUB-TOTAL, and its amount is added only to TOTAL and TOTAL PAY.
                    // If several rows match, the last one wins.
                    if (cc_code == this.m_sHolidayRateItem)
                    {
                        strCnItem = this.cart.Rows[i].Cells["cc_name_cn"].Value.ToString();
                        double holidayPrice = Program.MyMoneyParse(this.cart.Rows[i].Cells["cc_price"].Value.ToString());
                        strCnItemTotal = holidayPrice.ToString("c");
                        holidayAmt = Program.MyDoubleParse(this.cart.Rows[i].Cells["cc_price"].Value.ToString());
                    }
                    else if (!(cc_supplier_code == this.m_sTextItem) && !(cc_code == this.m_sTakeAwayItem))
                    {
                        // The printed unit price is the catalog price1. The customer-paid item is
                        // the exception and shows the price entered in the cart.
                        if (cc_code == this.m_sCustomerPaidItemBarcode)
                        {
                            itemPrice = this.cart.Rows[i].Cells["cc_price"].Value.ToString();
                        }
                        double price = Program.MyMoneyParse(this.cart.Rows[i].Cells["cc_price"].Value.ToString());
                        price.ToString("c");
                        item_qty = this.cart.Rows[i].Cells["cc_qty"].Value.ToString();
                        item_discount = this.cart.Rows[i].Cells["cc_dis"].Value.ToString();
                        // subtotal holds the line discount: cc_dis times quantity, e.g. 0.50 × 3 =
                        // 1.50.
                        subtotal = Program.MyDoubleParse(item_discount) * Program.MyDoubleParse(item_qty);
                        cost = Program.MyDoubleParse(this.cart.Rows[i].Cells["cc_price"].Value.ToString());
                        total = Program.MyMoneyParse(this.cart.Rows[i].Cells["cc_total"].Value.ToString());
                        double taxRate = this.GetItemTaxRate(cc_code);
                        // Tax is taken out of a tax-inclusive total: 11.00 at rate 0.10 gives
                        // 11.00 / 1.10 × 0.10 = 1.00.
                        double itemTax = Math.Round(total / (1.0 + taxRate) * taxRate, 2);
                        gst += itemTax;
                        double normalPrice = this.GetNormalPrice(cc_code);
                        double unitCost = Program.MyDoubleParse(cost.ToString());
                        double qty = Program.MyDoubleParse(item_qty);
                        // SUB-TOTAL is the sum of cc_total, that is, line totals after line
                        // discounts.
                        totalcost += total;
                        // A catalog item with no price1 prints as 0.
                        if (itemPrice == "")
                        {
                            itemPrice = "0";
                        }
                        string lastId = this.cart.Rows[i].Cells["cc_last"].Value.ToString();
                        // The comparison ignores case; marked lines get " (*)" after the name.
                        if (this.cart.Rows[i].Cells["cc_is_dis"].Value.ToString().ToLower() == "true")
                        {
                            print_content += Program.PrintPadding(item_qty + "X " + cc_name + " (*)", Program.MyDoubleParse(itemPrice).ToString("c"), " ");
                        }
                        else
                        {
                            print_content += Program.PrintPadding(item_qty + "X " + cc_name, Program.MyDoubleParse(itemPrice).ToString("c"), " ");
                        }
                        print_content += this.extraItemInv(Program.MyIntParse(lastId));
                        print_content = print_content + Program.PrintPadding(" ", "-------", " ") + "\r\n";
                        // A discounted line shows the pre-discount amount, the discount and the
                        // final total: total 4.50 with discount 1.50 prints 6.00, 1.50 and 4.50.
                        if (subtotal > 0.0)
                        {
                            print_content = print_content + Program.PrintPadding(" ", (subtotal + total).ToString("c"), " ") + "\r\n";
                            print_content = print_content + Program.PrintPadding("Discount: ", subtotal.ToString("c"), " ") + "\r\n";
                        }
                        print_content = print_content + Program.PrintPadding(" ", total.ToString("c"), " ") + "\r\n";
                        print_content = print_content + Program.PrintPadding(" ", "-------", " ") + "\r\n";
                    }
                }
            }
            // This bill-level discount feeds the DISCOUNT line and the VIP slip below.
            this.m_dDiscountTotal = this.m_dTotalOrg - this.m_dTotal;
            print_content += "\r\n\r\n";
            print_content = print_content + Program.PrintPadding("SUB-TOTAL:", totalcost.ToString("c"), " ") + "\r\n";
            print_content = print_content + Program.PrintPadding(strCnItem, strCnItemTotal, " ") + "\r\n";
            print_content = print_content + Program.PrintPadding("", "", "--") + "\r\n";
            // The sign of m_dTotal picks the label. A zero total prints "Items Waste" with no
            // amount, and REFUNDED TOTAL leaves out the holiday amount.
            if (this.m_dTotal < 0.0)
            {
                print_content = print_content + Program.PrintPadding("REFUNDED TOTAL:", totalcost.ToString("c"), " ") + "\r\n";
            }
            else if (this.m_dTotal == 0.0)
            {
                print_content += "Items Waste\r\n";
            }
            else
            {
                print_content = print_content + Program.PrintPadding("TOTAL:", (totalcost + holidayAmt).ToString("c"), " ") + "\r\n";
            }
            // The payment, tax and VIP sections print only for a sale that is not split and not a
            // barcode sale. m_bBarcode is reset only when this block runs.
            if (!this.m_bSplitByPerson && !this.m_bBarcode && !this.m_bSplitByMenu)
            {
                // Discounts of 0.05 or less are neither printed nor subtracted on the slip.
                if (this.m_dDiscountTotal > 0.05)
                {
                    print_content = print_content + Program.PrintPadding("DISCOUNT:", this.m_dDiscountTotal.ToString("c"), " ") + "\r\n";
                    print_content = print_content + Program.PrintPadding("TOTAL PAY:", (totalcost + holidayAmt - this.m_dDiscountTotal).ToString("c"), " ") + "\r\n";
                }
                this.m_dCash = Program.MyDoubleParse(this.m_cashIn);
                // This is the cash-only layout. It needs no EFTPOS, credit or cheque, an AE label
                // reading exactly "$0.00", and change, a tip, or tendered cash that differs from
                // m_dCashTotal. Any other mix lists each tender.
                if (this.m_dEftposTotal == 0.0 && (this.labelChange.Text != "" || this.m_dTips != 0.0 || this.m_dCash != this.m_dCashTotal)
                    && this.m_dCreditTotal == 0.0 && this.m_dChequeTotal == 0.0 && this.labelAEValue.Text == "$0.00")
                {
                    if (this.m_dTipsTotal != 0.0)
                    {
                        print_content = print_content + Program.PrintPadding("TIPS:", this.m_dTipsTotal.ToString("c"), " ") + "\r\n";
                    }
                    // m_dEftposTotal is 0 in this branch, so the test reduces to !m_bOnlyPay.
                    // Pay-only sales print the tendered m_cashIn; others print m_dCashTotal.
                    if (!this.m_bOnlyPay && (this.m_dEftposTotal == 0.0 || this.m_dCreditTotal == 0.0))
                    {
                        print_content = print_content + Program.PrintPadding("CASH IN:", this.m_dCashTotal.ToString("c"), " ") + "\r\n";
                    }
                    else
                    {
                        print_content = print_content + Program.PrintPadding("CASH IN:", Program.MyDoubleParse(this.m_cashIn).ToString("c"), " ") + "\r\n";
                    }
                    if (this.labelChange.Text != "")
                    {
                        print_content = print_content + Program.PrintPadding("CHANGE:", this.labelChange.Text, " ") + "\r\n";
                    }
                }
                else
                {
                    if (this.m_dTipsTotal != 0.0)
                    {
                        print_content = print_content + Program.PrintPadding("TIPS:", this.m_dTipsTotal.ToString("c"), " ") + "\r\n";
                    }
                    if (this.m_dCashTotal != 0.0)
                    {
                        print_content = print_content + Program.PrintPadding("CASH:", this.m_dCashTotal.ToString("c"), " ") + "\r\n";
                    }
                    if (this.m_dEftposTotal != 0.0)
                    {
                        // With EFTPOS enabled, the EFTPOS line includes cash out, which is then
                        // listed again: 20.00 paid plus 50.00 cash out prints EFTPOS 70.00 and
                        // CASH OUT 50.00.
                        if (Program.MyBooleanParse(Program.m_sEnableEftPos) && this.m_dCashoutTotal != 0.0)
                        {
                            print_content = print_content + Program.PrintPadding("EFTPOS:", (this.m_dEftposTotal + this.m_dCashoutTotal).ToString("c"), " ") + "\r\n";
                        }
                        else
                        {
                            print_content = print_content + Program.PrintPadding("EFTPOS:", this.m_dEftposTotal.ToString("c"), " ") + "\r\n";
                        }
                    }
                    if (this.m_dCashoutTotal != 0.0)
                    {
                        print_content = print_content + Program.PrintPadding("CASH OUT:", this.m_dCashoutTotal.ToString("c"), " ") + "\r\n";
                    }
                    if (this.m_dCreditTotal != 0.0)
                    {
                        print_content = print_content + Program.PrintPadding("CREDIT CARD:", this.m_dCreditTotal.ToString("c"), " ") + "\r\n";
                    }
                    if (this.m_dChequeTotal != 0.0)
                    {
                        print_content = print_content + Program.PrintPadding("CHEQUE:", this.m_dChequeTotal.ToString("c"), " ") + "\r\n";
                    }
                }
                if (this.m_dChargeTotal != 0.0)
                {
                    print_content = print_content + Program.PrintPadding("CHARGE:", this.m_dChargeTotal.ToString("c"), " ") + "\r\n";
                }
                print_content = print_content + Program.PrintPadding("", "", "--") + "\r\n";
                print_content = print_content + Program.PrintPadding("TAX:", this.m_dGstTotal.ToString("c"), " ") + "\r\n";
                print_content = print_content + Program.PrintPadding("", "", "--") + "\r\n";
                if (this.m_dSpecialTotal > 0.0)
                {
                    print_content = print_content + Program.PrintPadding("TOTAL SAVED:", this.m_dSpecialTotal.ToString("c"), " ") + "\r\n";
                }
                if (this.m_dRoundingTotal != 0.0)
                {
                    print_content = print_content + Program.PrintPadding("TOTAL ROUNDING OFF:", this.m_dRoundingTotal.ToString("c"), " ") + "\r\n";
                }
                print_content += "\r\n";
                print_content = print_content + this.m_sReceipt + "\r\n";
                // The VIP block and signature slip need a card and no m_bDiscount. showBalance is
                // called twice here, once for the line and once for the slip.
                if (this.m_nCardId != 0 && !this.m_bDiscount)
                {
                    print_content = print_content + Program.PrintPadding("", "", "--") + "\r\n";
                    print_content = print_content + Program.PrintPadding("VIP NO :", this.m_sVipBarcode.ToString(), " ") + "\r\n";
                    print_content = print_content + Program.PrintPadding("VIP Name :", this.MemberShipName.Text, " ") + "\r\n";
                    print_content = print_content + Program.PrintPadding("VIP Balance :", this.showBalance(this.m_nCardId.ToString()).ToString("c"), " ") + "\r\n";
                    if (this.m_dDiscountTotal > 0.05)
                    {
                        // The slip charge is totalcost less the discount and leaves out the
                        // holiday amount that TOTAL PAY includes.
                        this.buildReceiptSlip(this.m_invoiceNumber, this.m_sVipBarcode, this.MemberShipName.Text, (totalcost - this.m_dDiscountTotal).ToString("c"), this.showBalance(this.m_nCardId.ToString()).ToString("c"));
                    }
                    else
                    {
                        this.buildReceiptSlip(this.m_invoiceNumber, this.m_sVipBarcode, this.MemberShipName.Text, totalcost.ToString("c"), this.showBalance(this.m_nCardId.ToString()).ToString("c"));
                    }
                }
                this.m_bBarcode = false;
            }
            print_content = print_content + Program.PrintPadding("", "", "=") + "\r\n";
            string sFooter = this.ReadSitePage("pos_receipt_footer");
            sFooter = sFooter.Replace("@@member_points_msg", "");
            sFooter = sFooter.Replace("@@order_number", this.m_sOrderNumber);
            // Loyalty text goes between the closing rule and the footer.
            print_content += this.m_sLoyaltyReceipt;
            print_content += sFooter;
            // The trailing blank lines are stored with the receipt, so reprints from
            // m_sLastReceipt carry them too.
            print_content += " \r\n \r\n \r\n \r\n \r\n \r\n";
            this.m_sLastReceipt = print_content;
            // Table ids index these arrays directly, so each id must parse as an int within their
            // bounds or this throws.
            this.m_sTableLastReceipt[int.Parse(dst.Tables["tables"].Rows[m_nCurrentCart]["id"].ToString())] = print_content;
            this.m_sLastOrderNumber[int.Parse(dst.Tables["tables"].Rows[m_nCurrentCart]["id"].ToString())] = this.m_sOrderNumber;
        }

        /// <summary>
        /// Builds the receipt for one share of a split bill from the split totals. Unlike
        /// BuildReceipt, it uses m_sOrderNumber as it stands and neither fetches nor stores one. It
        /// prints no TAX or VIP lines and saves only m_sLastReceipt.
        /// </summary>
        private void BuildSplitReceipt()
        {
            byte[] fontLarge = new byte[]
				{
					27,
					33,
					32,
					0
				};
            byte[] fontSmall = new byte[]
				{
					27,
					33,
					2,
					0
				};
            byte[] cutPaper = new byte[]
				{
					29,
					86,
					1,
					0
				};
            byte[] openDrawer = new byte[]
				{
					27,
					112,
					48,
					127
				};
            ASCIIEncoding ascii = new ASCIIEncoding();
            ascii.GetString(fontLarge);
            ascii.GetString(fontSmall);
            ascii.GetString(cutPaper);
            ascii.GetString(openDrawer);
            string text = this.ReadSitePage("pos_receipt_header");
            text = text.Replace("@@sales", this.SalesName.Text);
            text = text.Replace("@@inv_num", this.m_invoiceNumber);
            text = text.Replace("@@date", DateTime.Now.ToString("dd-MM-yyyy"));
            text = text.Replace("@@time", DateTime.Now.ToString("HH:mm"));
            text = text.Replace("@@order_number", this.m_sOrderNumber);
            text = text.Replace("@@table_num", dst.Tables["tables"].Rows[m_nCurrentCart]["name"].ToString());
            string cc_code = "";
            string cc_supplier_code = "";
            string cc_name = "";
            string cc_price = "";
            string item_qty = "";
            string item_discount = "";
            double spe_cost = 0.0;
            double total = 0.0;
            double cost = 0.0;
            double totalcost = 0.0;
            string strCnItem = "";
            string strCnItemTotal = "";
            int ReceiptLength = Program.MyIntParse(Program.m_sReceiptLength);
            string print_content = "";
            print_content += text;
            print_content = print_content + Program.PrintPadding("", "", "=") + "\r\n";
            // A split by menu prints the m_info2 text instead of cart lines, so no line totals are
            // summed.
            if (!this.m_bSplitByMenu)
            {
                for (int i = 0; i < this.cart.Rows.Count; i++)
                {
                    if (this.cart.Rows[i].Cells["cc_name"].Value.ToString() != this.m_sBarcodeItem)
                    {
                        cc_code = this.cart.Rows[i].Cells["cc_code"].Value.ToString();
                        cc_supplier_code = this.cart.Rows[i].Cells["cc_supplier_code"].Value.ToString();
                        cc_name = this.cart.Rows[i].Cells["cc_name"].Value.ToString();
                        item_discount = this.cart.Rows[i].Cells["cc_dis"].Value.ToString();
                        // Here the discount is cc_dis rounded to cents and printed per line, not
                        // multiplied by quantity.
                        double discount = Math.Round(Program.MyDoubleParse(item_discount), 2);
                        double price = Program.MyMoneyParse(this.cart.Rows[i].Cells["cc_price"].Value.ToString());
                        cc_price = price.ToString("c");
                        // The holiday row prints only on the line after the items and adds nothing
                        // to the total.
                        if (cc_code == this.m_sHolidayRateItem)
                        {
                            strCnItem = this.cart.Rows[i].Cells["cc_name_cn"].Value.ToString();
                            strCnItemTotal = Program.MyMoneyParse(this.cart.Rows[i].Cells["cc_price"].Value.ToString()).ToString("c");
                        }
                        else
                        {
                            item_qty = this.cart.Rows[i].Cells["cc_qty"].Value.ToString();
                            cost = Program.MyDoubleParse(this.cart.Rows[i].Cells["cc_price"].Value.ToString());
                            total = Program.MyDoubleParse(this.cart.Rows[i].Cells["cc_total"].Value.ToString());
                            spe_cost = this.GetNormalPrice(cc_code);
                            double unitCost = Program.MyDoubleParse(cost.ToString());
                            double qty = Program.MyDoubleParse(item_qty);
                            totalcost += total;
                            string lastId = this.cart.Rows[i].Cells["cc_last"].Value.ToString();
                            print_content = print_content + cc_name + this.extraItem(Program.MyIntParse(lastId)) + "\r\n";
                            // The left side is quantity and unit price, the right side cc_total,
                            // e.g. QTY 2 @ 3.50 beside 7.00 when no discount applies.
                            print_content = print_content + Program.PrintPadding("QTY " + item_qty + " @ " + cc_price, total.ToString("c"), " ") + "\r\n";
                            if (discount > 0.0)
                            {
                                print_content = print_content + Program.PrintPadding("Discount :", discount.ToString("c"), " ") + "\r\n";
                            }
                        }
                    }
                }
            }
            else
            {
                print_content = print_content + this.m_info2 + "\r\n";
            }
            print_content += "\r\n\r\n";
            print_content = print_content + Program.PrintPadding(strCnItem, strCnItemTotal, " ") + "\r\n";
            print_content = print_content + Program.PrintPadding("", "", "--") + "\r\n";
            // A split by person adds "(SPLIT)" to the total labels; a split by menu does not.
            if (!this.m_bSplitByMenu)
            {
                if (this.m_dSplitTotal < 0.0)
                {
                    print_content = print_content + Program.PrintPadding("REFUNDED TOTAL(SPLIT):", this.m_dSplitTotal.ToString("c"), " ") + "\r\n";
                }
                else
                {
                    print_content = print_content + Program.PrintPadding("TOTAL(SPLIT):", this.m_dSplitTotal.ToString("c"), " ") + "\r\n";
                }
            }
            else if (this.m_dSplitTotal < 0.0)
            {
                print_content = print_content + Program.PrintPadding("REFUNDED TOTAL:", this.m_dSplitTotal.ToString("c"), " ") + "\r\n";
            }
            else
            {
                print_content = print_content + Program.PrintPadding("TOTAL:", this.m_dSplitTotal.ToString("c"), " ") + "\r\n";
            }
            double cashIn = Program.MyDoubleParse(this.m_cashIn);
            // The currency sign is stripped so the change label parses as a number, e.g. "$2.00"
            // becomes 2.00.
            string changeText = this.labelChange.Text.Replace("$", "");
            // The cash-only layout needs a nonzero cash share and no EFTPOS, credit or cheque
            // share.
            if (this.m_dCashSplitTotal != 0.0 && this.m_dEftposSplitTotal == 0.0 && (this.labelChange.Text != "" || this.m_dTips != 0.0 || cashIn != this.m_dCash)
                && this.m_dCreditSplitTotal == 0.0 && this.m_dChequeSplitTotal == 0.0)
            {
                if (this.m_dTips > 0.0)
                {
                    print_content = print_content + Program.PrintPadding("TIPS:", this.m_dTips.ToString("c"), " ") + "\r\n";
                }
                // m_dEftposSplitTotal is 0 here, so only positive change selects the tendered
                // amount. A share of 18.00 paid with 20.00 prints CASH IN 20.00; otherwise the
                // cash share is printed.
                if (Program.MyDoubleParse(changeText) > 0.0 || (this.m_dEftposSplitTotal != 0.0 && this.m_dCreditSplitTotal != 0.0))
                {
                    print_content = print_content + Program.PrintPadding("CASH IN:", cashIn.ToString("c"), " ") + "\r\n";
                }
                else
                {
                    print_content = print_content + Program.PrintPadding("CASH IN:", this.m_dCashSplitTotal.ToString("c"), " ") + "\r\n";
                }
                if (this.labelChange.Text != "")
                {
                    print_content = print_content + Program.PrintPadding("CHANGE:", this.labelChange.Text, " ") + "\r\n";
                }
            }
            else
            {
                if (this.m_dTips > 0.0)
                {
                    print_content = print_content + Program.PrintPadding("TIPS:", this.m_dTips.ToString("c"), " ") + "\r\n";
                }
                if (this.m_dCashSplitTotal != 0.0)
                {
                    print_content = print_content + Program.PrintPadding("CASH:", this.m_dCashSplitTotal.ToString("c"), " ") + "\r\n";
                }
                if (this.m_dEftposSplitTotal != 0.0)
                {
                    print_content = print_content + Program.PrintPadding("EFTPOS:", this.m_dEftposSplitTotal.ToString("c"), " ") + "\r\n";
                }
                if (this.m_dCashoutSplitTotal != 0.0)
                {
                    print_content = print_content + Program.PrintPadding("CASH OUT:", this.m_dCashoutSplitTotal.ToString("c"), " ") + "\r\n";
                }
                if (this.m_dCreditSplitTotal != 0.0)
                {
                    print_content = print_content + Program.PrintPadding("CREDIT CARD:", this.m_dCreditSplitTotal.ToString("c"), " ") + "\r\n";
                }
                if (this.m_dChequeSplitTotal != 0.0)
                {
                    print_content = print_content + Program.PrintPadding("CHEQUE:", this.m_dChequeSplitTotal.ToString("c"), " ") + "\r\n";
                }
            }
            // CHARGE uses the whole-bill m_dChargeTotal, not a split value.
            if (this.m_dChargeTotal != 0.0)
            {
                print_content = print_content + Program.PrintPadding("CHARGE:", this.m_dChargeTotal.ToString("c"), " ") + "\r\n";
            }
            print_content = print_content + Program.PrintPadding("", "", "--") + "\r\n";
            if (this.m_dSpecialTotal > 0.0)
            {
                print_content = print_content + Program.PrintPadding("TOTAL SAVED:", this.m_dSpecialTotal.ToString("c"), " ") + "\r\n";
            }
            // Rounding comes from m_dRounding here, not m_dRoundingTotal.
            if (this.m_dRounding != 0.0)
            {
                print_content = print_content + Program.PrintPadding("TOTAL ROUNDING OFF:", this.m_dRounding.ToString("c"), " ") + "\r\n";
            }
            print_content += "\r\n";
            print_content = print_content + this.m_sReceipt + "\r\n";
            print_content = print_content + Program.PrintPadding("", "", "=") + "\r\n";
            string sFooter = this.ReadSitePage("pos_receipt_footer");
            sFooter = sFooter.Replace("@@member_points_msg", "");
            print_content += sFooter;
            print_content += " \r\n \r\n \r\n \r\n \r\n \r\n";
            this.m_sLastReceipt = print_content;
            // m_info2 is used above, so it is cleared only after the body is built; the next split
            // starts empty.
            this.m_info = "";
            this.m_info2 = "";
            this.pnlchange.Visible = true;
        }
        /// <summary>
        /// Only stores the slip text in m_sBuffReceiptSlip; nothing is printed here.
        /// </summary>
        private void buildReceiptSlip(string inv_number, string cid, string cname, string amount, string bal)
        {
            string content = "";
            content = content + Program.PrintPadding("Receipt Slipt", "", " ") + "\r\n";
            content += "=============\r\n";
            content = content + Program.PrintPadding("VIP #:", cid, " ") + "\r\n";
            content = content + Program.PrintPadding("VIP Name:", cname, " ") + "\r\n";
            content = content + Program.PrintPadding("Balance: ", bal, " ") + "\r\n";
            content += "==============\r\n";
            content = content + Program.PrintPadding("Invoice #: ", inv_number, " ") + "\r\n";
            content = content + Program.PrintPadding("Charge:", amount, " ") + "\r\n";
            content += "Customer Signture:\r\n";
            content += "\r\n\r\n\r\n\r\n\r\n";
            content += "-----------------------------";
            this.m_sBuffReceiptSlip = content;
        }

        /// <summary>
        /// Scans the cached "tables" in order. The first match wins, and an unknown id gives
        /// "Unknown Table".
        /// </summary>
        private string GetTableNameByID(string tid)
        {
            for (int i = 0; i < dst.Tables["tables"].Rows.Count; i++)
            {
                if (tid == dst.Tables["tables"].Rows[i]["id"].ToString())
                {
                    return dst.Tables["tables"].Rows[i]["name"].ToString();
                }
            }
            return "Unknown Table";
        }

        /// <summary>
        /// Returns "" on a query error without reporting it, and reads only the first row for the
        /// id.
        /// </summary>
        private string buildKitchenDocket(string tID)
        {
            string return_content = "";
            if (dst.Tables["tableinfo"] != null)
            {
                dst.Tables["tableinfo"].Clear();
            }
            string sql = " SELECT * FROM tables ";
            sql = sql + " WHERE id = @tid";
            try
            {
                this.myAdapter = new SqlDataAdapter(sql, this.myConnection);
                this.myAdapter.SelectCommand.Parameters.AddWithValue("@tid", tID);
                this.myAdapter.Fill(dst, "tableinfo");
            }
            catch (Exception)
            {
                return "";
            }

            return_content = return_content + "TIME: " + dst.Tables["tableinfo"].Rows[0]["pickup_time"].ToString() + " \r\n";
            return_content = return_content + "CUSTOMER: " + dst.Tables["tableinfo"].Rows[0]["customer"].ToString() + " \r\n";
            return_content = return_content + "PHONE: " + dst.Tables["tableinfo"].Rows[0]["phone"].ToString() + " \r\n";
            return_content = return_content + "MOBILE: " + dst.Tables["tableinfo"].Rows[0]["mobile"].ToString() + " \r\n";
            return return_content;
        }
        private string buildReceiptDocketDelivery(string tID)
        {
            string return_content = "";
            // Delivery and pickup share "tableinfoR", and Fill appends to it. Clearing it first
            // keeps Rows[0] the current table when BuildReceipt runs both.
            if (dst.Tables["tableinfoR"] != null)
            {
                dst.Tables["tableinfoR"].Clear();
            }
            string sql = " SELECT * FROM tables ";
            sql = sql + " WHERE id = @tid";
            try
            {
                this.myAdapter = new SqlDataAdapter(sql, this.myConnection);
                this.myAdapter.SelectCommand.Parameters.AddWithValue("@tid", tID);
                this.myAdapter.Fill(dst, "tableinfoR");
            }
            catch (Exception)
            {
                return "";
            }
            return_content = return_content + "CUSTOMER: " + dst.Tables["tableinfoR"].Rows[0]["customer"].ToString() + " \r\n";
            return_content = return_content + "PHONE: " + dst.Tables["tableinfoR"].Rows[0]["phone"].ToString() + " \r\n";
            return_content = return_content + "MOBILE: " + dst.Tables["tableinfoR"].Rows[0]["mobile"].ToString() + " \r\n";
            return_content = return_content + "ADD1: " + dst.Tables["tableinfoR"].Rows[0]["address1"].ToString() + " \r\n";
            return_content = return_content + "ADD2: " + dst.Tables["tableinfoR"].Rows[0]["address2"].ToString() + " \r\n";
            return_content = return_content + "ADD3: " + dst.Tables["tableinfoR"].Rows[0]["address3"].ToString() + " \r\n";
            return_content = return_content + "DELIVERY TIME: " + dst.Tables["tableinfoR"].Rows[0]["pickup_time"].ToString() + " \r\n";
            return return_content;
        }
        private string buildReceiptDocketPickup(string tID)
        {
            string return_content = "";
            if (dst.Tables["tableinfoR"] != null)
            {
                dst.Tables["tableinfoR"].Clear();
            }
            string sql = " SELECT * FROM tables ";
            sql = sql + " WHERE id = @tid";
            try
            {
                this.myAdapter = new SqlDataAdapter(sql, this.myConnection);
                this.myAdapter.SelectCommand.Parameters.AddWithValue("@tid", tID);
                this.myAdapter.Fill(dst, "tableinfoR");
            }
            catch (Exception)
            {
                return "";
            }
            return_content = return_content + "CUSTOMER: " + dst.Tables["tableinfoR"].Rows[0]["customer"].ToString() + " \r\n";
            return_content = return_content + "PHONE: " + dst.Tables["tableinfoR"].Rows[0]["phone"].ToString() + " \r\n";
            return_content = return_content + "MOBILE: " + dst.Tables["tableinfoR"].Rows[0]["mobile"].ToString() + " \r\n";
            return_content = return_content + "PICKUP TIME: " + dst.Tables["tableinfoR"].Rows[0]["pickup_time"].ToString() + " \r\n";
            return return_content;
        }
        private void updateDocketInfo(string tID)
        {
            string sql = "";
            // Blanks the customer, contact, address and pickup fields of one table.
            sql += " UPDATE tables SET customer = N'', phone = '', mobile = '', address1=N'', address2=N'', address3=N'', pickup_time= ''";
            sql = sql + " WHERE id=@tid";
            try
            {
                this.myCommand = new SqlCommand(sql);
                this.myCommand.Parameters.AddWithValue("@tid", tID);
                this.myCommand.Connection = this.myConnection;
                // Unlike an adapter's Fill, ExecuteNonQuery needs the connection opened by hand.
                // It is closed again on both paths.
                this.myCommand.Connection.Open();
                this.myCommand.ExecuteNonQuery();
                this.myCommand.Connection.Close();
            }
            catch (Exception e)
            {
                Program.ShowExp(sql, e);
                this.myConnection.Close();
            }
        }
        private void updateDocketInfoALL()
        {
            string sql = "";
            sql += " UPDATE tables SET customer = N'', phone = '', mobile = '', address1=N'', address2=N'', address3=N'', pickup_time= ''";
            // WHERE 1=1 applies the blanking to every table.
            sql += " WHERE 1=1";
            try
            {
                this.myCommand = new SqlCommand(sql);
                this.myCommand.Connection = this.myConnection;
                this.myCommand.Connection.Open();
                this.myCommand.ExecuteNonQuery();
                this.myCommand.Connection.Close();
            }
            catch (Exception e)
            {
                Program.ShowExp(sql, e);
                this.myConnection.Close();
            }
        }

        /// <summary>
        /// Prints unprinted items by department to their mapped printers. It then resets print
        /// quantities for this table's paid items and stamps the order number on all its items.
        /// Returns true when done, or when nothing is pending outside payment; returns false on any
        /// failure.
        /// </summary>
        private bool buildSplitKitchenOrder(string tID)
        {
            int cart_result = 0;
            if (dst.Tables["k_print"] != null)
            {
                dst.Tables["k_print"].Clear();
            }
            string sql = " SELECT t.dept";
            sql += " FROM table_item t ";
            sql += " JOIN printting p ON p.print_table_item_id = t.id ";
            sql = sql + " WHERE t.table_id = @tid";
            // Only departments with items not yet sent (k_print = 0) and a positive print_qty are
            // listed.
            sql += " AND t.k_print = 0 AND p.print_qty > 0";
            sql += " GROUP BY t.dept";
            try
            {
                this.myAdapter = new SqlDataAdapter(sql, this.myConnection);
                this.myAdapter.SelectCommand.Parameters.AddWithValue("@tid", tID);
                cart_result = this.myAdapter.Fill(dst, "k_print");
                // While paying, an empty result does not return: the loop is skipped, but the
                // reset and the order-number update below still run.
                if (cart_result <= 0 && !this.m_bPay)
                {
                    this.barcode.Focus();
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
            this.m_sTableNameReceipt = this.GetTableNameByID(tID);
            this.GetOrderNumber(tID);
            string kitchenPrint = "";
            string PickUpstr = "";
            string printDate = "";
            string printTime = "";
            for (int i = 0; i < dst.Tables["k_print"].Rows.Count; i++)
            {
                DataRow dr = dst.Tables["k_print"].Rows[i];
                string dept = dr["dept"].ToString();
                // Service items are never sent to a printer; the test ignores case.
                if (!(dept.ToLower() == "serviceitem"))
                {
                    kitchenPrint = DateTime.Now.ToString("dd-MM-yyyy") + " " + DateTime.Now.ToString("HH:mm") + "\r\n";
                    kitchenPrint += "==============================\r\n";
                    printDate = DateTime.Now.ToString("dd-MM-yyyy");
                    printTime = "Time: " + DateTime.Now.ToString("HH:mm") + "\r\n";
                    printTime += "==============================\r\n";
                    // Each department overwrites these fields, so they are set before that
                    // department's Print() calls.
                    this.m_sPrintDate = printDate;
                    this.m_sPrintTime = printTime;
                    PickUpstr = this.SalesOnKitchenPrint(tID);
                    string items = this.splitorderItem(dept, tID);
                    // A null from splitorderItem stops the run. Departments already printed stay
                    // printed, and the reset below is skipped.
                    if (items == null) return false;
                    kitchenPrint += items;
                    this.m_sPrintBuffer = kitchenPrint;
                    this.m_sPrintPickUp = PickUpstr;
                    int nPrinterResult = 0;
                    if (dst.Tables["printermapping"] != null)
                    {
                        dst.Tables["printermapping"].Clear();
                    }
                    // Both sides are lowercased, so the department match ignores case.
                    sql = " SELECT printer, id, qty FROM printer_mapping WHERE  LOWER(depart) = @dept";
                    try
                    {
                        this.myAdapter = new SqlDataAdapter(sql, this.myConnection);
                        this.myAdapter.SelectCommand.Parameters.AddWithValue("@dept", dept.ToLower());
                        nPrinterResult = this.myAdapter.Fill(dst, "printermapping");
                    }
                    catch (Exception eP)
                    {
                        Program.ShowExp(sql, eP);
                        this.myConnection.Close();
                        return false;
                    }
                    // A department with no mapped printer stops the whole run after showing a
                    // message.
                    if (nPrinterResult <= 0)
                    {
                        FormMSG formMSG = new FormMSG();
                        formMSG.m_sMsg = "Error, Printer has not been mapping ";
                        formMSG.ShowDialog();
                        return false;
                    }
                    for (int j = 0; j < nPrinterResult; j++)
                    {
                        DataRow PrinterdR = dst.Tables["printermapping"].Rows[j];
                        string sPrinter = PrinterdR["printer"].ToString();
                        PrinterdR["id"].ToString();
                        int nPrinterQty = Program.MyIntParse(PrinterdR["qty"].ToString());
                        this.printer.PrinterSettings.PrinterName = sPrinter;
                        // Removing before adding keeps exactly one handler attached, however many
                        // printers and calls there are.
                        this.printer.PrintPage -= new PrintPageEventHandler(this.printKitchen_PrintPage);
                        this.printer.PrintPage += new PrintPageEventHandler(this.printKitchen_PrintPage);
                        // Each copy is its own Print() call, so qty 2 sends two jobs; qty 0 keeps
                        // the printer mapped but prints nothing.
                        if (nPrinterQty != 0)
                        {
                            for (int k = 0; k < nPrinterQty; k++)
                            {
                                this.printer.Print();
                            }
                        }
                    }
                }
            }
            // print_qty is reset only for items listed in manual_payment_paid_item for this table,
            // while order_id is set on every item of the table.
            sql = " UPDATE printting SET print_qty = 0 ";
            sql += " WHERE print_table_item_id IN(SELECT id FROM manual_payment_paid_item WHERE item_table = @tid) ";
            sql += " UPDATE table_item SET order_id =@order WHERE table_id=@tid";
            try
            {
                this.myCommand = new SqlCommand(sql);
                this.myCommand.Parameters.AddWithValue("@tid", tID);
                this.myCommand.Parameters.AddWithValue("@order", this.m_sOrderNumber);
                this.myCommand.Connection = this.myConnection;
                this.myCommand.Connection.Open();
                this.myCommand.ExecuteNonQuery();
                this.myCommand.Connection.Close();
            }
            catch (Exception ex)
            {
                Program.ShowExp(sql, ex);
                this.myConnection.Close();
                return false;
            }

            return true;
        }
        /// <summary>
        /// Stamps the order number on every item of the table; returns false after reporting a
        /// database error.
        /// </summary>
        private bool updateOrderNumber(string order_number, string table_id)
        {
            string sql = "";
            sql += " UPDATE table_item SET order_id =@order WHERE table_id=@tid";
            try
            {
                this.myCommand = new SqlCommand(sql);
                this.myCommand.Parameters.AddWithValue("@order", order_number);
                this.myCommand.Parameters.AddWithValue("@tid", table_id);
                this.myCommand.Connection = this.myConnection;
                this.myCommand.Connection.Open();
                this.myCommand.ExecuteNonQuery();
                this.myCommand.Connection.Close();
            }
            catch (Exception ex)
            {
                Program.ShowExp(sql, ex);
                this.myConnection.Close();
                return false;
            }

            return true;
        }
    }
}
