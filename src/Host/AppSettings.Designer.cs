namespace ClipClear.Host {
    
    /// <summary>
    /// アプリケーションの設定値を取得する方法を提供します。
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "8.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal sealed class AppSettings : global::System.Configuration.ApplicationSettingsBase {
        
        private static AppSettings defaultInstance = ((AppSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new AppSettings())));

        private static object addedHandlerLockObject = new object();

        private static bool addedHandler;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public AppSettings() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        private static void AutoSaveSettings(object sender, global::System.EventArgs evt) {
            if (global::ClipClear.Host.AppServices.Application.SaveMySettingsOnExit) {
                global::ClipClear.Host.MySettingsProperty.Settings.Save();
            }
        }

        public static AppSettings Default {
            get {
                if ((addedHandler == false)) {
                    lock (addedHandlerLockObject) {
                        if ((addedHandler == false)) {
                            global::ClipClear.Host.AppServices.Application.Shutdown += AutoSaveSettings;
                            addedHandler = true;
                        }
                    }
                }
                return defaultInstance;
            }
        }
    }

    /// <summary>
    /// AppSettings の既定のインスタンスに Settings を介してアクセスできるようにします。
    /// </summary>
    [global::Microsoft.VisualBasic.HideModuleNameAttribute()]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal static class MySettingsProperty {
        
        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.Settings")]
        internal static global::ClipClear.Host.AppSettings Settings {
            get {
                return global::ClipClear.Host.AppSettings.Default;
            }
        }
    }
}
