namespace CALROREX.ApiClient
{
    /// <summary>
    /// Result status for CALROREX operations.
    /// </summary>
    public enum CalrorexStatus
    {
        /// <summary>
        /// Zero is the default value, so an unset status reads as Ok.
        /// </summary>
        Ok = 0,
        Unavailable = 1,
        Unauthorized = 2,
        RateLimited = 3,
        HttpError = 4,
        ApiError = 5,
        Timeout = 6,
        NetworkError = 7
    }
}
