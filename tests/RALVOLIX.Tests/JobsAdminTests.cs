/*
 * Drives the till's main form through reservations, staff clock-in, the admin panel, hotkeys and
 * the graphic table layout, then checks the forms and the database. Each test first queues
 * handlers for the dialogs it expects with Answer, then clicks keys on Pos inside Run, where the
 * UI work happens, and reads rows back with Scalar and Query. The till form, the database,
 * Settings.ini and Program's static settings are shared with the other test classes. Each test
 * therefore deletes the rows it added and puts back prices, flags and connection settings, often
 * in finally blocks. Every test ends by checking that Errors stayed empty.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RALVOLIX;
using Xunit;
using static RALVOLIX.Tests.Till;

namespace RALVOLIX.Tests
{
    /// <summary>
    /// These tests change the same tables as the checkout tests, such as the price of code 201,
    /// which those tests expect at $3.00. A row left changed or a picker left hidden here can break
    /// a later test.
    /// </summary>
    public class JobsAdminTests
    {
        // The middle pixel of an image, to tell the table key images apart.
        static Color Mid(Image i)
        {
            // The cast only works for images that are Bitmaps, and just one pixel is compared, so
            // two images that share their middle colour count as equal.
            return ((Bitmap)i).GetPixel(i.Width / 2, i.Height / 2);
        }

        // Shows the table picker again (the Tables key) when a job has hidden it.
        static void ShowTables()
        {
            Run(() =>
            {
                // The key is clicked only when the picker is hidden. The assert fails the test if
                // the key did not bring the picker back, so a test that passes this point leaves
                // the picker up for the next one.
                if (!Get<Control>(Pos, "contTableLayout").Visible)
                    Click(Pos, "btnleft4");
                Assert.True(Get<Control>(Pos, "contTableLayout").Visible);
            });
        }

        // Runs the action on the UI thread and closes the message box it shows, returning its text.
        static string MessageBoxText(Action a)
        {
            string text = null;
            Run(() =>
            {
                // A Windows Forms timer ticks on this UI thread, and the modal box that a() opens
                // keeps pumping messages, so the tick can run while a() is still blocked. That is
                // why the timer is started before a() is called.
                var t = new Timer { Interval = 100 };
                t.Tick += (s, e) =>
                {
                    // The box is found by its type name and visibility, polling every 100 ms until
                    // it appears. If no box ever appears, the timer runs until it is disposed
                    // after a() returns, and null is returned.
                    Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType().Name == "MessageBoxForm" && x.Visible);
                    if (f == null)
                        return;
                    // Stopping first keeps a later tick from reading and closing the same box a
                    // second time.
                    t.Stop();
                    // The text is read from the box's msgbox_text field before Close.
                    text = Get<string>(f, "msgbox_text");
                    f.Close();
                };
                t.Start();
                a();
                t.Dispose();
            });
            return text;
        }

        [Fact]
        public void Job23_BookTableElevenClearOldReservationsAndShowRed()
        {
            // A dialog opened from an answered one is answered once the first answer has returned.
            // Cancel Booking first, then the note typed and saved.
            Answer<Booking>(b => { Press(b, "Cancel Booking"); foreach (string k in new[] { "S", "M", "I", "T", "H" }) Press(b, k); Press(b, "ENTER"); });
            // The presses are posted with BeginInvoke so this handler returns at once. The Booking
            // dialog that pressing table 11 opens is then met by the Booking answer queued above.
            Answer<FormResvList>(f => f.BeginInvoke(new Action(() =>
            {
                Press(Get<Control>(f, "flowTables"), "11");
                Press(f, "Close");
            })));
            // btnleft1 opens the admin panel, btnReservation opens the reservation list that the
            // answers above work through, and btnexit leaves the panel.
            Run(() => { Click(Pos, "btnleft1"); Click(Pos, "btnReservation"); Click(Pos, "btnexit"); });
            // The note was typed on the upper-case keys S, M, I, T, H and is expected stored as
            // smith, with one reservation row for table 11.
            Assert.Equal("smith", Scalar("SELECT reservation FROM tables WHERE id = 11"));
            Assert.Equal("1", Scalar("SELECT COUNT(*) FROM table_reservation WHERE table_id = 11"));

            // A reservation from yesterday goes at start, and the table's note with it.
            Exec("INSERT INTO table_reservation (table_id, date) VALUES (12, @d) UPDATE tables SET reservation = 'old' WHERE id = 12", "@d", DateTime.Today.AddDays(-1).AddHours(19));
            // DeleteOldReservation is called by name on the UI thread and must return true after
            // clearing the past row.
            Assert.True(Run(() => (bool)Call(Pos, "DeleteOldReservation")));
            Assert.Equal("0", Scalar("SELECT COUNT(*) FROM table_reservation WHERE table_id = 12"));
            Assert.Equal("", Scalar("SELECT reservation FROM tables WHERE id = 12"));
            // Only the past row goes: table 11's reservation from earlier in this test is still
            // counted.
            Assert.Equal("1", Scalar("SELECT COUNT(*) FROM table_reservation WHERE table_id = 11"));

            // The start's table load paints the reserved table red, the free one plain.
            Run(() =>
            {
                // PrepareTables rebuilds the table keys, taking each key's background from the
                // reservation state checked above.
                Call(Pos, "PrepareTables");
                Control tables = Get<Control>(Pos, "contTableLayout");
                // This guard makes sure the middle pixel tells the two key images apart; without
                // it, the two checks below would pass even if the wrong image were used.
                Assert.NotEqual(Mid(Properties.Resources.keybg1), Mid(Properties.Resources.keybg1red));
                Assert.Equal(Mid(Properties.Resources.keybg1red), Mid(tables.Controls["Table11"].BackgroundImage));
                Assert.Equal(Mid(Properties.Resources.keybg1), Mid(tables.Controls["Table12"].BackgroundImage));
            });

            // Delete in the list frees the table again.
            Answer<FormResvList>(f =>
            {
                // The list row for table 11 is picked by its text so that Delete acts on it.
                Get<ListView>(f, "lv").Items.Cast<ListViewItem>().First(i => i.Text == "11").Selected = true;
                Press(f, "Delete");
                Press(f, "Close");
            });
            // The same clicks as before open the list again, this time to run the delete.
            Run(() => { Click(Pos, "btnleft1"); Click(Pos, "btnReservation"); Click(Pos, "btnexit"); });
            Assert.Equal("0", Scalar("SELECT COUNT(*) FROM table_reservation WHERE table_id = 11"));
            // Deleting in the list also empties the table's note, not just the reservation row.
            Assert.Equal("", Scalar("SELECT reservation FROM tables WHERE id = 11"));
            // The table picker is shown again for the tests that follow.
            ShowTables();
            // Answers add the failures they catch to Errors, so this fails the test if any dialog
            // handling went wrong.
            Assert.Empty(Errors);
        }

        [Fact]
        public void Job24_StaffCardClocksInThenOut()
        {
            Assert.NotNull(Pos);
            // A card of type 2 with barcode 7701; Carol is the name the clock form is expected to
            // show.
            Exec("INSERT INTO card (type, name, barcode) VALUES (2, 'Carol', '7701')");
            string first = null, second = null;
            Answer<clockinout>(f =>
            {
                // The same card is entered twice on the one open form: the first entry clocks in
                // and the second clocks out.
                Enter(f, "7701");
                first = Get<Label>(f, "lblText").Text;
                Enter(f, "7701");
                second = Get<Label>(f, "lblText").Text;
                Press(f, "Close");
            });
            // btnClock on the admin panel opens the clock form answered above.
            Run(() => { Click(Pos, "btnleft1"); Click(Pos, "btnClock"); Click(Pos, "btnexit"); });
            Assert.StartsWith("Carol clocked in", first);
            Assert.StartsWith("Carol clocked out", second);
            var rows = Query("SELECT name, clock_in, clock_out FROM staff_clock");
            // Exactly one row is expected in the whole staff_clock table. Clocking out must fill
            // clock_out on the row made at clock in, and the table must hold no rows from before.
            Assert.Single(rows.Rows);
            Assert.Equal("Carol", rows.Rows[0]["name"]);
            // clock_out comes back as a DateTime, not DBNull, so clocking out set it.
            Assert.IsType<DateTime>(rows.Rows[0]["clock_out"]);
            Assert.Empty(Errors);
        }

        [Fact]
        public void Job25_AdminPanelBackOfficeSyncSettingsTraceAndExit()
        {
            Assert.NotNull(Pos);
            Exec("INSERT INTO card (type, name, barcode, can_backoffice) VALUES (2, 'Dave', '7709', 1)");
            // Invoice 9901 is dated GETDATE() so that the trace's date search below finds it, with
            // one Coke line in sales.
            Exec("INSERT INTO invoice (invoice_number, total, commit_date, sales, paid) VALUES (9901, 3, GETDATE(), 'Dave', 1) "
                + "INSERT INTO sales (invoice_number, code, name, quantity, commit_price, sales_total) VALUES (9901, 201, 'Coke', 1, 3, 3)");
            // btnleft1 opens the admin panel, which stays open until btnexit at the end of the
            // test.
            Run(() => { Click(Pos, "btnleft1"); Assert.True(Get<Panel>(Pos, "pnladmin").Visible); });
            try
            {
                // Update price: a supervisor with back-office rights sets the Coke to 3.50.
                Answer<adminLogin>(f => Enter(f, "7709"));
                Answer<pinpad>(p => Enter(p, "3.50"));
                // The list presses are posted with BeginInvoke, so the dialogs that Price opens
                // can be met by the login and pin-pad answers queued above.
                Answer<btncompanyok>(f => f.BeginInvoke(new Action(() =>
                {
                    Get<ListView>(f, "lvItems").Items.Cast<ListViewItem>().First(i => i.Text == "201").Selected = true;
                    Press(f, "Price");
                    Press(f, "Close");
                })));
                Run(() => Click(Pos, "btnupdateprice"));
                // The new price 3.50 is checked in both code_relations and code_branch. Scalar
                // gives text, which is parsed with the program's own MyDoubleParse.
                Assert.Equal(3.5, Program.MyDoubleParse(Scalar("SELECT price1 FROM code_relations WHERE code = 201")));
                Assert.Equal(3.5, Program.MyDoubleParse(Scalar("SELECT price1 FROM code_branch WHERE code = 201")));
            }
            finally
            {
                // The finally puts the Coke back at 3 even if a check failed, since the checkout
                // tests expect it at $3.00.
                Exec("UPDATE code_relations SET price1 = 3 WHERE code = 201 UPDATE code_branch SET price1 = 3 WHERE code = 201");
            }

            // Sync runs the sync program beside the till, which logs the run.
            int runs = File.Exists("sync.log") ? File.ReadAllLines("sync.log").Length : 0;
            string result = null, done = null;
            // FormSync's result label is read before OK; the FormMSG that follows carries the done
            // message.
            Answer<FormSync>(f => { result = Get<Label>(f, "lblResult").Text; Press(f, "OK"); });
            Answer<FormMSG>(f => { done = f.m_sMsg; f.Close(); });
            Run(() => Click(Pos, "btnSync"));
            Assert.StartsWith("Sync OK", result);
            Assert.Equal("Sync Done!", done);
            // The log must have one line more than was counted before the click, so whatever
            // earlier runs left in sync.log does not matter; a log that did not exist counts as 0
            // lines.
            Assert.Equal(runs + 1, File.ReadAllLines("sync.log").Length);

            // Settings shows Settings.ini; Cancel leaves it as it was.
            string ini = File.ReadAllText("Settings.ini"), catalog = Program.m_sCompanyName, source = Program.m_sDataSource;
            int rows = 0;
            // The row count of the form's first DataGridView is taken before Cancel.
            Answer<FormConfig>(f => { rows = All<DataGridView>(f).First().Rows.Count; Press(f, "Cancel"); });
            Run(() => Click(Pos, "btnsetting"));
            // Whatever the settings form did to them, Program's catalog and data source are put
            // back. myConnection is then replaced by a new connection on Conn before the database
            // is used again.
            Program.m_sCompanyName = catalog;
            Program.m_sDataSource = source;
            Set(Pos, "myConnection", new System.Data.SqlClient.SqlConnection(Conn));
            // More than five rows shows the grid was filled.
            Assert.True(rows > 5);
            // Cancel must leave the text of Settings.ini exactly as it was.
            Assert.Equal(ini, File.ReadAllText("Settings.ini"));

            // Invoice trace finds today's invoice and lists its lines.
            string line = null;
            Answer<invoicetrace>(f =>
            {
                // Find Date fills lvInvoice. Selecting 9901 fills lvSales with that invoice's
                // lines, and the first row's text is the item name.
                Press(f, "Find Date");
                Get<ListView>(f, "lvInvoice").Items.Cast<ListViewItem>().First(i => i.Text == "9901").Selected = true;
                line = Get<ListView>(f, "lvSales").Items[0].Text;
                Press(f, "Close");
            });
            Run(() => Click(Pos, "btninvtrace"));
            Assert.Equal("Coke", line);
            // The test's invoice and its sales line are removed once the trace has been checked.
            Exec("DELETE FROM sales WHERE invoice_number = 9901 DELETE FROM invoice WHERE invoice_number = 9901");

            // btnexit closes the admin panel opened at the start.
            Run(() => { Click(Pos, "btnexit"); Assert.False(Get<Panel>(Pos, "pnladmin").Visible); });
            ShowTables();
            Assert.Empty(Errors);
        }

        [Fact]
        public void Job26_HotkeysOpenTheDrawerAndShowHelp()
        {
            Assert.NotNull(Pos);
            // The count of drawer opens without a sale for this station, or 0 when the station has
            // no such row yet.
            string opens = Scalar("SELECT value FROM till_data WHERE station_id = @s AND name = 'draw_opens_no_sales'", "@s", Program.m_sStationID) ?? "0";
            // OnKeyDown is called by name with F4, as a key press on the main form.
            Run(() => Call(Pos, "OnKeyDown", new KeyEventArgs(Keys.F4)));
            // Both sides are parsed as numbers, so a count of 0 before must read 1 after; a row
            // must exist once F4 has run.
            Assert.Equal(Program.MyDoubleParse(opens) + 1, Program.MyDoubleParse(Scalar("SELECT value FROM till_data WHERE station_id = @s AND name = 'draw_opens_no_sales'", "@s", Program.m_sStationID)));

            // F1 opens a help box. MessageBoxText closes it and returns its text, which must name
            // the F4 key, the drawer and Ctrl+F5.
            string help = MessageBoxText(() => Call(Pos, "OnKeyDown", new KeyEventArgs(Keys.F1)));
            Assert.Contains("F4---", help);
            Assert.Contains("open_cashdraw", help);
            Assert.Contains("Ctrl+F5", help);
            Assert.Empty(Errors);
        }

        [Fact]
        public void Job27_GraphicLayoutPicksTableTwelve()
        {
            Assert.NotNull(Pos);
            // The graphic layout is switched on only for this test, and the finally turns it off
            // again.
            Program.m_bEnableGraphicTableLayout = true;
            try
            {
                Run(() =>
                {
                    Click(Pos, "btnleft4");
                    Assert.True(Get<Panel>(Pos, "pnlFlashTable").Visible);
                    // Raising the Flash control's call event with an invoke of table and the
                    // number 12 acts as a click on table 12 in the layout.
                    var flash = Get<AxShockwaveFlashObjects.AxShockwaveFlash>(Pos, "flashTables");
                    flash.RaiseOnFlashCall(flash, new AxShockwaveFlashObjects._IShockwaveFlashEvents_FlashCallEvent(
                        "<invoke name=\"table\" returntype=\"xml\"><arguments><number>12</number></arguments></invoke>"));
                    // The pick makes 12 the current table and hides the graphic panel.
                    Assert.Equal("12", Get<Label>(Pos, "lbltblid").Text);
                    Assert.False(Get<Panel>(Pos, "pnlFlashTable").Visible);
                });
            }
            finally
            {
                Program.m_bEnableGraphicTableLayout = false;
            }
            // The key picker is brought back, since btnleft4 showed the graphic panel instead of
            // it.
            ShowTables();
            Assert.Empty(Errors);
        }
    }
}
