/*
 * Edits a bool property through a check box in a 20-pixel stack panel. The constructor reads the
 * starting state from the property. Clicks write the box's state back to Value. Value or CanWrite
 * notifications from the property update the box and whether it is enabled.
 */
using System.Windows;

using System.Windows.Controls;
using System.ComponentModel;

namespace SyneLin.Controls.PropertyGrid
{
    /// <summary>
    /// Allows you to edit properties of type bool.
    /// </summary>
	public class BooleanValueEditor:ValueEditorBase
	{
		public BooleanValueEditor(PropertyGridLabel label, IPropertyGridItem property)
            : base(label, property)
		{
			// Value is unboxed straight to bool, so the property must hold a non-null bool when
			// the editor is built.
			myValue = (bool)Property.Value;
			this.myCheckBox = new CheckBox();
			this.myCheckBox.Name = "checkBox_" + property.GetUid();
			this.myCheckBox.Uid = myCheckBox.Name;
			this.myCheckBox.IsChecked = this.myValue;
			// Click is raised by the user, not by setting IsChecked from code, so the refresh in
			// OnPropertyChanged does not write Value back again.
			this.myCheckBox.Click += new RoutedEventHandler(this.myCheckBox_Click);
			this.myCheckBox.IsEnabled = this.Property.CanWrite;
			this.myCheckBox.HorizontalAlignment = HorizontalAlignment.Stretch;
			this.myCheckBox.VerticalAlignment = VerticalAlignment.Center;
            this.myCheckBox.Margin = new Thickness(5, 3, 0, 3);
			this.myPanel = new StackPanel();
			this.myPanel.Height = 20;
			this.myPanel.Children.Add(this.myCheckBox);
			base.Content = this.myPanel;
		}
        public override void SetFocus()
        {
            myCheckBox.Focus();
        }

        private void myCheckBox_Click(object sender, RoutedEventArgs e)
        {
            this.Property.Value = this.myCheckBox.IsChecked;
        }

        protected override void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Value")
            {
                myValue = (bool)Property.Value;
                myCheckBox.IsChecked = myValue;
            }
            if (e.PropertyName == "CanWrite")
            {
                myCheckBox.IsEnabled = Property.CanWrite;
            }
            base.OnPropertyChanged(sender, e);
        }

		private bool myValue;
		private CheckBox myCheckBox;
		private StackPanel myPanel;
	}
}
