using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace GALVENO.Common
{
	/// <summary>
	/// Base of the view models and settings that tell their views when a property changes.
	/// </summary>
	public abstract class NotifyPropertyChangedImpl : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raises PropertyChanged for the property named (the calling property when no name is given).
		/// </summary>
		protected void RaisePropertyChanged([CallerMemberName] string propertyName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
