namespace Bradadex.Member.Mobile.Resources.Strings.FindCare {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class FindCareResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal FindCareResources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Bradadex.Member.Mobile.Resources.Strings.FindCare.FindCareResources", typeof(FindCareResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string FindCare {
            get {
                return ResourceManager.GetString("FindCare", resourceCulture);
            }
        }
        
        internal static string FindCare_DoctorSearch_FutureMemberErrorLine1 {
            get {
                return ResourceManager.GetString("FindCare_DoctorSearch_FutureMemberErrorLine1", resourceCulture);
            }
        }
        
        internal static string FindCare_DoctorSearch_FutureMemberErrorLine2 {
            get {
                return ResourceManager.GetString("FindCare_DoctorSearch_FutureMemberErrorLine2", resourceCulture);
            }
        }
        
        internal static string FindCare_DoctorSearch_FutureMemberErrorLine3 {
            get {
                return ResourceManager.GetString("FindCare_DoctorSearch_FutureMemberErrorLine3", resourceCulture);
            }
        }
        
        internal static string FindCare_DoctorSearch_FutureMemberErrorLine5 {
            get {
                return ResourceManager.GetString("FindCare_DoctorSearch_FutureMemberErrorLine5", resourceCulture);
            }
        }
        
        internal static string FindCare_DoctorSearch_FutureMemberErrorLine6 {
            get {
                return ResourceManager.GetString("FindCare_DoctorSearch_FutureMemberErrorLine6", resourceCulture);
            }
        }
        
        internal static string FindCare_Loading_Text {
            get {
                return ResourceManager.GetString("FindCare_Loading_Text", resourceCulture);
            }
        }
        
        internal static string FindCare_SearchDoctor_HeaderText {
            get {
                return ResourceManager.GetString("FindCare_SearchDoctor_HeaderText", resourceCulture);
            }
        }
        
        internal static string FindCare_SearchDoctorPage_ByNameType_Text {
            get {
                return ResourceManager.GetString("FindCare_SearchDoctorPage_ByNameType_Text", resourceCulture);
            }
        }
        
        internal static string FindCare_SearchDoctorPage_FindDoctor_text {
            get {
                return ResourceManager.GetString("FindCare_SearchDoctorPage_FindDoctor_text", resourceCulture);
            }
        }
        
        internal static string FindCare_SearchDoctorPage_Search_Text {
            get {
                return ResourceManager.GetString("FindCare_SearchDoctorPage_Search_Text", resourceCulture);
            }
        }
    }
}
