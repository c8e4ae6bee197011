/*
 * Wraps a Fuji media entry and computes its display text once: the trimmed, upper-cased name, or
 * an empty string when the name is null.
 */
using MelnoLia.SDKPrinters.Fuji;
using System.Diagnostics;

namespace PrintManager.ViewModel
{
    internal sealed class CatalogPaperItem
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly FujiDX400Media media;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string text;

        public CatalogPaperItem(FujiDX400Media media)
        {
            this.media = media;
            // ToUpper uses the current culture.
            this.text = media.Name?.Trim()?.ToUpper() ?? string.Empty;
        }

        public FujiDX400Media Media => this.media;

        public string Text => this.text;
    }
}
