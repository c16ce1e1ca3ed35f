// Stands in for Behavior<T> and TriggerAction<T> of Microsoft.Xaml.Behaviors: a behavior or action
// attached to one object (Attach/Detach call OnAttached/OnDetaching); an action's trigger calls
// Invoke. They draw nothing.
using System;
using System.Windows;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/xaml/behaviors", "Microsoft.Xaml.Behaviors")]

namespace Microsoft.Xaml.Behaviors
{
	public abstract class Behavior<T> : DependencyObject
		where T : DependencyObject
	{
		protected T AssociatedObject { get; private set; }

		public void Attach(DependencyObject dependencyObject)
		{
			if (AssociatedObject != null)
			{
				throw new InvalidOperationException("The behavior is attached already.");
			}
			AssociatedObject = (T)dependencyObject;
			OnAttached();
		}

		public void Detach()
		{
			OnDetaching();
			AssociatedObject = null;
		}

		protected virtual void OnAttached()
		{
		}

		protected virtual void OnDetaching()
		{
		}
	}

	public abstract class TriggerAction<T> : DependencyObject
		where T : DependencyObject
	{
		protected T AssociatedObject { get; private set; }

		public void Attach(DependencyObject dependencyObject)
		{
			AssociatedObject = (T)dependencyObject;
		}

		public void Detach()
		{
			AssociatedObject = null;
		}

		/// <summary>Called by the trigger the action belongs to.</summary>
		public void CallInvoke(object parameter)
		{
			Invoke(parameter);
		}

		protected abstract void Invoke(object parameter);
	}
}
