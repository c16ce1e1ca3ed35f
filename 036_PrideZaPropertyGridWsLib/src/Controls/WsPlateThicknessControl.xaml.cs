/*
 * Edits the thickness of a plate material record in two ways: typing a number into an inner number
 * view model, or stepping to or choosing a plate through a step service and a dialog. Each state
 * change reduces the DataRec to its thickness for the view model and appends the unit sign to
 * DisplayName. A typed value rewrites thickness and name in place. A stepped or dialog value
 * replaces the whole PlateMprlData. Both paths write the wrapper back into _data and call
 * SetValue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using SyneLin.Common;
using SyneLin.OpenModel;
using SyneLin.WsLib;
using SyneLin.OpenModel.Parameters;
using SyneLin.Primitives;
using PrideZa.PropertyGrid.Controls;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Presentation.Properties;
using PrideZa.Mvvm;
using PrideZa.Mvvm.Command;
using PrideZa.PropertyGrid.Controls.Dialog;
using CI.Extension;
using PrideZa.PropertyGrid.Controls.Controls.ViewModels;
using PrideZa.PropertyGrid.Controls.BuildingBlocks;
using GALVENO.Common.UnitConverters;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.PropertyGrid.DataAccess;
using System.Globalization;
using SyneLin.WsLibCssService;
using System.Windows.Input;
using CM = SyneLin.OpenModel.CrossSection;
using ValidationResult = PrideZa.PropertyGrid.DataAccess.ValidationResult;

namespace PrideZa.PropertyGrid.WsLib.Controls
{
	/// <summary>
	/// Interaction logic for WsPlateThicknessControl.xaml
	/// </summary>
	public partial class WsPlateThicknessControl : StandardPGControl<DataRec>
	{
		private DataRec _data;
		private bool _isMixedValues;
		/// <summary>
		/// Supplies the next and previous plates for the step buttons, and is told the current unit
		/// and sign whenever unit settings arrive.
		/// </summary>
		protected readonly IUnitBasedPGNumberStepsProvider<PlateMprlData> _numberStepsService;

		private const TypeUnit _defaultUnitType = TypeUnit.PlateThickness;

		public DelegateCommand OpenThicknessDialogCommand { get; }

		public DelegateCommand<RoutedEventArgs> ApplyStepCommand { get; protected set; }

		public NumberControlInnerViewModelBase<double> ThicknessViewModel { get; }

		public bool IncreaseEnabled => true;

		public bool DecreaseEnabled => true;

		public WsPlateThicknessControl(IUnitBasedPGNumberStepsProvider<PlateMprlData> numberStepsService)
			: base()
		{
			InitializeComponent();
			_numberStepsService = numberStepsService;
			ApplyStepCommand = new DelegateCommand<RoutedEventArgs>(ApplyStep);
			// Initialize view model for data (text box)

			ThicknessViewModel = new NumberControlInnerViewModelBase<double>
			{
				DefaultTypeUnit = _defaultUnitType,
				DefaultUnitSymbol = "mm"
			};
			// Validation results from the view model go to the grid, while committed numbers come
			// back through ValueSet.
			ThicknessViewModel.PropertyValidated += ThicknessViewModel_PreviewValueSet;
			ThicknessViewModel.ValueSet += ThicknessViewModel_ValueSet;

			// Initialize button
			OpenThicknessDialogCommand = new DelegateCommand(() => InvokeCommand(LibItemCommands.OpenPlateThicknessDialog, (Unwrap(_data), SetValueFromDialog)));
			DataContext = this;
		}

		protected override IEnumerable<ColumnDefinition> GetColumnDefinitions()
		{
			IEnumerable<ColumnDefinition> columnDefinitions = base.GetColumnDefinitions();
			var button = new ColumnDefinition() { Width = GridLength.Auto };
			// Appends one auto-width column after the base columns, sized to its content.
			return columnDefinitions.Concat(new[] { button });
		}

		protected override void OnStateChanged(PropertyPresenterState<DataRec> state)
		{
			base.OnStateChanged(state);
			_isMixedValues = state.PropertyValue.IsMixedValues;
			if (state.Parameters.TryGet(UnitParameters.UnitsSetting, out UnitsSetting setting))
			{
				// Uses the plate-thickness sign from the unit settings, falling back to the view
				// model's default "mm".
				string sign = setting.Setting.FirstOrDefault(e => e.Key == GALVENO.Units.UnitsEnum.PlateThickness)?.Sign ?? ThicknessViewModel.DefaultUnitSymbol;
				DisplayName = DisplayName + " [" + sign + "]";
				// The unit type comes from the Unit parameter, defaulting to PlateThickness. The
				// service may be null.
				_numberStepsService?.UpdateUnitType(state.Parameters.Get(UnitParameters.Unit, _defaultUnitType), sign);
			}

			_data = state.PropertyValue.SingleValue;
			// Reduces the possibly mixed state to thickness alone. A record without a plate counts
			// as 0.
			var thicknessState = new PropertyPresenterState<double>(state.PropertyValue.ReduceToSubtype<double>(e => Unwrap(e)?.Thickness ?? 0), state.Parameters, state.ValidationErrors);
			ThicknessViewModel.OnStateChanged(thicknessState);
		}

		private void ApplyStep(RoutedEventArgs args)
		{
			// Only NumberStepRequestEventArgs are handled. Their IsLarge flag is passed to the
			// step service.
			if (args is not NumberStepRequestEventArgs numberStepRequestEventArgs)
			{
				return;
			}

			switch (numberStepRequestEventArgs.Action)
			{
				case StepsAction.IncreaseStep:
					if (IncreaseEnabled && _numberStepsService.TryGetNextValue(Unwrap(_data), out PlateMprlData newPlate, numberStepRequestEventArgs.IsLarge))
					{
						// The whole plate is written to the record, and the text box is then
						// brought in line with its thickness.
						SetValueFromDialog(newPlate);
						ThicknessViewModel.SetValueWithoutPreviewIfChanged(newPlate.Thickness);
					}

					break;
				case StepsAction.DecreaseStep:
					if (DecreaseEnabled && _numberStepsService.TryGetPreviousValue(Unwrap(_data), out PlateMprlData oldPlate, numberStepRequestEventArgs.IsLarge))
					{
						SetValueFromDialog(oldPlate);
						ThicknessViewModel.SetValueWithoutPreviewIfChanged(oldPlate.Thickness);
					}

					break;
			}
		}

		private PlateMprlData Unwrap(DataRec singleValue)
		{
			var plateMprl = new DataWrapper<PlateMprlData>(singleValue);
			return plateMprl.Value;
		}

		/// <summary>
		/// Detaches the two handlers attached in the constructor.
		/// </summary>
		protected override void DestroyInternal()
		{
			ThicknessViewModel.PropertyValidated -= ThicknessViewModel_PreviewValueSet;
			ThicknessViewModel.ValueSet -= ThicknessViewModel_ValueSet;
		}

		#region Steel value

		/// <summary>
		/// On value changed in the viewmodel, announce a new value to the proeprty context
		/// </summary>
		/// <param name="newValue">New value</param>
		/// <param name="forceAnnounce">Request for a value change notification in the case that the value did not change in the viewmodel</param>
		private void ThicknessViewModel_ValueSet(double newValue, bool forceAnnounce = false, bool updateValue = false)
		{
			var plateMprl = new DataWrapper<PlateMprlData>(_data);
			// With no plate in the record there is nothing to edit.
			if (plateMprl.Value == null)
			{
				return;
			}
			// Check whether the values are different first
			if (_isMixedValues || !plateMprl.Value.Thickness.IsEqual(newValue))
			{
				plateMprl.Value.Thickness = newValue;
				// The name is the thickness times 1000 with at most one decimal, in invariant
				// culture: 0.0125 gives "12.5", 0.01234 gives "12.3", 0.012 gives "12".
				plateMprl.Value.Name = (newValue * 1000).ToString("#0.#", CultureInfo.InvariantCulture);
                plateMprl.Value.TableId = Guid.Empty;
				plateMprl.UpdateData();
				SetValue(_data);
			}
		}

		/// <summary>
		/// Fires during any external updates even when there was no end user input
		/// </summary>
		/// <param name="validation">Validation result</param>
		private void ThicknessViewModel_PreviewValueSet(ValidationResult validation)
		{
			ValidationChanged(validation);
		}
		#endregion

		private void SetValueFromDialog(PlateMprlData value)
		{
			// Null is ignored. Otherwise the whole PlateMprlData replaces the record's plate,
			// unlike the typed path, which edits the existing plate in place.
			if (value != null)
			{
				var plateMprl = new DataWrapper<PlateMprlData>(_data)
				{
					Value = value
				};
				plateMprl.UpdateData();
				SetValue(_data);
			}
		}
	}
}
