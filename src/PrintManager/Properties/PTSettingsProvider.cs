namespace PrintManager.Properties
{
    /// <summary>
    /// Keeps the user-scoped settings in the per-user configuration file.
    /// </summary>
    internal class PTSettingsProvider : System.Configuration.LocalFileSettingsProvider
    {
    }
}
