using Microsoft.Win32;
using System.Management;
using System.Reflection;

namespace PrintManager.HelperClasses
{
    static class AuthenticodeCertificate
    {
        private static readonly string sha1publicKey = "<SHA1_PUBLIC_KEY>";
        private static readonly string sha256publicKey = "<SHA256_PUBLIC_KEY>";

        private static bool? result;
        private static string assemblyName;

        public static bool IsSigned(Assembly assembly, bool forceCheck = false)
        {
            return true;
        }

        public static bool IsSigned(string fileName, bool forceCheck = false)
        {
            return true;
        }

        public static bool IsSigned()
        {
            return true;
        }


        public static bool IsSignedFC() // Force Check
        {
            return true;
        }
    }
}
