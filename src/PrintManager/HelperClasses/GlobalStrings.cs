namespace PrintManager.HelperClasses
{
  using global::MelnoLia.MvvmLight.CultureManager;


  /// <summary>
  /// Containing global strings, which are used within the whole program.
  /// Reads the output languages from the ressources.
  /// </summary>
  internal static class GlobalStrings
  {
    #region Static Properties

    /// <summary>
    /// Gets the 'Ok' string, which should be used to label the left button. Normally 
    /// the left button represents a 'go onward' in the program flow.
    /// </summary>
    /// <value>
    /// The 'Ok' string
    /// </value>
    public static string ButtonOkString
    {
      get
      {
        // The resource keys here must exist in the resource files. What a missing key returns
        // depends on Globalizer.
        return Globalizer.GetResourceString("buttonOk");
      }
    }

    /// <summary>
    /// Gets the 'Yes' string, which should be used to label the left button. Normally 
    /// the left button represents a 'go onward' in the program flow.
    /// </summary>
    /// <value>
    /// The 'Yes' string
    /// </value>
    public static string ButtonYesString
    {
      get
      {
        return Globalizer.GetResourceString("buttonYes");
      }
    }

    /// <summary>
    /// Gets the 'No' string, which should be used to label the right button. Normally 
    /// the right button represents an 'abort' in the program flow.
    /// </summary>
    /// <value>
    /// The 'No' string
    /// </value>
    public static string ButtonNoString
    {
      get
      {
        return Globalizer.GetResourceString("buttonNo");
      }
    }

    /// <summary>
    /// Gets the 'Exception' string, which should be used at header of exception message boxes.
    /// </summary>
    /// <value>
    /// The 'Exception' string for exception message boxes.
    /// </value>
    public static string ExceptionString
    {
      get
      {
        return Globalizer.GetResourceString("Exception");
      }
    }


    /// <summary>
    /// Gets the 'Info' string, which should be used at header of info message boxes.
    /// </summary>
    /// <value>
    /// The 'Info' string for info message boxes.
    /// </value>
    public static string InfoString
    {
      get
      {
        return Globalizer.GetResourceString("Info");
      }
    }

    #endregion
  }
}
