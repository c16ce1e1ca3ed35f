/*
 * Edits a weld property (size, weld type and material) in a property grid row, for one or several
 * welds at once. State from the store reaches three inner editors: the size box, where values pass
 * through WeldSizeConverter; the weld type control; and a material combobox fed by a live
 * materials data feed. Edits flow back through SetValues, which clones every selected weld,
 * applies the change and publishes only if something differs. OnStateInitialized must run first,
 * because it subscribes to the feed and fills the material cache that later handlers and
 * ValidateCurrentValues search.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reactive;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GALVENO.ApplicationSettings.PreDesign;
using GALVENO.UI.Common.Services;
using CommunityToolkit.Mvvm.DependencyInjection;
using ConModeler.ConnectionPlugIn;
using SyneLin.Common;
using SyneLin.Connections.Data;
using SyneLin.WsLibCssService;
using PrideZa.CssDialogService;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Controls;
using PrideZa.PropertyGrid.Controls.BuildingBlocks;
using PrideZa.PropertyGrid.Controls.Controls;
using PrideZa.PropertyGrid.Controls.Controls.ViewModels;
using PrideZa.PropertyGrid.DataFeeds;
using PrideZa.PropertyGrid.Presentation.Controls;
using PrideZa.PropertyGrid.Presentation.Properties;
using PrideZa.PropertyGrid.Types;
using PrideZa.PropertyGrid.WsLib;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.SharedSettings.Extensions;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Providers;
using PrideZa.Mvvm.Command;
using PrideZa.Translation;
using ValidationResult = PrideZa.PropertyGrid.DataAccess.ValidationResult;

namespace PrideZa.LibItemsInProjectEditor.Controls;

public partial class WeldControl : StandardPGControl<WeldDataCmdProp>
{
	/// <summary>
	/// Tolerance for comparing weld sizes, so sizes closer than 1e-6 count as equal and tiny
	/// negative values from conversion are still accepted.
	/// </summary>
	private const double _weldSizePrecision = 1e-6;

	/// <summary>
	/// Subscription to the materials feed, created in OnStateInitialized and disposed in
	/// DestroyInternal.
	/// </summary>
	private IDisposable _materialDataFeedDispose;
	/// <summary>
	/// Cache of the weld materials from the last feed message; it is replaced on every message and
	/// searched by id when a material is chosen or added.
	/// </summary>
	protected readonly List<MaterialMprlData> _materialList = new List<MaterialMprlData>();
	/// <summary>
	/// Increment used by the step buttons, read once from the general settings in the constructor.
	/// </summary>
	private double _step;

	/// <summary>
	/// Gets the View Model for weld size
	/// </summary>
	public NumberControlInnerViewModelWSteps<double> SizeViewModel { get; }

	/// <summary>
	/// Translates between the stored weld size and the value shown in the size box; its weld size
	/// type and weld type code are refreshed on every state change.
	/// </summary>
	internal WeldSizeConverter WeldSizeConverter { get; }
	public ComboboxInnerViewModel<int, string> MaterialViewModel { get; }

	/// <summary>
	/// Gets the add new command
	/// </summary>
	public DelegateCommand AddCommand { get; }

	/// <summary>
	/// Gets the apply step command
	/// </summary>
	public DelegateCommand<RoutedEventArgs> ApplyStepCommand { get; }

	/// <summary>
	/// Gets a value indicating whether the property control shows mixed values.
	/// </summary>
	public bool IsMixedValues { get; private set; }

	/// <summary>
	/// Value of the single selected weld; the handlers below treat it as possibly null and use
	/// defaults in that case.
	/// </summary>
	private WeldDataCmdProp CurrentValue => Store.State.PropertyValue.SingleValue;

	/// <summary>
	/// Initializes a new instance of the WeldControl
	/// </summary>
	public WeldControl() 
	{
		InitializeComponent();
		DataContext = this;

		// Steps are on and millimetres are the default unit until UpdateUnitSymbol finds a unit
		// setting in the state.
		SizeViewModel = new NumberControlInnerViewModelWSteps<double>(null, 0, null)
		{
			StepsEnabled = true,
			DefaultTypeUnit = TypeUnit.L,
			DefaultUnitSymbol = "mm"
		};
		this.WeldSizeConverter = new WeldSizeConverter();
		SizeViewModel.PropertyValidated += WeldSizeControl_PreviewValueSet;
		SizeViewModel.ValueSet += WeldSizeControl_ValueSet;

		MaterialViewModel = new ComboboxInnerViewModel<int, string>();
		MaterialViewModel.ValueSet += MaterialViewModel_ValueSet;

		AddCommand = new DelegateCommand(AddCommandExecute);
		ApplyStepCommand = new DelegateCommand<RoutedEventArgs>(ApplyStep);

		// The weld size increment from the user's application unit settings becomes the step for
		// ApplyStep.
		var generalSettingsAccessor = Ioc.Default.GetRequiredService<IServiceProvider>()
				.GetRequiredSettingsAccessor<GeneralSettings, WindowsUserProvider, GeneralSettingsFactoryProvider>();
		_step = generalSettingsAccessor.Fetch(x => x.ApplicationUnits.ControllerIncrements.WeldSize);
	}

	/// <summary>
	/// Detaches every handler attached in the constructor and ends the feed subscription, so the
	/// view models and feed no longer call into a destroyed control.
	/// </summary>
	protected override void DestroyInternal()
	{
		_materialDataFeedDispose?.Dispose();

		SizeViewModel.PropertyValidated -= WeldSizeControl_PreviewValueSet;
		SizeViewModel.ValueSet -= WeldSizeControl_ValueSet;

		MaterialViewModel.ValueSet -= MaterialViewModel_ValueSet;
	}

	/// <summary>
	/// Gets the collection of column definitions for the current state.
	/// </summary>
	/// <returns>An enumerable collection of ColumnDefinitions that defines the layout structure of the control.</returns>
	protected override IEnumerable<ColumnDefinition> GetColumnDefinitions()
	{
		// Five columns: a label column sharing its width with other rows, then columns for the
		// editors; only the fourth column takes the remaining space.
		return new[]
		{
			new ColumnDefinition { SharedSizeGroup = _actualLabelColumnSharedSizeGroup, Width = GridLength.Auto },
			new ColumnDefinition { MinWidth = 40, Width = GridLength.Auto },
			new ColumnDefinition { Width = new GridLength(44) },
			new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
			new ColumnDefinition { Width = GridLength.Auto }
		};
	}
	/// <inheritdoc />
	protected override void OnStateInitialized(PropertyPresenterState<WeldDataCmdProp> state)
	{
		base.OnStateChanged(state);
		UpdateUnitSymbol(state);

		// Weld type options are optional; without this parameter the weld type control keeps its
		// current options.
		if (state.Parameters.TryGet(LibItemParameters.WeldTypeOptions, out Func<IEnumerable<WeldTypeCode>> weldTypeOptions))
		{
			weldTypeControl.SetOptions(weldTypeOptions());
		}

		// When no weld size type parameter is given, UpdateWeldSizeType leaves the converter and
		// weld type control as they were.
		WeldSizeType? weldSizeType = state.Parameters.TryGet(LibItemParameters.WeldSizeType, out Func<WeldSizeType> weldSizeTypeFunc) ? weldSizeTypeFunc() : null;
		UpdateWeldSizeType(weldSizeType);

		SetWeldTypeState(state);

		// Keeps only materials whose type has the Weld flag, turning the id-keyed dictionary into
		// a list.
		var materialFeed = this.GetDataFeed<Dictionary<int, MyMaterialData>>(MaterialHandlerHelpers.MaterialsFeed)
			.Select(x => x.Select(b => b.Value.Material).Where(c => c.Type.HasFlag(MaterialType.Weld)).ToList());
		_materialDataFeedDispose = materialFeed.Subscribe(HandleMaterialDataFeedMessage);
		// The current feed value is handled at once so the combobox and cache are filled before
		// ValidateCurrentValues searches the cache.
		HandleMaterialDataFeedMessage(materialFeed.GetValue());

		SetWeldSizeState(state, weldSizeType);

		ValidateCurrentValues();
		SetAutomationId(state);
		IsMixedValues = state.PropertyValue.IsMixedValues;
	}

	/// <inheritdoc />
	protected override void OnStateChanged(PropertyPresenterState<WeldDataCmdProp> state)
	{
		base.OnStateChanged(state);
		UpdateUnitSymbol(state);

		WeldSizeType? weldSizeType = state.Parameters.TryGet(LibItemParameters.WeldSizeType, out Func<WeldSizeType> weldSizeTypeFunc) ? weldSizeTypeFunc() : null;
		UpdateWeldSizeType(weldSizeType);

		SetMaterialState(state);
		SetWeldTypeState(state);
		SetWeldSizeState(state, weldSizeType);

		SetAutomationId(state);
		IsMixedValues = state.PropertyValue.IsMixedValues;
		NotifyPropertyChanged(nameof(IsMixedValues));
	}

	/// <summary>
	/// The tooltip names the size: effective throat for that weld type, otherwise throat thickness
	/// or leg size by weld size type, and stays empty without a size type. Sizes are converted for
	/// display, and the box becomes read-only when any selected weld is a fill type or no weld.
	/// </summary>
	private void SetWeldSizeState(PropertyPresenterState<WeldDataCmdProp> state, WeldSizeType? weldSizeType)
	{
		string? control_tooltip = string.Empty;
		if (weldSizeType.HasValue)
		{
			if (CurrentValue is { WeldType: WeldTypeCode.EffectiveThroat })
			{
				control_tooltip = PrideZa.Translation.Resources.EffectiveThroat;
			}
			else
			{
				control_tooltip = weldSizeType.Value.IsThroatThickness() ? PrideZa.Translation.Resources.WeldDataControl2_ThroatThickness : PrideZa.Translation.Resources.LegSize;
			}
		}

		PropertyPresenterState<double> stateNewSize = new PropertyPresenterState<double>(state.PropertyValue.Select(x => (double)WeldSizeConverter.Convert(x.Size, typeof(double), null, System.Globalization.CultureInfo.InvariantCulture)),
			state.Parameters.Set(PropertyParameter.ControlTooltip, control_tooltip),
			state.ValidationErrors);
		SizeViewModel.OnStateChanged(stateNewSize);
		// The OR keeps any read-only state the view model already set from the state.
		SizeViewModel.IsReadOnly |= Store.State.PropertyValue.Values.Any(w => w.WeldType == WeldTypeCode.FillType || w.WeldType == WeldTypeCode.NoWeld);
		SizeViewModel.StepsEnabled = !SizeViewModel.IsReadOnly;
	}

	private void SetMaterialState(PropertyPresenterState<WeldDataCmdProp> state)
	{
		int? newMaterialId = CurrentValue?.Material?.Id;
		// Selects the option whose id equals the current material id; a null id is matched against
		// -1, and when nothing matches the first option is selected.
		var stateNewMaterial = state.WithPropertyValue(state.PropertyValue.ReduceToSubtype(e =>
			new ComboboxPropertyValue<int, string>(
				MaterialViewModel.Options.FirstOrDefault(b => b.Value == newMaterialId.GetValueOrDefault(-1))
				?? MaterialViewModel.Options.FirstOrDefault(),
				MaterialViewModel.Options)));

		MaterialViewModel.OnStateChanged(stateNewMaterial);
	}

	private void UpdateWeldSizeType(WeldSizeType? weldSizeType)
	{
		if (weldSizeType != null)
		{
			weldTypeControl.WeldSizeType = weldSizeType.Value;
			WeldSizeConverter.WeldSizeType = weldSizeType.Value;
		}
	}

	private void UpdateUnitSymbol(PropertyPresenterState<WeldDataCmdProp> state)
	{
		if (state.Parameters.TryGet(UnitParameters.UnitsSetting, out GALVENO.Common.UnitConverters.UnitsSetting unitsSetting))
		{
			// Uses the sign of the special length unit, falling back to mm, and shows it after the
			// display name in brackets.
			string signSize = unitsSetting.Setting.Find(e => e.Key == GALVENO.Units.UnitsEnum.speciallength)?.Sign ?? "mm";
			DisplayName = $"{DisplayName} [{signSize}]";
			SizeViewModel.DefaultUnitSymbol = signSize;
		}
	}

	private void SetWeldTypeState(PropertyPresenterState<WeldDataCmdProp> state)
	{
		// When there is no single current value, the converter gets the first default weld type of
		// the Cis18 code.
		var defaultWeldType = GALVENO.UI.Common.Services.WeldTypeCodeImageProvider.GetDefaultWelds(CodeType.Cis18).First();
		var weldTypeCurrentValue = CurrentValue != null ? CurrentValue.WeldType : defaultWeldType;
		var stateWeldType = state.WithPropertyValue(state.PropertyValue.Select(x => x.WeldType));
		weldTypeControl.OnStateChanged(stateWeldType);
		WeldSizeConverter.WeldTypeCode = weldTypeCurrentValue;
	}

	private void SetAutomationId(PropertyPresenterState<WeldDataCmdProp> state)
	{
		var displayName = state.DisplayName;
		this.SizeViewModel.AutomationId = $"WeldSizeText_{displayName}";
		this.MaterialViewModel.AutomationId = $"WeldMaterialSelector_{displayName}";
	}

	private void HandleMaterialDataFeedMessage(List<MaterialMprlData> materials)
	{
		var codeType = Store.State.Parameters.Get(LibItemParameters.CodeType, CodeType.Cis18);

		_materialList.Clear();
		_materialList.AddRange(materials);

		// Options are rebuilt from the new list and the selection keeps the weld's current
		// material id when present, otherwise the first option.
		var options = _materialList.Select(e => new ComboboxPropertyOption<int, string>(e.Id, e.Name)).ToList();
		int? selectedId = Store.State.PropertyValue.SingleValue?.Material?.Id;
		var selected = options.Find(e => e.Value == selectedId) ?? options.FirstOrDefault();
		var newValue = new ComboboxPropertyValue<int, string>(selected, options);
		MaterialViewModel.OnStateChanged(Store.State.WithPropertyValue(
			Store.State.PropertyValue.ReduceToSubtype(_ => newValue)));
	}

	private void WeldSizeControl_PreviewValueSet(ValidationResult validation)
	{
		ValidationChanged(validation);
	}

	/// <summary>
	/// The displayed value is converted back to a stored size before it is checked and written.
	/// </summary>
	private void WeldSizeControl_ValueSet(double newValue, bool forceAnnounce, bool updateValue)
	{
		newValue = (double)WeldSizeConverter.ConvertBack(newValue, typeof(double), null, System.Globalization.CultureInfo.InvariantCulture);
		//(*)This is workaround changes condition from 0 to -epsilon that was added to make it possible to set all welds to zero in UC. 
		if (newValue < -_weldSizePrecision)
		{
			return;
		}

		SetValues(x =>
		{
			// Welds whose size already matches within the tolerance are left untouched, so
			// SetValues may find no change and publish nothing.
			if (Math.Abs(x.Size - newValue) < _weldSizePrecision)
			{
				return;
			}

			x.Size = newValue;
		}, forceAnnounce, updateValue);
	}

	/// <summary>
	/// Switching to a fill type or no weld also sets the size to 0, matching the read-only size box
	/// shown for those types.
	/// </summary>
	private void WeldTypeControl_ValueSet(WeldTypeCode newValue, bool forceAnnounce, bool updateValue)
	{
		SetValues(x =>
		{
			if (x.WeldType == newValue)
			{
				return;
			}

			x.WeldType = newValue;
			if (newValue is WeldTypeCode.FillType or WeldTypeCode.NoWeld)
			{
				x.Size = 0;
			}
		}, forceAnnounce, updateValue);
	}

	private void MaterialViewModel_ValueSet(ComboboxPropertyValue<int, string> newValue, bool forceAnnounce = false, bool updateValue = false)
	{
		// The chosen option is resolved to a cached material by id; an id not in the cache is
		// ignored.
		var newMaterial = _materialList.Find(e => newValue.SelectedOption.Value == e?.Id);
		if (newMaterial is null)
		{
			return;
		}

		if (CurrentValue?.Material?.Id == newMaterial?.Id)
		{
			return;
		}

		// For the material with id -1 the name is cleared on the object returned by Clone, not
		// assigned directly on the cached list entry.
		if (newMaterial?.Id == -1)
		{
			newMaterial = (MaterialMprlData)newMaterial.Clone();
			newMaterial.Name = null;
		}

		SetValues(x =>
		{
			x.Material = newMaterial;
		}, true, true);
	}

	/// <summary>
	/// Runs the add material command for weld materials; its callback gets the new id, looks it up
	/// in the cache and falls back to the first cached material.
	/// </summary>
	private void AddCommandExecute()
	{
		InvokeCommand(MaterialHandlerHelpers.AddMaterialCommand, (MaterialType.Weld, new Action<int>(id =>
		{
			var newMaterial = _materialList.Find(e => id == e?.Id)
							  ?? _materialList.FirstOrDefault();

			if (Store.State.PropertyValue.SingleValue?.Material?.Id == newMaterial?.Id)
			{
				return; // no change
			}

			SetValues(x =>
			{
				x.Material = newMaterial;
			}, true, true);
		})));
	}

	/// <summary>
	/// Moves the size to a multiple of the step: with step 0.5 and size 2.3, 4.6 steps floor to 4
	/// and one increase gives 2.5, while decrease takes the ceiling 5 and gives 2.0. A large step
	/// moves five steps. Requests that are not step requests, or come while values are mixed, are
	/// ignored.
	/// </summary>
	private void ApplyStep(RoutedEventArgs args)
	{
		var eventArgs = args as NumberStepRequestEventArgs;
		if (eventArgs is null || IsMixedValues) return;
		var currentValue = Store.State.PropertyValue.SingleValue.Size;
		var turns = eventArgs.IsLarge ? 5 : 1;

		switch (eventArgs.Action)
		{
			case StepsAction.Increase:
				{
					if (!SizeViewModel.IncreaseEnabled)
						break;
					// Rounding to five decimals first removes float noise, so 0.3 / 0.1 =
					// 2.9999999999999996 becomes 3 and does not floor to 2.
					var oldStepsOverZero = Convert.ToInt32(Math.Floor(Math.Round(currentValue / _step, 5)));
					var newStepsOverZero = oldStepsOverZero + turns;
					var newSize = _step * newStepsOverZero;
					SetNewSizeOfWelds(newSize);
					break;
				}
			case StepsAction.Decrease:
				{
					if (!SizeViewModel.DecreaseEnabled)
						break;
					var oldStepsOverZero = Convert.ToInt32(Math.Ceiling(Math.Round(currentValue / _step, 5)));
					var newStepsOverZero = oldStepsOverZero - turns;
					// The step count never goes below zero, so decreasing from 0.2 with step 0.5
					// gives 0.
					newStepsOverZero = newStepsOverZero < 0 ? 0 : newStepsOverZero;
					var newSize = _step * newStepsOverZero;
					SetNewSizeOfWelds(newSize);
					break;
				}
		}
	}

	private void SetNewSizeOfWelds(double newSize)
	{
		SetValues(x =>
		{
			x.Size = newSize;
		}, true, true);

		// The new size is also written into the size box, since the change did not come from the
		// box itself.
		SizeViewModel.SetValueWithoutPreviewIfChanged(newSize);
	}

	/// <summary>
	/// A current material with id 0 is replaced by the cached material with the same name and table
	/// id, where a missing table id compares as Guid.Empty. With no current material, null differs
	/// from 0 and nothing is replaced.
	/// </summary>
	private void ValidateCurrentValues()
	{
		SetValues(x =>
		{
			var currentMaterial = CurrentValue?.Material;

			if (currentMaterial?.Id != 0)
			{
				return;
			}

			var materialWithNewId = _materialList.Find(m => m.Name == currentMaterial?.Name
																		&& m.TableId == (currentMaterial?.TableId ?? Guid.Empty));
			if (materialWithNewId != null)
			{
				x.Material = materialWithNewId;
			}
		}, true, true);
	}

	/// <summary>
	/// Every selected weld is copied into a new WeldDataCmdProp and edited by f, so the values in
	/// the store are not changed in place; with no selected values nothing happens.
	/// </summary>
	private void SetValues(Action<WeldDataCmdProp> f, bool forceAnnounce, bool updateValue)
	{
		var current = Store.State.PropertyValue;
		if (current.Values.Count == 0)
		{
			return;
		}

		var newValue = current.Values.Select(x =>
		{
			var clone = new WeldDataCmdProp
			{
				Size = x.Size,
				WeldType = x.WeldType,
				Material =  x.Material
			};

			f(clone);
			return clone;
		}).ToList();

		// The change is published when any edited clone differs from the value it was copied from;
		// if every edited weld still equals its own current value, nothing is written.
		if (newValue.Zip(current.Values, (e, d) => !Equals(d, e)).Any(changed => changed))
		{
			SetValues(newValue, forceAnnounce, updateValue);
		}
	}
}
