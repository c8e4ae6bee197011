// Stand-ins for the hidden-string decoders the code calls (not in the repository). They decode
// nothing: a hidden text stays hidden and gets no plain text in its place.
using System.Security;

namespace Communication
{
    public static class MessageUtilsQR
    {
        /// <summary>Returns an empty string instead of the hidden one.</summary>
        public static string Decrypt(string hidden)
        {
            return string.Empty;
        }
    }
}

namespace MelnoLia.Develop
{
    public static class StringObfuscatorQR
    {
        /// <summary>Returns an empty string instead of the hidden one.</summary>
        public static string Decrypt(string hidden)
        {
            return string.Empty;
        }
    }

    public static class PixelSecureString
    {
        /// <summary>Builds no secure string: without the hidden password there is nothing to convert.</summary>
        public static bool ConvertToSecureString(string text, out SecureString secureString)
        {
            secureString = null;
            return false;
        }
    }
}
