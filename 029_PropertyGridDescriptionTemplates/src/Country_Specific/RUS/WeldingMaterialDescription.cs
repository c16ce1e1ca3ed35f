/*
 * Describes RUS welding-material inputs on the simple base: an ultimate strength that reuses the
 * steel text under the label R_(wun), a checkbox for flat position and a WeldingType combo box.
 * Fields that name WeldingType in their Parent attribute become its options, and each one carries
 * a WeldingTypeSNIP value.
 */
using PropertyGrid.Atributes;
using PropertyGrid.Models.PropertyItemModels;
using PropertyGrid.PredefinedValidators;

namespace PropertyGrid.DescriptionTemplates.Country_Specific.RUS;

public class WeldingMaterialDescription : MaterialBaseSimpleDescription
{
    #region Properties

    #region propertiesSpecific

    // WeldingMaterialProperties
	
	[InDataModel("fu")]
    [Validate(typeof(PredefinedPositiveValidator))]
    [Parent(nameof(propertiesSpecific))]
    public IdeaUnitTextBoxItem StrengthFU = new ("R_(wun)", Localization.SteelDescription_StrengthFU_Ultimate_Strength, SyneLin.Common.TypeUnit.Stress);

    /// <summary>
    /// The checkbox takes its label from the shared translation resources and passes string.Empty
    /// as its second text.
    /// </summary>
    [InDataModel("FlatPosition")]
    [Parent(nameof(propertiesSpecific))]
    public IdeaCheckBoxItem FlatPosition = new (PrideZa.Translation.Resources.MaterialDictionary_Gravity, string.Empty);

    [InDataModel("WeldingType")]
    [Parent(nameof(propertiesSpecific))]
    public IdeaComboBox WeldingType = new (PrideZa.Translation.Resources.MaterialDictionary_WeldingType, PrideZa.Translation.Resources.MaterialDictionary_WeldingTypeDisc, 0);

    /// <summary>
    /// Each option pairs a translated caption with a WeldingTypeSNIP value. A further welding type
    /// is added as another field with the same Parent.
    /// </summary>
    [Parent(nameof(WeldingType))]
    public IdeaComboItem Manual = new(PrideZa.Translation.Resources.WeldingTypeSNIP_Manual, PrideZa.ConnectionBasicTypes.Data.WeldingTypeSNIP.WeldingTypeManual);

    [Parent(nameof(WeldingType))]
    public IdeaComboItem MachineSmallRodDiam = new (PrideZa.Translation.Resources.WeldingTypeSNIP_ManualSmallRodDiam, PrideZa.ConnectionBasicTypes.Data.WeldingTypeSNIP.WeldingTypeManualSmallRodDiam);  

    [Parent(nameof(WeldingType))]
    public IdeaComboItem Automatic = new (PrideZa.Translation.Resources.WeldingTypeSNIP_Automatic, PrideZa.ConnectionBasicTypes.Data.WeldingTypeSNIP.WeldingTypeAutomatic); 

    [Parent(nameof(WeldingType))]
    public IdeaComboItem AutomaticAndMachine = new (PrideZa.Translation.Resources.WeldingTypeSNIP_AutomaticAndMachine, PrideZa.ConnectionBasicTypes.Data.WeldingTypeSNIP.WeldingTypeAutomaticAndMachine); 

    #endregion

    #endregion
}
