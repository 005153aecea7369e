/*
 * Checks the string helpers in Globals on sample inputs.
 */
using Xunit;

namespace Teeboost_Fenvarex.Tests
{
    public class GlobalsTests
    {
        [Fact]
        public void HelpersWorkAsTheirCommentsSay()
        {
            Assert.Equal("999", Globals.ShortenNums(999));
            // Numbers above 999 round to whole thousands or millions, so 1500 gives 2K and 2600000
            // gives 3M, while -5000 is left as it is.
            Assert.Equal("2K", Globals.ShortenNums(1500));
            Assert.Equal("3M", Globals.ShortenNums(2600000));
            Assert.Equal("-5000", Globals.ShortenNums(-5000));

            Assert.Equal("example.com", Globals.GetOnlyDomain("https://example.com/a/b"));
            Assert.Equal("example.com", Globals.GetOnlyDomain("http://example.com"));

            Assert.Equal("example.com/x", Globals.RemoveHttp("http://example.com/x"));
            Assert.Equal("example.com/x", Globals.RemoveHttp("https://example.com/x"));

            // Only the backslash path is split, and the forward-slash path comes back unchanged.
            Assert.Equal("teeboost.mdb", Globals.GetFilename(@"C:\data\teeboost.mdb"));
            Assert.Equal("data/teeboost.mdb", Globals.GetFilename("data/teeboost.mdb"));
        }
    }
}
