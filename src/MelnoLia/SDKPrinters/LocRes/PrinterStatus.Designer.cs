namespace MelnoLia.SDKPrinters.LocRes
{
	public class PrinterStatus
	{
		public static string GS100_Unknown
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("GS100_Unknown");
			}
		}

		public static string GS101_Offline
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("GS101_Offline");
			}
		}

		public static string GS102_Idle
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("GS102_Idle");
			}
		}

		public static string GS103_Printing
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("GS103_Printing");
			}
		}

		public static string GS104_Busy
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("GS104_Busy");
			}
		}

		public static string GS105_Error
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("GS105_Error");
			}
		}

		public static string GS106_Warning
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return ResourceManager.GetString("GS106_Warning");
			}
		}

		[RESX.ResourceManager.ResourceManagerAttribute("PrintManager.LocRes.PrinterStatus.resources", typeof(global::MelnoLia.SDKPrinters.LocRes.PrinterStatus))]
		public static global::RESX.ResourceManager.ResourceManager<global::MelnoLia.SDKPrinters.LocRes.PrinterStatus> ResourceManager
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get
			{
				return RESX.ResourceManager.StronglyTypedResourceManagerCache<global::MelnoLia.SDKPrinters.LocRes.PrinterStatus>.Get(RESX.ResourceManager.ResourceReaderType.Fallback);
			}
		}
	}
}
