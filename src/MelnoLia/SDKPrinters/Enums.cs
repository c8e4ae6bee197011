using System;
using System.ComponentModel;

namespace MelnoLia.SDKPrinters
{
    /// <summary>
    /// Specifies types of connections that may be advertised.
    /// </summary>
    [Flags]
    public enum ConnectionTypes
    {
        /// <summary>
        /// Only local printers will show up in the list of printers. Local printers include printers attached to the computer via a serial port, Infrared (IR), parallel port, universal serial bus (USB), FireWire, and Bluetooth. 
        /// Applies only to Windows Vista. 
        /// </summary>
        Local = 1,
        /// <summary>
        /// Only network printers will show up in the list of printers. Network printers include printers installed with TCP/IP and WSDs (Web Service for Devices), printers shared through Windows file sharing (or Samba), and printers installed using Internet Printing Protocol (IPP). 
        /// Applies only to Windows Vista. 
        /// </summary>
        Network = 2,
        /// <summary>
        /// Both local and network printers will show up in the list of printers. 
        /// Applies only to Windows Vista. 
        /// </summary>
        LocalOrNetwork = 3,
    }

    /// <summary>
    /// Printer model specifies the supported manufacturer model.
    /// </summary>
    public enum PrinterModel
    {
        /// <summary>
        /// Other model
        /// </summary>        
        [Description("Other")]
        Other = 0,

        /// <summary>
        /// PT-TP Test printer
        /// </summary>        
        [Description("PT-TP")]
        MelnoLia_Test = 1,

        /// <summary>
        /// Citizen CXS02
        /// </summary>        
        [Description("CX-02")]
        Citizen_CX02 = 2,

        /// <summary>
        /// Citizen CXS02 WORK MODE
        /// </summary>        
        [Description("CX-02W")]
        Citizen_CX02W = 3,

        /// <summary>
        /// Citizen CXS06
        /// </summary>        
        [Description("CX")]
        Citizen_CX = 4,

        /// <summary>
        /// Citizen CXS06 WORK MODE
        /// </summary>        
        [Description("CX-W")]
        Citizen_CXW = 5,

        /// <summary>
        /// Citizen CYS06
        /// </summary>        
        [Description("CY")]
        Citizen_CY = 6,

        /// <summary>
        /// Citizen OP900II
        /// </summary>        
        [Description("OP900II")]
        Citizen_OP900II = 7,

        /// <summary>
        /// Citizen CZ-01
        /// </summary>        
        [Description("CZ-01")]
        Citizen_CZ01= 8,

        /// <summary>
        /// DNP DS40
        /// </summary>        
        [Description("DS40")]
        DNP_DS40 = 9,

        /// <summary>
        /// DNP DS80
        /// </summary>        
        [Description("DS80")]
        DNP_DS80 = 10,

        /// <summary>
        /// DNP DS620
        /// </summary>        
        [Description("DS620")]
        DNP_DS620 = 11,

        /// <summary>
        /// DNP DS820
        /// </summary>        
        [Description("DS820")]
        DNP_DS820 = 12,

        /// <summary>
        /// DNP RX1
        /// </summary>        
        [Description("RX1")]
        DNP_RX1 = 13,

        /// <summary>
        /// Epson DP-QW410
        /// </summary>        
        [Description("DP-QW410")]
        DP_QW410 = 14,

        /// <summary>
        /// Epson DE100
        /// </summary>        
        [Description("DE100")]
        DE100 = 15,

        /// <summary>
        /// Epson DX400
        /// </summary>        
        [Description("DX400")]
        DX400 = 16,

        /// <summary>
        /// Epson DX100
        /// </summary>        
        [Description("DX100")]
        DX100 = 17,

        /// <summary>
        /// Epson DX100 EX
        /// </summary>        
        [Description("DX100 EX")]
        DX100EX = 18,

        /// <summary>
        /// Epson SL-D700
        /// </summary>        
        [Description("SL-D700")]
        SL700 = 19,

        /// <summary>
        /// Epson SL-D700 EX
        /// </summary>        
        [Description("SL-D700 EX")]
        SL700EX = 20,

        /// <summary>
        /// Epson SL-D1000
        /// </summary>        
        [Description("SL-D1000")]
        SL1000 = 21,

        /// <summary>
        /// Epson SL-D800
        /// </summary>        
        [Description("SL-D800")]
        SLD800 = 22,

        /// <summary>
        /// Printer Generic
        /// </summary>        
        [Description("VIRTUAL GENERIC")]
        VIRTUAL_GENERIC = 23,

        /// <summary>
        /// Printer File
        /// </summary>        
        [Description("VIRTUAL FILE")]
        VIRTUAL_FILE = 24,

        /// <summary>
        /// Printer FUJI MinilabStandard FILE
        /// </summary>        
        [Description("FUJIFILM MS FILE")]
        FUJI_MS_FILE = 25,

        /// <summary>
        /// Printer DryLab
        /// </summary>        
        [Description("DRYLAB")]
        DRYLAB = 26
    }  
    
    /// <summary>
    /// Identificar los modelos de impresoras con los que trabaja la abstracción del Spooler.
    /// Se añade un espacio mas a la enumeración por si se tiene que hacer alguna impresora especial que no esté contemplada
    /// y entonces poderla ubicar sin tener que cambiar todo la enumeración
    /// </summary>    
    public enum PrinterBrand
    {
        /// <summary>
        /// Uknown PrinterType
        /// </summary>        
        [Description("Other")]
        Other = 0,

        /// <summary>
        /// MelnoLia 
        /// </summary>        
        [Description("MELNOLIA")]
        MelnoLia = 1,

        /// <summary>
        /// Citizen Printer
        /// </summary>        
        [Description("CITIZEN")]
        Citizen = 2,

        /// <summary>
        /// DNP Printer
        /// </summary>        
        [Description("DNP")]
        DNP = 3,

        /// <summary>
        /// Fujifilm Printer
        /// </summary>        
        [Description("FUJIFILM")]
        FUJIFILM = 4,

        /// <summary>
        /// Epson Printer
        /// </summary>        
        [Description("EPSON")]
        EPSON = 5
    }

    /// <summary>
    /// Enumeration to identified this operation mode of the library against the printer
    /// </summary>
    public enum PrinterWorkMode
    {
        /// <summary>
        /// Identifica modo de trabajo de impresora estandar generic contra el driver del SO
        /// </summary>
        Generic = 0,

        /// <summary>
        /// Identifica el modo de trabajo de la impresora en modo Log
        /// </summary>
        Log = 1,

        /// <summary>
        /// Identifica el modo de trabajo de la impresora en SDK
        /// </summary>
        Sdk = 2,

        TransportAtLaststep = 3,

        Unidirectional = 4,

        Frontend = 5
    }

    /// <summary>
    /// Typical printer errors for getting status from printers
    /// </summary>
    public enum WMIPrinterStatus
    {
        /// <summary>
        /// 1, Other
        /// </summary>
        Other = 1,

        /// <summary>
        /// 2, Unknown		
        /// </summary>
        Unknown = 2,

        /// <summary>
        /// 3, Idle		
        /// </summary>
        Idle = 3,

        /// <summary>
        /// 4, Printing
        /// </summary>
        Printing = 4,

        /// <summary>
        /// 5, WarmingUp
        /// </summary>
        WarmingUp = 5,

        /// <summary>
        /// 6, StoppedPrinting
        /// </summary>
        StoppedPrinting = 6,

        /// <summary>
        /// 7, Offline
        /// </summary>
        Offline = 7
    }    
}
