/// <summary>
/// Text forms of numbers for the labels.
/// </summary>
public static class Formatter
{
    /// <summary>
    /// Seconds as "hh:mm:ss"; with showDays, whole days lead as "1d 02:03:04".
    /// </summary>
    public static string FormatTime(long seconds, bool showDays)
    {
        long days = showDays ? seconds / 86400 : 0;
        seconds -= days * 86400;
        string time = string.Format("{0:00}:{1:00}:{2:00}", seconds / 3600, seconds / 60 % 60, seconds % 60);
        return days > 0 ? days + "d " + time : time;
    }
}
