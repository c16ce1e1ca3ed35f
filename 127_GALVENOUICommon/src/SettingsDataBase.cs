using System.ComponentModel;
using System.Configuration;

namespace GALVENO.UI.Common
{
	/// <summary>
	/// Base of the presentation preferences: the application settings that store them, and the
	/// notification of a changed preference.
	/// </summary>
	public abstract class SettingsDataBase : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// The stored settings the preferences belong to.
		/// </summary>
		public ApplicationSettingsBase Settings { get; protected set; }

		protected void NotifyPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
