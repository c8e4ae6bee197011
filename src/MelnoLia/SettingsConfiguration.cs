using System;

/// <summary>
/// Application-wide settings read by the PNG mask parser and the MS format import.
/// </summary>
public class SettingsConfiguration
{
    public static SettingsConfiguration Instance { get; } = new SettingsConfiguration();

    /// <summary>Parses a mask in bands on several threads.</summary>
    public bool MultiThreadingAllowParsing { get; set; }

    public int NumOfThreadsForParsing { get; set; } = Environment.ProcessorCount;

    /// <summary>Dpi of "unrand" files, whose names give their size in pixels.</summary>
    public int DefaultUnrandResolution { get; set; } = 300;
}
