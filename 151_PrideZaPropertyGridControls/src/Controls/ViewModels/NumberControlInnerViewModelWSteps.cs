/*
 * Adds step increments to the numeric editor, bounded by a minimum and maximum from the
 * constructor or the calculator's defaults. A steps provider supplies next and previous values;
 * ApplyStep clamps them, rewrites the text and commits through ApplyPreview. OnStateChanged runs
 * the base handling, then clamps and commits any out-of-range incoming value, reads whether steps
 * are enabled, and passes the current unit to a unit-based provider. IncreaseEnabled and
 * DecreaseEnabled are re-announced whenever StepsEnabled or PreviewValue changes.
 */
using System;
using System.Collections;
using System.Windows;
using PrideZa.Mvvm.Command;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Common.NumericSteps;
using PrideZa.PropertyGrid.Controls.BuildingBlocks;
using PrideZa.PropertyGrid.Controls.Controls.Views;
using PrideZa.PropertyGrid.Presentation.Properties;
using PrideZa.PropertyGrid.Toolkit.Units;

namespace PrideZa.PropertyGrid.Controls.Controls.ViewModels
{
	public abstract class NumberControlInnerViewModelWSteps<T, T2> : NumberControlInnerViewModelBase<T, T2> where T2 : struct
	{
		protected readonly IPGNumberStepsProvider<T2> _numberStepsService;

		private readonly T2 _minValue;
		private readonly T2 _maxValue;

		private bool _isStepsEnabled;

		public bool StepsEnabled
		{
			get
			{
				return _isStepsEnabled;
			}
			set
			{
				// The dependent enable flags are re-announced only on a real change.
				if (_isStepsEnabled != value)
				{
					_isStepsEnabled = value;
					RaisePropertyChanged(nameof(StepsEnabled));
					RaisePropertyChanged(nameof(IncreaseEnabled));
					RaisePropertyChanged(nameof(DecreaseEnabled));
				}
			}
		}

		public bool IncreaseEnabled
		{
			get
			{
				// Comparer.Default compares the boxed values, so T2 must be comparable; at exactly
				// the maximum, increasing is disabled.
				return StepsEnabled && Comparer.Default.Compare(PreviewValue, _maxValue) < 0;
			}
		}

		public bool DecreaseEnabled
		{
			get
			{
				return StepsEnabled && Comparer.Default.Compare(PreviewValue, _minValue) > 0;
			}
		}

		private bool _mouseWheelStepsEnabled;

		public bool MouseWheelStepsEnabled
		{
			get
			{
				return _mouseWheelStepsEnabled;
			}
			set
			{
				SetProperty(ref _mouseWheelStepsEnabled, value);
			}
		}

		private bool _showUpDownButtons;

		public bool ShowUpDownButtons
		{
			get
			{
				return _showUpDownButtons;
			}
			set
			{
				SetProperty(ref _showUpDownButtons, value);
			}
		}


		/// <summary>
		/// Every preview change re-announces both enable flags because they depend on it.
		/// </summary>
		public override T2 PreviewValue
		{
			get => base.PreviewValue; set
			{
				base.PreviewValue = value;
				RaisePropertyChanged(nameof(IncreaseEnabled));
				RaisePropertyChanged(nameof(DecreaseEnabled));
			}
		}

		public DelegateCommand<RoutedEventArgs> ApplyStepCommand { get; protected set; }

		private readonly IStepCalculator<T2> _calculator = Calculators.GetInstance<T2>();

		public NumberControlInnerViewModelWSteps(IPGNumberStepsProvider<T2> numberStepsService = null, T2? customMin = null, T2? customMax = null) : base()
		{
			_numberStepsService = numberStepsService;
			_minValue = customMin ?? _calculator.DefaultMinValue;
			_maxValue = customMax ?? _calculator.DefaultMaxValue;
			ApplyStepCommand = new(ApplyStep);
		}

		public override void OnStateChanged(PropertyPresenterState<T> state)
		{
			// A false result means the editor is focused or shows mixed values, so no clamping or
			// step setup happens then.
			if (!OnStateChangedInternal(state))
			{
				return;
			}

			var isMaxBoundBroken = _calculator.Compare(PreviewValue, _maxValue) > 0;
			var isMinBoundaryBroken = _calculator.Compare(PreviewValue, _minValue) < 0;
			// An incoming value outside the bounds is clamped and written back at once; with
			// maximum 100 and incoming 150, Value becomes "100", ApplyPreview commits 100, and the
			// step settings are not read for this state.
			if (isMaxBoundBroken || isMinBoundaryBroken)
			{
				if (isMaxBoundBroken)
				{
					Value = GetTextInternal(_maxValue);
				}
				else if (isMinBoundaryBroken)
				{
					Value = GetTextInternal(_minValue);
				}

				ApplyPreview();
				_hasChanged = false;
				return;
			}

			// When the parameter is absent, StepsEnabled keeps its previous value.
			if (state.Parameters.TryGet<bool>(PropertyParameter.EnablePropertySteps, out var enabled))
			{
				StepsEnabled = enabled;
			}

			if (StepsEnabled && _numberStepsService != null)
			{
				if (_numberStepsService is IUnitBasedPGNumberStepsProviderBase unitBasedNumberStepsProvider)
				{
					unitBasedNumberStepsProvider.UpdateUnitType(state.Parameters.Get(UnitParameters.Unit, DefaultTypeUnit), state.Parameters.Get(UnitParameters.UnitSymbol, DefaultUnitSymbol));
				}
			}
		}

		/// <summary>
		/// Only NumberStepRequestEventArgs are handled, and mixed values block stepping. A step at
		/// a bound, with steps disabled or with no provider leaves PreviewValue unchanged, yet the
		/// text is still rewritten and ApplyPreview commits if _hasChanged is set.
		/// </summary>
		private void ApplyStep(RoutedEventArgs args)
		{
			if (args is NumberStepRequestEventArgs stepArgs)
			{
				if (_isMixedValues)
				{
					return;
				}

				switch (stepArgs.Action)
				{
					case StepsAction.Increase:
						if (IncreaseEnabled)
						{
							if (_numberStepsService?.TryGetNextValue(PreviewValue, out var next, stepArgs.IsLarge) ?? false)
							{
								// Overshoot lands on the bound: with maximum 10, value 9.5 and
								// provider result 10.5, the preview becomes 10.
								if (_calculator.Compare(next, _maxValue) > 0)
									PreviewValue = _maxValue;
								else
									PreviewValue = next;
							}
						}
						break;
					case StepsAction.Decrease:
						if (DecreaseEnabled)
						{
							if (_numberStepsService?.TryGetPreviousValue(PreviewValue, out var previous, stepArgs.IsLarge) ?? false)
							{
								if (_calculator.Compare(previous, _minValue) < 0)
									PreviewValue = _minValue;
								else
									PreviewValue = previous;
							}
						}
						break;
				}
				Value = GetTextInternal(PreviewValue);
				ApplyPreview();
			}
		}
	}

	/// <summary>
	/// Variant where the property and edited types are the same, so Wrap and Unwrap are identity.
	/// </summary>
	public class NumberControlInnerViewModelWSteps<T> : NumberControlInnerViewModelWSteps<T, T> where T : struct
	{
		public NumberControlInnerViewModelWSteps(IPGNumberStepsProvider<T> numberStepsService = null, T? customMin = null, T? customMax = null) : base(numberStepsService, customMin, customMax)
		{ }

		protected override T Unwrap(T value)
		{
			return value;
		}

		protected override T Wrap(T value)
		{
			return value;
		}
	}
}
