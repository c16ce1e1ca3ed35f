using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;

namespace GALVENO.DataModel
{
	/// <summary>
	/// Core of a weak event manager: keeps, for each event source, weak references to the
	/// listeners of its event, so a listener does not stay alive only because it listens. The
	/// manager subscribes to the event of a source when it gets its first listener and passes each
	/// raised event to the live listeners as ReceiveWeakEvent(type of the manager, sender, args).
	/// </summary>
	public abstract class WeakEventManagerCore
	{
		private readonly ConditionalWeakTable<object, List<WeakReference>> listeners = new ConditionalWeakTable<object, List<WeakReference>>();

		internal void AddListenerCore(object source, IWeakEventListener listener)
		{
			if (source == null || listener == null)
			{
				return;
			}

			List<WeakReference> list;
			lock (listeners)
			{
				if (!listeners.TryGetValue(source, out list))
				{
					list = new List<WeakReference>();
					listeners.Add(source, list);
					StartListening(source);
				}
				list.RemoveAll(r => !r.IsAlive);
				list.Add(new WeakReference(listener));
			}
		}

		internal void RemoveListenerCore(object source, IWeakEventListener listener)
		{
			if (source == null || listener == null)
			{
				return;
			}

			lock (listeners)
			{
				if (listeners.TryGetValue(source, out List<WeakReference> list))
				{
					list.RemoveAll(r => !r.IsAlive || ReferenceEquals(r.Target, listener));
					if (list.Count == 0)
					{
						listeners.Remove(source);
						StopListening(source);
					}
				}
			}
		}

		/// <summary>
		/// Passes an event raised by the source to its live listeners.
		/// </summary>
		protected void DeliverEvent(object sender, EventArgs args)
		{
			List<IWeakEventListener> live = new List<IWeakEventListener>();
			lock (listeners)
			{
				if (sender == null || !listeners.TryGetValue(sender, out List<WeakReference> list))
				{
					return;
				}
				list.RemoveAll(r => !r.IsAlive);
				foreach (WeakReference r in list)
				{
					if (r.Target is IWeakEventListener listener)
					{
						live.Add(listener);
					}
				}
			}

			foreach (IWeakEventListener listener in live)
			{
				listener.ReceiveWeakEvent(GetType(), sender, args);
			}
		}

		protected abstract void StartListening(object source);

		protected abstract void StopListening(object source);
	}

	/// <summary>
	/// Access to the weak event manager TManager (one instance per manager type): AddListener and
	/// RemoveListener of a listener of the event of a source of kind TEventSource.
	/// </summary>
	public static class WeakEventManagerBase<TManager, TEventSource> where TManager : WeakEventManagerCore, new()
	{
		private static readonly TManager instance = new TManager();

		public static void AddListener(object source, IWeakEventListener listener)
		{
			instance.AddListenerCore(source, listener);
		}

		public static void RemoveListener(object source, IWeakEventListener listener)
		{
			instance.RemoveListenerCore(source, listener);
		}
	}

	/// <summary>
	/// Weak event manager of the PropertyChanged event of model items and geometry: a listener is
	/// told of every property change of the source.
	/// </summary>
	public class PropertyChangedEventManager : WeakEventManagerCore
	{
		public static void AddListener(object source, IWeakEventListener listener)
		{
			WeakEventManagerBase<PropertyChangedEventManager, INotifyPropertyChanged>.AddListener(source, listener);
		}

		public static void RemoveListener(object source, IWeakEventListener listener)
		{
			WeakEventManagerBase<PropertyChangedEventManager, INotifyPropertyChanged>.RemoveListener(source, listener);
		}

		protected override void StartListening(object source)
		{
			if (source is INotifyPropertyChanged notify)
			{
				notify.PropertyChanged += OnPropertyChanged;
			}
		}

		protected override void StopListening(object source)
		{
			if (source is INotifyPropertyChanged notify)
			{
				notify.PropertyChanged -= OnPropertyChanged;
			}
		}

		private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			DeliverEvent(sender, e);
		}
	}
}
