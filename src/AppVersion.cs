namespace SELSAVIO.APP_VERSION
{
    public static class AppVersion
    {
        /// <summary>
        /// Set for the Arabic build, whose text reads right to left.
        /// </summary>
        public static bool IS_ARABIC_VERSION = false;
    }
}
