/*
 * Drives the till's checkout: it fills a table, sends it, bills and pays it, then checks the
 * customer displays, the database rows and the printed output. Printing goes to CUPS queues named
 * kitchen, kitchen2 and receipt. Before an action a test notes the highest job id with LastJob;
 * Docket then waits for the queue's newer completed jobs and turns their cups-pdf files into text.
 * Fresh clears a table and adds items through the buttons a user presses, and ShowPicker brings
 * back the picker that Send hides. The expected sums rest on Beef Noodle (101) at $12.50 and Coke
 * (201) at $3.00.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using RALVOLIX;
using Xunit;
using static RALVOLIX.Tests.Till;

namespace RALVOLIX.Tests
{
    // Jobs 8-12 on tables 5 and 6.
    public class JobsCheckoutTests
    {
        // Empties the table, opens it and adds the items as a user does: main-item buttons, or
        // the category and then its item.
        static void Fresh(string table, params string[] codes)
        {
            // Every table step below works through the shared till form, so it must exist.
            Assert.NotNull(Pos);
            // printting rows are deleted first because they are found through table_item ids,
            // which the next statement deletes. The customer fields are blanked so that no
            // customer from an earlier test stays on the table.
            Exec("DELETE FROM printting WHERE print_table_item_id IN (SELECT id FROM table_item WHERE table_id = @t) DELETE FROM table_item WHERE table_id = @t " +
                "UPDATE tables SET customer = '', phone = '', mobile = '', address1 = '', address2 = '', address3 = '', pickup_time = '' WHERE id = @t", "@t", int.Parse(table));
            // The table key can only be pressed while the picker is visible.
            ShowPicker();
            Run(() =>
            {
                Press(Get<Control>(Pos, "contTableLayout"), table);
                foreach (string code in codes)
                {
                    // Only 201, the Coke, is reached through its category; every other code must
                    // be a button of that name in the main-item panel.
                    if (code != "201")
                        All<Button>(Get<Control>(Pos, "flwpanelmain")).First(b => b.Name == code).PerformClick();
                    else
                    {
                        // A category's items are added on the mouse press.
                        Press(Get<Control>(Pos, "flpLeftCat"), "Drinks");
                        // DisAbleButton is called by name as the mouse handler of the Coke button
                        // in the current-category panel, with a left-button press.
                        Call(Pos, "DisAbleButton", All<Button>(Get<Control>(Pos, "flncurrentcat")).First(b => b.Name == code), new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                    }
                }
            });
        }

        // Send (btnleft7) also hides the table picker; btnleft4 shows it again.
        static void ShowPicker()
        {
            Run(() =>
            {
                // The key is clicked only when the picker is hidden.
                if (!Get<Control>(Pos, "contTableLayout").Visible)
                    Click(Pos, "btnleft4");
            });
        }

        static string Sh(string file, string args)
        {
            // UseShellExecute has to be false for standard output to be redirected.
            var p = Process.Start(new ProcessStartInfo(file, args) { RedirectStandardOutput = true, UseShellExecute = false });
            // The output is read to the end before WaitForExit, so a full pipe cannot leave the
            // child process stuck.
            string s = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return s;
        }

        // CUPS job ids (lpstat lines "queue-id  user  size  date").
        static List<int> Lp(string args)
        {
            // Only lines containing a '-' count. The first field, such as kitchen-42, is split on
            // '-' and its last piece is taken, so a queue name with dashes of its own still gives
            // 42.
            return Sh("lpstat", args).Split('\n').Where(l => l.Contains("-")).Select(l => int.Parse(l.Split(' ')[0].Split('-').Last())).ToList();
        }

        static int LastJob()
        {
            // Jobs of all queues are listed, so the mark works for any queue. DefaultIfEmpty(0)
            // makes an empty list give 0 instead of Max throwing.
            return Lp("-W all -o").DefaultIfEmpty(0).Max();
        }

        // The queue's finished jobs after job 'after', once there are count of them.
        static List<int> Jobs(string queue, int after, int count = 1)
        {
            var ids = new List<int>();
            // Up to 150 tries 200 ms apart, about 30 seconds in all. The loop stops once count
            // jobs are found; if time runs out, the shorter list is returned.
            for (int i = 0; i < 150 && ids.Count < count; i++, Thread.Sleep(200))
                ids = Lp("-W completed -o " + queue).Where(id => id > after).OrderBy(id => id).ToList();
            return ids;
        }

        // The text cups-pdf wrote for the queue's jobs after job 'after'.
        static string Docket(string queue, int after, int count = 1)
        {
            Thread.Sleep(500);
            // cups-pdf names each file with -job_ and the job id, and pdftotext -layout writes
            // each file's text to standard output ('-'). The texts are joined by newlines, which
            // gives "" when no job arrived.
            return string.Join("\n", Jobs(queue, after, count).SelectMany(id => Directory.GetFiles(PdfDir, "*-job_" + id + ".pdf")).Select(f => Sh("pdftotext", "-layout " + f + " -")));
        }

        [Fact]
        public void Job08_CustomerDisplayMirrorsCartTotalAndChange()
        {
            Fresh("5", "101", "201");
            Run(() =>
            {
                var ad = Get<FormAD>(Pos, "m_fmad");
                var ads = Get<FormADS>(Pos, "m_fmads");
                foreach (FormAD d in new[] { ad, ads })
                    Assert.Equal(new[] { "Coke", "Beef Noodle" }, d.cart.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["cc_name"].Value));
                // 12.50 for the Beef Noodle plus 3.00 for the Coke gives $15.50.
                Assert.Equal("$15.50", ad.txtTotalDue.Text);
                Assert.Equal("$15.50", ads.TotalPrice.Text);
                // The two item lines show the last item added, the Coke, first as quantity and
                // price, then by name.
                Assert.Equal("1 @ $3.00", ad.citem1.Text);
                Assert.Equal("Coke", ad.citem2.Text);

                // Paid with the quick amount $20: both displays show the change.
                Click(Pos, "btnPay");
                Click(Pos, "btn20");
                Click(Pos, "btn_penter");
                // 20.00 − 15.50 = $4.50 change on each display, and the cart is emptied once the
                // sale closes.
                Assert.Equal("$4.50", ad.showchange.Text);
                Assert.Equal("$4.50", ads.showchange.Text);
                Assert.Equal(0, ad.cart.Rows.Count);
            });
            Assert.Empty(Errors);
        }

        [Fact]
        public void Job09_SendToKitchenPrintsDocketsPerDepartmentAndCourseCalls()
        {
            Fresh("6", "101", "201");
            // Job ids above this mark belong to the send below.
            int job = LastJob();
            Run(() => Click(Pos, "btnleft7"));
            // Both queues are read against the same mark. The Beef Noodle docket goes to kitchen
            // and the Coke to kitchen2, each with the order number.
            string kitchen = Docket("kitchen", job), bar = Docket("kitchen2", job);
            // The send gives the table an order id, which must not be 0.
            string order = Scalar("SELECT MAX(order_id) FROM table_item WHERE table_id = 6");
            Assert.NotEqual("0", order);
            Assert.Contains("1X Beef Noodle", kitchen);
            Assert.DoesNotContain("Coke", kitchen);
            Assert.Contains("Order: " + order, kitchen);
            Assert.Contains("1X Coke", bar);
            Assert.Contains("Order: " + order, bar);

            // Course calls go to the printers of the Mains and Desserts departments, on the kitchen
            // queue of a new install.
            job = LastJob();
            Run(() => { Click(Pos, "btnAwayEntry"); Click(Pos, "btnAwayMain"); });
            // A count of 2 waits for both course-call dockets.
            string calls = Docket("kitchen", job, 2);
            Assert.Contains("Entree away, prepare Mains", calls);
            Assert.Contains("Mains away, prepare Desserts", calls);

            // An order queued in print_pda (by a handheld) prints on a later timer pass.
            Run(() => All<Button>(Get<Control>(Pos, "flwpanelmain")).First(b => b.Name == "102").PerformClick());
            Exec("INSERT INTO print_pda (table_id) VALUES (6)");
            job = LastJob();
            // The check flag stays on until Docket has waited for the job. The counter is set
            // through Run, on the UI thread.
            Program.m_bCheckPDAPrint = true;
            Run(() => Set(Pos, "m_nPDAPrintCheck", 99));
            string pda = Docket("kitchen", job);
            Program.m_bCheckPDAPrint = false;
            Assert.Contains("1X Fried Rice", pda);
            // Only the unsent item prints: the Beef Noodle sent earlier must not appear again, and
            // the print_pda row is used up.
            Assert.DoesNotContain("Beef Noodle", pda);
            Assert.Equal("0", Scalar("SELECT COUNT(*) FROM print_pda"));

            // With kitchen labels on, the docket of the items that are not cut prints too.
            Run(() => All<Button>(Get<Control>(Pos, "flwpanelmain")).First(b => b.Name == "102").PerformClick());
            job = LastJob();
            Program.m_bEnableKitchenLabel = true;
            // The finally turns kitchen labels off even if the send throws.
            try { Run(() => Click(Pos, "btnleft7")); }
            finally { Program.m_bEnableKitchenLabel = false; }
            Assert.Contains("1X Fried Rice", Docket("kitchen", job));
            // After all these sends and calls the kitchen printer draws each page once.
            var printer = Run(() => Get<System.Drawing.Printing.PrintDocument>(Pos, "printer"));
            // The private PrintDocument field that holds the PrintPage handlers is found by its
            // type. Exactly one handler means the sends and calls above did not each add another,
            // which would draw every page once per handler.
            var pages = typeof(System.Drawing.Printing.PrintDocument).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .First(x => x.FieldType == typeof(System.Drawing.Printing.PrintPageEventHandler));
            Assert.Single(((System.Delegate)pages.GetValue(printer)).GetInvocationList());
            // The send hid the picker, so it is brought back for the next test.
            ShowPicker();
            Assert.Empty(Errors);
        }

        [Fact]
        public void Job10_PickupAndDeliveryCustomerOnDocketBillAndReceipt()
        {
            Fresh("5", "102");
            // Ann Lee is a known customer, picked from the list by a click right of its last column.
            Exec("IF NOT EXISTS (SELECT * FROM card WHERE name = 'Ann Lee') INSERT INTO card (type, name, phone) VALUES (1, 'Ann Lee', '0400111222')");
            Answer<FormCustomer>(f =>
            {
                var lv = Get<ListView>(f, "lv");
                var item = lv.Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == "Ann Lee");
                item.Selected = true;
                // x is the sum of the column widths plus 5, just right of the last column, and y
                // is two pixels into the selected row. Any exception is added to Errors and the
                // form is closed, so the test goes on and fails at its last check.
                try { Call(f, "lv_MouseClick", lv, new MouseEventArgs(MouseButtons.Left, 1, lv.Columns.Cast<ColumnHeader>().Sum(c => c.Width) + 5, item.Bounds.Y + 2, 0)); }
                catch (System.Exception e) { Errors.Add("FormCustomer: " + e.Message); f.Close(); }
            });
            // Pressing Customer in the booking form opens the customer list answered above; the
            // time 18:30 is then typed in and saved.
            Answer<FormBook>(f =>
            {
                Press(f, "Customer");
                Get<TextBox>(f, "txtTime").Text = "18:30";
                Press(f, "Save");
            });
            Run(() =>
            {
                // Takeaway shows the order-away panel and Delivery hides it. The booking form
                // answered above is opened somewhere along these clicks.
                Click(Pos, "btntakeaway");
                Assert.True(Get<Control>(Pos, "pnlOrderAway").Visible);
                Click(Pos, "btndelivery");
                Assert.False(Get<Control>(Pos, "pnlOrderAway").Visible);
            });
            // Name, phone and time are joined with SQL's + and must all be saved on table 5.
            Assert.Equal("Ann Lee|0400111222|18:30", Scalar("SELECT customer + '|' + phone + '|' + pickup_time FROM tables WHERE id = 5"));

            int job = LastJob();
            Run(() => Click(Pos, "btn_bill"));
            string bill = Docket("receipt", job);
            // Each line of the bill once, under the heading.
            Assert.Matches(@"^\s*Delivery\s*\n", bill);
            foreach (string line in new[] { "CUSTOMER: Ann Lee", "DELIVERY TIME: 18:30", "Fried Rice" })
                Assert.Single(Regex.Matches(bill, line).Cast<Match>());
            Assert.Contains("DELIVERY TIME: 18:30", bill);
            job = LastJob();
            Run(() => Click(Pos, "btnleft7"));
            string docket = Docket("kitchen", job);
            // The kitchen docket for a delivery carries the order type, customer, time and item.
            Assert.Contains("DELIVERY", docket);
            Assert.Contains("CUSTOMER: Ann Lee", docket);
            Assert.Contains("TIME: 18:30", docket);
            Assert.Contains("1X Fried Rice", docket);

            // Changed to a pickup at 19:00, the paid receipt carries it.
            Answer<FormBook>(f => { Get<TextBox>(f, "txtTime").Text = "19:00"; Press(f, "Save"); });
            job = LastJob();
            Run(() =>
            {
                Click(Pos, "btntakeaway");
                // The order is switched to a pickup, then paid in cash through to Enter.
                Click(Pos, "btnpickup");
                Click(Pos, "btnPay");
                Click(Pos, "btnCashP");
                Click(Pos, "btn_penter");
            });
            // The receipt queue's next three jobs are read together, and the pickup customer and
            // time must appear in their text.
            string receipt = Docket("receipt", job, 3);
            Assert.Contains("Ann Lee", receipt);
            Assert.Contains("19:00", receipt);
            ShowPicker();
            Assert.Empty(Errors);
        }

        [Fact]
        public void Job11_BillPrintsFromBillHeader()
        {
            // Beef Noodle twice and Coke once.
            Fresh("6", "101", "101", "201");
            int job = LastJob();
            Run(() => Click(Pos, "btn_bill"));
            string bill = Docket("receipt", job);
            Assert.Contains("BILL", bill);
            Assert.Contains("Table: 6", bill);
            Assert.Contains("2X Beef Noodle", bill);
            // 2 × 12.50 = $25.00 for the noodles, and $28.00 with the Coke.
            Assert.Contains("$25.00", bill);
            Assert.Contains("$28.00", bill);
            // There are two table_item rows, so the two noodles share one row, and the bill leaves
            // the table open.
            Assert.Equal("2", Scalar("SELECT COUNT(*) FROM table_item WHERE table_id = 6"));
            Assert.Empty(Errors);
        }

        [Fact]
        public void Job12_PayWritesSalePrintsReceiptKicksDrawerClearsTable()
        {
            Fresh("6", "101", "201");
            // Coke is made of one can and two ice cubes (bom 12); till 99 has a payment waiting
            // for its own invoice.
            Exec("UPDATE code_relations SET bom_id = 12 WHERE code = 201 DELETE FROM bom_item WHERE bom_id = 12 DELETE FROM stock_qty WHERE code IN (8801, 8802) "
                + "INSERT INTO bom_item (bom_id, code, qty) VALUES (12, 8801, 1), (12, 8802, 2) "
                + "INSERT INTO trans (amount, till_id, table_id) VALUES (9.99, 99, 12) INSERT INTO tran_invoice (tran_id, invoice_number, amount) SELECT MAX(id), 0, 9.99 FROM trans");
            int job = LastJob();
            Run(() =>
            {
                // Close backs out with the order kept; Cancel clears the tender.
                Click(Pos, "btnPay");
                Assert.True(Get<Control>(Pos, "contCheckoutInsert").Visible);
                // Close hides the checkout and keeps both cart rows.
                Click(Pos, "btnClose");
                Assert.False(Get<Control>(Pos, "contCheckoutInsert").Visible);
                Assert.Equal(2, Get<DataGridView>(Pos, "cart").Rows.Count);
                Click(Pos, "btnPay");
                Click(Pos, "btnCashP");
                // Cash fills in the whole balance, 15.50.
                Assert.Equal("15.50", Get<TextBox>(Pos, "txtCash").Text);
                Click(Pos, "btnCancel");
                // Cancel clears the cash box again.
                Assert.Equal("", Get<TextBox>(Pos, "txtCash").Text);
                // The keypad types into the box that had the focus before the key.
                Get<Button>(Pos, "btn2").Focus();
                Click(Pos, "btn2");
                Click(Pos, "btn0");
            });
            Thread.Sleep(500);
            Run(() =>
            {
                Assert.Equal("20", Get<TextBox>(Pos, "txtCash").Text);
                Click(Pos, "btn_penter");
                // 20 − 15.50 = $4.50 change, and the cart is emptied.
                Assert.Equal("$4.50", Get<Label>(Pos, "labelChange").Text);
                Assert.Equal(0, Get<DataGridView>(Pos, "cart").Rows.Count);
            });
            string inv = Scalar("SELECT MAX(invoice_number) FROM invoice");
            // The sale's invoice holds 15.50 and has two sales lines.
            Assert.Equal(15.5, double.Parse(Scalar("SELECT total FROM invoice WHERE invoice_number = @i", "@i", inv)));
            Assert.Equal("2", Scalar("SELECT COUNT(*) FROM sales WHERE invoice_number = @i", "@i", inv));
            // An orders row naming table 6 is written along with both of its items.
            Assert.Equal("6", Scalar("SELECT table_name FROM orders WHERE invoice_number = @i", "@i", inv));
            Assert.Equal("2", Scalar("SELECT COUNT(*) FROM order_item WHERE id = (SELECT id FROM orders WHERE invoice_number = @i)", "@i", inv));
            // The payment row is tied to the invoice through tran_invoice and records table 6.
            Assert.Equal(15.5, double.Parse(Scalar("SELECT t.amount FROM trans t JOIN tran_invoice ti ON ti.tran_id = t.id WHERE ti.invoice_number = @i AND t.table_id = 6", "@i", inv)));
            Assert.Equal("0", Scalar("SELECT COUNT(*) FROM table_item WHERE table_id = 6"));
            // The Coke sold takes one can and two ice cubes; till 99's payment still waits.
            Assert.Equal("-1 -2", string.Join(" ", Query("SELECT qty FROM stock_qty WHERE code IN (8801, 8802) ORDER BY code").Rows.Cast<System.Data.DataRow>().Select(r => System.Convert.ToDouble(r[0]))));
            // Till 99's link to invoice 0 must be left alone by this till's sale.
            Assert.Equal("0", Scalar("SELECT invoice_number FROM tran_invoice WHERE amount = 9.99"));
            // The Coke's bom is cleared so later tests sell it without stock moves.
            Exec("UPDATE code_relations SET bom_id = NULL WHERE code = 201");

            // Three jobs on the receipt queue are read together.
            string receipt = Docket("receipt", job, 3);
            Assert.Contains("TAX INVOICE", receipt);
            Assert.Contains("Coke", receipt);
            Assert.Contains("15.50", receipt);
            // The drawer kick is a raw job of ESC p 0 on the receipt queue.
            Assert.Contains(Jobs("receipt", job, 3), id => File.ReadAllBytes("/var/spool/cups/d" + id.ToString("D5") + "-001").Take(2).SequenceEqual(new byte[] { 27, 112 }));
            Assert.Empty(Errors);
        }

        [Fact]
        public void Job12_PaymentChecksStopCheckoutUntilTheBalanceIsPaid()
        {
            Fresh("5", "101", "201");
            // ISNULL gives 0 when trans is empty, so the id filter below also works on an empty
            // table.
            string tran = Scalar("SELECT ISNULL(MAX(id), 0) FROM trans");
            var msgs = new List<string>();
            // Three answers are queued, one for each message the clicks below raise.
            for (int i = 0; i < 3; i++)
                Answer<FormMSG>(f => { msgs.Add(f.m_sMsg); f.Close(); });
            Run(() =>
            {
                Click(Pos, "btnPay");
                Click(Pos, "btn_penter");
                // A cheque of 20.00 is more than the 15.50 due.
                Click(Pos, "btnChequeP");
                Get<TextBox>(Pos, "txtCheque").Text = "20.00";
                Click(Pos, "btn_penter");
                // Cancel clears the cheque before $10 in cash is tendered.
                Click(Pos, "btnCancel");
                Click(Pos, "btn10");
                Click(Pos, "btn_penter");
            });
            // No tender and a cheque over the balance write nothing; $10 of $15.50 is recorded and
            // the sale stays open until a second $10 pays the $5.50 left with $4.50 change.
            Assert.Equal(new[] { "Please select payment!", " Sorry, over charge! ", "One payment recorded, click to continue" }, msgs);
            Run(() =>
            {
                Assert.True(Get<Control>(Pos, "contCheckoutInsert").Visible);
                // 15.50 − 10 = $5.50 is left, and the checkout stays open.
                Assert.Equal("$5.50", Get<Label>(Pos, "labelBalance").Text);
                Click(Pos, "btn10");
                Click(Pos, "btn_penter");
                // A second $10 against the $5.50 left gives $4.50 change.
                Assert.Equal("$4.50", Get<Label>(Pos, "labelChange").Text);
                Assert.Equal(0, Get<DataGridView>(Pos, "cart").Rows.Count);
            });
            // The trans rows hold the amounts applied, 10 and 5.5, not the 20 tendered.
            Assert.Equal(new[] { 10.0, 5.5 }, Query("SELECT amount FROM trans WHERE id > @id ORDER BY id", "@id", int.Parse(tran)).Rows.Cast<System.Data.DataRow>().Select(r => System.Convert.ToDouble(r[0])));
            Assert.Equal(15.5, double.Parse(Scalar("SELECT total FROM invoice WHERE invoice_number = (SELECT MAX(invoice_number) FROM invoice)")));

            // $23.47 paid with the quick $30 closes the sale: $6.50 change, cash $23.50 and a cash
            // rounding of -$0.03.
            Fresh("5", "101");
            tran = Scalar("SELECT MAX(id) FROM trans");
            Run(() =>
            {
                // This entry adds 10.97 to the sale, so with the Beef Noodle the total is 12.50 +
                // 10.97 = 23.47.
                Get<TextBox>(Pos, "barcode").Text = "10.97*9002";
                // OnFormKeyDown is called by name with the barcode box as sender and Return as the
                // key.
                Call(Pos, "OnFormKeyDown", Get<TextBox>(Pos, "barcode"), new KeyEventArgs(Keys.Return));
                Click(Pos, "btnPay");
                Click(Pos, "btn30");
                Click(Pos, "btn_penter");
                // Cash is taken as 23.50, so 30 − 23.50 = $6.50 change.
                Assert.Equal("$6.50", Get<Label>(Pos, "labelChange").Text);
                Assert.Equal(0, Get<DataGridView>(Pos, "cart").Rows.Count);
            });
            // Two rows are expected: cash of 23.5 with payment_method 1, and the −0.03 rounding
            // with payment_method 5.
            Assert.Equal("23.5 1|-0.03 5", string.Join("|", Query("SELECT amount, payment_method FROM trans WHERE id > @id ORDER BY id", "@id", int.Parse(tran)).Rows.Cast<System.Data.DataRow>().Select(r => System.Convert.ToDouble(r[0]) + " " + r[1])));
            // The invoice keeps the unrounded 23.47.
            Assert.Equal(23.47, double.Parse(Scalar("SELECT total FROM invoice WHERE invoice_number = (SELECT MAX(invoice_number) FROM invoice)")));

            // An item taken off the menu while it is on the table stops the order with a message,
            // and the order begun is taken out again: no order is left without its items.
            Fresh("5", "201");
            tran = Scalar("SELECT MAX(id) FROM trans");
            string order = Scalar("SELECT MAX(id) FROM orders");
            // Renumbering the Coke to −201 takes it off the menu while it sits on table 5; the
            // finally puts it back.
            Exec("UPDATE code_relations SET code = -201 WHERE code = 201");
            try
            {
                // The message box raised when the order stops is answered with OK.
                AnswerBox("OK");
                Run(() => { Click(Pos, "btnPay"); Click(Pos, "btnCashP"); Click(Pos, "btn_penter"); });
                Idle();
                // No orders row is left past the one seen before the payment.
                Assert.Equal(order, Scalar("SELECT MAX(id) FROM orders"));
            }
            finally
            {
                // The finally restores the code and removes every payment row written after the
                // mark, deleting tran_invoice and tran_detail rows before their trans rows.
                Exec("UPDATE code_relations SET code = 201 WHERE code = -201 DELETE FROM tran_invoice WHERE tran_id > @t DELETE FROM tran_detail WHERE id > @t DELETE FROM trans WHERE id > @t", "@t", int.Parse(tran));
                // btnClose backs out of the checkout that the stopped payment left open.
                Run(() => Click(Pos, "btnClose"));
            }
            Assert.Empty(Errors);
        }
    }
}
