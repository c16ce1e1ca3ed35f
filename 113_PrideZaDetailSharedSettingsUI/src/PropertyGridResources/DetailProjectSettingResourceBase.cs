/*
 * Builds the shared-settings property grid for detail project settings as eleven sections, each
 * holding a single group. Section titles come from localized resource strings kept in static
 * fields. Setup passes each title to the builder and stores the returned group in a protected
 * field. Derived classes can add properties through those fields, which stay null until Setup has
 * run. AddGroupOfProperties is a helper for adding named groups through a PGBuilder.
 */
using CommunityToolkit.Mvvm.Input;
using PrideZa.PropertyGrid.Builder;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.UI.Models;
using PrideZa.SharedSettings.UI.Services;
using DRDesignTools = SyneLin.DRDesign.DRDesignTemplatesTools;

namespace PrideZa.DetailSharedSettings.UI.PropertyGridResources;

public abstract class DetailProjectSettingResourceBase<TRoot> : SettingsPropertyGridResource<TRoot>
    where TRoot : IRoot, new()
{
    /// <summary>
    /// Static fields of a generic class exist once per closed TRoot type. Each constructed type
    /// therefore copies these titles during its own static initialization, and a later change of
    /// resource culture does not update them.
    /// </summary>
    protected static string AnalysisAndChecksSection = Properties.Resources.AnalysisParamGroup;
    protected static string AnchorageSettingsSection = Properties.Resources.Setup_BondSetting;
    protected static string TensionStiffeningAndSlsSection = Properties.Resources.Setup_ReinforcementRatio;
    protected static string TopologyOptimizationSection = Properties.Resources.Setup_Topology;
    protected static string MeshSettingsSection = Properties.Resources.Setup_MeshSetting;
    protected static string ConcreteCrushingFailureCriteriaSection = Properties.Resources.NonlocalDamageParameters;
    protected static string MaterialPropertiesSection = Properties.Resources.MaterialProperties;
    protected static string CrossSectionPropertiesSection = Properties.Resources.CssProperties;
    protected static string ReinforcementPropertiesSection = Properties.Resources.ReinforcementProperties;
    protected static string LongitudalBarsAnchorageSection = Properties.Resources.LongReinfEndTypeCoeff;
    protected static string TransversalBarsAnchorageSection = Properties.Resources.StirrupEndTypeCoeff;

    /// <summary>
    /// Queried once per closed TRoot type during static initialization, not on each Setup call. If
    /// module availability changes later in the run, this flag does not reflect it.
    /// </summary>
    protected static bool IsEthModeEnabled = DRDesignTools.AdvancedModuleAvailable();

    protected SharedSettingsGroup<TRoot> analysisAndChecksGroup;
    protected SharedSettingsGroup<TRoot> anchorageSettingsGroup;
    protected SharedSettingsGroup<TRoot> tensionStiffeningAndSlsGroup;
    protected SharedSettingsGroup<TRoot> topologyOptimizationGroup;
    protected SharedSettingsGroup<TRoot> meshSettingsGroup;
    protected SharedSettingsGroup<TRoot> concreteCrushingFailureCriteriaGroup;

    protected SharedSettingsGroup<TRoot> materialPropertiesGroup;

    protected SharedSettingsGroup<TRoot> crossSectionPropertiesGroup;

    protected SharedSettingsGroup<TRoot> reinforcementPropertiesGroup;

    protected SharedSettingsGroup<TRoot> longitudalBarsAnchorageGroup;

    protected SharedSettingsGroup<TRoot> transversalBarsAnchorageGroup;

    public DetailProjectSettingResourceBase(IKeyBuilder keyBuilder) : base(keyBuilder)
    {
    }

    /// <summary>
    /// A null groupName falls back to groupId, so a call with groupId "Bond" and no name gives a
    /// group named "Bond". The GroupConfiguration is returned so callers can keep configuring the
    /// group.
    /// </summary>
    protected GroupConfiguration AddGroupOfProperties(PGBuilder<TRoot> originalBuilder, string groupId, string groupName = null)
    {
        if (groupName == null)
        {
            groupName = groupId;
        }

        return originalBuilder.AddGroup(groupId).WithName(groupName);
    }

    /// <summary>
    /// Assigns every group field in one pass, handing sections to the builder in the order listed.
    /// Each of the eleven fields pairs with the section title field of the same prefix.
    /// </summary>
    protected override void Setup(Builder<TRoot> builder)
    {
        analysisAndChecksGroup = builder.AddSectionWithSingleGroup(AnalysisAndChecksSection);
        anchorageSettingsGroup = builder.AddSectionWithSingleGroup(AnchorageSettingsSection);
        tensionStiffeningAndSlsGroup = builder.AddSectionWithSingleGroup(TensionStiffeningAndSlsSection);
        topologyOptimizationGroup = builder.AddSectionWithSingleGroup(TopologyOptimizationSection);
        meshSettingsGroup = builder.AddSectionWithSingleGroup(MeshSettingsSection);
        concreteCrushingFailureCriteriaGroup = builder.AddSectionWithSingleGroup(ConcreteCrushingFailureCriteriaSection);
        materialPropertiesGroup = builder.AddSectionWithSingleGroup(MaterialPropertiesSection);
        crossSectionPropertiesGroup = builder.AddSectionWithSingleGroup(CrossSectionPropertiesSection);
        reinforcementPropertiesGroup = builder.AddSectionWithSingleGroup(ReinforcementPropertiesSection);
        longitudalBarsAnchorageGroup = builder.AddSectionWithSingleGroup(LongitudalBarsAnchorageSection);
        transversalBarsAnchorageGroup = builder.AddSectionWithSingleGroup(TransversalBarsAnchorageSection);
    }
}
