using System.Linq;

/// <summary>
/// Puts right-to-left text in display order for labels that draw left to right.
/// </summary>
public static class GKRTL
{
    public static string Convert(string text)
    {
        return new string(text.Reverse().ToArray());
    }

    /// <summary>
    /// Converts each line on its own, so the lines keep their order; lineBreak joins them ("\n"
    /// when null).
    /// </summary>
    public static string MultilineConvert(UILabel label, string text, int width, string lineBreak)
    {
        return string.Join(lineBreak ?? "\n", text.Split('\n').Select(Convert));
    }
}
