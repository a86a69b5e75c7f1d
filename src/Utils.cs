using SELSAVIO;

public static class Utils
{
    /// <summary>
    /// Turns the tables' brace arrays into JSON: "{{1,2,3}}" becomes "[[1,2,3]]".
    /// </summary>
    public static string ParseCSVArray(string src)
    {
        return src.Replace('{', '[').Replace('}', ']');
    }

    /// <summary>
    /// An alliance name with its tag in brackets: "[TAG]Name".
    /// </summary>
    public static string AddBrackets(string tag, string name)
    {
        return "[" + tag + "]" + name;
    }

    public static void enabledButton(UIButton button)
    {
        button.isEnabled = true;
    }

    public static void disabledButton(UIButton button)
    {
        button.isEnabled = false;
    }

    /// <summary>
    /// Gives the window the paper of a window with horizontal tabs.
    /// </summary>
    public static void setHNavigationWindowPaper(GKWindow window)
    {
        window.paper = "hnavigation";
    }
}
