namespace MelnoLia.Utilities
{
    public static class Misc
    {
        /// <summary>
        /// Number format with the given count of decimals, e.g. ("#,##0", 2) gives "#,##0.00".
        /// </summary>
        public static string Format(string pattern, int precision)
        {
            return precision > 0 ? pattern + "." + new string('0', precision) : pattern;
        }
    }
}
