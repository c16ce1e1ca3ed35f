using System;
using System.ComponentModel;
using System.Windows;
using Perst;

namespace GALVENO.DataModel
{
	/// <summary>
	/// Object whose PropertyChanged can be raised by others.
	/// </summary>
	public interface IPropertyDataChanged
	{
		void NotifyPropertyChanged(string property);
	}

	/// <summary>
	/// PropertyChanged arguments passed on by an owner, keeping the object where the change began.
	/// </summary>
	public class ForwardedPropertyChangedEventArgs : PropertyChangedEventArgs
	{
		public ForwardedPropertyChangedEventArgs(string propertyName, object originalSender, PropertyChangedEventArgs originalArgs)
			: base(propertyName)
		{
			OriginalSender = originalSender;
			OriginalArgs = originalArgs;
		}

		public object OriginalSender { get; }

		public PropertyChangedEventArgs OriginalArgs { get; }
	}

	/// <summary>
	/// Persistent base class with property change notification.
	/// </summary>
	public class PersistentBase : Persistent, IPropertyDataChanged, INotifyPropertyChanged, IWeakEventListener
	{
		/// <summary>
		/// Occurs when a property changes.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Lets other objects raise PropertyChanged on this instance.
		/// </summary>
		public void NotifyPropertyChanged(string property)
		{
			OnPropertyChanged(property);
		}

		/// <summary>
		/// Tells the listeners that any property may have changed.
		/// </summary>
		public void NotifyAllChanges()
		{
			OnPropertyChanged(null);
		}

		/// <summary>
		/// Drops every PropertyChanged handler.
		/// </summary>
		protected void ClearAllEvents()
		{
			PropertyChanged = null;
		}

		/// <summary>
		/// Raises PropertyChanged for the property.
		/// </summary>
		protected virtual void OnPropertyChanged(string name)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
		}

		/// <summary>
		/// Raises PropertyChanged with the arguments of a change of an owned object; an already
		/// forwarded change keeps its original sender.
		/// </summary>
		protected void ForwardPropertyChanged(string propertyName, object origSender, PropertyChangedEventArgs origArg)
		{
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null)
			{
				if (origArg is ForwardedPropertyChangedEventArgs forwarded)
				{
					origSender = forwarded.OriginalSender;
				}

				handler(this, new ForwardedPropertyChangedEventArgs(propertyName, origSender, origArg));
			}
		}

		bool IWeakEventListener.ReceiveWeakEvent(Type managerType, object sender, EventArgs e)
		{
			return ReceiveWeakEventTo(managerType, sender, e);
		}

		/// <summary>
		/// Receives a weak event; true when handled.
		/// </summary>
		protected virtual bool ReceiveWeakEventTo(Type managerType, object sender, EventArgs e)
		{
			return false;
		}

		/// <summary>
		/// Copy that is not yet stored and has no PropertyChanged handlers of its own.
		/// </summary>
		public override object Clone()
		{
			var copy = (PersistentBase)base.Clone();
			copy.PropertyChanged = null;
			return copy;
		}
	}
}
