namespace Hydro_Test_Software.Properties
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UseDataTags
        {
            get
            {
                return ((bool)(this["UseDataTags"]));
            }
            set
            {
                this["UseDataTags"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ShowParametersPanel
        {
            get
            {
                return ((bool)(this["ShowParametersPanel"]));
            }
            set
            {
                this["ShowParametersPanel"] = value;
            }
        }
    }
}
