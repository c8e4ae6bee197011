/*
 * Shows how much of a Citizen printer's current media is used, for a view. The used percentage is
 * read from the media, turned into a gauge angle, and the angle is then sorted into a status
 * level. The DependsOn attributes chain these three properties to Printer.CurrentMedia, so a media
 * change is meant to refresh all of them.
 */
using System.Linq;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using MelnoLia.MvvmLight.Observable;
using MelnoLia.SDKPrinters;
using MelnoLia.SDKPrinters.Citizen;
using GalaSoft.MvvmLight.Ioc;
using PrintManager.Model;
using System.Windows;
using System.Windows.Threading;

namespace PrintManager.ViewModel
{
    /// <summary>
    /// Custom printer specialization for Citizen Microdriver
    /// </summary>
    class CitizenPrinterViewModel : PrinterViewModel
    {

        #region Constructors

        /// <summary>
        /// Usa SDKPrinters with CBM Printer
        /// </summary>
        /// <param name="printerSdk">Printer from SDKPrinters with CBM Variant</param>
        public CitizenPrinterViewModel(Printer printerSdk) : base(printerSdk)
        {            
        }

        /// <summary>
        /// usa PrinterCfg with card information
        /// </summary>
        /// <param name="cfg">printer cfg with card information</param>
        [PreferredConstructor]
        public CitizenPrinterViewModel(PrinterCfg cfg) : base(cfg)
        {
        }
        #endregion

        #region CustomViewModel

        #region Properties

        [DependsOn("Printer.CurrentMedia")]
        public double? MediaUsageValue
        {
            get
            {
                // Any media that is not CitizenMedia, or no media at all, gives null rather than a
                // percentage.
                CitizenMedia media = this.Printer.CurrentMedia as CitizenMedia;
                if (media != null)
                {
                    return media.UsedPercentage;
                }
                else
                    return null;
            }
        }
        [DependsOn("MediaUsageValue")]
        public double? MediaUsageGaugeAngel
        {
            get
            {
                // The angle grows by 2.9 degrees per percent from -90: 0% gives -90, 50% gives 55,
                // 100% gives 200. Nothing limits the result to that range.
                if (MediaUsageValue != null)
                    return (-90 + 2.9 * (float)MediaUsageValue);
                else
                    return null;
            }
        }

        [DependsOn("MediaUsageValue")]
        public MediaStatusLevel MediaUsageLevel
        {
            get
            {
                // The level is taken from the angle, not the percentage. Angle 90 is about 62.1%
                // used, 60 about 51.7%, and 10 about 34.5%. For example, 40% gives -90 + 116 = 26,
                // which is Low.
                if (MediaUsageGaugeAngel != null)
                {
                    if (MediaUsageGaugeAngel >= 90)
                        return MediaStatusLevel.High;
                    else
                    {
                        if (MediaUsageGaugeAngel >= 60)
                            return MediaStatusLevel.Medium;
                        else
                        {
                            if (MediaUsageGaugeAngel >= 10)
                                return MediaStatusLevel.Low;
                            else
                                return MediaStatusLevel.Unknown;
                        }
                    }
                }
                else
                {
                    // No Citizen media gives Unknown, the same level as usage below about 34.5%.
                    return MediaStatusLevel.Unknown;
                }
            }
        }
        #endregion


        #endregion

    }
}
