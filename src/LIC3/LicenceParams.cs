/*
 * Holds licensing settings in private fields, and this file exposes them through internal
 * read-only properties, where only DongleKeyUID and DistinctLicenseFileForDifferentExternalKeys
 * also have setters. A LicenceParams instance can be built with no input, from a Base64 string or
 * from a byte array, and a SecureLicenceFile receives one through its constructor together with an
 * optional external key. NagScreen and Log each keep a static flag that their static constructor
 * sets before first use. Every method and accessor here is marked NoInlining, so each stays a
 * distinct call.
 */
using System;
using System.Management;
using System.Net.NetworkInformation;
using System.IO;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace LIC3
{
    sealed class LicenceParams
    {
        /// <summary>
        /// Holds an unsigned seed, several string settings, a program Guid, hardware key elements,
        /// two mode flags and an integer dongle id.
        /// </summary>
        private uint    codingSeed;
        private string  actHashKey;
        private string  uninstallHashKey;
        private string  storageAesKey;
        private string  storageAesIV;
        private string  base32Chars;
        private string  programPrefix;
        private Guid    programGuid;
        private HardwareKeyElements  hardwareKeyElements;
        private bool    subscriptionMode;
        private int     dongleKeyUID;
        private bool    distinctLicenseFileForDifferentExternalKeys;


        /// <summary>
        /// Загружает параметры из потока и расшифровыет их (поток к данным шифруется при сохранении)
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void loadFromStream(Stream inputStream)
        {
        }

        /// <summary>
        /// Шифрует и сохраняет параметры в поток
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void saveToStream(Stream outputStream)
        {
        }


        /// <summary>
        /// Инициализирует с настройками по умочланию (REQUIRE_DECRYPT)
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LicenceParams()
        {
        }


        /// <summary>
        /// Инициализирует закодированными в Base64 параметрами
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LicenceParams(string base64EncryptedStringParams)
        {
        }


        /// <summary>
        /// Инициализирует данными (byte[])
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LicenceParams(byte[] encryptedParamsData)
        {
        }


        internal uint CodingSeed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return 0; }
        }

        internal string Base32Chars
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
        }

        internal string ActHashKey
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
        }

        internal string UninstallHashKey
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
        }

        internal string StorageAesKey
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
        }

        internal string StorageAesIV
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
        }

        internal string ProgramPrefix
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
        }

        internal Guid ProgramGuid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return default(Guid); }
        }

        internal HardwareKeyElements HardwareKeyElements
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return default(HardwareKeyElements); }
        }

        internal bool SubscriptionMode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return default(bool); }
        }

        internal int HardwareKeyElementsCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return 0; }
        }

        /// <summary>
        /// DongleKeyUID is the only internal property that also has a setter, so code elsewhere in
        /// the assembly can change it after construction.
        /// </summary>
        internal int DongleKeyUID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return 0; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set  { }
        }

        internal bool DongleKeyAllowed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return default(bool); }
        }

        /// <summary>
        /// This is declared public while the others are internal, but the class has default
        /// internal access, so it still cannot be reached from outside the assembly.
        /// </summary>
        public bool DistinctLicenseFileForDifferentExternalKeys
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return default(bool); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }
    }

    /// <summary>
    /// Static state such as first is initialised by the static constructor before any member,
    /// including ShowInDEBUG, is used for the first time.
    /// </summary>
    static class NagScreen
    {
        /// <summary>
        /// Starts as false by default and only becomes true once the static constructor runs.
        /// </summary>
        private static bool first;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowInDEBUG()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static NagScreen()
        {
            first = true;
        }
    }

    /// <summary>
    /// Implements ISecureStorage through the public Clear, Save and Load methods. The private load
    /// is static, so it cannot reach the licParams field and needs the LicenceParams passed in as
    /// an argument.
    /// </summary>
    class SecureLicenceFile : ISecureStorage
    {
        /// <summary>
        /// The settings object paired with this file instance.
        /// </summary>
        private LicenceParams   licParams;
        /// <summary>
        /// Two flags and an older file path that make up separate state alongside filePath and
        /// directory.
        /// </summary>
        private bool            fotojokerMode;
        private bool            firstRunFotojoker;
        private string          oldFotojokerFilePath;

        /// <summary>
        /// Полный путь к файлу
        /// </summary>
        private string filePath;


        /// <summary>
        /// Каталог в котором лежит файл
        /// </summary>
        private string directory;


        /// <summary>
        /// A FileSecurity from System.Security.AccessControl holds the access control rules of a
        /// file, which can be applied when the file is created or changed.
        /// </summary>
        private System.Security.AccessControl.FileSecurity everyoneFileSecurity;


        /// <summary>
        /// Зачищает файл и удаляет его
        /// </summary>
        /// <param name="filePath">Путь к файлу</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool clear(string filePath)
        {
            return default(bool);
        }

        /// <summary>
        /// Загружает данные из файла
        /// </summary>
        /// <param name="filePath">Путь к файлу для загрузки</param>
        /// <param name="discardDateTimeChecking">True - не проверяет дату-время блокировки при открытии</param>
        /// <returns>Данные полученные из файла</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static byte[] load(string filePath, LicenceParams licParams, bool discardDateTimeChecking)
        {
            return null;
        }


        /// <summary>
        /// Создает экземпляр
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SecureLicenceFile(LicenceParams licParams, string externalKey = null)
        {
        }

        /// <summary>
        /// Зачищает файл и удаляет его
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Clear()
        {
            return default(bool);
        }

        /// <summary>
        /// Сохраняет указанные данные в файл со скрытыми атрибутами
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Save(byte[] data)
        {
            return default(bool);
        }


        /// <summary>
        /// Загружает данные из файла
        /// </summary>
        /// <returns>Данные полученные из файла</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] Load()
        {
            return null;
        }
    }

    /// <summary>
    /// Its calls compile away unless USE_LOG is defined, so logging costs nothing in builds without
    /// that symbol.
    /// </summary>
    static class Log
    {
        private static bool first;

        /// <summary>
        /// Because of Conditional("USE_LOG"), the compiler drops every call to Add, argument
        /// evaluation included, unless USE_LOG is defined where the calling code is compiled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Conditional("USE_LOG")]
        public static void Add(string str)
        {
        }

        /// <summary>
        /// A call made with only a string binds to the single-argument overload, since C# prefers
        /// the normal form over an expanded params form. For example, Add("x") chooses the overload
        /// above.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Conditional("USE_LOG")]
        public static void Add(string str, params object[] p)
        {
        }

        /// <summary>
        /// Runs once per application domain, before the first access to Log, whether or not any Add
        /// call survives compilation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static Log()
        {
            // Sets the flag for code that checks it on the first pass; until then the field holds
            // its default of false.
            first = true;
        }
    }
}
