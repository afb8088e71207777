using System.Linq;

namespace RMServerLog {
    public partial class MainWindow {
        /// <summary>
        /// A search typed as a regex between slashes comes back without them; other text as it is.
        /// </summary>
        public static string RemoveDelimitersRegex(string keywords) {
            if (keywords.Length > 1 && keywords.StartsWith("/") && keywords.EndsWith("/")) {
                return keywords.Substring(1, keywords.Length - 2);
            }
            return keywords;
        }

        /// <summary>
        /// The trimmed, non-blank keywords joined by '|' into one regex; a keyword's own regex syntax stays.
        /// </summary>
        public static string GetPatternStringForSearch(string keywords) {
            return string.Join("|", keywords.Split('|')
                                            .Select(k => k.Trim())
                                            .Where(k => k.Length > 0));
        }
    }
}
