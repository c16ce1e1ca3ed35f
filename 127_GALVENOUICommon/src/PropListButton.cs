using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace GALVENO.UI.Common
{
	/// <summary>
	/// PropListButton Class. Represents the Item consists of the Button.
	/// Extends the Button.
	/// </summary>
	public class PropListButton : Button
	{
		/// <summary>
		/// Creates new instance of PropListButton.
		/// </summary>
		public PropListButton()
		{
			this.DataContextChanged += OnPresentedObjectPropertyChanged;
		}

		/// <summary>
		/// Handling the change of the bound data model instance.
		/// </summary>
		private static void OnPresentedObjectPropertyChanged(object sender,
															 DependencyPropertyChangedEventArgs e)
		{
			PropListButton obj = sender as PropListButton;

			// A null or unchanged DataContext keeps the existing bindings.
			if(e.NewValue != null && e.NewValue != e.OldValue)
			{
				// Only PropListItemBase items configure the button; any other DataContext leaves
				// it unbound.
				if(e.NewValue is PropListItemBase newValue)
				{
					obj.SetControlBinding(newValue);
				}
			}
		}

		/// <summary>
		/// Sets the binding obj data to the control.
		/// </summary>
		private void SetControlBinding(PropListItemBase item)
		{
			var propName = item.PropertyPath;

			// Without a property path there is nothing to bind, so Tag, IsEnabled and Content stay
			// as they are.
			if(propName is null)
			{
				return;
			}

			// Tag receives the bound property's value, which PropertyPresenter2 passes to the edit
			// dialog on click.
			Binding binding = new Binding(propName);
			binding.Source = item.DataContext;
			this.SetBinding(TagProperty, binding);

			Binding bindingEnabled = new Binding("IsEnabled");
			bindingEnabled.Source = item;
			this.SetBinding(IsEnabledProperty, bindingEnabled);

			Binding bindingText = new Binding("Text");
			bindingText.Source = item;
			this.SetBinding(ContentProperty, bindingText);
		}
	}
}
