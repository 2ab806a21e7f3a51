using System.Windows.Forms;
using RALVOLIX;
using Xunit;
using static RALVOLIX.Tests.Till;

namespace RALVOLIX.Tests
{
    public class JobsStartTests
    {
        [Fact]
        public void Job01_Form1LoadsTablesCategoriesAndFirstTable()
        {
            Assert.NotNull(Pos);
            Run(() =>
            {
                Assert.Equal("Food", Get<Button>(Pos, "btnCat1").Text);
            });
            Assert.Empty(Errors);
        }
    }
}
