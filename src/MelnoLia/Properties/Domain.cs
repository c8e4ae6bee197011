namespace MelnoLia.Properties
{
    /// <summary>
    /// Facts of the program's text domain.
    /// </summary>
    internal static class Domain
    {
        /// <summary>
        /// Culture of the built-in texts (the reference English), which needs no translation pack.
        /// </summary>
        public const string ReferenceCulture = "en-US";
    }
}
