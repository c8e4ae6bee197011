namespace CALROREX.ApiModels
{
    /// <summary>
    /// CALROREX role values.
    /// </summary>
    public enum CalrorexRole
    {
        /// <summary>
        /// Read is the default value, so an unset role grants read only.
        /// </summary>
        Read,
        ReadWrite
    }
}
