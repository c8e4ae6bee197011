/*
 * Defines the integer status codes the printer SDK reports and turns one code into the
 * application's PrinterStatus and PrinterState pair. Each code is a group bit in the upper 16 bits
 * plus one flag bit in the lower 16 bits. ToUniversalState checks the whole code against a fixed
 * list and returns true with both values set when it knows the code, or false with Unknown and NA
 * otherwise, so callers can tell mapped codes from the rest.
 */
using MelnoLia.SDKPrinters.Enums;

namespace MelnoLia.SDKPrinters.Citizen {
    internal static class CitizenSDKStates {
        /// <summary>
        /// Each group is a distinct single bit, 0x0001_0000 up to 0x0010_0000, so groups never
        /// overlap and a code's group is visible in its high word.
        /// </summary>
        public const int
            GROUP_USUALLY = 0x0001_0000,
            GROUP_SETTING = 0x0002_0000,
            GROUP_HARDWARE = 0x0004_0000,
            GROUP_SYSTEM = 0x0008_0000,
            GROUP_FLSHPROG = 0x0010_0000;

        /// <summary>
        /// A status is its group plus a flag, e.g. STATUS_SETTING_PAPER_JAM = 0x0002_0000 + 0x0002
        /// = 0x0002_0002, or 131074. STATUS_ERROR sets only bit 31; the unchecked cast is required
        /// because 0x8000_0000 exceeds int.MaxValue, so it becomes int.MinValue.
        /// </summary>
        public const int
            STATUS_ERROR = unchecked((int)0x8000_0000),
            STATUS_USUALLY_IDLE = GROUP_USUALLY + 0x0001,
            STATUS_USUALLY_PRINTING = GROUP_USUALLY + 0x0002,
            STATUS_USUALLY_STANDSTILL = GROUP_USUALLY + 0x0004,
            STATUS_USUALLY_PAPER_END = GROUP_USUALLY + 0x0008,
            STATUS_USUALLY_RIBBON_END = GROUP_USUALLY + 0x0010,
            STATUS_USUALLY_COOLING = GROUP_USUALLY + 0x0020,
            STATUS_USUALLY_MOTCOOLING = GROUP_USUALLY + 0x0040,
            STATUS_USUALLY_STANDBY_MODE = GROUP_USUALLY + 0x8000,
            STATUS_SETTING_COVER_OPEN = GROUP_SETTING + 0x0001,
            STATUS_SETTING_PAPER_JAM = GROUP_SETTING + 0x0002,
            STATUS_SETTING_RIBBON_ERR = GROUP_SETTING + 0x0004,
            STATUS_SETTING_PAPER_ERR = GROUP_SETTING + 0x0008,
            STATUS_SETTING_DATA_ERR = GROUP_SETTING + 0x0010,
            STATUS_SETTING_SCRAPBOX_ERR = GROUP_SETTING + 0x0020,
            STATUS_SETTING_FRONTDOOR_OPEN = GROUP_SETTING + 0x0040,
            STATUS_HARDWARE_ERR01 = GROUP_HARDWARE + 0x0001, // CMOS backup
            STATUS_HARDWARE_ERR02 = GROUP_HARDWARE + 0x0002, // FRAM(Flash-ROM)
            STATUS_HARDWARE_ERR03 = GROUP_HARDWARE + 0x0004, // Thermistor
            STATUS_HARDWARE_ERR04 = GROUP_HARDWARE + 0x0008, // Head open
            STATUS_HARDWARE_ERR05 = GROUP_HARDWARE + 0x0010, // Ribbon error
            STATUS_HARDWARE_ERR06 = GROUP_HARDWARE + 0x0020, // Printhead MAG_PHON-F
            STATUS_HARDWARE_ERR07 = GROUP_HARDWARE + 0x0040, // Space error
            STATUS_HARDWARE_ERR08 = GROUP_HARDWARE + 0x0080, // Paper RUN_SNR-F err.
            STATUS_HARDWARE_ERR09 = GROUP_HARDWARE + 0x0100, // Paper SET_SNR-F err.
            STATUS_HARDWARE_ERR10 = GROUP_HARDWARE + 0x0200, // Paper TIP_SNR-F err.
            STATUS_HARDWARE_ERR11 = GROUP_HARDWARE + 0x0400, // Label error
            STATUS_HARDWARE_ERR12 = GROUP_HARDWARE + 0x0800, // 2-nd head open
            STATUS_SYSTEM_ERR01 = GROUP_SYSTEM + 0x0001, // EEPROM memory
            STATUS_FLSHPROG_IDLE = GROUP_FLSHPROG + 0x0001,
            STATUS_FLSHPROG_WRITING = GROUP_FLSHPROG + 0x0002,
            STATUS_FLSHPROG_FINISHED = GROUP_FLSHPROG + 0x0004,
            STATUS_FLSHPROG_DATA_ERR1 = GROUP_FLSHPROG + 0x0008,
            STATUS_FLSHPROG_DEVICE_ERR1 = GROUP_FLSHPROG + 0x0010,
            STATUS_FLSHPROG_OTHERS_ERR1 = GROUP_FLSHPROG + 0x0020;

        /// <summary>
        /// Mientras estamos en este método, tenemos todos los recursos frente a los ojos. Lo utilizamos como instante para
        /// mapear a valores nuestros lo que el SDK administra como su propio raro protocolo.
        /// </summary>
        public static bool ToUniversalState(int sdkState, out PrinterStatus status, out PrinterState state) {
            // The switch matches exact values, so a reading with two flags set, such as PRINTING
            // and COOLING together (0x0001_0022), or with STATUS_ERROR added, hits no case and
            // ends in the fallback below. Both out parameters are assigned on every path, as C#
            // requires before returning.
            switch (sdkState) {
                case STATUS_USUALLY_IDLE: {
                        // Idle is the only code reporting Ready with Waiting.
                        status = PrinterStatus.Ready;
                        state = PrinterState.Waiting;
                        return true;
                    }
                case STATUS_USUALLY_PRINTING: {
                        status = PrinterStatus.Printing;
                        state = PrinterState.Printing;
                        return true;
                    }
                case STATUS_USUALLY_STANDSTILL: {
                        // Standstill is the only code giving Paused for both status and state.
                        status = PrinterStatus.Paused;
                        state = PrinterState.Paused;
                        return true;
                    }
                // Paper end and ribbon end both give Empty with Paused; the two cannot be told
                // apart after mapping.
                case STATUS_USUALLY_PAPER_END: {
                        status = PrinterStatus.Empty;
                        state = PrinterState.Paused;
                        return true;
                    }
                case STATUS_USUALLY_RIBBON_END: {
                        status = PrinterStatus.Empty;
                        state = PrinterState.Paused;
                        return true;
                    }
                //Aqui el SDK no sabe nada mas. Esa información no nos sirve para nada más porque estamos leyendo del protocolo del SDK y no sabemos que significan los estados implicitos del datagrama. Hay que acumular los estados en el consumo de la cola.
                case STATUS_USUALLY_COOLING: {
                        // Both cooling codes, this one and MOTCOOLING, give Cooling with Waiting,
                        // the same state as idle, never Paused or Error.
                        status = PrinterStatus.Cooling;
                        state = PrinterState.Waiting;
                        return true;
                    }
                case STATUS_USUALLY_MOTCOOLING: {
                        status = PrinterStatus.Cooling;
                        state = PrinterState.Waiting;
                        return true;
                    }
                case STATUS_SETTING_COVER_OPEN: {
                        // Cover open is the only code mapped to DoorOpen; the front door code in
                        // the same group has no case here and returns false.
                        status = PrinterStatus.DoorOpen;
                        state = PrinterState.Paused;
                        return true;
                    }
                case STATUS_SETTING_PAPER_JAM: {
                        // A jam gives Jammed with Paused, not Error.
                        status = PrinterStatus.Jammed;
                        state = PrinterState.Paused;
                        return true;
                    }
                case STATUS_SETTING_RIBBON_ERR: {
                        // Ribbon and paper setting errors, unlike paper jam in the same group, map
                        // to Fatal with Error.
                        status = PrinterStatus.Fatal;
                        state = PrinterState.Error;
                        return true;
                    }
                case STATUS_SETTING_PAPER_ERR: {
                        status = PrinterStatus.Fatal;
                        state = PrinterState.Error;
                        return true;
                    }
                case STATUS_HARDWARE_ERR01: {
                        status = PrinterStatus.Fatal;
                        state = PrinterState.Error;
                        return true;
                    }
                case STATUS_HARDWARE_ERR11: {
                        // Label error and second head open keep status Ready while the state is
                        // Error; every other listed hardware code reports Fatal or Empty.
                        status = PrinterStatus.Ready;
                        state = PrinterState.Error;
                        return true;
                    }
                case STATUS_HARDWARE_ERR12: {
                        status = PrinterStatus.Ready;
                        state = PrinterState.Error;
                        return true;
                    }
                case STATUS_HARDWARE_ERR02: {
                        status = PrinterStatus.Fatal;
                        state = PrinterState.Error;
                        return true;
                    }
                case STATUS_HARDWARE_ERR03: {
                        status = PrinterStatus.Fatal;
                        state = PrinterState.Error;
                        return true;
                    }
                case STATUS_HARDWARE_ERR04: {
                        status = PrinterStatus.Fatal;
                        state = PrinterState.Error;
                        return true;
                    }
                case STATUS_HARDWARE_ERR05: {
                        status = PrinterStatus.Fatal;
                        state = PrinterState.Error;
                        return true;
                    }
                case STATUS_HARDWARE_ERR06: {
                        status = PrinterStatus.Fatal;
                        state = PrinterState.Error;
                        return true;
                    }
                case STATUS_HARDWARE_ERR08: {
                        // The three paper sensor codes give Empty with Error, whereas the ordinary
                        // paper end code gives Empty with Paused.
                        status = PrinterStatus.Empty;
                        state = PrinterState.Error;
                        return true;
                    }
                case STATUS_HARDWARE_ERR09: {
                        status = PrinterStatus.Empty;
                        state = PrinterState.Error;
                        return true;
                    }
                case STATUS_HARDWARE_ERR10: {
                        status = PrinterStatus.Empty;
                        state = PrinterState.Error;
                        return true;
                    }
            }

            // Reached by every code without a case: STATUS_USUALLY_STANDBY_MODE, the data, scrap
            // box and front door setting codes, STATUS_HARDWARE_ERR07, STATUS_SYSTEM_ERR01, all
            // flash-programming codes, STATUS_ERROR, any combined value and any unknown number.
            status = PrinterStatus.Unknown;
            state = PrinterState.NA;
            return false;
        }
    }
}
