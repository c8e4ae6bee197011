/*
 * Describes one media kind by code, reserved code and paper type, with an equality test that works
 * as a pattern match and a copy method. Equals treats an empty AlternativeCode or an empty
 * UsefulArea on the other object as a wildcard, so a lookup pattern with those unset matches any
 * media sharing its Code and PaperType. GetHashCode therefore hashes only code and paper type,
 * keeping matching pairs in the same bucket.
 */
using System;
using System.Linq;
using MelnoLia.Units;

namespace MelnoLia.SDKPrinters.Citizen {
    public partial class CitizenMedia : PrinterMedia {
        private readonly string code;
        private readonly string reservedCode;
        private readonly CitizenPaperType paperType;

        public CitizenMedia(string code, string reservedCode, CitizenPaperType paperType) {
            this.code = code;
            this.reservedCode = reservedCode;
            this.paperType = paperType;
        }

        /// <summary>
        /// Share of the media already printed, 0 to 100.
        /// </summary>
        public double UsedPercentage { get; set; }

        /// <summary>
        /// Code compares ordinally and case-sensitively, AlternativeCode ignoring case. The
        /// wildcard applies only to other, so the test is not symmetric: media with AlternativeCode
        /// "A1" equals a copy with none, but the copy does not equal it.
        /// </summary>
        protected bool Equals(CitizenMedia other) {
            return string.Equals(Code, other.Code) &&
                   (string.Equals(AlternativeCode, other.AlternativeCode, StringComparison.InvariantCultureIgnoreCase) ||
                    string.IsNullOrEmpty(other.AlternativeCode))
                   && PaperType == other.PaperType &&
                   (UsefulArea.Equals(other.UsefulArea) || other.UsefulArea.Equals(UnitArea.Empty));
        }

        public override bool Equals(object obj) {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            return obj is CitizenMedia && Equals((CitizenMedia)obj);
        }

        /// <summary>
        /// unchecked lets the multiply by 397 wrap on overflow instead of throwing. AlternativeCode
        /// and UsefulArea do not feed the hash, since a pattern with them empty equals any value.
        /// </summary>
        public override int GetHashCode() {
            unchecked {
                // A null code contributes 0 before the paper type is mixed in.
                int hashCode = code != null ? code.GetHashCode() : 0;
                hashCode = (hashCode * 397) ^ (int) paperType;
                return hashCode;
            }
        }

        public string Code {
            get { return code; }
        }

        public string AlternativeCode {
            get { return reservedCode; }
        }
        
        public CitizenPaperType PaperType {
            get { return paperType; }
        }

        public override string ToString() {
            return Code;
        }

        /// <summary>
        /// UsedPercentage is not copied, so the clone starts at 0.
        /// </summary>
        public CitizenMedia Clone() {
            var cloned = new CitizenMedia(code,reservedCode,paperType);

            cloned.SpoolerPaperType = SpoolerPaperType;
            cloned.SpoolerTrayNumber = SpoolerTrayNumber;
            cloned.SpoolerPageId = SpoolerPageId;

            cloned.UsefulArea = UsefulArea;
            // Builds a new list holding each area's Clone, so adding or removing areas on the copy
            // leaves this list unchanged.
            cloned.AreasSet = AreasSet.Select(a=>a.Clone()).ToList();
            cloned.AutoCutTopMargin = AutoCutTopMargin.Clone();
            cloned.AutoCutBottomMargin = AutoCutBottomMargin.Clone();
            cloned.AutoCutLeftMargin = AutoCutLeftMargin.Clone();
            cloned.AutoCutRightMargin = AutoCutRightMargin.Clone();
            cloned.AutoPrintInCenter = AutoPrintInCenter;
            cloned.AutoCutOnCenter = AutoCutOnCenter;
            cloned.AutoCutOnCenterOffsetPlus = AutoCutOnCenterOffsetPlus.Clone();
            cloned.AutoCutOnCenterOffsetMinus = AutoCutOnCenterOffsetMinus.Clone();

            return cloned;
        }
    }
}
