/*
 * Declares a print document for panorama prints on a Citizen printer. It has enums naming the
 * section of an image and the panorama layout, drawing hooks for portrait and landscape sections,
 * and page and document overrides. Its fields hold the panorama size, type, overlay and gap sizes,
 * target printer, DPI, devmode format, colour-management flag and document name, plus a working
 * bitmap and its Graphics.
 */
using System.Drawing;
using System.ComponentModel;
using MelnoLia.SDKPrinters.Exceptions;
using MelnoLia.Units;
using MelnoLia.SDKPrinters.Windows;
using MelnoLia.SDKPrinters.HelperClasses;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;

namespace MelnoLia.SDKPrinters.Citizen
{
    public class CitizenPanoramaPrintDocument : PrintDocument
    {
        /// <summary>
        /// Position of one printed piece within the whole panorama image: the first, a middle one,
        /// or the last.
        /// </summary>
        public enum ImageSection { First, Middle, Last }
        /// <summary>
        /// The Description texts are the display labels. Both WithSpace layouts are labelled with a
        /// 3mm space, and x2 and x3 carry no space.
        /// </summary>
        public enum PanoramaTypes
        {
            [Description("x2 (with 3mm space)")]
            x2_WithSpace,
            [Description("x3 (with 3mm space)")]
            x3_WithSpace,
            [Description("x2")]
            x2,
            [Description("x3")]
            x3
        };

        /// <summary>
        /// The white margins are given in pixels at the top and bottom here, and at the left and
        /// right in the landscape variant.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void printImagePortrait(Bitmap bitmap, ImageSection section, int topWhitePixels, int bottomWhitePixels)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void printImageLandscape(Bitmap bitmap, ImageSection section, int leftWhitePixels, int rightWhitePixels)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void printDebugInfo(Bitmap bitmap, bool landscape)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Graphics StartPage(decimal? logicalDpi)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void EndPage(FileInfo fInfo = null)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void EndDocument()
        {
        }

        private Bitmap workingImage = null;
        private readonly MelnoLia.Units.UnitSize panoramaSize;
        private readonly PanoramaTypes panoramaType;
        private readonly UnitValue overlaySize;
        private readonly UnitValue gapSize;
        private readonly CitizenCX2Printer printer;
        /// <summary>
        /// Starts at 0 and is the only DPI field that is not readonly.
        /// </summary>
        private decimal panoramaDpi = 0;
        private readonly DevmodeFormat devmodeFormat;
        private readonly bool programManageColors;
        private readonly string documentName;

        private Graphics workingGraphic = null;
    }
}
