/*
 * Picks the WPF data template for a printer list item by its printer type, looking the template up
 * by resource key from the container element.
 */
using System.Windows;
using System.Windows.Controls;
using PrintManager.Models;

namespace PrintManager.HelperClasses
{
    /// <summary>
    /// Template selection class for printer item template.
    /// Displays different data templates based on printer type
    /// </summary>
    public class PrinterDataTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// What is being selected
        /// </summary>
        /// <param name="item">The printer item being selected</param>
        /// <returns>The selected data template</returns>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // Any item that is not PrinterData skips the lookup, and the method returns null.
            PrinterData printerData = item as PrinterData;
            if (printerData != null)
            {
                switch (printerData.SystemPrinterType)
                {
                    case PrinterTypeEnum.StickyLabelPrinter:
                        // FindResource searches from the container outward and throws if the key
                        // is missing; the cast throws unless container is a FrameworkElement.
                        return
                            (((FrameworkElement)container).FindResource(@"StickyLabelPrinterDataTemplate") as
                                DataTemplate);
                    case PrinterTypeEnum.PrescriptionPrinter:
                        return
                            (((FrameworkElement)container).FindResource(@"PrescriptionPrinterDataTemplate") as
                                DataTemplate);
                    case PrinterTypeEnum.A4Printer:
                        return
                            (((FrameworkElement)container).FindResource(@"A4PrinterDataTemplate") as
                                DataTemplate);
                    // Any printer type not matched above gets the generic template.
                    default:
                        return
                            (((FrameworkElement)container).FindResource(@"AnyPrinterDataTemplate") as
                                DataTemplate);
                }
            }
            return null;
        }
    }
}
