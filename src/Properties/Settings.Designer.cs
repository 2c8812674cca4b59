//------------------------------------------------------------------------------
// Settings of the program, user scope, as Settings.settings lists them.
//------------------------------------------------------------------------------

namespace miniPRO_Dyno_for_Windows.Properties {

    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {

        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int lowresolution {
            get {
                return ((int)(this["lowresolution"]));
            }
            set {
                this["lowresolution"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int speedunits {
            get {
                return ((int)(this["speedunits"]));
            }
            set {
                this["speedunits"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public int th_time {
            get {
                return ((int)(this["th_time"]));
            }
            set {
                this["th_time"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public int th_stoptime {
            get {
                return ((int)(this["th_stoptime"]));
            }
            set {
                this["th_stoptime"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int th_percentage {
            get {
                return ((int)(this["th_percentage"]));
            }
            set {
                this["th_percentage"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("20000")]
        public int gauge_RPM_maxVal {
            get {
                return ((int)(this["gauge_RPM_maxVal"]));
            }
            set {
                this["gauge_RPM_maxVal"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1000")]
        public float gauge_Power_out_maxVal_si {
            get {
                return ((float)(this["gauge_Power_out_maxVal_si"]));
            }
            set {
                this["gauge_Power_out_maxVal_si"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public float gauge_Power_out_maxVal_std {
            get {
                return ((float)(this["gauge_Power_out_maxVal_std"]));
            }
            set {
                this["gauge_Power_out_maxVal_std"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public float gauge_Power_out_majorD_si {
            get {
                return ((float)(this["gauge_Power_out_majorD_si"]));
            }
            set {
                this["gauge_Power_out_majorD_si"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.2")]
        public float gauge_Power_out_majorD_std {
            get {
                return ((float)(this["gauge_Power_out_majorD_std"]));
            }
            set {
                this["gauge_Power_out_majorD_std"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1000")]
        public float gauge_Torque_maxVal_si {
            get {
                return ((float)(this["gauge_Torque_maxVal_si"]));
            }
            set {
                this["gauge_Torque_maxVal_si"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public float gauge_Torque_maxVal_std {
            get {
                return ((float)(this["gauge_Torque_maxVal_std"]));
            }
            set {
                this["gauge_Torque_maxVal_std"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public float gauge_Torque_majorD_si {
            get {
                return ((float)(this["gauge_Torque_majorD_si"]));
            }
            set {
                this["gauge_Torque_majorD_si"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.1")]
        public float gauge_Torque_majorD_std {
            get {
                return ((float)(this["gauge_Torque_majorD_std"]));
            }
            set {
                this["gauge_Torque_majorD_std"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public float x_min {
            get {
                return ((float)(this["x_min"]));
            }
            set {
                this["x_min"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public float x_max {
            get {
                return ((float)(this["x_max"]));
            }
            set {
                this["x_max"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public float x_increments {
            get {
                return ((float)(this["x_increments"]));
            }
            set {
                this["x_increments"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public float current_axis_min {
            get {
                return ((float)(this["current_axis_min"]));
            }
            set {
                this["current_axis_min"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public float current_axis_max {
            get {
                return ((float)(this["current_axis_max"]));
            }
            set {
                this["current_axis_max"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public float current_axis_increments {
            get {
                return ((float)(this["current_axis_increments"]));
            }
            set {
                this["current_axis_increments"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public float y_min_si {
            get {
                return ((float)(this["y_min_si"]));
            }
            set {
                this["y_min_si"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public float y_min_std {
            get {
                return ((float)(this["y_min_std"]));
            }
            set {
                this["y_min_std"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public float y_max_si {
            get {
                return ((float)(this["y_max_si"]));
            }
            set {
                this["y_max_si"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public float y_max_std {
            get {
                return ((float)(this["y_max_std"]));
            }
            set {
                this["y_max_std"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public float y_increments_si {
            get {
                return ((float)(this["y_increments_si"]));
            }
            set {
                this["y_increments_si"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public float y_increments_std {
            get {
                return ((float)(this["y_increments_std"]));
            }
            set {
                this["y_increments_std"] = value;
            }
        }
    }
}
