namespace PrideZa.ReportTools.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PrideZa.ReportTools.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Author.
        /// </summary>
        internal static string Author {
            get {
                return ResourceManager.GetString("Author", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Error.
        /// </summary>
        internal static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Info.
        /// </summary>
        internal static string Info {
            get {
                return ResourceManager.GetString("Info", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No nonconformities.
        /// </summary>
        internal static string NoNonconformities {
            get {
                return ResourceManager.GetString("NoNonconformities", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Nonconformities.
        /// </summary>
        internal static string Nonconformities {
            get {
                return ResourceManager.GetString("Nonconformities", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Project name.
        /// </summary>
        internal static string ProjectName {
            get {
                return ResourceManager.GetString("ProjectName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Project number.
        /// </summary>
        internal static string ProjectNumber {
            get {
                return ResourceManager.GetString("ProjectNumber", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Symbol.
        /// </summary>
        internal static string TableExplanationSymbol {
            get {
                return ResourceManager.GetString("TableExplanationSymbol", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Explanation.
        /// </summary>
        internal static string TableNameExplanation {
            get {
                return ResourceManager.GetString("TableNameExplanation", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Type of check.
        /// </summary>
        internal static string TypeOfCheck {
            get {
                return ResourceManager.GetString("TypeOfCheck", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Warning.
        /// </summary>
        internal static string Warning {
            get {
                return ResourceManager.GetString("Warning", resourceCulture);
            }
        }
    }
}
