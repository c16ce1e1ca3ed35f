/*
 * Edits a numeric property as text: the T property value is unwrapped into a T2 number, formatted
 * into Value for display, and parsed back when the user types or leaves the field. OnStateChanged
 * loads presenter state, the Value setter reports validation only, and ApplyPreview, bound to
 * ApplyPreviewCommand, commits the parsed number through RaiseSetValue. Formatting and parsing use
 * unit converters found in the property parameters and fall back to culture-based number handling;
 * GetValue parses only double and int for T2.
 */
using CI.Extension;
using GALVENO;
using SyneLin.Common;
using PrideZa.Mvvm.Command;
using PrideZa.Mvvm.Vm;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Controls.BuildingBlocks;
using PrideZa.PropertyGrid.Controls.Properties;
using PrideZa.PropertyGrid.DataAccess;
using PrideZa.PropertyGrid.Presentation.Properties;
using PrideZa.PropertyGrid.Toolkit.Units;
using LanguageExt;
using System;
using System.Globalization;
using System.Linq;
using System.Threading;

namespace PrideZa.PropertyGrid.Controls.Controls.ViewModels
{
	using Resources = PrideZa.PropertyGrid.Controls.Properties.Resources;

	public abstract partial class NumberControlInnerViewModelBase<T, T2> : InnerPGControlViewModelBase<T>
	{
		private string _automationId = "";

		public string AutomationId
		{
			get => _automationId;
			set => SetProperty(ref _automationId, value);
		}

		private bool _isValid;
		private string _inputTooltip;

		public string DefaultUnitSymbol = "m";

		protected bool _isMixedValues;

		/// <summary>
		/// Set on every text change and cleared at the end of an applied state, so ApplyPreview
		/// commits only after the text changed since the last state.
		/// </summary>
		protected bool _hasChanged;

		public string InputTooltip
		{
			get => _inputTooltip;
			set => SetProperty(ref _inputTooltip, value);
		}

		protected bool _isKeyboardFocused;

		/// <summary>
		/// Nothing happens while focus is held, and presenter states leave the text alone then. On
		/// focus loss with one value, parsable text is replaced by the formatted PreviewValue
		/// rather than the typed number, and unparsable text stays. With mixed values, parsable
		/// text is reformatted and unparsable text reverts to the MultipleValues text.
		/// </summary>
		public bool IsKeyboardFocused
		{
			set => SetProperty(ref _isKeyboardFocused, value, () =>
			{
				if (_isKeyboardFocused)
				{
					return;
				}

				if (!_isMixedValues)
				{
					GetValue().IfLeft(x => this.SetValueIfChanged(GetTextInternal(PreviewValue)));
				}
				else
				{
					GetValue().IfLeft(x => SetValueIfChanged(GetTextInternal(x)));
					GetValue().IfRight(x => SetValueIfChanged(Resources.MultipleValues));
				}
			});
		}

		protected string _value;

		public string Value
		{
			get => _value;
			set
			{
				// A changed text marks the edit. Text equal to the formatted preview while valid
				// is only reformatting and raises nothing; otherwise the parse result is raised as
				// validation, Valid or the error, without committing.
				if (SetValueIfChanged(value))
				{
					_hasChanged = true;

					if (_value == GetTextInternal(_previewValue) && _isValid)
					{
						// it means it has been only formatted
						return;
					}

					var result = GetValue();
					result.IfLeft(x => RaisePropertyValidated(ValidationResult.Valid));
					result.IfRight(RaisePropertyValidated);
				}
			}
		}

		/// <summary>
		/// Plain string comparison; on a difference it raises a Value change but skips the setter's
		/// validation and change marking.
		/// </summary>
		protected bool SetValueIfChanged(string newValue)
		{
			if (_value != newValue)
			{
				_value = newValue;
				RaisePropertyChanged(nameof(Value));
				return true;
			}

			return false;
		}

		/// <summary>
		/// PreviewValue is updated only when the new text differs from the current one; nothing is
		/// validated or committed.
		/// </summary>
		public bool SetValueWithoutPreviewIfChanged(T newValue)
		{
			if (SetValueIfChanged(GetTextInternal(newValue)))
			{
				PreviewValue = Unwrap(newValue);
				return true;
			}

			return false;
		}

		public bool IsValid
		{
			get => _isValid;
			set => SetProperty(ref _isValid, value);
		}

		protected PropertyParameters _propertyParameters;

		private T2 _previewValue;

		public virtual T2 PreviewValue
		{
			get => _previewValue; set
			{
				_previewValue = value;
				RaisePropertyChanged(nameof(PreviewValue));
			}
		}

		public DelegateCommand ApplyPreviewCommand { get; protected set; }

		public NumberControlInnerViewModelBase() : base()
		{
			ApplyPreviewCommand = new(ApplyPreview);
		}

		/// <summary>
		/// Does nothing unless the text changed; parsable text is wrapped back into T and raised
		/// with both flags set, and unparsable text re-raises its validation error.
		/// </summary>
		protected void ApplyPreview()
		{
			if (_hasChanged)
			{
				var result = GetValue();
				result.IfLeft(x => RaiseSetValue(Wrap(x), true, true));
				result.IfRight(RaisePropertyValidated);
			}
		}

		protected abstract T2 Unwrap(T value);

		protected abstract T Wrap(T2 value);

		public TypeUnit DefaultTypeUnit = TypeUnit.Undefined;

		public override void OnStateChanged(PropertyPresenterState<T> state)
		{
			OnStateChangedInternal(state);
		}

		/// <summary>
		/// Returns true only when a single value was loaded into PreviewValue and Value. It returns
		/// false while the field has keyboard focus or the objects hold mixed values, and
		/// subclasses use that to skip further work. Validity and tooltip are refreshed in every
		/// case.
		/// </summary>
		protected virtual bool OnStateChangedInternal(PropertyPresenterState<T> state)
		{
			_isMixedValues = false;
			_propertyParameters = state.Parameters;

			IsReadOnly = state.IsReadOnly;
			AutomationId = state.Parameters.Get(PropertyParameter.AutomationId, string.Empty);
			var val = state.PropertyValue;
			// A null error list counts as no errors.
			if ((state.ValidationErrors?.Count ?? 0) == 0)
			{
				IsValid = true;
				InputTooltip = state.Parameters.Get<object>(PropertyParameter.ControlTooltip)?.ToString();
			}
			else
			{
				IsValid = false;
				InputTooltip = string.Join(Environment.NewLine, state.ValidationErrors.Select(e => e.Message));
			}

			if (_isKeyboardFocused)
			{
				return false;
			}

			if (val.IsMixedValues)
			{
				SetValueIfChanged(Resources.MultipleValues);
				_isMixedValues = true;
				return false;
			}

			var value = val.SingleValue;
			PreviewValue = Unwrap(value);
			var newVal = GetTextInternal(value);

			// Equal text needs no update. Different text goes through the Value setter, which may
			// raise validation, and the change mark it sets is cleared below.
			if (newVal == _value)
			{
				SetValueIfChanged(newVal);
			}
			else
			{
				Value = newVal;
			}

			_hasChanged = false;
			return true;
		}

		protected virtual string GetTextInternal(T singleValue)
		{
			return GetTextInternal(Unwrap(singleValue));
		}

		/// <summary>
		/// The parser is chosen by T2, and the cast through object succeeds because each branch
		/// fixes T2 to the parsed type. While focused, the double path passes "NoFormat" to the
		/// unit converters.
		/// </summary>
		protected Either<T2, ValidationResult> GetValue()
		{
			var t = typeof(T2);

			if (t == typeof(double))
			{
				return (Either<T2, ValidationResult>)(object)GetValue(_propertyParameters, Value, DefaultTypeUnit, _isKeyboardFocused ? "NoFormat" : null);
			}
			else if (t == typeof(int))
			{
				return (Either<T2, ValidationResult>)(object)GetValue(Value);
			}

			return ValidationResult.Invalid($"GetValue for type {typeof(T2)} not implemented");
		}

		/// <summary>
		/// UnitConvert is tried first, then ExplicitUnitConvert if the unit (parameter or
		/// DefaultTypeUnit) is not Undefined, then plain formatting. Values IsZero accepts at 1E-9
		/// become "0.0"; others use G with DecimalDigits significant digits, default 6, so
		/// 1234.56789 becomes "1234.57".
		/// </summary>
		private static string GetTextInternal(PropertyParameters parameters, double singleValue, TypeUnit defaultUnitType, object parameter = null)
		{
			if (parameters.TryGet<Func<double, object, string>>(UnitParameters.UnitConvert, out var converter))
			{
				return converter(singleValue, parameter);
			}
			else if (parameters.TryGet<Func<TypeUnit, double, object, string>>(UnitParameters.ExplicitUnitConvert, out var explicitConverter)
				&& parameters.Get<TypeUnit>(UnitParameters.Unit, defaultUnitType) != TypeUnit.Undefined) // ExplicitUnitConverter can cause crash, intended sanitization
			{
				return explicitConverter(parameters.Get<TypeUnit>(UnitParameters.Unit, defaultUnitType), singleValue, parameter);
			}
			else
			{
				if (singleValue.IsZero(1E-9))
				{
					//this exactly 0
					return "0.0";
				}

				var digits = parameters.Get<int>(PresentationParameters.DecimalDigits, 6);
				return singleValue.ToString($"G{digits}");
			}
		}

		/// <summary>
		/// Follows the same converter order as formatting; a converter that returns null yields an
		/// InvalidValue error instead of a number.
		/// </summary>
		public static Either<double, ValidationResult> GetValue(PropertyParameters parameters, string textValue, TypeUnit defaultUnitType, object parameter = null)
		{
			if (parameters.TryGet<Func<string, object, double?>>(UnitParameters.UnitConvertBack, out var converter))
			{
				var converted = converter(textValue, parameter);
				if (!converted.HasValue)
				{
					return new ValidationResult(new ValidationError(Resources.InvalidValue));
				}

				return converted.Value;
			}
			else if (parameters.TryGet<Func<TypeUnit, string, object, double?>>(UnitParameters.ExplicitUnitConvertBack, out var convertExplicityBack)
				&& parameters.Get<TypeUnit>(UnitParameters.Unit, defaultUnitType) != TypeUnit.Undefined) // ExplicitUnitConverter can cause crash, intended sanitization
			{
				var converted = convertExplicityBack(parameters.Get<TypeUnit>(UnitParameters.Unit, defaultUnitType), textValue, parameter);
				if (!converted.HasValue)
				{
					return new ValidationResult(new ValidationError(Resources.InvalidValue));
				}

				return converted.Value;
			}
			else
			{
				return ParseValue(textValue);
			}
		}

		/// <summary>
		/// Uses the current thread's culture, so separators follow the user's locale; under en-US
		/// "1,234.5" parses to 1234.5.
		/// </summary>
		private static Either<double, ValidationResult> ParseValue(string textValue)
		{
			var currentCulture = Thread.CurrentThread.CurrentCulture;
			if (double.TryParse(textValue, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands | NumberStyles.AllowExponent, currentCulture, out var val))
			{
				return val;
			}
			else
			{
				return new ValidationResult(new ValidationError(Resources.InvalidValue));
			}
		}

		/// <summary>
		/// Same styles without the decimal point, so "1.5" fails while "1e3" parses to 1000.
		/// </summary>
		public static Either<int, ValidationResult> GetValue(string textValue)
		{
			var currentCulture = Thread.CurrentThread.CurrentCulture;
			if (int.TryParse(textValue, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowThousands | NumberStyles.AllowExponent, currentCulture, out var val))
			{
				return val;
			}
			else
			{
				return new ValidationResult(new ValidationError(Resources.InvalidValue));
			}
		}

		protected string GetTextInternal(T2 preview)
		{
			var value = Convert.ToDouble(preview);
			var text = GetTextInternal(_propertyParameters, value, DefaultTypeUnit);
			if (_isKeyboardFocused)
			{
				var formatted = GetTextInternal(_propertyParameters, value, DefaultTypeUnit, "NoFormat");

				if (text.Length <= formatted.Length)
				{
					return formatted;
				}

				return text;
			}

			return text;
		}
	}

	/// <summary>
	/// Variant where the property and edited types are the same, so Wrap and Unwrap return the
	/// value unchanged.
	/// </summary>
	public class NumberControlInnerViewModelBase<T> : NumberControlInnerViewModelBase<T, T>
	{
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
