/*
 * Checks that the till holds each table's order apart: an item added on table 2 is absent on table
 * 1 and comes back when table 2 is picked again. It also checks that btnleft4 toggles the table
 * picker and that the picker's Close key hides it. Tables 1 and 2 are emptied first; at the end
 * table 2 is emptied again and table 1 is left open.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static RALVOLIX.Tests.Till;

namespace RALVOLIX.Tests
{
    public class JobsOrderTests
    {
        // btnleft4 shows the table picker when an earlier pick has hidden it.
        static void PickTable(string table)
        {
            Control picker = Get<Control>(Pos, "contTableLayout");
            // btnleft4 toggles the picker, so it is clicked only while the picker is hidden;
            // clicking a visible picker would hide it.
            if (!picker.Visible)
                Click(Pos, "btnleft4");
            Press(picker, table);
        }

        [Fact]
        public void Job03_TablesSwitchAndTheHeldOrderComesBack()
        {
            Assert.NotNull(Pos);
            Exec("DELETE FROM table_item WHERE table_id IN (1, 2)");
            Run(() =>
            {
                PickTable("1");
                PickTable("2");
                Assert.Equal("2", Get<Label>(Pos, "lbltblid").Text);
                All<Button>(Get<Control>(Pos, "flwpanelmain")).First(b => b.Name == "101").PerformClick();
                PickTable("1");
                Assert.Equal(0, Get<DataGridView>(Pos, "cart").Rows.Count);
                PickTable("2");
                var cart = Get<DataGridView>(Pos, "cart");
                Assert.Equal(1, cart.Rows.Count);
                Assert.Contains("Beef Noodle", cart.Rows[0].Cells["cc_name"].Value.ToString());

                // btnleft4 hides or shows the picker; its Close key hides it.
                Control picker = Get<Control>(Pos, "contTableLayout");
                Click(Pos, "btnleft4");
                Assert.True(picker.Visible);
                Click(Pos, "btnleft4");
                Assert.False(picker.Visible);
                Click(Pos, "btnleft4");
                Press(picker, "Close");
                Assert.False(picker.Visible);
            });
            // The held line is also stored in the database: exactly one code 101 row on table 2.
            Assert.Equal("1", Scalar("SELECT COUNT(*) FROM table_item WHERE table_id = 2 AND code = 101"));
            Exec("DELETE FROM table_item WHERE table_id = 2");
            Run(() => PickTable("1"));
        }
    }
}
