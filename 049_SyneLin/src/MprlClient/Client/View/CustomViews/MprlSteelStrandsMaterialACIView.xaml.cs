/*
 * Code-behind for a WPF form that edits ACI relaxation data of a steel-strand material taken from
 * its DataContext. The bindable properties read the material through GetMaterial and
 * MprlSteelStrandPresenter, and write back only in user-table mode. Setters and the
 * DataContext-change handler call UpdateTarget on the affected controls' bindings so they reread
 * their sources. Changing the table type creates a missing table or user object and switches which
 * grid rows are shown. SetEditability separately enables or disables controls from a rule held in
 * the Unity container.
 */
using GALVENO.DataModel;
using GALVENO.UI.Common;
using Unity;
using GALVENO.StructModel.Libraries.Material.American;
using SyneLin.MprlClient.ViewModel;
using SyneLin.MprlClient.ViewModel.ACI;
using SyneLin.MprlModel;
using SyneLin.MprlModel.SteelStrands;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace SyneLin.MprlClient.Client.View.CustomViews
{
    /// <summary>
    /// Interaction logic for MprlSteelStrandsMaterialACIView.xaml
    /// </summary>
    public partial class MprlSteelStrandsMaterialACIView : System.Windows.Controls.UserControl
	{
		public MprlSteelStrandsMaterialACIView()
		{
		    // InitializeComponent must run before the handler is attached, because the handler
		    // reads named elements such as comboRelaxType that exist only after it.
		    this.InitializeComponent();

		    DataContextChanged += OnDataContextChanged;
        }

		/// <summary>
		/// Returns the DataContext as IMprlSteelStrandsACI, or null when it is unset or of another
		/// type; the properties below return null or ignore the write in that case.
		/// </summary>
		private SyneLin.MprlModel.SteelStrands.IMprlSteelStrandsACI GetMaterial()
		{
			if (DataContext == null)
			{
				return (SyneLin.MprlModel.SteelStrands.IMprlSteelStrandsACI)null;
			}
			return !(this.DataContext is SyneLin.MprlModel.SteelStrands.IMprlSteelStrandsACI) ? (SyneLin.MprlModel.SteelStrands.IMprlSteelStrandsACI)null : this.DataContext as SyneLin.MprlModel.SteelStrands.IMprlSteelStrandsACI;
		}

		[LimitingValues(0.0, 0.2)]
		public double? Ro1000
		{
			get
			{
				SyneLin.MprlModel.SteelStrands.IMprlSteelStrandsACI material = this.GetMaterial();

				return material == null ? new double?() : MprlSteelStrandPresenter.GetRo1000(material);
			}
			set
			{
				IMprlSteelStrandsACI material = this.GetMaterial();
				if (material == null)
					return;
				// Only a user-defined relaxation table accepts an entered value; in other modes,
				// or when the box is cleared to null, the material is left unchanged.
				if (material.RelaxationTableType == RelaxationTableTypeACI.User)
				{
					if (value.HasValue)
						material.RelaxationUser.Ro1000 = value.Value;
				}
				// These refreshes run even when nothing was stored, so the capacity box and the
				// class combo's value and enabled state show what the material holds after the
				// write.
				editRelaxCapacity.GetBindingExpression(EditableTextBlockControl.TextProperty).UpdateTarget();
				comboRelaxClass.GetBindingExpression(System.Windows.Controls.Primitives.Selector.SelectedValueProperty).UpdateTarget();
				comboRelaxClass.GetBindingExpression(System.Windows.UIElement.IsEnabledProperty).UpdateTarget();
			}
		}

		public double? RoInfinity
		{
			get
			{
				SyneLin.MprlModel.SteelStrands.IMprlSteelStrandsACI material = this.GetMaterial();
				return material == null ? new double?() : MprlSteelStrandPresenter.GetRoInfinity(material);
			}
			set
			{
			}
		}

		public RelaxationClassTypeACI? RelaxationClass
		{
			get
			{
				IMprlSteelStrandsACI material = this.GetMaterial();
				return material == null ? new RelaxationClassTypeACI?() : MprlSteelStrandPresenter.GetRelaxationClass((IMprlSteelStrandsACI)material);
			}
			set
			{
				IMprlSteelStrandsACI material = this.GetMaterial();
				if (material == null)
					return;
				// As with Ro1000, the class is stored only in user mode and only when a value is
				// chosen; the Ro1000 box (text and enabled state) and the capacity box are then
				// refreshed.
				if (material.RelaxationTableType == RelaxationTableTypeACI.User && value.HasValue)
					material.RelaxationUser.RelaxationClass = value.Value;
				editRo1000.GetBindingExpression(EditableTextBlockControl.TextProperty).UpdateTarget();
				editRo1000.GetBindingExpression(System.Windows.UIElement.IsEnabledProperty).UpdateTarget();
				editRelaxCapacity.GetBindingExpression(EditableTextBlockControl.TextProperty).UpdateTarget();
			}
		}

		public RelaxationTableTypeACI? RelaxationTableType
		{
			get
			{
				SyneLin.MprlModel.SteelStrands.IMprlSteelStrandsACI material = this.GetMaterial();
				return material == null ? new RelaxationTableTypeACI?() : new RelaxationTableTypeACI?(material.RelaxationTableType);
			}
			set
			{
				IMprlSteelStrandsACI material = this.GetMaterial();
				if (material == null)
					return;
				// The interpolation table or the user record is created only if it is missing, so
				// entries made earlier survive switching away and back.
				if (value.GetValueOrDefault() == RelaxationTableTypeACI.InterpolateTable)
				{
					if (material.RelaxationTable == null)
						material.RelaxationTable = new MprlRelaxationTableACI();
				}
				else if (value.GetValueOrDefault() == RelaxationTableTypeACI.User && material.RelaxationUser == null)
				{
					material.RelaxationUser = new MprlRelaxationUserACI();
					// A new user record starts from the material's current relaxation class, so
					// entering user mode keeps the class that was already in effect.
					material.RelaxationUser.RelaxationClass = material.GetRelaxationClass();
				}

				// The assignment and the five binding refreshes happen only on a real change; the
				// row layout below is reapplied on every set.
				if (material.RelaxationTableType != value)
				{
					material.RelaxationTableType = value.Value;
					editRo1000.GetBindingExpression(EditableTextBlockControl.TextProperty).UpdateTarget();
					editRo1000.GetBindingExpression(System.Windows.UIElement.IsEnabledProperty).UpdateTarget();
					editRelaxCapacity.GetBindingExpression(EditableTextBlockControl.TextProperty).UpdateTarget();
					comboRelaxClass.GetBindingExpression(System.Windows.Controls.Primitives.Selector.SelectedValueProperty).UpdateTarget();
					comboRelaxClass.GetBindingExpression(System.Windows.UIElement.IsEnabledProperty).UpdateTarget();
				}
				this.SetRelaxationTableVisibility();
			}
		}

		/// <summary>
		/// True only in user-table mode; false when there is no material.
		/// </summary>
		public bool EnableEditRelaxation
		{
			get
			{
				return this.RelaxationTableType.HasValue && this.RelaxationTableType.Value == RelaxationTableTypeACI.User;
			}
		}

		/// <summary>
		/// After the DataContext changes, each control's binding rereads its source, because the
		/// values now come from GetMaterial on the new context; the rows are then laid out for the
		/// new table type.
		/// </summary>
		private static void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			MprlSteelStrandsMaterialACIView steelStrandsMaterial = sender as MprlSteelStrandsMaterialACIView;

			// Update original binding set in xaml
			steelStrandsMaterial.comboRelaxType.GetBindingExpression(System.Windows.Controls.Primitives.Selector.SelectedValueProperty).UpdateTarget();
			steelStrandsMaterial.editRo1000.GetBindingExpression(EditableTextBlockControl.TextProperty).UpdateTarget();
			steelStrandsMaterial.editRo1000b.GetBindingExpression(System.Windows.Controls.TextBlock.TextProperty).UpdateTarget();
			steelStrandsMaterial.editRo1000.GetBindingExpression(System.Windows.UIElement.IsEnabledProperty).UpdateTarget();
			steelStrandsMaterial.editRelaxCapacity.GetBindingExpression(EditableTextBlockControl.TextProperty).UpdateTarget();
			steelStrandsMaterial.editRelaxCapacityb.GetBindingExpression(System.Windows.Controls.TextBlock.TextProperty).UpdateTarget();
			steelStrandsMaterial.comboRelaxClass.GetBindingExpression(System.Windows.Controls.Primitives.Selector.SelectedValueProperty).UpdateTarget();
			steelStrandsMaterial.comboRelaxClass.GetBindingExpression(System.Windows.UIElement.IsEnabledProperty).UpdateTarget();

			steelStrandsMaterial.SetRelaxationTableVisibility();

			var mat = steelStrandsMaterial.GetMaterial();
			if (mat != null)
			{
				// A new relaxation-table view model is built for each new material and stored in
				// EditTable's Tag; when the context is not a strands material, Tag keeps its
				// previous object.
				steelStrandsMaterial.EditTable.Tag = new MprlRelaxationTableACIVM(mat);
			}
		}

		/// <summary>
		/// Interpolation mode shows only row 23; any other mode, or no material, shows rows 20 to
		/// 22 and hides row 23.
		/// </summary>
		private void SetRelaxationTableVisibility()
		{
			SyneLin.MprlModel.SteelStrands.IMprlSteelStrandsACI material = this.GetMaterial();
			if (material != null && material.RelaxationTableType == RelaxationTableTypeACI.InterpolateTable)
			{
				this.SetRowVisibility(20, false);
				this.SetRowVisibility(21, false);
				this.SetRowVisibility(22, false);
				this.SetRowVisibility(23, true);
			}
			else
			{
				this.SetRowVisibility(20, true);
				this.SetRowVisibility(21, true);
				this.SetRowVisibility(22, true);
				this.SetRowVisibility(23, false);
			}
		}

		private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
		{
			this.EnableCalculatedControl(true);
		}

		private void CheckBox_Checked(object sender, RoutedEventArgs e)
		{
			this.EnableCalculatedControl(false);
		}
		/// <summary>
		/// Rereads the Text binding from its source; a control without a Text binding is left
		/// unchanged.
		/// </summary>
		private void RefreshControl(EditableTextBlockControl element)
		{
			BindingExpression bindingExpression = element.GetBindingExpression(EditableTextBlockControl.TextProperty);
			if (bindingExpression == null)
				return;
			bindingExpression.UpdateTarget();
		}

		private void EnableControl(EditableTextBlockControl element, bool enable)
		{
			element.IsEnabled = enable;
			this.RefreshControl(element);
		}

		private void EnableCalculatedControl(bool enable)
		{
		}

		/// <summary>
		/// A shown row gets a star height and shares the grid's leftover space. A hidden row gets
		/// zero height, and each child placed in it is collapsed and, if it is a Control, taken out
		/// of the tab order so keyboard focus cannot land on a hidden field.
		/// </summary>
		private void SetRowVisibility(int inxRow, bool visible)
		{
			if (visible)
			{
				System.Windows.GridLengthConverter gridLengthConverter = new System.Windows.GridLengthConverter();
				System.Windows.GridLength autoHeight = (System.Windows.GridLength)gridLengthConverter.ConvertFromString("*");
				this.MainGrid.RowDefinitions[inxRow].Height = autoHeight;
			}
			else
				this.MainGrid.RowDefinitions[inxRow].Height = new System.Windows.GridLength(0.0);
			foreach (System.Windows.UIElement child in this.MainGrid.Children)
			{
				if (System.Windows.Controls.Grid.GetRow(child) == inxRow)
				{
					child.Visibility = visible ? Visibility.Visible : Visibility.Collapsed;
					if (child is System.Windows.Controls.Control)
						(child as System.Windows.Controls.Control).IsTabStop = visible;
				}
			}
		}

		/// <summary>
		/// Looks up a rule keyed by this control's runtime type in a ControlEditabilityDictionary
		/// from the Unity container; if the dictionary is not registered or has no entry, nothing
		/// changes.
		/// </summary>
		internal void SetEditability(IUnityContainer unityContainer)
		{
			if (!unityContainer.IsRegistered<ControlEditabilityDictionary>() || !unityContainer.Resolve<ControlEditabilityDictionary>().TryGetValue(this.GetType(), out ControlEditability value))
				return;
			switch (value.Editable)
			{
				case IsEditable.All:
					this.IsEnabled = true;
					break;
				case IsEditable.No:
					this.IsEnabled = false;
					break;
				// Yes and Inherited both enable the whole control, then pass the rule's
				// BindedProperties to UIElementHelper.EnableSelected for text boxes, combo boxes
				// and check boxes, each matched by the dependency property that binds its value;
				// the two cases differ only in the last flag, true or false.
				case IsEditable.Yes:
					this.IsEnabled = true;
					UIElementHelper.EnableSelected((System.Collections.Generic.IEnumerable<UIElement>)this.MainGrid.Children.OfType<EditableTextBlockControl>(), EditableTextBlockControl.TextProperty, value.BindedProperties, true);
					UIElementHelper.EnableSelected((System.Collections.Generic.IEnumerable<UIElement>)this.MainGrid.Children.OfType<DataModelComboBox>(), System.Windows.Controls.Primitives.Selector.SelectedValueProperty, value.BindedProperties, true);
					UIElementHelper.EnableSelected((System.Collections.Generic.IEnumerable<UIElement>)this.MainGrid.Children.OfType<System.Windows.Controls.CheckBox>(), System.Windows.Controls.Primitives.ToggleButton.IsCheckedProperty, value.BindedProperties, true);
					break;
				case IsEditable.Inherited:
					this.IsEnabled = true;
					UIElementHelper.EnableSelected((System.Collections.Generic.IEnumerable<UIElement>)this.MainGrid.Children.OfType<EditableTextBlockControl>(), EditableTextBlockControl.TextProperty, value.BindedProperties, false);
					UIElementHelper.EnableSelected((System.Collections.Generic.IEnumerable<UIElement>)this.MainGrid.Children.OfType<DataModelComboBox>(), System.Windows.Controls.Primitives.Selector.SelectedValueProperty, value.BindedProperties, false);
					UIElementHelper.EnableSelected((System.Collections.Generic.IEnumerable<UIElement>)this.MainGrid.Children.OfType<System.Windows.Controls.CheckBox>(), System.Windows.Controls.Primitives.ToggleButton.IsCheckedProperty, value.BindedProperties, false);
					break;
			}
		}
	}
}
