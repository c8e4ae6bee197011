namespace PrintManager.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.9.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        [global::System.Configuration.SettingsProviderAttribute(typeof(PTSettingsProvider))]
        public global::System.Drawing.Point MainWindowPosition {
            get {
                return ((global::System.Drawing.Point)(this["MainWindowPosition"]));
            }
            set {
                this["MainWindowPosition"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SystemDefault")]
        [global::System.Configuration.SettingsProviderAttribute(typeof(PTSettingsProvider))]
        public string LanguageFile {
            get {
                return ((string)(this["LanguageFile"]));
            }
            set {
                this["LanguageFile"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(PTSettingsProvider))]
        public bool FirstRun {
            get {
                return ((bool)(this["FirstRun"]));
            }
            set {
                this["FirstRun"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("00000000-0000-0000-0000-000000000000")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(PTSettingsProvider))]
        public global::System.Guid GOServiceUserToken {
            get {
                return ((global::System.Guid)(this["GOServiceUserToken"]));
            }
            set {
                this["GOServiceUserToken"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Configuration.SettingsProviderAttribute(typeof(PTSettingsProvider))]
        public bool IsSettingsUpgradeRequired {
            get {
                return ((bool)(this["IsSettingsUpgradeRequired"]));
            }
            set {
                this["IsSettingsUpgradeRequired"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.SettingsProviderAttribute(typeof(PTSettingsProvider))]
        public string LastSettingsUpdate {
            get {
                return ((string)(this["LastSettingsUpdate"]));
            }
            set {
                this["LastSettingsUpdate"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.0.0.0")]
        [global::System.Configuration.SettingsProviderAttribute(typeof(PTSettingsProvider))]
        public string LastKnownVersion {
            get {
                return ((string)(this["LastKnownVersion"]));
            }
            set {
                this["LastKnownVersion"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("970")]
        [global::System.Configuration.SettingsProviderAttribute(typeof(PTSettingsProvider))]
        public double SettingsWindowWidth {
            get {
                return ((double)(this["SettingsWindowWidth"]));
            }
            set {
                this["SettingsWindowWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("775")]
        [global::System.Configuration.SettingsProviderAttribute(typeof(PTSettingsProvider))]
        public double SettingsWindowHeight {
            get {
                return ((double)(this["SettingsWindowHeight"]));
            }
            set {
                this["SettingsWindowHeight"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("360")]
        [global::System.Configuration.SettingsProviderAttribute(typeof(PTSettingsProvider))]
        public double SettingsTreeWidth {
            get {
                return ((double)(this["SettingsTreeWidth"]));
            }
            set {
                this["SettingsTreeWidth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.SettingsProviderAttribute(typeof(PTSettingsProvider))]
        public string CalrorexInstallationGuid {
            get {
                return ((string)(this["CalrorexInstallationGuid"]));
            }
            set {
                this["CalrorexInstallationGuid"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Configuration.SettingsProviderAttribute(typeof(PTSettingsProvider))]
        public bool PrintingSpeedTest {
            get {
                return ((bool)(this["PrintingSpeedTest"]));
            }
            set {
                this["PrintingSpeedTest"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.SettingsProviderAttribute(typeof(PTSettingsProvider))]
        public string UpdateCheckLiceceReg {
            get {
                return ((string)(this["UpdateCheckLiceceReg"]));
            }
            set {
                this["UpdateCheckLiceceReg"] = value;
            }
        }
    }
}
