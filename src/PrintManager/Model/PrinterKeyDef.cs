/*
 * Holds a printer's name with its model and brand, which both start as Other; the setters only
 * store values and raise no change notifications.
 */
using MelnoLia.MvvmLight.Observable;
using MelnoLia.SDKPrinters;

namespace PrintManager.Model
{
  public class PrinterKeyDef : DependencyObservableObject
  {
    private string printerName;
    public string PrinterName
    {
      get { return printerName; }
      set { printerName = value; }
    }

    private PrinterModel printerModel=PrinterModel.Other;
    public PrinterModel PrinterModel {
      get => printerModel;
      set => printerModel = value;
    }

    private PrinterBrand printerBrand =PrinterBrand.Other;
    public PrinterBrand PrinterBrand
    {
      get => printerBrand;
      set => printerBrand = value;
    }
  }
}
