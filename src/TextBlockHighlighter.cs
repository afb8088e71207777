/*
 * Attached properties that render a TextBlock's text with keyword matches shown as highlighted
 * runs. Setting the text, the keywords or the brush on a TextBlock rebuilds all of its Inlines.
 * The keywords are turned into a regex pattern through MainWindow helpers. Text between matches
 * becomes plain runs, and each match becomes a styled run. Empty keywords, no matches or an
 * invalid pattern all fall back to a single plain run of the text.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Text.RegularExpressions;

namespace RMServerLog {
  public static class TextBlockHighlighter {
    public static readonly Regex allowedPattern = new Regex(@"0\\[dDsSwW](?:[+*?]?)$");
    /// <summary>
    /// The text to display; null is treated as empty when rendering.
    /// </summary>
    public static readonly DependencyProperty HighlightTextProperty = DependencyProperty.RegisterAttached(
      "HighlightText",
      typeof(string),
      typeof(TextBlockHighlighter),
      new PropertyMetadata(null, OnHighlightChanged));

    /// <summary>
    /// The keyword string; '|' separates entries when checking whether any keyword is present.
    /// </summary>
    public static readonly DependencyProperty KeywordsProperty = DependencyProperty.RegisterAttached(
      "Keywords",
      typeof(string),
      typeof(TextBlockHighlighter),
      new PropertyMetadata(null, OnHighlightChanged));

    /// <summary>
    /// Background brush for matched runs, OrangeRed by default; the foreground of matches is always
    /// red.
    /// </summary>
    public static readonly DependencyProperty HighlightBrushProperty = DependencyProperty.RegisterAttached(
      "HighlightBrush",
      typeof(Brush),
      typeof(TextBlockHighlighter),
      new PropertyMetadata(Brushes.OrangeRed, OnHighlightChanged));

    public static void SetHighlightText(DependencyObject element, string value) => element.SetValue(HighlightTextProperty, value);
    public static string GetHighlightText(DependencyObject element) => (string)element.GetValue(HighlightTextProperty);

    public static void SetKeywords(DependencyObject element, string value) => element.SetValue(KeywordsProperty, value);
    public static string GetKeywords(DependencyObject element) => (string)element.GetValue(KeywordsProperty);

    public static void SetHighlightBrush(DependencyObject element, Brush value) => element.SetValue(HighlightBrushProperty, value);
    public static Brush GetHighlightBrush(DependencyObject element) => (Brush)element.GetValue(HighlightBrushProperty);

    /// <summary>
    /// All three properties share this callback, so changing any of them re-renders; targets that
    /// are not TextBlocks are ignored.
    /// </summary>
    private static void OnHighlightChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
      if (!(d is TextBlock tb)) return;
      UpdateHighlight(tb);
    }

    private static void UpdateHighlight(TextBlock tb) {
      string text = GetHighlightText(tb) ?? string.Empty;
      string keywords = GetKeywords(tb) ?? string.Empty;
      Brush brush = GetHighlightBrush(tb) ?? Brushes.OrangeRed;

      // Existing inlines are always discarded first, so each update rebuilds the content from
      // scratch.
      tb.Inlines.Clear();

      if (string.IsNullOrEmpty(keywords)) {
        tb.Inlines.Add(new Run(text));
        return;
      }
      keywords = MainWindow.RemoveDelimitersRegex(keywords);
      string pattern = MainWindow.GetPatternStringForSearch(keywords);

      // This list is built only to tell whether any non-blank keyword remains, e.g. " | " yields
      // none; the matching itself uses pattern.
      var keywordList = keywords.Split(new[] { '|' }, System.StringSplitOptions.RemoveEmptyEntries)
                                .Select(k => k.Trim())
                                .Where(k => !string.IsNullOrEmpty(k))
                                .ToArray();
      if (keywordList.Length == 0) {
        tb.Inlines.Add(new Run(text));
        return;
      }

      try {
        var regex = new Regex(pattern, RegexOptions.IgnoreCase);
        int lastIndex = 0;
        var matches = regex.Matches(text);

        if (matches.Count == 0) {
          tb.Inlines.Add(new Run(text));
          return;
        }

        // Matches come in ascending order without overlap. For "abcXYZdef" with a match "XYZ" at
        // index 3, the loop adds "abc", then a highlighted "XYZ", and sets lastIndex to 6.
        foreach (Match m in matches) {
          if (m.Index > lastIndex) {
            tb.Inlines.Add(new Run(text.Substring(lastIndex, m.Index - lastIndex)));
          }
          var highlightRun = new Run(text.Substring(m.Index, m.Length)) {
            Background = brush,
            Foreground = Brushes.Red,
            FontWeight = FontWeights.SemiBold
          };
          tb.Inlines.Add(highlightRun);

          lastIndex = m.Index + m.Length;
        }

        // Adds any unmatched text after the last match, "def" in that example.
        if (lastIndex < text.Length) {
          tb.Inlines.Add(new Run(text.Substring(lastIndex)));
        }
      }
      catch (System.ArgumentException) {
        // Regex invalid -> just show plain text
        tb.Inlines.Clear();
        tb.Inlines.Add(new Run(text));
      }
    }
  }
}
