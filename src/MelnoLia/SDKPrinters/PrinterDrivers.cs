/*
 * Holds a fixed catalogue of printer driver descriptors as static properties and finds a driver
 * from a printer model or a display name, together with the connection kind the caller needs. Each
 * property builds one PrinterDriver once, during static initialization. The Drivers list then
 * gathers them in a set order. Both FindDriver overloads scan that list front to back and return
 * the first entry that matches, so list order decides which of several matching entries wins. The
 * first entry, Other, is what both lookups return when nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelnoLia.SDKPrinters
{
    /// <summary>
    /// Every member is static, so the catalogue and both lookups are shared across the process and
    /// built once by the static initializers.
    /// </summary>
    public class PrinterDrivers
    {

        /// <summary>
        /// Each entry gives a display name, brand, model, a factory that builds a new printer
        /// instance on each call (null where this build has no printer class for the model), the
        /// connections it serves, the allowed work modes and the default mode. The Citizen and DNP
        /// entries allow Sdk only.
        /// </summary>
        public static PrinterDriver CitizenCX2 { get; } = new PrinterDriver("Citizen CX2"
                                            , PrinterBrand.Citizen
                                            , PrinterModel.Citizen_CX02
                                            , null                                            
                                            , ConnectionTypes.LocalOrNetwork
                                            , new PrinterWorkMode[] { PrinterWorkMode.Sdk }                                            
                                            , PrinterWorkMode.Sdk);

        /// <summary>
        /// Each Citizen entry has its own model value, so a model lookup for Citizen_CX02W can only
        /// land here or fall back to Other.
        /// </summary>
        public static PrinterDriver CitizenCX2W { get; } = new PrinterDriver("Citizen CX2W"
                                            , PrinterBrand.Citizen
                                            , PrinterModel.Citizen_CX02W
                                            , null                                            
                                            , ConnectionTypes.LocalOrNetwork
                                            , new PrinterWorkMode[] { PrinterWorkMode.Sdk }                                            
                                            , PrinterWorkMode.Sdk);

        public static PrinterDriver CitizenCX { get; } = new PrinterDriver("Citizen CX"
                                            , PrinterBrand.Citizen
                                            , PrinterModel.Citizen_CX
                                            , null                                            
                                            , ConnectionTypes.LocalOrNetwork
                                            , new PrinterWorkMode[] { PrinterWorkMode.Sdk }                                            
                                            , PrinterWorkMode.Sdk);

        /// <summary>
        /// The wireless variants differ from CX and CX2 only in name and model. No connection or
        /// mode setting tells the two kinds apart.
        /// </summary>
        public static PrinterDriver CitizenCXW { get; } = new PrinterDriver("Citizen CXW"
                                            , PrinterBrand.Citizen
                                            , PrinterModel.Citizen_CXW
                                            , null
                                            , ConnectionTypes.LocalOrNetwork
                                            , new PrinterWorkMode[] { PrinterWorkMode.Sdk }
                                            , PrinterWorkMode.Sdk);

        public static PrinterDriver CitizenOP900II { get; } = new PrinterDriver("Citizen OP900II"
                                            , PrinterBrand.Citizen
                                            , PrinterModel.Citizen_OP900II
                                            , null
                                            , ConnectionTypes.LocalOrNetwork
                                            , new PrinterWorkMode[] { PrinterWorkMode.Sdk }
                                            , PrinterWorkMode.Sdk);

        public static PrinterDriver CitizenCY { get; } = new PrinterDriver("Citizen CY"
                                            , PrinterBrand.Citizen
                                            , PrinterModel.Citizen_CY
                                            , null
                                            , ConnectionTypes.LocalOrNetwork
                                            , new PrinterWorkMode[] { PrinterWorkMode.Sdk }
                                            , PrinterWorkMode.Sdk);

        public static PrinterDriver CitizenCZ01 { get; } = new PrinterDriver("Citizen CZ01"
                                            , PrinterBrand.Citizen
                                            , PrinterModel.Citizen_CZ01
                                            , null
                                            , ConnectionTypes.LocalOrNetwork
                                            , new PrinterWorkMode[] { PrinterWorkMode.Sdk }
                                            , PrinterWorkMode.Sdk);

        /// <summary>
        /// Every DNP model value is distinct, except the RX1 pair below.
        /// </summary>
        public static PrinterDriver DNP_DS40 { get; } = new PrinterDriver("DNP DS40"
                                            , PrinterBrand.DNP
                                            , PrinterModel.DNP_DS40
                                            , null
                                            , ConnectionTypes.LocalOrNetwork
                                            , new PrinterWorkMode[] { PrinterWorkMode.Sdk }
                                            , PrinterWorkMode.Sdk);

        public static PrinterDriver DNP_DS80 { get; } = new PrinterDriver("DNP DS80"
                                            , PrinterBrand.DNP
                                            , PrinterModel.DNP_DS80
                                            , null
                                            , ConnectionTypes.LocalOrNetwork
                                            , new PrinterWorkMode[] { PrinterWorkMode.Sdk }
                                            , PrinterWorkMode.Sdk);

        public static PrinterDriver DNP_DS620 { get; } = new PrinterDriver("DNP DS620"
                                            , PrinterBrand.DNP
                                            , PrinterModel.DNP_DS620
                                            , null
                                            , ConnectionTypes.LocalOrNetwork
                                            , new PrinterWorkMode[] { PrinterWorkMode.Sdk }
                                            , PrinterWorkMode.Sdk);

        public static PrinterDriver DNP_DS820 { get; } = new PrinterDriver("DNP DS820"
                                            , PrinterBrand.DNP
                                            , PrinterModel.DNP_DS820
                                            , null
                                            , ConnectionTypes.LocalOrNetwork
                                            , new PrinterWorkMode[] { PrinterWorkMode.Sdk }
                                            , PrinterWorkMode.Sdk);

        /// <summary>
        /// DNP_RX1 and DNP_DSRX1 share PrinterModel.DNP_RX1, and DNP_RX1 comes
        /// earlier in Drivers. A lookup by model therefore always returns DNP_RX1; DNP_DSRX1 is
        /// reached only by name.
        /// </summary>
        public static PrinterDriver DNP_RX1 { get; } = new PrinterDriver("DNP RX1"
                                            , PrinterBrand.DNP
                                            , PrinterModel.DNP_RX1
                                            , null
                                            , ConnectionTypes.LocalOrNetwork
                                            , new PrinterWorkMode[] { PrinterWorkMode.Sdk }
                                            , PrinterWorkMode.Sdk);


        /// <summary>
        /// Moving this entry above DNP_RX1 in Drivers would flip which of the two a model lookup
        /// for PrinterModel.DNP_RX1 returns.
        /// </summary>
        public static PrinterDriver DNP_DSRX1 { get; } = new PrinterDriver("DNP DSRX1"
                                            , PrinterBrand.DNP
                                            , PrinterModel.DNP_RX1
                                            , null
                                            , ConnectionTypes.LocalOrNetwork
                                            , new PrinterWorkMode[] { PrinterWorkMode.Sdk }
                                            , PrinterWorkMode.Sdk);

        /// <summary>
        /// Like the RX1 entries, under its own model DP_QW410.
        /// </summary>
        public static PrinterDriver DNP_DPQW410 { get; } = new PrinterDriver("DNP DP-QW410"
                                            , PrinterBrand.DNP
                                            , PrinterModel.DP_QW410
                                            , null
                                            , ConnectionTypes.LocalOrNetwork
                                            , new PrinterWorkMode[] { PrinterWorkMode.Sdk }
                                            , PrinterWorkMode.Sdk);

        /// <summary>
        /// This entry is Local only, with no network twin. A model lookup for DE100 therefore
        /// succeeds only when conType shares a flag bit with Local, and otherwise returns Other.
        /// Both Generic and Log are allowed, and Log is the default.
        /// </summary>
        public static PrinterDriver FUJI_DE100 { get; } = new PrinterDriver("Fujifilm DE100"
                                            , PrinterBrand.FUJIFILM
                                            , PrinterModel.DE100
                                            , null
                                            , ConnectionTypes.Local
                                            , new PrinterWorkMode[] { PrinterWorkMode.Generic, PrinterWorkMode.Log }
                                            , PrinterWorkMode.Log);

        /// <summary>
        /// This is the only Fuji entry that allows Generic alone, with no Log mode. Like DE100, it
        /// has no network entry.
        /// </summary>
        public static PrinterDriver FUJI_DX400 { get; } = new PrinterDriver("Fujifilm DX400"
                                            , PrinterBrand.FUJIFILM
                                            , PrinterModel.DX400
                                            , null
                                            , ConnectionTypes.Local
                                            , new PrinterWorkMode[] { PrinterWorkMode.Generic }
                                            , PrinterWorkMode.Generic);

        /// <summary>
        /// This entry shares PrinterModel.DX100 with FUJI_DX100_NET further down. A model lookup
        /// chooses between the two by conType. When conType overlaps both entries' connection
        /// flags, this entry wins because it comes earlier in Drivers.
        /// </summary>
        public static PrinterDriver FUJI_DX100 { get; } = new PrinterDriver("Fujifilm DX100"
                                            , PrinterBrand.FUJIFILM
                                            , PrinterModel.DX100
                                            , null
                                            , ConnectionTypes.Local
                                            , new PrinterWorkMode[] { PrinterWorkMode.Generic, PrinterWorkMode.Log }
                                            , PrinterWorkMode.Log);

        /// <summary>
        /// This entry pairs with FUJI_DX100EX_NET in the same way that FUJI_DX100 pairs with its
        /// network twin.
        /// </summary>
        public static PrinterDriver FUJI_DX100EX { get; } = new PrinterDriver("Fujifilm DX100EX"
                                            , PrinterBrand.FUJIFILM
                                            , PrinterModel.DX100EX
                                            , null
                                            , ConnectionTypes.Local
                                            , new PrinterWorkMode[] { PrinterWorkMode.Generic, PrinterWorkMode.Log }
                                            , PrinterWorkMode.Log);

        /// <summary>
        /// This is the local half of a pair with EPSON_SL700_NET, which has the same model. Generic
        /// and Log are allowed, and Log is the default.
        /// </summary>
        public static PrinterDriver EPSON_SL700 { get; } = new PrinterDriver("Epson SL700"
                                            , PrinterBrand.EPSON
                                            , PrinterModel.SL700
                                            , null
                                            , ConnectionTypes.Local
                                            , new PrinterWorkMode[] { PrinterWorkMode.Generic, PrinterWorkMode.Log }
                                            ,PrinterWorkMode.Log);

        /// <summary>
        /// This is the local half of the SL700EX pair; its twin is EPSON_SL700EX_NET.
        /// </summary>
        public static PrinterDriver EPSON_SL700EX { get; } = new PrinterDriver("Epson SL700EX"
                                            , PrinterBrand.EPSON
                                            , PrinterModel.SL700EX
                                            , null
                                            , ConnectionTypes.Local
                                            , new PrinterWorkMode[] { PrinterWorkMode.Generic, PrinterWorkMode.Log }
                                            , PrinterWorkMode.Log);

        /// <summary>
        /// The display name says SLD1000 but the model is SL1000. A name lookup therefore needs
        /// "Epson SLD1000" (in any case), while a model lookup needs PrinterModel.SL1000. The
        /// factory hands its argument straight to the EpsonSL1000Printer constructor, so each call
        /// yields a new object. Generic is the only and default mode, which makes this the one
        /// Epson entry without Log.
        /// </summary>
        public static PrinterDriver EPSON_SLD1000 { get; } = new PrinterDriver("Epson SLD1000"
                                            , PrinterBrand.EPSON
                                            , PrinterModel.SL1000
                                            , prn => { return new Epson.EpsonSL1000Printer(prn); }
                                            , ConnectionTypes.Local
                                            , new PrinterWorkMode[1] { PrinterWorkMode.Generic }
                                            , PrinterWorkMode.Generic);

        /// <summary>
        /// This entry has no network twin, so SLD800 is found by model only for a conType that
        /// overlaps Local.
        /// </summary>
        public static PrinterDriver EPSON_SLD800 { get; } = new PrinterDriver("Epson SLD800"
                                            , PrinterBrand.EPSON
                                            , PrinterModel.SLD800
                                            , null
                                            , ConnectionTypes.Local
                                            , new PrinterWorkMode[] { PrinterWorkMode.Generic, PrinterWorkMode.Log }
                                            , PrinterWorkMode.Log);

        /// <summary>
        /// The network twins pass only five arguments and leave the work modes and default mode to
        /// whatever the PrinterDriver constructor supplies. Their names end in "(X)", so a name
        /// lookup can pick them directly even though they share their model with a local entry.
        /// </summary>
        public static PrinterDriver FUJI_DX100_NET { get; } = new PrinterDriver("Fujifilm DX100 (X)"
                                            , PrinterBrand.FUJIFILM
                                            , PrinterModel.DX100
                                            , null
                                            , ConnectionTypes.Network);

        public static PrinterDriver FUJI_DX100EX_NET { get; } = new PrinterDriver("Fujifilm DX100EX (X)"
                                            , PrinterBrand.FUJIFILM
                                            , PrinterModel.DX100EX
                                            , null
                                            , ConnectionTypes.Network);

        /// <summary>
        /// A model lookup for SL700 returns this entry only when conType overlaps Network but not
        /// Local; otherwise EPSON_SL700 is found first.
        /// </summary>
        public static PrinterDriver EPSON_SL700_NET { get; } = new PrinterDriver("Epson SL700 (X)"
                                            , PrinterBrand.EPSON
                                            , PrinterModel.SL700
                                            , null
                                            , ConnectionTypes.Network);

        public static PrinterDriver EPSON_SL700EX_NET { get; } = new PrinterDriver("Epson SL700EX (X)"
                                            , PrinterBrand.EPSON
                                            , PrinterModel.SL700EX
                                            , null
                                            , ConnectionTypes.Network);

        /// <summary>
        /// Like the other five-argument entries, this one sets no work modes here and has no
        /// factory.
        /// </summary>
        public static PrinterDriver VIRTUAL_GENERIC { get; } = new PrinterDriver("Generic Virtual printer"
                                            , PrinterBrand.MelnoLia
                                            , PrinterModel.VIRTUAL_GENERIC                                            
                                            , null
                                            , ConnectionTypes.LocalOrNetwork);

        /// <summary>
        /// Served over either connection type.
        /// </summary>
        public static PrinterDriver VIRTUAL_FILE { get; } = new PrinterDriver("Virtual printer via file (DSRX1, DE100)"
                                            , PrinterBrand.MelnoLia
                                            , PrinterModel.VIRTUAL_FILE
                                            , null
                                            ,ConnectionTypes.LocalOrNetwork);

        /// <summary>
        /// This entry has the FUJIFILM brand but its own model value, so it never competes with the
        /// other Fuji entries in a model lookup.
        /// </summary>
        public static PrinterDriver FUJI_MS_FILE { get; } = new PrinterDriver("Fuji (Minsitech) via file"
                                            , PrinterBrand.FUJIFILM
                                            , PrinterModel.FUJI_MS_FILE
                                            , null
                                            , ConnectionTypes.LocalOrNetwork);

        /// <summary>
        /// This is one of the three entries with a factory. Each call builds a new DryLabPrinter
        /// from the factory's argument.
        /// </summary>
        public static PrinterDriver DRYLAB { get; } = new PrinterDriver("DryLab"
                                            , PrinterBrand.MelnoLia
                                            , PrinterModel.DRYLAB                                            
                                            , prn => { return new Drylab.DryLabPrinter(prn); }
                                            , ConnectionTypes.LocalOrNetwork);
        
        /// <summary>
        /// This entry must stay at index 0 of Drivers, because both FindDriver overloads return
        /// Drivers[0] on a miss. It can also be matched directly by PrinterModel.Other or by its
        /// name.
        /// </summary>
        public static PrinterDriver Other { get; } = new PrinterDriver("Other unknown printer/driver"
                                            , PrinterBrand.Other
                                            , PrinterModel.Other
                                            , null
                                            , ConnectionTypes.LocalOrNetwork);

        /// <summary>
        /// The factory builds a new TestFakePrinter from its argument on each call. The entry sits
        /// second in Drivers, so it is never the fallback.
        /// </summary>
        public static PrinterDriver MelnoLiaTest { get; } = new PrinterDriver("Test printer"
                                            , PrinterBrand.MelnoLia
                                            , PrinterModel.MelnoLia_Test
                                            , prn => { return new TestFakePrinter(prn); }
                                            , ConnectionTypes.LocalOrNetwork);
        
        /// <summary>
        /// C# runs static initializers in textual order, and this field comes after every property
        /// initializer, so each entry is already set when the list is built; declaring it above the
        /// properties would fill it with nulls. All 32 properties appear exactly once. A new
        /// property left out of this list cannot be reached by either FindDriver. The order here is
        /// the search order: earlier entries win shared models, and index 0 is the fallback.
        /// </summary>
        static public List<PrinterDriver> Drivers = new List<PrinterDriver>()
        {
                Other,
                MelnoLiaTest,
                VIRTUAL_GENERIC,
                VIRTUAL_FILE,
                FUJI_MS_FILE,
                DRYLAB,
                CitizenCX2,
                CitizenCX2W,
                CitizenCX,
                CitizenCXW,
                CitizenOP900II,
                CitizenCY,
                CitizenCZ01,
                DNP_DS40,
                DNP_DS80,
                DNP_DS620,
                DNP_DS820,
                DNP_RX1,
                DNP_DSRX1,
                DNP_DPQW410,
                FUJI_DE100,
                FUJI_DX400,
                FUJI_DX100,
                FUJI_DX100EX,
                FUJI_DX100_NET,
                FUJI_DX100EX_NET,
                EPSON_SL700,
                EPSON_SL700EX,
                EPSON_SL700_NET,
                EPSON_SL700EX_NET,
                EPSON_SLD800,
                EPSON_SLD1000
        };

        /// <summary>
        /// Returns the first entry in Drivers order whose Model equals model and whose
        /// ConnectionType shares at least one flag bit with conType. With no such entry it returns
        /// Drivers[0], so the result is never null. For example, DX100 matches both FUJI_DX100 and
        /// FUJI_DX100_NET: a conType overlapping only the network entry's flags skips the first and
        /// returns the _NET entry, while one overlapping both returns FUJI_DX100.
        /// </summary>
        public static PrinterDriver FindDriver(PrinterModel model, ConnectionTypes conType)
        {
            // Where is lazy and FirstOrDefault stops at the first hit, so entries after the match
            // are never tested.
            var drv = Drivers.Where(driver =>
            {
                // The model test comes first, so connection flags only decide among entries with
                // the same model.
                if (driver.Model != model) return false;
                // The test is bitwise overlap, not equality, so a driver marked LocalOrNetwork can
                // satisfy a narrower request. A conType of zero matches nothing and sends every
                // call to the fallback.
                return (driver.ConnectionType & conType) != 0;
            })
            .FirstOrDefault();

            // The fallback is chosen by position, not by name. Whatever sits at index 0 of Drivers
            // (currently Other) is returned, so a miss and a direct match of Other give the same
            // result.
            if (drv == null) return Drivers[0];

            return drv;
        }

        /// <summary>
        /// This overload uses the same scan, overlap rule and fallback as the model overload, but
        /// it matches on DriverName instead of Model. It is the only way to reach DNP_DSRX1, and
        /// the only way to pick one of two same-model entries regardless of list order. A null
        /// driverName makes the ToLower call throw NullReferenceException as soon as an entry is
        /// compared, so the call never reaches the fallback.
        /// </summary>
        public static PrinterDriver FindDriver(string driverName, ConnectionTypes conType)
        {
            var drv = Drivers.Where(driver =>
            {
                // Lowering both sides for each entry makes the comparison ignore case, but spacing
                // and punctuation must still match exactly: "dnp dp-qw410" finds DNP_DPQW410,
                // while "DNP DPQW410" falls back to Other.
                if (driver.DriverName.ToLower() != driverName.ToLower()) return false;

                // A name match whose connection flags miss conType is skipped. Since every display
                // name is distinct, such a call then returns the fallback: "Epson SL700 (X)" with
                // a conType overlapping only Local yields Other.
                return (driver.ConnectionType & conType) != 0;
            })
            .FirstOrDefault(); 

            // As in the model overload, a miss returns Drivers[0], so callers always get a
            // non-null driver.
            if (drv == null) return Drivers[0];                

            return drv;
        }
    }
}
