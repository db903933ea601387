namespace Remote_Operator.Properties
{
    /// <summary>
    /// The program's user settings, kept per user by Settings.Default.Save().
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RdpVncMode
        {
            get { return ((bool)(this["RdpVncMode"])); }
            set { this["RdpVncMode"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1000")]
        public int AutoRefreshInterval
        {
            get { return ((int)(this["AutoRefreshInterval"])); }
            set { this["AutoRefreshInterval"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AutoRun
        {
            get { return ((bool)(this["AutoRun"])); }
            set { this["AutoRun"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool FullScreenMode
        {
            get { return ((bool)(this["FullScreenMode"])); }
            set { this["FullScreenMode"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("NewProject")]
        public global::Remote_Operator.StartupView.ProjectLoadOption ProjectLoadOption
        {
            get { return ((global::Remote_Operator.StartupView.ProjectLoadOption)(this["ProjectLoadOption"])); }
            set { this["ProjectLoadOption"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SelectedProjectToLoad
        {
            get { return ((string)(this["SelectedProjectToLoad"])); }
            set { this["SelectedProjectToLoad"] = value; }
        }
    }
}
