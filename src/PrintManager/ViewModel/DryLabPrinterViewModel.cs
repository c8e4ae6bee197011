/*
 * Shows a DryLab printer's master and up to three NCP slave printers for a status view, along with
 * the translated labels for the printing mode. Each slave slot takes the first, second or third
 * NCPPrinter in the DryLab SlavePrinters list, in list order, and skips slaves of any other type.
 * If a slot has no NCP printer but the configuration lists DryLab printers, the slot falls back to
 * the view model's own Printer, so the slot stays visible. Each slot status comes from the NCP
 * printer's alarm and quality warning. Any non-NCP printer in a slot shows as Offline.
 */
using System.Linq;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using MelnoLia.MvvmLight.Observable;
using MelnoLia.SDKPrinters.Drylab;
using MelnoLia.SDKPrinters.NCP;
using MelnoLia.SDKPrinters;
using MelnoLia.SDKPrinters.Fuji;
using PrintManager.Model;
using System.Runtime.CompilerServices;
using System.Timers;

namespace PrintManager.ViewModel
{
    /// <summary>
    /// the view model of the DryLab printer
    /// </summary>
    class DryLabPrinterViewModel : PrinterViewModel
    {
        #region Constructors


        /// <summary>
        /// Usa SDKPrinters with DryLab Variant
        /// </summary>
        /// <param name="printerSdk">Printer from SDKPrinters with DryLab
        /// Variant</param>
        public DryLabPrinterViewModel(Printer printerSdk) : base(printerSdk)
        {
        }


        /// <summary>
        /// usa PrinterCfg with card information
        /// </summary>
        /// <param name="cfg">printer cfg with card information</param>
        [GalaSoft.MvvmLight.Ioc.PreferredConstructor]
        public DryLabPrinterViewModel(PrinterCfg cfg) : base(cfg)
        {
        }

        #endregion

        #region CustomViewModel

        #region Properties
        public DryLabPrinter DryLabPrinter
        {
            get
            {
                // Null when the wrapped printer is not a DryLabPrinter. Every getter below then
                // skips the slave list and can only return the fallback or null.
                return this.Printer as DryLabPrinter;
            }
        }

        #endregion

        #endregion

        #region Printer Properties

        [DependsOn("Printer.MasterPrinter")]
        public Printer MasterPrinter
        {
            get { return DryLabPrinter != null ? DryLabPrinter.MasterPrinter : null; }
        }

        /// <summary>
        /// The dependencies on Count and Item[] are there so the slot is recomputed when slaves are
        /// added, removed or replaced, not only when the whole collection is swapped.
        /// </summary>
        [DependsOn("Printer.SlavePrinters", "Printer.SlavePrinters.Count", "Printer.SlavePrinters.Item[]")]
        public Printer Slave1Printer
        {
            get
            {
                Printer p = null;
                if (DryLabPrinter != null)
                    p = DryLabPrinter.SlavePrinters.FirstOrDefault(Printer => Printer is NCPPrinter);

                // This Printer is the view model's own printer, not a slave. It is returned only
                // when no NCP slave was found and the configuration has at least one DryLab entry.
                // With no entries the result is null and the slot is hidden.
                if (p == null && PrinterCfg != null && PrinterCfg.DryLabPrinters != null && PrinterCfg.DryLabPrinters.Count > 0)
                    return Printer;
                else
                    return p;
            }
        }

        [DependsOn("Printer.SlavePrinters", "Printer.SlavePrinters.Count", "Printer.SlavePrinters.Item[]")]
        public Printer Slave2Printer
        {
            get
            {
                Printer p = null;
                // cp counts the NCP slaves already passed. Take slaves [NCP a, Fuji f, NCP b]: the
                // filter leaves [a, b], a raises cp to 1, and b is taken because cp is then 1.
                int cp = 0;
                if (DryLabPrinter != null)
                {
                    foreach (Printer Printer in DryLabPrinter.SlavePrinters.Where(Printer => Printer is NCPPrinter))
                    {
                        if (cp == 1)
                        {
                            p = Printer;
                            break;
                        }
                        cp++;
                    }
                }

                // This is outside the loop, so Printer refers to the property again, not to the
                // loop variable of the same name.
                if (p == null && PrinterCfg != null && PrinterCfg.DryLabPrinters != null && PrinterCfg.DryLabPrinters.Count > 0)
                    return Printer;
                else
                    return p;
            }
        }

        [DependsOn("Printer.SlavePrinters", "Printer.SlavePrinters.Count", "Printer.SlavePrinters.Item[]")]
        public Printer Slave3Printer
        {
            get
            {
                Printer p = null;
                int cp = 0;
                if (DryLabPrinter != null)
                {
                    foreach (Printer Printer in DryLabPrinter.SlavePrinters.Where(Printer => Printer is NCPPrinter))
                    {
                        // This is the third NCP slave. With only two NCP slaves the loop ends with
                        // p still null, and the fallback below applies.
                        if (cp == 2)
                        {
                            p = Printer;
                            break;
                        }
                        cp++;
                    }
                }

                if (p == null && PrinterCfg != null && PrinterCfg.DryLabPrinters != null && PrinterCfg.DryLabPrinters.Count > 0)
                    return Printer;
                else
                    return p;
            }
        }

        [DependsOn("Slave1Printer")]
        public bool ShowSlavePrinter1
        {
            get
            {
                // This is true for a real slave and also for the fallback printer, so a slot can
                // be visible while its status is Offline.
                if (Slave1Printer == null)
                    return false;
                else
                    return true;
            }
        }

        /// <summary>
        /// Besides the slot itself, only the main printer's PrinterState is listed, not a state on
        /// the slave.
        /// </summary>
        [DependsOn("Slave1Printer", "Printer.PrinterState")]
        public SlavePrinterStatus SlavePrinter1Status
        {
            get
            {
                if (Slave1Printer is NCPPrinter)
                {
                    NCPPrinter s1 = Slave1Printer as NCPPrinter;
                    // An alarm takes precedence over a quality warning. Only
                    // QualityWarning.Nothing counts as Idle.
                    if (s1.HasPrinterAlarm)
                        return SlavePrinterStatus.Error;
                    else
                        if (s1.QualityWarning != QualityWarning.Nothing)
                            return SlavePrinterStatus.Warning;
                        else
                            return SlavePrinterStatus.Idle;

                }
                else
                    return SlavePrinterStatus.Offline;

            }
        }

        [DependsOn("Slave2Printer")]
        public bool ShowSlavePrinter2
        {
            get
            {
                if (Slave2Printer == null)
                    return false;
                else
                    return true;
            }
        }

        [DependsOn("Slave2Printer", "Printer.PrinterState")]
        public SlavePrinterStatus SlavePrinter2Status
        {
            get
            {
                if (Slave2Printer is NCPPrinter)
                {
                    NCPPrinter s2 = Slave2Printer as NCPPrinter;
                    if (s2.HasPrinterAlarm)
                        return SlavePrinterStatus.Error;
                    else
                        if (s2.QualityWarning != QualityWarning.Nothing)
                            return SlavePrinterStatus.Warning;
                        else
                            return SlavePrinterStatus.Idle;

                }
                else
                    return SlavePrinterStatus.Offline;

            }
        }

        [DependsOn("Slave3Printer")]
        public bool ShowSlavePrinter3
        {
            get
            {
                if (Slave3Printer == null)
                    return false;
                else
                    return true;
            }
        }

        [DependsOn("Slave3Printer", "Printer.PrinterState")]
        public SlavePrinterStatus SlavePrinter3Status
        {
            get
            {
                if (Slave3Printer is NCPPrinter)
                {
                    NCPPrinter s3 = Slave3Printer as NCPPrinter;
                    if (s3.HasPrinterAlarm)
                        return SlavePrinterStatus.Error;
                    else
                        if (s3.QualityWarning != QualityWarning.Nothing)
                            return SlavePrinterStatus.Warning;
                        else
                            return SlavePrinterStatus.Idle;

                }
                else
                    return SlavePrinterStatus.Offline;

            }
        }




        [DependsOn("PrinterCfg.PrintMode")]
        public string PrintingModeString
        {
            get
            {
                // OneJobTwoPrinters has no case, so it falls through to the empty string, as any
                // other value would.
                switch (PrinterCfg.PrintMode)
                {
                    case DryLabPrintMode.Failover:
                        return FailoverPrintingModeString;
                    case DryLabPrintMode.Balanced:
                        return BalancedPrintingModeString;
                }

                return string.Empty;

            }
        }

        public string MasterPrinterString
        {
            get
            {
                // Both arguments are verbatim strings. The text backslash-r-backslash-n is
                // rewritten as the text backslash-n, and no actual line-break characters are
                // produced. The same holds for the other label properties below.
                return PrintManager.Properties.Translations.Default.PrintManagerMainWindowUI_LabelStatusMasterPrinterText.Replace(@"\r\n", @"\n");
            }
        }

        public string SlavePrintersString
        {
            get
            {
                return PrintManager.Properties.Translations.Default.PrintManagerMainWindowUI_LabelStatusSlavePrintersText.Replace(@"\r\n", @"\n");
            }
        }

        public string PrintingModeTitleString
        {
            get
            {
                return PrintManager.Properties.Translations.Default.PrintManagerMainWindowUI_LabelStatusMultiplePrintingModeDescription.Replace(@"\r\n", @"\n");
            }
        }

        public string FailoverPrintingModeString
        {
            get
            {
                return PrintManager.Properties.Translations.Default.PrintManagerMainWindowUI_LabelStatusMultiplePrintingModeFailoverText.Replace(@"\r\n", @"\n");
            }
        }

        public string BalancedPrintingModeString
        {
            get
            {
                return PrintManager.Properties.Translations.Default.PrintManagerMainWindowUI_LabelStatusMultiplePrintingModeBalancedText.Replace(@"\r\n", @"\n");
            }
        }
        #endregion
    }
}
