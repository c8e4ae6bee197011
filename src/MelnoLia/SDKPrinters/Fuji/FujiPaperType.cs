/*
 * Paper finishes as int values 0 to 6, from Glossy to Sticker.
 */
namespace MelnoLia.SDKPrinters.Fuji;

public enum FujiPaperType : int
{
    Glossy = 0,
    Luster = 1,
    Slik = 2,
    Matte = 3,
    CanvasTexture = 4,
    Pearl = 5,
    Sticker = 6,
}
