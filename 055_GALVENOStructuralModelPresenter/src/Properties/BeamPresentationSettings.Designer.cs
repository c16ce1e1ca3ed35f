namespace GALVENO.StructuralModelPresenter.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "15.9.0.0")]
    internal sealed partial class BeamPresentationSettings : global::System.Configuration.ApplicationSettingsBase {
        
        private static BeamPresentationSettings defaultInstance = ((BeamPresentationSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new BeamPresentationSettings())));
        
        public static BeamPresentationSettings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("#FFFFFFE0")]
        public global::System.Windows.Media.Color Brush {
            get {
                return ((global::System.Windows.Media.Color)(this["Brush"]));
            }
            set {
                this["Brush"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("#FF000000, 1, 1, True, DashDot")]
        public global::GALVENO.UI.Common.PenPresentation PenCentreLine {
            get {
                return ((global::GALVENO.UI.Common.PenPresentation)(this["PenCentreLine"]));
            }
            set {
                this["PenCentreLine"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("#FF000000, 1, 1.5, True, Continuous")]
        public global::GALVENO.UI.Common.PenPresentation PenOutline {
            get {
                return ((global::GALVENO.UI.Common.PenPresentation)(this["PenOutline"]));
            }
            set {
                this["PenOutline"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("#FF000000, 1, 1, True, Continuous")]
        public global::GALVENO.UI.Common.PenPresentation PenEdge {
            get {
                return ((global::GALVENO.UI.Common.PenPresentation)(this["PenEdge"]));
            }
            set {
                this["PenEdge"] = value;
            }
        }
    }
}
