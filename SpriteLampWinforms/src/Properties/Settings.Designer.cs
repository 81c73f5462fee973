namespace SpriteLampWinforms.Properties {
    /// <summary>
    ///   The application's user settings, as the settings designer makes them.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        ///   True until the first start has shown the manual.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowHelpAtStartup {
            get {
                return ((bool)(this["ShowHelpAtStartup"]));
            }
            set {
                this["ShowHelpAtStartup"] = value;
            }
        }
    }
}
