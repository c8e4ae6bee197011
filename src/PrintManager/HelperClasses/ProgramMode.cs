namespace PrintManager.HelperClasses
{
    #region Imports

    using MelnoLia.MvvmLight.Properties;  

    #endregion

    /// <summary>
    /// The two modes decide the app icon, the license type string and whether dry lab is supported.
    /// </summary>
    public enum ProgramModes
    {
                
    PrintManager,

    PrintProcessor
	}

    /// <summary>
    /// Static class for setting the Program Mode and get program variables.
    /// </summary>
    internal static class ProgramMode
    {
        #region Instance Fields (static)

        /// <summary>
        /// Defaults to PrintManager until a caller sets the mode. These static fields are read and
        /// written without any locking.
        /// </summary>
        static ProgramModes mode = ProgramModes.PrintManager;
        /// <summary>
        /// Keeps the default value of the enum until it is assigned.
        /// </summary>
        static I2EMode ade;

        #endregion

        #region Static Properties

        /// <summary>
        /// Gets the mode in which PrintManager is currently operating.
        /// </summary>
        /// <value>
        /// The mode.
        /// </value>
        public static ProgramModes Mode
        {
            get
            {
                return mode;
            }
            set
            {
                mode = value;
            }
        }

        public static I2EMode I2eMode
        {
            get {
                return ade;
            }
            set
            {
                ade = value;
            }
        }

        /// <summary>
        /// Gets the brand ID for the program.
        /// </summary>
        /// <value>
        /// The brand ID.
        /// </value>
        public static string BrandID
        {
            // The value is fixed, so every window title postfix is the same whatever the mode.
            get { return "i2e"; }
        }

        /// <summary>
        /// Gets the program postfix added to all Windows titles.
        /// </summary>
        /// <value>
        /// The program postfix.
        /// </value>
        public static string ProgramPostfix
        {
            get { return BrandID; }
        }

        /// <summary>
        /// Gets the App Icon based on the program mode.
        /// </summary>
        /// <value>
        /// The app icon.
        /// </value>
        public static AppIcons AppIcon
        {
            // Every mode other than PrintManager maps to the PrintProcessor icon.
            get { return Mode == ProgramModes.PrintManager ? AppIcons.PrintManager : AppIcons.PrintProcessor;  }
        }

        /// <summary>
        /// Gets the license type of the current program instance.
        /// </summary>
        /// <value>
        /// The license type of the current program instance.
        /// </value>
        public static string LicenseType
        {
            get
            {
                // The returned string exactly matches the enum member name of the current mode.
                return Mode == ProgramModes.PrintManager ? "PrintManager" : "PrintProcessor";
            }
        }

        /// <summary>
        /// Gets a value indicating whether program is running in i2eBasic mode.
        /// </summary>
        /// <value>
        ///   <c>true</c> if the program is running in i2eBasic mode; otherwise, <c>false</c>.
        /// </value>
        public static bool IsBasic
        {
            get { return I2eMode == I2EMode.Basic; }
        }

        /// <summary>
        /// Gets a value indicating whether program is running in i2eStandard mode.
        /// </summary>
        /// <value>
        ///   <c>true</c> if the program is running in i2eStandard mode; otherwise, <c>false</c>.
        /// </value>
        public static bool IsStandard
        {
            get { return I2eMode == I2EMode.Standard; }
        }

        /// <summary>
        /// Gets a value indicating whether [program is running in i2ePRO mode].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [program is running in i2ePRO mode]; otherwise, <c>false</c>.
        /// </value>
        public static bool IsPro
        {
            get { return I2eMode == I2EMode.Pro; }
        }

        /// <summary>
        /// Gets a value indicating whether program is in Demo mode.
        /// </summary>
        /// <value>
        ///   <c>true</c> if the program is in Demo mode; otherwise, <c>false</c>.
        /// </value>
        public static bool IsDemo
        {
            get { return I2eMode == I2EMode.Demo; }
        }

        public static bool IsPrintProcessor
        {
            get { return Mode == ProgramModes.PrintProcessor; }
        }

        public static bool IsPrintManager
        {
            get { return Mode == ProgramModes.PrintManager; }
        }

        /// <summary>
        /// Dry lab support follows only the program mode and ignores the edition flags.
        /// </summary>
        public static bool IsDryLabSupported { get { return IsPrintProcessor; } }

        #endregion
    }
}
