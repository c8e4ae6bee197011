/*
 * Turns DX400 log lines into printer state, current media, ribbon and ink counters, supply
 * warnings and unrecognized-paper reports. DecodeKey picks a PrinterLogElements kind from a log
 * key by substring, and DecodeValue splits the matching value into a string array. Some branches
 * also write PrinterState, LogWritten or RollRemainingTime along the way. LogClass keeps a
 * snapshot each time a key's values change. setCurrentMedia, setSheetCurrentMedia and
 * DetectLogUnrecognizedMedia read fixed indexes from the latest snapshot, so each needs at least
 * one Update on its LogClass first. StartAutoRefresh and StopAutoRefresh own the one background
 * refresh thread and its cancellation source.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Management;
using System.Text.RegularExpressions;
using System.Threading;
using MelnoLia.SDKPrinters.Enums;
using MelnoLia.SDKPrinters.Psm;
using MelnoLia.Units;

namespace MelnoLia.SDKPrinters.Fuji
{
    /// <summary>
    /// Shares _roll, _ink, _rollRibbonInfo, _databaseMedia, _unknownRoll, _sheet and _unknownSheet
    /// with PsmSdkPrinter. setCurrentMedia both reads and replaces _roll and _ink, so the order in
    /// which its branches run decides which entry ends up current.
    /// </summary>
    public class FujiDX400Printer : PsmSdkPrinter
    {
        public static string ForcedFujiDllPath { get; set; }

        #region Private Elements

        private bool hasPrintJob = false;

        /// <summary>
        /// Created and cancelled together with logBaseRefreshThread; StopAutoRefresh treats both
        /// being non-null as the "running" state.
        /// </summary>
        private CancellationTokenSource logBaseRefreshTokenSource;
        private Thread logBaseRefreshThread;

        private readonly object lockObj = new object();

        /// <summary>
        /// Keys stay ordered by the default string comparer of SortedDictionary, not by insertion
        /// order.
        /// </summary>
        private readonly SortedDictionary<string, LogClass> statuses = new SortedDictionary<string, LogClass>();

        /// <summary>
        /// Holds the last media name reported for each paper source. A name is reported again only
        /// after a different name has been reported for the same source.
        /// </summary>
        private readonly Dictionary<PaperSourceKind, string> logReportedUnrecognized = new Dictionary<PaperSourceKind, string>();
        private volatile bool logReportResetRequested;

        /// <summary>
        /// Ignores errorCode and returns FujiDX400Status.Unknown for every input.
        /// </summary>
        private FujiDX400Status isErrorOrWarning(int errorCode)
        {
            return FujiDX400Status.Unknown;
        }

        /// <summary>
        /// Maps a printer error code to a PrinterState. Only the codes listed below get a specific
        /// state; every other code, including 0 and negatives, falls to NeedAttentionCritical. For
        /// example, 1004 gives NeedAttentionNonCritical and 7203 gives HeadOpen.
        /// </summary>
        private PrinterState setError(int errorCode)
        {
            PrinterState pState = PrinterState.Unknown;
            switch (errorCode)
            {
                case 1102:
                case 1003:
                case 1004:
                    pState = PrinterState.NeedAttentionNonCritical;
                    break;
                case 7001:
                case 7002:
                case 7004:
                case 7005:
                case 7201:
                case 7202:
                case 7203:
                case 7102:
                case 7103:
                case 7104:
                    pState = PrinterState.HeadOpen;
                    break;
                // This default is why a Warning with an unlisted code ends up critical rather than
                // as a warning.
                default:
                    pState = PrinterState.NeedAttentionCritical;
                    break;
            }
            return pState;
        }

        /// <summary>
        /// Writes the inherited PrinterState property; errorCode is consulted only for the Error,
        /// ErrorActionReq and Warning statuses.
        /// </summary>
        private void setPrinterStatus(FujiDX400Status status, int errorCode = 0)
        {
            switch (status)
            {
                case FujiDX400Status.Unknown:
                    PrinterState = PrinterState.Unknown;
                    break;
                case FujiDX400Status.Offline:
                    PrinterState = PrinterState.Offline;
                    break;
                case FujiDX400Status.Busy:
                    PrinterState = PrinterState.Busy;
                    break;
                case FujiDX400Status.Printing:
                    PrinterState = PrinterState.Printing;
                    break;
                case FujiDX400Status.Standby:
                    PrinterState = PrinterState.Standby;
                    break;
                case FujiDX400Status.Error:
                case FujiDX400Status.ErrorActionReq:
                    // A code of 0 or below means no specific code was parsed, so the generic
                    // critical state is used instead of the setError table.
                    if (errorCode > 0)
                        PrinterState = setError(errorCode);
                    else
                        PrinterState = PrinterState.NeedAttentionCritical;
                    break;
                case FujiDX400Status.Warning:
                    // A positive code goes through setError even for a warning. An unlisted code
                    // such as 5000 therefore yields NeedAttentionCritical, not
                    // NeedAttentionWarning; only 0 or below keeps the warning state.
                    if (errorCode > 0)
                        PrinterState = setError(errorCode);
                    else
                        PrinterState = PrinterState.NeedAttentionWarning;
                    break;
                default:
                    PrinterState = PrinterState.Unknown;
                    break;
            }
        }

        /// <summary>
        /// Returns the trimmed text inside the first [...] pair, or the whole trimmed token when no
        /// pair exists. Because the pattern stops at the first ']', "[Y 1234] R:1h30m" gives "Y
        /// 1234", and text with nested brackets is cut at the first closing bracket.
        /// </summary>
        private static string ExtractBracket(string token)
        {
            var m = Regex.Match(token, @"\[(?<val>[^\]]*)\]");
            return m.Success ? m.Groups["val"].Value.Trim() : token.Trim();
        }

        /// <summary>
        /// Same pattern as ExtractBracket but takes the last match. For "Ready [A] [NOT READY]" it
        /// returns "NOT READY", and with no brackets it returns the whole trimmed token.
        /// </summary>
        private static string ExtractLastBracket(string token)
        {
            var m = Regex.Matches(token, @"\[(?<val>[^\]]*)\]");
            return m.Count == 0 ? token.Trim() : m[m.Count - 1].Groups["val"].Value.Trim();
        }

        /// <summary>
        /// Case-insensitive after trimming: "Y"→0, "M"→1, "C"→2, "Ink"→3. Any other text, including
        /// "[Y" with its bracket still attached, also returns 0, so yellow and unmatched input
        /// cannot be told apart. The result is compared as a string against _rollRibbonInfo Media
        /// values in setCurrentMedia.
        /// </summary>
        private static int InkColorIndex(string color)
        {
            switch (color.Trim().ToLowerInvariant())
            {
                case "y": return 0;
                case "m": return 1;
                case "c": return 2;
                case "ink": return 3;
                default: return 0;
            }
        }

        /// <summary>
        /// The checks run in this order and the first substring hit wins. A key containing both
        /// "Printer State" and "RESET" therefore decodes as PrinterState, never ResetError.
        /// Matching is case-sensitive, so "reset" in lower case falls through to Unknown.
        /// </summary>
        private static PrinterLogElements DecodeKey(string key, string value)
        {
            if (key.To<string>().Contains("ErrCode")) return PrinterLogElements.ErrorCode;
            if (key.To<string>().Contains("Printer Serial")) return PrinterLogElements.SerialNumber;
            if (key.To<string>().Contains("Printer State")) return PrinterLogElements.PrinterState;
            if (key.To<string>().Contains("Type of paper currently loaded"))
            {
                // A paper line is treated as paper information, including its bracketed hex codes.
                return PrinterLogElements.PaperInfo;
            }
            if (key.To<string>().Contains("Identification of ribbon currently in printer")) return PrinterLogElements.InkRemainingInfo;
            if (key.To<string>().Contains("Maintenance tank information")) return PrinterLogElements.MaintenanceTankInfo;
            if (key.To<string>().Contains("RESET")) return PrinterLogElements.ResetError;
            return PrinterLogElements.Unknown;
        }

        /// <summary>
        /// Returns the string array stored for one decoded key. Three branches also have side
        /// effects: PrinterState and ResetError update the printer status and LogWritten, and
        /// InkRemainingInfo updates the roll remaining-time fields.
        /// </summary>
        private string[] DecodeValue(PrinterLogElements key, string source)
        {
            switch (key)
            {
                case PrinterLogElements.SerialNumber:
                    return new[] { source.ToString() };
                // The whole raw value is returned unchanged. The branch only derives status: a
                // positive code from SearchForError forces the Error path of setPrinterStatus.
                case PrinterLogElements.PrinterState:
                {
                    var state = ExtractLastBracket(source.ToString());
                    var errorCode = SearchForError(source.ToString());
                    if (errorCode > 0)
                        setPrinterStatus(FujiDX400Status.Error, errorCode);
                    // Only the last bracket is checked, so "NOT READY" in an earlier bracket still
                    // gives "OK".
                    LogWritten = state.Contains("NOT READY")
                        ? "NA"
                        : "OK";
                    return new[] { source.ToString() };
                }
                // Trace for "S1 [0x0100, 0x0001, Gloss, 4.00 6.00, Tray]": the parts are 0x0100 /
                // 0x0001 / Gloss / 4.00 6.00 / Tray. The result is {"Gloss", "4.00 6.00", "Tray",
                // "4.00", "6.00"}. Missing parts fall back to "Unknown", "0000 0000" and "0000".
                case PrinterLogElements.PaperInfo:
                {
                    // SSSSS [0xMMMM, 0xLLLL, Media, Size, <Input Paper>]
                    var innerContent = ExtractBracket(source.ToString());
                    // StringSplitOptions.None keeps empty fields, so ",," still counts toward the
                    // position of media and size.
                    var parts = innerContent.Split(new[] { ',' }, StringSplitOptions.None);
                    var mediaInfo   = parts.Length >= 3 ? parts[2].Trim() : "Unknown";
                    var sizeInfo    = parts.Length >= 4 ? parts[3].Trim() : "0000 0000";
                    var inputPaper  = parts.Length >= 5 ? ExtractBracket(parts[4]) : "Unknown";
                    // RemoveEmptyEntries lets "4.00  6.00" with two spaces still yield width and
                    // length.
                    var dimSplit    = sizeInfo.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    var widthRaw    = dimSplit.Length >= 1 ? dimSplit[0].Trim() : "0000";
                    var lengthRaw   = dimSplit.Length >= 2 ? dimSplit[1].Trim() : "0000";
                    return new[] { mediaInfo, sizeInfo, inputPaper, widthRaw, lengthRaw };
                }
                case PrinterLogElements.InkRemainingInfo:
                {
                    // value may contain " R:HHhMMm" suffix — that's handled later in setCurrentMedia
                    // source is e.g. "[Y MMMM] R:1h30m"
                    var cleanSource = source.ToString();
                    // For "[Y 1234] R:1h30m" this sets hours 1, minutes 30 and RollRemainingTime
                    // 90 minutes. \d+ guarantees digits, but a run too long for int makes
                    // int.Parse throw OverflowException.
                    var rMatch = Regex.Match(cleanSource, @"R:(?<h>\d+)h(?<m>\d+)m");
                    if (rMatch.Success)
                    {
                        _rollRemainingHours   = int.Parse(rMatch.Groups["h"].Value);
                        _rollRemainingMinutes = int.Parse(rMatch.Groups["m"].Value);
                        RollRemainingTime = _rollRemainingHours * 60 + _rollRemainingMinutes;
                        // The suffix is removed before ExtractBracket and the space split, so it
                        // cannot become a third token.
                        cleanSource = Regex.Replace(cleanSource, @"\s+R:\d+h\d+m", "").Trim();
                    }
                    // Format: [C <count>]
                    var content = ExtractBracket(cleanSource);
                    // "Y 1234" becomes {"Y", "1234"}. With no brackets the whole cleaned text is
                    // split, and an empty result yields {"Unknown", "0"}.
                    var parts   = content.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    var color   = parts.Length >= 1 ? parts[0].Trim() : "Unknown"; // "Y","M","C","Ink"
                    var count   = parts.Length >= 2 ? parts[1].Trim() : "0";
                    return new[] { color, count };
                }
                // "[WasteCleaner 0042]" becomes {"WasteCleaner", "0042"}. The counter stays a
                // string here; setCurrentMedia parses it with int.Parse.
                case PrinterLogElements.MaintenanceTankInfo:
                {
                    // [WasteCleaner NNNN]
                    var content   = ExtractBracket(source.ToString());
                    var parts     = content.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    var name      = parts.Length >= 1 ? parts[0].Trim() : "WasteCleaner";
                    var count     = parts.Length >= 2 ? parts[1].Trim() : "0";
                    return new[] { name, count };
                }
                // A RESET line is recorded as error 1004, which setError maps to
                // NeedAttentionNonCritical. LogWritten is set to the same marker text that
                // IsReportableLogPaper rejects as a media name.
                case PrinterLogElements.ResetError:
                    setPrinterStatus(FujiDX400Status.Error, 1004);
                    LogWritten = "NEA_UserReset";
                    return new[] { source.ToString() };
                // ErrorCode, SerialNumber and Unknown keys all keep the raw value as a single
                // element.
                default:
                    return new[] { source.ToString() };
            }
        }

        /// <summary>
        /// Ignores every argument and returns a media named "Unknown" with 0 x 0 mm dimensions.
        /// </summary>
        private FujiDX400Media findSupportedMedia(string media, string size, string widthRaw, string lengthRaw)
        {
            return new FujiDX400Media { Media = "Unknown", MediaId = "Unknown", Dimensions = new Units.UnitSize(0, 0, MelnoLia.Units.UnitLength.Millimeter) };
        }

        private void setOnlyMediaInfo(LogClass mediaInfo, LogClass maintenenceInfo)
        {
            // Not used for DX400Printer
        }

        /// <summary>
        /// Rebuilds the current roll, ink list, supply flags and CurrentMedia from the latest
        /// snapshots of three log keys. All three LogClass objects need at least one snapshot, or
        /// Last() throws. Index 4 of the paper snapshot must also split into at least four comma
        /// parts, or paperValues[2] and paperValues[3] throw IndexOutOfRangeException.
        /// </summary>
        private void setCurrentMedia(LogClass paperInfo, LogClass mediaInfo, LogClass maintenenceInfo)
        {
            // No RemoveEmptyEntries here, so empty fields still take their slot and the media name
            // stays at position 2.
            var paperValues = paperInfo.GetValueAtFromLastValue(4).Split(new[] { ',' });
            var media = paperValues[2].Trim();
            var dimensions = paperValues[3].Trim();

            // Extract ribbon remaining time ("R" only if ribbon)
            var mediaInfoValue = mediaInfo.GetValueAtFromLastValue(2);
            // Matches the same R:<h>h<m>m form as DecodeValue, so RollRemainingTime is recomputed
            // from the snapshot, e.g. "R:2h05m" gives 125.
            var rMatch = Regex.Match(mediaInfoValue, @"R:(?<h>\d+)h(?<m>\d+)m");
            if (rMatch.Success)
            {
                _rollRemainingHours   = int.Parse(rMatch.Groups["h"].Value);
                _rollRemainingMinutes = int.Parse(rMatch.Groups["m"].Value);
                RollRemainingTime     = _rollRemainingHours * 60 + _rollRemainingMinutes;
            }

            // This strips the " R:HhMm" suffix and the brackets, splits on spaces and parses the
            // second token as the counter. For "[Y 1234] R:1h30m" the result is 1234. A value with fewer than two
            // tokens, or a non-numeric second token, throws here.
            var rollCounter = int.Parse(ExtractBracket(Regex.Replace(mediaInfo.GetValueAtFromLastValue(2), @"\s+R:\d+h\d+m", "")).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[1].Trim());
            // Index 3 of the maintenance snapshot must hold plain decimal digits. Surrounding text
            // or an empty string makes int.Parse throw, and the method stops before any media
            // state changes.
            var wasteCleanerCounter = int.Parse(maintenenceInfo.GetValueAtFromLastValue(3));

            // Parse media code and size code
            // The paper value looks like: SSSSS [0xMMMM, 0xLLLL, Media, Size, <InputPaper>]
            // We need the raw hex MMMM and LLLL from the log raw string
            var commaParts = paperValues;
            // Both codes start at 0, and 0 means "not known" to the code-match check further down.
            var mediaCode = 0x0000;
            var sizeCode  = 0x0000;
            // Split always returns at least one element, so this check only fails when the value
            // has no comma at all.
            if (commaParts.Length >= 2)
            {
                var hexPart1 = commaParts[0].Trim();   // [0xMMMM or [0xLLLL
                var hexPart2 = commaParts[1].Trim();
                // parse hex value
                try
                {
                    // If the first parse succeeds and the second throws, mediaCode keeps its
                    // parsed value while sizeCode stays 0. The exact-code lookup below is then
                    // skipped.
                    mediaCode = ParseHex(hexPart1);
                    sizeCode  = ParseHex(hexPart2);
                }
                catch { }
            }

            // Look up in database
            var foundMedia = _databaseMedia.FindLast(m => m.Media.ToLower().To<string>().Contains(media.ToLower().To<string>()));
            // A match on both codes outranks the name match from the FindLast above. Only the
            // first database entry with that exact pair is taken.
            if (mediaCode > 0 && sizeCode > 0)
            {
                // Find returns the first match in list order, while the name lookup uses FindLast.
                // When both could apply, they can therefore pick different entries.
                var byCode = _databaseMedia.Find(m => m.MediaCode == mediaCode && m.SizeCode == sizeCode);
                if (byCode != null) foundMedia = byCode;
            }
            // Fallback: match by dimensions string
            if (foundMedia == null)
            {
                // Split keeps empty tokens. A leading space or a double space gives an empty
                // token, and float.Parse then throws FormatException.
                var dims0 = dimensions.Split(new[] { ' ' });
                // dims0 always has at least one element, so width is always parsed from the first
                // token.
                var w = dims0.Length >= 1 ? float.Parse(dims0[0].Trim()) : 0f;
                var l = dims0.Length >= 2 ? float.Parse(dims0[1].Trim()) : 0f;
                // Exact float equality: "101.6 152.4" matches only an entry stored with those same
                // float values.
                foundMedia = _databaseMedia.Find(m => m.Dimensions.Width == w && m.Dimensions.Length == l);
            }
            // Database codes overwrite any codes parsed from the log, so later steps see the
            // catalogue values.
            if (foundMedia != null)
            {
                mediaCode = foundMedia.MediaCode;
                sizeCode  = foundMedia.SizeCode;
            }

            // Identify ribbon type
            if (mediaInfoValue.Contains("R:"))
            {
                // When the value carries an R: suffix it describes a roll ribbon. The first token
                // inside the brackets is taken as the ribbon id, e.g. "Y" from "[Y 1234] R:1h30m".
                var mediaInfoBracket = ExtractBracket(mediaInfoValue);
                var rParts = mediaInfoBracket.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                var ribbonId = rParts.Length >= 1 ? rParts[0].Trim() : "Y";
                // The loop does not break, so when several Ribbon entries share the same index
                // text the last one becomes _roll.
                for (var i = 0; i < _rollRibbonInfo.Count; i++)
                {
                    if (_rollRibbonInfo[i].MediaCategory == "Ribbon" && _rollRibbonInfo[i].Media == InkColorIndex(ribbonId).ToString())
                    {
                        _roll = _rollRibbonInfo[i];
                        _roll.Counter = rollCounter;
                    }
                }
            }
            else
            {
                // The first space token is taken without removing brackets. For "[Y 1234]" it is
                // "[Y", which InkColorIndex sends through its default to 0.
                var ribbonColor = InkColorIndex(mediaInfoValue.Split(new[] { ' ' }).First());
                // _ink is rebuilt from scratch on every call, so entries from an earlier refresh
                // never survive.
                _ink.Clear();
                for (var i = 0; i < _rollRibbonInfo.Count; i++)
                {
                    if (_rollRibbonInfo[i].MediaCategory == "Ribbon" && _rollRibbonInfo[i].Media == ribbonColor.ToString())
                    {
                        _ink.Add(_rollRibbonInfo[i]);
                        _ink[_ink.IndexOf(_rollRibbonInfo[i])].Counter = rollCounter;
                    }
                    // Entries whose Media is "4" always join _ink, and they get the waste-cleaner
                    // count rather than the ribbon counter.
                    if (_rollRibbonInfo[i].MediaCategory == "Ribbon" && _rollRibbonInfo[i].Media == "4")
                    {
                        _ink.Add(_rollRibbonInfo[i]);
                        _ink[_ink.IndexOf(_rollRibbonInfo[i])].Counter = wasteCleanerCounter;
                    }
                }
            }

            // A media string such as "Gloss/Matte" is tried one segment at a time against the roll
            // and ribbon catalogue.
            var rollInfo = media.Split(new[] { '/' });
            // In roll and token units, _roll is chosen again here, replacing whatever the R:
            // branch above assigned.
            if (CurrentUnit != UnitSize.Unit.Card)
            {
                foreach (var s in rollInfo)
                {
                    // Each segment overwrites _roll. If the last segment tried finds nothing,
                    // _roll is null after the loop even if an earlier segment matched.
                    _roll = _rollRibbonInfo.Find(mName => mName.Media.ToLower().To<string>().Contains(s.ToLower().To<string>()));
                    if (_roll != null)
                    {
                        // A ribbon whose size and unit equal the found paper is skipped so that a
                        // later segment can supply the roll. If no segment follows, that ribbon
                        // stays in _roll.
                        if (_roll.MediaCategory == "Ribbon"
                            && _roll.Dimensions.Length == foundMedia?.Dimensions.Length
                            && _roll.Dimensions.Width == foundMedia?.Dimensions.Width
                            && _roll.Dimensions.Unit == foundMedia?.Dimensions.Unit)
                            continue;
                        break;
                    }
                }
                // After this block _roll is never null, which the supply check in the else-branch
                // below relies on.
                if (_roll == null)
                    _roll = _unknownRoll;
                else 
                {
                    _roll.Counter = rollCounter;
                    // In token units the roll's Dimensions become a square of its RollDiameter in
                    // millimetres, e.g. 80 → 80 x 80 mm.
                    if (CurrentUnit == UnitSize.Unit.Token)
                        _roll.Dimensions = new UnitSize((float)_roll.RollDiameter, (float)_roll.RollDiameter, MelnoLia.Units.UnitLength.Millimeter);
                }
            }
            else
            {
                // Card units only: when the log gave no ink entries, the ribbon left in _roll by
                // the R: branch is moved into _ink. _roll is then reset to the unknown roll.
                if (_ink.Count == 0)
                {
                    // Fallback: match the ribbon identified from R: token (held in _roll) by dimensions
                    if (_roll != null && _roll.MediaCategory == "Ribbon")
                    {
                        // Prefers a catalogue ribbon of the same width and length. Otherwise the
                        // identified ribbon itself is added with the current counter.
                        var rollInkByDims = _rollRibbonInfo.Find(m =>
                            m.MediaCategory == "Ribbon"
                            && m.Dimensions.Width  == _roll.Dimensions.Width
                            && m.Dimensions.Length == _roll.Dimensions.Length);
                        if (rollInkByDims != null)
                        {
                            rollInkByDims.Counter = rollCounter;
                            _ink.Add(rollInkByDims);
                        }
                        else
                        {
                            _roll.Counter = rollCounter;
                            _ink.Add(_roll);
                        }
                        _roll = _unknownRoll;
                    }
                }
            }

            // The flags are only ever set to true here. A supply that was reported low or empty
            // stays flagged until other code clears it.
            if (CurrentUnit == UnitSize.Unit.Card)
            {
                for (var i = 0; i < _ink.Count; i++)
                {
                    // A threshold of 0 disables the low warning. With Threshold 900, MaxValue 1000
                    // and Counter 950, only isSupplyRunningOut is set.
                    if (_ink[i].Counter >= _ink[i].Threshold && _ink[i].Threshold > 0)
                        isSupplyRunningOut = true;
                    if (_ink[i].Counter >= _ink[i].MaxValue)
                        isSupplyFinished = true;
                }
            }
            else
            {
                // Reached only in roll and token units, where the earlier block guarantees _roll
                // is not null.
                if (_roll.Counter >= _roll.Threshold && _roll.Threshold > 0)
                    isSupplyRunningOut = true;
                if (_roll.Counter >= _roll.MaxValue)
                    isSupplyFinished = true;
            }

            // The third and fourth arguments come from the bracketed text of comma parts 1 and 2.
            // With fewer than three or four parts they fall back to "0000".
            CurrentMedia = findSupportedMedia(media, dimensions, commaParts.Length >= 3 ? ExtractBracket(commaParts[1]) : "0000",
                commaParts.Length >= 4 ? ExtractBracket(commaParts[2]) : "0000");
            // Any media wider than DefaultMedia is replaced by DefaultMedia, which caps the
            // reported width.
            if (CurrentMedia.Dimensions.Width > DefaultMedia.Dimensions.Width)
                CurrentMedia = DefaultMedia;
        }

        /// <summary>
        /// Same paper parsing as setCurrentMedia, but for the sheet source. It has the same need
        /// for at least one snapshot and four comma parts at index 4.
        /// </summary>
        private void setSheetCurrentMedia(LogClass sheetPaperInfo)
        {
            var paperValues = sheetPaperInfo.GetValueAtFromLastValue(4).Split(new[] { ',' });
            var media = paperValues[2].Trim();
            var dimensions = paperValues[3].Trim();
            CurrentSheetMedia = findSupportedMedia(media, dimensions, "", "");
            if (CurrentSheetMedia.Dimensions.Width > DefaultSheetMedia.Dimensions.Width)
                CurrentSheetMedia = DefaultSheetMedia;
            // Stored as width "x" length in the dimensions' own unit, e.g. 101.6 and 152.4 give
            // "101.6x152.4". Save runs on every call, even when the value is unchanged.
            _cfg.Settings["sheet_paper_size"] = CurrentSheetMedia.Dimensions.Width + "x" + CurrentSheetMedia.Dimensions.Length;
            _cfg.Save();
        }

        private void ExtendedRefresh()
        {
        }

        #region Log-parsing detection helpers

        /// <summary>
        /// Compares LogPaper and LogSheetPaper fields against TheCurrentMedia / TheCurrentSheetMedia table.
        /// Returns a list of unrecognized-paper events to raise (empty if all recognized).
        /// Fires at most once per (PaperSourceKind, media string) to avoid spam.
        /// </summary>
        private System.Collections.Generic.List<UnrecognizedMediaEventArgs>
            DetectLogUnrecognizedMedia(LogClass rollPaper, LogClass sheetPaper)
        {
            // The roll source is checked first and the sheet source second, so a list with both
            // holds the roll entry first.
            var results = new System.Collections.Generic.List<UnrecognizedMediaEventArgs>();
            // True as soon as a real roll, a real sheet or any ink entry is known. In that case a
            // paper is reported only if its name appears within an unknown-roll or unknown-sheet
            // Media text.
            var anyRecognized = (_roll != null && _roll != _unknownRoll)
                             || (_sheet != null && _sheet != _unknownSheet)
                             || (_ink != null && _ink.Count > 0);

            // A null LogClass is skipped. A LogClass without a value at index 4 yields "" from
            // LogValue and is skipped by the whitespace check.
            if (rollPaper != null)
            {
                var val = LogValue(rollPaper, 4);
                if (!string.IsNullOrWhiteSpace(val))
                {
                    var commaParts = val.Split(new[] { ',' });
                    // With fewer than three comma parts, the whole trimmed value is used as the
                    // media name.
                    var mediaName  = commaParts.Length >= 3 ? commaParts[2].Trim() : val.Trim();
                    var sizeStr    = commaParts.Length >= 4 ? commaParts[3].Trim() : "";
                    var mediaLower = mediaName.ToLower();
                    // Contains("") is true, so an empty media name passes this gate.
                    // IsReportableLogPaper rejects it next.
                    if (!anyRecognized ||
                        (_unknownRoll != null && _unknownRoll.Media.ToLower().To<string>().Contains(mediaLower))
                        || (_unknownSheet != null && _unknownSheet.Media.ToLower().To<string>().Contains(mediaLower)))
                    {
                        // raw comes from the size part and raw2 from the media part. They fill the
                        // widthRaw and lengthRaw slots, which IsReportableLogPaper feeds to
                        // ParseHex for the codes.
                        var raw  = commaParts.Length >= 4 ? ExtractBracket(commaParts[3]) : "0000";
                        var raw2 = commaParts.Length >= 3 ? ExtractBracket(commaParts[2]) : "0000";
                        if (IsReportableLogPaper(mediaName, sizeStr, raw, raw2,
                                out var mediaCode, out var sizeCode,
                                out var width, out var length))
                        {
                            // Only consecutive repeats are suppressed. For the sequence A, A, B,
                            // A, three events are raised: A, B and A again.
                            if (!logReportedUnrecognized.ContainsKey(PaperSourceKind.Roll)
                                || logReportedUnrecognized[PaperSourceKind.Roll] != mediaName)
                            {
                                // The name is recorded before the event is returned, so a caller
                                // that drops the list will not see this name again until it
                                // changes.
                                logReportedUnrecognized[PaperSourceKind.Roll] = mediaName;
                                results.Add(new UnrecognizedMediaEventArgs
                                {
                                    Kind      = PaperSourceKind.Roll,
                                    Media     = mediaName,
                                    SizeCode  = sizeCode,
                                    MediaCode = mediaCode,
                                    Width     = width,
                                    Length    = length
                                });
                            }
                        }
                    }
                }
            }

            // Mirrors the roll block with PaperSourceKind.Sheet, and has its own entry in
            // logReportedUnrecognized.
            if (sheetPaper != null)
            {
                var val = LogValue(sheetPaper, 4);
                if (!string.IsNullOrWhiteSpace(val))
                {
                    var commaParts = val.Split(new[] { ',' });
                    var mediaName  = commaParts.Length >= 3 ? commaParts[2].Trim() : val.Trim();
                    var sizeStr    = commaParts.Length >= 4 ? commaParts[3].Trim() : "";
                    var mediaLower = mediaName.ToLower();
                    if (!anyRecognized ||
                        (_unknownRoll != null && _unknownRoll.Media.ToLower().To<string>().Contains(mediaLower))
                        || (_unknownSheet != null && _unknownSheet.Media.ToLower().To<string>().Contains(mediaLower)))
                    {
                        var raw  = commaParts.Length >= 4 ? ExtractBracket(commaParts[3]) : "0000";
                        var raw2 = commaParts.Length >= 3 ? ExtractBracket(commaParts[2]) : "0000";
                        if (IsReportableLogPaper(mediaName, sizeStr, raw, raw2,
                                out var mediaCode, out var sizeCode,
                                out var width, out var length))
                        {
                            if (!logReportedUnrecognized.ContainsKey(PaperSourceKind.Sheet)
                                || logReportedUnrecognized[PaperSourceKind.Sheet] != mediaName)
                            {
                                logReportedUnrecognized[PaperSourceKind.Sheet] = mediaName;
                                results.Add(new UnrecognizedMediaEventArgs
                                {
                                    Kind      = PaperSourceKind.Sheet,
                                    Media     = mediaName,
                                    SizeCode  = sizeCode,
                                    MediaCode = mediaCode,
                                    Width     = width,
                                    Length    = length
                                });
                            }
                        }
                    }
                }
            }

            // An empty list means nothing new is to be reported, whether because all media are
            // known or because of the repeat filter.
            return results;
        }

        /// <summary>Safe index access into LogClass.ListOfValues (returns "" on out-of-range).</summary>
        private static string LogValue(LogClass paperInfo, int index)
            => paperInfo?.ListOfValues.LastOrDefault()?.Values.BySafe(index) ?? "";

        /// <summary>
        /// Checks one log paper entry against the media database.
        /// Returns the event payload when the paper is unknown and worth reporting, otherwise null.
        /// </summary>
        internal UnrecognizedMediaEventArgs CheckLogPaper(
            PaperSourceKind kind, string media, string size, string widthRaw, string lengthRaw)
        {
            // Skip bootstrap / loading screen value
            if (media == "Unknown" || media == "—")
                return null;

            // Check if the LogPaper value matches any known media in the signed database
            var foundMedia = _databaseMedia.FindLast(m =>
                m.Media.ToLower().To<string>().Contains(media.ToLower().To<string>()));

            // The database Media must contain the log name case-insensitively. "postal" is
            // recognized because "4.00 x 6.00 [postal]" contains it, while a longer log name such
            // as "4.00 x 6.00 [postal] gloss" is not.
            if (foundMedia != null)
                return null; // recognized

            // Here widthRaw and lengthRaw become mediaCode and sizeCode, and width and length come
            // from the size text.
            if (!IsReportableLogPaper(media, size, widthRaw, lengthRaw, out var mediaCode, out var sizeCode,
                    out var width, out var length))
                return null;

            // Unlike DetectLogUnrecognizedMedia, this check keeps no memory of what was reported,
            // so the same paper yields a payload on every call.
            return new UnrecognizedMediaEventArgs
            {
                Kind      = kind,
                Media     = media,
                SizeCode  = sizeCode,
                MediaCode = mediaCode,
                Width     = width,
                Length    = length
            };
        }

        /// <summary>
        /// Policy for deciding whether an unknown log paper is worth reporting to the server
        /// and adding to <c>SupportedMedias.cfg</c>.
        ///
        /// We skip:
        ///   - loading-screen / bootstrap values ("Unknown", "—")
        ///   - empty media or sizes that are not positive dimensions
        ///   - transient status suffixes like "NEA_UserReset" or "NOT READY"
        ///   - values that look like sensor or kit metadata rather than a real supported media
        ///     (e.g. things like "A3 V2 Downloading", "Firmware Update", "ODYSSEY Sensor").
        ///
        /// Returns the numeric MediaCode / SizeCode / Width / Length on success so the caller
        /// can build the <see cref="UnrecognizedMediaEventArgs"/> payload directly.
        /// </summary>
        internal static bool IsReportableLogPaper(
            string media,
            string size,
            string widthRaw,
            string lengthRaw,
            out int mediaCode,
            out int sizeCode,
            out int width,
            out int length)
        {
            // All outputs are zeroed first, so every false return leaves them at 0.
            mediaCode = 0;
            sizeCode  = 0;
            width     = 0;
            length    = 0;

            // Media checks run before size checks. A bad name returns false even when the size
            // text is valid.
            if (string.IsNullOrWhiteSpace(media)) return false;
            if (media == "Unknown" || media == "—" || media.Trim().Length == 0)
                return false;

            // Transient status suffixes that sometimes ride along inside the LogPaper value.
            if (media.IndexOf("NEA_UserReset", StringComparison.OrdinalIgnoreCase) >= 0) return false;
            // Each check is a case-insensitive substring test, so "not ready" anywhere in the name
            // is enough.
            if (media.IndexOf("NOT READY", StringComparison.OrdinalIgnoreCase) >= 0) return false;
            if (media.IndexOf("Downloading...", StringComparison.OrdinalIgnoreCase) >= 0) return false;

            // Filter out known sensor / kit / firmware / software metadata that the printer
            // occasionally injects into the Type-of-paper slot.
            string[] bogusTokens = {
                "Sensor", "ODYSSEY", "Firmware", "Downloading", "Dll",
                "FMX", "checking", "RW400", "FCX", "Plus V2", "V2 "
            };
            // Substring match: "Dll" also rejects any name containing "dll", and "V2 " with its
            // trailing space only matches when text follows V2. A name ending in "Plus V2" is
            // caught by the "Plus V2" token instead.
            for (int i = 0; i < bogusTokens.Length; i++)
            {
                if (media.IndexOf(bogusTokens[i], StringComparison.OrdinalIgnoreCase) >= 0)
                    return false;
            }

            // Size token has to look like dimensions, e.g. "4.00 6.00 mm".
            if (string.IsNullOrWhiteSpace(size)) return false;
            // Only the first two space-separated tokens are used, so a trailing unit such as "mm"
            // is ignored. "4.00 6.00 mm" gives 4.00 and 6.00.
            var sizeParts = size.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (sizeParts.Length < 2) return false;
            float pW, pL;
            // float.TryParse uses the current culture. Zero, negative or unparsable values return
            // false.
            if (!float.TryParse(sizeParts[0], out pW) || pW <= 0) return false;
            if (!float.TryParse(sizeParts[1], out pL) || pL <= 0) return false;

            // Raw codes that cannot be parsed are reported as zero; media and size
            // have already been verified as plausible, so report.

            try
            {
                // If ParseHex throws on either raw text, the catch below reports both codes as 0
                // but still returns true.
                mediaCode = ParseHex(widthRaw);
                sizeCode  = ParseHex(lengthRaw);
                // Math.Round uses banker's rounding: 101.6 → 102, 2.5 → 2, 3.5 → 4.
                width  = (int)System.Math.Round(pW);
                length = (int)System.Math.Round(pL);
            }
            catch
            {
                // Both codes are reset together, so a successful first parse is discarded when the
                // second one fails.
                mediaCode = 0;
                sizeCode  = 0;
                width     = (int)System.Math.Round(pW);
                length    = (int)System.Math.Round(pL);
            }

            // Reached only when name and size passed every check; the codes may still be 0.
            return true;
        }

        #endregion

        #region Properties

        protected string LogPath { get; set; }
        protected string LogPrinterName { get; set; }
        protected string LogPrefix { get; set; }
        protected string LogSwPath { get; set; }

        #endregion



        private void LogRefreshLoop(CancellationToken token)
        {
        }

        #region Private external process hook



        /// <summary>
        /// Delegates to RefreshLog and does nothing else.
        /// </summary>
        private void checkForNecessaryProcess()
        {
            RefreshLog();
        }

        #endregion

        /// <summary>
        /// Runs RefreshLog on the calling thread, then starts a new background thread for
        /// LogRefreshLoop.
        /// </summary>
        public override void Refresh()
        {
            // A default CancellationToken never signals cancellation, so this thread has no stop
            // request tied to it.
            var token = new CancellationToken();

            RefreshLog();

            // The thread is not stored in logBaseRefreshThread, so StopAutoRefresh neither cancels
            // nor joins it. Each Refresh call starts another one.
            var td = new Thread(() => LogRefreshLoop(token)) { IsBackground = true };
            td.Start();
        }

        #region CheckStatus & Thread

        /// <summary>
        /// Calling this while a thread is already stored does nothing, so at most one auto-refresh
        /// thread is tracked.
        /// </summary>
        public override void StartAutoRefresh()
        {
            if (logBaseRefreshThread != null)
                return;
            // A new token source per start, so a source cancelled by an earlier stop is never
            // reused.
            logBaseRefreshTokenSource = new CancellationTokenSource();
            var token = logBaseRefreshTokenSource.Token;
            logBaseRefreshThread = new Thread(() => LogRefreshLoop(token)) { IsBackground = true };
            logBaseRefreshThread.Start();
        }

        /// <summary>
        /// Does nothing unless StartAutoRefresh has run since the last stop.
        /// </summary>
        public override void StopAutoRefresh()
        {
            if (logBaseRefreshThread == null || logBaseRefreshTokenSource == null)
                return;
            // Cancel must come before Join: the token is the loop's stop signal, and Join blocks
            // the caller until LogRefreshLoop returns.
            logBaseRefreshTokenSource.Cancel();
            logBaseRefreshThread.Join();
            // Clearing both fields lets a later StartAutoRefresh pass its null check and start a
            // fresh thread.
            logBaseRefreshThread = null;
            logBaseRefreshTokenSource = null;
        }
        #endregion



        /// <summary>
        /// Adds nothing to the base behaviour.
        /// </summary>
        protected override void OnWorkModeChanged(PrinterWorkMode oldMode, PrinterWorkMode newMode)
        {
            base.OnWorkModeChanged(oldMode, newMode);
        }

        public override PrinterDriver PrinterDriver => PsmConfiguration.PrinterDriverFujiDx400;

        /// <summary>
        /// Only this class and derived classes can change the value; outside callers can only read
        /// it.
        /// </summary>
        public bool HasPrintJob
        {
            get => hasPrintJob;
            protected set => hasPrintJob = value;
        }

        public override bool HasFirmwareVersion => true;
        public override bool HasLifeCounter => true;

        #region process check

        private DateTime lastProcessCheck = DateTime.MinValue;
        private readonly TimeSpan processCheckFrequency = TimeSpan.FromMilliseconds(10);

        private volatile bool ekpLoggerSetupFailed = false;
        private Process EKPLogger = null;
        private bool loggerProcessWorking = false;
        private bool procWatcherProcessWorking = false;

        /// <summary>
        /// The comparison only avoids a redundant write. No event or side effect is raised when the
        /// value changes.
        /// </summary>
        public bool LoggerProcessWorking
        {
            get => loggerProcessWorking;
            set
            {
                if (loggerProcessWorking != value)
                {
                    loggerProcessWorking = value;
                }
            }
        }

        /// <summary>
        /// Same pattern as LoggerProcessWorking: the write happens only on change, with no
        /// notification.
        /// </summary>
        public bool ProcWatcherProcessWorking
        {
            get => procWatcherProcessWorking;
            set
            {
                if (procWatcherProcessWorking != value)
                {
                    procWatcherProcessWorking = value;
                }
            }
        }
        #endregion


    #endregion

    #region Fuji Printer Media Collection

    /// <summary>
    /// Builds a new array on each call, with sizes in millimetres. Several entries share one Media
    /// string and differ only in MediaId and FriendlyName, so a lookup by Media text alone cannot
    /// tell them apart, and FindLast would return the last of them. The final UNKNOWN_MEDIA entry,
    /// 960 x 1 mm, has the same dimensions as the "Waste box" entry.
    /// </summary>
    private static PrinterMedia[] BuiltInMedias()
    {
      return new PrinterMedia[]
      {
        new FujiDX400Media { Media = "4.00 x 6.00 [postal]", MediaId = "0x0100 0x0001", FriendlyName = "Postal 4x6", Dimensions = new MelnoLia.Units.UnitSize(101.6f, 152.4f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "4.00 x 6.00 [postal]", MediaId = "0x0100 0x0002", FriendlyName = "Postal 4x6 2inch", Dimensions = new MelnoLia.Units.UnitSize(101.6f, 152.4f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "4.00 x 6.00 [postal]", MediaId = "0x0100 0x0003", FriendlyName = "Postal 4x6 3inch", Dimensions = new MelnoLia.Units.UnitSize(101.6f, 152.4f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "A5 [postal]", MediaId = "0x0100 0x0004", FriendlyName = "Postal A5", Dimensions = new MelnoLia.Units.UnitSize(145.8f, 205.4f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "A4 [postal]", MediaId = "0x0100 0x0006", FriendlyName = "Postal A4", Dimensions = new MelnoLia.Units.UnitSize(212.8f, 303.0f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "A3 [postal]", MediaId = "0x0100 0x0007", FriendlyName = "Postal A3", Dimensions = new MelnoLia.Units.UnitSize(297.0f, 422.8f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "6.00 x 6.00 [postal]", MediaId = "0x0100 0x0008", FriendlyName = "Postal 6x6", Dimensions = new MelnoLia.Units.UnitSize(152.4f, 152.4f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "5.00 x 7.00 [postal]", MediaId = "0x0100 0x0009", FriendlyName = "Postal 5x7", Dimensions = new MelnoLia.Units.UnitSize(127.0f, 177.8f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "8.00 x 10.00 [postal]", MediaId = "0x0100 0x000B", FriendlyName = "Postal 8x10", Dimensions = new MelnoLia.Units.UnitSize(203.2f, 254.0f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "8.00 x 10.00 [standard]", MediaId = "0x0100 0x000D", FriendlyName = "Standard 8x10", Dimensions = new MelnoLia.Units.UnitSize(203.2f, 254.0f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "8.00 x 12.00 [standard]", MediaId = "0x0100 0x000E", FriendlyName = "Standard 8x12", Dimensions = new MelnoLia.Units.UnitSize(203.2f, 304.8f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "8.00 x 12.00 [postal]", MediaId = "0x0100 0x000F", FriendlyName = "Postal 8x12", Dimensions = new MelnoLia.Units.UnitSize(203.2f, 304.8f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "sKodak 4 [postal]", MediaId = "0x0300 0x0020", FriendlyName = "Kodak 4 b+w", Dimensions = new MelnoLia.Units.UnitSize(101.6f, 152.4f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "sKodak 4 [postal]", MediaId = "0x0300 0x0022", FriendlyName = "Kodak 4 b+w 2inch", Dimensions = new MelnoLia.Units.UnitSize(101.6f, 152.4f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "sKodak 4 [postal]", MediaId = "0x0300 0x0023", FriendlyName = "Kodak 4 b+w 3inch", Dimensions = new MelnoLia.Units.UnitSize(101.6f, 152.4f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "sKodak 5 [postal]", MediaId = "0x0300 0x0024", FriendlyName = "Kodak 5 b+w", Dimensions = new MelnoLia.Units.UnitSize(127.0f, 177.8f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "sKodak 6 [postal]", MediaId = "0x0300 0x0001", FriendlyName = "Kodak 6 b+w", Dimensions = new MelnoLia.Units.UnitSize(152.4f, 203.2f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "sKodak 6 [postal]", MediaId = "0x0300 0x0002", FriendlyName = "Kodak 6 b+w 2inch", Dimensions = new MelnoLia.Units.UnitSize(152.4f, 203.2f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "sKodak 6 [postal]", MediaId = "0x0300 0x0003", FriendlyName = "Kodak 6 b+w 3inch", Dimensions = new MelnoLia.Units.UnitSize(152.4f, 203.2f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "sKodak 8 [postal]", MediaId = "0x0300 0x0025", FriendlyName = "Kodak 8 b+w", Dimensions = new MelnoLia.Units.UnitSize(203.2f, 254.0f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "sKodak 8 [postal]", MediaId = "0x0300 0x0027", FriendlyName = "Kodak 8 b+w 2inch", Dimensions = new MelnoLia.Units.UnitSize(203.2f, 254.0f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "sKodak 8 [postal]", MediaId = "0x0300 0x0028", FriendlyName = "Kodak 8 b+w 3inch", Dimensions = new MelnoLia.Units.UnitSize(203.2f, 254.0f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "sFujifilm 5 [postal]", MediaId = "0x0400 0x002C", FriendlyName = "Fujifilm 5 color", Dimensions = new MelnoLia.Units.UnitSize(127.0f, 177.8f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "sFujifilm 5 [postal]", MediaId = "0x0400 0x002E", FriendlyName = "Fujifilm 5 color 2inch", Dimensions = new MelnoLia.Units.UnitSize(127.0f, 177.8f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "sFujifilm 5 [postal]", MediaId = "0x0400 0x002F", FriendlyName = "Fujifilm 5 color 3inch", Dimensions = new MelnoLia.Units.UnitSize(127.0f, 177.8f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "sFujifilm 6 [postal]", MediaId = "0x0400 0x0001", FriendlyName = "Fujifilm 6 color", Dimensions = new MelnoLia.Units.UnitSize(152.4f, 203.2f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "sFujifilm 6 [postal]", MediaId = "0x0400 0x0002", FriendlyName = "Fujifilm 6 color 2inch", Dimensions = new MelnoLia.Units.UnitSize(152.4f, 203.2f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "sFujifilm 6 [postal]", MediaId = "0x0400 0x0003", FriendlyName = "Fujifilm 6 color 3inch", Dimensions = new MelnoLia.Units.UnitSize(152.4f, 203.2f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "sFujifilm 6.5 [postal]", MediaId = "0x0400 0x004E", FriendlyName = "Fujifilm 6.5 color", Dimensions = new MelnoLia.Units.UnitSize(165.1f, 226.0f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "sFujifilm 6.5 [postal]", MediaId = "0x0400 0x004F", FriendlyName = "Fujifilm 6.5 color 2inch", Dimensions = new MelnoLia.Units.UnitSize(165.1f, 226.0f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "sFujifilm 6.5 [postal]", MediaId = "0x0400 0x0050", FriendlyName = "Fujifilm 6.5 color 3inch", Dimensions = new MelnoLia.Units.UnitSize(165.1f, 226.0f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "sFujifilm 7 [postal]", MediaId = "0x0400 0x004B", FriendlyName = "Fujifilm 7 color", Dimensions = new MelnoLia.Units.UnitSize(177.8f, 254.0f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "sFujifilm 7 [postal]", MediaId = "0x0400 0x004D", FriendlyName = "Fujifilm 7 color 3inch", Dimensions = new MelnoLia.Units.UnitSize(177.8f, 254.0f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "sFujifilm 8 [postal]", MediaId = "0x0400 0x0005", FriendlyName = "Fujifilm 8 color", Dimensions = new MelnoLia.Units.UnitSize(203.2f, 254.0f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "sFujifilm 8 [postal]", MediaId = "0x0400 0x0006", FriendlyName = "Fujifilm 8 color 2inch", Dimensions = new MelnoLia.Units.UnitSize(203.2f, 254.0f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "sFujifilm 8 [postal]", MediaId = "0x0400 0x0007", FriendlyName = "Fujifilm 8 color 3inch", Dimensions = new MelnoLia.Units.UnitSize(203.2f, 254.0f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "5 x 6.5 L-Size [postal]", MediaId = "0x0400 0x0008", FriendlyName = "Fujifilm L-size 6.5", Dimensions = new MelnoLia.Units.UnitSize(127.0f, 165.1f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "5 x 7 L-Size [postal]", MediaId = "0x0400 0x000A", FriendlyName = "Fujifilm L-size 7", Dimensions = new MelnoLia.Units.UnitSize(127.0f, 177.8f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "sSkoda 4 [postal]", MediaId = "0x0600 0x001E", FriendlyName = "Skoda 4", Dimensions = new MelnoLia.Units.UnitSize(101.6f, 152.4f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "sSkoda 4 [postal]", MediaId = "0x0600 0x0023", FriendlyName = "Skoda 4 2inch", Dimensions = new MelnoLia.Units.UnitSize(101.6f, 152.4f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "sSkoda 4 [postal]", MediaId = "0x0600 0x0024", FriendlyName = "Skoda 4 3inch", Dimensions = new MelnoLia.Units.UnitSize(101.6f, 152.4f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "sSkoda 5 [postal]", MediaId = "0x0600 0x0022", FriendlyName = "Skoda 5", Dimensions = new MelnoLia.Units.UnitSize(127.0f, 177.8f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "sSkoda 6 [postal]", MediaId = "0x0600 0x0001", FriendlyName = "Skoda 6", Dimensions = new MelnoLia.Units.UnitSize(152.4f, 203.2f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "sSkoda 6 [postal]", MediaId = "0x0600 0x0004", FriendlyName = "Skoda 6 2inch", Dimensions = new MelnoLia.Units.UnitSize(152.4f, 203.2f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "sSkoda 6 [postal]", MediaId = "0x0600 0x0005", FriendlyName = "Skoda 6 3inch", Dimensions = new MelnoLia.Units.UnitSize(152.4f, 203.2f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "sSkoda 8 [postal]", MediaId = "0x0600 0x0021", FriendlyName = "Skoda 8", Dimensions = new MelnoLia.Units.UnitSize(203.2f, 254.0f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "sSkoda 8 [postal]", MediaId = "0x0600 0x0025", FriendlyName = "Skoda 8 2inch", Dimensions = new MelnoLia.Units.UnitSize(203.2f, 254.0f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "sSkoda 8 [postal]", MediaId = "0x0600 0x0026", FriendlyName = "Skoda 8 3inch", Dimensions = new MelnoLia.Units.UnitSize(203.2f, 254.0f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "sSkoda 7 [postal]", MediaId = "0x0600 0x0031", FriendlyName = "Skoda 7", Dimensions = new MelnoLia.Units.UnitSize(127.0f, 195.5f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "sSkoda 7 [postal]", MediaId = "0x0600 0x0032", FriendlyName = "Skoda 7 2inch", Dimensions = new MelnoLia.Units.UnitSize(127.0f, 195.5f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "sSkoda 7 [postal]", MediaId = "0x0600 0x0033", FriendlyName = "Skoda 7 3inch", Dimensions = new MelnoLia.Units.UnitSize(127.0f, 195.5f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "sSkoda 8 Wide", MediaId = "0x0600 0x0013", FriendlyName = "Skoda 8:9", Dimensions = new MelnoLia.Units.UnitSize(203.2f, 228.6f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "Ribbon [YMC-ink]", MediaId = "0x0500 0x0010", FriendlyName = "Fuji Full Pack", Dimensions = new MelnoLia.Units.UnitSize(101.6f, 152.4f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "Ribbon [YM-ink]", MediaId = "0x0500 0x0001", FriendlyName = "Ribbon DX400V", Dimensions = new MelnoLia.Units.UnitSize(101.6f, 152.4f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "Ribbon [YM-ink]", MediaId = "0x0500 0x0002", FriendlyName = "Ribbon DX400V 2inch", Dimensions = new MelnoLia.Units.UnitSize(101.6f, 152.4f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "Ribbon [YM-ink]", MediaId = "0x0500 0x0003", FriendlyName = "Ribbon DX400V 3inch", Dimensions = new MelnoLia.Units.UnitSize(101.6f, 152.4f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "Ribbon [YM-ink]", MediaId = "0x0500 0x0004", FriendlyName = "Ribbon DX400V POSTAL A5", Dimensions = new MelnoLia.Units.UnitSize(101.6f, 152.4f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "Ribbon [YM-ink]", MediaId = "0x0500 0x0005", FriendlyName = "Ribbon DX400V POSTAL A5 2inch", Dimensions = new MelnoLia.Units.UnitSize(101.6f, 152.4f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "Ribbon [YM-ink]", MediaId = "0x0500 0x0006", FriendlyName = "Ribbon DX400V POSTAL A5 3inch", Dimensions = new MelnoLia.Units.UnitSize(101.6f, 152.4f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "Ribbon [YM-ink]", MediaId = "0x0500 0x000C", FriendlyName = "Ribbon RW TS7058", Dimensions = new MelnoLia.Units.UnitSize(127.0f, 177.8f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "Ribbon [YM-ink]", MediaId = "0x0500 0x0007", FriendlyName = "Ribbon RW D1858", Dimensions = new MelnoLia.Units.UnitSize(203.2f, 304.8f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "Ribbon [YM-ink]", MediaId = "0x0500 0x0008", FriendlyName = "Ribbon RW 5x7 2inch", Dimensions = new MelnoLia.Units.UnitSize(127.0f, 177.8f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "Ribbon [YM-ink]", MediaId = "0x0500 0x0009", FriendlyName = "Ribbon RW 6x8 3inch", Dimensions = new MelnoLia.Units.UnitSize(152.4f, 203.2f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "Ribbon [YM-ink]", MediaId = "0x0500 0x000A", FriendlyName = "Ribbon RW 6x8 3inch Wide", Dimensions = new MelnoLia.Units.UnitSize(152.4f, 203.2f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "Ribbon [YM-ink]", MediaId = "0x0500 0x000B", FriendlyName = "4\" Roll Ribbon Wide 104.6", Dimensions = new MelnoLia.Units.UnitSize(103.6f, 152.4f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "Ribbon [YM-ink]", MediaId = "0x0500 0x000D", FriendlyName = "Ribbon RW 6x9 2inch Wide", Dimensions = new MelnoLia.Units.UnitSize(152.4f, 228.6f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "Waste box", MediaId = "0x0500 0x000F", FriendlyName = "Fuji Instax Box", Dimensions = new MelnoLia.Units.UnitSize(960, 1, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "Meadia Folder [YMC-ink]", MediaId = "0x0500 0x0052", FriendlyName = "Fuji YMC 500+", Dimensions = new MelnoLia.Units.UnitSize(101.6f, 152.4f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "Ink [Y]", MediaId = "0x0900 0x000C", FriendlyName = "Fuji 217mm Yellow", Dimensions = new MelnoLia.Units.UnitSize(101.6f, 152.4f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "Ink [M]", MediaId = "0x0900 0x000D", FriendlyName = "Fuji 217mm Magenta", Dimensions = new MelnoLia.Units.UnitSize(101.6f, 152.4f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "Ink [C]", MediaId = "0x0900 0x000E", FriendlyName = "Fuji 217mm Cyan", Dimensions = new MelnoLia.Units.UnitSize(101.6f, 152.4f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "Ink [Ink]", MediaId = "0x0900 0x0028", FriendlyName = "Fuji 217mm Ink", Dimensions = new MelnoLia.Units.UnitSize(101.6f, 152.4f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "AFS : 105.5", MediaId = "0x0900 0x0001", FriendlyName = "Sublimation film 105.5", Dimensions = new MelnoLia.Units.UnitSize(104.6f, 152.4f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "AFS : 105.5 [Y]", MediaId = "0x0900 0x0002", FriendlyName = "Fuji CF7-450CE Yellow", Dimensions = new MelnoLia.Units.UnitSize(104.6f, 152.4f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "AFS : 105.5 [M]", MediaId = "0x0900 0x0003", FriendlyName = "Fuji CF7-451BE Magenta", Dimensions = new MelnoLia.Units.UnitSize(104.6f, 152.4f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "AFS : 105.5 [C]", MediaId = "0x0900 0x0004", FriendlyName = "Fuji CF7-452CE Cyan", Dimensions = new MelnoLia.Units.UnitSize(104.6f, 152.4f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "AFS : 105.5 [Ink]", MediaId = "0x0900 0x0020", FriendlyName = "Fuji CF7-690CU Ink", Dimensions = new MelnoLia.Units.UnitSize(104.6f, 152.4f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "AFS : 127", MediaId = "0x0900 0x0010", FriendlyName = "Sublimation film 127", Dimensions = new MelnoLia.Units.UnitSize(127.0f, 177.8f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "AFS : 127 [Y]", MediaId = "0x0900 0x0031", FriendlyName = "Fuji CF7-451CE Cyan", Dimensions = new MelnoLia.Units.UnitSize(127.0f, 177.8f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "AFS : 127 [M]", MediaId = "0x0900 0x0032", FriendlyName = "Fuji CF7-452BE Magenta", Dimensions = new MelnoLia.Units.UnitSize(127.0f, 177.8f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "AFS : 127 [C]", MediaId = "0x0900 0x0033", FriendlyName = "Fuji CF7-453CE Yellow", Dimensions = new MelnoLia.Units.UnitSize(127.0f, 177.8f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "AFS : 127 [Ink]", MediaId = "0x0900 0x0034", FriendlyName = "Fuji CF7-691CU Ink", Dimensions = new MelnoLia.Units.UnitSize(127.0f, 177.8f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "AFS : 152.4 [Y]", MediaId = "0x0900 0x001D", FriendlyName = "Fuji CF7-480CE Yellow", Dimensions = new MelnoLia.Units.UnitSize(152.4f, 203.2f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "AFS : 152.4 [M]", MediaId = "0x0900 0x001E", FriendlyName = "Fuji CF7-481BE Magenta", Dimensions = new MelnoLia.Units.UnitSize(152.4f, 203.2f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "AFS : 152.4 [C]", MediaId = "0x0900 0x001F", FriendlyName = "Fuji CF7-482CE Cyan", Dimensions = new MelnoLia.Units.UnitSize(152.4f, 203.2f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "AFS : 152.4 [Ink]", MediaId = "0x0900 0x0021", FriendlyName = "Fuji CF7-690CU Ink", Dimensions = new MelnoLia.Units.UnitSize(152.4f, 203.2f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "AFS : FPD Y+M+C+Ink", MediaId = "0x0900 0x0040", FriendlyName = "Fuji 5inch Y+M+C+Ink", Dimensions = new MelnoLia.Units.UnitSize(127, 177.8f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "A4 FPD Y+M+C+Ink", MediaId = "0x0900 0x0054", FriendlyName = "Fuji 8inch 4 piece", Dimensions = new MelnoLia.Units.UnitSize(203.2f, 254.0f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "Polloroid Ink", MediaId = "0x0900 0x0050", FriendlyName = "Fuji Poloroid Ink 1", Dimensions = new MelnoLia.Units.UnitSize(132f, 165.5f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "Pollroid Ink", MediaId = "0x0900 0x0053", FriendlyName = "Fuji Poloroid Ink 2", Dimensions = new MelnoLia.Units.UnitSize(172.8f, 210.3f, MelnoLia.Units.UnitLength.Millimeter) },
        new FujiDX400Media { Media = "UNKNOWN_MEDIA", MediaId = "0x0000 0x0000", FriendlyName = "UNKNOWN_MEDIA", Dimensions = new MelnoLia.Units.UnitSize(960, 1, MelnoLia.Units.UnitLength.Millimeter) }
      };
    }

    #endregion


    #region Internal Enums

    /// <summary>
    /// Aggregate printer status.
    /// </summary>
    protected enum FujiDX400Status
    {
      /// <summary>
      /// Only setPrinterStatus turns these values into a PrinterState. Error and ErrorActionReq are
      /// handled the same way there.
      /// </summary>
      Unknown,
      Offline,
      Busy,
      Printing,
      Standby,
      Error,
      Warning,
      ErrorActionReq
    }

    /// <summary>
    /// Logical key read from one line of the printer log.
    /// </summary>
    protected enum PrinterLogElements
    {
      /// <summary>
      /// DecodeKey produces every value here except SerialNumber's companions it does not test for,
      /// and DecodeValue switches on the result.
      /// </summary>
      SerialNumber,
      PrinterState,
      PaperInfo,
      MaintenanceTankInfo,
      InkRemainingInfo,
      /// <summary>
      /// DecodeValue has no branch of its own for ErrorCode, so such a line keeps its raw value as
      /// one element.
      /// </summary>
      ErrorCode,
      ResetError,
      Unknown
    }

    #endregion

    #region Internal LogClass

    /// <summary>
    /// One parsed log entry: the timestamp, the raw log key, the raw log value,
    /// the decoded PrinterLogElements key, and the extracted value strings.
    /// </summary>
    protected class LogClass
    {
      /// <summary>
      /// One dated snapshot of a key's decoded values, as appended by Update.
      /// </summary>
      public class ValueItem
      {
        public DateTime Date { get; set; }
        public string[] Values { get; set; }

        /// <summary>
        /// Values are joined with commas. A value that itself contains a comma therefore cannot be
        /// told apart in this text.
        /// </summary>
        public override string ToString() => "Date: " + Date + ", values: " + string.Join(",", Values);
      }

      /// <summary>
      /// Holds every distinct change in arrival order. Nothing in this class trims it, so it grows
      /// by one item per changed value set.
      /// </summary>
      private List<ValueItem> listOfValues = new List<ValueItem>();

      public DateTime Date { get; set; }
      public string LogKey { get; set; }
      public string LogValue { get; set; }
      public PrinterLogElements Key { get; set; }
      /// <summary>
      /// Always the values from the latest Update, even when that update matched the last snapshot
      /// and added no item.
      /// </summary>
      public string[] Values { get; set; }
      public string PrinterName { get; set; }

      /// <summary>
      /// Returns the value at <paramref name="index"/> from the most recently accepted
      /// snapshot (the last ValueItem in ListOfValues).
      /// </summary>
      public string GetValueAtFromLastValue(int index) => ListOfValues.Last().Values[index];

      /// <summary>
      /// Buffered-append update: adds a new snapshot only when the values differ from
      /// the last accepted one (or when the buffer is empty).
      /// </summary>
      public bool Update(DateTime date, string[] values)
      {
        // Date and Values are overwritten on every call, even when no new snapshot is added.
        Date    = date;
        Values  = values;

        // Compares element by element with the last snapshot only. Updates A, A, B, A give three
        // snapshots: A, B, A.
        if (ListOfValues.Count == 0 || !ListOfValues.Last().Values.SequenceEqual(values))
            ListOfValues.Add(new ValueItem { Date = date, Values = values });

        // Returns true in every case, so the result does not tell callers whether a snapshot was
        // added.
        return true;
      }

      /// <summary>
      /// The setter replaces the whole history. GetValueAtFromLastValue and the readers in the
      /// printer class then see the new list's last item.
      /// </summary>
      public List<ValueItem> ListOfValues
      {
        get => listOfValues;
        set => listOfValues = value;
      }

      /// <summary>
      /// Uses the raw LogKey and LogValue, not the decoded Key or Values.
      /// </summary>
      public override string ToString() => Date + ": " + LogKey + " = " + LogValue;
    }

    #endregion
  }
}
