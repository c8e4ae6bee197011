// Stand-in for the licence engine LIC3.LicenceManagment (its code is not in the repository).
// It holds no licence parameters and no stored licence, so every check and every code it is asked
// for is refused; no key, serial number or code is ever made. Requests to the licence server get
// no answer (null), as when the server cannot be reached.
namespace LIC3
{
    public class LicenceManagment
    {
        /// <summary>Length of a valid serial number: unknown without the licence parameters.</summary>
        public int SerialNumberLength
        {
            get { return 0; }
        }

        public bool IsLicenceValid
        {
            get { return false; }
        }

        public bool GenerateLicenceCode(out string code)
        {
            code = null;
            return false;
        }

        public bool ProcessActivationCode(string code)
        {
            return false;
        }

        public bool CheckSerialNumber(string serialNumber)
        {
            return false;
        }

        public bool GenerateDeactivationCode(out string code)
        {
            code = null;
            return false;
        }

        /// <summary>Sends a Base64 request to the licence server; the stand-in server never answers.</summary>
        public string SendRequest(string base64Request)
        {
            return null;
        }
    }
}
