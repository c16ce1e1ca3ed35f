using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using GALVENO.UI.Common.Dialogs;
using GALVENO.UI.Common.Events;
using GALVENO.UI.Common.Properties;
using PrideZa.AppErrorHandler;
using PrideZa.AppErrorHandler.Interfaces;
using PrideZa.Mvvm.Messenger;
using PrideZa.Mvvm.Vm;
using Prism.Services.Dialogs;

#nullable enable

namespace GALVENO.UI.Common.Mvvm
{
	public class ViewModelBase : BindableBase
	{
		protected readonly IErrorHandler? errorHandler;
		protected readonly IDialogService? dialogService;

		#region fields

		private Validator? validator;

		#endregion

		#region constructors

		public ViewModelBase(IErrorHandler? errorHandler = null, IDialogService? dialogService = null)
		{
			this.errorHandler = errorHandler;
			this.dialogService = dialogService;
			// This virtual call runs before any derived constructor body, so an override cannot
			// rely on fields that the derived constructor assigns.
			CreateValidationRules();
		}
		#endregion

		#region properties

		/// <summary>
		/// If the validaton is needed, just create the validator and addrules in your vm.
		/// </summary>
		protected Validator Validator => validator ?? (validator = Validator.Empty);

		#endregion

		#region virtual methods

		/// <summary>
		/// Creates validation rules and <see cref="Validator"/>. Do nothing by default.
		/// </summary>
		protected virtual void CreateValidationRules() { }

		#endregion

		#region protected methods

		/// <summary>
		/// Raises all properties changed.
		/// </summary>
		protected void RaiseAllPropertiesChanged()
		{
			// Only public properties are reflected, so non-public ones get no notification.
			var properties = this.GetType().GetProperties();
			foreach (PropertyInfo property in properties)
			{
				RaisePropertyChanged(property.Name);
			}
		}

		/// <summary>
		/// Shows validation warning raised by composed validator. Checks for nulness.
		/// </summary>
		/// <param name="message">The message to be shown.</param>
		/// <param name="title">The title to be shown.</param>
		protected void RaiseValidationWarning(string message, string? title = null)
		{
			// Without a dialog service the warning is dropped silently.
			dialogService?.ShowError(message, title);
		}

		/// <summary>
		/// Performs validation on provived value and sets it or not.
		/// </summary>
		/// <typeparam name="T">Propert type.</typeparam>
		/// <param name="storage">Property backing field.</param>
		/// <param name="value">Property value.</param>
		/// <param name="propertyName">Property name, filled by compiler.</param>
		/// <returns>True if value was set; otherwise false.</returns>
		protected override bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string? propertyName = null)
		{
			// A rejected value leaves storage unchanged and raises no PropertyChanged.
			return !Validate(value, propertyName) ? false : base.SetProperty(ref storage, value, propertyName);
		}

		/// <summary>
		/// Performs validation on provived value and sets it or not. If set, then <paramref name="onChanged"/> action
		/// is invoked.
		/// </summary>
		/// <typeparam name="T">Propert type.</typeparam>
		/// <param name="storage">Property backing field.</param>
		/// <param name="value">Property value.</param>
		/// <param name="propertyName">Property name, filled by compiler.</param>
		/// <param name="onChanged">Optional action upon successfull set.</param>
		/// <returns>True if value was set; otherwise false.</returns>
		protected override bool SetProperty<T>(ref T storage, T value, Action onChanged, [CallerMemberName] string? propertyName = null)
		{
			// onChanged runs only when validation passes and the value actually changes.
			return !Validate(value, propertyName) ? false : base.SetProperty(ref storage, value, onChanged, propertyName);
		}

		/// <summary>
		/// Performs data validation if <see cref="Validator"/> is not null; validation passes otherwise.
		/// </summary>
		/// <typeparam name="T">The type of validated property.</typeparam>
		/// <param name="value">The value to be validated.</param>
		/// <param name="propertyName">The name of the validated property.</param>
		/// <returns>True if validation does not fails; false otherwise.</returns>
		protected bool Validate<T>(T value, [CallerMemberName] string? propertyName = null)
		{
			// Once a validator exists, propertyName must not be null, because the dictionary
			// lookup throws ArgumentNullException on a null key.
			return validator == null || validator.Validate(propertyName, value).IsValid;
		}

		#endregion
	}
}
