namespace Obmerio.Wpf.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGenerated()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.14.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string TextEditor_LastFindWord {
            get {
                return ((string)(this["TextEditor_LastFindWord"]));
            }
            set {
                this["TextEditor_LastFindWord"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string TextEditor_LastReplaceWord {
            get {
                return ((string)(this["TextEditor_LastReplaceWord"]));
            }
            set {
                this["TextEditor_LastReplaceWord"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("12")]
        public int TextEditor_FontSize {
            get {
                return ((int)(this["TextEditor_FontSize"]));
            }
            set {
                this["TextEditor_FontSize"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public double TextEditor_ZoomPercentage {
            get {
                return ((double)(this["TextEditor_ZoomPercentage"]));
            }
            set {
                this["TextEditor_ZoomPercentage"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TextEditor_WordWrap {
            get {
                return ((bool)(this["TextEditor_WordWrap"]));
            }
            set {
                this["TextEditor_WordWrap"] = value;
            }
        }
    }
}
