/*
 * Models an Epson SL1000 as a PSM SDK printer. The constructor passes the base its name, the Epson
 * vendor profile and the result of BuiltInMedias, then sets the driver to EPSON_SLD1000.
 */
namespace MelnoLia.SDKPrinters.Epson
{
    using System.Runtime.CompilerServices;
    using MelnoLia.SDKPrinters.Psm;

    public class EpsonSL1000Printer : PsmSdkPrinter
    {
        /// <summary>
        /// This property is static, so one value is shared by every instance across the process.
        /// </summary>
        public static string ForcedEpsonDllPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public EpsonSL1000Printer(string printerName)
            : base(printerName, PsmVendorProfiles.Epson, null, BuiltInMedias())
        {
            PrinterDriver = PrinterDrivers.EPSON_SLD1000;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Refresh()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void StartAutoRefresh()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static PrinterMedia[] BuiltInMedias()
        {
            return default;
        }

        /// <summary>
        /// This is a get-only override. Its only value comes from the constructor's assignment,
        /// which runs after the base constructor has finished.
        /// </summary>
        public override PrinterDriver PrinterDriver
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }
    }
}
