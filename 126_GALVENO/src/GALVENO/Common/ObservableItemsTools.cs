using System.ComponentModel;

namespace GALVENO.Common
{
	/// <summary>
	/// Keeps an owner subscribed to the PropertyChanged event of the objects it holds: a value that
	/// is replaced loses the owner's handler and the new value gets it. Values that do not notify
	/// changes are stored without a subscription.
	/// </summary>
	public static class ObservableItemsTools
	{
		/// <summary>
		/// Stores the value in the field; the handler moves from the old value to the new one.
		/// </summary>
		public static void SetNewObservedValue<T>(T value, ref T field, PropertyChangedEventHandler handler)
		{
			if (field is INotifyPropertyChanged oldValue)
			{
				oldValue.PropertyChanged -= handler;
			}

			field = value;
			AttachObservedValue(value, handler);
		}

		/// <summary>
		/// The same as SetNewObservedValue, called on the owner.
		/// </summary>
		public static void SetNewObservedValue<T>(this object owner, T value, ref T field, PropertyChangedEventHandler handler)
		{
			SetNewObservedValue(value, ref field, handler);
		}

		/// <summary>
		/// Subscribes the handler to the value (once: a handler already attached is not added again),
		/// as after loading, when subscriptions are not stored.
		/// </summary>
		public static void AttachObservedValue<T>(this T value, PropertyChangedEventHandler handler)
		{
			if (value is INotifyPropertyChanged observed)
			{
				observed.PropertyChanged -= handler;
				observed.PropertyChanged += handler;
			}
		}
	}
}
