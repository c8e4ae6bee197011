/*
 * Describes one printer driver: its name, brand, model, the factory that builds it, how it
 * connects and which work modes it supports. The constructor fixes every value except
 * ConnectionType and DisplayDriverName, and works out the default work mode from the arguments.
 * ToString gives a multi-line summary.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using System.Windows.Controls;
using NLog;
using MelnoLia.SDKPrinters.Windows;

namespace MelnoLia.SDKPrinters
{
    public partial class PrinterDriver
    {
        [SuppressMessage("Sonar", "S1144: Unused private types or members should be removed", Justification = "For debug purposes only")]
        private string displayDriverName;
        public string DriverName { get; }
        public PrinterBrand Brand { get; }
        public PrinterModel Model { get; }
        public PrinterFactoryFunction Factory { get; }
        /// <summary>
        /// Unlike the other descriptive values, this one can still be changed after construction.
        /// </summary>
        public ConnectionTypes ConnectionType { get; set; }
        public IReadOnlyList<PrinterWorkMode> SupportedWorkModes { get; }

        public PrinterWorkMode DefaultWorkMode { get; }

        public PrinterDriver(string driverName,
            PrinterBrand brand,
            PrinterModel printerModel,
            PrinterFactoryFunction factory,
            ConnectionTypes conType = ConnectionTypes.LocalOrNetwork,
            PrinterWorkMode[] supportedWorkModes = null,
            PrinterWorkMode? defaultWorkMode = null) 
        {
            DriverName = driverName;
            Brand = brand;
            Model = printerModel;
            Factory = factory;
            ConnectionType = conType;

            // A null argument stays null rather than becoming an empty list. A non-null array is
            // wrapped read-only, so callers cannot change it through this list.
            SupportedWorkModes = (supportedWorkModes != null) ? Array.AsReadOnly(supportedWorkModes) : null;
            // An explicit default wins. Otherwise the first supported mode is used, and with no
            // list the default is TransportAtLaststep. For example, supported [A, B] with no
            // default gives A. A non-null but empty array makes the [0] index throw.
            DefaultWorkMode = defaultWorkMode ?? ((SupportedWorkModes != null) ? SupportedWorkModes[0] : PrinterWorkMode.TransportAtLaststep);
        }

        [SuppressMessage("Sonar", "S1144: Unused private types or members should be removed", Justification = "For debug purposes only")]
        public string DisplayDriverName { get; set; }

        /// <summary>
        /// Each line is followed by Environment.NewLine. ConnectionType and SupportedWorkModes are
        /// not included.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Driver: " + this.DriverName + Environment.NewLine);
            sb.Append("Brand: " + this.Brand + Environment.NewLine);
            sb.Append("Model: " + this.Model + Environment.NewLine);
            sb.Append("Factory: " + this.Factory + Environment.NewLine);
            sb.Append("DefaultWorkMode: " + this.DefaultWorkMode + Environment.NewLine);
            return sb.ToString();
        }
    }
}
