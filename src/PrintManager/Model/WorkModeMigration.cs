/*
 * Gathers static helpers for moving printer configurations to a work mode. Resolve returns a
 * PrinterWorkMode or null from an optional model, a connection type and a flag, Migrate maps one
 * PrinterCfg to a WorkModeMigrationResult, LogSummary takes four outcome counts, and WriteWorkMode
 * takes a file path and a mode.
 */
namespace PrintManager.Model
{
    using System.Runtime.CompilerServices;
    using System.Xml.Linq;
    using MelnoLia.SDKPrinters;
    using NLog;

    public static class WorkModeMigration
    {
        /// <summary>
        /// Because this is a const, its value is copied into every assembly that references it, so
        /// changing it means rebuilding them.
        /// </summary>
        public const string BackupSuffix = ".pre-workmode.bak";

        private static readonly Logger Logger = LogManager.GetLogger(
            "$90");

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PrinterWorkMode? Resolve(
            PrinterModel? model,
            ConnectionTypes connection,
            bool ignoreExtended)
        {
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static WorkModeMigrationResult Migrate(PrinterCfg cfg)
        {
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LogSummary(
            int migrated,
            int alreadySet,
            int skipped,
            int failed)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteWorkMode(string path, PrinterWorkMode mode)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AppendLikeSibling(XElement root, XElement after, XElement newElement)
        {
        }
    }
}
