using System.Linq;
using System.Reflection;
using MelnoLia.SDKPrinters;

namespace PrintManager.Services
{
    /// <summary>
    /// Finds the driver that the MelnoLia catalogue (PrinterDrivers) holds for a printer model and
    /// brand.
    /// </summary>
    public static class DetectPrinterService
    {
        public static PrinterDriver GetCompatiblePrinter(PrinterModel? model, PrinterBrand? brand)
        {
            if (model == null || brand == null)
                return null;
            return typeof(PrinterDrivers).GetProperties(BindingFlags.Public | BindingFlags.Static)
                .Where(p => p.PropertyType == typeof(PrinterDriver))
                .Select(p => (PrinterDriver)p.GetValue(null))
                .FirstOrDefault(d => d != null && d.Model == model && d.Brand == brand);
        }
    }
}
