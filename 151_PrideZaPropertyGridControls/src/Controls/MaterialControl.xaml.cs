/*
 * Shows the name of a material property as read-only text. On each state change, the name becomes
 * the shared MultipleValues text when the selected items differ, or otherwise the Name of the
 * single value read through IModelItem. The name is cached in a field and announced with
 * NotifyPropertyChanged.
 */
using GALVENO.DataModel;
using PrideZa.PropertyGrid.Common;
using GALVENO.StructModel.Libraries.Material;
using PrideZa.PropertyGrid.Controls.Properties;
using PrideZa.PropertyGrid.Presentation.Properties;

namespace PrideZa.PropertyGrid.Controls.Controls
{
	/// <summary>
	/// Interaction logic for MaterialControl.xaml
	/// </summary>
	public partial class MaterialControl : StandardPGControl<IMaterial>
	{
		private string _materialName;
		public string MaterialName => _materialName;

		public MaterialControl()
		{
			InitializeComponent();
			DataContext = this;
		}

		protected override void OnStateChanged(PropertyPresenterState<IMaterial> state)
		{
			base.OnStateChanged(state);

			UpdateValue(state.PropertyValue);
		}

        private void UpdateValue(PropertyValue<IMaterial> value)
		{
			_materialName = (value.IsMixedValues) ? PrideZa.PropertyGrid.Controls.Properties.Resources.MultipleValues : (value.SingleValue as IModelItem).Name;
			NotifyPropertyChanged(nameof(MaterialName));
		}
	}
}
