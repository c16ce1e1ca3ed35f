/*
 * View model for one cross-section entry that drives two property grids, one showing computed
 * characteristics and one editing geometry and materials. The constructor resolves services,
 * creates both grids and hooks the geometry grid's events, and Initialize must then run to set the
 * country code, register command handlers and create the materials feed. Edits in the geometry
 * grid are converted back into cross-section data, written into the wrapper collection, then
 * followed by Refresh and AfterModify. The library item is created lazily on first access, and
 * creating it binds both grids. The library item, cached characteristics, materials feed and
 * country code are shared across these paths.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using GALVENO;
using GALVENO.ApplicationSettings.PreDesign;
using GALVENO.Common;
using GALVENO.Common.UnitConverters;
using GALVENO.Geometry2D;
using GALVENO.StructModel;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Sync;
using GALVENO.UI.Common.Services;
using ConModeler.ConnectionPlugIn;
using SyneLin.Common;
using SyneLin.Common.UndoRedo;
using SyneLin.Connections.Data;
using SyneLin.Controls;
using SyneLin.CssClient;
using SyneLin.Exceptions;
using SyneLin.IdeaServices;
using SyneLin.MprlModel;
using SyneLin.WsBase;
using SyneLin.WsBasicTypes.Common;
using SyneLin.WsLibCssClient;
using SyneLin.WsLibCssService;
using SyneLin.WsLibCssService.Gcss.Service;
using SyneLin.WsLibCssService.Service;
using PrideZa.CssDialogService;
using PrideZa.CssDialogService.Models;
using PrideZa.LibItemsInProjectEditor.Controls;
using PrideZa.LibItemsInProjectEditor.ViewModels;
using PrideZa.LibItemsInProjectEditor.Views;
using PrideZa.PropertyGrid;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Controls.Delegate;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.DataAccess;
using PrideZa.PropertyGrid.DataFeeds;
using PrideZa.PropertyGrid.Events;
using PrideZa.PropertyGrid.Mutators;
using PrideZa.PropertyGrid.Presentation;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.PropertyGrid.WsLib;
using PrideZa.PropertyGrid.WsLib.Controls;
using PrideZa.PropertyGrid.WsLib.Controls.Handlers;
using PrideZa.UserMprl;
using Unity;
using GeneralCssWsData = SyneLin.WsLibCssService.GeneralCssWsData;
using PrideZa.LibItemsInProjectEditor;
using PrideZa.LibItemsInProjectEditor.Models;
using PrideZa.LibItemsInProjectEditor.Services;
using ICssCharacteristics = GALVENO.Geometry2D.ICssCharacteristics;

namespace SyneLin.WsLibCssClient2;

public class CssVM3 : DiViewModel<CssDiWrapper2>, IElementWithName, IRefreshable
{
    private LibCssItemVM2 myLibItem;
    private IPropertyGrid myCharsPG;
    private IPropertyGrid myGeometryPG;
    private IUserMprlDatabaseService mprlService;
    private readonly ILibraryUiService libraryUiService;
    private readonly CssDialogShapesLibrary cssDialogShapesLibrary;
    /// <summary>
    /// Created only in Initialize; AddMaterial and SetGeometryObjects read it, so Initialize must
    /// run before either.
    /// </summary>
    private CssMyMaterialDataDataFeed materialsDataFeed;
    /// <summary>
    /// Holds the default enum value until Initialize sets it; it filters both the weld type options
    /// and the material selection dialog.
    /// </summary>
    private GALVENO.CountryCode countryCode;
    /// <summary>
    /// Passed to CreateLibItem when the library item is built.
    /// </summary>
    protected bool myIsDrawing = true;

    public CssVM3(IUnityContainer container)
      : base(container)
    {
        libraryUiService = container.Resolve<ILibraryUiService>();
        mprlService = container.Resolve<IUserMprlDatabaseService>();
        this.cssDialogShapesLibrary = new CssDialogShapesLibrary(mprlService);
        IPropertyGridCreator propertyGridCreator = container.Resolve<IPropertyGridCreator>();
        this.myCharsPG = propertyGridCreator.Create();
        this.myGeometryPG = propertyGridCreator.Create();
        // Geometry edits and validation failures arrive through these two events; the mutator
        // re-evaluates GetParametersForRegistration whenever it supplies parameters.
        this.myGeometryPG.DataChanged += new Action<DataChangedArgs>(this.OnPGDataChanged);
        this.myGeometryPG.ValidationFailed += new Action<ValidationFailedArgs>(this.MyGeometryPG_ValidationFailed);
        this.myGeometryPG.RegisterPropertyMutator((IPropertyMutator)new DelegateMutator(new Func<IEnumerable<(IParameter, object)>>(this.GetParametersForRegistration)));
    }

    private void MyGeometryPG_ValidationFailed(ValidationFailedArgs obj)
    {
        // All validation messages are joined with newlines and shown together in one error dialog.
        MessageDialog.Error(string.Join("\n", obj.GetAllErrors().Select<ValidationError, string>((Func<ValidationError, string>)(e => e.Message))));
    }

    private void OnPGDataChanged(DataChangedArgs args)
    {
        var standardCodesMaterials
            = GetMaterialData().Select(WsSMMaterialConverter.CreateSMFromWS).ToList();

        // Only changed objects that are ICssModel are handled; each one reloads the material data,
        // converts the model to a cross-section, and rebuilds the data under this view model's Id.
        args.Context.Objects.ForEach(obj =>
        {
            if (!(obj is ICssModel model))
                return;

            List<MaterialData> data = this.GetMaterialData();
            List<IMaterial> materials = data.Select(WsSMMaterialConverter.CreateSMFromWS).ToList<IMaterial>();
            ICrossSection dataCss = this.libraryUiService.Convert(model, materials.ToList());
            var result = CssVM3.GetCrossSectionData(
                data.ToDictionary(x => x.Id, x => x), dataCss,
                this.Id);
            var wData = this.Wrapper.Context.Resolve<IDiWrapperCollection>(CWrDataID.WRDATA_CSS.ToString());
            var diSection = this.Wrapper.Context.Resolve<IDiWrapperCollection>(TypeIdent.WRDATA_CSS.ToString());
            // Overwrites the wrapper entry with the same Id, so the stored data always follows the
            // grid's model.
            diSection[this.Id].RewriteFrom(result);
            diSection.CanUpdate(this.Id);
            // Refresh runs before AfterModify, once for each changed model.
            this.Refresh();
            this.AfterModify();
        });
    }

    protected IEnumerable<(IParameter key, object value)> GetParametersForRegistration()
    {
        // A fresh UnitsSetting is loaded on every call, so current unit preferences are picked up
        // each time.
        var unitsSetting = new UnitsSetting();
        unitsSetting.Load();
        return new List<(IParameter key, object value)>
        {
            (LibItemParameters.WeldSizeType, new Func<WeldSizeType>(() => PDSettings.CurrentWeldSizeType)),
            (UnitParameters.UnitsSetting, unitsSetting),
            (LibItemParameters.WeldTypeOptions,
                new Func<IEnumerable<WeldTypeCode>>(() => WeldTypeCodeImageProvider
                    .GetDefaultWelds(countryCode.GetCodeType()).SkipLast(1).ToList()))
        };
    }

    /// <summary>
    /// Wraps the single cross-section in a pair keyed by newId, lets the converter fill cssDict,
    /// and returns its first value, or null if the converter added nothing.
    /// </summary>
    internal static CrossSectionData GetCrossSectionData(
        Dictionary<int, MaterialData> materialDict, ICrossSection css,
        int newId)
    {
        var cssDict = new Dictionary<int, CrossSectionData>();

        var cssEnumerable = new KeyValuePair<int, ICrossSection>(newId, css);

        var materialConversionTable = new ConversionTableAdapter(materialDict);

        WsSMMaterialCSSConverter.CreateCrossSection(cssEnumerable, materialConversionTable, materialDict, cssDict,
            "exportSteel");
        return cssDict.Values.FirstOrDefault();
    }

    public override void Initialize()
    {
        var data = this.GetMaterialData();

        var firstMaterial = data.FirstOrDefault();
        // With no material data the country code is Unknown; otherwise it comes from the first
        // material's library record.
        countryCode = firstMaterial == null
            ? GALVENO.CountryCode.Unknown
            : (GALVENO.CountryCode)firstMaterial.IdMprl.CountryCode.GetCountryCode();

        materialsDataFeed = new CssMyMaterialDataDataFeed(data);

        // Connects the grid's commands to this class: adding a material, opening the standard and
        // general shape dialogs, and preparing the shape control values.
        this.myGeometryPG.DelegateCommandHandler
            .Register<MaterialType, Action<int>>(MaterialHandlerHelpers.AddMaterialCommand,
                this.ShowAddMaterialDialog);

        myGeometryPG.DelegateCommandHandler.Register<ShapeControlValue, ShapeControlValue>(
            LibItemsInProjectEditorCommands.OpenCssShapeDialog, OpenCssShapeDialog);

        myGeometryPG.DelegateCommandHandler.Register<GeneralCssWsData, GeneralCssWsData>(
            LibItemsInProjectEditorCommands.OpenGcssShapeDialog, OpenGcssDialog);

        myGeometryPG.DelegateCommandHandler.Register<ShapeControlValue, bool>(
            LibItemsInProjectEditorCommands.InitializeShapeControl,
            cssDialogShapesLibrary.InitializeShapeDialogValues);

        this.myGeometryPG.RegisterDataFeed<Dictionary<int, MyMaterialData>>(MaterialHandlerHelpers.MaterialsFeed,
            (IDataFeed<Dictionary<int, MyMaterialData>>)materialsDataFeed);
    }

    /// <summary>
    /// Returns null when the shape dialog cannot open or when nothing is selected; otherwise it
    /// returns a new value that keeps the incoming DialogInputs.
    /// </summary>
    public ShapeControlValue OpenCssShapeDialog(ShapeControlValue shape)
    {
        ShapeControlValue result = null;
        if (!this.cssDialogShapesLibrary.CanOpenShapeDialog)
        {
            return result;
        }

        var view = new CssShapeDialogView(new CssShapeDialogViewModel(this.cssDialogShapesLibrary, shape.Value,
            selectedValueRef =>
            {
                if (selectedValueRef is not null)
                {
                    result = new ShapeControlValue()
                    {
                        DialogInputs = shape.DialogInputs,
                        Value = selectedValueRef,
                    };
                }
            }));
        // The selection callback assigns result, and result is read only after ShowDialog returns.
        view.ShowDialog();
        return result;
    }

    /// <summary>
    /// The dialog service is built from the current materials and the first material's country
    /// code; the return value is whatever OpenSteel passed to its callback, and stays null if the
    /// callback never ran.
    /// </summary>
    private GeneralCssWsData OpenGcssDialog(GeneralCssWsData wsData)
    {
        var data = GetMaterialData();

        var materialDict = new ConversionTableAdapter(data.ToDictionary(k => k.Id));

        var countryCode = data.FirstOrDefault()!.IdMprl.CountryCode;
        var materialsWithCodeType = new MaterialsWithCodeType(data, countryCode);

        GcssDialogService gcssDialogService = SmLibraryUiService.CreateGcssDialogService(materialsWithCodeType);

        GeneralCssWsData result = null;
        gcssDialogService.OpenSteel(wsData, data1 => { result = data1; });
        return result;
    }

    /// <summary>
    /// When a material is chosen, it is added to the cross-section wrapper collection, inside an
    /// undo/redo transaction when the service supports one, and AddMaterial then updates the feed
    /// and reports the id.
    /// </summary>
    public void ShowAddMaterialDialog(MaterialType type, Action<int> materialAdded)
    {
        MprlNavigator.MaterialTypeDialog(type, (MaterialMprlData material) =>
        {
            if (material != null)
            {
                ITransactionalUrService transactionalUrService = Wrapper.Context?.Resolve<IUrService>() as ITransactionalUrService;
                var transactionId = transactionalUrService?.BeginTransaction("Change material data of the " + GetType().Name);

                CrossSectionHelper2.MaterialTestAndAdd(this.Wrapper.Context.Resolve<IDiWrapperCollection>(CWrDataID.WRDATA_CSS.ToString()), material, false);

                transactionalUrService?.CommitTransaction(transactionId!.Value);
                this.AddMaterial(material, materialAdded);
            }
        }, countryCode.GetCodeType());
    }

    /// <summary>
    /// Reuses an existing entry with the same name, country code and type that is not user-edited.
    /// Otherwise it adds the material under the largest key plus one. For example, keys {1,2,3}
    /// with no match give id 4, and an empty feed gives id 1.
    /// </summary>
    public void AddMaterial(MaterialMprlData mat,
      Action<int> selectedMprlIdCallback)
    {
        Dictionary<int, MyMaterialData> materials = materialsDataFeed.GetValue();

        int firstId = materials.Count > 0 ? materials.Keys.Max() : 0;
        int newMatId = firstId + 1;
        // FirstOrDefault yields 0 when nothing matches, so an entry stored under key 0 is treated
        // as no match.
        int matchingId = materials
            .Where(x =>
            {
                var item = x.Value.Material;
                return item.Name == mat.Name && item.CountryCode == mat.CountryCode && item.Type == mat.Type &&
                       item.UserEdit != true;
            })
            .Select(x => x.Key).FirstOrDefault();
        int selectedId;
        if (matchingId != 0)
        {
            selectedId = matchingId;
        }
        else
        {
            int key = materials.Where(x => x.Key > firstId)
                .Where(x =>
                {
                    var item = x.Value.Material;
                    return item.CountryCode == mat.CountryCode && item.Type == mat.Type && item.UserEdit != true;
                })
                .Select(x => x.Key).FirstOrDefault();

            if (key != 0)
            {
                materials.Remove(key);
            }

            int assignedId = newMatId;
            materials.Add(assignedId, new MyMaterialData(mat));
            // The caller's material object takes the assigned feed key as its Id.
            mat.Id = assignedId;
            selectedId = assignedId;
        }

        // The dictionary was changed in place, so Notify tells the grid to reread it before the
        // selected id is reported.
        materialsDataFeed.Notify();

        selectedMprlIdCallback.Invoke(selectedId);
    }

    /// <summary>
    /// Runs after the section changes. A refresh during undo or redo comes first; then the dialog
    /// cache and cached characteristics are reset before the grids are rebound, so they read fresh data.
    /// </summary>
    public override void AfterModify()
    {
        this.cssDialogShapesLibrary.SetUninitialized();
        this.RaisePropertyChanged("Name");

        var urService = Container.Resolve<IUrService>();

        if (urService?.IsProcessed == true)
            Refresh();

        cssChars = null;

        // Reading CssChars goes through LibItem and may create the library item here, in which
        // case the InitializeLibItem call below returns immediately.
        PropertyGridExtension.SetObjects(myCharsPG, CssChars);

        InitializeLibItem();
        AllPropertyRefresh();
        RaisePropertyChanged(nameof(GeometryController));
        RaisePropertyChanged(nameof(CharsController));
    }

    /// <summary>
    /// Converts the stored cross-section data into an editable model using the material table,
    /// refreshes the materials feed with materials for the first material's country code, and binds
    /// the model to the geometry grid.
    /// </summary>
    private void SetGeometryObjects()
    {
        var materialData = this.GetMaterialData();

        var materialDict = new ConversionTableAdapter(materialData.ToDictionary(k => k.Id));

        var countryCode = materialData.FirstOrDefault()!.IdMprl.CountryCode;
        var materialsWithCodeType = new MaterialsWithCodeType(materialData, countryCode);

        var css = WsSMMaterialCSSConverter.ConvertCrossSectionWsToSM(this.Wrapper.CssData, materialDict, null);
        var cssModel = this.libraryUiService.CreateModel(materialsWithCodeType, css);

        var standardCodesMaterialsDict = CssMyMaterialDataDataFeed.GetWsMaterials(materialData, CodeTypeHelper.ToCountryCode(countryCode));
        materialsDataFeed.SetValue(standardCodesMaterialsDict, true);

        myGeometryPG.SetObjects(cssModel);
    }

    /// <summary>
    /// Builds material data from the cross-section wrapper collection; the local provider ignores
    /// its arguments and always supplies the default steel.
    /// </summary>
    private List<MaterialData> GetMaterialData()
    {
        MaterialMprlData MprlDataProvider(MaterialType _, CssType cssType)
        {
            return this.Wrapper.Context.Resolve<IDefaultMaterial>().Steel;
        }

        return CssDiWrapper2.PrepareDbMaterial(this.Wrapper.Context.Resolve<IDiWrapperCollection>(CWrDataID.WRDATA_CSS.ToString()), MprlDataProvider);
    }

    /// <summary>
    /// Read only when the library item is created, so a change has no effect until the item is
    /// rebuilt.
    /// </summary>
    public bool IsDrawing2DPicture
    {
        get => myIsDrawing;
        set => myIsDrawing = value;
    }

    /// <summary>
    /// Returns early once an item exists, so repeated calls do nothing. Because myLibItem is
    /// assigned first, the CssChars read below re-enters LibItem but returns at the check instead
    /// of recursing.
    /// </summary>
    private void InitializeLibItem()
    {
        if (myLibItem != null)
            return;

        myLibItem = this.Wrapper.CreateLibItem(PictureSize, IsDrawing2DPicture);
        PropertyGridExtension.SetObjects(myCharsPG, CssChars);
        SetGeometryObjects();
        RaisePropertyChanged(nameof(CharsController));
        RaisePropertyChanged(nameof(GeometryController));
        RaisePropertyChanged(nameof(LibItem));
    }

    /// <summary>
    /// myLibItem is disposed and cleared inside the Close callback, so it stays non-null until
    /// closing completes. Without an item the callback runs immediately.
    /// </summary>
    public void CloseLibItem(Action callback = null)
    {
        if (myLibItem != null)
            myLibItem.Close(() =>
            {
                myLibItem.Dispose();
                myLibItem = null;
                callback?.Invoke();
            });
        else
            callback?.Invoke();
    }

    public Size PictureSize { set; get; }

    public string Name => this.Wrapper.Name;

    /// <summary>
    /// Setting the same value does nothing. A new value closes the library item and raises the
    /// change once closing finishes; the item is rebuilt on the next LibItem access.
    /// </summary>
    public Guid LibraryId
    {
        get => this.Wrapper.LibraryId;
        set
        {
            if (this.Wrapper.LibraryId == value)
                return;
            this.Wrapper.LibraryId = value;
            this.CloseLibItem(() => this.DiNotifyPropertyChanged(nameof(LibraryId)));
        }
    }

    /// <summary>
    /// Accessing this property creates the library item and binds the grids if needed.
    /// </summary>
    public LibCssItemVM2 LibItem
    {
        get
        {
            InitializeLibItem();
            return myLibItem;
        }
    }

    /// <summary>
    /// Cache of the characteristics, cleared by AfterModify and before a rebuild in Refresh.
    /// </summary>
    ICssCharacteristics cssChars;

    public ICssCharacteristics CssChars
    {
        // The first read after the cache is cleared asks the library item for the characteristics
        // again.
        get { return cssChars ?? (cssChars = LibItem.GetCssCharacteristics()); }
    }

    public IPropertyGridController CharsController => myCharsPG.Controller;

    public IPropertyGridController GeometryController => myGeometryPG.Controller;

    public override string ToString()
    {
        return Name;
    }

    public void Refresh()
    {
        // Does nothing before the library item has been created.
        if (myLibItem == null)
            return;

        // If the stored data object was replaced, the item is closed and rebuilt once the close
        // completes; otherwise it refreshes in place.
        if (myLibItem.ActualData != this.Wrapper.Data)
        {
            CloseLibItem(() =>
            {
                cssChars = null;
                InitializeLibItem();
                // Raised after the rebuilt item exists, so bindings read the new library item.
                this.DiNotifyPropertyChanged(nameof(LibraryId));
            });
        }
        else
        {
            myLibItem?.Refresh();
        }

        // Raised in both branches, including before a pending rebuild has finished.
        RaisePropertyChanged(nameof(GeometryController));
    }
}
