/*
 * Drives the till's main form, Pos, through whole jobs at tables 9 and 10 and checks the result in
 * three places: controls read through Run, rows read with Scalar, and printed text. Dialog answers
 * are set up with Answer and AnswerBox before the click that opens the dialog. Mark is taken
 * before an action, and PrintedWith then reads the output printed after it that holds a given
 * text. Every test shares one database, the Pos form and Program's static fields. So tests that
 * change settings put them back in finally, and each test ends with Done, which checks the till is
 * left in the state the next test expects.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using RALVOLIX;
using Xunit;
using static RALVOLIX.Tests.Till;

namespace RALVOLIX.Tests
{
    /// <summary>
    /// Tables 9 and 10 are reused by several tests, so each test that fills a table pays or clears
    /// it before Done.
    /// </summary>
    public class JobsBackTests
    {
        // Opens table n (showing the table picker first) and adds the items by their main-item buttons.
        static void Order(int table, params string[] codes)
        {
            // Every read or click on Pos is wrapped in Run, including the helpers' own steps.
            Run(() =>
            {
                // The table number is pressed on contTableLayout, so btnleft4 first shows the
                // picker if an earlier step hid it.
                if (!Get<Control>(Pos, "contTableLayout").Visible)
                    Click(Pos, "btnleft4");
                Press(Get<Control>(Pos, "contTableLayout"), table.ToString());
                // Each code must match a button name in flwpanelmain; First throws if none does,
                // which fails the test. With no codes, as in Order(10), the table is only opened.
                foreach (string c in codes)
                    All<Button>(Get<Control>(Pos, "flwpanelmain")).First(b => b.Name == c).PerformClick();
            });
        }

        // The till as the tests found it: checkout closed, the table picker shown, no unexpected message.
        static void Done()
        {
            Run(() =>
            {
                // A checkout still showing means an earlier step did not reach btnClose.
                Assert.False(Get<Control>(Pos, "contCheckoutInsert").Visible);
                if (!Get<Control>(Pos, "contTableLayout").Visible)
                    Click(Pos, "btnleft4");
            });
            // Errors must stay empty: any message nobody answered fails the test here rather than
            // in the next one.
            Assert.Empty(Errors);
        }

        // Pays the open table in cash at checkout (PAY), which prints the receipt and clears the
        // table, and closes the checkout screen.
        static void PayCash()
        {
            // The clicks must come in this order: btnPay opens checkout, btnCashP picks cash,
            // btn_penter confirms the amount, and btnClose leaves checkout.
            Run(() => { Click(Pos, "btnPay"); Click(Pos, "btnCashP"); Click(Pos, "btn_penter"); Click(Pos, "btnClose"); });
        }

        // The newest raw job (drawer kick) sent to the receipt queue, by its CUPS job id.
        static int LastRawJob()
        {
            // ipptool takes its request from a file, so the Get-Jobs request is written to a temp
            // file and deleted after the call.
            string test = Path.GetTempFileName();
            File.WriteAllText(test, "{ OPERATION Get-Jobs GROUP operation-attributes-tag ATTR charset attributes-charset utf-8 "
                + "ATTR naturalLanguage attributes-natural-language en ATTR uri printer-uri $uri ATTR name requesting-user-name root "
                + "ATTR keyword which-jobs all ATTR keyword requested-attributes job-id,job-name DISPLAY job-id DISPLAY job-name }");
            // The -c option gives comma-separated output, and the two DISPLAY fields make each job
            // line "id,name".
            var p = Process.Start(new ProcessStartInfo("ipptool", "-c ipp://localhost/printers/receipt " + test) { RedirectStandardOutput = true, UseShellExecute = false });
            string csv = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            File.Delete(test);
            // Takes the highest id among lines ending ",RALVOLIX raw". For "12,RALVOLIX raw" and
            // "15,RALVOLIX raw" it returns 15; with no such line it returns 0, so later
            // comparisons still work on an empty queue.
            return csv.Split('\n').Where(l => l.EndsWith(",RALVOLIX raw")).Select(l => int.Parse(l.Split(',')[0])).DefaultIfEmpty(0).Max();
        }

        /// <summary>
        /// Reads one till counter of this station, parsed with the till's own MyDoubleParse.
        /// </summary>
        static double TillData(string name)
        {
            return Program.MyDoubleParse(Scalar("SELECT value FROM till_data WHERE station_id = @s AND name = @n", "@s", Program.m_sStationID, "@n", name));
        }

        // Runs the action on the UI thread a moment later, once the keys posted before it have typed.
        static void Later(Action a)
        {
            // A Forms timer ticks through the UI message loop, so the action runs after key
            // messages already queued; it stops itself on the first tick and runs once.
            var timer = new System.Windows.Forms.Timer { Interval = 500 };
            timer.Tick += (s, e) => { timer.Stop(); a(); };
            timer.Start();
        }

        static ListView Customers(string name)
        {
            var lv = Get<ListView>(Pos, "lvsearch");
            // SubItems[2] holds the customer name. The first matching row is selected, then the
            // form's private click handler is called as a left click would call it.
            lv.Items.Cast<ListViewItem>().First(i => i.SubItems[2].Text == name).Selected = true;
            Call(Pos, "lvsearch_MouseClick", lv, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            return lv;
        }

        [Fact]
        public void Job18_AccountAddCustomerChargeSearchStatementPayBillAndCredit()
        {
            Supervisors(); // staff cards, which no customer search lists
            // At checkout, Account -> New / Edit adds the customer and charges the sale to the account.
            Order(9, "101");
            // The extra FormMSG is answered only when the database has no card of type 1 or 6.
            if (Scalar("SELECT COUNT(*) FROM card WHERE type IN (1, 6)") == "0")
                Answer<FormMSG>(f => f.Close());
            Answer<AddEditCustomer>(f => { Get<TextBox>(f, "txtName").Text = "Acme Pty"; Get<TextBox>(f, "txtPhone").Text = "0299990000"; Press(f, "Save"); });
            AnswerBox("OK"); // ScanMembership: an account customer is no member
            // Charge to account, then add the new customer, which charges the open sale to the
            // card saved above.
            Run(() => { Click(Pos, "btnPay"); Click(Pos, "btnpaymentcharge"); Click(Pos, "btnaddnewcustomer"); Click(Pos, "btnClose"); });
            string id = Scalar("SELECT id FROM card WHERE name = 'Acme Pty' AND type = 1");
            // The charged sale shows as an unpaid invoice of 12.50 on the new card.
            string inv = Scalar("SELECT invoice_number FROM invoice WHERE card_id = @c AND paid = 0 AND total = 12.5", "@c", id);
            Assert.NotNull(inv);

            // Search by name typed on the on-screen keyboard; the customer owes the charged sale.
            // Print Statement before a customer is selected says so.
            string none = null;
            // Keeps the text of the message that the first Print Statement raises, for the check
            // further down.
            Answer<FormMSG>(f => { none = f.m_sMsg; f.Close(); });
            // Later posts Ent after the four letters have typed; the search box ends up holding
            // "acme" in lower case.
            Answer<FormKeypad>(f => { foreach (string k in new[] { "A", "C", "M", "E" }) Press(f, k); Later(() => Press(f, "Ent")); });
            Run(() =>
            {
                Click(Pos, "btnPay");
                Click(Pos, "btnpaymentcharge");
                Click(Pos, "btnprinttransation");
                Click(Pos, "btnshowsearchbox");
                Call(Pos, "textBox2_Click", Get<TextBox>(Pos, "txtsearchbox"), EventArgs.Empty);
            });
            DateTime t = Mark();
            Run(() =>
            {
                Assert.Equal("acme", Get<TextBox>(Pos, "txtsearchbox").Text);
                // All matches the text against ids, names and phones of customers only.
                Click(Pos, "searchall");
                // Only Acme Pty is listed, although Supervisors added staff cards.
                Assert.Equal(new[] { "Acme Pty" }, Get<ListView>(Pos, "lvsearch").Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text));
                Click(Pos, "btnsearchname");
                var found = Customers("Acme Pty").Items.Cast<ListViewItem>().Single();
                // Column 5 shows what the customer owes: the one charged sale.
                Assert.Equal("$12.50", found.SubItems[5].Text);
                // Print Statement prints the customer's invoices and the balance.
                Click(Pos, "btnprinttransation");
            });
            Assert.Equal("Error, No customer is selected.Please select one of customer.", none);
            string statement = PrintedWith(t, "Total:");
            // The statement line is the invoice number, four spaces, then today's date as
            // dd-MM-yyyy.
            Assert.Contains(inv + "    " + DateTime.Now.ToString("dd-MM-yyyy"), statement);
            Assert.Contains("Total:                            $12.50", statement);
            t = Mark();
            Run(() =>
            {
                // Pay Bills: Pay All ticks the unpaid invoices, and the statement prints them.
                Click(Pos, "btnchargebill");
                // Pay Bills fills txtchargepay with the whole amount owed, 12.50.
                Assert.Equal("$12.50", Get<TextBox>(Pos, "txtchargepay").Text);
                Click(Pos, "button5");
            });
            Assert.Contains("Total:                            $12.50", PrintedWith(t, "Total:"));

            // $20.00 paid in cash settles the invoice; the $7.50 over goes to the account's credit.
            Run(() =>
            {
                // Typing 20.00 against the 12.50 owed leaves 7.50 over.
                Get<TextBox>(Pos, "txtchargepay").Text = "$20.00";
                Click(Pos, "btnpaychargebill");
                Click(Pos, "btnCashP");
                Click(Pos, "btn_penter");
                Click(Pos, "btnClose");
            });
            Assert.Equal("True", Scalar("SELECT paid FROM invoice WHERE invoice_number = @i", "@i", inv));
            // 20.00 - 12.50 = 7.50 ends up as the card's balance.
            Assert.Equal(7.5, double.Parse(Scalar("SELECT balance FROM card WHERE id = @c", "@c", id)));

            // Pay by Credit on the next $10.00 sale uses the $7.50; $2.50 is left to pay in cash.
            Order(9, "102");
            Answer<FormMSG>(f => f.Close()); // "One payment recorded"
            Run(() =>
            {
                Click(Pos, "btnPay");
                Click(Pos, "btnpaymentcharge");
                Call(Pos, "lvsearch_MouseDoubleClick", Customers("Acme Pty"), new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));
                Assert.Equal("$7.50", Get<TextBox>(Pos, "txtaccountbalance").Text);
                // Credit takes the 7.50, so the 10.00 sale leaves 10.00 - 7.50 = 2.50 on
                // labelBalance.
                Click(Pos, "btnchargbycredit");
                Assert.Equal("$2.50", Get<Label>(Pos, "labelBalance").Text);
                Click(Pos, "btnCashP");
                Click(Pos, "btn_penter");
                Click(Pos, "btnClose");
            });
            // The credit is used up, and the newest trans row with payment method 9 records the
            // 7.50 spent.
            Assert.Equal(0.0, double.Parse(Scalar("SELECT balance FROM card WHERE id = @c", "@c", id)));
            Assert.Equal(7.5, double.Parse(Scalar("SELECT amount FROM trans WHERE id = (SELECT MAX(id) FROM trans WHERE payment_method = 9)")));
            Assert.Equal("0", Scalar("SELECT COUNT(*) FROM table_item WHERE table_id = 9"));
            Done();
        }

        [Fact]
        public void Job18_PayBillsByCreditSpendsItOverInvoicesNewestFirst()
        {
            // $30.00 credit on an account that owes $20.00 and then $15.00 (its card id is its barcode).
            Assert.NotNull(Pos);
            // One batch: a card with balance 30 whose barcode is its id, then invoices of 20 and
            // 15. The 15 is inserted second, so it gets the higher id, and each invoice_number is
            // set to its id.
            Exec("INSERT INTO card (type, name, trading_name, phone, balance) VALUES (1, 'Bill Co', 'Bill Co', '0255550000', 30) "
                + "UPDATE card SET barcode = CAST(id AS nvarchar(20)) WHERE name = 'Bill Co' "
                + "INSERT INTO invoice (branch, type, card_id, price, tax, total, amount_paid, paid, commit_date) SELECT 1, 3, id, 20, 0, 20, 0, 0, GETDATE() FROM card WHERE name = 'Bill Co' "
                + "INSERT INTO invoice (branch, type, card_id, price, tax, total, amount_paid, paid, commit_date) SELECT 1, 3, id, 15, 0, 15, 0, 0, GETDATE() FROM card WHERE name = 'Bill Co' "
                + "UPDATE invoice SET invoice_number = id WHERE invoice_number IS NULL");
            string id = Scalar("SELECT id FROM card WHERE name = 'Bill Co'");
            // Opens table 10 with nothing on it, only to reach checkout.
            Order(10);
            Run(() =>
            {
                Click(Pos, "btnPay");
                Click(Pos, "btnpaymentcharge");
                Call(Pos, "lvsearch_MouseDoubleClick", Customers("Bill Co"), new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));
                Click(Pos, "btnPaybyCredit");
                // The newer $15.00 takes $15.00, the older $20.00 the other $15.00, and $5.00 is left.
                Assert.Equal("0,5,", Get<Label>(Pos, "lblinvoicelistamount").Text);
                Assert.Equal("$5.00", Get<TextBox>(Pos, "txtchargepay").Text);
                Click(Pos, "btnpaychargebill");
                Click(Pos, "btnCashP");
                Click(Pos, "btn_penter");
                Click(Pos, "btnClose");
            });
            // After the remaining 5.00 is paid in cash, no invoice of the card is open or part
            // paid.
            Assert.Equal("0", Scalar("SELECT COUNT(*) FROM invoice WHERE card_id = @c AND (paid = 0 OR amount_paid <> total)", "@c", id));
            Assert.Equal(0.0, double.Parse(Scalar("SELECT balance FROM card WHERE id = @c", "@c", id)));
            // The two credit apply rows add up to 15 + 15 = 30.
            Assert.Equal(30.0, double.Parse(Scalar("SELECT SUM(amount) FROM account_payment WHERE card_id = @c AND payment_method = 'credit apply'", "@c", id)));
            Done();
        }

        // A supervisor card (staff, type 2) with the rights adminLogin checks, and one without.
        static void Supervisors()
        {
            Assert.NotNull(Pos);
            // IF NOT EXISTS lets several tests call this on the same database. Only barcode 7007
            // is checked, because both cards are inserted together.
            Exec("IF NOT EXISTS (SELECT * FROM card WHERE barcode = '7007') INSERT INTO card (type, name, barcode, can_refund, can_report) VALUES (2, 'Sue', '7007', 1, 1), (2, 'Tim', '7008', 0, 0)");
        }

        [Fact]
        public void Job19_RefundWithSupervisorNegatesLinesAndPaysBack()
        {
            Supervisors();
            Order(9, "101");
            string refused = null;
            // The same adminLogin dialog first refuses 7008, which lacks can_refund, and then
            // accepts 7007.
            Answer<adminLogin>(f => { Enter(f, "7008"); refused = Get<Label>(f, "lblText").Text; Enter(f, "7007"); });
            Run(() => Click(Pos, "btnRefund"));
            Assert.Equal("Tim may not do this", refused);
            Run(() =>
            {
                var row = Get<DataGridView>(Pos, "cart").Rows[0];
                // The refunded line of item 101 shows quantity -1 and total -12.50.
                Assert.Equal(-1.0, Program.MyDoubleParse(row.Cells["cc_qty"].Value.ToString()));
                Assert.Equal(-12.5, Program.MyDoubleParse(row.Cells["cc_total"].Value.ToString()));
                Assert.Equal("-$12.50", Get<Label>(Pos, "total_display").Text);
            });
            // Paid back in cash: the sale is stored with the quantity negative and the money out.
            DateTime t = Mark();
            PayCash();
            Assert.Contains("REFUNDED TOTAL:                  -$12.50", PrintedWith(t, "REFUNDED"));
            string inv = Scalar("SELECT MAX(invoice_number) FROM invoice");
            // The sales row, the invoice and the trans row all keep the negative amounts.
            Assert.Equal(-1.0, double.Parse(Scalar("SELECT quantity FROM sales WHERE invoice_number = @i", "@i", inv)));
            Assert.Equal(-12.5, double.Parse(Scalar("SELECT total FROM invoice WHERE invoice_number = @i", "@i", inv)));
            Assert.Equal(-12.5, double.Parse(Scalar("SELECT amount FROM trans WHERE id = (SELECT MAX(id) FROM trans WHERE table_id = 9)")));
            Done();
        }

        [Fact]
        public void Job20_ReprintLastReceiptAndNoSaleKicksTheDrawer()
        {
            Order(9, "102");
            DateTime t = Mark();
            PayCash();
            Assert.Contains("Fried Rice", PrintedWith(t, "Fried Rice"));
            t = Mark();
            // btnleft2 prints the last receipt again, and it is checked for the same item and
            // heading.
            Run(() => Click(Pos, "btnleft2"));
            string again = PrintedWith(t, "Fried Rice");
            Assert.Contains("Fried Rice", again);
            Assert.Contains("TAX INVOICE", again);

            // The counter and the newest raw job are read before No Sale, so both changes can be
            // checked.
            double opens = TillData("draw_opens_no_sales");
            int job = LastRawJob();
            Run(() => { Click(Pos, "btnleft1"); Click(Pos, "btnCashSale"); Click(Pos, "btnexit"); });
            Assert.Equal(opens + 1, TillData("draw_opens_no_sales"));
            // The drawer kick reaches the queue some time later, so the queue is polled up to 50
            // times 200 ms, about 10 seconds.
            for (int i = 0; i < 50 && LastRawJob() <= job; i++)
                Thread.Sleep(200);
            Assert.True(LastRawJob() > job);
            Done();
        }

        [Fact]
        public void Job21_XTotalByHotkeyThenZTotalResetsTillSyncsAndSignsOff()
        {
            Supervisors();
            // Daily_Sum_PW_Ctrl, Access_POS_PW_Control and SyncAfterZTotal on, as set up for this day.
            bool accessPW = Run(() => Get<bool>(Pos, "m_bAccessPW"));
            string sales = Run(() => Get<Label>(Pos, "SalesName").Text);
            int salesId = Run(() => Get<int>(Pos, "m_nSalesId"));
            Run(() => { Set(Pos, "m_bDailSumPW", true); Set(Pos, "m_bAccessPW", true); });
            Program.m_bEnableSync = true;
            try
            {
                Run(() => { Click(Pos, "btnleft1"); Click(Pos, "btnCashSale"); Click(Pos, "btnexit"); });
                double opens = TillData("draw_opens_no_sales");
                // A nonzero counter makes the Z total's zeroing visible below.
                Assert.True(opens > 0);

                // X total: Ctrl+F5 in the barcode box, a supervisor card, the report prints.
                Answer<adminLogin>(f => Enter(f, "7007"));
                AnswerBox("OK");
                DateTime t = Mark();
                // Ctrl+F5 is sent as one key combination to the form's key handler, as if typed in
                // the barcode box.
                Run(() => Call(Pos, "OnFormKeyDown", Get<TextBox>(Pos, "barcode"), new KeyEventArgs(Keys.F5 | Keys.Control)));
                string x = PrintedWith(t, "X TOTAL");
                Assert.Contains("OPENING FLOAT:", x);
                Assert.Contains("DRAW OPENS NO SALES:", x);
                // The X total prints the counter but leaves it unchanged.
                Assert.Equal(opens, TillData("draw_opens_no_sales"));

                // Z total: the report prints, the till data is zeroed, sync runs, the supervisor signs back on.
                string log = Path.Combine(Directory.GetCurrentDirectory(), "sync.log");
                // The sync client appends one line per run to sync.log in the working folder, so
                // the line count before Z total is kept.
                int syncs = File.Exists(log) ? File.ReadAllLines(log).Length : 0;
                Answer<adminLogin>(f => Enter(f, "7007"));
                // The two Yes boxes and the FormLogin sign-on are answered in the order the Z
                // total shows them.
                AnswerBox("Yes");
                AnswerBox("Yes");
                Answer<FormLogin>(f => Enter(f, "7007"));
                t = Mark();
                Run(() => Click(Pos, "btnDailySummary"));
                Assert.Contains("DRAW OPENS NO SALES:", PrintedWith(t, "X TOTAL"));
                // Zeroing leaves no nonzero till_data row for this station.
                Assert.Equal("0", Scalar("SELECT COUNT(*) FROM till_data WHERE station_id = @s AND value <> 0", "@s", Program.m_sStationID));
                // Sync runs apart from the form, so the log is polled for up to about 10 seconds
                // for its new line.
                for (int i = 0; i < 50 && (!File.Exists(log) || File.ReadAllLines(log).Length == syncs); i++)
                    Thread.Sleep(200);
                Assert.Equal(syncs + 1, File.ReadAllLines(log).Length);
                // Sue, the card used at sign-on, is now the salesperson.
                Run(() => { Assert.True(Pos.Visible); Assert.Equal("Sue", Get<Label>(Pos, "SalesName").Text); });
            }
            finally
            {
                // Back to the settings and the staff of the other tests.
                Run(() => { Set(Pos, "m_bDailSumPW", false); Set(Pos, "m_bAccessPW", accessPW); Get<Label>(Pos, "SalesName").Text = sales; Set(Pos, "m_nSalesId", salesId); });
                Program.m_bEnableSync = false;
            }
            Done();
        }

        [Fact]
        public void Job22_MoveTableNineToTenCarriesItsItems()
        {
            // Two items go on table 9, and their rows are checked before the move.
            Order(9, "101", "102");
            Assert.Equal("2", Scalar("SELECT COUNT(*) FROM table_item WHERE table_id = 9"));
            // frmQty takes the target table, 10, and FormChangeTable's Move carries the items
            // there.
            Answer<frmQty>(f => Press(f, "10"));
            Answer<FormChangeTable>(f => Press(f, "Move"));
            Run(() => { Click(Pos, "btnleft1"); Click(Pos, "btnleft3"); Click(Pos, "btnexit"); });
            Assert.Equal("0", Scalar("SELECT COUNT(*) FROM table_item WHERE table_id = 9"));
            Assert.Equal("2", Scalar("SELECT COUNT(*) FROM table_item WHERE table_id = 10"));
            Run(() =>
            {
                // After the move the form shows table 10 with both lines.
                Assert.Equal("10", Get<Label>(Pos, "lbltblid").Text);
                Assert.Equal(2, Get<DataGridView>(Pos, "cart").Rows.Count);
            });
            // Paying clears table 10 for the other tests.
            PayCash();
            Done();
        }
    }
}
