namespace PrintManager.Properties {
    
    /// <summary>
    /// User-interface texts of the printer panels (English). Values may hold environment variables,
    /// which the panels expand.
    /// </summary>
    internal sealed class Translations {
        
        public static Translations Default { get; } = new Translations();
        
        public string GenericFilePrinterUI_DefinedFormatsText => "Defined formats:";
        public string GenericFilePrinterUI_NoDefinedFormatsText => "No formats defined";
        public string GenericFilePrinterUI_NameText => "Name";
        public string GenericFilePrinterUI_PathText => "Path";
        public string PrintManagerMainWindowUI_LabelStatusMasterPrinterText => "Master printer";
        public string PrintManagerMainWindowUI_LabelStatusSlavePrintersText => "Slave printers";
        public string PrintManagerMainWindowUI_LabelStatusMultiplePrintingModeDescription => "Printing mode";
        public string PrintManagerMainWindowUI_LabelStatusMultiplePrintingModeFailoverText => "Failover";
        public string PrintManagerMainWindowUI_LabelStatusMultiplePrintingModeBalancedText => "Balanced";
        public string MainForm_NoPrinterFoundCaption => "No printer found";
        public string MainForm_NoPrinterFound => "No printer is installed. Install a printer and scan for printers again.";
    }
}
