using System.Collections.Generic;

namespace SELSAVIO.I18N
{
    /// <summary>
    /// Localized text from the localization table; a key with no row gives the key itself.
    /// </summary>
    public static class I18n
    {
        public static string T(string key)
        {
            string text;
            return GDSManager.Instance.localizationGDS.TryGetValue(key, out text) ? text : key;
        }

        /// <summary>
        /// The text with each %{name} filled from args.
        /// </summary>
        public static string T(string key, Dictionary<string, object> args)
        {
            var text = T(key);
            foreach (var arg in args)
                text = text.Replace("%{" + arg.Key + "}", System.Convert.ToString(arg.Value));
            return text;
        }
    }
}
