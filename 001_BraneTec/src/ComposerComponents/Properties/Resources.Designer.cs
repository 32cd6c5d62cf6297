namespace ComposerComponents.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ComposerComponents.Properties.Resources", typeof(Resources).Assembly);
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
        
        /// <summary>
        ///   The body HTML of a new, empty page.
        /// </summary>
        internal static string BaseBodyHtml {
            get {
                return ResourceManager.GetString("BaseBodyHtml", resourceCulture);
            }
        }
        
        /// <summary>
        ///   The exported page template, with the markers that DreamConvertor replaces.
        /// </summary>
        internal static string ExporterHTMLSinglePage {
            get {
                return ResourceManager.GetString("ExporterHTMLSinglePage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   The exported style sheet, with a CSS marker in each rule.
        /// </summary>
        internal static string ExporterStyles {
            get {
                return ResourceManager.GetString("ExporterStyles", resourceCulture);
            }
        }
    }
}
