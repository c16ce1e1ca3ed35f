/*
 * Lets the user pick a cross-section shape for a material type and then edit it, returning a
 * structural-model cross-section plus the materials that must be added to or updated in the
 * project. The selector dialog passes each picked shape id to AddCrossSectionToProject, which
 * reads the project materials into an id-keyed dictionary, builds a default model whose material
 * slots are filled from that dictionary, and opens the edit dialog. After OK, the dictionary's
 * keys are compared with a snapshot taken before the dialog to find new materials, and user-edited
 * ones are converted back as well. Default models are built in one of three ways by shape kind:
 * general, composed with a subshape, or parametric.
 */
using GALVENO.ControlLibraryWpf;
using GALVENO.DataModel;
using GALVENO.Geometry2D;
using CI.Presentation2D;
using GALVENO.ProjectData;
using GALVENO.SceneDrw2D;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.Controls;
using SyneLin.GcssModeler;
using SyneLin.MprlModel;
using SyneLin.WsLibCssClient;
using SyneLin.WsLibCssClient.Mprl;
using SyneLin.WsLibCssService;
using SyneLin.WsLibCssService.DataContract;
using SyneLin.WsLibCssService.Service;
using PrideZa.CssDialogTest.Conversion;
using PrideZa.CssDialogTest.Models;
using PrideZa.CssDialogTest.Resources;
using PrideZa.CssDialogTest.Services;
using PrideZa.CssDialogTest.ViewModels;
using PrideZa.CssDialogTest.Views;
using PrideZa.PropertyGrid;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Creator;
using PrideZa.UserMprl;
using PrideZa.UserMprl.Conversion;
using PrideZa.UserMprl.CssData;
using PrideZa.UserMprl.Models;
using PrideZa.UserMprl.Services;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Reflection;
using System.Windows;
using GALVENO.Common;
using GALVENO.UI.Common.Dialogs.Metro;
using Unity;
using Unity.Lifetime;
using MaterialType = SyneLin.WsLibCssService.MaterialType;
using CountryCode = CI.CountryCode;

namespace PrideZa.CssDialogTest;

public class SmLibraryUiService : ILibraryUiService
{
    /// <summary>
    /// Holds the result of creator.Copy(), which the constructor fills with cross-section
    /// resources; every edit-dialog grid is created from it.
    /// </summary>
    private readonly IPropertyGridCreator _creator;
	private readonly IPGNumberStepsService _numberStepsService;

	private readonly IUserMprlDatabaseService _userMprlService;
	private readonly ICssPresentationService _cssPresentationService = new CssPresentationService();

	public SmLibraryUiService(IPropertyGridCreator creator, IPGNumberStepsService stepsService, IUserMprlDatabaseService userMprlService)
	{
		// Copy comes first so that Fill works on the instance this service keeps, with a resolver
		// backed by the user database.
		_creator = creator.Copy();

		var refResolver = new CssRefResolver(userMprlService);
		CrossSectionResouces.Fill(_creator, refResolver, userMprlService);

		_numberStepsService = stepsService;

		_userMprlService = userMprlService;
	}

    /// <summary>
    /// CreateFilter throws NotImplementedException for any type other than Concrete or Steel; the
    /// result is null if the selector closes without an accepted edit.
    /// </summary>
    public (ICrossSection cs, List<IMaterial> materials)? ShowCrossSectionAddDialog(IIdeaApplicationState state, MaterialType materialType)
    {
        return ShowCrossSectionSelectorDialog(CreateFilter(materialType), shapeId => AddCrossSectionToProject(state, shapeId));
    }

    /// <summary>
    /// Takes a snapshot of the project's materials converted to web-service data and keyed by
    /// material id, together with the code type taken from the project's country code.
    /// </summary>
    private readonly struct MaterialDataa
	{
		public CodeType CodeType { get; }
		public Dictionary<int, MyMaterialData> Materials { get; }

		public MaterialDataa(IIdeaApplicationState state)
		{
			CodeType = state.Project.ProjectInfo.CountryCode.GetCodeType();
			Materials = GetWsMaterials(state, CodeType);
		}

		public MaterialMprlData GetDefaultMaterial(MaterialType materialType)
		{
            // Takes the first stored material of the requested type, in dictionary enumeration
            // order.
            MyMaterialData? myMaterial = Materials.Values.FirstOrDefault(x => x.Data.IdMprl.Type == materialType);
            if ( myMaterial != null)
            {
				return myMaterial.Data.IdMprl;
			}
            if (materialType == MaterialType.TimberSoftwood) return MaterialMprlData.DefaultTimber(CodeType);
			if (materialType == MaterialType.Weld) return MaterialMprlData.DefaultWeldingMaterial(CodeType);
			if (materialType == MaterialType.Concrete) return MaterialMprlData.DefaultConcrete(CodeType);
			// Steel and Bolt have no fallback, so a Steel slot in a project without steel material
			// ends here.
			throw new InvalidOperationException($"Missing material of type {materialType}");
		}

		public static Dictionary<int, MyMaterialData> GetWsMaterials(IIdeaApplicationState state, CodeType codeType)
		{
			var materials = new Dictionary<int, MyMaterialData>();

			IContainer<IMaterial> container = state.Storage.GetContainer<IMaterial>();
			var countryCode = codeType.GetCountryCode();
			foreach (IMaterial material in container)
			{
				// Keyed by Id, so a later material with the same Id replaces an earlier one.
				materials[material.Id] = new MyMaterialData(WsSMMaterialConverter.CreateWsFromSm(material, countryCode));
			}

			return materials;
		}
	}

    private (ICrossSection cs, List<IMaterial> materials)? AddCrossSectionToProject(IIdeaApplicationState state, Guid shapeId)
	{
		var container = new UnityContainer();
		container.RegisterInstance(_creator, new ExternallyControlledLifetimeManager());
		container.RegisterInstance(_numberStepsService, new ExternallyControlledLifetimeManager());

		// A fresh snapshot on each call, so a cancelled dialog leaves nothing behind for the next
		// pick.
		var materialData = new MaterialDataa(state);
		ICssModel model = CreateDefaultModel(shapeId, materialData.GetDefaultMaterial, state.Project.ProjectInfo.CountryCode);
		var grid = _creator.Create();

		// Keys captured before the dialog; UpdateSmMaterials treats any key absent from this list
		// as a new material.
		var existingMaterialIds = materialData.Materials.Keys.ToList();
        _ = new MaterialHandler(materialData.Materials, grid, materialData.CodeType);

		// The dialog service's default-material callback ignores the cross-section type and
		// resolves by material type alone.
		var viewModel = new CssEditDialogViewModel(grid, model, _userMprlService, new CssPresentationService(), new GcssDialogService(materialData.Materials.Values.Select(e => e.Data).ToList(), (type, cssType) => materialData.GetDefaultMaterial(type)));

		var dialog = new CssEditDialogView { DataContext = viewModel };
		bool? dialogResult = dialog.ShowDialog();

		// Both null and false return null, which keeps the selector open; only true goes on to the
		// conversion.
		if (!dialogResult ?? true)
		{
			return null;
		}

		var updatedMaterials = UpdateSmMaterials(existingMaterialIds, materialData.Materials);
		IContainer<IMaterial> materialContainer = state.Storage.GetContainer<IMaterial>();
		// Resolves the first material slot by id. Updated materials come first in the Concat, so
		// an edited copy wins over the stored one, and First throws if neither has the id.
		IMaterial newMaterial = updatedMaterials.Concat(materialContainer).First(x => x.Id == model.Materials[0].Id);

		ICrossSection cs = model.ToSM(newMaterial);

		return (cs, updatedMaterials);
    }

    /// <summary>
    /// Returns only new or edited materials. Example: snapshot [1, 2], dictionary {1: UserEdit and
    /// Edited, 2: unchanged, 3: new} gives converted 1 and 3, in dictionary order.
    /// </summary>
    private static List<IMaterial> UpdateSmMaterials(List<int> existingMaterialIds, Dictionary<int, MyMaterialData> materials)
    {
        List<IMaterial> updatedMaterials = new();
        foreach (KeyValuePair<int, MyMaterialData> pair in materials)
        {
            int id = pair.Key;
            MyMaterialData materialData = pair.Value;
            MaterialData data = materialData.Data;
            if (!existingMaterialIds.Contains(id))
            {
                // create
                IMaterial newMaterial = WsSMMaterialConverter.CreateSMFromWS(data);
                updatedMaterials.Add(newMaterial);
            }
            else if(data.IdMprl.UserEdit && materialData.Edited)
            {
                // update existing
                IMaterial updated = WsSMMaterialConverter.CreateSMFromWS(data);
                updatedMaterials.Add(updated);
			}
        }

        return updatedMaterials;
    }

    /// <summary>
    /// Each ShapeSelected event runs the callback; a non-null result closes the selector, while
    /// null leaves it open so the user can pick another shape.
    /// </summary>
    private static T? ShowCrossSectionSelectorDialog<T>(CssSelectorDialogFilter filter, Func<Guid, T?> shapeSelected)
    {
        var viewModel = new CssSelectorDialogViewModel(filter);
        var dialog = new CssSelectorDialogView { DataContext = viewModel };

        T? result = default;
        viewModel.ShapeSelected += guid =>
        {
            result = shapeSelected(guid);
            if (result != null)
            {
                dialog.Close();
            }
        };
        dialog.ShowDialog();

        return result;
    }

        private static CssSelectorDialogFilter CreateFilter(MaterialType materialType)
    {
        return materialType switch
        {
            MaterialType.Concrete => CssSelectorDialogFilter.Concrete,
            MaterialType.Steel => CssSelectorDialogFilter.Steel,
            _ => throw new NotImplementedException(),
        };
    }

    private ICssModel CreateDefaultModel(Guid id, Func<MaterialType, MaterialMprlData> defaultMaterial, CountryCode countryCode)
	{
		// The concrete shape type is only known at runtime, so the generic builders below are
		// invoked through reflection.
		Type t = ShapeId.GetType(id);
		// The general shape is checked before the subshape lookup and skips the shape defaults
		// entirely.
		if (id == ShapeSteelGcss.Id)
		{
			return CreateGcssModel(defaultMaterial);
		}

		Guid? subshapeId = ShapeId.GetSubShapeId(t);
		if (subshapeId is { } subshapeIdV)
        {
			var composed = ShapeId.CreateDefault(id);
			Type tSub = ShapeId.GetType(subshapeIdV);

			// The method is looked up by its name string, so renaming CreateComposedModel makes
			// GetMethod return null at runtime.
			return (ICssModel?)typeof(SmLibraryUiService).GetMethod("CreateComposedModel", BindingFlags.NonPublic | BindingFlags.Instance)!
				.MakeGenericMethod(t, tSub)
				.Invoke(this, new object[] { composed, defaultMaterial, countryCode })!;
		}

		// Same name-based lookup for the parametric builder.
		return (ICssModel?)typeof(SmLibraryUiService).GetMethod("CreateParametrlorlaNex", BindingFlags.NonPublic | BindingFlags.Instance)!
			.MakeGenericMethod(t)
			.Invoke(this, new object[] { ShapeId.CreateDefault(id), defaultMaterial, countryCode })!;
	}

    private ICssModel CreateGcssModel(Func<MaterialType, MaterialMprlData> defaultMaterial)
	{
		// Starts with empty characteristic, component, stress-point and design tables.
		var shapeData = new GeneralCssWsData()
		{
			CssCharacteristics = new CssCharactData(),
			CssComponents = new Dictionary<int, CssComponentsTableItem>(),
			StressPoints = new Dictionary<int, StressPointDataItem>(),
			DesignDataEN1993 = new Dictionary<int, DesignDataEN1993>()
		};

		var model = new GeneralCrossSectionModel(shapeData)
		{
			Materials = GetDefaultMaterialSlots(GeneralCrossSectionModel.MaterialSlots, defaultMaterial)
		};

		return model;
	}

	private ICssModel CreateComposedModel<T, TComponent>(T shape, Func<MaterialType, MaterialMprlData> defaultMaterial, CountryCode countryCode)
		where T : ShapeComposed<TComponent>
		where TComponent : ICssShape
	{

		// The defaults are looked up for the component type, not the composed shape.
		var defaultValues = CssDefaultMprlValueService.GetDefault(typeof(TComponent), countryCode) as IMprlCssDefault;

		var model = new ComposedCssModel<T, TComponent>();
		// A record with expression clones the runtime type, so the cast back to T holds; only
		// Subshape changes, set to the converted default element.
		model.Shape = (T)((ShapeComposed<TComponent>)shape with { Subshape = (TComponent)defaultValues!.MprlElement.Convert()! });
		model.Materials = GetDefaultMaterialSlots(ComposedCssModel<T, TComponent>.MaterialSlots, defaultMaterial);
		// Points the component reference at the same default element used for the subshape.
		model.Component = new CssRef.Mprl()
		{
			ElementName = defaultValues!.MprlElement.Name,
			TableId = defaultValues.MprlElement.DatabaseTableUniqueId,
			TableName = "",
		};

		return model;
	}

	private ICssModel CreateParametrlorlaNex<T>(T shape, Func<MaterialType, MaterialMprlData> defaultMaterial, CountryCode countryCode) where T : class, ICssShape
	{
		// Defaults are keyed by the shape's runtime type; if there are none, the shape from
		// ShapeId.CreateDefault is kept as is.
		var defaultValues = CssDefaultMprlValueService.GetDefault(shape.GetType(), countryCode);

		var model = new CssModel<T>()
		{
			Shape = shape,
			Materials = GetDefaultMaterialSlots(CssModel<T>.MaterialSlots, defaultMaterial)
		};

		if (defaultValues != null)
		{
			model.DefaultToCssModel(defaultValues);
		}

		return model;
	}

    /// <summary>
    /// One entry per slot, in slot order. Example: slots [Steel, Welding] give
    /// [defaultMaterial(Steel), defaultMaterial(Weld)]; an unmapped slot throws
    /// NotImplementedException.
    /// </summary>
    private static MaterialMprlData[] GetDefaultMaterialSlots(MaterialSlotType[] materialSlots, Func<MaterialType, MaterialMprlData> defaultMaterial)
    {
        MaterialMprlData[] materials = new MaterialMprlData[materialSlots.Length];
        for (int i = 0; i < materialSlots.Length; i++)
        {
            MaterialSlotType slot = materialSlots[i];
            materials[i] = defaultMaterial(slot switch
            {
				MaterialSlotType.Steel => MaterialType.Steel,
				MaterialSlotType.Bolt => MaterialType.Bolt,
				MaterialSlotType.Concrete => MaterialType.Concrete,
				MaterialSlotType.Welding => MaterialType.Weld,
				MaterialSlotType.Timber => MaterialType.TimberSoftwood,
				_ => throw new NotImplementedException(),
			});
		}

        return materials;
    }
}
