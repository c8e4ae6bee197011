namespace MelnoLia.SDKPrinters.Psm;

/// <summary>Outcome of loading the PSM SDK.</summary>
internal enum PsmLoadCode
{
    /// <summary>
    /// Found is first and zero, so a default value reads as success.
    /// </summary>
    Found,
    NotFound,
    Error,
}

/// <summary>Outcome of loading the PSM SDK with the text that is logged for it.</summary>
internal sealed class PsmLoadResult
{
    public PsmLoadCode Code { get; set; }

    public string Text { get; set; }
}
