/*
 * Gives model elements a list of arbitrary attribute objects, guarded by one lock object, where
 * every change marks the element modified through Modify. The list is created on first add and
 * stays null while the element has none; reads hand out copies or defaults. Attributes that
 * implement INotifyPropertyChanged are subscribed when added or loaded and unsubscribed before
 * removal, so their property changes reach ForwardPropertyChanged. Loading moves entries from the
 * older ArrayList field into the list, and storing turns an empty list back into null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace GALVENO.DataModel
{
	/// <summary>
	/// Base class for all model elements whic have attributes.
	/// </summary>
	public abstract class ElementWithAttributes : ElementBase, IMemberAttributes
	{
		ArrayList attributes;
		List<object> attributes2;
		/// <summary>
		/// Not serialized, so it can be null after loading; OnLoad recreates it before taking the
		/// lock.
		/// </summary>
		[NonSerialized]
		object lockObj = new object();


		#region Initialization

		protected ElementWithAttributes()
		{
			lockObj = new object();
			attributes2 = null;
		}

		#endregion // Initialization


		#region Autens

		/// <summary>
		/// Gets the attribute.
		/// </summary>
		/// <value>The attribute.</value>
		public IEnumerable MyAttributes
		{
			get
			{
				lock (lockObj)
				{
					if (attributes2 == null)
					{
						return new List<object>();
					}

					// A copy is returned so callers can enumerate it while attributes are added or
					// removed.
					return attributes2.ToList();
				}
			}
		}


		/// <summary>
		/// Adds the attribute.
		/// </summary>
		public void AddAttribute(object attribute)
		{
			lock (lockObj)
			{
				if (attributes2 == null)
				{
					attributes2 = new List<object>();
				}

				attributes2.Add(attribute);

				// Subscribes to the attribute's change events if it has them; adding the same
				// object twice subscribes it twice.
				PostAddingAttribute(attribute);

				this.Modify();
			}
		}

		/// <summary>
		/// Removes the attribute.
		/// </summary>
		/// <param name="attribute">The attribute.</param>
		public void RemoveAttribute(object attribute)
		{
			lock (lockObj)
			{
				if (attributes2 == null)
				{
					return;
				}

				// Unsubscribes even when the attribute is not in the list; removing a handler that
				// was never added does nothing.
				PreRemovingAttribute(attribute);

				attributes2.Remove(attribute);
				this.Modify();
			}
		}

		/// <summary>
		/// Removes the attributes.
		/// </summary>
		/// <param name="selector">The selector.</param>
		public void RemoveAttributes(Func<object, bool> selector)
		{
			lock (lockObj)
			{
				if (attributes2 == null)
				{
					return;
				}

				// ToList materializes the matches first, since removing from the list while Where
				// is still enumerating it would throw.
				foreach (var attr in attributes2.Where(selector).ToList())
				{
					PreRemovingAttribute(attr);

					attributes2.Remove(attr);
				}

				this.Modify();
			}
		}

		/// <summary>
		/// Removes all attributes.
		/// </summary>
		public void RemoveAllAttributes()
		{
			lock (lockObj)
			{
				if (attributes2 == null)
				{
					return;
				}

				foreach (var attr in attributes2)
				{
					PreRemovingAttribute(attr);
				}

				attributes2.Clear();
				
				this.Modify();
			}
		}

		/// <summary>
		/// Gets the attribute.
		/// </summary>
		public T GetAttribute<T>()
		{
			lock (lockObj)
			{
				if (attributes2 == null)
				{
					return default(T);
				}

				return attributes2.OfType<T>().FirstOrDefault();
			}
		}

		/// <summary>
		/// Gets attributes of type T.
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <returns></returns>
		public IEnumerable<T> GetAttributesOfType<T>()
		{
			lock (lockObj)
			{
				if (attributes2 == null)
				{
					return new List<T>();
				}

				return attributes2.OfType<T>().ToList();
			}
		}

		public bool GetAttribute<T>(out T attribute)
		{
			lock (lockObj)
			{
				if (attributes2 == null)
				{
					attribute = default(T);

					return false;
				}

				// The result is true exactly when the value written to attribute is not null.
				attribute = attributes2.OfType<T>().FirstOrDefault();

				return attribute != null;
			}
		}

		/// <summary>
		/// Determines whether this instance has attribute of type T.
		/// </summary>
		/// <typeparam name="T">The type of attribute to look for.</typeparam>
		public bool HasAttribute<T>()
		{
			lock (lockObj)
			{
				if (attributes2 == null)
				{
					return false;
				}

				return attributes2.OfType<T>().Any();
			}
		}

		#endregion // Autens
	

		/// <summary>
		/// Called after the Persistence Manager loads this instance from the storage.
		/// </summary>
		public override void OnLoad()
		{
			base.OnLoad();

			if (lockObj == null)
			{
				lockObj = new object();
			}

			lock (lockObj)
			{

				// Example: two legacy entries and one existing entry leave three in the list, all
				// three subscribed below, and the legacy field null.
				if ((attributes != null) && (attributes.Count > 0))
				{
					if (attributes2 == null)
					{
						attributes2 = new List<object>();
					}

					foreach (object attribute in attributes)
					{
						attributes2.Add(attribute);
					}

					attributes = null;
					Modify();
				}

				// Subscriptions are rebuilt for each attribute present after loading; an empty
				// loaded list instead marks the element modified.
				if (attributes2 != null)
				{
					if (attributes2.Any())
					{
						foreach (var attr in attributes2)
						{
							PostAddingAttribute(attr);
						}
					}
					else
					{
						Modify();
					}
				}
			}
		}

		public override void OnStore()
		{
			base.OnStore();

			lock (lockObj)
			{
				// An empty list is stored as null, the same state as an element that never had
				// attributes.
				if (attributes2 != null && !attributes2.Any())
				{
					attributes2 = null;
				}
			}
		}


		#region Clone

		public override object Clone()
		{
			var c = base.Clone() as ElementWithAttributes;

			lock (lockObj)
			{
				// The clone's list is reset and refilled through AddAttribute, so it gets its own
				// list and its own change subscriptions, and Modify runs on the clone once per
				// attribute.
				c.attributes2 = null;
				if (attributes2 != null)
				{
					foreach (var attr in attributes2)
					{
						c.AddAttribute(attr);
					}
				}
			}

			return c;
		}

		#endregion // Clone

		protected virtual void PostAddingAttribute(object attribute)
		{
			if (attribute is INotifyPropertyChanged)
			{
				(attribute as INotifyPropertyChanged).PropertyChanged += OnPropertyChangedHandler;
			}
		}

		protected virtual void PreRemovingAttribute(object attribute)
		{
			if (attribute is INotifyPropertyChanged)
			{
				(attribute as INotifyPropertyChanged).PropertyChanged -= OnPropertyChangedHandler;
			}
		}

		protected virtual void OnPropertyChangedHandler(object sender, PropertyChangedEventArgs arg)
		{
			ForwardPropertyChanged(arg.PropertyName, sender, arg);
		}
	}
}
