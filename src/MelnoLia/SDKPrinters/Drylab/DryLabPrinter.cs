using MelnoLia.MvvmLight.ObservableExtensions;

namespace MelnoLia.SDKPrinters.Drylab
{
    /// <summary>
    /// Enumeration to the Print Modes available on DryLab 
    /// </summary>
    public enum DryLabPrintMode
    {
        /// <summary>
        /// The first printer on the list is used .. if this printer in not
        /// available the next is selected
        /// </summary>
        Failover,

        /// <summary>
        /// A Round robin between all printers on the list
        /// </summary>
        Balanced,

        /// <summary>
        /// One job is split between two printers
        /// </summary>
        OneJobTwoPrinters
    }

    /// <summary>
    /// Concrete class to implements the Printer variant DryLab.
    /// </summary>
    public class DryLabPrinter : Printer
    {

        #region Fields

        /// <summary>
        /// The default is an empty collection, so the view model can enumerate it before any slaves
        /// are added.
        /// </summary>
        private TrulyObservableCollection<Printer> slavePrinters = new TrulyObservableCollection<Printer>();
        private Printer masterPrinter;

        public DryLabPrinter(string printerName) : base(printerName)
        {
        }

        /// <summary>
        /// Refresh the Printer. Retrieve the last modification data or the
        /// Printer. Typically the sub classes should override this methods.
        /// </summary>
        public override void Refresh()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// A DryLab group has no driver of its own and always returns null here, so callers have to
        /// handle a null driver.
        /// </summary>
        public override PrinterDriver PrinterDriver
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Flag that indicate if printer provide SerialNumber
        /// </summary>
        public override bool HasSerialNumber
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Flag that indicate if printer provide Firmware Version
        /// </summary>
        public override bool HasFirmwareVersion
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Flag that indicate if printer provide Life Counter
        /// </summary>
        public override bool HasLifeCounter
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Select the current patch
        /// </summary>
        public override PrinterMedia CurrentMedia
        {
            get
            {
                return null;
            }
            set
            {

            }
        }

        /// <summary>
        /// Returns the supported patches by the printer
        /// </summary>
        public override PrinterMedia[] SupportedMedias
        {
            get
            {
                return null;
            }
        }


        /// <summary>
        /// Master Printer Property
        /// </summary>
        public Printer MasterPrinter
        {
            get { return masterPrinter; }
            set
            {
                Set(ref masterPrinter, value);

            }
        }

        /// <summary>
        /// PrintMode 
        /// </summary>
        public DryLabPrintMode PrintMode { get; set; }

        /// <summary>
        /// Slave Printers Collection
        /// </summary>
        public TrulyObservableCollection<Printer> SlavePrinters
        {
            get { return slavePrinters; }
            set
            {
                Set(ref slavePrinters, value);

            }
        }

        /// <summary>
        /// Printers Collection
        /// </summary>
        public TrulyObservableCollection<Printer> Printers
        {
            // Returns a new collection of the master and the slaves on every read, so changes made
            // to the result are lost and two reads never give the same instance.
            get {

                TrulyObservableCollection<Printer> x = new TrulyObservableCollection<Printer>();
                if (masterPrinter != null)
                    x.Add(masterPrinter);
                foreach (var slave in slavePrinters)
                    x.Add(slave);
                return x; }
        }

        #endregion
    }
}
