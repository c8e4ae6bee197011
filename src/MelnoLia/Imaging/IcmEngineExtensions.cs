using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace MelnoLia.Imaging
{
    /// <summary>
    /// Profile work of the ICM engines. Windows' mscms does not exist here, so both engine values
    /// hand on to LittleCMS (liblcms2, mapped by MelnoLia.dll.config).
    /// </summary>
    internal static class IcmEngineExtensions
    {
        public static bool ValidateProfile(this IcmEngine engine, string fileName)
        {
            IntPtr handle = engine.OpenProfile(fileName);
            engine.CloseProfile(handle);
            return handle != IntPtr.Zero;
        }

        /// <summary>
        /// Returns IntPtr.Zero when the file is no readable profile.
        /// </summary>
        public static IntPtr OpenProfile(this IcmEngine engine, string fileName)
        {
            return File.Exists(fileName) ? LittleCmsApi.cmsOpenProfileFromFile(fileName, "r") : IntPtr.Zero;
        }

        public static void CloseProfile(this IcmEngine engine, IntPtr handle)
        {
            if (handle != IntPtr.Zero)
                LittleCmsApi.cmsCloseProfile(handle);
        }

        /// <summary>
        /// Text of the profile: 0 description, 1 manufacturer, 2 model, 3 copyright.
        /// </summary>
        public static string GetProfileInfo(this IcmEngine engine, IntPtr handle, int info)
        {
            var buffer = new byte[256];
            uint length = LittleCmsApi.cmsGetProfileInfoASCII(handle, info, "en", "US", buffer, (uint)buffer.Length);
            return length > 0 ? Encoding.ASCII.GetString(buffer, 0, (int)length).TrimEnd('\0') : string.Empty;
        }

        /// <summary>
        /// ICC version as in the header, e.g. 0x02100000 for 2.1.
        /// </summary>
        public static int GetProfileVersion(this IcmEngine engine, IntPtr handle)
        {
            return (int)LittleCmsApi.cmsGetEncodedICCversion(handle);
        }
    }

    internal static class LittleCmsApi
    {
        private const string Lib = "lcms2";

        [DllImport(Lib)]
        public static extern IntPtr cmsOpenProfileFromFile(string fileName, string access);

        [DllImport(Lib)]
        public static extern int cmsCloseProfile(IntPtr profile);

        [DllImport(Lib)]
        public static extern uint cmsGetProfileInfoASCII(IntPtr profile, int info, string languageCode, string countryCode, byte[] buffer, uint bufferSize);

        [DllImport(Lib)]
        public static extern uint cmsGetEncodedICCversion(IntPtr profile);
    }

    /// <summary>
    /// Stand-in for mscms' GetColorDirectoryW: the ICC directory of a Linux host.
    /// </summary>
    internal static class NativeMethods
    {
        public static bool GetColorDirectory(string machineName, StringBuilder buffer, ref int length)
        {
            // Debian's system profile directory; without one, the user's directory is made.
            string dir = "/usr/share/color/icc";
            if (!Directory.Exists(dir))
                dir = Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".local", "share", "icc")).FullName;
            if (dir.Length >= length)
                return false;
            buffer.Clear().Append(dir);
            length = dir.Length + 1;
            return true;
        }
    }
}
