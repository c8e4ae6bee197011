namespace MelnoLia.SDKPrinters.Psm;

/// <summary>
/// Identifies which printer family's state model is in use.
/// </summary>
internal enum PsmEventModel
{
    /// <summary>
    /// Dx400 is zero, so a default value selects Dx400, not Epson.
    /// </summary>
    Epson = 1,

    Dx400 = 0,
}
