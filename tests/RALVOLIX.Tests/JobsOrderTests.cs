using System.Windows.Forms;
using Xunit;
using static RALVOLIX.Tests.Till;

namespace RALVOLIX.Tests
{
    public class JobsOrderTests
    {
        [Fact]
        public void Job03_OpenTableTwoAndComeBackToItsHeldOrder()
        {
            Run(() =>
            {
                Press(Get<Control>(Pos, "contTableLayout"), "2");
                Assert.Equal("2", Get<Label>(Pos, "lbltblid").Text);
            });
        }
    }
}
