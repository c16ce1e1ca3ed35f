namespace GALVENO.Services.Concrete.ServicePoint
{
    using GALVENO.Analysis;
    using GALVENO.Concrete.SingleCheckProject.Protocol;
    using GALVENO.DataModel;
    using GALVENO.Services.Concrete.ReinforcedSection;
    using GALVENO.Services.Setup;
    using GALVENO.StructModel.Loading;
    using GALVENO.StructModel.Structure;
    using LoadType = GALVENO.Analysis.LoadType;
    using System.Collections;
    using System.Collections.Generic;
    using System.Windows;

    #region CLASS ISectionExtremeBase

    /// <summary>
    /// Represent an base interface for section extreme objects.
    /// </summary>
    public interface ISectionExtremeBase : IMemberAttributes, ISingleCheckSection
    {
        /// <summary>
        /// Gets or sets the section to check.
        /// </summary>
        ISingleCheckSection Section { get; set; }

        /// <summary>
        /// Gets or sets the time.
        /// </summary>
        double Time { get; set; }

        /// <summary>
        /// Gets the extreme combination of a combination type.
        /// </summary>
        /// <param name="combiType">The combination type.</param>
        /// <returns>The extreme combination.</returns>
        int? ExtremeCombi(CombinationType combiType);

        /// <summary>
        /// Gets the extreme combination description.
        /// </summary>
        /// <param name="combiType">The combination type.</param>
        /// <returns>The extreme combination description.</returns>
        string ExtremeCombiDescription(CombinationType combiType);

        /// <summary>
        /// Gets the check limitation.
        /// </summary>
        /// <param name="combiType">The combination type.</param>
        /// <returns>The check limitation.</returns>
        CheckLimitation GetCheckLimitation(CombinationType combiType);

        /// <summary>
        /// Gets combination types.
        /// </summary>
        /// <returns>Combination types.</returns>
        IList<CombinationType> GetCombinations();
    }

    #endregion

    #region CLASS ISectionExtremeLoadingAttribute and types

    /// <summary>
    /// Represent an extreme loading attribute for section extreme objects.
    /// </summary>
    public interface ISectionExtremeLoadingAttribute
    {
        /// <summary>
        /// Gets the extreme loading combinations.
        /// </summary>
        IEnumerable<ISectionExtremeLoadingCombination> ExtremeCombinations { get; }

        /// <summary>
        /// Gets the extreme loading combination.
        /// </summary>
        /// <param name="loadType">The load type.</param>
        /// <param name="combiType">The combination type.</param>
        /// <returns>The extreme loading combination.</returns>
        ISectionExtremeLoadingCombination ExtremeCombination(LoadType loadType, CombinationType combiType);

        /// <summary>
        /// Adds the extreme combination with column combination description.
        /// </summary>
        /// <param name="loadType">The load type.</param>
        /// <param name="combiType">The combination type.</param>
        /// <param name="combiDescription">The column combination description.</param>
        /// <param name="member">The column member.</param>
        /// <param name="relativePosition">The relative position.</param>
        /// <returns>The extreme loading combination.</returns>
        ISectionExtremeLoadingCombination AddExtremeCombinationColumn(LoadType loadType, CombinationType combiType, CombiDescription combiDescription, IMember1D member, double relativePosition);

        /// <summary>
        /// Adds the extreme combination with combination rule.
        /// </summary>
        /// <param name="loadType">The load type.</param>
        /// <param name="combiType">The combination type.</param>
        /// <returns>The extreme loading combination.</returns>
        ISectionExtremeLoadingCombination AddExtremeCombinationRule(LoadType loadType, CombinationType combiType);

        /// <summary>
        /// Removes the extreme combination.
        /// </summary>
        /// <param name="loadType">The load type.</param>
        /// <param name="combiType">The combination type.</param>
        /// <returns>The extreme loading combination.</returns>
        ISectionExtremeLoadingCombination RemoveExtremeCombination(LoadType loadType, CombinationType combiType);
    }

    /// <summary>
    /// Represent an extreme loading combination for section extreme attribute.
    /// </summary>
    public interface ISectionExtremeLoadingCombination
    {
        /// <summary>
        /// Gets the load type.
        /// </summary>
        LoadType LoadType { get; }

        /// <summary>
        /// Gets the combination type.
        /// </summary>
        CombinationType CombiType { get; }
    }

    /// <summary>
    /// Represent an extreme loading combination using combination rules.
    /// </summary>
    public interface ISectionExtremeLoadingCombinationRule : ISectionExtremeLoadingCombination
    {
        /// <summary>
        /// Gets the combination rules.
        /// </summary>
        IEnumerable<ILoadingCombinationRule> CombinationRules { get; }

        /// <summary>
        /// Gets the combination rule.
        /// </summary>
        /// <param name="loadCase">The load case.</param>
        /// <returns>The combination rule.</returns>
        ILoadingCombinationRule CombinationRule(ILoadCase loadCase);

        /// <summary>
        /// Adds the combination rule.
        /// </summary>
        /// <param name="loadCase">The load case.</param>
        /// <param name="coefficient">The coefficient value.</param>
        /// <returns>The combination rule.</returns>
        ILoadingCombinationRule AddCombinationRule(ILoadCase loadCase, double coefficient);

        /// <summary>
        /// Removes the combination rule.
        /// </summary>
        /// <param name="loadCase">The load case.</param>
        /// <returns>The combination rule.</returns>
        ILoadingCombinationRule RemoveCombinationRule(ILoadCase loadCase);
    }

    /// <summary>
    /// Represent an extreme loading combination using column combination.
    /// </summary>
    public interface ISectionExtremeLoadingCombinationColumn : ISectionExtremeLoadingCombination
    {
        /// <summary>
        /// Gets the combination description of column.
        /// </summary>
        CombiDescription CombiDescription { get; }

        /// <summary>
        /// Gets the column member.
        /// </summary>
        IMember1D Member { get; }

        /// <summary>
        /// Gets the relative position.
        /// </summary>
        double RelativePosition { get; }
    }

    #endregion

    #region CLASS ISectionJointAttribute and types

    /// <summary>
    /// Represent an extreme joint stage for section joint attribute.
    /// </summary>
    public interface ISectionJointStage
    {
        /// <summary>
        /// Gets the time.
        /// </summary>
        double Time { get; }
        /// <summary>
        /// Gets the left section.
        /// </summary>
        ISingleCheckSection SectionLeft { get; }
        /// <summary>
        /// Gets the right section.
        /// </summary>
        ISingleCheckSection SectionRight { get; }
        /// <summary>
        /// Gets the distance.
        /// </summary>
        double Distance { get; }
    }

    /// <summary>
    /// Represent an extreme jont attribute for selected section extreme objects.
    /// </summary>
    public interface ISectionExtremeJointAttribute
    {
        /// <summary>
        /// Gets the combination type.
        /// </summary>
        CombinationType CombinationType { get; }

        /// <summary>
        /// Gets the section extreme left.
        /// </summary>
        ISectionExtremeBase SectionExtremeLeft { get; }

        /// <summary>
        /// Gets the section extreme right.
        /// </summary>
        ISectionExtremeBase SectionExtremeRight { get; }

        /// <summary>
        /// Gets the distance.
        /// </summary>
        double Distance { get; }
    }

    /// <summary>
    /// Represent an extreme attribute for section extreme objects.
    /// </summary>
    public interface ISectionExtremeAttribute
    {
        /// <summary>
        /// Gets the extreme combinations attribute.
        /// </summary>
        IEnumerable CombinationAttr { get; }

        /// <summary>
        /// Gets the extreme combination attribute
        /// </summary>
        /// <param name="combiType">The combination type.</param>
        /// <returns>The extreme combination attribute.</returns>
        ISectionExtremeAttributeCombi this[CombinationType combiType] { get; }

        /// <summary>
        /// Adds the extreme attribute combination.
        /// </summary>
        /// <param name="combiType">The combination type.</param>
        /// <param name="extremeAttribute">The extreme combination.</param>
        void AddExtremeAttributeCombi(CombinationType combiType, ISectionExtremeAttributeCombi extremeAttribute);

        /// <summary>
        /// Removes the extreme attribute combination.
        /// </summary>
        /// <param name="combiType">The combination type.</param>
        /// <returns>The combination attribute.</returns>
        ISectionExtremeAttributeCombi RemoveExtremeAttributeCombi(CombinationType combiType);

        /// <summary>
        /// Removes all extreme combination attributes.
        /// </summary>
        void RemoveAll();
    }

    /// <summary>
    /// Represent an section extreme attribute combination.
    /// </summary>
    public interface ISectionExtremeAttributeCombi
    {
        /// <summary>
        /// Gets or sets the combination name.
        /// </summary>
        string CombiName { get; set; }

        /// <summary>
        /// Gets or sets the combination description.
        /// </summary>
        string CombiDescription { get; set; }

        /// <summary>
        /// Gets or sets the combination desrciption ID.
        /// </summary>
        int CombiDescriptionId { get; set; }

        /// <summary>
        /// Gets or sets the extremes.
        /// </summary>
        string Extreme { get; set; }

        /// <summary>
        /// Gets or sets the positions.
        /// </summary>
        string Position { get; set; }
    }

    #endregion

    #region CLASS ISectionReportSetting

    /// <summary>
    /// Represent an section report setting.
    /// </summary>
    public interface ISectionReportSetting : IModelItem
    {
        /// <summary>
        /// Gets or sets whether to print.
        /// </summary>
        bool Print { get; set; }

        /// <summary>
        /// Gets or sets the section document settings from database.
        /// </summary>
        ISectionDocumentSetting SectionDocumentSettings { get; set; }

        /// <summary>
        /// Gets or sets the ID of section document settings.
        /// </summary>
        int? SectionDocumentSettingsId { get; set; }
    }

    #endregion

    #region CLASS ISectionExtremeDataAttribute

    /// <summary>
    /// Represent an column attribute.
    /// </summary>
    public interface ISectionColumnAttribute
    {
        /// <summary>
        /// Gets or sets the data for overall calculation.
        /// </summary>
        bool IsDataForOverallCalculation { get; set; }
    }

    #endregion

    /// <summary>
    /// Represents section in zone.
    /// </summary>
    public interface ISectionInZone
    {
        /// <summary>
        /// Gets or sets zone length.
        /// </summary>
        double ZoneLength { get; set; }
        /// <summary>
        /// Gets or sets the position in zone normalized to interval <0,1>. 0 is begining of the zone.
        /// </summary>
        double PositionInZone { get; set; }
        /// <summary>
        /// Gets or sets normal to plain by three points used for calculation of girder.
        /// </summary>
        Vector NormalGradient { get; set; }

        /// <summary>
        /// Gets the reinforced section for this place in the zone, resolved with the given
        /// calculation setup. The setup is passed on each call rather than stored, so calls with
        /// different setups may return different sections.
        /// </summary>
        IReinforcedSection GetRealReinfSection(ICalculationSetup concSetup);
    }
}
