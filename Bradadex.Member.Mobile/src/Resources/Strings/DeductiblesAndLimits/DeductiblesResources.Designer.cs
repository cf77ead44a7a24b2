namespace Bradadex.Member.Mobile.Resources.Strings.DeductiblesAndLimits {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // MauiProgram adds this ResourceManager to LocalizationManager; the keys are in DeductiblesResourcesKeys.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class DeductiblesResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DeductiblesResources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Bradadex.Member.Mobile.Resources.Strings.DeductiblesAndLimits.DeductiblesResources", typeof(DeductiblesResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
    }
}
