/*
 * Code-behind for an editor of an EC-EN steel-strand material, where the DataContext is the
 * material itself. Wrapper properties read and write that material through GetMaterial, taking
 * derived values such as Ro1000, RoInfinity and the relaxation class from
 * MprlSteelStrandPresenter. None of these properties raises change notifications, so each setter
 * that alters the material calls UpdateTarget on the bindings of dependent editors. The relaxation
 * table type also decides which grid rows are shown. SetEditability applies editability rules
 * registered in a Unity container, either to the whole control or to its child editors.
 */
using GALVENO.UI.Common;
using SyneLin.MprlClient.ViewModel;
using SyneLin.MprlModel.SteelStrands;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Unity;
using Libraries = GALVENO.StructModel.Libraries;

namespace SyneLin.MprlView.CustomViews
{
	/// <summary>
	/// <para> MprlSteelStrandsMaterialECENView </para>
	/// </summary>
	public partial class MprlSteelStrandsMaterialECENView : UserControl
	{
		public MprlSteelStrandsMaterialECENView()
		{
			InitializeComponent();

			this.DataContextChanged += OnDataContextChanged;
		}

		/// <summary>
		/// Update control based on datacontext.
		/// </summary>
		private static void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
            // The wrapper properties raise no notifications, so a new DataContext would leave
            // these bindings showing the old material; UpdateTarget forces each one to read the
            // new values.
            MprlSteelStrandsMaterialECENView userControl = sender as MprlSteelStrandsMaterialECENView;

            userControl.comboRelaxType.GetBindingExpression(DataModelComboBox.SelectedValueProperty).UpdateTarget();
            userControl.editRo1000.GetBindingExpression(EditableTextBlockControl.TextProperty).UpdateTarget();
            userControl.editRo1000.GetBindingExpression(EditableTextBlockControl.IsEnabledProperty).UpdateTarget();
            userControl.editRelaxCapacity.GetBindingExpression(EditableTextBlockControl.TextProperty).UpdateTarget();
            userControl.comboRelaxClass.GetBindingExpression(DataModelComboBox.SelectedValueProperty).UpdateTarget();
            userControl.comboRelaxClass.GetBindingExpression(DataModelComboBox.IsEnabledProperty).UpdateTarget();
            userControl.comboProduction.GetBindingExpression(DataModelComboBox.SelectedValueProperty).UpdateTarget();

            userControl.SetRelaxationTableVisibility();

            // The relaxation table editor gets a fresh view model wrapping the new material; if
            // the DataContext is not a strand material, Tag keeps its previous value.
            IMprlSteelStrandsECEN m = userControl.GetMaterial();
            if (m != null)
            {
                userControl.EditTable.Tag = new MprlRelaxationTableEc2VM(m);
            }

        }
		/// <summary>
		/// Returns the DataContext only when it implements IMprlSteelStrandsECEN, otherwise null,
		/// so every wrapper property turns into a no-op or null for any other kind of DataContext.
		/// </summary>
		private IMprlSteelStrandsECEN GetMaterial()
		{
			if (DataContext == null)
				return null;

			if (!(DataContext is IMprlSteelStrandsECEN))
				return null;

			return DataContext as IMprlSteelStrandsECEN;
		}
		/// <summary>
		/// Gets or sets the value for the relaxation type.
		/// </summary>
		public Libraries.Material.ECEN.RelaxationTableECENType? RelaxationTableType
		{
			get
			{
				IMprlSteelStrandsECEN material = GetMaterial();

				if (material == null)
					return null;

				return material.RelaxationTableType;
			}

			set
			{
				IMprlSteelStrandsECEN material = GetMaterial();

				if (material == null)
					return;

                // The sub-object that belongs to the chosen type is created before the switch, so
                // reads that go through it find an object; an existing table or user record is
                // kept as it is.
                if (value == Libraries.Material.ECEN.RelaxationTableECENType.IdeaStI)
                {
                    if (material.RelaxationTable == null)
                    {
                        material.RelaxationTable = new MprlRelaxationTableECEN();
                    }
                }
                else if (value == Libraries.Material.ECEN.RelaxationTableECENType.User)
				{
					if (material.RelaxationUser == null)
					{
						// A new user record starts with the material's current relaxation class,
						// so switching to User keeps the class that was shown before.
						material.RelaxationUser = new MprlRelaxationUserECEN();
						material.RelaxationUser.RelaxationClass = material.RelaxationClass;
					}
				}

				// Type, Ro1000, capacity and class editors are refreshed only on a real change,
				// but row visibility is recomputed on every set.
				if (material.RelaxationTableType != value)
				{
					material.RelaxationTableType = value.Value;
					editRo1000.GetBindingExpression(EditableTextBlockControl.TextProperty).UpdateTarget();
					editRo1000.GetBindingExpression(EditableTextBlockControl.IsEnabledProperty).UpdateTarget();
					editRelaxCapacity.GetBindingExpression(EditableTextBlockControl.TextProperty).UpdateTarget();
					comboRelaxClass.GetBindingExpression(DataModelComboBox.SelectedValueProperty).UpdateTarget();
					comboRelaxClass.GetBindingExpression(DataModelComboBox.IsEnabledProperty).UpdateTarget();
				}

				SetRelaxationTableVisibility();
			}
		}

		/// <summary>
		/// Gets or sets the value for the relaxation class.
		/// </summary>
		public Libraries.Material.ECEN.RelaxationClassType? RelaxationClass
		{
			get
			{
				IMprlSteelStrandsECEN material = GetMaterial();

				if (material == null)
					return null;

                // The shown class comes from the presenter rather than straight from the material,
                // so it can depend on the table type and on the user record.
                return MprlSteelStrandPresenter.GetRelaxationClass(material);
            }

			set
			{
				IMprlSteelStrandsECEN material = GetMaterial();

				if (material == null)
					return;

				// The value is stored only for the User table type; for other types it is dropped,
				// and the refresh below puts the derived value back into the editors.
				if (material.RelaxationTableType == Libraries.Material.ECEN.RelaxationTableECENType.User && value.HasValue)
				{
					material.RelaxationUser.RelaxationClass = value.Value;
				}

				// Ro1000 and capacity are refreshed even when nothing was stored, because both
				// depend on the class.
				editRo1000.GetBindingExpression(EditableTextBlockControl.TextProperty).UpdateTarget();
				editRo1000.GetBindingExpression(EditableTextBlockControl.IsEnabledProperty).UpdateTarget();
				editRelaxCapacity.GetBindingExpression(EditableTextBlockControl.TextProperty).UpdateTarget();
			}
		}

		/// <summary>
		/// Gets or sets the value for the ro1000 property.
		/// </summary>
		[GALVENO.DataModel.LimitingValues(0, 0.2)]
		public double? Ro1000
		{
			get
			{
                IMprlSteelStrandsECEN material = GetMaterial();

				if (material == null)
					return null;

				return MprlSteelStrandPresenter.GetRo1000(material);
			}
			set
			{
				IMprlSteelStrandsECEN material = GetMaterial();

				if (material == null)
					return;

				// As with the class, Ro1000 is stored only in the user record; the capacity and
				// class editors are refreshed because the presenter derives them from Ro1000.
				if (material.RelaxationTableType == Libraries.Material.ECEN.RelaxationTableECENType.User && value.HasValue)
				{
					material.RelaxationUser.Ro1000 = value.Value;
				}

				editRelaxCapacity.GetBindingExpression(EditableTextBlockControl.TextProperty).UpdateTarget();
				comboRelaxClass.GetBindingExpression(DataModelComboBox.SelectedValueProperty).UpdateTarget();
				comboRelaxClass.GetBindingExpression(DataModelComboBox.IsEnabledProperty).UpdateTarget();
			}
		}

		/// <summary>
		/// Gets or sets the value for the RoInfinity property.
		/// </summary>
		public double? RoInfinity
		{
			get
			{
                IMprlSteelStrandsECEN material = GetMaterial();

				if (material == null)
					return null;

                // RoInfinity is only ever derived by the presenter; the empty setter discards
                // whatever a binding writes back.
                return MprlSteelStrandPresenter.GetRoInfinity(material);
			}
			set
			{
				//readonly property
			}
		}

		/// <summary>
		/// Gets or sets the production
		/// </summary>
		public Libraries.Material.ECEN.ProductionType? Production
		{
			get
			{
                IMprlSteelStrandsECEN material = GetMaterial();

				if (material == null)
					return null;

				return material.Production;
			}
			set
			{
				IMprlSteelStrandsECEN material = GetMaterial();

				if (material == null)
					return;

				// A change of production refreshes the same dependent editors as a change of table
				// type, since the derived relaxation values also depend on it.
				if (material.Production != value)
				{
					material.Production = value.Value;

					editRo1000.GetBindingExpression(EditableTextBlockControl.TextProperty).UpdateTarget();
					editRo1000.GetBindingExpression(EditableTextBlockControl.IsEnabledProperty).UpdateTarget();
					editRelaxCapacity.GetBindingExpression(EditableTextBlockControl.TextProperty).UpdateTarget();
					comboRelaxClass.GetBindingExpression(DataModelComboBox.SelectedValueProperty).UpdateTarget();
					comboRelaxClass.GetBindingExpression(DataModelComboBox.IsEnabledProperty).UpdateTarget();
				}
			}
		}

		/// <summary>
		/// Gets says if edit relaxation value.
		/// </summary>
		public bool EnableEditRelaxation
		{
			get
			{
				// Editing is allowed only for the User table type; with no material the type is
				// null and the result is false.
				if (RelaxationTableType.HasValue)
				{
					return RelaxationTableType.Value == Libraries.Material.ECEN.RelaxationTableECENType.User;
				}
				else
				{
					return false;
				}
			}
		}
		//==================================================
		//PRIVATE

		/// <summary>
		/// Set row visibility
		/// </summary>
		private void SetRowVisibility(int inxRow, bool visible)
		{
			// A visible row gets star height, so it shares the remaining space; a hidden row gets
			// zero height.
			if (visible)
			{
				GridLengthConverter converter = new GridLengthConverter();
				GridLength auto = (GridLength)converter.ConvertFromString("*");
				MainGrid.RowDefinitions[inxRow].Height = auto;
			}
			else
			{
				MainGrid.RowDefinitions[inxRow].Height = new GridLength(0);
			}

			// Every child placed in the row is collapsed or shown with it, and controls also lose
			// their tab stop, so keyboard focus skips hidden editors. For example,
			// SetRowVisibility(27, false) sets row 27 to zero height and collapses every child
			// whose Grid.Row is 27.
			foreach (var item in MainGrid.Children)
			{
				if (Grid.GetRow((UIElement)item) == inxRow)
				{
					((UIElement)item).Visibility = visible ? Visibility.Visible : Visibility.Collapsed;

					if (item is Control)
						(item as Control).IsTabStop = visible;
				}
			}
		}
		/// <summary>
		/// Set relaxation capacity visibility
		/// </summary>
		private void SetRelaxationTableVisibility()
		{
			IMprlSteelStrandsECEN material = GetMaterial();

			// Only the IdeaStI table type shows row 27 and hides rows 24 to 26; any other type, or
			// no material at all, does the reverse.
			if (material != null && material.RelaxationTableType == Libraries.Material.ECEN.RelaxationTableECENType.IdeaStI)
			{
				//user input
				SetRowVisibility(24, false);
				SetRowVisibility(25, false);
				SetRowVisibility(26, false);

				//relax table
				SetRowVisibility(27, true);
			}
			else
			{
				//user input
				SetRowVisibility(24, true);
				SetRowVisibility(25, true);
				SetRowVisibility(26, true);

				//relax table

				SetRowVisibility(27, false);
            }
		}

		/// <summary>
		/// Unchecking a box passes true and checking it passes false, so the two handlers are
		/// mirror images.
		/// </summary>
		private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
		{
			EnableCalculatedControl(true);
		}

		private void CheckBox_Checked(object sender, RoutedEventArgs e)
		{
			EnableCalculatedControl(false);
		}
		/// <summary>
        /// Refresh control
        /// </summary>
        private void RefreshControl(EditableTextBlockControl element)
		{
			// Controls without a Text binding are skipped rather than failing.
			var bindings = element.GetBindingExpression(EditableTextBlockControl.TextProperty);
			if (bindings != null)
				bindings.UpdateTarget();
		}
		/// <summary>
		/// Enable/disable control
		/// </summary>
		private void EnableControl(EditableTextBlockControl element, bool enable)
		{
			// The control is refreshed after its enabled state is set, so it shows the current
			// source value.
			element.IsEnabled = enable;

			RefreshControl(element);
		}
		private void EnableCalculatedControl(bool enable)
		{
		}
		/// <summary>
		/// Nothing changes when the container has no ControlEditabilityDictionary or when the
		/// dictionary has no entry for this control's runtime type.
		/// </summary>
		internal void SetEditability(IUnityContainer unityContainer)
		{
			if (unityContainer.IsRegistered<ControlEditabilityDictionary>())
			{
				var dict = unityContainer.Resolve<ControlEditabilityDictionary>();
				if (dict.TryGetValue(this.GetType(), out var controlEditability))
				{
					switch (controlEditability.Editable)
					{
						// True and False set the state of the whole control and return at once,
						// without looking at child editors.
						case IsEditable.True:
							{
								IsEnabled = true;
								return;
							}
						case IsEditable.False:
							{
								IsEnabled = false;
								return;
							}
						case IsEditable.BySelectedProperty:
							{
								// The control itself is enabled first, so that the per-child
								// settings made below can take effect.
								IsEnabled = true;
								// Text editors, combo boxes and check boxes are each matched on
								// their own bound property against BindedProperties; the final
								// true argument selects the by-property rule.
								var editableControls = MainGrid.Children.OfType<EditableTextBlockControl>();

								//enable by property
								UIElementHelper.EnableSelected(editableControls, EditableTextBlockControl.TextProperty, controlEditability.BindedProperties, true);
								UIElementHelper.EnableSelected(MainGrid.Children.OfType<DataModelComboBox>(), DataModelComboBox.SelectedValueProperty, controlEditability.BindedProperties, true);
								UIElementHelper.EnableSelected(MainGrid.Children.OfType<CheckBox>(), CheckBox.IsCheckedProperty, controlEditability.BindedProperties, true);
							}
							break;
						case IsEditable.ByUnsetedProperty:
							{
								IsEnabled = true;
								// Same three passes as above, but the final argument is false,
								// which selects the opposite rule from the BySelectedProperty
								// case.
								var editableControls = MainGrid.Children.OfType<EditableTextBlockControl>();

								//disable what is not there in BindedProperties
								UIElementHelper.EnableSelected(editableControls, EditableTextBlockControl.TextProperty, controlEditability.BindedProperties, false);
								UIElementHelper.EnableSelected(MainGrid.Children.OfType<DataModelComboBox>(), DataModelComboBox.SelectedValueProperty, controlEditability.BindedProperties, false);
								UIElementHelper.EnableSelected(MainGrid.Children.OfType<CheckBox>(), CheckBox.IsCheckedProperty, controlEditability.BindedProperties, false);
							}
							break;
					}
				}
			}
		}
	}
}
