/*
 * Shows the current Fuji media's paper counts, ink levels, paper type and colour descriptions for
 * a view. Each getter casts Printer.CurrentMedia to FujiMedia and falls back to an empty string or
 * 0 when the media is not Fuji media. UseFullPrint decides whether the remaining-count text uses
 * the full-print count or the plain count. PaperRemains and PaperRemainsString build the same
 * text, but only PaperRemains is tied to CurrentMedia changes through DependsOn.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using MelnoLia.MvvmLight.Observable;
using MelnoLia.SDKPrinters;
using MelnoLia.SDKPrinters.Fuji;
using PrintManager.Model;
using System.Windows;

namespace PrintManager.ViewModel
{
    /// <summary>
    /// the view model of the Fuji DX100 printer
    /// </summary>
    class FujiDX100PrinterViewModel : PrinterViewModel
    {
        /// <summary>
        /// printer sdk constructor
        /// </summary>
        /// <param name="printerSdk"></param>
        public FujiDX100PrinterViewModel(Printer printerSdk) : base(printerSdk)
        {
        }

        /// <summary>
        /// printer config constructor
        /// </summary>
        /// <param name="cfg"></param>
        [GalaSoft.MvvmLight.Ioc.PreferredConstructor]
        public FujiDX100PrinterViewModel(PrinterCfg cfg) : base(cfg)
        {
        }

        #region Printer Info        

        [DependsOn("Printer.CurrentMedia")]
        public string PaperRemains
        {
            get
            {
                FujiMedia media = this.Printer.CurrentMedia as FujiMedia;
                // A zero or negative maximum hides the count entirely. For example, 120 remaining
                // of 400 gives "(120/400)".
                if (media != null && media.PrinterMaxPrint > 0)
                    return string.Format("({0}/{1})", UseFullPrint ? media.PrinterRemainFullPrint : media.PrinterRemainPrint, media.PrinterMaxPrint);
                else
                    return string.Empty;
            }
        }

        [DependsOn("Printer.CurrentMedia")]
        public FujiMedia Media
        {
            get { return Printer.CurrentMedia as FujiMedia; }
        }


        [DependsOn("Printer.EnableMediaTrigger")]
        public bool ShowPaperInfo
        {
            get
            {
                // This is a constant true despite its dependency, so MediaNameTextBlockMaxWidth
                // always gives 330.
                return true;
            }
        }

        [DependsOn("ShowPaperInfo")]
        public int MediaNameTextBlockMaxWidth
        {
            get
            {
                if (ShowPaperInfo)
                    return 330;
                else
                    return 420;
            }
        }

        /// <summary>
        /// Unlike the ink properties, this and Color2Desc declare no DependsOn on
        /// Printer.CurrentMedia.
        /// </summary>
        public string Color1Desc
        {
            get
            {
                FujiMedia media = this.Printer.CurrentMedia as FujiMedia;

                if (media != null)
                    return media.Color1Desc;
                else
                    return string.Empty;

            }
        }

        public string Color2Desc
        {
            get
            {
                FujiMedia media = this.Printer.CurrentMedia as FujiMedia;

                if (media != null)
                    return media.Color2Desc;
                else
                    return string.Empty;

            }
        }



        /// <summary>
        /// Shows the remaining count of full prints instead of the plain remaining prints.
        /// </summary>
        public bool UseFullPrint { get; set; }

        #region Commands

        private RelayCommand changeMediaCommand;
        /// <summary>
        /// Exposes the backing field as it stands. Nothing in this class assigns it.
        /// </summary>
        public RelayCommand ChangeMediaCommand
        {
            get { return changeMediaCommand; }
        }

        #endregion


        [DependsOn("Printer.CurrentMedia")]
        public double YellowInk
        {
            get
            {
                // The result 0 stands both for an empty ink level and for media that is not Fuji
                // media. The other ink getters follow the same rule.
                FujiMedia media = this.Printer.CurrentMedia as FujiMedia;

                if (media != null)
                    return media.YellowInk;
                else
                    return 0;

            }
        }

        [DependsOn("Printer.CurrentMedia")]
        public double BlackInk
        {
            get
            {
                FujiMedia media = this.Printer.CurrentMedia as FujiMedia;

                if (media != null)
                    return media.BlackInk;
                else
                    return 0;

            }
        }

        [DependsOn("Printer.CurrentMedia")]
        public double CyanInk
        {
            get
            {
                FujiMedia media = this.Printer.CurrentMedia as FujiMedia;

                if (media != null)
                    return media.CyanInk;
                else
                    return 0;

            }
        }

        [DependsOn("Printer.CurrentMedia")]
        public double MagentaInk
        {
            get
            {
                FujiMedia media = this.Printer.CurrentMedia as FujiMedia;

                if (media != null)
                    return media.MagentaInk;
                else
                    return 0;

            }
        }

        [DependsOn("Printer.CurrentMedia")]
        public double PinkInk
        {
            get
            {
                FujiMedia media = this.Printer.CurrentMedia as FujiMedia;

                if (media != null)
                    return media.PinkInk;
                else
                    return 0;

            }
        }

        [DependsOn("Printer.CurrentMedia")]
        public double SkyBlueInk
        {
            get
            {
                FujiMedia media = this.Printer.CurrentMedia as FujiMedia;

                if (media != null)
                    return media.SkyBlueInk;
                else
                    return 0;

            }
        }

        [DependsOn("Printer.CurrentMedia")]
        public double MaintenanceCartridgeInk
        {
            get
            {
                FujiMedia media = this.Printer.CurrentMedia as FujiMedia;

                // The maintenance cartridge level is read from the media's MaintenanceCartridge
                // member.
                if (media != null)
                    return media.MaintenanceCartridge;
                else
                    return 0;

            }
        }

        public string PaperTypeString
        {
            get
            {
                FujiMedia media = this.Printer.CurrentMedia as FujiMedia;

                if (media != null)
                {
                    // The paper type text needs the printer's driver as well as the media, because
                    // the company code selects the format.
                    FujiPrinterDriver driver = this.Printer.PrinterDriver as FujiPrinterDriver;

                    // Company code "1" adds the paper type name as a third part. Every other code
                    // shows only the type and the finish, separated by a space.
                    if (driver.CompanyCode == "1")
                        return string.Format("{0} {1} {2}", media.PaperType, media.PaperFinishType, media.PaperTypeName);
                    else
                        return string.Format("{0} {1}", media.PaperType, media.PaperFinishType);
                }
                else
                    return string.Empty;
            }
        }

        public string PaperRemainsString
        {
            get
            {
                FujiMedia media = this.Printer.CurrentMedia as FujiMedia;
                // Same text as PaperRemains, including the zero-maximum guard, but with no
                // DependsOn attribute.
                if (media != null && media.PrinterMaxPrint > 0)
                    return string.Format("({0}/{1})", UseFullPrint ? media.PrinterRemainFullPrint : media.PrinterRemainPrint, media.PrinterMaxPrint);
                else
                    return string.Empty;
            }
        }



        #endregion

    }
}
