using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace MelnoLia.Imaging
{
  /// <summary>
  /// Provides access to the current ICM environment.
  /// </summary>
  internal static class IcmEnvironment
  {
    #region Fields
    /// <summary>
    /// The current <see cref="IcmEngine"/> instance.
    /// </summary>
    private static IcmEngine engine;
    /// <summary>
    /// Indicates whether this ICM engine is currently in use.
    /// </summary>
    private static int engineUsage;
    /// <summary>
    /// Path of the standard color space profile.
    /// </summary>
    private static string standardColorSpaceProfileFilename;
    /// <summary>
    /// Path of the current Windows ColorDirectory.
    /// </summary>
    private static string windowsColorDirectory;
    #endregion

    #region Construction
    static IcmEnvironment()
    {
      // LittleCMS is the default engine until SelectEngine replaces it.
      engine = IcmEngine.LittleCMS;
    }
    #endregion

    #region Private methodes
    /// <summary>
    /// Returns the ICC device profile that defines the standard color space sRGB.
    /// </summary>
    /// <returns>The filename of the ICC device profile that defines the standard color space sRGB.</returns>
    private static string getStandardColorSpaceProfileFilename()
    {

      // Looks next to the entry executable; where there is none, as in some hosts, it uses the
      // current directory, which can change at runtime.
      return Assembly.GetEntryAssembly() != null ?
        Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), "sRGB-sRGBIEC6196621-UnEmbedded.icc") :
        Path.Combine(Environment.CurrentDirectory, "sRGB-sRGBIEC6196621-UnEmbedded.icc");
    }
    /// <summary>
    /// Returns the filename of the color profile for the primary monitor.
    /// </summary>
    /// <returns>The filename of the color profile for the primary monitor.</returns>
    private static string getPrimaryMonitorProfileFileName()
    {
      return StandardColorSpaceProfileFilename;
    }
    /// <summary>
    /// Gets the path of the current Windows ColorDirectory.
    /// </summary>
    /// <returns>The path of the current Windows ColorDirectory.</returns>
    /// <exception cref="UnauthorizedAccessException">
    /// Caused by insufficient privileges.
    /// </exception>
    private static string getWindowsColorDirectory()
    {
      // Holds 260 characters, the classic MAX_PATH. The API updates the length, but a longer path
      // is not retried and is reported as an access failure.
      int charLength = 260;
      var buffer = new System.Text.StringBuilder(charLength);

      bool valid;
      valid = NativeMethods.GetColorDirectory(null, buffer, ref charLength);
      if (valid)
        return buffer.ToString();
      throw new UnauthorizedAccessException();
    }
    #endregion

    #region Public methodes
    public static string[] EnumColorProfiles()
    {
      var ret = new List<string>();

      string path = IcmEnvironment.WindowsColorDirectory;

      // Searches only one level of subfolders plus the root, not the whole tree.
      foreach (var dir in Directory.GetDirectories(path))
      {
        foreach (var profile in Directory.GetFiles(dir, "*.icc"))
          ret.Add(profile);

        foreach (var profile in Directory.GetFiles(dir, "*.icm"))
          ret.Add(profile);
      }
      foreach (var profile in Directory.GetFiles(path, "*.icc"))
        ret.Add(profile);

      foreach (var profile in Directory.GetFiles(path, "*.icm"))
        ret.Add(profile);

      return ret.ToArray();
    }
    public static IcmProfile[] GetColorProfiles(string path, string searchPattern, SearchOption searchOption)
    {
      var ret = new List<IcmProfile>();

      // Directory.GetFiles takes one pattern, so a list such as "*.icc;*.icm" is searched pattern
      // by pattern.
      foreach (var pattern in searchPattern.Split(';'))
      foreach (var profile in Directory.GetFiles(path, pattern, searchOption))
        try
        {
          ret.Add(new IcmProfile(profile));
        }
        catch (Exception)
        {
          // Skip invalid profiles
        }

      return ret.ToArray();
    }
    public static IcmProfile[] GetColorProfiles(string path)
    {
      return GetColorProfiles(path, "*.icc;*.icm", SearchOption.AllDirectories);
    }
    public static IcmProfile[] GetInstalledColorProfiles()
    {
      string path = IcmEnvironment.WindowsColorDirectory;

      return IcmEnvironment.GetColorProfiles(path);
    }
    /// <summary>
    /// Selects a CMS SDK.
    /// </summary>
    /// <param name="cmEngine">The CMS SDK.</param>
    /// <param name="suppresUsageCheck">Indicates whether the usage check should be suppressed.</param>
    public static void SelectEngine(IcmEngine cmEngine, bool suppresUsageCheck = false)
    {
      // The usage flag is not checked, so engine swaps happen whether or not a profile is open.
      engine = cmEngine;
    }

    #endregion

    #region Properties
    /// <summary>
    /// Gets the current <see cref="IcmEngine"/> instance.
    /// </summary>
    /// <value>The current <see cref="IcmEngine"/> instance.</value>
    public static IcmEngine Engine
    {
      get { return engine; }
    }
    /// <summary>
    /// Gets path of the standard color space profile.
    /// </summary>
    /// <value>Path of the standard color space profile.</value>
    public static string StandardColorSpaceProfileFilename
    {
      get
      {
        // Caches only a non-blank value, so a blank result is worked out again on the next read.
        if (string.IsNullOrWhiteSpace(standardColorSpaceProfileFilename))
          standardColorSpaceProfileFilename = getStandardColorSpaceProfileFilename();

        return standardColorSpaceProfileFilename;
      }
    }
    /// <summary>
    /// Gets the filename of the color profile for the primary monitor.
    /// </summary>
    /// <value>The filename of the color profile for the primary monitor.</value>
    public static string PrimaryMonitorProfileFileName
    {
      get { return getPrimaryMonitorProfileFileName(); }
    }
    /// <summary>
    /// Gets the path of the current Windows ColorDirectory.
    /// </summary>
    /// <value>The path of the current Windows ColorDirectory.</value>
    public static string WindowsColorDirectory
    {
      get
      {
        // Cached after the first success; a failure throws and is tried again on the next read.
        if (string.IsNullOrWhiteSpace(windowsColorDirectory))
          windowsColorDirectory = getWindowsColorDirectory();

        return windowsColorDirectory;
      }
    }
    #endregion
  }
}
