/*
 * View model for one printer that joins its configuration, the SDK printer object and a
 * HotFolderMonitor that tracks waiting files. Writable properties store their field only inside
 * the userProcedure callback passed to the base class's OnPropertyChanged. Computed properties
 * carry DependsOn attributes naming the source paths they derive from. Commands are created lazily
 * and read the computed can-execute flags. Building from a configuration creates the monitor
 * without starting it; StartWatcherPrintCommand or RestartWatcher starts it. CurrentProgress keeps
 * a high-water mark of waiting files, which RestartWatcher resets.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using GalaSoft.MvvmLight.CommandWpf;
using MelnoLia.MvvmLight.Observable;
using MelnoLia.SDKPrinters;
using MelnoLia.SDKPrinters.Enums;
using PrintManager.HelperClasses;
using PrintManager.Model;

namespace PrintManager.ViewModel
{
    internal class PrinterViewModel : DependencyViewModelBase
    {
        private MelnoLia.SDKPrinters.Printer printer;
        
        private HotFolderMonitor hotFolderMonitor;
        /// <summary>
        /// Largest waiting-file count seen by CurrentProgress since the queue was last empty; it is
        /// the denominator of the progress fraction.
        /// </summary>
        private int lastNotifiedTotalWaitingFiles;
        private RelayCommand startWatcherPrintCommand;
        private RelayCommand holdWatcherPrintCommand;
        private RelayCommand<string> openHotFolderCommand;
        private bool showWaitingInfo;
        private bool showHotFolder;
        private RelayCommand showOrHideHotFolderInfoCommand;
        private bool showHotFolderInfoList;
        private bool isFoundedInSystem;

        public PrinterViewModel(PrinterCfg printerCfg)
        {
            PrinterCfg = printerCfg;
            Printer = printerCfg.PrinterSdk;
            // The monitor is built here but not started, so HotFolderStatus reads
            // EnabledAndStopped until a start command runs.
            HotFolderMonitor = new HotFolderMonitor(printerCfg);
            ShowHotFolder = true;
        }

        /// <summary>
        /// Leaves every field at its default, so HotFolderMonitor is null, HotFolderStatus is
        /// Disabled and both watcher commands are disabled.
        /// </summary>
        public PrinterViewModel()
        {
        }

        #region Initialization

        /// <summary>
        /// Sets only the SDK printer. PrinterCfg and HotFolderMonitor stay null, so FormatsString
        /// is empty and the hot folder reads Disabled.
        /// </summary>
        public PrinterViewModel(MelnoLia.SDKPrinters.Printer printerSdk)
        {
            Printer = printerSdk;
        }

        public void StopWatcher()
        {
            HotFolderMonitor?.Stop();
        }

        public void RestartWatcher(PrinterCfg newCfg)
        {
            // The old monitor is stopped before it is replaced, so it isn't left running
            // unreferenced.
            StopWatcher();
            // The new monitor has its own queue, so progress must not be measured against the
            // previous monitor's peak count.
            lastNotifiedTotalWaitingFiles = 0;
            HotFolderMonitor = new HotFolderMonitor(newCfg);
            HotFolderMonitor.Start();
        }

        public void RefreshAllBindings()
        {
            // An empty property name tells WPF bindings that every property changed, so all bound
            // values are read again.
            RaisePropertyChanged(string.Empty);
        }

        #endregion

        #region Properties

        public bool IsFoundedInSystem
        {
            get { return isFoundedInSystem; }
            set { OnPropertyChanged(nameof(IsFoundedInSystem), value, userProcedure: () => isFoundedInSystem = value); }
        }

        /// <summary>
        /// Gets the kiosk printer configuration.
        /// </summary>
        /// <value>
        /// The kiosk printer configuration.
        /// </value>
        public PrinterCfg PrinterCfg { get; }

        /// <summary>
        /// Gets or sets the SDK printer associated with that printer configuration item.
        /// </summary>
        public MelnoLia.SDKPrinters.Printer Printer
        {
            get { return printer; }
            private set { OnPropertyChanged(nameof(Printer), value, userProcedure: () => printer = value); }
        }

        /// <summary>
        /// Gets a value indicating whether this item should be grayed out.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is grayed out; otherwise, <c>false</c>.
        /// </value>
        [DependsOn(nameof(Printer) + "." + nameof(Printer.PrinterStatus))]
        public bool IsGrayedOut
        {
            get
            {
                // Only Offline and Unknown statuses gray the item out, along with a missing
                // printer. Every other status counts as active.
                return Printer == null || Printer.PrinterStatus == PrinterStatus.GS101_Offline || Printer.PrinterStatus == PrinterStatus.GS100_Unknown;
            }
        }

        /// <summary>
        /// Gets or sets the hot folder monitor of this printer.
        /// </summary>
        /// <value>
        /// The hot folder monitor.
        /// </value>
        public HotFolderMonitor HotFolderMonitor
        {
            get { return hotFolderMonitor; }
            set { OnPropertyChanged(nameof(HotFolderMonitor), value, userProcedure: () => hotFolderMonitor = value); }
        }

        public int ProgressGridWidth
        {
            get { return 100; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [show waiting information].
        /// </summary>
        /// <value>
        /// <c>true</c> if [show waiting information]; otherwise, <c>false</c>.
        /// </value>
        public bool ShowWaitingInfo
        {
            get { return showWaitingInfo; }
            set
            {
                OnPropertyChanged(nameof(ShowWaitingInfo), value, userProcedure: () => showWaitingInfo = value);
            }
        }

        /// <summary>
        /// Gets the total progress on waiting files.
        /// </summary>
        /// <value>
        /// The total progress.
        /// </value>
        [DependsOn(nameof(HotFolderMonitor) + "." + nameof(HotFolderMonitor.CurrentlyWaitingFiles))]
        public double CurrentProgress
        {
            get
            {
                // A missing monitor counts as zero waiting files, which returns 0 progress.
                var waitingFiles = HotFolderMonitor?.CurrentlyWaitingFiles ?? 0;
                if (waitingFiles <= 0)
                {
                    lastNotifiedTotalWaitingFiles = 0;
                    return 0;
                }

                // This getter changes state: only counts seen when it is read can raise the mark.
                // Example: first read with 10 waiting sets the mark to 10 and returns 0. A later
                // read with 4 waiting returns (10-4)/10 = 0.6. If 12 are waiting next, the mark
                // becomes 12 and progress drops to 0.
                if (waitingFiles > lastNotifiedTotalWaitingFiles) lastNotifiedTotalWaitingFiles = waitingFiles;

                return (double)(lastNotifiedTotalWaitingFiles - waitingFiles) / lastNotifiedTotalWaitingFiles;
            }
        }
        /// <summary>
        /// Gets a value indicating whether this instance can play.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance can play; otherwise, <c>false</c>.
        /// </value>
        [DependsOn(nameof(HotFolderMonitor) + "." + nameof(HotFolderMonitor.IsHolded), nameof(HotFolderMonitor) + "." + nameof(HotFolderMonitor.IsRunning))]
        public bool StartWatcherPrintCanExecute
        {
            // When a monitor exists, this is exactly the negation of HoldWatcherPrintCanExecute,
            // so one of the two commands is always enabled. With no monitor, both are disabled.
            get { return HotFolderMonitor != null && (HotFolderMonitor.IsHolded || !HotFolderMonitor.IsRunning); }
        }

        /// <summary>
        /// Gets a value indicating whether this instance can stop.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance can stop; otherwise, <c>false</c>.
        /// </value>
        [DependsOn(nameof(HotFolderMonitor) + "." + nameof(HotFolderMonitor.IsHolded), nameof(HotFolderMonitor) + "." + nameof(HotFolderMonitor.IsRunning))]
        public bool HoldWatcherPrintCanExecute
        {
            get { return HotFolderMonitor != null && HotFolderMonitor.IsRunning && !HotFolderMonitor.IsHolded; }
        }

        [DependsOn(nameof(HotFolderMonitor) + "." + nameof(HotFolderMonitor.IsRunning))]
        public HotFolderStatus HotFolderStatus
        {
            // IsHolded is not considered, so a held monitor that still reports IsRunning shows
            // EnabledAndRunning.
            get { return HotFolderMonitor == null ? HotFolderStatus.Disabled : HotFolderMonitor.IsRunning ? HotFolderStatus.EnabledAndRunning : HotFolderStatus.EnabledAndStopped; }
        }

        [DependsOn(nameof(HotFolderStatus))]
        public bool DisableHotFolder
        {
            get
            {
                // Of the three values HotFolderStatus can return, only Disabled makes this true,
                // so it tracks whether HotFolderMonitor is null.
                return !(HotFolderStatus.Equals(HotFolderStatus.EnabledAndRunning) || HotFolderStatus.Equals(HotFolderStatus.EnabledAndStopped));
            }
        }

        #region Visibility

        /// <summary>
        /// Gets or sets a value indicating whether [show hot folder].
        /// </summary>
        /// <value>
        /// <c>true</c> if [show hot folder]; otherwise, <c>false</c>.
        /// </value>
        public bool ShowHotFolder
        {
            get { return showHotFolder; }
            set
            {
                OnPropertyChanged(nameof(ShowHotFolder), value, userProcedure: () => showHotFolder = value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [show hot folder information list].
        /// </summary>
        /// <value>
        /// <c>true</c> if [show hot folder information list]; otherwise, <c>false</c>.
        /// </value>
        public bool ShowHotFolderInfoList
        {
            get { return showHotFolderInfoList; }
            set
            {
                OnPropertyChanged(nameof(ShowHotFolderInfoList), value, userProcedure: () => showHotFolderInfoList = value);
            }
        }

        #endregion

        /// <summary>
        /// The attribute applies to WaitingInfo below; the region directive between them doesn't
        /// change that.
        /// </summary>
        [DependsOn(nameof(HotFolderMonitor) + "." + nameof(HotFolderMonitor.OrderSpoolInfo), nameof(HotFolderMonitor) + "." + nameof(HotFolderMonitor.OrderSpoolInfo) + "." + nameof(FlatFormatInfo.WaitingFiles))]
        #region "Waiting Info"
        public ObservableCollection<HotFolderInfoItem> WaitingInfo
        {
            get
            {
                var items = HotFolderMonitor?.OrderSpoolInfo;
                // A new empty collection rather than null, so bindings always get a list.
                if (items == null) return new ObservableCollection<HotFolderInfoItem>();

                // A new collection is built on every read. Markup is false, so each item's
                // ShowQuantity is true. A format without FormatCfg gives an item with null name
                // and path.
                return new ObservableCollection<HotFolderInfoItem>(items.Select(item => new HotFolderInfoItem(item.FormatCfg?.Name, item.FormatCfg?.HotFolderPath, item.WaitingFiles, false)));
            }
        }
        #endregion
        #endregion
        #region Commands and CanExecute

        public RelayCommand StartWatcherPrintCommand
        {
            // Created on first access and then reused. The lambda reads the flag each time the
            // command is queried, so it follows the monitor's current state.
            get { return startWatcherPrintCommand ?? (startWatcherPrintCommand = new RelayCommand(StartWatcherPrintExecute, () => StartWatcherPrintCanExecute)); }
        }

        private void StartWatcherPrintExecute()
        {
            // Does nothing when no monitor exists, for example after the SDK-only constructor.
            HotFolderMonitor?.Start();
        }

        public RelayCommand HoldWatcherPrintCommand
        {
            get { return holdWatcherPrintCommand ?? (holdWatcherPrintCommand = new RelayCommand(HoldWatcherPrintExecute, () => HoldWatcherPrintCanExecute)); }
        }

        private void HoldWatcherPrintExecute()
        {
            HotFolderMonitor?.Hold();
        }

        public RelayCommand ShowOrHideHotFolderInfoCommand
        {
            get { return showOrHideHotFolderInfoCommand ?? (showOrHideHotFolderInfoCommand = new RelayCommand(ShowOrHideHotFolderInfoListExecute)); }
        }

        private void ShowOrHideHotFolderInfoListExecute()
        {
            // Each execution flips the flag, so two clicks restore the original state.
            ShowHotFolderInfoList = !ShowHotFolderInfoList;
        }

        public RelayCommand<string> OpenHotFolderCommand
        {
            get
            {
                return openHotFolderCommand ?? (openHotFolderCommand = new RelayCommand<string>(path =>
                {
                    // Directory.Exists returns false for a null or missing path, so nothing opens.
                    // For an existing directory, Process.Start passes the path to the shell, which
                    // opens the folder.
                    if (Directory.Exists(path)) Process.Start(path);
                }));
            }
        }

        #endregion

        #region Info for UI counter

        public string TotalCounterString
        {
            // Null when either the printer or its LifeCounter is null.
            get { return Printer?.LifeCounter?.ToString(); }
        }

        public string MediaStatusString
        {
            get { return Printer?.PrinterStateText; }
        }

        public string MediaTypeString
        {
            get { return Printer?.CurrentMedia?.Name; }
        }

        public string MediaRemainsString
        {
            // If Printer is null, the whole chain short-circuits to null, so ToString is not
            // called on MediaRemains.
            get { return Printer?.MediaRemains.ToString(); }
        }

        public string FormatsString
        {
            get
            {
                var formats = PrinterCfg?.Formats;
                if (formats == null) return string.Empty;

                // Formats named A and B give "A, B", and an empty format list gives an empty
                // string.
                return string.Join(", ", formats.Select(format => format.Name));
            }
        }

        public string SerialTitleString
        {
            get { return Printer?.SerialNumber; }
        }

        #endregion
    }
}
