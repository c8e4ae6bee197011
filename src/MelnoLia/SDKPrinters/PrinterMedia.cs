using System.Collections.Generic;
using MelnoLia.Units;

namespace MelnoLia.SDKPrinters
{
    /// <summary>
    /// Base of every printer media (paper, ribbon, roll): its name, the spooler's paper, tray and
    /// page ids, the printable areas and the automatic cut settings.
    /// </summary>
    public abstract class PrinterMedia
    {
        public virtual string Name { get; set; }

        public int SpoolerPaperType { get; set; }
        public int SpoolerTrayNumber { get; set; }
        public int SpoolerPageId { get; set; }

        public UnitArea UsefulArea { get; set; } = UnitArea.Empty;
        public List<UnitArea> AreasSet { get; set; } = new List<UnitArea>();

        public UnitValue AutoCutTopMargin { get; set; }
        public UnitValue AutoCutBottomMargin { get; set; }
        public UnitValue AutoCutLeftMargin { get; set; }
        public UnitValue AutoCutRightMargin { get; set; }

        public bool AutoPrintInCenter { get; set; }
        public bool AutoCutOnCenter { get; set; }
        public UnitValue AutoCutOnCenterOffsetPlus { get; set; }
        public UnitValue AutoCutOnCenterOffsetMinus { get; set; }
    }

    /// <summary>
    /// The media values are structs, so a clone is a copy.
    /// </summary>
    internal static class PrinterMediaValues
    {
        public static UnitValue Clone(this UnitValue value) => value;
        public static UnitArea Clone(this UnitArea value) => value;
    }
}
