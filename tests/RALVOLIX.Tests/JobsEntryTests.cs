using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using RALVOLIX;
using Xunit;
using static RALVOLIX.Tests.Till;

namespace RALVOLIX.Tests
{
    // Jobs 2 and 4-7 on tables 3 and 4.
    public class JobsEntryTests : IDisposable
    {
        // After each test the till is back as it starts: table 1 open and the table picker shown.
        public void Dispose()
        {
            Idle();
            Open("1");
            Run(() => Click(Pos, "btnleft4"));
        }

        // Empties the table in the database, then opens it through the table picker.
        static void Table(string n)
        {
            Assert.NotNull(Pos);
            Exec("DELETE FROM printting WHERE print_table_item_id IN (SELECT id FROM table_item WHERE table_id = @t)"
                + " DELETE FROM extra_option WHERE kid IN (SELECT id FROM table_item WHERE table_id = @t)"
                + " DELETE FROM table_item WHERE table_id = @t", "@t", int.Parse(n));
            Open(n);
        }

        static void Open(string n)
        {
            Run(() =>
            {
                // A checkout left open by an earlier sale is closed first, as a user does.
                if (Get<Control>(Pos, "contCheckoutInsert").Visible)
                    Click(Pos, "btnClose");
                if (!Get<Control>(Pos, "contTableLayout").Visible)
                    Click(Pos, "btnleft4");
                Press(Get<Control>(Pos, "contTableLayout"), n);
                Assert.Equal(n, Get<Label>(Pos, "lbltblid").Text);
            });
        }

        // A touch on a control that acts on MouseDown or Click rather than as a button.
        static void Tap(Control b, string on = "OnMouseDown")
        {
            typeof(Control).GetMethod(on, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(b, new object[] { on == "OnClick" ? EventArgs.Empty : new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
        }

        // Types into the barcode box and presses the key, as a scanner does.
        static void Key(string text, Keys k = Keys.Return)
        {
            Get<TextBox>(Pos, "barcode").Text = text;
            Call(Pos, "OnFormKeyDown", Get<TextBox>(Pos, "barcode"), new KeyEventArgs(k));
        }

        static DataGridView Cart { get { return Get<DataGridView>(Pos, "cart"); } }

        // The visible controls that lie in front of the panel and over part of it.
        static string Covering(string panel)
        {
            Control p = Get<Control>(Pos, panel);
            Assert.True(p.Visible);
            return string.Join(",", p.Parent.Controls.Cast<Control>().TakeWhile(c => c != p).Where(c => c.Visible && c.Bounds.IntersectsWith(p.Bounds)).Select(c => c.Name));
        }

        static string Cell(int row, string col) { return Convert.ToString(Cart.Rows[row].Cells[col].Value); }

        // Test extras of Beef Noodle: Spice group with Chilli 1.00 and Egg 0.50.
        static void Extras()
        {
            Assert.NotNull(Pos);
            Exec("IF NOT EXISTS (SELECT id FROM code_extra WHERE id = 71) BEGIN"
                + " INSERT INTO code_extra (id, name, is_special, seq) VALUES (71, 'Spice', 0, 1)"
                + " INSERT INTO code_extra_option (id, extra_id, name, seq) VALUES (71, 71, 'Chilli', 1), (72, 71, 'Egg', 2)"
                + " INSERT INTO code_extra_data (id, code, option_id, price, inactive, is_mandatory) VALUES (71, 101, 71, 1.00, 0, 0), (72, 101, 72, 0.50, 0, 0) END");
        }

        [Fact]
        public void Job02_LoginSignOffAndOpeningFloat()
        {
            Assert.NotNull(Pos);
            // The fixture answered FormFloat with 100 at the first start of the day.
            Assert.Equal(100, double.Parse(Scalar("SELECT SUM(amount) FROM tillstart WHERE station_id = '1'")));

            Exec("INSERT INTO card (type, name, barcode) VALUES (2, 'Alice', '7301'), (2, 'Bob', '7302')"
                + " UPDATE settings SET value = '1' WHERE name = 'Access_POS_PW_Control'");
            Form1 f2 = null;
            try
            {
                string unknown = null;
                Answer<FormLogin>(f =>
                {
                    Enter(f, "999");
                    unknown = All<Label>(f).First().Text;
                    Enter(f, "7301");
                });
                Run(() => { f2 = new Form1(); f2.Show(); });
                Idle();
                Assert.Equal("Unknown staff card", unknown);
                Run(() => Assert.Equal("Alice", Get<Label>(f2, "SalesName").Text));

                // Sign off: the next staff member logs in on the same till.
                Answer<FormLogin>(f => Enter(f, "7302"));
                Run(() => Click(f2, "btnleft5"));
                Idle();
                Run(() =>
                {
                    Assert.Equal("Bob", Get<Label>(f2, "SalesName").Text);
                    Assert.True(f2.Visible);
                });
            }
            finally
            {
                Exec("UPDATE settings SET value = '0' WHERE name = 'Access_POS_PW_Control'");
                if (f2 != null)
                    Run(() => f2.Close());
            }
            Assert.Empty(Errors);
        }

        [Fact]
        public void Job04_AddFromCategoryBarItemsPanelCatButtonsAndMain()
        {
            Table("3");
            Run(() =>
            {
                // Category bar, then the item's button: the noodle is on special at this branch,
                // and a till set to a month/day culture adds it too.
                Press(Get<Control>(Pos, "flpLeftCat"), "Food");
                Assert.Equal("", Covering("flncurrentcat"));
                var noodle = All<Button>(Get<Control>(Pos, "flncurrentcat")).First(b => b.Name == "101");
                var culture = Thread.CurrentThread.CurrentCulture;
                Exec("UPDATE code_branch SET special = 1 WHERE code = 101");
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                try { Tap(noodle); }
                finally { Thread.CurrentThread.CurrentCulture = culture; Exec("UPDATE code_branch SET special = 0 WHERE code = 101"); }
                Assert.Equal("Beef Noodle", Cell(0, "cc_name"));
                Assert.Equal("Beef Noodle", Get<FormAD>(Pos, "m_fmad").cart.Rows[0].Cells[0].Value);

                // btnCat2 (setting cat2 = Drinks) lists the drinks; the Food buttons go with their list.
                Click(Pos, "btnCat2");
                Assert.True(noodle.IsDisposed);
                Tap(All<Button>(Get<Control>(Pos, "flncurrentcat")).First(b => b.Name == "201"));
                Assert.Equal("Coke", Cell(0, "cc_name"));

                // btnMain: the main items; the main-items panel (ebutton) adds Coke again.
                Click(Pos, "btnMain");
                Assert.Equal("", Covering("flwpanelmain"));
                All<Button>(Get<Control>(Pos, "flwpanelmain")).First(b => b.Name == "102").PerformClick();
                Tap(All<Button>(Get<Control>(Pos, "mainpanel")).First(b => b.Name == "201"));
                Assert.Equal(3, Cart.Rows.Count);
                Assert.Equal(3, Get<FormAD>(Pos, "m_fmad").cart.Rows.Count);
                Assert.Equal("$28.50", Get<Label>(Pos, "LabelTotalPrice").Text);
            });
            var rows = Query("SELECT i.code, i.qty, i.price, i.dept, p.print_qty FROM table_item i JOIN printting p ON p.print_table_item_id = i.id"
                + " WHERE i.table_id = 3 ORDER BY i.code");
            Assert.Equal("101,102,201", string.Join(",", rows.Rows.Cast<System.Data.DataRow>().Select(r => r["code"])));
            Assert.Equal(2, Convert.ToDouble(rows.Rows[2]["qty"]));
            Assert.Equal(2, Convert.ToDouble(rows.Rows[2]["print_qty"]));
            Assert.Equal(12.5, Convert.ToDouble(rows.Rows[0]["price"]));
            Assert.Equal("Kitchen", rows.Rows[0]["dept"]);
            Assert.Empty(Errors);
        }

        [Fact]
        public void Job05_BarcodePriceTimesCodeMiscAndOnScreenKeys()
        {
            Table("3");
            Run(() =>
            {
                // Return on an empty box scans nothing; a scanned barcode, then "price*code" for
                // the misc item.
                Key("");
                Assert.Equal(0, Cart.Rows.Count);
                Key("2001");
                Assert.Equal("Coke", Cell(0, "cc_name"));
                Key("4.40*9002");
                Assert.Equal("Miscellaneous", Cell(0, "cc_name"));
                Assert.Equal("4.40", Cell(0, "cc_price"));
            });
            // btnMisc asks for the price.
            Answer<pinpad>(f => Enter(f, "7.25"));
            Run(() => Click(Pos, "btnMisc"));
            Run(() => Assert.Equal("7.25", Cell(0, "cc_price")));

            // The on-screen keyboard types the PLU into the barcode box; its Enter adds the item.
            Run(() =>
            {
                Tap(Get<TextBox>(Pos, "barcode"), "OnClick");
                Assert.True(Get<Control>(Pos, "numericpad").Visible);
                foreach (string k in new[] { "btnnum1", "btnnum0", "btnnum2" })
                    Click(Pos, k);
            });
            Thread.Sleep(500);
            Run(() => Assert.Equal("102", Get<TextBox>(Pos, "barcode").Text));
            Run(() => Click(Pos, "btnnument"));
            Thread.Sleep(500);
            Run(() => Assert.Equal("Fried Rice", Cell(0, "cc_name")));
            Assert.Equal("4.4,7.25", string.Join(",", Query("SELECT price FROM table_item WHERE table_id = 3 AND code = 9002 ORDER BY id")
                .Rows.Cast<System.Data.DataRow>().Select(r => Convert.ToDouble(r[0]).ToString())));
            Assert.Equal("4", Scalar("SELECT COUNT(*) FROM table_item WHERE table_id = 3"));
            Run(() => Click(Pos, "btnnumclose"));
            Assert.Empty(Errors);
        }

        [Fact]
        public void Job06_ExtrasAddRemoveAndNoteReachesKitchen()
        {
            Extras();
            Table("4");
            Run(() =>
            {
                Key("101");
                // The item's extras are offered, in front of the main items; Chilli and Egg go on the line.
                Assert.Equal("", Covering("flnitemextra") + Covering("flnextraitem"));
                Press(Get<Control>(Pos, "flnitemextra"), "Chilli");
                Press(Get<Control>(Pos, "flnitemextra"), "Egg");
                Assert.Equal("Beef Noodle(Chilli)(Egg)", Cell(0, "cc_name"));
                Assert.Equal("$14.00", Get<Label>(Pos, "LabelTotalPrice").Text);
                // btnextraleft shows them again; touching the chosen Chilli takes it off.
                Click(Pos, "btnMain");
                Click(Pos, "btnextraleft");
                Assert.Equal("", Covering("flnitemextra") + Covering("flnextraitem"));
                Press(Get<Control>(Pos, "flnextraitem"), "Chilli");
                Assert.Equal("Beef Noodle(Egg)", Cell(0, "cc_name"));
                Assert.Equal("$13.00", Get<Label>(Pos, "LabelTotalPrice").Text);
            });
            Assert.Equal("Egg", Scalar("SELECT name FROM extra_option WHERE kid = (SELECT id FROM table_item WHERE table_id = 4)"));
            Assert.Equal("Beef Noodle(Egg)", Scalar("SELECT name FROM table_item WHERE table_id = 4"));

            // A free-text note on the line, then the docket.
            Run(() =>
            {
                Click(Pos, "btntext");
                Get<TextBox>(Pos, "txtText").Text = "NO ONION";
                Call(Pos, "OnFormKeyDown", Get<TextBox>(Pos, "txtText"), new KeyEventArgs((Keys)17));
            });
            DateTime mark = Mark();
            Run(() => Click(Pos, "btnleft7"));
            Assert.Contains("NO ONION", PrintedWith(mark, "NO ONION"));
            Run(() => Click(Pos, "btnnumclose"));
            Assert.Empty(Errors);
        }

        [Fact]
        public void Job06_RepeatedExtraQtyAndReopenKeepLineTotals()
        {
            Extras();
            Table("3");
            Run(() =>
            {
                Key("101");
            });
            Answer<pinpad>(f => Enter(f, "2"));
            Run(() => Click(Pos, "btnqty"));
            Run(() =>
            {
                // Two lots of Chilli and one Egg on two noodles: (12.50 + 2 x 1.00 + 0.50) x 2.
                Click(Pos, "btnextraleft");
                foreach (string x in new[] { "Chilli", "Chilli", "Egg" })
                    Press(Get<Control>(Pos, "flnitemextra"), x);
                Assert.Equal("Beef Noodle(Chilli*2)(Egg)", Cell(0, "cc_name"));
                Assert.Equal("30.00", Program.MyMoneyParse(Cell(0, "cc_total")).ToString("N2"));
                Key("201");
                Assert.Equal("$33.00", Get<Label>(Pos, "LabelTotalPrice").Text);
            });
            // The held order comes back with the same lines and total.
            Open("4");
            Open("3");
            Run(() =>
            {
                Assert.Equal("$33.00", Get<Label>(Pos, "LabelTotalPrice").Text);
                int row = Cart.Rows.Cast<DataGridViewRow>().First(r => Cell(r.Index, "cc_code") == "101").Index;
                Assert.Equal("Beef Noodle(Chilli*2)(Egg)", Cell(row, "cc_name"));
                // One Chilli off: 2 x (12.50 + 1.00 + 0.50) + 3.00.
                Cart.CurrentCell = Cart.Rows[row].Cells["cc_name"];
                Call(Pos, "cart_CellClick_1", Cart, new DataGridViewCellEventArgs(Cart.Columns["cc_name"].Index, row));
                Press(Get<Control>(Pos, "flnextraitem"), "Chilli*2");
                Assert.Equal("Beef Noodle(Chilli)(Egg)", Cell(row, "cc_name"));
                Assert.Equal("$31.00", Get<Label>(Pos, "LabelTotalPrice").Text);
            });
            Assert.Equal("1", Scalar("SELECT qty FROM extra_option WHERE oid = 71 AND kid = (SELECT id FROM table_item WHERE table_id = 3 AND code = 101)"));
            Assert.Empty(Errors);
        }

        [Fact]
        public void Job07_EditQtyPriceSeatTicksMoveVoidAndCancel()
        {
            Table("4");
            Run(() =>
            {
                foreach (string code in new[] { "101", "201" })
                {
                    Key(code);
                }
                // Down and Up move the highlighted line, the newest at the top.
                Click(Pos, "btndown");
                Assert.True(Cart.Rows[1].Selected);
                Click(Pos, "btnup");
                Assert.True(Cart.Rows[0].Selected);
            });
            // Quantity and price of the current (newest) line, Coke.
            Answer<pinpad>(f => Enter(f, "3"));
            Run(() => Click(Pos, "btnqty"));
            Answer<pinpad>(f => Enter(f, "2.50"));
            Run(() => Click(Pos, "btnpricechange"));
            Run(() =>
            {
                Assert.Equal("7.5", Cell(0, "cc_total"));
                Assert.Equal("$20.00", Get<Label>(Pos, "LabelTotalPrice").Text);
                // Tick: all, none, invert.
                Click(Pos, "button6");
                int tick = Cart.ColumnCount - 1;
                Click(Pos, "btnSelectAll");
                Assert.True(Cart.Rows.Cast<DataGridViewRow>().All(r => (bool)r.Cells[tick].Value));
                Click(Pos, "btnUnselectAll");
                Assert.True(Cart.Rows.Cast<DataGridViewRow>().All(r => !(bool)r.Cells[tick].Value));
                Cart.Rows[1].Cells[tick].Value = true;
                Click(Pos, "btnReverse");
                Assert.Equal("True,False", string.Join(",", Cart.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[tick].Value)));
            });
            // The ticked line (Coke) goes to seat 2.
            Answer<FormSeat>(f => Enter(f, "2"));
            Run(() => Click(Pos, "btnSeat"));
            var coke = Query("SELECT qty, price, seat FROM table_item WHERE table_id = 4 AND code = 201").Rows[0];
            Assert.Equal("3|2.5|2", Convert.ToDouble(coke[0]) + "|" + Convert.ToDouble(coke[1]) + "|" + coke[2]);

            Run(() =>
            {
                // Delete voids the highlighted new line; so does its "x".
                Key("102");
                Click(Pos, "btnitemdel");
                Assert.Equal("Coke,Beef Noodle", string.Join(",", Cart.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["cc_name"].Value)));
                Key("102");
                Call(Cart, "OnCellClick", new DataGridViewCellEventArgs(Cart.Columns["cc_del"].Index, 0));
                Assert.Equal("Coke,Beef Noodle", string.Join(",", Cart.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["cc_name"].Value)));
                // Down to Beef Noodle and void it; up again.
                Click(Pos, "btndown");
                Assert.Equal(1, Cart.CurrentRow.Index);
                Click(Pos, "btnup");
                Click(Pos, "btndown");
                Click(Pos, "btnitemdel");
                Assert.Equal("Coke", Cell(0, "cc_name"));
                Assert.Equal(1, Get<FormAD>(Pos, "m_fmad").cart.Rows.Count);
            });
            // The voided line stays away when the table is opened again.
            Open("3");
            Open("4");
            Run(() => Assert.Equal(1, Cart.Rows.Count));
            Assert.Equal("3", Scalar("SELECT COUNT(*) FROM deleted_order_item WHERE d_table = '4'"));

            // Cancel the order (hotkey F9).
            Run(() => Key("", Keys.F9));
            Run(() => Assert.Equal(0, Cart.Rows.Count));
            Open("3");
            Open("4");
            Run(() => Assert.Equal(0, Cart.Rows.Count));
            Assert.Empty(Errors);
        }
        [Fact]
        public void Job07_PriceChangeNeedsASupervisorWhenSwitchedOn()
        {
            Table("3");
            Exec("INSERT INTO card (type, name, barcode, can_discount) VALUES (2, 'Carol', '7303', 0), (2, 'Dave', '7304', 1)");
            Run(() =>
            {
                Key("201");
            });
            // Change_price_PW_Ctrl on, as Form1_Load reads it.
            Set(Pos, "m_bChangePricePW", true);
            try
            {
                // A card without the right cannot change the price; one with it can.
                string refused = null;
                Answer<adminLogin>(f => { Enter(f, "7303"); refused = All<Label>(f).First().Text; Press(f, "Close"); });
                Run(() => Click(Pos, "btnpricechange"));
                Assert.Equal("Carol may not do this", refused);
                Answer<adminLogin>(f => Enter(f, "7304"));
                Answer<pinpad>(f => Enter(f, "2.20"));
                Run(() => Click(Pos, "btnpricechange"));
            }
            finally
            {
                Set(Pos, "m_bChangePricePW", false);
            }
            Assert.Equal(2.2, Convert.ToDouble(Scalar("SELECT price FROM table_item WHERE table_id = 3")));
            Run(() => Assert.Equal("$2.20", Get<Label>(Pos, "LabelTotalPrice").Text));
            Assert.Empty(Errors);
        }
    }
}
