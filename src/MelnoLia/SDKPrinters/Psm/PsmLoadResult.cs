namespace MelnoLia.SDKPrinters.Psm;

/// <summary>Outcome of loading the PSM SDK.</summary>
internal enum PsmLoadResult
{
    /// <summary>
    /// Ok is first and zero, so a default value reads as success.
    /// </summary>
    Ok,
    NotFound,
    LoadError,
}
