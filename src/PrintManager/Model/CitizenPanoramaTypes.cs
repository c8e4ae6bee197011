/*
 * Panorama layouts of two or three parts, each with or without space, numbered 0 to 3 in order.
 * Each one has a LocalizedDescription key into the EnumStrings resources.
 */
using System.Diagnostics.CodeAnalysis;
using MelnoLia.SDKPrinters.Enums;
using PrintManager.HelperClasses;

namespace PrintManager.Model;

/// <summary>
/// The suppression lets the lowercase x member names pass the naming check.
/// </summary>
[SuppressMessage("ReSharper", "InconsistentNaming")]
public enum CitizenPanoramaTypes
{
    [LocalizedDescription("CitizenPanorama_x2_WithSpace", NameResourceType = typeof(EnumStrings))]
    x2_WithSpace,
    [LocalizedDescription("CitizenPanorama_x3_WithSpace", NameResourceType = typeof(EnumStrings))]
    x3_WithSpace,
    [LocalizedDescription("CitizenPanorama_x2", NameResourceType = typeof(EnumStrings))]
    x2,
    [LocalizedDescription("CitizenPanorama_x3", NameResourceType = typeof(EnumStrings))]
    x3
}
