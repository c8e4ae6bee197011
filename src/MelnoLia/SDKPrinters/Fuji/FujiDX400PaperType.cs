namespace MelnoLia.SDKPrinters.Fuji;

/// <summary>
/// Members and values up to Sticker match FujiPaperType one for one. A value cast between the two
/// enums keeps its meaning only while they stay alike.
/// </summary>
public enum FujiDX400PaperType : int
{
    Glossy = 0,
    Luster = 1,
    Slik = 2,
    Matte = 3,
    CanvasTexture = 4,
    Pearl = 5,
    Sticker = 6,
    Tachikiri = 7,
}
