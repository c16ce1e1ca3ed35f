namespace SyneLin.MprlService.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "15.0.1.0")]
    public sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("MprlData.db")]
        public string PerstDatabaseFile {
            get {
                return ((string)(this["PerstDatabaseFile"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("MprlData.xml")]
        public string XamlDatabaseFile {
            get {
                return ((string)(this["XamlDatabaseFile"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("UserMprlDataV4.xml")]
        public string XamlMprlUserTablesFileName
        {
            get
            {
                return ((string)(this["XamlMprlUserTablesFileName"]));
            }
        }

        /// <summary>
        /// Gets the file name of the MPRL conversion tables index file.
        /// </summary>
        /// <value>The name of the converstion tables index file.</value>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ConversionTables\\Index.txt")]
        public string ConversionTablesIndex
        {
            get
            {
                return ((string)(this["ConversionTablesIndex"]));
            }
        }
    }
}
