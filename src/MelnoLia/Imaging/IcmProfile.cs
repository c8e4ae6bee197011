using System;
using System.Diagnostics;
using System.IO;

namespace MelnoLia.Imaging
{
  /// <summary>
  /// Current ICM color profile.
  /// </summary>
  internal class IcmProfile : IcmDisposableObject, IComparable, IComparable<IcmProfile>
  {
    #region fields

    /// <summary>
    /// The cached default color profile.
    /// </summary>
    private static IcmProfile defaultProfile;
    /// <summary>
    /// Filename of this color profile.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string fileName;
    /// <summary>
    /// The description of this color profile.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string description;
    /// <summary>
    /// The manufacturer of the color profile.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string manufacturer;
    /// <summary>
    /// The model of the color profile.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string model;
    /// <summary>
    /// The copyright notice.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string copyright;
    /// <summary>
    /// The ICC version number of the profile.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int iccVersion;
    /// <summary>
    /// The group name.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string groupName;
    /// <summary>
    /// Indicates whether the profile can be opened.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly bool isValid;
    /// <summary>
    /// Indicates whether this profile is a registered and installed color profile.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly bool isInstalledInSystem;
    /// <summary>
    /// The handle to this profile.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private IntPtr handle;

    #endregion fields

    #region properties

    protected IcmEngine Engine { get { return IcmEnvironment.Engine; } }

    #endregion properties

    #region overrides

    protected override void ReleaseHandle()
    {
      // Safe to call more than once, because the handle is cleared after it is closed.
      if (Handle != IntPtr.Zero)
      {
        Engine.CloseProfile(Handle);
        Handle = IntPtr.Zero;
      }
    }

    #endregion overrides

    #region construction

    public IcmProfile()
    {
      isInstalledInSystem = false;
      isValid = false;
      Handle = IntPtr.Zero;

      FileName = string.Empty;
      Description = string.Empty;
      Manufacturer = string.Empty;
      Model = string.Empty;
      Copyright = string.Empty;
      IccVersion = 0;
      GroupName = "Default";
    }
    public IcmProfile(string fileName)
    {
      string standardColorSpaceProfileFilename = IcmEnvironment.StandardColorSpaceProfileFilename;
      FileName = fileName;

      // The standard sRGB file is never counted as installed, even when it is in the colour
      // directory.
      if (fileName == standardColorSpaceProfileFilename)
        isInstalledInSystem = false;
      else
      {
        // Lists the installed profile files; building profile objects here would run this
        // constructor again for each of them.
        var colorProfiles = IcmEnvironment.EnumColorProfiles();
        int profileIndex = -1;
        int index = colorProfiles.Length - 1;
        string profile;
        while (index >= 0)
        {
          profile = colorProfiles[index];

          // A substring match, so a full path matches an installed profile whose file name it
          // contains.
          if (profile != null && fileName.Contains(profile))
          {
            profileIndex = index;
            break;
          }
          index--;
        }
        isInstalledInSystem = profileIndex >= 0;
      }
      // Both the standard profile and any other file are validated and opened.
      try
      {
        // The result is stored before the handle is opened, so a profile that fails to open
        // still reports IsValid true.
        isValid = IcmEnvironment.Engine.ValidateProfile(fileName);
        if (IsValid)
        {
          Handle = Engine.OpenProfile(fileName);
          FileName = fileName;
          Description = Engine.GetProfileInfo(Handle, 0);
          Manufacturer = Engine.GetProfileInfo(Handle, 1);
          Model = Engine.GetProfileInfo(Handle, 2);
          Copyright = Engine.GetProfileInfo(Handle, 3);
          IccVersion = Engine.GetProfileVersion(Handle);
        }
        else
        {
          Handle = IntPtr.Zero;
          IcmEnvironment.Engine.ValidateProfile(fileName);
          throw new Exception(String.Format("Icm Profile{0} is not valid.{1}", Environment.NewLine, fileName));
          
        }
      }
      catch (Exception)
      {
        // Errors here do not leave the constructor. An invalid or unopenable profile comes back
        // as an object with IsValid false and no handle.
        ReleaseHandle();
        Handle = IntPtr.Zero;
      }
    }

    #endregion construction

    #region properties

    /// <summary>
    /// Gets the filename of this color profile.
    /// </summary>
    /// <value>The filename of this color profile.</value>
    public string FileName
    {
      get { return fileName; }
      private set { fileName = value; }
    }
    /// <summary>
    /// Gets the description of this color profile.
    /// </summary>
    /// <value>The description of this color profile.</value>
    public string Description
    {
      get { return description; }
      private set { description = value; }
    }
    /// <summary>
    /// Gets the manufacturer of the color profile.
    /// </summary>
    /// <value>The manufacturer of the color profile.</value>
    public string Manufacturer
    {
      get { return manufacturer; }
      private set { manufacturer = value; }
    }
    /// <summary>
    /// Gets the model of the color profile.
    /// </summary>
    /// <value>The model of the color profile.</value>
    public string Model
    {
      get { return model; }
      private set { model = value; }
    }
    /// <summary>
    /// Gets the copyright notice.
    /// </summary>
    /// <value>The copyright notice.</value>
    public string Copyright
    {
      get { return copyright; }
      private set { copyright = value; }
    }
    /// <summary>
    /// Gets the ICC version number of the profile.
    /// </summary>
    /// <value>The ICC version number of the profile.</value>
    public int IccVersion
    {
      get { return iccVersion; }
      private set { iccVersion = value; }
    }
    /// <summary>
    /// Gets the display name of this color profile.
    /// </summary>
    /// <value>The display name of this color profile.</value>
    public string DisplayName
    {
      get
      {
        return Description;
      }
    }
    /// <summary>
    /// Gets or sets the name of the group this color profile belongs to.
    /// If the group name has never been set, <see cref="GroupName"/> returns "Other".
    /// </summary>
    /// <value>The name of the group this color profile belongs to.</value>
    public string GroupName
    {
      get
      {
        // Null and empty both map to "Other". The parameterless constructor sets "Default", and
        // file-built profiles show "Other".
        if (string.IsNullOrEmpty(groupName))
          return "Other";
        return groupName;
      }
      set
      {
        groupName = value;
      }
    }
    /// <summary>
    /// Gets whether the profile can be opened.
    /// </summary>
    /// <value>true if the profile can be opened; otherwise, false.</value>
    public bool IsValid
    {
      get
      {
        return isValid;
      }
    }
    /// <summary>
    /// Gets whether the profile is a registered and installed color profile.
    /// </summary>
    /// <value>true if the profile is a registered and installed color profile; otherwise, false.</value>
    public bool IsInstalledInSystem
    {
      get
      {
        return isInstalledInSystem;
      }
    }
    /// <summary>
    /// Gets the handle to the profile.
    /// </summary>
    /// <value>The handle to the profile.</value>
    public IntPtr Handle
    {
      get { return handle; }
      private set { handle = value; }
    }

    #endregion

    #region public methodes

    /// <summary>
    /// Creates a new color profile from the specified file.
    /// </summary>
    /// <param name="fileName">The name of the file containing the color profile.</param>
    /// <returns>The new color profile instance.</returns>
    /// <exception cref="FileNotFoundException">
    /// <paramref name="fileName"/> is not found.
    /// </exception>
    /// <exception cref="Exception">
    /// <paramref name="fileName"/> is not a valid color profile.
    /// </exception>
    public static IcmProfile FromFile(string fileName)
    {
      if (!File.Exists(fileName))
        throw new FileNotFoundException("File not found.", fileName);

      // The file is validated before construction so that callers get an exception here; the
      // constructor itself swallows validation errors.
      bool valid = IcmEnvironment.Engine.ValidateProfile(fileName);
      if (valid)
      {
        return new IcmProfile(fileName);
      }
      throw new Exception(String.Format("'{0}' is not a valid color profile.", fileName));
    }
    /// <summary>
    /// Gets a value indicating whether a file contains a valid color profile.
    /// </summary>
    /// <param name="fileName">The name of the file to validate.</param>
    /// <returns><c>true</c> if the file contains a valid color profile; otherwise, <c>false</c>.</returns>
    /// <exception cref="Exception">
    /// <paramref name="fileName"/> is not found.
    /// </exception>
    public static bool ValidateProfile(string fileName)
    {
      if (!File.Exists(fileName))
      {
        // A bare file name is looked up in the Windows colour directory. A rooted path that does
        // not exist fails with no fallback.
        var dir = Path.IsPathRooted(fileName) ? fileName : Path.Combine(IcmEnvironment.WindowsColorDirectory, fileName);

        if (!File.Exists(dir))
          throw new Exception("File not found. " + fileName);
        fileName = dir;
      }
      bool valid = IcmEnvironment.Engine.ValidateProfile(fileName);
      return valid;
    }
    /// <summary>
    /// Gets the default device color profile.
    /// </summary>
    /// <value>The default device color profile.</value>

    public static IcmProfile Default
    {
      get
      {
        // Built once and cached for the process; the check has no lock.
        if (defaultProfile == null)
          defaultProfile = new IcmProfile(IcmEnvironment.StandardColorSpaceProfileFilename);

        return defaultProfile;
      }
    }
    /// <summary>
    /// Gets the color profile for the primary monitor.
    /// </summary>
    /// <value>The color profile for the primary monitor.</value>
    public static IcmProfile PrimaryMonitorProfile
    {
      // Creates a new instance with its own handle on every read, so callers own each one and must
      // dispose it.
      get { return new IcmProfile(IcmEnvironment.PrimaryMonitorProfileFileName); }
    }

    #endregion public methodes

    #region override methodes

    /// <summary>
    /// Returns the string representation of this profile.
    /// </summary>
    /// <returns>
    /// A <see cref="System.String"/> that represents the current <see cref="MelnoLia.Imaging.IcmProfile"/>.
    /// </returns>
    public override string ToString()
    {
      return DisplayName;
    }
    public int CompareTo(object obj)
    {
      return CompareTo(obj as IcmProfile);
    }
    public int CompareTo(IcmProfile other)
    {
      if (ReferenceEquals(this, other))
        return 0;
      if (ReferenceEquals(null, other))
        return 1;
      // A null own name sorts before other profiles; a null name on other is left to
      // string.Compare.
      if (ReferenceEquals(null, DisplayName))
        return -1;

      return string.Compare(DisplayName, other.DisplayName, StringComparison.OrdinalIgnoreCase);
    }
    protected bool Equals(IcmProfile other)
    {
      // Equality uses the file name only, but GetHashCode uses the version and display name. Code
      // that relies on the two matching needs care.
      return string.Equals(FileName, other.FileName, StringComparison.OrdinalIgnoreCase);
    }
    public override bool Equals(object obj)
    {
      if (ReferenceEquals(null, obj)) return false;
      if (ReferenceEquals(this, obj)) return true;
      // Exact type match, so a subclass instance never equals a base instance.
      if (obj.GetType() != this.GetType()) return false;
      return Equals((IcmProfile)obj);
    }
    public override int GetHashCode()
    {
      unchecked
      {
        // 397 is an odd multiplier that spreads the version bits before they are combined with the
        // name hash.
        return ((IccVersion * 397) ^ (DisplayName != null ? StringComparer.OrdinalIgnoreCase.GetHashCode(DisplayName) : 0));
      }
    }

    #endregion override methodes

    #region operators

    public static bool operator ==(IcmProfile left, IcmProfile right)
    {
      // Calls object.Equals(object, object), which handles nulls before the overridden Equals
      // runs.
      return Equals(left, right);
    }
    public static bool operator !=(IcmProfile left, IcmProfile right)
    {
      return !Equals(left, right);
    }

    #endregion operators
  }
}
