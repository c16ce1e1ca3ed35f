using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace PrideZa.Mvvm.Vm
{
	/// <summary>
	/// Base of view models and wrappers: raises PropertyChanged for the properties it sets.
	/// </summary>
	public abstract class BindableBase : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raises PropertyChanged for the named property (the calling member when no name is given).
		/// </summary>
		public void RaisePropertyChanged([CallerMemberName] string propertyName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Stores the value and raises PropertyChanged when it differs from the stored one;
		/// returns whether it changed.
		/// </summary>
		protected virtual bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
		{
			if (EqualityComparer<T>.Default.Equals(storage, value))
			{
				return false;
			}

			storage = value;
			RaisePropertyChanged(propertyName);
			return true;
		}

		/// <summary>
		/// As SetProperty, and calls onChanged after the property has changed.
		/// </summary>
		protected virtual bool SetProperty<T>(ref T storage, T value, Action onChanged, [CallerMemberName] string propertyName = null)
		{
			if (!SetProperty(ref storage, value, propertyName))
			{
				return false;
			}

			onChanged?.Invoke();
			return true;
		}
	}
}
