using RALVOLIX;
using Xunit;

namespace RALVOLIX.Tests
{
    // The rules the jobs rest on, as the program's callers use them.
    public class RulesTests
    {
        [Fact]
        public void MoneyAndFlagsParseAsTheCallersSendThem()
        {
            Assert.Equal(1234.5, Program.MyMoneyParse("$1,234.50"));
            Assert.Equal(-3.5, Program.MyMoneyParse("-3.50"));
            Assert.Equal(0, Program.MyMoneyParse("abc"));
            Assert.True(Program.MyBooleanParse("1"));
            Assert.True(Program.MyBooleanParse("True"));
            Assert.False(Program.MyBooleanParse("0"));
        }

        [Fact]
        public void CashRoundsToTenCentsAtTheThresholdDigit()
        {
            // round_price_no_cent "5": a last digit above 5 rounds up, 5 and below round down.
            // Search5 picks between it and the threshold one less (m_sRoundingNum2).
            Assert.Equal(12.30, Program.RoundCents(12.35, "5"), 2);
            Assert.Equal(12.40, Program.RoundCents(12.36, "5"), 2);
            Assert.Equal(-12.40, Program.RoundCents(-12.36, "5"), 2);
            Assert.Equal(12.35, Program.RoundCents(12.349, "-1"), 2);
            Assert.True(Program.Search5(7.05));
            Assert.False(Program.Search5(7.06));
        }

        [Fact]
        public void ReceiptLinesFillTheReceiptWidth()
        {
            string old = Program.m_sReceiptLength;
            Program.m_sReceiptLength = "40";
            try
            {
                Assert.Equal(new string('=', 40), Program.PrintPadding("", "", "="));
                string line = Program.PrintPadding("Total", "$5.00", " ");
                Assert.Equal(40, line.Length);
                Assert.StartsWith("Total ", line);
                Assert.EndsWith(" $5.00", line);
                // Text wider than the receipt still keeps a gap between the two sides.
                Assert.Equal(new string('x', 38) + " $5.00", Program.PrintPadding(new string('x', 38), "$5.00", " "));
            }
            finally
            {
                Program.m_sReceiptLength = old;
            }
        }
    }
}
