/*
 * Holds the localized captions for the project settings categories and their sections, plus a
 * visibility check. Each caption is a static readonly field read from the resource strings once,
 * when the class is first initialized. A later change of resource culture therefore does not
 * update these values.
 */
using SyneLin.WsLibCssService;

namespace PrideZa.ConnectionSharedSettings.UI.Helpers
{
    internal static class ProjectSettingsItems
    {
        /// <summary>
        /// Returns true unconditionally, so any item gated on this check is always shown.
        /// </summary>
        internal static bool ShowItem()
        {
            return true;
        }

        /// <summary>
        /// Top-level category captions; the section captions below are finer groupings read the
        /// same way.
        /// </summary>
        internal static readonly string CategoryProject = Properties.Resources.Project;
        internal static readonly string CategoryMaterials = Properties.Resources.Materials;
        internal static readonly string CategoryCalculation = Properties.Resources.Calculation;
        internal static readonly string CategoryDesign = Properties.Resources.Design;
        internal static readonly string CategoryLoads = Properties.Resources.Loads;
        internal static readonly string CategoryCost = Properties.Resources.Cost;
        internal static readonly string CategoryOutputs = Properties.Resources.Outputs;

        internal static readonly string SectionProjectIdentification = Properties.Resources.ProjectIdentification;
        internal static readonly string SectionMaterialDefaults = Properties.Resources.MaterialDefaults;
        internal static readonly string SectionAnalysis = Properties.Resources.Analysis;
        internal static readonly string SectionChecks = Properties.Resources.Checks;
        internal static readonly string SectionModel = Properties.Resources.Model;
        /// <summary>
        /// The design "general" section reuses the plain General resource string rather than a
        /// design-specific one.
        /// </summary>
        internal static readonly string SectionDesignGeneral = Properties.Resources.General;
        internal static readonly string SectionFire = Properties.Resources.Fire;
        internal static readonly string SectionSeismicity = Properties.Resources.Seismicity;
        /// <summary>
        /// Reads the LoadsExtremeLimits resource, whose key is spelled differently from this
        /// field's name.
        /// </summary>
        internal static readonly string SectionLoadExtremesLimits = Properties.Resources.LoadsExtremeLimits;
        internal static readonly string SectionUserPreferences = Properties.Resources.UserPreferences;
        internal static readonly string SectionCostDefaults = Properties.Resources.CostDefaults;
        internal static readonly string SectionReport = Properties.Resources.Report;
        internal static readonly string SectionIFCExport = Properties.Resources.IFCExport;
    }
}
