/*
 * Checks that a CListItem built from text alone shows that text and uses it as its Value.
 */
using Xunit;

namespace Ping.EntityFramework.Common.Tests
{
    public class CListItemTests
    {
        [Fact]
        public void ShowsTextAndTakesTextAsValueByDefault()
        {
            var item = new CListItem("Alpha");
            Assert.Equal("Alpha", item.ToString());
            Assert.Equal("Alpha", item.Value);
        }
    }
}
