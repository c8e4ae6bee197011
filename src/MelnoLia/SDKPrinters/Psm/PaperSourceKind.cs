namespace MelnoLia.SDKPrinters.Psm;

/// <summary>
/// The kinds of paper sources a printer can be loaded from — a continuous roll or
/// cut-sheet cassettes.
/// </summary>
public enum PaperSourceKind
{
    /// <summary>A continuous paper roll.</summary>
    Roll = 0,

    /// <summary>A paper cassette.</summary>
    Cassette = 1,
}
