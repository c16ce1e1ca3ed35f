namespace PrideZa.SettingsStore.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.4.0.0")]
    internal sealed partial class StoreSettings : global::System.Configuration.ApplicationSettingsBase {
        
        private static StoreSettings defaultInstance = ((StoreSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new StoreSettings())));
        
        public static StoreSettings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("%USERPROFILE%\\AppData\\Local\\SyneLin\\")]
        public string AppSettingPath {
            get {
                return ((string)(this["AppSettingPath"]));
            }
            set {
                this["AppSettingPath"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("costsettings.ideasettings")]
        public string CostSettingsFileName {
            get {
                return ((string)(this["CostSettingsFileName"]));
            }
            set {
                this["CostSettingsFileName"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("codesettings.ideasettings")]
        public string CodeSettingsFileName {
            get {
                return ((string)(this["CodeSettingsFileName"]));
            }
            set {
                this["CodeSettingsFileName"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("pdsettings.ideasettings")]
        public string PDSettingsFileName {
            get {
                return ((string)(this["PDSettingsFileName"]));
            }
            set {
                this["PDSettingsFileName"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("appsettings_default.ideasettings")]
        public string DefaultSettingsFileName {
            get {
                return ((string)(this["DefaultSettingsFileName"]));
            }
            set {
                this["DefaultSettingsFileName"] = value;
            }
        }
    }
}
