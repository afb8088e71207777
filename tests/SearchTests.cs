/*
 * Checks two static MainWindow search helpers: stripping slashes that enclose a regex, and
 * dropping blank or padded keywords from a pipe-separated pattern.
 */
using Xunit;

namespace RMServerLog.Tests {
    public class SearchTests {
        [Fact]
        public void RemoveDelimitersRegexStripsOnlyEnclosingSlashes() {
            Assert.Equal("err.*|warn", MainWindow.RemoveDelimitersRegex("/err.*|warn/"));
            // Without enclosing slashes the input is returned unchanged, inner slash included.
            Assert.Equal("a/b", MainWindow.RemoveDelimitersRegex("a/b"));
        }

        [Fact]
        public void GetPatternStringForSearchDropsBlankAndPaddedKeywords() {
            Assert.Equal("error|warn", MainWindow.GetPatternStringForSearch("error| |warn"));
            // Padding is trimmed and the trailing empty entry disappears.
            Assert.Equal("err.*|warn", MainWindow.GetPatternStringForSearch(" err.* |warn|"));
        }
    }
}
