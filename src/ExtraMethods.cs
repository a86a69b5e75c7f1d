/*
 * Formats whole numbers with comma thousands grouping, whatever the device's culture.
 */
using System.Globalization;

public static class ExtraMethods
{
    /// <summary>
    /// 1234567 becomes "1,234,567".
    /// </summary>
    public static string FormatWithComma(long value)
    {
        return value.ToString("N0", CultureInfo.InvariantCulture);
    }
}
