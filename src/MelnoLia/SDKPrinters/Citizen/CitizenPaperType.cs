using System;

namespace MelnoLia.SDKPrinters.Citizen
{
    /// <summary>
    /// Type of paper inserted on printer
    /// </summary>
    public enum CitizenPaperType
    {
        /// <summary>
        /// Non-correctable (non-damage) paper
        /// </summary>
        NormalPaper = 0,
        /// <summary>
        /// Non-correctable, damage-indicating sticker
        /// </summary>
        Sticker = 1,
    }    
}
