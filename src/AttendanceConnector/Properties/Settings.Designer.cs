namespace AttendanceConnector.Properties
{
    /// <summary>
    /// The user-scoped settings that the Settings dialog saves. An empty ApiLink, User or
    /// Password and a device value of "NULL" mean that the value is not set yet.
    /// </summary>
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
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ApiLink
        {
            get
            {
                return ((string)(this["ApiLink"]));
            }
            set
            {
                this["ApiLink"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string User
        {
            get
            {
                return ((string)(this["User"]));
            }
            set
            {
                this["User"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Password
        {
            get
            {
                return ((string)(this["Password"]));
            }
            set
            {
                this["Password"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("NULL")]
        public string DeviceName
        {
            get
            {
                return ((string)(this["DeviceName"]));
            }
            set
            {
                this["DeviceName"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("NULL")]
        public string LicenseNo
        {
            get
            {
                return ((string)(this["LicenseNo"]));
            }
            set
            {
                this["LicenseNo"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("NULL")]
        public string IPAddress
        {
            get
            {
                return ((string)(this["IPAddress"]));
            }
            set
            {
                this["IPAddress"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("NULL")]
        public string PortNo
        {
            get
            {
                return ((string)(this["PortNo"]));
            }
            set
            {
                this["PortNo"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("NULL")]
        public string DevicePassword
        {
            get
            {
                return ((string)(this["DevicePassword"]));
            }
            set
            {
                this["DevicePassword"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("NULL")]
        public string TimeOut
        {
            get
            {
                return ((string)(this["TimeOut"]));
            }
            set
            {
                this["TimeOut"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("NULL")]
        public string DeviceModel
        {
            get
            {
                return ((string)(this["DeviceModel"]));
            }
            set
            {
                this["DeviceModel"] = value;
            }
        }
    }
}
