namespace RestoreGalnomex.Properties {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("RestoreGalnomex.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static System.Drawing.Bitmap exclamation {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("exclamation"))); }
        }
        
        internal static System.Drawing.Bitmap pleasewait {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("pleasewait"))); }
        }
        
        internal static string welcomeMessage {
            get { return ResourceManager.GetString("welcomeMessage"); }
        }
        
        internal static string nothingToSeeMoveOn {
            get { return ResourceManager.GetString("nothingToSeeMoveOn"); }
        }
    }
}
