/*
 * Lays out the property grid for the add-connection wizard settings. Setup is the only entry
 * point: it creates a general group with name, description and a combined design code and subcode
 * picker, then a materials group. It then calls eight helpers, one per design code family. Each
 * helper adds grade rows that read from that code's nested settings object and carry CodeType and
 * MaterialType parameters. Each row is hidden unless the edited object's DesignCode equals the
 * Codes value passed to that helper, so only one code's material rows show at a time.
 */
using SyneLin.MprlModel;
using SyneLin.WsLibCssService;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using PrideZa.Connections.PresentationLogic.ViewModels.Wizard;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Controls.Controls;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.Toolkit.ConditionalVisibility;
using PrideZa.PropertyGrid.Types;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.UI.Controls.ViewModels;
using PrideZa.SharedSettings.UI.Models;
using PrideZa.SharedSettings.UI.Services;
using System.Collections.Generic;
using System.Linq;
using PrideZa.SteelCommon.PresentationLogic.Properties;

namespace PrideZa.Connections.PresentationLogic.PropertyGridResources;

/// <summary>
/// Supplies the grid layout for AddConnectionProperties; its only state is the injected option
/// service, and the group ids are shared constants.
/// </summary>
public class AddConnectionPropertiesResource : IPropertyGridResource<AddConnectionProperties>
{
	/// <summary>
	/// Id for the general group; the shown caption comes separately from Resources.General.
	/// </summary>
	private static readonly string GeneralGroupId = "wizard_general_properties_group";

	/// <summary>
	/// Id for the materials group that all eight helpers attach their rows to.
	/// </summary>
	private static readonly string MaterialGroupId = "wizard_material_properties_group";

	/// <summary>
	/// Queried by CreateCodeSubcodePropertyValue for code options and per-code subcodes; it is used
	/// without a null check.
	/// </summary>
	private GeneralSettingsMenuOptionsService menuOptionService;

	/// <summary>
	/// Stores the service as given; a null service only fails later, when the design code getter
	/// first runs.
	/// </summary>
	public AddConnectionPropertiesResource(GeneralSettingsMenuOptionsService menuOptionService)
	{
		this.menuOptionService = menuOptionService;
	}

	/// <summary>
	/// Groups must exist before rows can be attached to them, so each group is created just before
	/// the rows that join it.
	/// </summary>
	public void Setup(PGBuilder<AddConnectionProperties> builder, IPropertyGridRepository repository)
	{
		GroupConfiguration generalGroup = builder.AddGroup(GeneralGroupId).WithName(Resources.General);
		// Name and description bind straight to the settings object's own properties, with no
		// custom setter.
		builder.AddProperty((AddConnectionProperties g) => g.ItemName, "").WithName(Resources.Name).WithGroup(generalGroup);
		builder.AddProperty((AddConnectionProperties g) => g.ItemDescription, "").WithName(Resources.Description).WithGroup(generalGroup);
		// The getter rebuilds a code/subcode combo value from the current DesignCode and
		// DesignSubcode, offering only codes whose material is Materials.All. The setter below
		// unpacks the user's choice back into the two enum properties.
		builder.AddProperty((AddConnectionProperties x) => CreateCodeSubcodePropertyValue(x.DesignCode, x.DesignSubcode, Materials.All), "").WithName(Resources.DesignCode).WithSetter(delegate(AddConnectionProperties settings, object opt)
		{
			// The setter expects the grid to pass back a CodeSubcodePropertyValue with a selected
			// code. Any other type gives null here, and the next line then throws.
			CodeSubcodePropertyValue codeSubcodePropertyValue = opt as CodeSubcodePropertyValue;
			settings.DesignCode = codeSubcodePropertyValue.CodePropertyValue.SelectedOption.Value;
			// SelectedOption?.Value lifts the enum to a nullable, so HasValue is true only when a
			// subcode combo exists and something in it is selected.
			if (codeSubcodePropertyValue.SubcodesPropertyValue != null && (codeSubcodePropertyValue.SubcodesPropertyValue.SelectedOption?.Value).HasValue)
			{
				// A picked subcode is copied over as is, so the pair stays in step with the combo.
				settings.DesignSubcode = codeSubcodePropertyValue.SubcodesPropertyValue.SelectedOption.Value;
			}
			else
			{
				// No subcode combo is built when the code has no flagged subcodes or was not
				// found, and a combo can also have no selection. In each of these cases the
				// subcode is reset, for example after switching from a code with subcodes to one
				// without.
				settings.DesignSubcode = Subcodes.None;
			}
		})
			.WithGroup(generalGroup);
		// The materials group is created after the general rows, so it sits below them.
		GroupConfiguration materialGroup = builder.AddGroup(MaterialGroupId).WithName(Resources.Materials);
		// Each call pairs a CodeType, sent to the editors as a parameter, with the Codes value its
		// hide rule compares against. For example, with DesignCode = Codes.AISC, the EN rows are
		// hidden because Codes.EN1993 != Codes.AISC, and only the AISC rows stay visible.
		AddMaterialPropertiesEN(builder, materialGroup, CodeType.EN, Codes.EN1993);
		AddMaterialPropertiesAISC(builder, materialGroup, CodeType.AISC, Codes.AISC);
		// The CSA helper is paired with Codes.CAN, so its rows show when that code is chosen.
		AddMaterialPropertiesCSA(builder, materialGroup, CodeType.CSA, Codes.CAN);
		AddMaterialPropertiesAS(builder, materialGroup, CodeType.AS, Codes.AS);
		// The SP helper is paired with Codes.SNIP.
		AddMaterialPropertiesSP(builder, materialGroup, CodeType.SP, Codes.SNIP);
		AddMaterialPropertiesGB(builder, materialGroup, CodeType.GB, Codes.GB);
		AddMaterialPropertiesIS(builder, materialGroup, CodeType.IS, Codes.IS);
		AddMaterialPropertiesHKG(builder, materialGroup, CodeType.HKG, Codes.HKG);
	}

	/// <summary>
	/// Builds the code combo from the service's flagged code options for the given material. When
	/// the current code is among them and it has flagged subcodes, it adds a subcode combo.
	/// Otherwise the subcode part is null, which is what makes the setter fall back to
	/// Subcodes.None.
	/// </summary>
	private CodeSubcodePropertyValue CreateCodeSubcodePropertyValue(Codes code, Subcodes subcode, Materials material)
	{
		// GetCodeOptions is called once, when the query is built. The Where and Select steps run
		// again on every enumeration, though, so each pass creates new option objects, and options
		// that are not CodeMenuWFlagOption are dropped.
		IEnumerable<ComboboxPropertyOption<Codes, ImageSourceDescriptionPair>> enumerable = from e in menuOptionService.GetCodeOptions().OfType<CodeMenuWFlagOption>()
			where e.Material.Equals(material)
			select new ComboboxPropertyOption<Codes, ImageSourceDescriptionPair>(e.Code, new ImageSourceDescriptionPair(e.FlagResource, e.Caption));
		// Finds the option matching the current code; the result is null when that code is not
		// offered for this material.
		ComboboxPropertyOption<Codes, ImageSourceDescriptionPair> comboboxPropertyOption = enumerable.FirstOrDefault((ComboboxPropertyOption<Codes, ImageSourceDescriptionPair> e) => e.Value == code);
		// Subcodes are only looked up for a code that was found in the filtered list.
		if (comboboxPropertyOption != null)
		{
			// Reads the subcodes of the current code from the service and keeps only
			// SubcodeOptionWFlag entries, each turned into an option with its flag and caption.
			IEnumerable<ComboboxPropertyOption<Subcodes, ImageSourceDescriptionPair>> enumerable2 = from e in menuOptionService.GetCodeOption(code).Subcodes.OfType<SubcodeOptionWFlag>()
				select new ComboboxPropertyOption<Subcodes, ImageSourceDescriptionPair>(e.Subcode, new ImageSourceDescriptionPair(e.FlagResource, e.Caption));
			// An empty subcode list yields no subcode combo at all, rather than an empty one.
			if (enumerable2.Any())
			{
				// The selected subcode is null when the current DesignSubcode is not in the list,
				// for example Subcodes.None. In that case the setter also writes Subcodes.None
				// back.
				return new CodeSubcodePropertyValue(new ComboboxPropertyValue<Codes, ImageSourceDescriptionPair>(comboboxPropertyOption, enumerable), new ComboboxPropertyValue<Subcodes, ImageSourceDescriptionPair>(enumerable2.FirstOrDefault((ComboboxPropertyOption<Subcodes, ImageSourceDescriptionPair> e) => e.Value == subcode), enumerable2));
			}
		}
		// Reached when the code was not found or has no flagged subcodes. The code combo may then
		// have a null selection, and the subcode part is null.
		return new CodeSubcodePropertyValue(new ComboboxPropertyValue<Codes, ImageSourceDescriptionPair>(comboboxPropertyOption, enumerable), null);
	}

	/// <summary>
	/// Adds four rows for the EN family, one each for steel plates, bolt assembly, weld and
	/// concrete, each tagged with its MaterialType.
	/// </summary>
	private void AddMaterialPropertiesEN(PGBuilder<AddConnectionProperties> builder, IGroupConfiguration materialGroup, CodeType codeType, Codes codes)
	{
		// The hide rule captures the codes argument, so these rows show only when DesignCode
		// equals the value passed in by Setup.
		builder.AddProperty((AddConnectionProperties x) => x.EN.SteelGradePlates, "").WithName(Resources.SteelGrade).WithParameter(new Parameter<CodeType>("CodeType"), codeType)
			.WithParameter(new Parameter<MaterialType>("MaterialType"), MaterialType.Steelwork)
			.MakeHiddenWhen((AddConnectionProperties x) => x.DesignCode != codes)
			.WithGroup(materialGroup);
		// Connectors material type for the bolt assembly row; the same codeType parameter is set
		// on every row in this helper.
		builder.AddProperty((AddConnectionProperties x) => x.EN.BoltAssembly, "").WithName(Resources.BoltAssembly).WithParameter(new Parameter<CodeType>("CodeType"), codeType)
			.WithParameter(new Parameter<MaterialType>("MaterialType"), MaterialType.Connectors)
			.MakeHiddenWhen((AddConnectionProperties x) => x.DesignCode != codes)
			.WithGroup(materialGroup);
		builder.AddProperty((AddConnectionProperties x) => x.EN.WeldGrade, "").WithName(Resources.WeldGrade).WithParameter(new Parameter<CodeType>("CodeType"), codeType)
			.WithParameter(new Parameter<MaterialType>("MaterialType"), MaterialType.Welds)
			.MakeHiddenWhen((AddConnectionProperties x) => x.DesignCode != codes)
			.WithGroup(materialGroup);
		// Concrete grade uses MaterialType.ConcreteCast, like the concrete rows in all other
		// helpers.
		builder.AddProperty((AddConnectionProperties x) => x.EN.ConcreteGrade, "").WithName(Resources.ConcreteGrade).WithParameter(new Parameter<CodeType>("CodeType"), codeType)
			.WithParameter(new Parameter<MaterialType>("MaterialType"), MaterialType.ConcreteCast)
			.MakeHiddenWhen((AddConnectionProperties x) => x.DesignCode != codes)
			.WithGroup(materialGroup);
	}

	/// <summary>
	/// The AISC family has six rows, because the steel grade is split into three section
	/// categories, all of MaterialType.Steelwork.
	/// </summary>
	private void AddMaterialPropertiesAISC(PGBuilder<AddConnectionProperties> builder, IGroupConfiguration materialGroup, CodeType codeType, Codes codes)
	{
		builder.AddProperty((AddConnectionProperties x) => x.AISC.SteelGradeOpenRolledSections, "").WithName(Resources.OpenRolledSections).WithParameter(new Parameter<CodeType>("CodeType"), codeType)
			.WithParameter(new Parameter<MaterialType>("MaterialType"), MaterialType.Steelwork)
			.MakeHiddenWhen((AddConnectionProperties x) => x.DesignCode != codes)
			.WithGroup(materialGroup);
		// Labelled with the plates/angles/channels caption but bound to SteelGradeChannels.
		builder.AddProperty((AddConnectionProperties x) => x.AISC.SteelGradeChannels, "").WithName(Resources.PlatesAnglesChannels).WithParameter(new Parameter<CodeType>("CodeType"), codeType)
			.WithParameter(new Parameter<MaterialType>("MaterialType"), MaterialType.Steelwork)
			.MakeHiddenWhen((AddConnectionProperties x) => x.DesignCode != codes)
			.WithGroup(materialGroup);
		// The third steel row, hollow sections, is also Steelwork and hidden by the same
		// DesignCode rule.
		builder.AddProperty((AddConnectionProperties x) => x.AISC.SteelGradeHollowStructuralSections, "").WithName(Resources.HollowStructuralSections).WithParameter(new Parameter<CodeType>("CodeType"), codeType)
			.WithParameter(new Parameter<MaterialType>("MaterialType"), MaterialType.Steelwork)
			.MakeHiddenWhen((AddConnectionProperties x) => x.DesignCode != codes)
			.WithGroup(materialGroup);
		// Bolt, weld and concrete rows follow the same pattern as in the four-row helpers.
		builder.AddProperty((AddConnectionProperties x) => x.AISC.BoltAssembly, "").WithName(Resources.BoltAssembly).WithParameter(new Parameter<CodeType>("CodeType"), codeType)
			.WithParameter(new Parameter<MaterialType>("MaterialType"), MaterialType.Connectors)
			.MakeHiddenWhen((AddConnectionProperties x) => x.DesignCode != codes)
			.WithGroup(materialGroup);
		builder.AddProperty((AddConnectionProperties x) => x.AISC.WeldGrade, "").WithName(Resources.WeldGrade).WithParameter(new Parameter<CodeType>("CodeType"), codeType)
			.WithParameter(new Parameter<MaterialType>("MaterialType"), MaterialType.Welds)
			.MakeHiddenWhen((AddConnectionProperties x) => x.DesignCode != codes)
			.WithGroup(materialGroup);
		builder.AddProperty((AddConnectionProperties x) => x.AISC.ConcreteGrade, "").WithName(Resources.ConcreteGrade).WithParameter(new Parameter<CodeType>("CodeType"), codeType)
			.WithParameter(new Parameter<MaterialType>("MaterialType"), MaterialType.ConcreteCast)
			.MakeHiddenWhen((AddConnectionProperties x) => x.DesignCode != codes)
			.WithGroup(materialGroup);
	}

	/// <summary>
	/// Same four-row shape as EN, reading from the CSA nested settings object.
	/// </summary>
	private void AddMaterialPropertiesCSA(PGBuilder<AddConnectionProperties> builder, IGroupConfiguration materialGroup, CodeType codeType, Codes codes)
	{
		// Uses the single SteelGrade caption for plates, unlike the three-way split in AISC and
		// AS.
		builder.AddProperty((AddConnectionProperties x) => x.CSA.SteelGradePlates, "").WithName(Resources.SteelGrade).WithParameter(new Parameter<CodeType>("CodeType"), codeType)
			.WithParameter(new Parameter<MaterialType>("MaterialType"), MaterialType.Steelwork)
			.MakeHiddenWhen((AddConnectionProperties x) => x.DesignCode != codes)
			.WithGroup(materialGroup);
		builder.AddProperty((AddConnectionProperties x) => x.CSA.BoltAssembly, "").WithName(Resources.BoltAssembly).WithParameter(new Parameter<CodeType>("CodeType"), codeType)
			.WithParameter(new Parameter<MaterialType>("MaterialType"), MaterialType.Connectors)
			.MakeHiddenWhen((AddConnectionProperties x) => x.DesignCode != codes)
			.WithGroup(materialGroup);
		builder.AddProperty((AddConnectionProperties x) => x.CSA.WeldGrade, "").WithName(Resources.WeldGrade).WithParameter(new Parameter<CodeType>("CodeType"), codeType)
			.WithParameter(new Parameter<MaterialType>("MaterialType"), MaterialType.Welds)
			.MakeHiddenWhen((AddConnectionProperties x) => x.DesignCode != codes)
			.WithGroup(materialGroup);
		builder.AddProperty((AddConnectionProperties x) => x.CSA.ConcreteGrade, "").WithName(Resources.ConcreteGrade).WithParameter(new Parameter<CodeType>("CodeType"), codeType)
			.WithParameter(new Parameter<MaterialType>("MaterialType"), MaterialType.ConcreteCast)
			.MakeHiddenWhen((AddConnectionProperties x) => x.DesignCode != codes)
			.WithGroup(materialGroup);
	}

	/// <summary>
	/// Same six-row shape as AISC, reading from the AS nested settings object.
	/// </summary>
	private void AddMaterialPropertiesAS(PGBuilder<AddConnectionProperties> builder, IGroupConfiguration materialGroup, CodeType codeType, Codes codes)
	{
		builder.AddProperty((AddConnectionProperties x) => x.AS.SteelGradeOpenRolledSections, "").WithName(Resources.OpenRolledSections).WithParameter(new Parameter<CodeType>("CodeType"), codeType)
			.WithParameter(new Parameter<MaterialType>("MaterialType"), MaterialType.Steelwork)
			.MakeHiddenWhen((AddConnectionProperties x) => x.DesignCode != codes)
			.WithGroup(materialGroup);
		// Like AISC, the plates/angles/channels caption binds to SteelGradeChannels here.
		builder.AddProperty((AddConnectionProperties x) => x.AS.SteelGradeChannels, "").WithName(Resources.PlatesAnglesChannels).WithParameter(new Parameter<CodeType>("CodeType"), codeType)
			.WithParameter(new Parameter<MaterialType>("MaterialType"), MaterialType.Steelwork)
			.MakeHiddenWhen((AddConnectionProperties x) => x.DesignCode != codes)
			.WithGroup(materialGroup);
		builder.AddProperty((AddConnectionProperties x) => x.AS.SteelGradeHollowStructuralSections, "").WithName(Resources.HollowStructuralSections).WithParameter(new Parameter<CodeType>("CodeType"), codeType)
			.WithParameter(new Parameter<MaterialType>("MaterialType"), MaterialType.Steelwork)
			.MakeHiddenWhen((AddConnectionProperties x) => x.DesignCode != codes)
			.WithGroup(materialGroup);
		builder.AddProperty((AddConnectionProperties x) => x.AS.BoltAssembly, "").WithName(Resources.BoltAssembly).WithParameter(new Parameter<CodeType>("CodeType"), codeType)
			.WithParameter(new Parameter<MaterialType>("MaterialType"), MaterialType.Connectors)
			.MakeHiddenWhen((AddConnectionProperties x) => x.DesignCode != codes)
			.WithGroup(materialGroup);
		// The weld row is tagged MaterialType.Welds, so its editor is given that material type and
		// the CodeType of this helper.
		builder.AddProperty((AddConnectionProperties x) => x.AS.WeldGrade, "").WithName(Resources.WeldGrade).WithParameter(new Parameter<CodeType>("CodeType"), codeType)
			.WithParameter(new Parameter<MaterialType>("MaterialType"), MaterialType.Welds)
			.MakeHiddenWhen((AddConnectionProperties x) => x.DesignCode != codes)
			.WithGroup(materialGroup);
		builder.AddProperty((AddConnectionProperties x) => x.AS.ConcreteGrade, "").WithName(Resources.ConcreteGrade).WithParameter(new Parameter<CodeType>("CodeType"), codeType)
			.WithParameter(new Parameter<MaterialType>("MaterialType"), MaterialType.ConcreteCast)
			.MakeHiddenWhen((AddConnectionProperties x) => x.DesignCode != codes)
			.WithGroup(materialGroup);
	}

	/// <summary>
	/// Four rows for the SP nested settings, shown only when DesignCode equals the codes argument,
	/// which Setup passes as Codes.SNIP.
	/// </summary>
	private void AddMaterialPropertiesSP(PGBuilder<AddConnectionProperties> builder, IGroupConfiguration materialGroup, CodeType codeType, Codes codes)
	{
		builder.AddProperty((AddConnectionProperties x) => x.SP.SteelGradePlates, "").WithName(Resources.SteelGrade).WithParameter(new Parameter<CodeType>("CodeType"), codeType)
			.WithParameter(new Parameter<MaterialType>("MaterialType"), MaterialType.Steelwork)
			.MakeHiddenWhen((AddConnectionProperties x) => x.DesignCode != codes)
			.WithGroup(materialGroup);
		builder.AddProperty((AddConnectionProperties x) => x.SP.BoltAssembly, "").WithName(Resources.BoltAssembly).WithParameter(new Parameter<CodeType>("CodeType"), codeType)
			.WithParameter(new Parameter<MaterialType>("MaterialType"), MaterialType.Connectors)
			.MakeHiddenWhen((AddConnectionProperties x) => x.DesignCode != codes)
			.WithGroup(materialGroup);
		builder.AddProperty((AddConnectionProperties x) => x.SP.WeldGrade, "").WithName(Resources.WeldGrade).WithParameter(new Parameter<CodeType>("CodeType"), codeType)
			.WithParameter(new Parameter<MaterialType>("MaterialType"), MaterialType.Welds)
			.MakeHiddenWhen((AddConnectionProperties x) => x.DesignCode != codes)
			.WithGroup(materialGroup);
		// The concrete row closes each four-row helper, in the same order as EN.
		builder.AddProperty((AddConnectionProperties x) => x.SP.ConcreteGrade, "").WithName(Resources.ConcreteGrade).WithParameter(new Parameter<CodeType>("CodeType"), codeType)
			.WithParameter(new Parameter<MaterialType>("MaterialType"), MaterialType.ConcreteCast)
			.MakeHiddenWhen((AddConnectionProperties x) => x.DesignCode != codes)
			.WithGroup(materialGroup);
	}

	/// <summary>
	/// Four rows for the GB nested settings, visible only when DesignCode equals Codes.GB.
	/// </summary>
	private void AddMaterialPropertiesGB(PGBuilder<AddConnectionProperties> builder, IGroupConfiguration materialGroup, CodeType codeType, Codes codes)
	{
		builder.AddProperty((AddConnectionProperties x) => x.GB.SteelGradePlates, "").WithName(Resources.SteelGrade).WithParameter(new Parameter<CodeType>("CodeType"), codeType)
			.WithParameter(new Parameter<MaterialType>("MaterialType"), MaterialType.Steelwork)
			.MakeHiddenWhen((AddConnectionProperties x) => x.DesignCode != codes)
			.WithGroup(materialGroup);
		// Bolt assembly row with MaterialType.Connectors, like in the other helpers.
		builder.AddProperty((AddConnectionProperties x) => x.GB.BoltAssembly, "").WithName(Resources.BoltAssembly).WithParameter(new Parameter<CodeType>("CodeType"), codeType)
			.WithParameter(new Parameter<MaterialType>("MaterialType"), MaterialType.Connectors)
			.MakeHiddenWhen((AddConnectionProperties x) => x.DesignCode != codes)
			.WithGroup(materialGroup);
		builder.AddProperty((AddConnectionProperties x) => x.GB.WeldGrade, "").WithName(Resources.WeldGrade).WithParameter(new Parameter<CodeType>("CodeType"), codeType)
			.WithParameter(new Parameter<MaterialType>("MaterialType"), MaterialType.Welds)
			.MakeHiddenWhen((AddConnectionProperties x) => x.DesignCode != codes)
			.WithGroup(materialGroup);
		builder.AddProperty((AddConnectionProperties x) => x.GB.ConcreteGrade, "").WithName(Resources.ConcreteGrade).WithParameter(new Parameter<CodeType>("CodeType"), codeType)
			.WithParameter(new Parameter<MaterialType>("MaterialType"), MaterialType.ConcreteCast)
			.MakeHiddenWhen((AddConnectionProperties x) => x.DesignCode != codes)
			.WithGroup(materialGroup);
	}

	/// <summary>
	/// Four rows for the IS nested settings, visible only when DesignCode equals Codes.IS.
	/// </summary>
	private void AddMaterialPropertiesIS(PGBuilder<AddConnectionProperties> builder, IGroupConfiguration materialGroup, CodeType codeType, Codes codes)
	{
		builder.AddProperty((AddConnectionProperties x) => x.IS.SteelGradePlates, "").WithName(Resources.SteelGrade).WithParameter(new Parameter<CodeType>("CodeType"), codeType)
			.WithParameter(new Parameter<MaterialType>("MaterialType"), MaterialType.Steelwork)
			.MakeHiddenWhen((AddConnectionProperties x) => x.DesignCode != codes)
			.WithGroup(materialGroup);
		builder.AddProperty((AddConnectionProperties x) => x.IS.BoltAssembly, "").WithName(Resources.BoltAssembly).WithParameter(new Parameter<CodeType>("CodeType"), codeType)
			.WithParameter(new Parameter<MaterialType>("MaterialType"), MaterialType.Connectors)
			.MakeHiddenWhen((AddConnectionProperties x) => x.DesignCode != codes)
			.WithGroup(materialGroup);
		// All four IS rows go into the shared materials group; only the hide rule keeps them apart
		// from the other families.
		builder.AddProperty((AddConnectionProperties x) => x.IS.WeldGrade, "").WithName(Resources.WeldGrade).WithParameter(new Parameter<CodeType>("CodeType"), codeType)
			.WithParameter(new Parameter<MaterialType>("MaterialType"), MaterialType.Welds)
			.MakeHiddenWhen((AddConnectionProperties x) => x.DesignCode != codes)
			.WithGroup(materialGroup);
		builder.AddProperty((AddConnectionProperties x) => x.IS.ConcreteGrade, "").WithName(Resources.ConcreteGrade).WithParameter(new Parameter<CodeType>("CodeType"), codeType)
			.WithParameter(new Parameter<MaterialType>("MaterialType"), MaterialType.ConcreteCast)
			.MakeHiddenWhen((AddConnectionProperties x) => x.DesignCode != codes)
			.WithGroup(materialGroup);
	}

	/// <summary>
	/// Four rows for the HKG nested settings, visible only when DesignCode equals Codes.HKG; this
	/// is the last family Setup adds.
	/// </summary>
	private void AddMaterialPropertiesHKG(PGBuilder<AddConnectionProperties> builder, IGroupConfiguration materialGroup, CodeType codeType, Codes codes)
	{
		builder.AddProperty((AddConnectionProperties x) => x.HKG.SteelGradePlates, "").WithName(Resources.SteelGrade).WithParameter(new Parameter<CodeType>("CodeType"), codeType)
			.WithParameter(new Parameter<MaterialType>("MaterialType"), MaterialType.Steelwork)
			.MakeHiddenWhen((AddConnectionProperties x) => x.DesignCode != codes)
			.WithGroup(materialGroup);
		builder.AddProperty((AddConnectionProperties x) => x.HKG.BoltAssembly, "").WithName(Resources.BoltAssembly).WithParameter(new Parameter<CodeType>("CodeType"), codeType)
			.WithParameter(new Parameter<MaterialType>("MaterialType"), MaterialType.Connectors)
			.MakeHiddenWhen((AddConnectionProperties x) => x.DesignCode != codes)
			.WithGroup(materialGroup);
		builder.AddProperty((AddConnectionProperties x) => x.HKG.WeldGrade, "").WithName(Resources.WeldGrade).WithParameter(new Parameter<CodeType>("CodeType"), codeType)
			.WithParameter(new Parameter<MaterialType>("MaterialType"), MaterialType.Welds)
			.MakeHiddenWhen((AddConnectionProperties x) => x.DesignCode != codes)
			.WithGroup(materialGroup);
		// The final row added to the materials group. Rows are added in call order, so HKG rows
		// come after all the others.
		builder.AddProperty((AddConnectionProperties x) => x.HKG.ConcreteGrade, "").WithName(Resources.ConcreteGrade).WithParameter(new Parameter<CodeType>("CodeType"), codeType)
			.WithParameter(new Parameter<MaterialType>("MaterialType"), MaterialType.ConcreteCast)
			.MakeHiddenWhen((AddConnectionProperties x) => x.DesignCode != codes)
			.WithGroup(materialGroup);
	}
}
