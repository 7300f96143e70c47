#pragma warning disable 1591

namespace ClipClear.Host {
    
    
    /// <summary>
    /// AppServices が、標準モジュールの属性に追加する機能をサポートします
    /// </summary>
    [global::Microsoft.VisualBasic.HideModuleNameAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "8.0.0.0")]
    [global::Microsoft.VisualBasic.CompilerServices.StandardModuleAttribute()]
    internal sealed partial class AppServices {
        
        private static readonly ThreadLocalProvider<global::ClipClear.Host.MyComputer> ComputerProvider = new ThreadLocalProvider<global::ClipClear.Host.MyComputer>();
        
        private static readonly ThreadLocalProvider<global::ClipClear.Host.ClipClearApplication> ApplicationProvider = new ThreadLocalProvider<global::ClipClear.Host.ClipClearApplication>();
        
        private static readonly ThreadLocalProvider<global::Microsoft.VisualBasic.ApplicationServices.User> UserProvider = new ThreadLocalProvider<global::Microsoft.VisualBasic.ApplicationServices.User>();
        
        private static ThreadLocalProvider<ManagedForms> FormsProvider = new ThreadLocalProvider<ManagedForms>();
        
        private static readonly ThreadLocalProvider<WebServiceCollection> WebServicesProvider = new ThreadLocalProvider<WebServiceCollection>();
        
        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.Computer")]
        internal static global::ClipClear.Host.MyComputer Computer {
            [global::System.Diagnostics.DebuggerHidden()]
            get {
                return ComputerProvider.Instance;
            }
        }
        
        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.Application")]
        internal static global::ClipClear.Host.ClipClearApplication Application {
            [global::System.Diagnostics.DebuggerHidden()]
            get {
                return ApplicationProvider.Instance;
            }
        }
        
        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.User")]
        internal static global::Microsoft.VisualBasic.ApplicationServices.User User {
            [global::System.Diagnostics.DebuggerHidden()]
            get {
                return UserProvider.Instance;
            }
        }
        
        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.Forms")]
        internal static ManagedForms Forms {
            [global::System.Diagnostics.DebuggerHidden()]
            get {
                return FormsProvider.Instance;
            }
        }
        
        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.WebServices")]
        internal static WebServiceCollection WebServices {
            [global::System.Diagnostics.DebuggerHidden()]
            get {
                return WebServicesProvider.Instance;
            }
        }
        
        
        /// <summary>
        /// Forms (Windows フォーム) に AppServices を介してアクセスできるようにします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::Microsoft.VisualBasic.MyGroupCollectionAttribute("System.Windows.Forms.Form", "Create__Instance__", "Dispose__Instance__", "My.MyProject.Forms")]
        internal sealed partial class ManagedForms {
            public global::ClipClear.Core.MainForm MainFormInstance;
            
            [global::System.ThreadStaticAttribute()]
            private static global::System.Collections.Hashtable formsBeingCreated;
            
            public global::ClipClear.Core.MainForm MainForm {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                get {
                    this.MainFormInstance = CreateInstance<global::ClipClear.Core.MainForm>(this.MainFormInstance);
                    return this.MainFormInstance;
                }
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                set {
                    if ((value == this.MainFormInstance)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.DisposeInstance<global::ClipClear.Core.MainForm>(ref this.MainFormInstance);
                }
            }
            
            [global::System.Diagnostics.DebuggerHidden()]
            private static T0 CreateInstance<T0>(T0 instance) where T0 : global::System.Windows.Forms.Form, new() {
                if (((instance != null) && !instance.IsDisposed)) {
                    return instance;
                }
                if ((formsBeingCreated == null)) {
                    formsBeingCreated = new global::System.Collections.Hashtable();
                }
                if (formsBeingCreated.ContainsKey(typeof(T0))) {
                    throw new global::System.InvalidOperationException("The form referred to itself during construction from a default instance, which led to infinite recursion.");
                }
                formsBeingCreated.Add(typeof(T0), null);
                try {
                    return new T0();
                }
                finally {
                    formsBeingCreated.Remove(typeof(T0));
                }
            }
            
            [global::System.Diagnostics.DebuggerHidden()]
            private void DisposeInstance<T0>(ref T0 instance) where T0 : global::System.Windows.Forms.Form {
                instance.Dispose();
                instance = default(T0);
            }
            
            [global::System.Diagnostics.DebuggerHidden()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public ManagedForms() : 
                    base() {
            }
            
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override bool Equals(object o) {
                return base.Equals(global::System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(o));
            }
            
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override int GetHashCode() {
                return base.GetHashCode();
            }
            
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            internal System.Type GetFormType() {
                return typeof(global::ClipClear.Host.AppServices.ManagedForms);
            }
            
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override string ToString() {
                return base.ToString();
            }
        }
        
        /// <summary>
        /// WebServices に AppServices を介してアクセスできるようにします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::Microsoft.VisualBasic.MyGroupCollectionAttribute("System.Web.Services.Protocols.SoapHttpClientProtocol", "Create__Instance__", "Dispose__Instance__", "")]
        internal sealed class WebServiceCollection {
            [global::System.Diagnostics.DebuggerHidden()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override bool Equals(object o) {
                return base.Equals(global::System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(o));
            }
            
            [global::System.Diagnostics.DebuggerHidden()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override int GetHashCode() {
                return base.GetHashCode();
            }
            
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            [global::System.Diagnostics.DebuggerHidden()]
            internal System.Type GetWebServiceType() {
                return typeof(global::ClipClear.Host.AppServices.WebServiceCollection);
            }
            
            [global::System.Diagnostics.DebuggerHidden()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override string ToString() {
                return base.ToString();
            }
            
            [global::System.Diagnostics.DebuggerHidden()]
            private static T0 CreateInstance<T0>(T0 instance) where T0 : new() {
                if ((instance == null)) {
                    return new T0();
                }
                else {
                    return instance;
                }
            }
            
            [global::System.Diagnostics.DebuggerHidden()]
            private void DisposeInstance<T0>(ref T0 instance) {
                instance = default(T0);
            }
            
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            [global::System.Diagnostics.DebuggerHidden()]
            public WebServiceCollection() : 
                    base() {
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
        internal sealed class ThreadLocalProvider<T> where T : new() {
            [global::System.ThreadStaticAttribute()]
            private static T threadInstance;
            internal T Instance {
                [global::System.Diagnostics.DebuggerHidden()]
                get {
                    if ((threadInstance == null)) {
                        threadInstance = new T();
                    }
                    return threadInstance;
                }
            }
            
            [global::System.Diagnostics.DebuggerHidden()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public ThreadLocalProvider() : 
                    base() {
            }
        }
    }
}
