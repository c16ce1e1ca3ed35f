/*
 * Connects structural-model cross sections to the cross-section dialogs. It opens a selector or
 * editor window and builds an editable cross-section model, either from a chosen shape id or from
 * an existing cross section. It then turns the confirmed model back into a structural-model cross
 * section, plus the converted materials the dialog changed or still uses. Adding runs the
 * selector, then AddCrossSectionToProject, CreateDefaultModel and EditCrossSectionDialog, while
 * editing runs CreateModel and then EditCrossSectionDialog. Each entry point wraps the passed
 * materials in one MaterialHandler that serves both model building and the dialog. Shape-specific
 * builders are generic methods reached by reflection on their names, closed over types looked up
 * through ShapeId.
 */
using GALVENO.StructModel.Css;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Sync;
using SyneLin.MprlManager;
using SyneLin.MprlModel;
using SyneLin.MprlService;
using SyneLin.WsLib;
using SyneLin.WsLibCssService;
using SyneLin.WsLibCssService.DataContract;
using SyneLin.WsLibCssService.Gcss.Service;
using SyneLin.WsLibCssService.Mat;
using SyneLin.WsLibCssService.Service;
using PrideZa.CssDialogService;
using PrideZa.CssDialogService.Models;
using PrideZa.Diagnostics.Checks;
using PrideZa.LibItemsInProjectEditor;
using PrideZa.LibItemsInProjectEditor.Conversion;
using PrideZa.LibItemsInProjectEditor.Models;
using PrideZa.LibItemsInProjectEditor.Resources;
using PrideZa.LibItemsInProjectEditor.Services;
using PrideZa.LibItemsInProjectEditor.ViewModels;
using PrideZa.LibItemsInProjectEditor.Views;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Creator;
using PrideZa.SharedSettings.Providers;
using PrideZa.UserMprl;
using PrideZa.UserMprl.Conversion;
using PrideZa.UserMprl.CssData;
using PrideZa.UserMprl.Models;
using SyneLin.GcssModeler;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Unity;
using Unity.Lifetime;
using SyneLin.MPRL;

namespace PrideZa.LibItemsInProjectEditor
{
	public class SmLibraryUiService : ILibraryUiService
    {
        private readonly IPropertyGridCreator _creator;
        private readonly IPGNumberStepsService _numberStepsService;
        private readonly IUserMprlDatabaseService _userMprlService;
        private readonly ICssRefResolver _cssRefResolver;
        private readonly ICssDefaultsService _cssDefaultsService;
        private readonly IMprlService _mprlService;
        private readonly ISharedSettingsProvider _sharedSettingsProvider;
        /// <summary>
        /// Created here per instance rather than passed in, and handed to every edit dialog this
        /// service opens.
        /// </summary>
        private readonly ICssPresentationService _cssPresentationService = new CssPresentationService();

        public SmLibraryUiService(IPropertyGridCreator creator, IPGNumberStepsService stepsService, IUserMprlDatabaseService userMprlService, ISharedSettingsProvider sharedSettingsProvider)
        {
            // Keeps the result of Copy instead of the passed creator; each edit dialog asks this
            // stored copy for its property grid.
            _creator = creator.Copy();
            // One MprlService instance is shared by the resolver, the defaults service,
            // RecoverComponentRef and every ToSM conversion, so they all query the same service.
            _mprlService = new MprlService();
            _cssRefResolver = new CssRefResolver(_mprlService, userMprlService);
            _cssDefaultsService = new CssDefaultsService(_mprlService);
            _numberStepsService = stepsService;
            _userMprlService = userMprlService;
            _sharedSettingsProvider = sharedSettingsProvider;
        }

        /// <inheritdoc/>
        public (GALVENO.StructModel.Libraries.CrossSection.ICrossSection css, List<GALVENO.StructModel.Libraries.Material.IMaterial> newMaterials)? ShowCrossSectionAddDialog(IMaterials materials, SyneLin.WsLibCssService.MaterialType materialType)
        {
            // CreateFilter throws NotImplementedException for unsupported material types, so that
            // case fails before any window is shown.
            var filter = CreateFilter(materialType);
            // The callback returns null when the user cancels the edit dialog, which leaves the
            // selector open so another shape can be picked.
            return ShowCrossSectionSelectorDialog(filter, (shapeId) =>
            {
                return AddCrossSectionToProject(materials, shapeId);
            });
        }

        /// <inheritdoc/>
        public (GALVENO.StructModel.Libraries.CrossSection.ICrossSection css, List<GALVENO.StructModel.Libraries.Material.IMaterial> newMaterials)? ShowCrossSectionEditDialog(IMaterials materials, GALVENO.StructModel.Libraries.CrossSection.ICrossSection css)
        {
            // The same handler backs model creation and the dialog, so materials resolved while
            // building the model are the ones the dialog edits and reports.
            MaterialHandler materialHandler = new MaterialHandler(materials);
            var cssModel = CreateModel(css, materialHandler);
            return EditCrossSectionDialog(cssModel, materialHandler);
        }

        /// <summary>
        /// Builds the editable model for an existing cross section without opening a dialog; the
        /// handler lives only for this call.
        /// </summary>
        public PrideZa.CssDialogService.Models.ICssModel CreateModel(IMaterials materials, GALVENO.StructModel.Libraries.CrossSection.ICrossSection css)
        {
            MaterialHandler materialHandler = new MaterialHandler(materials);
            return CreateModel(css, materialHandler);
        }

        /// <summary>
        /// Static, so it uses no instance fields; the returned dialog service gets a fresh handler
        /// over the given materials.
        /// </summary>
        public static GcssDialogService CreateGcssDialogService(IMaterials materials)
        {
            MaterialHandler materialHandler = new MaterialHandler(materials);
            return new (materialHandler);
        }

        private (GALVENO.StructModel.Libraries.CrossSection.ICrossSection css, List<GALVENO.StructModel.Libraries.Material.IMaterial> newMaterials)? AddCrossSectionToProject(IMaterials materialsWithCode, Guid shapeId)
        {
            MaterialHandler materialHandler = new MaterialHandler(materialsWithCode);
            // A new cross section starts from the defaults for the picked shape id, then goes
            // through the same edit dialog as an existing one.
            var cssModel = CreateDefaultModel(shapeId, materialHandler);
            return EditCrossSectionDialog(cssModel, materialHandler);
        }

        private (GALVENO.StructModel.Libraries.CrossSection.ICrossSection css, List<GALVENO.StructModel.Libraries.Material.IMaterial> newMaterials)? EditCrossSectionDialog(PrideZa.CssDialogService.Models.ICssModel model, MaterialHandler materialHandler)
        {
            // A fresh container per dialog; ExternallyControlledLifetimeManager means the
            // container does not own or dispose the registered instances, which are reused across
            // dialogs.
            IUnityContainer container = new UnityContainer();
            container.RegisterInstance(_creator, new ExternallyControlledLifetimeManager());
            container.RegisterInstance(_numberStepsService, new ExternallyControlledLifetimeManager());
            var propertyGrid = _creator.Create();
            // The grid is registered with the handler before the view model is built on it, so
            // material editing in the grid goes through this handler.
            materialHandler.RegisterToPropertyGrid(propertyGrid);

            var viewModel = new CssEditDialogViewModel(propertyGrid, model, _userMprlService, _cssPresentationService, new GcssDialogService(materialHandler), _sharedSettingsProvider, materialHandler.CodeType);
            var editCssDialog = new CssEditDialogView() { DataContext = viewModel };
            // ShowDialog returns a nullable bool; both false and null count as cancel, and then no
            // material changes are read or converted.
            if (editCssDialog.ShowDialog() != true)
            {
                return null;
            }
            // Consolidation runs first because the filtering and slot lookup below read
            // model.Materials.
            model.ConsolidateMaterials();
            var editedMaterialsData = materialHandler.GetMaterialChanges();
            // A changed material is kept if it was edited or if the model still refers to its id.
            // Example: A edited but unused, B unedited but used, C neither: A and B are converted,
            // C is dropped.
            var editedMaterials = editedMaterialsData.Where(x => x.Edited || model.Materials.Exists(y => y.Id == x.Id)).Select(x => ConvertMaterial(x.Material)).ToList();
            // Edited materials come first in the pool, so when an id appears both there and among
            // the originals, the lookup below finds the edited version.
            var materials = editedMaterials.Concat(materialHandler.OriginalMaterials.Select(ConvertMaterial)).ToList();
            // Yields one entry per model slot in slot order; a slot whose id is found in neither
            // list becomes a null entry.
            var usedMaterials = model.Materials.Select(x => materials.FirstOrDefault(y => ((GALVENO.DataModel.IModelItem)y).Id == x.Id)).Cast<IMaterial>().ToList();
            var css = SMConvert.ToSM(model, usedMaterials, _mprlService);
            return (css, editedMaterials);
        }

		/// <summary>
		/// Wraps the MPRL data in MaterialData and fills it with the init data of a library item
		/// created for it with an empty Guid. It then converts that data into a structural-model
		/// material.
		/// </summary>
		private static GALVENO.StructModel.Libraries.Material.IMaterial ConvertMaterial(MaterialMprlData material)
        {
            var materialData = new MaterialData() { IdMprl = material };
            var libData = MaterialItemFactory.Create(material, Guid.Empty).Define().InitData;
            materialData.WriteData(libData);
            return WsSMMaterialConverter.CreateSMFromWS(materialData);
        }

        /// <summary>
        /// Every ShapeSelected event runs the callback, and a non-null result closes the window. If
        /// the user closes it instead, the caller gets the last value the callback returned, or
        /// default if no shape was picked.
        /// </summary>
        private static T? ShowCrossSectionSelectorDialog<T>(CssSelectorDialogFilter filter, Func<Guid, T?> shapeSelected)
        {
            T? result;
            var viewModel = new CssSelectorDialogViewModel(filter);
            var editCssDialog = new CssSelectorDialogView() { DataContext = viewModel };
            result = default;
            viewModel.ShapeSelected += (guid) =>
            {
                result = shapeSelected(guid);
                if (result != null)
                {
                    editCssDialog.Close();
                }

                return;
            };
            editCssDialog.ShowDialog();

            return result;
        }

        private static CssSelectorDialogFilter CreateFilter(SyneLin.WsLibCssService.MaterialType materialType)
        {
            // Checked before the switch because the switch matches exact values only. SteelEC2
            // combined with Bolt would otherwise fall to the default arm and throw, and Bolt alone
            // still does.
            if (materialType.HasFlag(SyneLin.WsLibCssService.MaterialType.SteelEC2) && materialType.HasFlag(SyneLin.WsLibCssService.MaterialType.Bolt))
            {
                return CssSelectorDialogFilter.ConnectionSteel;
            }

            return materialType switch
            {
                SyneLin.WsLibCssService.MaterialType.Concrete => CssSelectorDialogFilter.Concrete,
                SyneLin.WsLibCssService.MaterialType.SteelEC2 => CssSelectorDialogFilter.Steel,
                _ => throw new NotImplementedException(),
            };
        }

        private PrideZa.CssDialogService.Models.ICssModel CreateDefaultModel(Guid id, MaterialHandler materialHandler)
        {
            // The CLR type for the shape id closes the generic builders below.
            var type = ShapeId.GetType(id);
            // General steel sections start from empty general data with all four collections
            // created, rather than from a defaults-service shape.
            if (id == ShapeSteelGcss.Id)
            {
                GeneralCssWsData gcssData = new GeneralCssWsData()
                {
                    CssCharacteristics = new(),
                    CssComponents = new(),
                    StressPoints = new(),
                    DesignDataEN1993 = new()
                };
                return CreateGcssModel(gcssData, materialHandler);
            }

            // Composed shapes report a subshape id; the builder is closed over the shape type and
            // the subshape type. GetMethod matches the private instance method by its string name,
            // so renaming it makes GetMethod return null and this line throw.
            var subshapeId = ShapeId.GetSubShapeId(type);
            if (subshapeId != null)
            {
                var model = (PrideZa.CssDialogService.Models.ICssModel)(typeof(SmLibraryUiService).GetMethod("CreateComposedModel", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).MakeGenericMethod(type, ShapeId.GetType((Guid)subshapeId)).Invoke(this, new object[] { ShapeId.CreateDefault(id), materialHandler }));
                if (model is ComposedCssModel<ShapeSteelTICut, ShapeSteelI> ticutModel)
                {
                    // half of I profile height
                    var shape = ticutModel.Shape;
                    var shape2 = new ShapeSteelTICut(shape.Subshape, shape.Subshape.Height / 2, shape.MirrorY);
                    ticutModel.Shape = shape2;
                    model = ticutModel;
                }

                return model;
            }

            // Same reflection pattern as above. The name must match CreateParametrlorlaNex.
            return (PrideZa.CssDialogService.Models.ICssModel)(typeof(SmLibraryUiService).GetMethod("CreateParametrlorlaNex", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).MakeGenericMethod(type).Invoke(this, new object[] { ShapeId.CreateDefault(id), materialHandler }));
        }

        private PrideZa.CssDialogService.Models.ICssModel CreateModel(GALVENO.StructModel.Libraries.CrossSection.ICrossSection css, MaterialHandler materialHandler)
        {
            // FromSM returns the shape and the used materials as pairs; each pair is resolved
            // through the handler, keeping slot order for the model.
            var shape = SMConvert.FromSM(css, out var usedMaterials);
            var id = ShapeId.GetId(shape);
            var type = ShapeId.GetType(id);

            var materials = usedMaterials.Select(x => materialHandler.GetMaterialOrDefault(x.Item1, x.Item2)).ToArray();

            // For general steel, a library item holding empty general data is filled from the
            // existing cross section using the handler's conversion table, then read back as the
            // model data.
            if (id == ShapeSteelGcss.Id)
            {
                var libData = SimpleCssFactory.CreateGcssData(null);
                var libItem = new CrossSectionData() { LibraryId = Lib.CssItem_GUID.GeneralSteel, LibData = libData, CssType = SyneLin.WsLibCssService.MaterialType.SteelEC2 };

                GeneralCssWsData gcssData = new GeneralCssWsData()
                {
                    CssCharacteristics = new(),
                    CssComponents = new(),
                    StressPoints = new(),
                    DesignDataEN1993 = new()
                };
                libItem.LibData.WriteObject(0, gcssData);

                ICssItem csItem = CssItemFactory.Create(Lib.CssItem_GUID.GeneralSteel);
                var gcssFactory = new GALVENO.StructModel.Libraries.CrossSection.CssFactory((GALVENO.DataModel.IContainerStorage)null, new SyneLin.MprlManager.MprlManager());
                csItem.UpdateCrossSection(libItem.LibData, css, 1, GetConversionTable(materialHandler));
                var data = libItem.LibData.ReadObject<GeneralCssWsData>(0);
                // Each component's LibData is replaced with the result of its own ReadData before
                // the model is built from the data.
                foreach (var component in data.CssComponents)
                {
                    var item = component.Value.CssData;
                    item.LibData = item.ReadData();
                }

                return CreateGcssModel(data, materialHandler);
            }

            var subshapeId = ShapeId.GetSubShapeId(type);
            if (subshapeId != null)
            {
                // Reflection targets CreateComposedModel2 and CreateParametrlorlaNex2 by name.
                // These keep the existing shape and materials instead of using defaults.
                return (PrideZa.CssDialogService.Models.ICssModel)(typeof(SmLibraryUiService).GetMethod("CreateComposedModel2", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).MakeGenericMethod(type, ShapeId.GetType((Guid)subshapeId)).Invoke(this, new object[] { shape, css, materials }));
            }

            // Non-composed shapes keep their existing shape and resolved materials through
            // CreateParametrlorlaNex2, found by name like the composed case.
            return (PrideZa.CssDialogService.Models.ICssModel)(typeof(SmLibraryUiService).GetMethod("CreateParametrlorlaNex2", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).MakeGenericMethod(type).Invoke(this, new object[] { shape, css, materials }));
        }

        /// <summary>
        /// Builds a table keyed by each handler material's Id; ToDictionary throws if two entries
        /// share an Id.
        /// </summary>
        private IMaterialContainerConversionTable GetConversionTable(MaterialHandler materialHandler)
        {
            return new ConversionTableAdapter(materialHandler.Materials.Values.Select(e => new MaterialData { Id = e.Id, IdMprl = e.Material }).ToDictionary(e => e.Id, e => e));
        }

        private PrideZa.CssDialogService.Models.ICssModel CreateGcssModel(GeneralCssWsData gcssData, MaterialHandler materialHandler)
        {
            // Material slots of a general section are filled with handler defaults, whether the
            // data is new or read from an existing cross section.
            return new GeneralCrossSectionModel(gcssData) { Materials = GetDefaultMaterialSlots(GeneralCrossSectionModel.MaterialSlots, materialHandler) };
        }

        private PrideZa.CssDialogService.Models.ICssModel CreateComposedModel<T, TComponent>(T shape, MaterialHandler materialHandler)
            where T : ShapeComposed<TComponent>
            where TComponent : ICssShape
        {
            // The subshape, its reference and the materials come from defaults. The passed shape
            // contributes everything except its Subshape, which the with expression replaces in a
            // new copy cast back to T.
            var subshape = _cssDefaultsService.GetDefault(typeof(TComponent), materialHandler);
            var model = new ComposedCssModel<T, TComponent>();
            model.Shape = (T)((ShapeComposed<TComponent>)shape with { Subshape = (TComponent)subshape.Shape });
            model.Materials = GetDefaultMaterialSlots(ComposedCssModel<T, TComponent>.MaterialSlots, materialHandler);
            model.Component = subshape.CssRef;
            return model;
        }

        private PrideZa.CssDialogService.Models.ICssModel CreateComposedModel2<T, TComponent>(T shape, GALVENO.StructModel.Libraries.CrossSection.ICrossSection css, MaterialMprlData[] materials)
            where T : ShapeComposed<TComponent>
            where TComponent : ICssShape
        {
            // The component reference comes from ComponentRef when it resolves; otherwise it is
            // recovered from the inner cross section's MPRL name, and may still end up null.
            var model = new ComposedCssModel<T, TComponent>
            {
                Shape = shape,
                Materials = materials,
                Component = ConvertRef(css.ComponentRef)
                    ?? RecoverComponentRef(css, typeof(TComponent))
            };
            // SetupModel then fills Parent and UserName from the existing cross section.
            SetupModel(css, model);
            return model;
        }

        private PrideZa.UserMprl.Models.CssModel<T> CreateParametrlorlaNex<T>(T shape, MaterialHandler materialHandler)
            where T : class, ICssShape
        {
            // Only the runtime type of the passed shape is used; the model's shape and its Parent
            // both come from the defaults service.
            var subshape = _cssDefaultsService.GetDefault(shape.GetType(), materialHandler);
            var model = new PrideZa.UserMprl.Models.CssModel<T>();
            model.Shape = (T)subshape.Shape;
            model.Materials = GetDefaultMaterialSlots(PrideZa.UserMprl.Models.CssModel<T>.MaterialSlots, materialHandler);
            model.Parent = subshape.CssRef;
            return model;
        }

        private PrideZa.UserMprl.Models.CssModel<T> CreateParametrlorlaNex2<T>(T shape, GALVENO.StructModel.Libraries.CrossSection.ICrossSection css, MaterialMprlData[] materials)
            where T : class, ICssShape
        {
            // Keeps the existing shape and the resolved materials as they are, unlike the default
            // builder.
            var model = new PrideZa.UserMprl.Models.CssModel<T> { Shape = shape, Materials = materials };
            SetupModel(css, model);
            return model;
        }

        /// <summary>
        /// Returns one handler default per slot, in slot order. SteelEC3 slots ask for the SteelEC2
        /// material type, and any slot type not listed throws NotImplementedException.
        /// </summary>
        private static MaterialMprlData[] GetDefaultMaterialSlots(MaterialSlotType[] materialSlots, MaterialHandler materialHandler)
        {
            var materials = new MaterialMprlData[materialSlots.Length];
            for (int i = 0; i < materialSlots.Length; i++)
            {
                materials[i] = materialHandler.GetDefaultMaterial(
                    materialSlots[i] switch
                    {
                        MaterialSlotType.SteelEC3 => SyneLin.WsLibCssService.MaterialType.SteelEC2,
                        MaterialSlotType.Concrete => SyneLin.WsLibCssService.MaterialType.Concrete,
                        MaterialSlotType.HeadedStud => SyneLin.WsLibCssService.MaterialType.HeadedStud,
                        MaterialSlotType.Bolt => SyneLin.WsLibCssService.MaterialType.Bolt,
                        _ => throw new NotImplementedException(),
                    });
            }

            return materials;
        }

        private void SetupModel(GALVENO.StructModel.Libraries.CrossSection.ICrossSection css, AbstractCssModel model)
        {
            model.Parent = ConvertRef(css.ParentRef);
            model.UserName = css.Name;

            // The MPRL fallback applies only when ParentRef gave no parent and both the table id
            // and the name are set.
            if (model.Parent == null && css.MprlTableID != Guid.Empty && !string.IsNullOrEmpty(css.MPRLName))
            {
                model.Parent = new CssRefNamed(new CssRef.Mprl(css.MprlTableID, css.MPRLName));
            }
        }

        /// <summary>
        /// Null input gives null; otherwise the reference is converted and the call blocks until
        /// the resolver's named result is available.
        /// </summary>
        private CssRefNamed? ConvertRef(ICssRefData cssRefData)
        {
            if (cssRefData == null)
            {
                return null;
            }

            var cssRef = ConvertRefData(cssRefData);

            var cssRefNamed = _cssRefResolver.ResolveToNamed(cssRef).GetResultFromAwaiterOnNonUiThread();
            return cssRefNamed;
        }

        /// <summary>
        /// Handles the two reference kinds shown, Mprl and Custom; any other ICssRefData throws
        /// NotImplementedException.
        /// </summary>
        private static CssRef ConvertRefData(ICssRefData cssRefData)
        {
            if (cssRefData is CssRefData.Mprl baseRef)
            {
                return new CssRef.Mprl(baseRef.TableId, baseRef.ElementName);
            }

            if (cssRefData is CssRefData.Custom customRef)
            {
                return new CssRef.Custom(customRef.Id, false);
            }

            throw new NotImplementedException();
        }

        /// <summary>
        /// Converts from abstract CS model into SM library CS (placed in Designer).
        /// </summary>
        public GALVENO.StructModel.Libraries.CrossSection.ICrossSection Convert(PrideZa.CssDialogService.Models.ICssModel model, List<IMaterial> materials)
        {
            // Uses the same per-slot id lookup as the edit dialog but against the caller's list; a
            // slot id missing from that list becomes a null entry.
            return SMConvert.ToSM(
                model,
                model.Materials.Select(x => materials.FirstOrDefault(y => ((GALVENO.DataModel.IModelItem)y).Id == x.Id)).Cast<IMaterial>().ToList(),
                _mprlService);
        }

        /// <summary>
        /// Returns null when there is no inner cross section, when it has no MPRL name, or when no
        /// element header is found. It throws when the shape type has no MPRL type.
        /// </summary>
        private CssRefNamed? RecoverComponentRef(ICrossSection css, Type shapeType)
        {
            var component = GetInnerCrossSection(css);
            if (component == null)
            {
                return null;
            }

            var mprlId = component.MPRLName;
            if (string.IsNullOrEmpty(mprlId))
            {
                return null;
            }

            var mprlType = MprlConvert.GetMprlCssType(shapeType);
            if (mprlType == null)
            {
                throw new NotImplementedException();
            }


            var header = _mprlService.GetElementHeader(mprlId, mprlType.Value);
            if (header == null)
            {
                return null;
            }

            return new CssRefNamed(new CssRef.Mprl(header.DatabaseTableUniqueId, header.Name));
        }

        /// <summary>
        /// Maps each wrapper type to the cross section it contains; a pair uses its first part, and
        /// any other type gives null.
        /// </summary>
        private static ICrossSection? GetInnerCrossSection(ICrossSection css)
        {
            return css switch
            {
                CrossSectionBox2I i => i.CrossSection,
                CrossSectionBox2L l => l.CrossSection,
                CrossSectionBox2U u => u.CrossSection,
                CrossSectionBox4L l => l.CrossSection,
                PairCrossSection p => p.CrossSectionPart1,
                CrossSectionTI ti => ti.CrossSection,
                _ => null,
            };
        }
    }
}
