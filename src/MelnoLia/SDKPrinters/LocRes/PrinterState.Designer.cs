namespace MelnoLia.SDKPrinters.LocRes
{
	public class PrinterState
	{
		public static string PS102_Unknown
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS102_Unknown");
			}
		}

		public static string PS102_Unknown_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS102_Unknown");
			}
		}

		public static string PS103_Offline
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS103_Offline");
			}
		}

		public static string PS103_Offline_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS103_Offline");
			}
		}

		public static string PS104_Idle
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS104_Idle");
			}
		}

		public static string PS104_Idle_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS104_Idle");
			}
		}

		public static string PS105_Printing
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS105_Printing");
			}
		}

		public static string PS105_Printing_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS105_Printing");
			}
		}

		public static string PS106_StandStill
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS106_StandStill");
			}
		}

		public static string PS106_StandStill_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS106_StandStill");
			}
		}

		public static string PS107_PaperEnd
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS107_PaperEnd");
			}
		}

		public static string PS107_PaperEnd_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS107_PaperEnd");
			}
		}

		public static string PS108_RibbonEnd
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS108_RibbonEnd");
			}
		}

		public static string PS108_RibbonEnd_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS108_RibbonEnd");
			}
		}

		public static string PS109_HeadCoolingDown
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS109_HeadCoolingDown");
			}
		}

		public static string PS109_HeadCoolingDown_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS109_HeadCoolingDown");
			}
		}

		public static string PS110_MotorCoolingDown
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS110_MotorCoolingDown");
			}
		}

		public static string PS110_MotorCoolingDown_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS110_MotorCoolingDown");
			}
		}

		public static string PS111_CoverOpen
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS111_CoverOpen");
			}
		}

		public static string PS111_CoverOpen_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS111_CoverOpen");
			}
		}

		public static string PS112_PaperJam
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS112_PaperJam");
			}
		}

		public static string PS112_PaperJam_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS112_PaperJam");
			}
		}

		public static string PS113_RibbonError
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS113_RibbonError");
			}
		}

		public static string PS113_RibbonError_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS113_RibbonError");
			}
		}

		public static string PS114_PaperDefinitionError
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS114_PaperDefinitionError");
			}
		}

		public static string PS114_PaperDefinitionError_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS114_PaperDefinitionError");
			}
		}

		public static string PS115_DataError
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS115_DataError");
			}
		}

		public static string PS115_DataError_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS115_DataError");
			}
		}

		public static string PS116_ScrapBoxError
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS116_ScrapBoxError");
			}
		}

		public static string PS116_ScrapBoxError_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS116_ScrapBoxError");
			}
		}

		public static string PS117_HeadVoltageError
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS117_HeadVoltageError");
			}
		}

		public static string PS117_HeadVoltageError_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS117_HeadVoltageError");
			}
		}

		public static string PS118_HeadPositionError
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS118_HeadPositionError");
			}
		}

		public static string PS118_HeadPositionError_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS118_HeadPositionError");
			}
		}

		public static string PS119_FanStopError
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS119_FanStopError");
			}
		}

		public static string PS119_FanStopError_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS119_FanStopError");
			}
		}

		public static string PS120_CutterError
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS120_CutterError");
			}
		}

		public static string PS120_CutterError_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS120_CutterError");
			}
		}

		public static string PS121_PinchRollerError
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS121_PinchRollerError");
			}
		}

		public static string PS121_PinchRollerError_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS121_PinchRollerError");
			}
		}

		public static string PS122_RibbonTensionError
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS122_RibbonTensionError");
			}
		}

		public static string PS122_RibbonTensionError_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS122_RibbonTensionError");
			}
		}

		public static string PS123_RFIDModuleError
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS123_RFIDModuleError");
			}
		}

		public static string PS123_RFIDModuleError_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS123_RFIDModuleError");
			}
		}

		public static string PS124_SystemError
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS124_SystemError");
			}
		}

		public static string PS124_SystemError_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS124_SystemError");
			}
		}

		public static string PS125_AbnormalHeadTemperature
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS125_AbnormalHeadTemperature");
			}
		}

		public static string PS125_AbnormalHeadTemperature_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS125_AbnormalHeadTemperature");
			}
		}

		public static string PS126_AbnormalMediaTemperature
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS126_AbnormalMediaTemperature");
			}
		}

		public static string PS126_AbnormalMediaTemperature_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS126_AbnormalMediaTemperature");
			}
		}

		public static string PS127_AbnormalMotorTemperature
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS127_AbnormalMotorTemperature");
			}
		}

		public static string PS127_AbnormalMotorTemperature_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS127_AbnormalMotorTemperature");
			}
		}

		public static string PS128_FlashProgrammingMode
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS128_FlashProgrammingMode");
			}
		}

		public static string PS128_FlashProgrammingMode_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS128_FlashProgrammingMode");
			}
		}

		public static string PS160_CommunicationError
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS160_CommunicationError");
			}
		}

		public static string PS160_CommunicationError_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS160_CommunicationError");
			}
		}

		public static string PS161_DisabledBidirectionalCommunication
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS161_DisabledBidirectionalCommunication");
			}
		}

		public static string PS161_DisabledBidirectionalCommunication_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS161_DisabledBidirectionalCommunication");
			}
		}

		public static string PS162_Standby
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS162_Standby");
			}
		}

		public static string PS162_Standby_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS162_Standby");
			}
		}

		public static string PS129_FrontDoorOpen
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS129_FrontDoorOpen");
			}
		}

		public static string PS129_FrontDoorOpen_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS129_FrontDoorOpen");
			}
		}

		public static string PS163_RS422Error
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS163_RS422Error");
			}
		}

		public static string PS163_RS422Error_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS163_RS422Error");
			}
		}

		public static string PS164_UsbVoltageError
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS164_UsbVoltageError");
			}
		}

		public static string PS164_UsbVoltageError_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS164_UsbVoltageError");
			}
		}

		public static string PS200_Positioning
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS200_Positioning");
			}
		}

		public static string PS200_Positioning_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS200_Positioning");
			}
		}

		public static string PS201_Initialization
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS201_Initialization");
			}
		}

		public static string PS201_Initialization_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS201_Initialization");
			}
		}

		public static string PS202_ScrapBoxError
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS202_ScrapBoxError");
			}
		}

		public static string PS202_ScrapBoxError_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS202_ScrapBoxError");
			}
		}

		public static string PS203_PrintJobsDeletedError
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS203_PrintJobsDeletedError");
			}
		}

		public static string PS203_PrintJobsDeletedError_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS203_PrintJobsDeletedError");
			}
		}

		public static string PS204_RepleacePart1Error
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS204_RepleacePart1Error");
			}
		}

		public static string PS204_RepleacePart1Error_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS204_RepleacePart1Error");
			}
		}

		public static string PS205_RepleacePart2Error
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS205_RepleacePart2Error");
			}
		}

		public static string PS205_RepleacePart2Error_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS205_RepleacePart2Error");
			}
		}

		public static string PS206_RepleacePart3Error
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS206_RepleacePart3Error");
			}
		}

		public static string PS206_RepleacePart3Error_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS206_RepleacePart3Error");
			}
		}

		public static string PS207_RepleacePart4Error
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS207_RepleacePart4Error");
			}
		}

		public static string PS207_RepleacePart4Error_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS207_RepleacePart4Error");
			}
		}

		public static string PS208_InkLowError
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS208_InkLowError");
			}
		}

		public static string PS208_InkLowError_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS208_InkLowError");
			}
		}

		public static string PS209_RoomTempError
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS209_RoomTempError");
			}
		}

		public static string PS209_RoomTempError_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS209_RoomTempError");
			}
		}

		public static string PS210_CleaningPrintHeadError
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS210_CleaningPrintHeadError");
			}
		}

		public static string PS211_RepleaceMainCardrigeError
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS211_RepleaceMainCardrigeError");
			}
		}

		public static string PS211_RepleaceMainCardrigeError_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS211_RepleaceMainCardrigeError");
			}
		}

		public static string PS212_LargePrintInOneOrderError
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS212_LargePrintInOneOrderError");
			}
		}

		public static string PS212_LargePrintInOneOrderError_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS212_LargePrintInOneOrderError");
			}
		}

		public static string PS213_PaperJamError
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS213_PaperJamError");
			}
		}

		public static string PS213_PaperJamError_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS213_PaperJamError");
			}
		}

		public static string PS214_PaperJam2Error
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS214_PaperJam2Error");
			}
		}

		public static string PS214_PaperJam2Error_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS214_PaperJam2Error");
			}
		}

		public static string PS215_PaperFeedError
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS215_PaperFeedError");
			}
		}

		public static string PS215_PaperFeedError_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS215_PaperFeedError");
			}
		}

		public static string PS216_PaperLoadError
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS216_PaperLoadError");
			}
		}

		public static string PS216_PaperLoadError_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS216_PaperLoadError");
			}
		}

		public static string PS217_PaperOutError
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS217_PaperOutError");
			}
		}

		public static string PS217_PaperOutError_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS217_PaperOutError");
			}
		}

		public static string PS218_PaperOutOrLoadError
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS218_PaperOutOrLoadError");
			}
		}

		public static string PS218_PaperOutOrLoadError_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS218_PaperOutOrLoadError");
			}
		}

		public static string PS219_WidthError
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS219_WidthError");
			}
		}

		public static string PS219_WidthError_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS219_WidthError");
			}
		}

		public static string PS220_CannotRecognizePaperError
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS220_CannotRecognizePaperError");
			}
		}

		public static string PS220_CannotRecognizePaperError_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS220_CannotRecognizePaperError");
			}
		}

		public static string PS221_ScrapBoxCameOffError
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS221_ScrapBoxCameOffError");
			}
		}

		public static string PS221_ScrapBoxCameOffError_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS221_ScrapBoxCameOffError");
			}
		}

		public static string PS222_CartrigeCoverLeftOpenError
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS222_CartrigeCoverLeftOpenError");
			}
		}

		public static string PS222_CartrigeCoverLeftOpenError_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS222_CartrigeCoverLeftOpenError");
			}
		}

		public static string PS223_CartrigeCoverRightOpenError
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS223_CartrigeCoverRightOpenError");
			}
		}

		public static string PS223_CartrigeCoverRightOpenError_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS223_CartrigeCoverRightOpenError");
			}
		}

		public static string PS224_TopCoverError
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS224_TopCoverError");
			}
		}

		public static string PS224_TopCoverError_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS224_TopCoverError");
			}
		}

		public static string PS225_RearCoverError
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS225_RearCoverError");
			}
		}

		public static string PS225_RearCoverError_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS225_RearCoverError");
			}
		}

		public static string PS226_InkCartridgeError
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS226_InkCartridgeError");
			}
		}

		public static string PS226_InkCartridgeError_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS226_InkCartridgeError");
			}
		}

		public static string PS227_ReplaceCartrigeError
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS227_ReplaceCartrigeError");
			}
		}

		public static string PS228_InkCartridgeReinstalError
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS228_InkCartridgeReinstalError");
			}
		}

		public static string PS228_InkCartridgeReinstalError_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS228_InkCartridgeReinstalError");
			}
		}

		public static string PS229_InkCartrigeInstallError
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS229_InkCartrigeInstallError");
			}
		}

		public static string PS229_InkCartrigeInstallError_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS229_InkCartrigeInstallError");
			}
		}

		public static string PS230_InsufficientInkError
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS230_InsufficientInkError");
			}
		}

		public static string PS230_InsufficientInkError_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS230_InsufficientInkError");
			}
		}

		public static string PS231_CannotPerform1Error
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS231_CannotPerform1Error");
			}
		}

		public static string PS231_CannotPerform1Error_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS231_CannotPerform1Error");
			}
		}

		public static string PS236_CloggedNozzleError
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS236_CloggedNozzleError");
			}
		}

		public static string PS236_CloggedNozzleError_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS236_CloggedNozzleError");
			}
		}

		public static string PS237_NoMainteneceCartridgeError
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS237_NoMainteneceCartridgeError");
			}
		}

		public static string PS237_NoMainteneceCartridgeError_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS237_NoMainteneceCartridgeError");
			}
		}

		public static string PS238_MaintenanceCartridgeUsageError
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS238_MaintenanceCartridgeUsageError");
			}
		}

		public static string PS238_MaintenanceCartridgeUsageError_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS238_MaintenanceCartridgeUsageError");
			}
		}

		public static string PS239_MaintenanceCartridgeRecognizeError
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS239_MaintenanceCartridgeRecognizeError");
			}
		}

		public static string PS239_MaintenanceCartridgeRecognizeError_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS239_MaintenanceCartridgeRecognizeError");
			}
		}

		public static string PS240_MaintenanceCartridgeSpaceError
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS240_MaintenanceCartridgeSpaceError");
			}
		}

		public static string PS240_MaintenanceCartridgeSpaceError_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS240_MaintenanceCartridgeSpaceError");
			}
		}

		public static string PS241_PaperMismatchError
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS241_PaperMismatchError");
			}
		}

		public static string PS241_PaperMismatchError_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS241_PaperMismatchError");
			}
		}

		public static string PS243_PartyTimeEnd1Error
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS243_PartyTimeEnd1Error");
			}
		}

		public static string PS243_PartyTimeEnd1Error_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS243_PartyTimeEnd1Error");
			}
		}

		public static string PS244_PartyTimeEnd2Error
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS244_PartyTimeEnd2Error");
			}
		}

		public static string PS244_PartyTimeEnd2Error_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS244_PartyTimeEnd2Error");
			}
		}

		public static string PS245_PartyTimeEnd3Error
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS245_PartyTimeEnd3Error");
			}
		}

		public static string PS245_PartyTimeEnd3Error_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS245_PartyTimeEnd3Error");
			}
		}

		public static string PS246_PartyTimeEnd4Error
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS246_PartyTimeEnd4Error");
			}
		}

		public static string PS246_PartyTimeEnd4Error_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS246_PartyTimeEnd4Error");
			}
		}

		public static string PS247_PrinterDisconnectedError
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS247_PrinterDisconnectedError");
			}
		}

		public static string PS247_PrinterDisconnectedError_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS247_PrinterDisconnectedError");
			}
		}

		public static string PS248_PrinterSystemError
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS248_PrinterSystemError");
			}
		}

		public static string PS248_PrinterSystemError_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS248_PrinterSystemError");
			}
		}

		public static string PS249_PrinterWaitingForAction
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS249_PrinterWaitingForAction");
			}
		}

		public static string PS253_Busy
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS253_Busy");
			}
		}

		public static string PS253_Busy_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS253_Busy");
			}
		}

		public static string PS254_PaperBarcodeReadError
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS254_PaperBarcodeReadError");
			}
		}

		public static string PS254_PaperBarcodeReadError_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS254_PaperBarcodeReadError");
			}
		}

		public static string PS255_PostcardDirectionDetectError
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS255_PostcardDirectionDetectError");
			}
		}

		public static string PS255_PostcardDirectionDetectError_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS255_PostcardDirectionDetectError");
			}
		}

		public static string PS256_PaperLowWarning
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS256_PaperLowWarning");
			}
		}

		public static string PS256_PaperLowWarning_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS256_PaperLowWarning");
			}
		}

		public static string PS257_FirmwareUpdaterRunning
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS257_FirmwareUpdaterRunning");
			}
		}

		public static string PS257_FirmwareUpdaterRunning_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS257_FirmwareUpdaterRunning");
			}
		}

		public static string PS258_CassetteInstalledIncorrectlyError
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS258_CassetteInstalledIncorrectlyError");
			}
		}

		public static string PS258_CassetteInstalledIncorrectlyError_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS258_CassetteInstalledIncorrectlyError");
			}
		}

		public static string PS259_PostcardDirectionIncorrectWarning
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS259_PostcardDirectionIncorrectWarning");
			}
		}

		public static string PS260_PostcardDirectionChangedWarning
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS260_PostcardDirectionChangedWarning");
			}
		}

		public static string PS261_PostcardSizeMismatchWarning
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS261_PostcardSizeMismatchWarning");
			}
		}

		public static string PS262_PostcardTypeMismatchWarning
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS262_PostcardTypeMismatchWarning");
			}
		}

		public static string PS263_PaperOutOrIncorrectLoadingError
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS263_PaperOutOrIncorrectLoadingError");
			}
		}

		public static string PS263_PaperOutOrIncorrectLoadingError_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS263_PaperOutOrIncorrectLoadingError");
			}
		}

		public static string PS264_RearCoverOpenError
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS264_RearCoverOpenError");
			}
		}

		public static string PS264_RearCoverOpenError_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS264_RearCoverOpenError");
			}
		}

		public static string PS265_PaperFeedSlotCoverOpenError
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS265_PaperFeedSlotCoverOpenError");
			}
		}

		public static string PS265_PaperFeedSlotCoverOpenError_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS265_PaperFeedSlotCoverOpenError");
			}
		}

		public static string PS266_InkLevelsInsufficientForInitError
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS266_InkLevelsInsufficientForInitError");
			}
		}

		public static string PS266_InkLevelsInsufficientForInitError_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS266_InkLevelsInsufficientForInitError");
			}
		}

		public static string PS267_NozzleCheckRecommendedClogFailedWarning
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS267_NozzleCheckRecommendedClogFailedWarning");
			}
		}

		public static string PS267_NozzleCheckRecommendedClogFailedWarning_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS267_NozzleCheckRecommendedClogFailedWarning");
			}
		}

		public static string PS268_NozzleCheckRecommendedWarning
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS268_NozzleCheckRecommendedWarning");
			}
		}

		public static string PS268_NozzleCheckRecommendedWarning_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS268_NozzleCheckRecommendedWarning");
			}
		}

		public static string PS269_NozzleCheckRecommendedCheckResultsWarning
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS269_NozzleCheckRecommendedCheckResultsWarning");
			}
		}

		public static string PS269_NozzleCheckRecommendedCheckResultsWarning_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS269_NozzleCheckRecommendedCheckResultsWarning");
			}
		}

		public static string PS270_PaperOutOrIncorrectLoading2Error
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS270_PaperOutOrIncorrectLoading2Error");
			}
		}

		public static string PS270_PaperOutOrIncorrectLoading2Error_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS270_PaperOutOrIncorrectLoading2Error");
			}
		}

		public static string PS271_UnsupportedDriverPrintJobError
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS271_UnsupportedDriverPrintJobError");
			}
		}

		public static string PS271_UnsupportedDriverPrintJobError_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS271_UnsupportedDriverPrintJobError");
			}
		}

		public static string PS272_PaperSizeDifferentError
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS272_PaperSizeDifferentError");
			}
		}

		public static string PS273_PaperSizeSettingsMismatchWarning
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS273_PaperSizeSettingsMismatchWarning");
			}
		}

		public static string PS274_PaperTypeSettingsMismatchWarning
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS274_PaperTypeSettingsMismatchWarning");
			}
		}

		public static string PS275_PrintSettingsMismatchWarning
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS275_PrintSettingsMismatchWarning");
			}
		}

		public static string PS276_PaperFeedUnitNotAttachedError
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS276_PaperFeedUnitNotAttachedError");
			}
		}

		public static string PS276_PaperFeedUnitNotAttachedError_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS276_PaperFeedUnitNotAttachedError");
			}
		}

		public static string PS277_EpsonSdkNotFound
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS277_EpsonSdkNotFound");
			}
		}

		public static string PS277_EpsonSdkNotFound_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS277_EpsonSdkNotFound");
			}
		}

		public static string PS278_EpsonSdkInitError
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS278_EpsonSdkInitError");
			}
		}

		public static string PS278_EpsonSdkInitError_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS278_EpsonSdkInitError");
			}
		}

		public static string PS279_EpsonPrinterNotAvailable
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS279_EpsonPrinterNotAvailable");
			}
		}

		public static string PS279_EpsonPrinterNotAvailable_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS279_EpsonPrinterNotAvailable");
			}
		}

		public static string PS280_InkSupplyUnitCoverOpenError
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS280_InkSupplyUnitCoverOpenError");
			}
		}

		public static string PS280_InkSupplyUnitCoverOpenError_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS280_InkSupplyUnitCoverOpenError");
			}
		}

		public static string PS281_FujiSdkNotFound
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS281_FujiSdkNotFound");
			}
		}

		public static string PS281_FujiSdkNotFound_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS281_FujiSdkNotFound");
			}
		}

		public static string PS282_FujiSdkInitError
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS282_FujiSdkInitError");
			}
		}

		public static string PS282_FujiSdkInitError_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS282_FujiSdkInitError");
			}
		}

		public static string PS283_FujiPrinterNotAvailable
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS283_FujiPrinterNotAvailable");
			}
		}

		public static string PS283_FujiPrinterNotAvailable_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS283_FujiPrinterNotAvailable");
			}
		}

		public static string PS296_Four
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS296_Four");
			}
		}

		public static string PS297_Five
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS297_Five");
			}
		}

		public static string PS298_One
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS298_One");
			}
		}

		public static string PS500_LimitedPrinting
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS500_LimitedPrinting");
			}
		}

		public static string PS500_LimitedPrinting_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS500_LimitedPrinting");
			}
		}

		public static string PS510_LimitedIdle
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS510_LimitedIdle");
			}
		}

		public static string PS510_LimitedIdle_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS510_LimitedIdle");
			}
		}

		public static string PS520_Error
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS520_Error");
			}
		}

		public static string PS520_Error_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS520_Error");
			}
		}

		public static string PS00002714_Automaticheadmaintenance
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS00002714_Automaticheadmaintenance");
			}
		}

		public static string PS00002714_Automaticheadmaintenance_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS00002714_Automaticheadmaintenance");
			}
		}

		public static string PS00002758_InkKis
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS00002758_InkKis");
			}
		}

		public static string PS00002758_InkKis_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS00002758_InkKis");
			}
		}

		public static string PS00002759_InkCis
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS00002759_InkCis");
			}
		}

		public static string PS00002759_InkCis_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS00002759_InkCis");
			}
		}

		public static string PS0000275a_InkMis
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS0000275a_InkMis");
			}
		}

		public static string PS0000275a_InkMis_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS0000275a_InkMis");
			}
		}

		public static string PS0000275b_InkYis
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS0000275b_InkYis");
			}
		}

		public static string PS0000275b_InkYis_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS0000275b_InkYis");
			}
		}

		public static string PS00002730_Maintenancecartridgeis
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS00002730_Maintenancecartridgeis");
			}
		}

		public static string PS00002730_Maintenancecartridgeis_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS00002730_Maintenancecartridgeis");
			}
		}

		public static string PS000077a2_Headmaintenancehas
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS000077a2_Headmaintenancehas");
			}
		}

		public static string PS000077a2_Headmaintenancehas_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS000077a2_Headmaintenancehas");
			}
		}

		public static string PS00009c4c_InkKran
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS00009c4c_InkKran");
			}
		}

		public static string PS00009c4c_InkKran_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS00009c4c_InkKran");
			}
		}

		public static string PS00009c4d_InkCran
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS00009c4d_InkCran");
			}
		}

		public static string PS00009c4d_InkCran_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS00009c4d_InkCran");
			}
		}

		public static string PS00009c4e_InkMran
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS00009c4e_InkMran");
			}
		}

		public static string PS00009c4e_InkMran_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS00009c4e_InkMran");
			}
		}

		public static string PS00009c4f_InkYran
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS00009c4f_InkYran");
			}
		}

		public static string PS00009c4f_InkYran_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS00009c4f_InkYran");
			}
		}

		public static string PS00009c42_ExhaustedcartridgeK
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS00009c42_ExhaustedcartridgeK");
			}
		}

		public static string PS00009c42_ExhaustedcartridgeK_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS00009c42_ExhaustedcartridgeK");
			}
		}

		public static string PS00009c43_ExhaustedcartridgeC
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS00009c43_ExhaustedcartridgeC");
			}
		}

		public static string PS00009c43_ExhaustedcartridgeC_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS00009c43_ExhaustedcartridgeC");
			}
		}

		public static string PS00009c44_ExhaustedcartridgeM
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS00009c44_ExhaustedcartridgeM");
			}
		}

		public static string PS00009c44_ExhaustedcartridgeM_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS00009c44_ExhaustedcartridgeM");
			}
		}

		public static string PS00009c45_ExhaustedcartridgeY
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS00009c45_ExhaustedcartridgeY");
			}
		}

		public static string PS00009c45_ExhaustedcartridgeY_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS00009c45_ExhaustedcartridgeY");
			}
		}

		public static string PS00009ca5_Cannotdetectthe
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS00009ca5_Cannotdetectthe");
			}
		}

		public static string PS00009ca5_Cannotdetectthe_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS00009ca5_Cannotdetectthe");
			}
		}

		public static string PS00009ca6_Cannotdetectthe
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS00009ca6_Cannotdetectthe");
			}
		}

		public static string PS00009ca6_Cannotdetectthe_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS00009ca6_Cannotdetectthe");
			}
		}

		public static string PS00009ca7_Cannotdetectthe
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS00009ca7_Cannotdetectthe");
			}
		}

		public static string PS00009ca7_Cannotdetectthe_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS00009ca7_Cannotdetectthe");
			}
		}

		public static string PS00009ca8_Cannotdetectthe
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS00009ca8_Cannotdetectthe");
			}
		}

		public static string PS00009ca8_Cannotdetectthe_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS00009ca8_Cannotdetectthe");
			}
		}

		public static string PS00009ca9_Cannotdetectthe
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS00009ca9_Cannotdetectthe");
			}
		}

		public static string PS00009ca9_Cannotdetectthe_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS00009ca9_Cannotdetectthe");
			}
		}

		public static string PS0000a799_Apaperjam
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS0000a799_Apaperjam");
			}
		}

		public static string PS0000a799_Apaperjam_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS0000a799_Apaperjam");
			}
		}

		public static string PS00009c4b_Maintenancecartridgeis
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS00009c4b_Maintenancecartridgeis");
			}
		}

		public static string PS00009c4b_Maintenancecartridgeis_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS00009c4b_Maintenancecartridgeis");
			}
		}

		public static string PS00009c5e_Usedmaintenancecartridge
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS00009c5e_Usedmaintenancecartridge");
			}
		}

		public static string PS00009c5e_Usedmaintenancecartridge_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS00009c5e_Usedmaintenancecartridge");
			}
		}

		public static string PS00009cdf_Cannotdetectthe
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS00009cdf_Cannotdetectthe");
			}
		}

		public static string PS00009cdf_Cannotdetectthe_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS00009cdf_Cannotdetectthe");
			}
		}

		public static string PS0000a2e4_DetectedPEboard
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS0000a2e4_DetectedPEboard");
			}
		}

		public static string PS0000a2e4_DetectedPEboard_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS0000a2e4_DetectedPEboard");
			}
		}

		public static string PS0000a2ee_Detectedinksupply
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS0000a2ee_Detectedinksupply");
			}
		}

		public static string PS0000a2ee_Detectedinksupply_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS0000a2ee_Detectedinksupply");
			}
		}

		public static string PS0000a328_Detectedcommunicationabnormality
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS0000a328_Detectedcommunicationabnormality");
			}
		}

		public static string PS0000a328_Detectedcommunicationabnormality_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS0000a328_Detectedcommunicationabnormality");
			}
		}

		public static string PS0000a333_Detectedinksupply
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS0000a333_Detectedinksupply");
			}
		}

		public static string PS0000a333_Detectedinksupply_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS0000a333_Detectedinksupply");
			}
		}

		public static string PS0000a337_Detectedprinterinternal
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS0000a337_Detectedprinterinternal");
			}
		}

		public static string PS0000a337_Detectedprinterinternal_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS0000a337_Detectedprinterinternal");
			}
		}

		public static string PS0000a339_Detectedheadsensor
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS0000a339_Detectedheadsensor");
			}
		}

		public static string PS0000a339_Detectedheadsensor_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS0000a339_Detectedheadsensor");
			}
		}

		public static string PS0000a344_DetectedCRencoder
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS0000a344_DetectedCRencoder");
			}
		}

		public static string PS0000a344_DetectedCRencoder_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS0000a344_DetectedCRencoder");
			}
		}

		public static string PS0000a347_Detectedheadmaintenance
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS0000a347_Detectedheadmaintenance");
			}
		}

		public static string PS0000a347_Detectedheadmaintenance_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS0000a347_Detectedheadmaintenance");
			}
		}

		public static string PS0000a32a_DetectedPEboard
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS0000a32a_DetectedPEboard");
			}
		}

		public static string PS0000a32a_DetectedPEboard_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS0000a32a_DetectedPEboard");
			}
		}

		public static string PSd0033001_Scrappaperbox
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PSd0033001_Scrappaperbox");
			}
		}

		public static string PSd0033001_Scrappaperbox_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PSd0033001_Scrappaperbox");
			}
		}

		public static string PSc0033002_Scrappaperbox
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PSc0033002_Scrappaperbox");
			}
		}

		public static string PSc0033002_Scrappaperbox_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PSc0033002_Scrappaperbox");
			}
		}

		public static string PSc0033003_Checkthescrap
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PSc0033003_Checkthescrap");
			}
		}

		public static string PSc0033003_Checkthescrap_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PSc0033003_Checkthescrap");
			}
		}

		public static string PSc0123004_Itisnearly
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PSc0123004_Itisnearly");
			}
		}

		public static string PSc0123004_Itisnearly_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PSc0123004_Itisnearly");
			}
		}

		public static string PS1012e143_Reachedthecarriage
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS1012e143_Reachedthecarriage");
			}
		}

		public static string PS1012e143_Reachedthecarriage_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS1012e143_Reachedthecarriage");
			}
		}

		public static string PSd013300b_Underheadmaintenance
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PSd013300b_Underheadmaintenance");
			}
		}

		public static string PSd013300b_Underheadmaintenance_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PSd013300b_Underheadmaintenance");
			}
		}

		public static string PSd003500c_Pausebuttonhas
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PSd003500c_Pausebuttonhas");
			}
		}

		public static string PSd003500c_Pausebuttonhas_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PSd003500c_Pausebuttonhas");
			}
		}

		public static string PSc011300f_Itisnearly
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PSc011300f_Itisnearly");
			}
		}

		public static string PSc011300f_Itisnearly_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PSc011300f_Itisnearly");
			}
		}

		public static string PS1011e144_Reachedthewaste
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS1011e144_Reachedthewaste");
			}
		}

		public static string PS1011e144_Reachedthewaste_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS1011e144_Reachedthewaste");
			}
		}

		public static string PSc0113011_Itisnearly
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PSc0113011_Itisnearly");
			}
		}

		public static string PSc0113011_Itisnearly_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PSc0113011_Itisnearly");
			}
		}

		public static string PS1011e145_Reachedthewaste
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS1011e145_Reachedthewaste");
			}
		}

		public static string PS1011e145_Reachedthewaste_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS1011e145_Reachedthewaste");
			}
		}

		public static string PSc0113013_Itisnearly
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PSc0113013_Itisnearly");
			}
		}

		public static string PSc0113013_Itisnearly_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PSc0113013_Itisnearly");
			}
		}

		public static string PS1011e146_Reachedtheflushing
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS1011e146_Reachedtheflushing");
			}
		}

		public static string PS1011e146_Reachedtheflushing_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS1011e146_Reachedtheflushing");
			}
		}

		public static string PSc0113015_Itisnearly
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PSc0113015_Itisnearly");
			}
		}

		public static string PSc0113015_Itisnearly_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PSc0113015_Itisnearly");
			}
		}

		public static string PS1011e147_Reachedthewaste
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS1011e147_Reachedthewaste");
			}
		}

		public static string PS1011e147_Reachedthewaste_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS1011e147_Reachedthewaste");
			}
		}

		public static string PS80029211_Apaperjam
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS80029211_Apaperjam");
			}
		}

		public static string PS80029211_Apaperjam_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS80029211_Apaperjam");
			}
		}

		public static string PS80029212_Apaperjam
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS80029212_Apaperjam");
			}
		}

		public static string PS80029212_Apaperjam_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS80029212_Apaperjam");
			}
		}

		public static string PS80029015_Paperisnot
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS80029015_Paperisnot");
			}
		}

		public static string PS80029015_Paperisnot_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS80029015_Paperisnot");
			}
		}

		public static string PSc0113017_Theprinteris
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PSc0113017_Theprinteris");
			}
		}

		public static string PSc0113017_Theprinteris_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PSc0113017_Theprinteris");
			}
		}

		public static string PS1003e148_Theprinterhas
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS1003e148_Theprinterhas");
			}
		}

		public static string PS1003e148_Theprinterhas_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS1003e148_Theprinterhas");
			}
		}

		public static string PS80029416_Paperisout
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS80029416_Paperisout");
			}
		}

		public static string PS80029416_Paperisout_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS80029416_Paperisout");
			}
		}

		public static string PS80029014_Paperisnot
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS80029014_Paperisnot");
			}
		}

		public static string PS80029014_Paperisnot_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS80029014_Paperisnot");
			}
		}

		public static string PS8003911b_Innercoverhas
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS8003911b_Innercoverhas");
			}
		}

		public static string PS8003911b_Innercoverhas_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS8003911b_Innercoverhas");
			}
		}

		public static string PS8013911c_Cartridgecoverright
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS8013911c_Cartridgecoverright");
			}
		}

		public static string PS8013911c_Cartridgecoverright_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS8013911c_Cartridgecoverright");
			}
		}

		public static string PS8013911d_Cartridgecoverleft
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS8013911d_Cartridgecoverleft");
			}
		}

		public static string PS8013911d_Cartridgecoverleft_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS8013911d_Cartridgecoverleft");
			}
		}

		public static string PS8013911e_Topcoveropen
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS8013911e_Topcoveropen");
			}
		}

		public static string PS8013911e_Topcoveropen_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS8013911e_Topcoveropen");
			}
		}

		public static string PS8003911f_Rearcoveropen
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS8003911f_Rearcoveropen");
			}
		}

		public static string PS8003911f_Rearcoveropen_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS8003911f_Rearcoveropen");
			}
		}

		public static string PS80039120_Leftcoveropen
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS80039120_Leftcoveropen");
			}
		}

		public static string PS80039120_Leftcoveropen_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS80039120_Leftcoveropen");
			}
		}

		public static string PS9003900c_Failedtoaccept
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS9003900c_Failedtoaccept");
			}
		}

		public static string PS9003900c_Failedtoaccept_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS9003900c_Failedtoaccept");
			}
		}

		public static string PS8002901a_Detectedincorrectpaper
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS8002901a_Detectedincorrectpaper");
			}
		}

		public static string PS8002901a_Detectedincorrectpaper_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS8002901a_Detectedincorrectpaper");
			}
		}

		public static string PS0003e050_DetectedMCboard
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS0003e050_DetectedMCboard");
			}
		}

		public static string PS0003e050_DetectedMCboard_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS0003e050_DetectedMCboard");
			}
		}

		public static string PS0001e130_Detectedhotair
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS0001e130_Detectedhotair");
			}
		}

		public static string PS0001e130_Detectedhotair_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS0001e130_Detectedhotair");
			}
		}

		public static string PS0003e131_Detectedplatenvacuum
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS0003e131_Detectedplatenvacuum");
			}
		}

		public static string PS0003e131_Detectedplatenvacuum_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS0003e131_Detectedplatenvacuum");
			}
		}

		public static string PS0002e138_DetectedPFmotor
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS0002e138_DetectedPFmotor");
			}
		}

		public static string PS0002e138_DetectedPFmotor_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS0002e138_DetectedPFmotor");
			}
		}

		public static string PS0002e139_Detectedrollmotor
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS0002e139_Detectedrollmotor");
			}
		}

		public static string PS0002e139_Detectedrollmotor_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS0002e139_Detectedrollmotor");
			}
		}

		public static string PS0003e135_Detectedcutterassembly
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS0003e135_Detectedcutterassembly");
			}
		}

		public static string PS0003e135_Detectedcutterassembly_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS0003e135_Detectedcutterassembly");
			}
		}

		public static string PS0003e137_Detectedplatenshutter
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS0003e137_Detectedplatenshutter");
			}
		}

		public static string PS0003e137_Detectedplatenshutter_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS0003e137_Detectedplatenshutter");
			}
		}

		public static string PS0001e12e_Detectedplateheater
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS0001e12e_Detectedplateheater");
			}
		}

		public static string PS0001e12e_Detectedplateheater_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS0001e12e_Detectedplateheater");
			}
		}

		public static string PS0003e132_Detectedexhaustfan
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS0003e132_Detectedexhaustfan");
			}
		}

		public static string PS0003e132_Detectedexhaustfan_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS0003e132_Detectedexhaustfan");
			}
		}

		public static string PS0003e133_Detectedintakefan
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS0003e133_Detectedintakefan");
			}
		}

		public static string PS0003e133_Detectedintakefan_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS0003e133_Detectedintakefan");
			}
		}

		public static string PS0003e027_DetectedMCboard
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS0003e027_DetectedMCboard");
			}
		}

		public static string PS0003e027_DetectedMCboard_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS0003e027_DetectedMCboard");
			}
		}

		public static string PS0003e055_DetectedMCboard
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS0003e055_DetectedMCboard");
			}
		}

		public static string PS0003e055_DetectedMCboard_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS0003e055_DetectedMCboard");
			}
		}

		public static string PS0003e053_DetectedMCboard
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS0003e053_DetectedMCboard");
			}
		}

		public static string PS0003e053_DetectedMCboard_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS0003e053_DetectedMCboard");
			}
		}

		public static string PS0003e13e_Detectedintakefan
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS0003e13e_Detectedintakefan");
			}
		}

		public static string PS0003e13e_Detectedintakefan_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS0003e13e_Detectedintakefan");
			}
		}

		public static string PS0003e13f_Detectedpowersupply
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS0003e13f_Detectedpowersupply");
			}
		}

		public static string PS0003e13f_Detectedpowersupply_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS0003e13f_Detectedpowersupply");
			}
		}

		public static string PS0003e14b_DetectedRFboard
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS0003e14b_DetectedRFboard");
			}
		}

		public static string PS0003e14b_DetectedRFboard_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS0003e14b_DetectedRFboard");
			}
		}

		public static string PSd0013027_Printerisused
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PSd0013027_Printerisused");
			}
		}

		public static string PSd0013027_Printerisused_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PSd0013027_Printerisused");
			}
		}

		public static string PSd0013028_Printerisused
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PSd0013028_Printerisused");
			}
		}

		public static string PSd0013028_Printerisused_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PSd0013028_Printerisused");
			}
		}

		public static string PS9001901e_CannotprintTemperature
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS9001901e_CannotprintTemperature");
			}
		}

		public static string PS9001901e_CannotprintTemperature_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS9001901e_CannotprintTemperature");
			}
		}

		public static string PS1001e149_Temperatureisoutside
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS1001e149_Temperatureisoutside");
			}
		}

		public static string PS1001e149_Temperatureisoutside_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS1001e149_Temperatureisoutside");
			}
		}

		public static string PS1001e14a_Temperatureisoutside
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS1001e14a_Temperatureisoutside");
			}
		}

		public static string PS1001e14a_Temperatureisoutside_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS1001e14a_Temperatureisoutside");
			}
		}

		public static string PS1003e01d_TheUSBcable
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS1003e01d_TheUSBcable");
			}
		}

		public static string PS1003e01d_TheUSBcable_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS1003e01d_TheUSBcable");
			}
		}

		public static string PS50210001_Paperdifferentfrom
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS50210001_Paperdifferentfrom");
			}
		}

		public static string PS50210001_Paperdifferentfrom_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS50210001_Paperdifferentfrom");
			}
		}

		public static string PS50210002_Printinghasbeen
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS50210002_Printinghasbeen");
			}
		}

		public static string PS50210002_Printinghasbeen_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS50210002_Printinghasbeen");
			}
		}

		public static string PS50210006_Printerisnow
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS50210006_Printerisnow");
			}
		}

		public static string PS50210006_Printerisnow_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS50210006_Printerisnow");
			}
		}

		public static string PS50210007_Failedtoacquire
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS50210007_Failedtoacquire");
			}
		}

		public static string PS50210007_Failedtoacquire_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS50210007_Failedtoacquire");
			}
		}

		public static string PS50210010_Printcannotbe
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS50210010_Printcannotbe");
			}
		}

		public static string PS50210010_Printcannotbe_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS50210010_Printcannotbe");
			}
		}

		public static string PS50210011_Driverpackageabnormality
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS50210011_Driverpackageabnormality");
			}
		}

		public static string PS50210011_Driverpackageabnormality_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS50210011_Driverpackageabnormality");
			}
		}

		public static string PS50210012_Driverpackagememory
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS50210012_Driverpackagememory");
			}
		}

		public static string PS50210012_Driverpackagememory_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS50210012_Driverpackagememory");
			}
		}

		public static string PS50210029_USBcommunicationabnormality
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS50210029_USBcommunicationabnormality");
			}
		}

		public static string PS50210029_USBcommunicationabnormality_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS50210029_USBcommunicationabnormality");
			}
		}

		public static string PS50210039_Printersetupin
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS50210039_Printersetupin");
			}
		}

		public static string PS50210039_Printersetupin_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS50210039_Printersetupin");
			}
		}

		public static string PS5021003a_Printersetupfailed
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS5021003a_Printersetupfailed");
			}
		}

		public static string PS5021003a_Printersetupfailed_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS5021003a_Printersetupfailed");
			}
		}

		public static string PS5021003b_Failedtoacquire
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS5021003b_Failedtoacquire");
			}
		}

		public static string PS5021003b_Failedtoacquire_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS5021003b_Failedtoacquire");
			}
		}

		public static string PS5021003c_Automaticprintermaintenance
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS5021003c_Automaticprintermaintenance");
			}
		}

		public static string PS5021003c_Automaticprintermaintenance_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS5021003c_Automaticprintermaintenance");
			}
		}

		public static string PS5021003d_Printjobsdeleted
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS5021003d_Printjobsdeleted");
			}
		}

		public static string PS5021003d_Printjobsdeleted_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS5021003d_Printjobsdeleted");
			}
		}

		public static string PS5021003e_Maintenanceinprogress
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS5021003e_Maintenanceinprogress");
			}
		}

		public static string PS5021003e_Maintenanceinprogress_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PS5021003e_Maintenanceinprogress");
			}
		}

		public static string PS5021003f_Detectedprintererror
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PS5021003f_Detectedprintererror");
			}
		}

		public static string PSffffffff_Detectedprogramerror
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("PSffffffff_Detectedprogramerror");
			}
		}

		public static string PSffffffff_Detectedprogramerror_Comment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetComment("PSffffffff_Detectedprogramerror");
			}
		}

		[RESX.ResourceManager.ResourceManagerAttribute("PrintManager.LocRes.PrinterState.resources", typeof(global::MelnoLia.SDKPrinters.LocRes.PrinterState))]
		public static global::RESX.ResourceManager.ResourceManager<global::MelnoLia.SDKPrinters.LocRes.PrinterState> ResourceManager
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return RESX.ResourceManager.StronglyTypedResourceManagerCache<global::MelnoLia.SDKPrinters.LocRes.PrinterState>.Get(RESX.ResourceManager.ResourceReaderType.Fallback);
			}
		}
	}
}
