using System;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using RALVOLIX;
using Xunit;
using static RALVOLIX.Tests.Till;

namespace RALVOLIX.Tests
{
    // Paying: the card terminal, split bills, discounts and loyalty, on tables 7 and 8.
    public class JobsPaymentTests
    {
        // Opens the table (btnleft4 shows the picker again once a table was picked).
        static void Table(string n)
        {
            if (!Get<Control>(Pos, "contTableLayout").Visible) Click(Pos, "btnleft4");
            Press(Get<Control>(Pos, "contTableLayout"), n);
            Assert.Equal(n, Get<Label>(Pos, "lbltblid").Text);
        }

        static void Add(string code) { All<Button>(Get<Control>(Pos, "flwpanelmain")).First(b => b.Name == code).PerformClick(); }

        static string Total() { return Run(() => Get<Label>(Pos, "LabelTotalPrice").Text); }

        static double[] Col(string sql, params object[] nv) { return Query(sql, nv).Rows.Cast<DataRow>().Select(r => Convert.ToDouble(r[0])).ToArray(); }

        static string Last(string table) { return Scalar("SELECT ISNULL(MAX(id), 0) FROM " + table); }

        // The payments recorded for the table after transaction t0.
        static double[] Paid(string t0, int table)
        {
            return Col("SELECT amount FROM trans WHERE id > @t0 AND table_id = @t ORDER BY id", "@t0", int.Parse(t0), "@t", table);
        }

        // Pays the balance in cash (btnCashP, PAY).
        static void Cash() { Run(() => { Click(Pos, "btnCashP"); Click(Pos, "btn_penter"); }); Idle(); }

        // Answers the next card-terminal dialog once the terminal has answered, noting its status line.
        static void Terminal(Action<string> status)
        {
            Answer<EFTPOS>(f =>
            {
                var ok = Get<Button>(f, "btnOK");
                Action done = () =>
                {
                    status(Get<Label>(f, "lblStatus").Text);
                    ok.PerformClick();
                };
                if (ok.Enabled) done();
                else ok.EnabledChanged += (s, e) => { if (ok.Enabled) f.BeginInvoke(done); };
            });
        }

        // Runs the action from the dialog's own message loop, so that a pad it opens is answered too.
        static void Later(Form f, Action a) { f.BeginInvoke((MethodInvoker)(() => a())); }

        // Types into the pad that the box's click opens.
        static void Pad(string box, string text)
        {
            Answer<pinpad>(f => Enter(f, text));
            Run(() => Call(Pos, box + "_Click", null, EventArgs.Empty));
            Idle();
        }

        [Fact]
        public void Job13_CardTerminalDeclinesThenApprovesAndItsReceiptPrints()
        {
            Assert.NotNull(Pos);
            int e0 = Errors.Count;
            string t0 = Last("trans"), l0 = Last("eftposlog"), enable = Program.m_sEnableEftPos, status = null;
            Program.m_sEnableEftPos = "True";
            try
            {
                // 50 noodles ($625) are above the terminal's limit: declined, and checkout stays open.
                Answer<pinpad>(f => Enter(f, "50"));
                Terminal(s => status = s);
                Run(() =>
                {
                    Table("7");
                    Add("101");
                    Click(Pos, "btnqty");
                    Click(Pos, "btnPay");
                    Click(Pos, "btnEftposP");
                    Click(Pos, "btn_penter");
                });
                Idle();
                Assert.StartsWith("51 DECLINED", status);
                Assert.Equal("False", Scalar("SELECT ok FROM eftposlog WHERE id > @l0 AND elog LIKE 'PUR 625.00 0.00 %'", "@l0", int.Parse(l0)));
                Assert.Empty(Paid(t0, 7));
                Run(() => Click(Pos, "btnCancel"));

                // One noodle: approved, the sale is written and the terminal's receipt prints.
                Answer<pinpad>(f => Enter(f, "1"));
                Terminal(s => status = s);
                var mark = Mark();
                Run(() =>
                {
                    Click(Pos, "btnqty");
                    Click(Pos, "btnPay");
                    Click(Pos, "btnEftposP");
                    Click(Pos, "btn_penter");
                });
                Idle();
                Assert.StartsWith("00 APPROVED", status);
                string printed = PrintedWith(mark, @"PURCHASE +\$12\.50");
                Assert.Matches(@"PURCHASE +\$12\.50[\s\S]+?REF 001 ", printed);
                Assert.Matches(@"Table: 7[\s\S]+?EFTPOS: +\$12\.50", PrintedWith(mark, @"Table: 7[\s\S]+?EFTPOS: +\$12\.50"));
                Assert.Equal(new[] { 12.5 }, Paid(t0, 7));
                Assert.Equal(0, Run(() => Get<DataGridView>(Pos, "cart").Rows.Count));
                Run(() => Click(Pos, "btnClose"));

                // The terminal's admin screen (btnEftpos): its sub totals count purchases.
                string report = null;
                Answer<EftposIngenico>(f => { Press(f, "Sub Totals"); report = Get<TextBox>(f, "txtReport").Text; Press(f, "Close"); });
                Run(() => Click(Pos, "btnEftpos"));
                Assert.Equal("00", Run(() => Get<string>(Pos, "m_EftposResponseCode")));
                Assert.Matches(@"PURCHASES [1-9]", report);
                Assert.Equal(e0, Errors.Count);
            }
            finally { Program.m_sEnableEftPos = enable; }
        }

        [Fact]
        public void Job14_SplitByPersonEachSharePaidWithItsReceipt()
        {
            Assert.NotNull(Pos);
            int e0 = Errors.Count;
            string t0 = Last("trans"), msg = null;
            // $22.50 shared by 2 (btnpayaa, SplitByPerson, the person pad): each share is $11.25.
            Answer<pinpad>(f => Enter(f, "2"));
            Run(() =>
            {
                Table("8");
                Add("101");
                Add("102");
                Click(Pos, "btnPay");
                Click(Pos, "btnpayaa");
                Assert.True(Get<Control>(Pos, "GBSplitPayment").Visible);
                Click(Pos, "SplitByPerson");
                Click(Pos, "btnSplitByPerson");
                Click(Pos, "button1");
                Assert.Equal("$11.25", Get<Label>(Pos, "labelAEValue").Text);
            });
            var mark = Mark();
            Answer<FormMSG>(f => { msg = f.m_sMsg; f.Close(); });
            Cash();
            Assert.Equal("One payment recorded, click to continue", msg);
            Assert.Equal("$11.25", Run(() => Get<Label>(Pos, "labelBalance").Text));
            Cash();
            // Each share gets its own split receipt, and the bill is closed.
            Assert.Equal(2, Regex.Matches(PrintedWith(mark, @"Table: 8[\s\S]+?TOTAL\(SPLIT\): +\$11\.25", 2), @"Table: 8[\s\S]+?TOTAL\(SPLIT\): +\$11\.25").Count);
            // Each share is cash $11.20 and $0.05 cash rounding (round_price_no_cent 5: a last digit of 5 rounds down).
            Assert.Equal(new[] { 11.2, 0.05, 11.2, 0.05 }, Paid(t0, 8));
            Assert.Equal(0, Run(() => Get<DataGridView>(Pos, "cart").Rows.Count));
            Run(() => Click(Pos, "btnClose"));
            Assert.Equal(e0, Errors.Count);
        }

        // Marks the split-by-item row of that item (a click on the row).
        static void Tick(string name)
        {
            Run(() =>
            {
                var grid = Get<DataGridView>(Pos, "mycart");
                int row = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["myDescription"].Value == name).Index;
                Call(Pos, "mycart_CellClick", grid, new DataGridViewCellEventArgs(1, row));
                Call(Pos, "mycart_MouseUp", grid, new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
            });
        }

        // Marks the item's row and pays it in cash.
        static void PayItem(string name)
        {
            Tick(name);
            Cash();
        }

        [Fact]
        public void Job15_SplitByItemPaysTheMarkedItemWithInvoiceAndReceipt()
        {
            Assert.NotNull(Pos);
            int e0 = Errors.Count;
            string o0 = Last("orders"), msg = null;
            const string invoices = "SELECT i.total FROM invoice i JOIN orders o ON o.invoice_number = i.invoice_number WHERE o.table_name = '8' AND o.id > @o0 ORDER BY o.id";
            Run(() =>
            {
                Table("8");
                Add("101");
                Add("102");
                Click(Pos, "btnPay");
                Click(Pos, "btnpayaa");
                Click(Pos, "SplitByMenu");
                var grid = Get<DataGridView>(Pos, "mycart");
                Assert.Equal(2, grid.Rows.Count);
                // Each row is tall enough for its text.
                Assert.True(grid.Rows[0].Height > grid.RowsDefaultCellStyle.Font.Height, grid.Rows[0].Height + " px");
            });
            // The noodle is paid on its own: its own order, invoice and receipt.
            var mark = Mark();
            Answer<FormMSG>(f => { msg = f.m_sMsg; f.Close(); });
            PayItem("Beef Noodle");
            Assert.Equal("Payment recorded, please continue select menu to pay.", msg);
            string printed = PrintedWith(mark, @"Table: 8[\s\S]+?TOTAL:");
            Assert.Matches(@"Table: 8[\s\S]+?Beef Noodle\s+Qty 1 @ \$12\.50\s+\$12\.50\s+-+\s+TOTAL: +\$12\.50", printed);
            Assert.DoesNotContain("Fried Rice", printed);
            Assert.Equal(new[] { 12.5 }, Col(invoices, "@o0", int.Parse(o0)));
            Assert.Equal(1, Run(() => Get<DataGridView>(Pos, "mycart").Rows.Count));

            // Then the rice: a second invoice, and the table is clear.
            PayItem("Fried Rice");
            Assert.Equal(new[] { 12.5, 10.0 }, Col(invoices, "@o0", int.Parse(o0)));
            Assert.Equal(0, Run(() => Get<DataGridView>(Pos, "cart").Rows.Count));
            Run(() => Click(Pos, "btnClose"));

            // Pay Marked prints the marked rows; the text item scanned by its code is no priced line.
            Run(() =>
            {
                Table("8");
                Add("101");
                Get<TextBox>(Pos, "barcode").Text = "9003";
                Call(Pos, "OnFormKeyDown", Get<TextBox>(Pos, "barcode"), new KeyEventArgs(Keys.Return));
                Click(Pos, "btnPay");
                Click(Pos, "btnpayaa");
                Click(Pos, "SplitByMenu");
            });
            Tick("Beef Noodle");
            Tick("Text");
            mark = Mark();
            Run(() => Click(Pos, "button9"));
            printed = PrintedWith(mark, "TOTAL:");
            Assert.Contains("1X Beef Noodle", printed);
            Assert.DoesNotContain("1X Text", printed);
            Cash();
            Assert.Equal(0, Run(() => Get<DataGridView>(Pos, "cart").Rows.Count));
            Run(() => Click(Pos, "btnClose"));
            Assert.Equal(e0, Errors.Count);
        }

        [Fact]
        public void Job16_LineAndBillDiscountsVipAndHolidaySurcharge()
        {
            Assert.NotNull(Pos);
            int e0 = Errors.Count;
            string t0 = Last("trans"), msg = null;
            Exec("INSERT INTO card (type, name, barcode, discount, can_discount) VALUES (2, 'Boss', '9916', 0, 1), (4, 'Vip Sixteen', '8816', 0.1, 0)");
            // The ticked noodle at 50% off (BtnDisc, a supervisor, FormDis): $22.50 -> $16.25.
            Answer<adminLogin>(f => Enter(f, "9916"));
            Answer<FormDis>(f => Enter(f, "50"));
            Run(() =>
            {
                Table("8");
                Add("101");
                Add("102");
                var cart = Get<DataGridView>(Pos, "cart");
                cart[cart.ColumnCount - 1, cart.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["cc_name"].Value == "Beef Noodle").Index].Value = true;
                Click(Pos, "BtnDisc");
            });
            Idle();
            Assert.Equal("$16.25", Total());

            // The bill (btndiscount): 30% is over maximum_discount_rate 20, 10% is taken, then a set
            // total of $14; No Disc takes the discount off again.
            Exec("UPDATE settings SET value = '20' WHERE name = 'maximum_discount_rate'");
            Run(() => { Click(Pos, "btnPay"); Click(Pos, "btndiscount"); });
            Answer<FormMSG>(f => { msg = f.m_sMsg; f.Close(); });
            Pad("txtDiscountPercent", "30");
            Exec("UPDATE settings SET value = '100' WHERE name = 'maximum_discount_rate'");
            Assert.Equal("Over Discount Rate", msg);
            Assert.Equal("$16.25", Total());
            Pad("txtDiscountPercent", "10");
            Assert.Equal("$14.62", Total());
            Answer<pinpad>(f => Enter(f, "14"));
            Run(() => { Click(Pos, "btndiscount"); Click(Pos, "btnSetTotal"); });
            Idle();
            Assert.Equal("$14.00", Total());
            Run(() => Click(Pos, "btnReturn"));
            Assert.Equal("$16.25", Total());

            // A VIP card gives its 10%; the 10% holiday surcharge is taken on $16.25 and discounted too.
            Run(() => Click(Pos, "btndiscount"));
            Pad("MemberShipID", "8816");
            Assert.Equal("Vip Sixteen", Run(() => Get<Label>(Pos, "labelMember").Text));
            Assert.Equal("$14.62", Total());
            Run(() => { Click(Pos, "btnpaymentholiday"); Press(Get<Control>(Pos, "flpholiday"), "10%"); });
            Assert.Equal("$16.08", Total());
            var mark = Mark();
            Cash();
            string printed = PrintedWith(mark, "Holiday Rate 10%");
            Assert.Matches(@"Table: 8[\s\S]+?Discount: +\$6\.25[\s\S]+?Holiday Rate 10% +\$1\.62[\s\S]+?TOTAL PAY: +\$16\.08", printed);
            // The cash recorded is the bill give or take the cash rounding.
            Assert.InRange(Paid(t0, 8).Sum(), 16.05, 16.10);
            Run(() => Click(Pos, "btnClose"));
            Assert.Equal(e0, Errors.Count);
        }

        [Fact]
        public void Job17_LoyaltyCardTopUpThenPayWithPoints()
        {
            Assert.NotNull(Pos);
            int e0 = Errors.Count;
            string card = "121213" + DateTime.Now.ToString("MMddHHmmss");
            // A scanned loyalty card opens FormTransactor: a $20 top-up goes on the bill, and the
            // $12.50 sale earns 5% in points.
            Answer<FormTransactor>(f => Later(f, () => { Press(f, "Topup"); Press(f, "OK"); }));
            Answer<pinpad>(f => Enter(f, "20"));
            Run(() =>
            {
                Table("7");
                Add("101");
                var box = Get<TextBox>(Pos, "barcode");
                box.Text = card;
                Call(Pos, "OnFormKeyDown", box, new KeyEventArgs(Keys.Return));
            });
            Idle();
            Assert.Equal("$32.50", Total());
            var mark = Mark();
            Run(() => Click(Pos, "btnPay"));
            Cash();
            Assert.Matches(@"ThorLoyalty Topup +\$20\.00[\s\S]+?Points Earned : \$0\.62[\s\S]+?iCash Balance : \$20\.00", PrintedWith(mark, "iCash Balance"));
            Run(() => Click(Pos, "btnClose"));

            // The points pay part of the next bill (btnPayByPoint): the redeem line takes them off.
            double points = 0;
            Answer<FormKeypad>(f => { Get<TextBox>(f, "textBox1").Text = card; Call(f, "textBox1_KeyDown", f, new KeyEventArgs(Keys.Return)); });
            Answer<FormTransactor>(f => Later(f, () => { points = f.m_dLoyaltyBalance; Press(f, "Redeem"); Press(f, "OK"); }));
            Answer<pinpad>(f => Enter(f, "0.62"));
            Run(() => { Table("7"); Add("102"); Click(Pos, "btnPayByPoint"); });
            Idle();
            Assert.Equal(0.62, points);
            Assert.Equal("$9.38", Total());
            mark = Mark();
            Run(() => Click(Pos, "btnPay"));
            Cash();
            Assert.Matches(@"ThorLoyalty Redeem +-\$0\.62[\s\S]+?Points Redeemed : \$0\.62[\s\S]+?Loyalty Balance : \$0\.47", PrintedWith(mark, "Loyalty Balance"));
            Run(() => Click(Pos, "btnClose"));
            Assert.Equal(e0, Errors.Count);
        }
    }
}
