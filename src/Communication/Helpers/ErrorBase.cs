namespace Communication.API
{
    public enum ErrorCode
    {
        None = 0,
    }
}

namespace Communication.Helpers
{
    /// <summary>
    /// Error part of a licence server answer; Code None means no error.
    /// </summary>
    internal class ErrorBase
    {
        public Communication.API.ErrorCode Code { get; set; }
        public string Message { get; set; }
    }

    /// <summary>
    /// The licence server could not be reached.
    /// </summary>
    internal class ConnectionError : ErrorBase
    {
        public System.Exception Exception { get; set; }
    }

    /// <summary>
    /// What a licence server call brought back: the licence info or a code.
    /// </summary>
    internal class LicenceCallData
    {
        public LicenceInfo LicenceInfo { get; set; }
        public string Code { get; set; }
    }

    internal abstract class LicenceCallResult
    {
        public bool CorrectCall { get; set; }
        public LicenceCallData Data { get; set; }
    }

    internal class LicenceInfoCallResult : LicenceCallResult { }
    internal class UpdateLicenceInfoCallResult : LicenceCallResult { }
    internal class ActivateLicenceCallResult : LicenceCallResult { }
    internal class DeactivateLicenceCallResult : LicenceCallResult { }
}
