/*
 * Defines the printer status values for MelnoLia.SDKPrinters. Each status carries a
 * LocalizedDescription attribute that gives a string key and names LocRes.PrinterState as the type
 * that holds its text. No member before the closing alias block has an explicit value, so each
 * status takes its int from its position: 0 for the first, then one more for each later
 * declaration, whatever number its name shows. The closing block adds extra names that reuse
 * existing values rather than new ones, so the type has 216 distinct values but more names than
 * that.
 */
namespace MelnoLia.SDKPrinters.Enums;

/// <summary>
/// The underlying type is int because none is given. default(PrinterState) is 0, so a field or
/// array slot that was never assigned reads as PS102_Unknown, which Unknown and NA also name.
/// Because values come from position, inserting, removing or reordering a declaration shifts the
/// int of every member after it. Any stored or transmitted numeric status then maps to a different
/// name.
/// </summary>
public enum PrinterState
{
	/// <summary>
	/// In every declaration here the key is a string literal spelled exactly like the member name.
	/// The resource type is LocRes.PrinterState, a separate type that only shares this enum's
	/// simple name. The literal is not tied to the identifier, so renaming a member leaves its key
	/// unchanged unless the string is edited as well.
	/// </summary>
	[LocalizedDescription("PS102_Unknown", NameResourceType= typeof(LocRes.PrinterState))]
	PS102_Unknown,
	/// <summary>
	/// PS103_Offline has value 1, the value the Offline alias below reuses.
	/// </summary>
	[LocalizedDescription("PS103_Offline", NameResourceType= typeof(LocRes.PrinterState))]
	PS103_Offline,
	/// <summary>
	/// PS104_Idle has value 2. Ready and Waiting below both resolve to this value, so all three
	/// names compare equal.
	/// </summary>
	[LocalizedDescription("PS104_Idle", NameResourceType= typeof(LocRes.PrinterState))]
	PS104_Idle,
	/// <summary>
	/// PS105_Printing is 3 and PS106_StandStill is 4; the aliases Printing and Paused below point
	/// at these two.
	/// </summary>
	[LocalizedDescription("PS105_Printing", NameResourceType= typeof(LocRes.PrinterState))]
	PS105_Printing,
	[LocalizedDescription("PS106_StandStill", NameResourceType= typeof(LocRes.PrinterState))]
	PS106_StandStill,
	[LocalizedDescription("PS107_PaperEnd", NameResourceType= typeof(LocRes.PrinterState))]
	PS107_PaperEnd,
	[LocalizedDescription("PS108_RibbonEnd", NameResourceType= typeof(LocRes.PrinterState))]
	PS108_RibbonEnd,
	/// <summary>
	/// PS109_HeadCoolingDown is 7 and PS110_MotorCoolingDown is 8. Here name numbers and positions
	/// still rise together, but that stops a few lines further down.
	/// </summary>
	[LocalizedDescription("PS109_HeadCoolingDown", NameResourceType= typeof(LocRes.PrinterState))]
	PS109_HeadCoolingDown,
	[LocalizedDescription("PS110_MotorCoolingDown", NameResourceType= typeof(LocRes.PrinterState))]
	PS110_MotorCoolingDown,
	[LocalizedDescription("PS111_CoverOpen", NameResourceType= typeof(LocRes.PrinterState))]
	PS111_CoverOpen,
	[LocalizedDescription("PS112_PaperJam", NameResourceType= typeof(LocRes.PrinterState))]
	PS112_PaperJam,
	[LocalizedDescription("PS113_RibbonError", NameResourceType= typeof(LocRes.PrinterState))]
	PS113_RibbonError,
	/// <summary>
	/// PS129_FrontDoorOpen is declared between PS113 and PS114, so it takes 12 and pushes
	/// PS114_PaperDefinitionError to 13. The number in a name is therefore not the member's value,
	/// and sorting by value does not sort by that number.
	/// </summary>
	[LocalizedDescription("PS129_FrontDoorOpen", NameResourceType= typeof(LocRes.PrinterState))]
	PS129_FrontDoorOpen,
	[LocalizedDescription("PS114_PaperDefinitionError", NameResourceType= typeof(LocRes.PrinterState))]
	PS114_PaperDefinitionError,
	[LocalizedDescription("PS115_DataError", NameResourceType= typeof(LocRes.PrinterState))]
	PS115_DataError,
	[LocalizedDescription("PS116_ScrapBoxError", NameResourceType= typeof(LocRes.PrinterState))]
	PS116_ScrapBoxError,
	[LocalizedDescription("PS117_HeadVoltageError", NameResourceType= typeof(LocRes.PrinterState))]
	PS117_HeadVoltageError,
	[LocalizedDescription("PS118_HeadPositionError", NameResourceType= typeof(LocRes.PrinterState))]
	PS118_HeadPositionError,
	[LocalizedDescription("PS119_FanStopError", NameResourceType= typeof(LocRes.PrinterState))]
	PS119_FanStopError,
	/// <summary>
	/// PS120_CutterError is 19 and PS123_RFIDModuleError two lines below is 22. Each value is
	/// simply the count of declarations above it.
	/// </summary>
	[LocalizedDescription("PS120_CutterError", NameResourceType= typeof(LocRes.PrinterState))]
	PS120_CutterError,
	[LocalizedDescription("PS121_PinchRollerError", NameResourceType= typeof(LocRes.PrinterState))]
	PS121_PinchRollerError,
	[LocalizedDescription("PS122_RibbonTensionError", NameResourceType= typeof(LocRes.PrinterState))]
	PS122_RibbonTensionError,
	[LocalizedDescription("PS123_RFIDModuleError", NameResourceType= typeof(LocRes.PrinterState))]
	PS123_RFIDModuleError,
	[LocalizedDescription("PS124_SystemError", NameResourceType= typeof(LocRes.PrinterState))]
	PS124_SystemError,
	[LocalizedDescription("PS125_AbnormalHeadTemperature", NameResourceType= typeof(LocRes.PrinterState))]
	PS125_AbnormalHeadTemperature,
	[LocalizedDescription("PS126_AbnormalMediaTemperature", NameResourceType= typeof(LocRes.PrinterState))]
	PS126_AbnormalMediaTemperature,
	[LocalizedDescription("PS127_AbnormalMotorTemperature", NameResourceType= typeof(LocRes.PrinterState))]
	PS127_AbnormalMotorTemperature,
	[LocalizedDescription("PS128_FlashProgrammingMode", NameResourceType= typeof(LocRes.PrinterState))]
	PS128_FlashProgrammingMode,
	/// <summary>
	/// Names jump from 128 to 160 here, but values do not: PS128_FlashProgrammingMode is 27 and
	/// PS160_CommunicationError is 28. Gaps in the name numbers leave no gaps in the int sequence.
	/// </summary>
	[LocalizedDescription("PS160_CommunicationError", NameResourceType= typeof(LocRes.PrinterState))]
	PS160_CommunicationError,
	[LocalizedDescription("PS161_DisabledBidirectionalCommunication", NameResourceType= typeof(LocRes.PrinterState))]
	PS161_DisabledBidirectionalCommunication,
	[LocalizedDescription("PS162_Standby", NameResourceType= typeof(LocRes.PrinterState))]
	PS162_Standby,
	[LocalizedDescription("PS163_RS422Error", NameResourceType= typeof(LocRes.PrinterState))]
	PS163_RS422Error,
	[LocalizedDescription("PS164_UsbVoltageError", NameResourceType= typeof(LocRes.PrinterState))]
	PS164_UsbVoltageError,
	/// <summary>
	/// PS200_Positioning is 33. The run of three-digit names that follows continues without breaks
	/// in value up to PS280 at 105.
	/// </summary>
	[LocalizedDescription("PS200_Positioning", NameResourceType= typeof(LocRes.PrinterState))]
	PS200_Positioning,
	[LocalizedDescription("PS201_Initialization", NameResourceType= typeof(LocRes.PrinterState))]
	PS201_Initialization,
	/// <summary>
	/// PS202_ScrapBoxError and PS116_ScrapBoxError share a descriptive suffix, but they are
	/// separate members with values 35 and 15 and separate resource keys. A comparison against one
	/// never matches the other.
	/// </summary>
	[LocalizedDescription("PS202_ScrapBoxError", NameResourceType= typeof(LocRes.PrinterState))]
	PS202_ScrapBoxError,
	[LocalizedDescription("PS203_PrintJobsDeletedError", NameResourceType= typeof(LocRes.PrinterState))]
	PS203_PrintJobsDeletedError,
	[LocalizedDescription("PS204_RepleacePart1Error", NameResourceType= typeof(LocRes.PrinterState))]
	PS204_RepleacePart1Error,
	[LocalizedDescription("PS205_RepleacePart2Error", NameResourceType= typeof(LocRes.PrinterState))]
	PS205_RepleacePart2Error,
	[LocalizedDescription("PS206_RepleacePart3Error", NameResourceType= typeof(LocRes.PrinterState))]
	PS206_RepleacePart3Error,
	[LocalizedDescription("PS207_RepleacePart4Error", NameResourceType= typeof(LocRes.PrinterState))]
	PS207_RepleacePart4Error,
	/// <summary>
	/// PS208_InkLowError is 41. Members with similar wording elsewhere in the list are distinct
	/// values, so they are not interchangeable in comparisons.
	/// </summary>
	[LocalizedDescription("PS208_InkLowError", NameResourceType= typeof(LocRes.PrinterState))]
	PS208_InkLowError,
	[LocalizedDescription("PS209_RoomTempError", NameResourceType= typeof(LocRes.PrinterState))]
	PS209_RoomTempError,
	[LocalizedDescription("PS210_CleaningPrintHeadError", NameResourceType= typeof(LocRes.PrinterState))]
	PS210_CleaningPrintHeadError,
	[LocalizedDescription("PS211_RepleaceMainCardrigeError", NameResourceType= typeof(LocRes.PrinterState))]
	PS211_RepleaceMainCardrigeError,
	[LocalizedDescription("PS212_LargePrintInOneOrderError", NameResourceType= typeof(LocRes.PrinterState))]
	PS212_LargePrintInOneOrderError,
	/// <summary>
	/// PS213_PaperJamError is 46, distinct from PS112_PaperJam at 10 and from the coded paper-jam
	/// members further down. Each of these has its own key.
	/// </summary>
	[LocalizedDescription("PS213_PaperJamError", NameResourceType= typeof(LocRes.PrinterState))]
	PS213_PaperJamError,
	[LocalizedDescription("PS214_PaperJam2Error", NameResourceType= typeof(LocRes.PrinterState))]
	PS214_PaperJam2Error,
	[LocalizedDescription("PS215_PaperFeedError", NameResourceType= typeof(LocRes.PrinterState))]
	PS215_PaperFeedError,
	[LocalizedDescription("PS216_PaperLoadError", NameResourceType= typeof(LocRes.PrinterState))]
	PS216_PaperLoadError,
	[LocalizedDescription("PS217_PaperOutError", NameResourceType= typeof(LocRes.PrinterState))]
	PS217_PaperOutError,
	[LocalizedDescription("PS218_PaperOutOrLoadError", NameResourceType= typeof(LocRes.PrinterState))]
	PS218_PaperOutOrLoadError,
	[LocalizedDescription("PS219_WidthError", NameResourceType= typeof(LocRes.PrinterState))]
	PS219_WidthError,
	[LocalizedDescription("PS220_CannotRecognizePaperError", NameResourceType= typeof(LocRes.PrinterState))]
	PS220_CannotRecognizePaperError,
	[LocalizedDescription("PS221_ScrapBoxCameOffError", NameResourceType= typeof(LocRes.PrinterState))]
	PS221_ScrapBoxCameOffError,
	[LocalizedDescription("PS222_CartrigeCoverLeftOpenError", NameResourceType= typeof(LocRes.PrinterState))]
	PS222_CartrigeCoverLeftOpenError,
	[LocalizedDescription("PS223_CartrigeCoverRightOpenError", NameResourceType= typeof(LocRes.PrinterState))]
	PS223_CartrigeCoverRightOpenError,
	/// <summary>
	/// PS224_TopCoverError is 57 and PS225_RearCoverError is 58. Similar cover states appear later
	/// as PS264_RearCoverOpenError at 89 and as coded members at 170 and 171, all separate values.
	/// </summary>
	[LocalizedDescription("PS224_TopCoverError", NameResourceType= typeof(LocRes.PrinterState))]
	PS224_TopCoverError,
	[LocalizedDescription("PS225_RearCoverError", NameResourceType= typeof(LocRes.PrinterState))]
	PS225_RearCoverError,
	[LocalizedDescription("PS226_InkCartridgeError", NameResourceType= typeof(LocRes.PrinterState))]
	PS226_InkCartridgeError,
	[LocalizedDescription("PS227_ReplaceCartrigeError", NameResourceType= typeof(LocRes.PrinterState))]
	PS227_ReplaceCartrigeError,
	[LocalizedDescription("PS228_InkCartridgeReinstalError", NameResourceType= typeof(LocRes.PrinterState))]
	PS228_InkCartridgeReinstalError,
	[LocalizedDescription("PS229_InkCartrigeInstallError", NameResourceType= typeof(LocRes.PrinterState))]
	PS229_InkCartrigeInstallError,
	[LocalizedDescription("PS230_InsufficientInkError", NameResourceType= typeof(LocRes.PrinterState))]
	PS230_InsufficientInkError,
	/// <summary>
	/// PS231_CannotPerform1Error is 64 and the next member, PS236_CloggedNozzleError, is 65. The
	/// skipped name numbers occupy no values.
	/// </summary>
	[LocalizedDescription("PS231_CannotPerform1Error", NameResourceType= typeof(LocRes.PrinterState))]
	PS231_CannotPerform1Error,
	[LocalizedDescription("PS236_CloggedNozzleError", NameResourceType= typeof(LocRes.PrinterState))]
	PS236_CloggedNozzleError,
	[LocalizedDescription("PS237_NoMainteneceCartridgeError", NameResourceType= typeof(LocRes.PrinterState))]
	PS237_NoMainteneceCartridgeError,
	[LocalizedDescription("PS238_MaintenanceCartridgeUsageError", NameResourceType= typeof(LocRes.PrinterState))]
	PS238_MaintenanceCartridgeUsageError,
	[LocalizedDescription("PS239_MaintenanceCartridgeRecognizeError", NameResourceType= typeof(LocRes.PrinterState))]
	PS239_MaintenanceCartridgeRecognizeError,
	[LocalizedDescription("PS240_MaintenanceCartridgeSpaceError", NameResourceType= typeof(LocRes.PrinterState))]
	PS240_MaintenanceCartridgeSpaceError,
	/// <summary>
	/// PS241_PaperMismatchError is 70 and PS243_PartyTimeEnd1Error is 71. Again, a gap in the names
	/// is not a gap in the values.
	/// </summary>
	[LocalizedDescription("PS241_PaperMismatchError", NameResourceType= typeof(LocRes.PrinterState))]
	PS241_PaperMismatchError,
	[LocalizedDescription("PS243_PartyTimeEnd1Error", NameResourceType= typeof(LocRes.PrinterState))]
	PS243_PartyTimeEnd1Error,
	[LocalizedDescription("PS244_PartyTimeEnd2Error", NameResourceType= typeof(LocRes.PrinterState))]
	PS244_PartyTimeEnd2Error,
	[LocalizedDescription("PS245_PartyTimeEnd3Error", NameResourceType= typeof(LocRes.PrinterState))]
	PS245_PartyTimeEnd3Error,
	[LocalizedDescription("PS246_PartyTimeEnd4Error", NameResourceType= typeof(LocRes.PrinterState))]
	PS246_PartyTimeEnd4Error,
	[LocalizedDescription("PS247_PrinterDisconnectedError", NameResourceType= typeof(LocRes.PrinterState))]
	PS247_PrinterDisconnectedError,
	[LocalizedDescription("PS248_PrinterSystemError", NameResourceType= typeof(LocRes.PrinterState))]
	PS248_PrinterSystemError,
	[LocalizedDescription("PS249_PrinterWaitingForAction", NameResourceType= typeof(LocRes.PrinterState))]
	PS249_PrinterWaitingForAction,
	/// <summary>
	/// PS253_Busy is 78, directly after PS249_PrinterWaitingForAction at 77.
	/// </summary>
	[LocalizedDescription("PS253_Busy", NameResourceType= typeof(LocRes.PrinterState))]
	PS253_Busy,
	[LocalizedDescription("PS254_PaperBarcodeReadError", NameResourceType= typeof(LocRes.PrinterState))]
	PS254_PaperBarcodeReadError,
	[LocalizedDescription("PS255_PostcardDirectionDetectError", NameResourceType= typeof(LocRes.PrinterState))]
	PS255_PostcardDirectionDetectError,
	[LocalizedDescription("PS256_PaperLowWarning", NameResourceType= typeof(LocRes.PrinterState))]
	PS256_PaperLowWarning,
	[LocalizedDescription("PS257_FirmwareUpdaterRunning", NameResourceType= typeof(LocRes.PrinterState))]
	PS257_FirmwareUpdaterRunning,
	[LocalizedDescription("PS258_CassetteInstalledIncorrectlyError", NameResourceType= typeof(LocRes.PrinterState))]
	PS258_CassetteInstalledIncorrectlyError,
	[LocalizedDescription("PS259_PostcardDirectionIncorrectWarning", NameResourceType= typeof(LocRes.PrinterState))]
	PS259_PostcardDirectionIncorrectWarning,
	[LocalizedDescription("PS260_PostcardDirectionChangedWarning", NameResourceType= typeof(LocRes.PrinterState))]
	PS260_PostcardDirectionChangedWarning,
	[LocalizedDescription("PS261_PostcardSizeMismatchWarning", NameResourceType= typeof(LocRes.PrinterState))]
	PS261_PostcardSizeMismatchWarning,
	[LocalizedDescription("PS262_PostcardTypeMismatchWarning", NameResourceType= typeof(LocRes.PrinterState))]
	PS262_PostcardTypeMismatchWarning,
	[LocalizedDescription("PS263_PaperOutOrIncorrectLoadingError", NameResourceType= typeof(LocRes.PrinterState))]
	PS263_PaperOutOrIncorrectLoadingError,
	[LocalizedDescription("PS264_RearCoverOpenError", NameResourceType= typeof(LocRes.PrinterState))]
	PS264_RearCoverOpenError,
	[LocalizedDescription("PS265_PaperFeedSlotCoverOpenError", NameResourceType= typeof(LocRes.PrinterState))]
	PS265_PaperFeedSlotCoverOpenError,
	[LocalizedDescription("PS266_InkLevelsInsufficientForInitError", NameResourceType= typeof(LocRes.PrinterState))]
	PS266_InkLevelsInsufficientForInitError,
	[LocalizedDescription("PS267_NozzleCheckRecommendedClogFailedWarning", NameResourceType= typeof(LocRes.PrinterState))]
	PS267_NozzleCheckRecommendedClogFailedWarning,
	[LocalizedDescription("PS268_NozzleCheckRecommendedWarning", NameResourceType= typeof(LocRes.PrinterState))]
	PS268_NozzleCheckRecommendedWarning,
	[LocalizedDescription("PS269_NozzleCheckRecommendedCheckResultsWarning", NameResourceType= typeof(LocRes.PrinterState))]
	PS269_NozzleCheckRecommendedCheckResultsWarning,
	[LocalizedDescription("PS270_PaperOutOrIncorrectLoading2Error", NameResourceType= typeof(LocRes.PrinterState))]
	PS270_PaperOutOrIncorrectLoading2Error,
	[LocalizedDescription("PS271_UnsupportedDriverPrintJobError", NameResourceType= typeof(LocRes.PrinterState))]
	PS271_UnsupportedDriverPrintJobError,
	[LocalizedDescription("PS272_PaperSizeDifferentError", NameResourceType= typeof(LocRes.PrinterState))]
	PS272_PaperSizeDifferentError,
	[LocalizedDescription("PS273_PaperSizeSettingsMismatchWarning", NameResourceType= typeof(LocRes.PrinterState))]
	PS273_PaperSizeSettingsMismatchWarning,
	[LocalizedDescription("PS274_PaperTypeSettingsMismatchWarning", NameResourceType= typeof(LocRes.PrinterState))]
	PS274_PaperTypeSettingsMismatchWarning,
	[LocalizedDescription("PS275_PrintSettingsMismatchWarning", NameResourceType= typeof(LocRes.PrinterState))]
	PS275_PrintSettingsMismatchWarning,
	[LocalizedDescription("PS276_PaperFeedUnitNotAttachedError", NameResourceType= typeof(LocRes.PrinterState))]
	PS276_PaperFeedUnitNotAttachedError,
	/// <summary>
	/// The three members from here, whose names speak of an SDK not found, an SDK init error and a
	/// printer not available, are ordinary positional values 102, 103 and 104. Their keys follow
	/// the same pattern as every other member.
	/// </summary>
	[LocalizedDescription("PS277_EpsonSdkNotFound", NameResourceType= typeof(LocRes.PrinterState))]
	PS277_EpsonSdkNotFound,
	[LocalizedDescription("PS278_EpsonSdkInitError", NameResourceType= typeof(LocRes.PrinterState))]
	PS278_EpsonSdkInitError,
	[LocalizedDescription("PS279_EpsonPrinterNotAvailable", NameResourceType= typeof(LocRes.PrinterState))]
	PS279_EpsonPrinterNotAvailable,
	[LocalizedDescription("PS280_InkSupplyUnitCoverOpenError", NameResourceType= typeof(LocRes.PrinterState))]
	PS280_InkSupplyUnitCoverOpenError,
	/// <summary>
	/// PS296_Four, PS297_Five and PS298_One take 106, 107 and 108. Like the rest, their names are
	/// used as given and their keys repeat the names.
	/// </summary>
	[LocalizedDescription("PS296_Four", NameResourceType= typeof(LocRes.PrinterState))]
	PS296_Four,
	[LocalizedDescription("PS297_Five", NameResourceType= typeof(LocRes.PrinterState))]
	PS297_Five,
	[LocalizedDescription("PS298_One", NameResourceType= typeof(LocRes.PrinterState))]
	PS298_One,
	/// <summary>
	/// PS500_LimitedPrinting is 109. The next two, PS510_LimitedIdle at 110 and PS520_Error at 111,
	/// are the targets of ReadyM and Error below. Those aliases refer to them by name, so they
	/// follow these members if earlier declarations move, even though the stored ints change.
	/// </summary>
	[LocalizedDescription("PS500_LimitedPrinting", NameResourceType= typeof(LocRes.PrinterState))]
	PS500_LimitedPrinting,
	[LocalizedDescription("PS510_LimitedIdle", NameResourceType= typeof(LocRes.PrinterState))]
	PS510_LimitedIdle,
	[LocalizedDescription("PS520_Error", NameResourceType= typeof(LocRes.PrinterState))]
	PS520_Error,
	/// <summary>
	/// From here the names carry an eight-character code after PS instead of three digits.
	/// Positions continue without a break, with PS00002714_Automaticheadmaintenance taking 112. The
	/// words after the underscore are cut short, so several members end alike and differ only in
	/// the code.
	/// </summary>
	[LocalizedDescription("PS00002714_Automaticheadmaintenance", NameResourceType= typeof(LocRes.PrinterState))]
	PS00002714_Automaticheadmaintenance,
	[LocalizedDescription("PS00002758_InkKis", NameResourceType= typeof(LocRes.PrinterState))]
	PS00002758_InkKis,
	[LocalizedDescription("PS00002759_InkCis", NameResourceType= typeof(LocRes.PrinterState))]
	PS00002759_InkCis,
	[LocalizedDescription("PS0000275a_InkMis", NameResourceType= typeof(LocRes.PrinterState))]
	PS0000275a_InkMis,
	[LocalizedDescription("PS0000275b_InkYis", NameResourceType= typeof(LocRes.PrinterState))]
	PS0000275b_InkYis,
	[LocalizedDescription("PS00002730_Maintenancecartridgeis", NameResourceType= typeof(LocRes.PrinterState))]
	PS00002730_Maintenancecartridgeis,
	[LocalizedDescription("PS000077a2_Headmaintenancehas", NameResourceType= typeof(LocRes.PrinterState))]
	PS000077a2_Headmaintenancehas,
	/// <summary>
	/// Declaration order does not follow the codes. PS00009c4c through PS00009c4f take 119 to 122,
	/// and PS00009c42 through PS00009c45 come after them at 123 to 126.
	/// </summary>
	[LocalizedDescription("PS00009c4c_InkKran", NameResourceType= typeof(LocRes.PrinterState))]
	PS00009c4c_InkKran,
	[LocalizedDescription("PS00009c4d_InkCran", NameResourceType= typeof(LocRes.PrinterState))]
	PS00009c4d_InkCran,
	[LocalizedDescription("PS00009c4e_InkMran", NameResourceType= typeof(LocRes.PrinterState))]
	PS00009c4e_InkMran,
	[LocalizedDescription("PS00009c4f_InkYran", NameResourceType= typeof(LocRes.PrinterState))]
	PS00009c4f_InkYran,
	[LocalizedDescription("PS00009c42_ExhaustedcartridgeK", NameResourceType= typeof(LocRes.PrinterState))]
	PS00009c42_ExhaustedcartridgeK,
	[LocalizedDescription("PS00009c43_ExhaustedcartridgeC", NameResourceType= typeof(LocRes.PrinterState))]
	PS00009c43_ExhaustedcartridgeC,
	[LocalizedDescription("PS00009c44_ExhaustedcartridgeM", NameResourceType= typeof(LocRes.PrinterState))]
	PS00009c44_ExhaustedcartridgeM,
	[LocalizedDescription("PS00009c45_ExhaustedcartridgeY", NameResourceType= typeof(LocRes.PrinterState))]
	PS00009c45_ExhaustedcartridgeY,
	/// <summary>
	/// Five consecutive members end in _Cannotdetectthe with values 127 through 131, and
	/// PS00009cdf_Cannotdetectthe below is 135. Only the code part tells them apart, in both the
	/// member name and the resource key.
	/// </summary>
	[LocalizedDescription("PS00009ca5_Cannotdetectthe", NameResourceType= typeof(LocRes.PrinterState))]
	PS00009ca5_Cannotdetectthe,
	[LocalizedDescription("PS00009ca6_Cannotdetectthe", NameResourceType= typeof(LocRes.PrinterState))]
	PS00009ca6_Cannotdetectthe,
	[LocalizedDescription("PS00009ca7_Cannotdetectthe", NameResourceType= typeof(LocRes.PrinterState))]
	PS00009ca7_Cannotdetectthe,
	[LocalizedDescription("PS00009ca8_Cannotdetectthe", NameResourceType= typeof(LocRes.PrinterState))]
	PS00009ca8_Cannotdetectthe,
	[LocalizedDescription("PS00009ca9_Cannotdetectthe", NameResourceType= typeof(LocRes.PrinterState))]
	PS00009ca9_Cannotdetectthe,
	[LocalizedDescription("PS0000a799_Apaperjam", NameResourceType= typeof(LocRes.PrinterState))]
	PS0000a799_Apaperjam,
	[LocalizedDescription("PS00009c4b_Maintenancecartridgeis", NameResourceType= typeof(LocRes.PrinterState))]
	PS00009c4b_Maintenancecartridgeis,
	[LocalizedDescription("PS00009c5e_Usedmaintenancecartridge", NameResourceType= typeof(LocRes.PrinterState))]
	PS00009c5e_Usedmaintenancecartridge,
	[LocalizedDescription("PS00009cdf_Cannotdetectthe", NameResourceType= typeof(LocRes.PrinterState))]
	PS00009cdf_Cannotdetectthe,
	/// <summary>
	/// PS0000a2e4_DetectedPEboard is 136 and PS0000a32a_DetectedPEboard further down is 144. The
	/// latter is declared after PS0000a347 at 143, so position follows declaration, not code order.
	/// </summary>
	[LocalizedDescription("PS0000a2e4_DetectedPEboard", NameResourceType= typeof(LocRes.PrinterState))]
	PS0000a2e4_DetectedPEboard,
	[LocalizedDescription("PS0000a2ee_Detectedinksupply", NameResourceType= typeof(LocRes.PrinterState))]
	PS0000a2ee_Detectedinksupply,
	[LocalizedDescription("PS0000a328_Detectedcommunicationabnormality", NameResourceType= typeof(LocRes.PrinterState))]
	PS0000a328_Detectedcommunicationabnormality,
	[LocalizedDescription("PS0000a333_Detectedinksupply", NameResourceType= typeof(LocRes.PrinterState))]
	PS0000a333_Detectedinksupply,
	[LocalizedDescription("PS0000a337_Detectedprinterinternal", NameResourceType= typeof(LocRes.PrinterState))]
	PS0000a337_Detectedprinterinternal,
	[LocalizedDescription("PS0000a339_Detectedheadsensor", NameResourceType= typeof(LocRes.PrinterState))]
	PS0000a339_Detectedheadsensor,
	[LocalizedDescription("PS0000a344_DetectedCRencoder", NameResourceType= typeof(LocRes.PrinterState))]
	PS0000a344_DetectedCRencoder,
	[LocalizedDescription("PS0000a347_Detectedheadmaintenance", NameResourceType= typeof(LocRes.PrinterState))]
	PS0000a347_Detectedheadmaintenance,
	[LocalizedDescription("PS0000a32a_DetectedPEboard", NameResourceType= typeof(LocRes.PrinterState))]
	PS0000a32a_DetectedPEboard,
	/// <summary>
	/// PSd0033001_Scrappaperbox at 145 and PSc0033002_Scrappaperbox at 146 share a suffix and
	/// differ only in their code. Code-prefixed names need not start with zeros.
	/// </summary>
	[LocalizedDescription("PSd0033001_Scrappaperbox", NameResourceType= typeof(LocRes.PrinterState))]
	PSd0033001_Scrappaperbox,
	[LocalizedDescription("PSc0033002_Scrappaperbox", NameResourceType= typeof(LocRes.PrinterState))]
	PSc0033002_Scrappaperbox,
	[LocalizedDescription("PSc0033003_Checkthescrap", NameResourceType= typeof(LocRes.PrinterState))]
	PSc0033003_Checkthescrap,
	[LocalizedDescription("PSc0123004_Itisnearly", NameResourceType= typeof(LocRes.PrinterState))]
	PSc0123004_Itisnearly,
	[LocalizedDescription("PS1012e143_Reachedthecarriage", NameResourceType= typeof(LocRes.PrinterState))]
	PS1012e143_Reachedthecarriage,
	[LocalizedDescription("PSd013300b_Underheadmaintenance", NameResourceType= typeof(LocRes.PrinterState))]
	PSd013300b_Underheadmaintenance,
	[LocalizedDescription("PSd003500c_Pausebuttonhas", NameResourceType= typeof(LocRes.PrinterState))]
	PSd003500c_Pausebuttonhas,
	[LocalizedDescription("PSc011300f_Itisnearly", NameResourceType= typeof(LocRes.PrinterState))]
	PSc011300f_Itisnearly,
	[LocalizedDescription("PS1011e144_Reachedthewaste", NameResourceType= typeof(LocRes.PrinterState))]
	PS1011e144_Reachedthewaste,
	[LocalizedDescription("PSc0113011_Itisnearly", NameResourceType= typeof(LocRes.PrinterState))]
	PSc0113011_Itisnearly,
	[LocalizedDescription("PS1011e145_Reachedthewaste", NameResourceType= typeof(LocRes.PrinterState))]
	PS1011e145_Reachedthewaste,
	[LocalizedDescription("PSc0113013_Itisnearly", NameResourceType= typeof(LocRes.PrinterState))]
	PSc0113013_Itisnearly,
	[LocalizedDescription("PS1011e146_Reachedtheflushing", NameResourceType= typeof(LocRes.PrinterState))]
	PS1011e146_Reachedtheflushing,
	[LocalizedDescription("PSc0113015_Itisnearly", NameResourceType= typeof(LocRes.PrinterState))]
	PSc0113015_Itisnearly,
	[LocalizedDescription("PS1011e147_Reachedthewaste", NameResourceType= typeof(LocRes.PrinterState))]
	PS1011e147_Reachedthewaste,
	/// <summary>
	/// PS80029211_Apaperjam and PS80029212_Apaperjam are 160 and 161. Together with
	/// PS0000a799_Apaperjam they make three separate members that end the same way.
	/// </summary>
	[LocalizedDescription("PS80029211_Apaperjam", NameResourceType= typeof(LocRes.PrinterState))]
	PS80029211_Apaperjam,
	[LocalizedDescription("PS80029212_Apaperjam", NameResourceType= typeof(LocRes.PrinterState))]
	PS80029212_Apaperjam,
	[LocalizedDescription("PS80029015_Paperisnot", NameResourceType= typeof(LocRes.PrinterState))]
	PS80029015_Paperisnot,
	[LocalizedDescription("PSc0113017_Theprinteris", NameResourceType= typeof(LocRes.PrinterState))]
	PSc0113017_Theprinteris,
	[LocalizedDescription("PS1003e148_Theprinterhas", NameResourceType= typeof(LocRes.PrinterState))]
	PS1003e148_Theprinterhas,
	[LocalizedDescription("PS80029416_Paperisout", NameResourceType= typeof(LocRes.PrinterState))]
	PS80029416_Paperisout,
	[LocalizedDescription("PS80029014_Paperisnot", NameResourceType= typeof(LocRes.PrinterState))]
	PS80029014_Paperisnot,
	/// <summary>
	/// PS8003911b_Innercoverhas is 167, and the cover-related members after it run on to
	/// PS80039120_Leftcoveropen at 172.
	/// </summary>
	[LocalizedDescription("PS8003911b_Innercoverhas", NameResourceType= typeof(LocRes.PrinterState))]
	PS8003911b_Innercoverhas,
	[LocalizedDescription("PS8013911c_Cartridgecoverright", NameResourceType= typeof(LocRes.PrinterState))]
	PS8013911c_Cartridgecoverright,
	[LocalizedDescription("PS8013911d_Cartridgecoverleft", NameResourceType= typeof(LocRes.PrinterState))]
	PS8013911d_Cartridgecoverleft,
	[LocalizedDescription("PS8013911e_Topcoveropen", NameResourceType= typeof(LocRes.PrinterState))]
	PS8013911e_Topcoveropen,
	[LocalizedDescription("PS8003911f_Rearcoveropen", NameResourceType= typeof(LocRes.PrinterState))]
	PS8003911f_Rearcoveropen,
	[LocalizedDescription("PS80039120_Leftcoveropen", NameResourceType= typeof(LocRes.PrinterState))]
	PS80039120_Leftcoveropen,
	/// <summary>
	/// PS9003900c_Failedtoaccept is 173, and PS8002901a_Detectedincorrectpaper right after it is
	/// 174.
	/// </summary>
	[LocalizedDescription("PS9003900c_Failedtoaccept", NameResourceType= typeof(LocRes.PrinterState))]
	PS9003900c_Failedtoaccept,
	[LocalizedDescription("PS8002901a_Detectedincorrectpaper", NameResourceType= typeof(LocRes.PrinterState))]
	PS8002901a_Detectedincorrectpaper,
	/// <summary>
	/// PS0003e050_DetectedMCboard is 175. Later members sharing that suffix, PS0003e027, PS0003e055
	/// and PS0003e053, take 185, 186 and 187 in declaration order.
	/// </summary>
	[LocalizedDescription("PS0003e050_DetectedMCboard", NameResourceType= typeof(LocRes.PrinterState))]
	PS0003e050_DetectedMCboard,
	[LocalizedDescription("PS0001e130_Detectedhotair", NameResourceType= typeof(LocRes.PrinterState))]
	PS0001e130_Detectedhotair,
	[LocalizedDescription("PS0003e131_Detectedplatenvacuum", NameResourceType= typeof(LocRes.PrinterState))]
	PS0003e131_Detectedplatenvacuum,
	[LocalizedDescription("PS0002e138_DetectedPFmotor", NameResourceType= typeof(LocRes.PrinterState))]
	PS0002e138_DetectedPFmotor,
	[LocalizedDescription("PS0002e139_Detectedrollmotor", NameResourceType= typeof(LocRes.PrinterState))]
	PS0002e139_Detectedrollmotor,
	[LocalizedDescription("PS0003e135_Detectedcutterassembly", NameResourceType= typeof(LocRes.PrinterState))]
	PS0003e135_Detectedcutterassembly,
	[LocalizedDescription("PS0003e137_Detectedplatenshutter", NameResourceType= typeof(LocRes.PrinterState))]
	PS0003e137_Detectedplatenshutter,
	[LocalizedDescription("PS0001e12e_Detectedplateheater", NameResourceType= typeof(LocRes.PrinterState))]
	PS0001e12e_Detectedplateheater,
	[LocalizedDescription("PS0003e132_Detectedexhaustfan", NameResourceType= typeof(LocRes.PrinterState))]
	PS0003e132_Detectedexhaustfan,
	[LocalizedDescription("PS0003e133_Detectedintakefan", NameResourceType= typeof(LocRes.PrinterState))]
	PS0003e133_Detectedintakefan,
	[LocalizedDescription("PS0003e027_DetectedMCboard", NameResourceType= typeof(LocRes.PrinterState))]
	PS0003e027_DetectedMCboard,
	[LocalizedDescription("PS0003e055_DetectedMCboard", NameResourceType= typeof(LocRes.PrinterState))]
	PS0003e055_DetectedMCboard,
	[LocalizedDescription("PS0003e053_DetectedMCboard", NameResourceType= typeof(LocRes.PrinterState))]
	PS0003e053_DetectedMCboard,
	[LocalizedDescription("PS0003e13e_Detectedintakefan", NameResourceType= typeof(LocRes.PrinterState))]
	PS0003e13e_Detectedintakefan,
	[LocalizedDescription("PS0003e13f_Detectedpowersupply", NameResourceType= typeof(LocRes.PrinterState))]
	PS0003e13f_Detectedpowersupply,
	[LocalizedDescription("PS0003e14b_DetectedRFboard", NameResourceType= typeof(LocRes.PrinterState))]
	PS0003e14b_DetectedRFboard,
	/// <summary>
	/// PSd0013027_Printerisused and PSd0013028_Printerisused are 191 and 192, with the same suffix
	/// but separate keys.
	/// </summary>
	[LocalizedDescription("PSd0013027_Printerisused", NameResourceType= typeof(LocRes.PrinterState))]
	PSd0013027_Printerisused,
	[LocalizedDescription("PSd0013028_Printerisused", NameResourceType= typeof(LocRes.PrinterState))]
	PSd0013028_Printerisused,
	/// <summary>
	/// PS9001901e_CannotprintTemperature is 193, followed by two _Temperatureisoutside members at
	/// 194 and 195.
	/// </summary>
	[LocalizedDescription("PS9001901e_CannotprintTemperature", NameResourceType= typeof(LocRes.PrinterState))]
	PS9001901e_CannotprintTemperature,
	[LocalizedDescription("PS1001e149_Temperatureisoutside", NameResourceType= typeof(LocRes.PrinterState))]
	PS1001e149_Temperatureisoutside,
	[LocalizedDescription("PS1001e14a_Temperatureisoutside", NameResourceType= typeof(LocRes.PrinterState))]
	PS1001e14a_Temperatureisoutside,
	[LocalizedDescription("PS1003e01d_TheUSBcable", NameResourceType= typeof(LocRes.PrinterState))]
	PS1003e01d_TheUSBcable,
	/// <summary>
	/// PS50210001_Paperdifferentfrom is 197. The members whose codes start with 5021 run from here
	/// to PS5021003f_Detectedprintererror at 211.
	/// </summary>
	[LocalizedDescription("PS50210001_Paperdifferentfrom", NameResourceType= typeof(LocRes.PrinterState))]
	PS50210001_Paperdifferentfrom,
	[LocalizedDescription("PS50210002_Printinghasbeen", NameResourceType= typeof(LocRes.PrinterState))]
	PS50210002_Printinghasbeen,
	[LocalizedDescription("PS50210006_Printerisnow", NameResourceType= typeof(LocRes.PrinterState))]
	PS50210006_Printerisnow,
	[LocalizedDescription("PS50210007_Failedtoacquire", NameResourceType= typeof(LocRes.PrinterState))]
	PS50210007_Failedtoacquire,
	[LocalizedDescription("PS50210010_Printcannotbe", NameResourceType= typeof(LocRes.PrinterState))]
	PS50210010_Printcannotbe,
	[LocalizedDescription("PS50210011_Driverpackageabnormality", NameResourceType= typeof(LocRes.PrinterState))]
	PS50210011_Driverpackageabnormality,
	[LocalizedDescription("PS50210012_Driverpackagememory", NameResourceType= typeof(LocRes.PrinterState))]
	PS50210012_Driverpackagememory,
	/// <summary>
	/// PS50210029_USBcommunicationabnormality is 204. Its closest three-digit counterpart,
	/// PS160_CommunicationError at 28, is a different value.
	/// </summary>
	[LocalizedDescription("PS50210029_USBcommunicationabnormality", NameResourceType= typeof(LocRes.PrinterState))]
	PS50210029_USBcommunicationabnormality,
	[LocalizedDescription("PS50210039_Printersetupin", NameResourceType= typeof(LocRes.PrinterState))]
	PS50210039_Printersetupin,
	[LocalizedDescription("PS5021003a_Printersetupfailed", NameResourceType= typeof(LocRes.PrinterState))]
	PS5021003a_Printersetupfailed,
	[LocalizedDescription("PS5021003b_Failedtoacquire", NameResourceType= typeof(LocRes.PrinterState))]
	PS5021003b_Failedtoacquire,
	[LocalizedDescription("PS5021003c_Automaticprintermaintenance", NameResourceType= typeof(LocRes.PrinterState))]
	PS5021003c_Automaticprintermaintenance,
	[LocalizedDescription("PS5021003d_Printjobsdeleted", NameResourceType= typeof(LocRes.PrinterState))]
	PS5021003d_Printjobsdeleted,
	[LocalizedDescription("PS5021003e_Maintenanceinprogress", NameResourceType= typeof(LocRes.PrinterState))]
	PS5021003e_Maintenanceinprogress,
	[LocalizedDescription("PS5021003f_Detectedprintererror", NameResourceType= typeof(LocRes.PrinterState))]
	PS5021003f_Detectedprintererror,
	/// <summary>
	/// PSffffffff_Detectedprogramerror is 212. Here the code is only part of an identifier, and its
	/// value comes from position alone.
	/// </summary>
	[LocalizedDescription("PSffffffff_Detectedprogramerror", NameResourceType= typeof(LocRes.PrinterState))]
	PSffffffff_Detectedprogramerror,
	/// <summary>
	/// PS281_FujiSdkNotFound follows PS280 in naming but not in value: PS280 is 105 while PS281 is
	/// 213, because every coded member was declared between them. The members named 277 to 283
	/// therefore do not form one contiguous value range.
	/// </summary>
	[LocalizedDescription("PS281_FujiSdkNotFound", NameResourceType= typeof(LocRes.PrinterState))]
	PS281_FujiSdkNotFound,
	[LocalizedDescription("PS282_FujiSdkInitError", NameResourceType= typeof(LocRes.PrinterState))]
	PS282_FujiSdkInitError,
	/// <summary>
	/// PS283 is 215, the highest value in the type. The aliases below add no new values, so the
	/// distinct values run from 0 to 215.
	/// </summary>
	[LocalizedDescription("PS283_FujiPrinterNotAvailable", NameResourceType= typeof(LocRes.PrinterState))]
	PS283_FujiPrinterNotAvailable,

	// Names of the earlier state list; each stands for the PS member of the same value, so no
	// ordinal above moves.
	Unknown = PS102_Unknown,
	/// <summary>
	/// NA is a second name for 0 besides Unknown. Because several names share one value,
	/// Enum.ToString or Enum.GetName on 0 returns one of them, and the runtime does not define
	/// which. Text produced from these values may therefore show an alias rather than the PS name.
	/// </summary>
	NA = PS102_Unknown,
	/// <summary>
	/// Offline equals PS103_Offline, 1. None of these alias names carries a LocalizedDescription
	/// attribute; only the PS declarations above hold one.
	/// </summary>
	Offline = PS103_Offline,
	/// <summary>
	/// Ready is 2, so Enum.Parse of "Ready" yields the same value as parsing "PS104_Idle". A switch
	/// cannot use both as case labels, because duplicate constant labels do not compile.
	/// </summary>
	Ready = PS104_Idle,
	/// <summary>
	/// Waiting is also 2. Once a value has been assigned through Waiting, nothing tells it apart
	/// from Ready or PS104_Idle.
	/// </summary>
	Waiting = PS104_Idle,
	/// <summary>
	/// ReadyM maps to PS510_LimitedIdle, value 110, not to PS104_Idle.
	/// </summary>
	ReadyM = PS510_LimitedIdle,
	/// <summary>
	/// Printing equals PS105_Printing, value 3.
	/// </summary>
	Printing = PS105_Printing,
	/// <summary>
	/// Paused refers to PS106_StandStill, value 4, not to any member with a pause in its name.
	/// </summary>
	Paused = PS106_StandStill,
	/// <summary>
	/// Error equals PS520_Error, 111. A member added after this line without an explicit value
	/// would take 112, because implicit numbering continues from the previous member. That would
	/// give it the value of PS00002714_Automaticheadmaintenance, so new statuses go at the end of
	/// the PS list, before the aliases.
	/// </summary>
	Error = PS520_Error
}
