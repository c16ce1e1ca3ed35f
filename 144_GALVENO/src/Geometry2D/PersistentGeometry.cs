using System;
using System.Windows;
using System.ComponentModel;
using Perst;
 
using GALVENO.Common;
using GALVENO.DataModel;
using GALVENO.Geometry2D.Characteristics;

namespace GALVENO.Geometry2D
{
	/// <summary>
	/// Persistent base class with property change notification.
	/// </summary>
	[Obsolete("Use CI.DataModel.PersistentBase")]
	public class PersistentGeometry : Persistent, IPropertyDataChanged, INotifyPropertyChanged
	{
		#region -------------------- Override

		/// <summary>
		/// An Oid of 0 means the object has not been stored yet, so equality falls back to
		/// reference identity.
		/// </summary>
		public override bool Equals(object o)
		{
			if(Oid == 0)
				return this == o;
			else
				return base.Equals (o); 
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		#endregion --------------------- Override

		#region -------------------- INotifyProperyChanged Members
 
		/// <summary>
		/// Occurs when one  property change.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Public entry point that lets other objects raise PropertyChanged on this instance.
		/// </summary>
		public void NotifyPropertyChanged(string property)
		{
			OnPropertyChanged(property);
		}
		
		/// <summary>
		/// Raises the change event for a property.
		/// </summary>
		/// <param name="name">The name of the property.</param>
		protected void OnPropertyChanged(string name)
		{
			// store the event handler in a local variable to prevent race conditions
			PropertyChangedEventHandler handler = PropertyChanged;
			
			if (handler != null)
				handler(this, new PropertyChangedEventArgs(name));
		}

		/// <summary>
		/// If the incoming args were already forwarded, their original sender is kept. A chain of
		/// forwards therefore still reports the object where the change began. Nothing is allocated
		/// when there are no handlers.
		/// </summary>
		protected void ForwardPropertyChanged(string propertyName, object origSender, PropertyChangedEventArgs origArg){

			PropertyChangedEventHandler handler = PropertyChanged;
			
			if (handler != null)
			{
				if(origArg is ForwardedPropertyChangedEventArgs)
				{
					origSender = ((ForwardedPropertyChangedEventArgs)origArg).OriginalSender;
				}
				handler(this, new ForwardedPropertyChangedEventArgs(propertyName, origSender, origArg));
			}

		}

		#endregion--------------------- INotifyProperyChanged Members


	}
}
