/*
 * Provides a PrinterViewModel for generic printers, built either from a Printer object or from a
 * PrinterCfg. Setting CurrentMedia stores the value and raises change notification.
 * CurrentFormats, tied to CurrentMedia by DependsOn, gives a comma-separated list of that media's
 * format names. Other properties supply display strings and a media-change command.
 */
using GalaSoft.MvvmLight.Views;
using MelnoLia.MvvmLight.Observable;
using MelnoLia.SDKPrinters;
using MelnoLia.SDKPrinters.Generic;
using System.Windows;
using System.Windows.Threading;
using GalaSoft.MvvmLight.CommandWpf;
using System.Runtime.CompilerServices;
using NLog;
using PrintManager.Model;

namespace PrintManager.ViewModel
{
    class GenericPrinterViewModel : PrinterViewModel
    {
        private MediaCfg _currentMedia;

        private RelayCommand _changeMediaCommand;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GenericPrinterViewModel(Printer printerSdk) : base(printerSdk)
        {
        }
        /// <summary>
        /// PreferredConstructor tells the MVVM Light SimpleIoc container to use this overload when
        /// it resolves the view model.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [GalaSoft.MvvmLight.Ioc.PreferredConstructor]
        public GenericPrinterViewModel(PrinterCfg cfg) : base(cfg)
        {
        }

        public MediaCfg CurrentMedia
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _currentMedia;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Stores the value without an equality check, so assigning the same media again
                // still raises a change notification.
                _currentMedia = value;
                RaisePropertyChanged(nameof(CurrentMedia));
            }
        }

        public RelayCommand ChangeMediaCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }

        [DependsOn("CurrentMedia")]
        public string CurrentFormats
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Joins the format names with ", ", so formats named "A4" and "10x15" give "A4,
                // 10x15". A media with no formats gives an empty string, and a null CurrentMedia
                // gives null. If CurrentMedia.Formats is null, Enumerable.Select throws
                // ArgumentNullException.
                return CurrentMedia == null ? null : string.Join(", ", System.Linq.Enumerable.Select(CurrentMedia.Formats, f => f.Name));
            }
        }

        public string CurrentMediaString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }
        public string NoSelectedMediaString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }
        public string DefinedFormatsString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }
        public string NoDefinedFormatsString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setPrinterJobPageSize()
        {
        }
    }
}
