namespace GALVENO.Services.Prestress.Properties
{
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GALVENO.Services.Prestress.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>
        ///   Looks up a localized string named AnchorageSetLossBeginningDoesNotReachMinStress.
        /// </summary>
        internal static string AnchorageSetLossBeginningDoesNotReachMinStress
        {
            get { return ResourceManager.GetString("AnchorageSetLossBeginningDoesNotReachMinStress", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string named AnchorageSetLossEndDoesNotReachMinStress.
        /// </summary>
        internal static string AnchorageSetLossEndDoesNotReachMinStress
        {
            get { return ResourceManager.GetString("AnchorageSetLossEndDoesNotReachMinStress", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string named RecommendedDecreaseAnchorageSetLossBeginning.
        /// </summary>
        internal static string RecommendedDecreaseAnchorageSetLossBeginning
        {
            get { return ResourceManager.GetString("RecommendedDecreaseAnchorageSetLossBeginning", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string named RecommendedDecreaseAnchorageSetLossEnd.
        /// </summary>
        internal static string RecommendedDecreaseAnchorageSetLossEnd
        {
            get { return ResourceManager.GetString("RecommendedDecreaseAnchorageSetLossEnd", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string named TendonGeometryInvalid.
        /// </summary>
        internal static string TendonGeometryInvalid
        {
            get { return ResourceManager.GetString("TendonGeometryInvalid", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string named VariantIsNotDetermined.
        /// </summary>
        internal static string VariantIsNotDetermined
        {
            get { return ResourceManager.GetString("VariantIsNotDetermined", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string named VariantIsNotEffective.
        /// </summary>
        internal static string VariantIsNotEffective
        {
            get { return ResourceManager.GetString("VariantIsNotEffective", resourceCulture); }
        }
    }
}
