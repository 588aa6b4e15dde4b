namespace CI_110.Properties
{
    /// <summary>
    /// User-scoped settings, so that Save keeps them; the defaults are in CI_110.exe.config.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AutoMeasure
        {
            get { return ((bool)(this["AutoMeasure"])); }
            set { this["AutoMeasure"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2000")]
        public int AutoMeasureInterval
        {
            get { return ((int)(this["AutoMeasureInterval"])); }
            set { this["AutoMeasureInterval"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ButtonTriggerEnabled
        {
            get { return ((bool)(this["ButtonTriggerEnabled"])); }
            set { this["ButtonTriggerEnabled"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("300")]
        public double ButtonTriggerMinValue
        {
            get { return ((double)(this["ButtonTriggerMinValue"])); }
            set { this["ButtonTriggerMinValue"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1500")]
        public double ButtonTriggerMaxValue
        {
            get { return ((double)(this["ButtonTriggerMaxValue"])); }
            set { this["ButtonTriggerMaxValue"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("CI-110 Plant Canopy Imager")]
        public string FormTitle
        {
            get { return ((string)(this["FormTitle"])); }
            set { this["FormTitle"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string GPSPort
        {
            get { return ((string)(this["GPSPort"])); }
            set { this["GPSPort"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string GPSBaud
        {
            get { return ((string)(this["GPSBaud"])); }
            set { this["GPSBaud"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string OutputFolder
        {
            get { return ((string)(this["OutputFolder"])); }
            set { this["OutputFolder"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ci110.cfg")]
        public string SettingsFile
        {
            get { return ((string)(this["SettingsFile"])); }
            set { this["SettingsFile"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int PARBuffer
        {
            get { return ((int)(this["PARBuffer"])); }
            set { this["PARBuffer"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int SunflecksBuffer
        {
            get { return ((int)(this["SunflecksBuffer"])); }
            set { this["SunflecksBuffer"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public double PARZeroMultipler
        {
            get { return ((double)(this["PARZeroMultipler"])); }
            set { this["PARZeroMultipler"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public double PARSpanMultipler
        {
            get { return ((double)(this["PARSpanMultipler"])); }
            set { this["PARSpanMultipler"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public double SunflecksZeroMultipler
        {
            get { return ((double)(this["SunflecksZeroMultipler"])); }
            set { this["SunflecksZeroMultipler"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public double SunflecksSpanMultipler
        {
            get { return ((double)(this["SunflecksSpanMultipler"])); }
            set { this["SunflecksSpanMultipler"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public double PARStableChange
        {
            get { return ((double)(this["PARStableChange"])); }
            set { this["PARStableChange"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public double SunflecksStableChange
        {
            get { return ((double)(this["SunflecksStableChange"])); }
            set { this["SunflecksStableChange"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowBlackSelection
        {
            get { return ((bool)(this["ShowBlackSelection"])); }
            set { this["ShowBlackSelection"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowFileName
        {
            get { return ((bool)(this["ShowFileName"])); }
            set { this["ShowFileName"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ShowKeyboard
        {
            get { return ((bool)(this["ShowKeyboard"])); }
            set { this["ShowKeyboard"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowPreviewButtons
        {
            get { return ((bool)(this["ShowPreviewButtons"])); }
            set { this["ShowPreviewButtons"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int ZenithSelectionMode
        {
            get { return ((int)(this["ZenithSelectionMode"])); }
            set { this["ZenithSelectionMode"] = value; }
        }
    }
}
