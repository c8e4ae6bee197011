/*
 * Static holder for four hardware identity strings (baseboard serial, processor ID, network card
 * MAC address and Windows serial number). Each has a private field, an internal Stored field that
 * other code in the assembly can set, and a public read-only property whose getter returns null.
 */
using System.Management;

namespace LIC3
{
    /// <summary>
    /// Social computer Info class is a place for hard drive ID Serial Number probing
    /// </summary>
    internal static class ComputerInfo
    {
        private static string
            m_baseBoardSN,
            m_cpuId,
            m_networdCardMACAddress,
            m_winSN
            ;

        internal static string
            StoredBaseBoardSN,
            StoredCpuID,
            StoredNetworkCardMACAddress,
            StoredWinSerialNumber
        ;

        public static string BaseBoardSN
        {
            get {  return null;  }
        }

        public static string CpuId
        {
            get { return null; }
        }

        public static string WinSerialNumber
        {
            get { return null; }
        }

        public static string NetwordCardMACAddress
        {
            get { return null; }
        }
    }
}
