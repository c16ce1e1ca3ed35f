/*
 * Describes ECEN reinforcement for the property grid as two expander groups. The first holds
 * physical properties: unit mass and modulus. The second holds ECEN-specific properties: two
 * strengths, a coefficient, an ultimate strain and five enum selectors. Every value field carries
 * an InDataModel key, a Validate type, and a Parent that points by nameof at one of the two
 * expander fields declared in this class. Numeric fields use the positive validator, and the enum
 * selectors use PredefinedNoValidation.
 */
using PropertyGrid.DescriptionTemplates.Base_Templates;
using PropertyGrid.Models;
using PropertyGrid.PredefinedValidators;
using Atr = PropertyGrid.Atributes;

namespace PropertyGrid.DescriptionTemplates.Country_Specific.ECEN
{
  /// <summary>
  /// Derives from BaseDescription rather than a material base, so it inherits no expander and
  /// declares both groups itself, reusing MaterialBaseDescription localization keys for their
  /// labels.
  /// </summary>
  public class ReinforcementDescription : BaseDescription
  {		
		/// <summary>
		/// Parent target of ExpUnitMassM and ExpEmodulus below.
		/// </summary>
		public Models.PropertyItemModels.IdeaExpanderItem physicalPropertiesExpander = new Models.PropertyItemModels.IdeaExpanderItem(Localization.MaterialBaseDescription_physicalPropertiesExpander_Physical_properties);

		[Atr.Validate(typeof(PredefinedPositiveValidator))]
		[Atr.InDataModel("UnitMass")]
		[Atr.Parent(nameof(physicalPropertiesExpander))]
		public Models.PropertyItemModels.IdeaUnitTextBoxItem ExpUnitMassM = new PropertyGrid.Models.PropertyItemModels.IdeaUnitTextBoxItem("m", Localization.MaterialBaseDescription_ExpUnitMassM_Unit_mass, SyneLin.Common.TypeUnit.DENSITY);

		/// <summary>
		/// The modulus of elasticity uses the STRENGTH unit type, like the stress fields, since
		/// both are force per area; unit mass above uses DENSITY.
		/// </summary>
		[Atr.Validate(typeof(PredefinedPositiveValidator))]
		[Atr.InDataModel("E")]
		[Atr.Parent(nameof(physicalPropertiesExpander))]
		public Models.PropertyItemModels.IdeaUnitTextBoxItem ExpEmodulus = new PropertyGrid.Models.PropertyItemModels.IdeaUnitTextBoxItem("E", Localization.MaterialBaseDescription_ExpEmodulus_Modulus_of_elasticity, SyneLin.Common.TypeUnit.STRENGTH);


		/// <summary>
		/// Second group; every field from ExpFyk down to DiagramType names it as Parent.
		/// </summary>
		public Models.PropertyItemModels.IdeaExpanderItem propertiesSpecific = new Models.PropertyItemModels.IdeaExpanderItem(Localization.MaterialBaseDescription_propertiesSpecific_Properties_specific_to_ECEN_standard);

		[Atr.InDataModel("Fyk")]
		[Atr.Validate(typeof(PredefinedPositiveValidator))]
		[Atr.Parent(nameof(propertiesSpecific))]
		public Models.PropertyItemModels.IdeaUnitTextBoxItem ExpFyk = new Models.PropertyItemModels.IdeaUnitTextBoxItem("f_(yk)", Localization.ReinforcementDescription_ExpFyk, SyneLin.Common.TypeUnit.STRENGTH);

		[Atr.InDataModel("Ftk")]
		[Atr.Validate(typeof(PredefinedPositiveValidator))]
		[Atr.Parent(nameof(propertiesSpecific))]
		public Models.PropertyItemModels.IdeaUnitTextBoxItem ExpFtk = new Models.PropertyItemModels.IdeaUnitTextBoxItem("f_(tk)", Localization.ReinforcementDescription_ExpFtk, SyneLin.Common.TypeUnit.STRENGTH);		

		/// <summary>
		/// Entered with the GAMA unit but checked by the positive validator, not the gamma
		/// validator the steel factors use; its key sits beside the "Fyk" and "Ftk" keys above.
		/// </summary>
		[Atr.Validate(typeof(PredefinedPositiveValidator))]
		[Atr.InDataModel("CoeffFtkByFyk")]
		[Atr.Parent(nameof(propertiesSpecific))]
		public Models.PropertyItemModels.IdeaUnitTextBoxItem k = new Models.PropertyItemModels.IdeaUnitTextBoxItem("k", Localization.ReinforcementDescription_k, SyneLin.Common.TypeUnit.GAMA);		
		
		/// <summary>
		/// The ultimate strain uses TypeUnit.NONE, so unlike the strengths it carries no unit type.
		/// </summary>
		[Atr.InDataModel("Epsuk")]
		[Atr.Validate(typeof(PredefinedPositiveValidator))]
		[Atr.Parent(nameof(propertiesSpecific))]
		public Models.PropertyItemModels.IdeaUnitTextBoxItem ExpEpsuk = new PropertyGrid.Models.PropertyItemModels.IdeaUnitTextBoxItem("ε_(uk)", Localization.ReinforcementDescription_Epsuk, SyneLin.Common.TypeUnit.NONE);

		/// <summary>
		/// Each enum selector takes a label, a tooltip, default(int) (that is 0), and then
		/// IdeaComboItem entries that pair display text with an enum value from the
		/// structural-model material library. This selector's values come from the ECEN-specific
		/// ReinfType, while the other four selectors use types from the general Material namespace.
		/// </summary>
		[Atr.InDataModel("Type")]
		[Atr.Parent(nameof(propertiesSpecific))]
		[Atr.Validate(typeof(PredefinedNoValidation))]
		public Models.PropertyItemModels.IdeaEnumSelectorItem BarsType = new Models.PropertyItemModels.IdeaEnumSelectorItem(
			Localization.ReinforcementDescription_BarsType,
			Localization.ReinforcementDescription_BarsType_Tooltip,
			default(int),

			new Models.PropertyItemModels.IdeaComboItem(Localization.Bars, GALVENO.StructModel.Libraries.Material.ECEN.ReinfType.BARS),
			new Models.PropertyItemModels.IdeaComboItem(Localization.DecoiledRods, GALVENO.StructModel.Libraries.Material.ECEN.ReinfType.DECOILED_RODS),
			new Models.PropertyItemModels.IdeaComboItem(Localization.WireFabrics, GALVENO.StructModel.Libraries.Material.ECEN.ReinfType.WIRE_FABRICS),
			new Models.PropertyItemModels.IdeaComboItem(Localization.LatticeGirders, GALVENO.StructModel.Libraries.Material.ECEN.ReinfType.LATTICE_GIRDERS)
			);

		/// <summary>
		/// Offers two choices, SMOOTH and RIBBED, with the same 0 default argument as every
		/// selector here.
		/// </summary>
		[Atr.InDataModel("BarSurface")]
		[Atr.Parent(nameof(propertiesSpecific))]
		[Atr.Validate(typeof(PredefinedNoValidation))]
		public Models.PropertyItemModels.IdeaEnumSelectorItem BarSurface = new Models.PropertyItemModels.IdeaEnumSelectorItem(
			Localization.ReinforcementDescription_BarSurface,
			Localization.ReinforcementDescription_BarSurface_Tooltip,
			default(int),

								new Models.PropertyItemModels.IdeaComboItem(Localization.Smooth,GALVENO.StructModel.Libraries.Material.ReinfBarSurface.SMOOTH),
								new Models.PropertyItemModels.IdeaComboItem(Localization.Ribbed, GALVENO.StructModel.Libraries.Material.ReinfBarSurface.RIBBED)
								);

		/// <summary>
		/// The labels are the literal letters "A", "B" and "C", matching the ReinfClass member
		/// names, and are not taken from Localization like the other selectors' labels.
		/// </summary>
		[Atr.InDataModel("Class")]
		[Atr.Parent(nameof(propertiesSpecific))]
		[Atr.Validate(typeof(PredefinedNoValidation))]
		public Models.PropertyItemModels.IdeaEnumSelectorItem ReinfCls = new Models.PropertyItemModels.IdeaEnumSelectorItem(
			Localization.ReinforcementDescription_Class,
			Localization.ReinforcementDescription_Class_Tooltip,
			default(int),

								new Models.PropertyItemModels.IdeaComboItem("A",GALVENO.StructModel.Libraries.Material.ReinfClass.A),
								new Models.PropertyItemModels.IdeaComboItem("B",GALVENO.StructModel.Libraries.Material.ReinfClass.B),
								new Models.PropertyItemModels.IdeaComboItem("C",GALVENO.StructModel.Libraries.Material.ReinfClass.C)
			);

		[Atr.InDataModel("Fabrication")]
		[Atr.Parent(nameof(propertiesSpecific))]
		[Atr.Validate(typeof(PredefinedNoValidation))]
		public Models.PropertyItemModels.IdeaEnumSelectorItem RFabrication = new Models.PropertyItemModels.IdeaEnumSelectorItem(
			Localization.ReinforcementDescription_Fabrication,
			Localization.ReinforcementDescription_Fabrication,
			default(int),

								new Models.PropertyItemModels.IdeaComboItem(Localization.ColdWorked, GALVENO.StructModel.Libraries.Material.ReinfFabrication.COLD_WORKED),
								new Models.PropertyItemModels.IdeaComboItem(Localization.HotRolled, GALVENO.StructModel.Libraries.Material.ReinfFabrication.HOT_ROLLED)
								);

		/// <summary>
		/// Chooses the diagram shape: bilinear with an inclined top branch (BiLinearInclined) or
		/// bilinear without one (BiLinerHorizontal), stored under the key "DiagramType".
		/// </summary>
		[Atr.InDataModel("DiagramType")]
		[Atr.Parent(nameof(propertiesSpecific))]
		[Atr.Validate(typeof(PredefinedNoValidation))]
		public Models.PropertyItemModels.IdeaEnumSelectorItem DiagramType = new Models.PropertyItemModels.IdeaEnumSelectorItem(
			Localization.ReinforcementDescription_ReinfDiagramType,
			Localization.ReinforcementDescription_ReinfDiagramType_Tooltip,
			default(int),

								new Models.PropertyItemModels.IdeaComboItem(Localization.BilinerWithAnInclinedTopBranch, GALVENO.StructModel.Libraries.Material.ReinfDiagramType.BiLinearInclined),
								new Models.PropertyItemModels.IdeaComboItem(Localization.BilinerWithOutAnInclinedTopBranch, GALVENO.StructModel.Libraries.Material.ReinfDiagramType.BiLinerHorizontal)

		);
	}
}
