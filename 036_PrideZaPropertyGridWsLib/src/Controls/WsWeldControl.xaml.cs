/*
 * Edits the weld type, weld size and weld material of one or more selected records. Each incoming
 * state's DataRec values are unwrapped into WeldDataCmdProp objects. These are
 * _currentUnwrapedValue, set only when the state has a single value, and _currentUnwrapedValues,
 * one per record in state order. The weld type control, SizeViewModel and MaterialViewModel are
 * then given per-record states built from them. Edits from any of these editors are written
 * through DataWrapper onto each record in _data and announced with SetValues. Material options
 * arrive through a data feed: initialization subscribes to it and invokes a command whose
 * callback, FillMaterials, fills _materialList, and later feed messages rebuild that list through
 * OnNext.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using GALVENO.ApplicationSettings.PreDesign;
using GALVENO.UI.Common.Services;
using CommunityToolkit.Mvvm.DependencyInjection;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using SyneLin.Models.Validation;
using SyneLin.OpenModel.ModelModification;
using SyneLin.WsLib;
using SyneLin.WsLibCssService;
using PrideZa.Mvvm;
using PrideZa.Mvvm.Command;
using PrideZa.PropertyGrid.Commands;
using PrideZa.PropertyGrid.Commands.Base;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Common.PGTool;
using PrideZa.PropertyGrid.Controls;
using PrideZa.PropertyGrid.Controls.BuildingBlocks;
using PrideZa.PropertyGrid.Controls.Controls.ViewModels;
using PrideZa.PropertyGrid.DataAccess;
using PrideZa.PropertyGrid.DataFeeds;
using PrideZa.PropertyGrid.Presentation.Properties;
using PrideZa.PropertyGrid.Toolkit;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.PropertyGrid.Types;
using PrideZa.PropertyGrid.WsLib.Controls.WeldControl;
using PrideZa.PropertyGrid.WsLib.DataFeedsProvider;
using PrideZa.PropertyGrid.WsLib.Validation;
using PrideZa.SharedSettings.Extensions;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Providers;
using PrideZa.Translation;

namespace PrideZa.PropertyGrid.WsLib.Controls;

/// <summary>
/// Interaction logic for WsWeldControl.xaml
/// </summary>
public partial class WsWeldControl : StandardPGControl<DataRec>, IObserver<object>
{
    /// <summary>
    /// Tolerance for weld size comparisons: new sizes below minus this are rejected, and a record
    /// whose size differs from the new one by less than this is left untouched.
    /// </summary>
    private const double _weldSizePrecision = 1e-6;

    /// <summary>
    /// Records of the current state, in the same order as _currentUnwrapedValues; edit handlers
    /// mutate them through DataWrapper and pass this same list to SetValues.
    /// </summary>
    private IReadOnlyList<DataRec> _data;

    /// <summary>
    /// Null when the state has no single value, so single-value checks below fall back to defaults
    /// or to null comparisons.
    /// </summary>
    private WeldDataCmdProp _currentUnwrapedValue;
    /// <summary>
    /// Indexed with the same i that the state.PropertyValue.Select lambdas receive, so it has to be
    /// refreshed before any sub-state is built.
    /// </summary>
    private IReadOnlyList<WeldDataCmdProp> _currentUnwrapedValues;

    /// <summary>
    /// Material feed subscription made in OnStateInitialized and disposed in DestroyInternal.
    /// </summary>
    private IDisposable materialDataFeedDispose;
    /// <summary>
    /// Weld size increment read from the general settings; ApplyStep snaps sizes to whole multiples
    /// of it.
    /// </summary>
    internal double _step;

    public NumberControlInnerViewModelWSteps<double> SizeViewModel { get; }

    /// <summary>
    /// Converts between the stored size and the displayed size; its WeldSizeType and WeldTypeCode
    /// are set from the state before sizes are converted.
    /// </summary>
    internal WeldSizeConverter WeldSizeConverter { get; }

    public ComboboxInnerViewModel<int, string> MaterialViewModel { get; }

    public DelegateCommand AddCommand { get; }

    public DelegateCommand<RoutedEventArgs> ApplyStepCommand { get; }

    /// <summary>
    /// When true there is no common size to step from, so ApplyStep does nothing.
    /// </summary>
    public bool IsMixedValues { get; private set; }

    /// <summary>
    /// Material entries in combobox order, with the automatic entry (Id -1) first when the code
    /// uses it; filled once by FillMaterials and replaced by feed messages.
    /// </summary>
    protected readonly List<MaterialMprlData> _materialList = new List<MaterialMprlData>();

    /// <summary>
    /// Initializes a new instance of the <see cref="WsWeldControl"/> class.
    /// </summary>
    public WsWeldControl()
    {
        this.InitializeComponent();

        // The XAML binds directly to this control's view models and commands.
        this.DataContext = this;

        // Starts with no value and a millimetre unit; UpdateUnitSymbol may replace the symbol once
        // a units setting arrives.
        this.SizeViewModel = new NumberControlInnerViewModelWSteps<double>(null, 0)
        {
            StepsEnabled = true,
            DefaultTypeUnit = ConnectionPlugInUnits.c_Millimeter,
            DefaultUnitSymbol = "mm",
        };

        this.WeldSizeConverter = new WeldSizeConverter();

        // Validation results are forwarded to the grid, and accepted values are written to the
        // records; both handlers are removed again in DestroyInternal.
        SizeViewModel.PropertyValidated += WeldSizeControl_PreviewValueSet;
        SizeViewModel.ValueSet += WeldSizeControl_ValueSet;

        this.MaterialViewModel = new ComboboxInnerViewModel<int, string>();
        MaterialViewModel.ValueSet += MaterialViewModel_ValueSet;

        this.AddCommand = new DelegateCommand(AddCommandExecute);
        this.ApplyStepCommand = new DelegateCommand<RoutedEventArgs>(ApplyStep);
        // The settings accessor is resolved from the Ioc container; GetRequiredService throws if
        // no IServiceProvider is registered.
        var sett = SharedSettings.Extensions.ServiceProviderExtensions.GetRequiredSettingsAccessor<
            GeneralSettings, WindowsUserProvider, GeneralSettingsFactoryProvider>(Ioc.Default.GetRequiredService<IServiceProvider>());
        // The increment is read once, so a later settings change does not reach an existing
        // control.
        this._step = sett.Fetch(x => x.ApplicationUnits.ControllerIncrements.WeldSize);
    }

    /// <summary>
    /// Releases the feed subscription and detaches the handlers attached in the constructor, so the
    /// view models hold no references back to this control.
    /// </summary>
    protected override void DestroyInternal()
    {
        this.materialDataFeedDispose?.Dispose();
        this.SizeViewModel.PropertyValidated -= this.WeldSizeControl_PreviewValueSet;
        this.SizeViewModel.ValueSet -= this.WeldSizeControl_ValueSet;
        this.MaterialViewModel.ValueSet -= this.MaterialViewModel_ValueSet;
    }

    /// <summary>
    /// The label column shares a size group so labels line up across grid rows.
    /// </summary>
    protected override IEnumerable<ColumnDefinition> GetColumnDefinitions()
    {
        //  No Index                      Width                    Sample
        //   0 LabelColumn                Auto                  [ My text    ]
        //   1 Editor MinWidth=40 Auto    Auto                  [ 50         ]
        //   2 Units                      44                          [ mm ]
        //   3 <Free space>               1*                   
        //   4 DefaultValue               Auto
        return new[]
        {
            new ColumnDefinition { Width = GridLength.Auto, SharedSizeGroup = _actualLabelColumnSharedSizeGroup },
            new ColumnDefinition { MinWidth = 40, Width = GridLength.Auto },
            new ColumnDefinition { Width = new GridLength(44) },
            new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
            new ColumnDefinition { Width = GridLength.Auto },
        };
    }

    /// <summary>
    /// Runs on the first state only; unlike OnStateChanged it sets the weld type options,
    /// subscribes to the material feed, requests the material list and repairs unresolved
    /// materials.
    /// </summary>
    protected override void OnStateInitialized(PropertyPresenterState<DataRec> state)
    {
        base.OnStateChanged(state);

        UpdateUnitSymbol(state);

        // Stored before any sub-state is built, because the helpers below index
        // _currentUnwrapedValues by record position.
        this._data = state.PropertyValue.Values;
        this._currentUnwrapedValue = state.PropertyValue.SingleValue != null
            ? Unwrap(state.PropertyValue.SingleValue)
            : null;
        this._currentUnwrapedValues = state.PropertyValue.Values.Select(Unwrap).ToList();

        // Weld type options are applied only here, so later states keep the options from
        // initialization.
        if (state.Parameters.TryGet(LibItemParameters.WeldTypeOptions, out Func<IEnumerable<WeldTypeCode>> availableWelds))
        {
            this.weldTypeControl.SetOptions(availableWelds());
        }

        // Null when the parameter is absent, in which case UpdateWeldSizeType keeps the previous
        // size type.
        var weldSizeType = state.Parameters.TryGet(LibItemParameters.WeldSizeType, out Func<WeldSizeType> weldSizeFunc)
            ? (WeldSizeType?)weldSizeFunc()
            : null;

        this.UpdateWeldSizeType(weldSizeType);
       
        // Runs before SetWeldSizeState so that WeldSizeConverter already holds the current weld
        // type when sizes are converted.
        this.SetWeldTypeState(state);

        //material - data feed
        this.materialDataFeedDispose = GetDataFeed<MaterialDataFeedMessage>(LibItemDataFeeds.AddEditMaterialDataDataFeed).Subscribe(this);

        //weld size
        this.SetWeldSizeState(state, weldSizeType);

        //init feed
        InvokeCommand(LibItemCommands.InitializeMaterialDataFeed, (_currentUnwrapedValue?.Material, string.Empty,(Action<MaterialDataFeedMessage, int>)FillMaterials));

        // Replaces materials with Id 0 by list entries of the same name and table; it changes
        // nothing while _materialList is still empty.
        ValidateCurrentValues();
        SetAutomationId(state);

        IsMixedValues = state.PropertyValue.IsMixedValues;
    }

    /// <summary>
    /// Handles every later state; the material selection is rebuilt from the options already in
    /// MaterialViewModel instead of requesting the feed again.
    /// </summary>
    protected override void OnStateChanged(PropertyPresenterState<DataRec> state)
    {
        base.OnStateChanged(state);

        UpdateUnitSymbol(state);

        this._data = state.PropertyValue.Values;
        this._currentUnwrapedValue = state.PropertyValue.SingleValue != null
            ? Unwrap(state.PropertyValue.SingleValue)
            : null;
        this._currentUnwrapedValues = state.PropertyValue.Values.Select(Unwrap).ToList();

        var weldSizeType = state.Parameters.TryGet(LibItemParameters.WeldSizeType, out Func<WeldSizeType> weldSizeFunc)
            ? (WeldSizeType?)weldSizeFunc()
            : null;

        this.UpdateWeldSizeType(weldSizeType);

        this.SetMaterialState(state);

        this.SetWeldTypeState(state);

        this.SetWeldSizeState(state, weldSizeType);

        SetAutomationId(state);

        IsMixedValues = state.PropertyValue.IsMixedValues;
        // Raised so that bindings on IsMixedValues refresh, since the property has a plain private
        // setter.
        this.NotifyPropertyChanged(nameof(IsMixedValues));
    }

    /// <summary>
    /// The tooltip stays empty without a size type. It reads effective throat when the single weld
    /// type is EffectiveThroat, and otherwise leg size or throat thickness depending on the size
    /// type.
    /// </summary>
    private void SetWeldSizeState(PropertyPresenterState<DataRec> state, WeldSizeType? weldSizeType)
    {
        string tooltip = string.Empty;
        if (weldSizeType != null)
        {
            if (_currentUnwrapedValue?.WeldType == WeldTypeCode.EffectiveThroat)
            {
                tooltip = PrideZa.Translation.Resources.EffectiveThroat;
            }
            else
            {
                tooltip = weldSizeType.IsLegSize() ? PrideZa.Translation.Resources.LegSize : PrideZa.Translation.Resources.WeldDataControl2_ThroatThickness;
            }
        }

        // Each record's stored size is converted for display, and a record with no unwrapped value
        // shows 0.
        this.SizeViewModel.OnStateChanged(
            new PropertyPresenterState<double>(
                state.PropertyValue.Select((e, i) => (double)this.WeldSizeConverter.Convert(_currentUnwrapedValues[i]?.Size ?? 0, typeof(double), null, System.Globalization.CultureInfo.InvariantCulture)),
                state.Parameters.Set<object>(PropertyParameter.ControlTooltip, tooltip),
                state.ValidationErrors));

        // The |= keeps any read-only flag already set by the state and adds it when any record is
        // FilletL2S or None, whose sizes WeldTypeControl_ValueSet sets to 0; steppers are disabled
        // whenever the field is read-only.
        this.SizeViewModel.IsReadOnly |= _currentUnwrapedValues.Exists(w => w?.WeldType is WeldTypeCode.FilletL2S or WeldTypeCode.None);
        this.SizeViewModel.StepsEnabled = !this.SizeViewModel.IsReadOnly;
    }

    /// <summary>
    /// Uses Id -1 when there is no single material, which selects the automatic option if present
    /// and otherwise the first option; the lambda ignores the record, so every record shows the
    /// same selection.
    /// </summary>
    private void SetMaterialState(PropertyPresenterState<DataRec> state)
    {
        var newMaterialId = _currentUnwrapedValue?.Material?.Id ?? -1;

        var materialState = state
            .WithPropertyValue(state.PropertyValue.ReduceToSubtype(e => new ComboboxPropertyValue<int, string>(MaterialViewModel.Options.FirstOrDefault(a => a.Value == newMaterialId) ?? MaterialViewModel.Options.FirstOrDefault(), MaterialViewModel.Options)));

        this.MaterialViewModel.OnStateChanged(materialState);
    }

    /// <summary>
    /// A null size type leaves both the weld type control and the converter unchanged.
    /// </summary>
    private void UpdateWeldSizeType(WeldSizeType? weldSizeType)
    {
        if (weldSizeType != null)
        {
            this.weldTypeControl.WeldSizeType = weldSizeType.Value;
            WeldSizeConverter.WeldSizeType = weldSizeType.Value;
        }
    }

    /// <summary>
    /// Takes the Length unit symbol from the units setting, or mm when no Length entry exists. It
    /// puts the symbol in brackets after DisplayName and uses it as the size unit.
    /// </summary>
    private void UpdateUnitSymbol(PropertyPresenterState<DataRec> state)
    {
        if (state.Parameters.TryGet(PrideZa.PropertyGrid.Toolkit.Units.UnitParameters.UnitsSetting, out var unitsSetting))
        {
            var newSymbol = unitsSetting.Setting.Find(e => e.Key == GALVENO.Units.UnitsEnum.Length)?.Sign ?? "mm";
            this.DisplayName += " [" + newSymbol + "]";
            this.SizeViewModel.DefaultUnitSymbol = newSymbol;
        }
    }

    /// <summary>
    /// The default is the first default weld for the ECEN code, whatever code type the state
    /// carries. Records without a value show that default, and the converter gets the single weld
    /// type or the default.
    /// </summary>
    private void SetWeldTypeState(PropertyPresenterState<DataRec> state)
    {
        var defaultWeldType = WeldTypeCodeImageProvider.GetDefaultWelds(CodeType.ECEN).First();

        var newWeldType = _currentUnwrapedValue?.WeldType ?? defaultWeldType;
        var weldTypeState = state
            .WithPropertyValue(state.PropertyValue.Select((e, i) => _currentUnwrapedValues[i]?.WeldType ?? defaultWeldType));

        this.weldTypeControl.OnStateChanged(weldTypeState);

        WeldSizeConverter.WeldTypeCode = newWeldType;
    }

    /// <summary>
    /// Automation ids are suffixed with the state's display name, so several weld rows get distinct
    /// ids.
    /// </summary>
    private void SetAutomationId(PropertyPresenterState<DataRec> state)
    {
        var id = state.DisplayName;

        this.SizeViewModel.AutomationId = "WeldSizeText_" + id;
        this.MaterialViewModel.AutomationId = "WeldMaterialSelector_" + id;
    }

    /// <summary>
    /// Callback of the material feed init command; id -2 keeps each record's own material, and any
    /// other id selects that material for every record. The list is built only on the first call.
    /// </summary>
    protected void FillMaterials(MaterialDataFeedMessage message, int id)
    {
        var codeType = Store.State.Parameters.Get(LibItemParameters.CodeType, CodeType.ECEN);

        if (!this._materialList.Any())
        {
            this._materialList.AddRange(FilterAndAddAutomatic(message.GetMaterialDataList(MaterialType.ConnectionWeldMaterial), codeType));
        }

        var options = this._materialList.Select(e => new ComboboxPropertyOption<int, string>(e.Id, e.Name));
        // Caches one combobox value per selected option id, so records with the same material
        // share one ComboboxPropertyValue.
        var materialValues = new Dictionary<int?, ComboboxPropertyValue<int, string>>();
        this.MaterialViewModel.OnStateChanged(
                Store.State.WithPropertyValue(
                Store.State.PropertyValue.Select((e, i) =>
                {
                    var _currentUnwrapedMaterial = _currentUnwrapedValues[i]?.Material;

                    // For example, with id -2 a record whose material has Id 5 gets myId 5, and a
                    // record without a material gets the first option's id.
                    var myId = id == -2
                            // ReSharper disable once PossibleNullReferenceException
                            ? _currentUnwrapedMaterial?.Id ?? options.FirstOrDefault()?.Value
                            : id;

                    if (!materialValues.TryGetValue(myId, out ComboboxPropertyValue<int, string> materialValue))
                    {
                        // Id 0 marks a material not yet resolved against the list; it is matched
                        // by name, and a cached value for the matched id is reused.
                        if (myId == 0)
                        {
                            var m = this._materialList.FirstOrDefault(m => m.Name == _currentUnwrapedMaterial?.Name);
                            if (m != null)
                            {
                                myId = m.Id;
                                if (materialValues.TryGetValue(myId, out materialValue))
                                {
                                    return materialValue;
                                }
                            }
                        }

                        // An unknown id falls back to the first option, and the value is cached
                        // under the selected option's id. For example, myId 7 missing from the
                        // list is stored under the first option's id.
                        materialValue = new ComboboxPropertyValue<int, string>(options.FirstOrDefault(o => o.Value == myId) ?? options.FirstOrDefault(), options);

                        if (materialValues.ContainsKey(materialValue.SelectedOption.Value))
                        {
                            materialValues[materialValue.SelectedOption.Value] = materialValue;
                        }
                        else
                        {
                            materialValues.Add(materialValue.SelectedOption.Value, materialValue);
                        }
                    }

                    return materialValue;
                })));
    }

    /// <summary>
    /// Ignores messages without the weld material flag. Otherwise it rebuilds the list and keeps
    /// the current selection, following a replacement when the replaced id is the one selected.
    /// </summary>
    private void HandleMaterialDataFeedMessage(MaterialDataFeedMessage message)
    {
        if (!message.MaterialType.HasFlag(MaterialType.ConnectionWeldMaterial))
        {
            return;
        }

        var codeType = Store.State.Parameters.Get(LibItemParameters.CodeType, CodeType.ECEN);
        this._materialList.Clear();
        this._materialList.AddRange(FilterAndAddAutomatic(message.GetMaterialDataList(MaterialType.ConnectionWeldMaterial), codeType));

        var options = this._materialList.Select(e => new ComboboxPropertyOption<int, string>(e.Id, e.Name));

        // The selected option comes from the view model, so any selection the user has made
        // survives the rebuild.
        int id = MaterialViewModel.SelectedOption.Value;

        if (message.ReplacedItem != null && message.ReplacedItem.ReplacedMprlId == id)
        {
            id = message.ReplacedItem.NewMprlId;
        }

        var newValue = new ComboboxPropertyValue<int, string>(options.FirstOrDefault(e => e.Value == id) ?? options.FirstOrDefault(), options);
        this.MaterialViewModel.OnStateChanged(
            Store.State.WithPropertyValue(
            Store.State.PropertyValue.ReduceToSubtype(e => newValue)));
    }

    /// <summary>
    /// Gets the list of <see cref="MaterialMprlData"/> items based on the provided <see cref="CodeType"/>.
    /// </summary>
    /// <param name="materialData">The material data.</param>
    /// <param name="codeType">The code type.</param>
    /// <returns>The list of <see cref="MaterialMprlData"/> items.</returns>
    private static IList<MaterialMprlData> FilterAndAddAutomatic(IEnumerable<MaterialData> materialData, CodeType codeType)
    {
        // Adds an automatic entry (Id -1, localized name) when the code type uses automatic welds,
        // then each non-null IdMprl of weld type. If nothing results, it adds the code's default
        // welding material, so the list is never empty.
        var result = new List<MaterialMprlData>();
        if (codeType.UsesAutomaticWeld())
        {
            var automatic = new MaterialMprlData
            {
                CountryCode = codeType,
                Name = PrideZa.Translation.Resources.EnumValue_Automatic,
                Type = MaterialType.ConnectionWeldMaterial,
                Id = -1
            };
            result.Add(automatic);
        }

        result.AddRange(materialData.Select(i => i?.IdMprl).Where(i => i != null).Where(i => i.Type == MaterialType.ConnectionWeldMaterial));
        if (!result.Any())
        {
            result.Add(MaterialMprlData.DefaultWeldingMaterial(codeType));
        }

        return result;
    }

    /// <summary>
    /// Each call wraps the record in a new DataWrapper and returns its Value.
    /// </summary>
    private static WeldDataCmdProp Unwrap(DataRec dataRec)
    {
        var weldCmd = new DataWrapper<WeldDataCmdProp>(dataRec);
        return weldCmd.Value;
    }

    private void WeldSizeControl_PreviewValueSet(ValidationResult validation)
    {
        ValidationChanged(validation);
    }

    /// <summary>
    /// The displayed value is converted back to stored units first. Records whose size is already
    /// within tolerance are skipped, and SetValues runs only when at least one record changed.
    /// </summary>
    private void WeldSizeControl_ValueSet(double newValue, bool forceAnnounce, bool updateValue)
    {
        newValue = (double)this.WeldSizeConverter.ConvertBack(newValue, typeof(double), null, System.Globalization.CultureInfo.InvariantCulture);
        if (newValue < -_weldSizePrecision)
        {
            return;
        }

        bool any = false;

        foreach (var dataRecord in this._data)
        {
            var weldCmdPropWrapper = new DataWrapper<WeldDataCmdProp>(dataRecord);
            if (Math.Abs(weldCmdPropWrapper.Value.Size - newValue) < _weldSizePrecision)
            {
                continue;
            }

            weldCmdPropWrapper.Value.Size = newValue;
            weldCmdPropWrapper.UpdateData();

            any = true;
        }

        if (any)
        {
            SetValues(this._data, forceAnnounce, updateValue);
        }
    }

    /// <summary>
    /// Records already of the new type are skipped; switching to FilletL2S or None also sets the
    /// size to 0, matching the read-only size those types get in SetWeldSizeState.
    /// </summary>
    private void WeldTypeControl_ValueSet(WeldTypeCode newValue, bool forceAnnounce, bool updateValue)
    {
        bool any = false;

        foreach (var dataRecord in this._data)
        {
            var weldCmdPropWrapper = new DataWrapper<WeldDataCmdProp>(dataRecord);
            if (weldCmdPropWrapper.Value.WeldType == newValue)
            {
                continue;
            }

            weldCmdPropWrapper.Value.WeldType = newValue;
            if (newValue == WeldTypeCode.FilletL2S || newValue == WeldTypeCode.None)
            {
                weldCmdPropWrapper.Value.Size = 0;
            }

            weldCmdPropWrapper.UpdateData();
            any = true;
        }

        if (any)
        {
            SetValues(this._data, forceAnnounce, updateValue);
        }
    }

    /// <summary>
    /// Returns early when the chosen material matches the single current one; with mixed values
    /// _currentUnwrapedValue is null, so any found material is written.
    /// </summary>
    private void MaterialViewModel_ValueSet(ComboboxPropertyValue<int, string> newValue, bool forceAnnounce = false, bool updateValue = false)
    {
        var newMaterial = this._materialList.Find(e => newValue.SelectedOption.Value == e?.Id);
        if (_currentUnwrapedValue?.Material?.Id == newMaterial?.Id)
        {
            return;
        }

        // The automatic entry is cloned and its name cleared before storing, so the shared list
        // entry keeps its display name.
        if (newMaterial?.Id == -1)
        {
            newMaterial = newMaterial.Clone();
            newMaterial.Name = null;
        }

        // Every record gets the same material instance, so any is true whenever _data is not
        // empty.
        var any = false;
        foreach (var dataRecord in this._data)
        {
            var weldCmdPropWrapper = new DataWrapper<WeldDataCmdProp>(dataRecord);
            weldCmdPropWrapper.Value.Material = newMaterial;
            weldCmdPropWrapper.UpdateData();
            any = true;
        }

        if (any)
        {
            SetValues(this._data, forceAnnounce, updateValue);
        }
    }

    /// <summary>
    /// Opens the add-material dialog; its callback receives the new material's id, falls back to
    /// the first list entry when the id is not found, and announces with both flags set.
    /// </summary>
    private void AddCommandExecute()
    {
        InvokeCommand(LibItemCommands.OpenAddMaterialDialog, (MaterialType.ConnectionWeldMaterial, "WsWeldControl Add welding material: " + DisplayName, (Action<int>)(id =>
        {
            var newMaterial = this._materialList.Find(e => id == e?.Id) ?? this._materialList.FirstOrDefault();
            if (_currentUnwrapedValue?.Material?.Id == newMaterial?.Id)
            {
                return;
            }

            var any = false;
            foreach (var dataRecord in this._data)
            {
                var weldCmdPropWrapper = new DataWrapper<WeldDataCmdProp>(dataRecord);
                weldCmdPropWrapper.Value.Material = newMaterial;
                weldCmdPropWrapper.UpdateData();
                any = true;
            }

            if (any)
            {
                SetValues(this._data, true, true);
            }
        })));
    }

    /// <summary>
    /// Steps from the first record's size, since mixed values return early and all records share
    /// that size. Rounding to 5 decimals keeps values like 4.9999999 steps from being floored to 4.
    /// </summary>
    private void ApplyStep(RoutedEventArgs args)
    {
        if (args is not NumberStepRequestEventArgs numArgs || this.IsMixedValues)
        {
            return;
        }

        var currentValueWrapper = new DataWrapper<WeldDataCmdProp>(this._data[0]);
        double value = currentValueWrapper.Value.Size / WeldSizeConverter.ConversionKoef;

        // A large step moves five increments, a normal step one.
        int step = numArgs.IsLarge ? 5 : 1;
        switch (numArgs.Action)
        {
            case StepsAction.Increase:
                if (this.SizeViewModel.IncreaseEnabled)
                {
                    // With _step 1, a value of 4.3 floors to 4 and becomes 5, and a value of 4.0
                    // becomes 5 as well; large steps add 5 instead.
                    int increasedSteps = Convert.ToInt32(Math.Floor(Math.Round(value / _step, 5))) + step;
                    var size = _step * increasedSteps * WeldSizeConverter.ConversionKoef;

                    SetNewSizeOfWelds(size);
                }

                break;

            case StepsAction.Decrease:
                if (this.SizeViewModel.DecreaseEnabled)
                {
                    // With _step 1, a value of 4.3 ceils to 5 and becomes 4, and 4.0 becomes 3;
                    // results below zero are clamped to 0.
                    int decreasedSteps = Convert.ToInt32(Math.Ceiling(Math.Round(value / _step, 5))) - step;
                    if (decreasedSteps < 0)
                    {
                        decreasedSteps = 0;
                    }

                    var size = _step * decreasedSteps * WeldSizeConverter.ConversionKoef;

                    SetNewSizeOfWelds(size);
                }

                break;
        }
    }

    /// <summary>
    /// Writes the same size to every record and announces it, then shows the converted value in
    /// SizeViewModel so the text matches the stored size.
    /// </summary>
    private void SetNewSizeOfWelds(double newSize)
    {
        foreach (var weldDataRec in _data)
        {
            var oldCmd = new DataWrapper<WeldDataCmdProp>(weldDataRec);
            oldCmd.Value.Size = newSize;
            oldCmd.UpdateData();
        }

        SetValues(this._data, true, true);
        this.SizeViewModel.SetValueWithoutPreviewIfChanged((double)this.WeldSizeConverter.Convert(newSize, typeof(double), null, System.Globalization.CultureInfo.InvariantCulture));
    }

    /// <summary>
    /// The index i ties each unwrapped value to the record at the same position in _data. Materials
    /// with Id 0 are replaced by the list entry with the same name and table id, and one SetValues
    /// call covers all replacements.
    /// </summary>
    private void ValidateCurrentValues()
    {
        bool any = false;
        for (int i = 0; i < _currentUnwrapedValues.Count; i++)
        {
            var item = _currentUnwrapedValues[i];
            var currentMaterial = item?.Material;

            if (currentMaterial?.Id == 0)
            {
                var newMaterial = _materialList.FirstOrDefault(m => m.Name == currentMaterial?.Name && m.TableId == currentMaterial?.TableId);

                if (newMaterial != null)
                {
                    var oldCmd = new DataWrapper<WeldDataCmdProp>(this._data[i]);
                    oldCmd.Value.Material = newMaterial;

                    oldCmd.UpdateData();
                    any = true;
                }
            }
        }

        if (any)
        {
            SetValues(this._data, true, true);
        }
    }

    /// <summary>
    /// Feed completion needs no handling here.
    /// </summary>
    public void OnCompleted()
    {
    }

    /// <summary>
    /// Feed errors are ignored.
    /// </summary>
    public void OnError(Exception error)
    {
    }

    /// <summary>
    /// Only material feed messages are handled; any other value is ignored.
    /// </summary>
    public void OnNext(object value)
    {
        if (value is MaterialDataFeedMessage materialDataFeedMessage)
        {
            HandleMaterialDataFeedMessage(materialDataFeedMessage);
        }
    }
}
