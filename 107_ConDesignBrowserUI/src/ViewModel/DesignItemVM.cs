/*
 * Holds an editable copy of one connection design item's fields for display in a property grid. It
 * also holds the item itself, its design set and a picture. The constructor stores the model
 * objects and calls RestoreValues, which copies the model's values into the editable properties.
 * IsDirty later compares three of those copies back against the model. Setting IsEditMode hands
 * the grid a fresh ManagePGVM wrapping this instance, so the grid gets new objects on every
 * assignment. DesignItem and DesignSet must be non-null before RestoreValues, IsEditMode or
 * IsDirty runs, since each of them dereferences the model.
 */
using System;
using System.Linq;
using GALVENO.Common;
using PrideZa.ConDesignProposer.Common;
using LoadTransferType = SyneLin.OpenModel.Connection.LoadTransferType;
using SyneLin.Controls.PropertyGrid;
using System.Collections.ObjectModel;
using PrideZa.PropertyGrid;
using ConDesignBrowserUI.PropertyGrid;
using ConDesignBrowserUI.Converters;
using PrideZa.PropertyGrid.Presentation;
using PrideZa.Diagnostics;

namespace ConDesignBrowserUI.ViewModel
{
	/// <summary>
	/// ViewModel for design item.
	/// </summary>
	public class DesignItemVM : NotifyPropertyChangedImpl
	{
		/// <summary>
		/// Logger.
		/// </summary>
		private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("con.browser.vm.designitem");

		/// <summary>
		/// Backing field for IsEditMode; it is changed through the property so that the grid is
		/// refreshed.
		/// </summary>
		private bool isEditMode = false;

		/// <summary>
		/// Backing fields for the three IsChecked…Button properties, each of which raises
		/// PropertyChanged on every set, even when the value is unchanged.
		/// </summary>
		private bool isCheckedMButton = false;
		private bool isCheckedSButton = false;
		private bool isCheckedTButton = false;

		/// <summary>
		/// Backing field for IsParametric, first taken from the design item in the constructor.
		/// </summary>
		private bool isParametric = false;

		/// <summary>
		/// Gets or sets the picture.
		/// </summary>
		public byte[] Picture { get; set; }

		/// <summary>
		/// Gets or sets the design item.
		/// </summary>
		public IConDesignItem DesignItem { get; set; }

		/// <summary>
		/// Design set the item belongs to; RestoreValues reads its Type to fill CDS.
		/// </summary>
		public IConDesignSet DesignSet { get; set; }


		/// <summary>
		/// Gets or sets the name.
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// Gets or sets the CDS.
		/// </summary>
		public string CDS { get; set; }

		/// <summary>
		/// Gets or sets the type of the loading.
		/// </summary>
		public LoadTransferType LoadingType { get; set; }

		/// <summary>
		/// Gets or sets the type of the connectors.
		/// </summary>
		public ManufacturingTypes Connectors { get; set; }

		/// <summary>
		/// Gets or sets the type of the features.
		/// </summary>
		public ManufacturingTypes Features { get; set; }

		/// <summary>
		/// Gets or sets the created.
		/// </summary>
		public string Created { get; set; }

		/// <summary>
		/// Gets or sets the design code.
		/// </summary>
		public string DesignCode { get; set; }

		/// <summary>
		/// Gets or sets the version.
		/// </summary>
		public string Version { get; set; }

		public bool IsCheckedMButton
		{
			get { return isCheckedMButton; }
			set
			{
				isCheckedMButton = value;
				RaisePropertyChanged("IsCheckedMButton");
			}
		}

		public bool IsCheckedSButton
		{
			get { return isCheckedSButton; }
			set
			{
				isCheckedSButton = value;
				RaisePropertyChanged("IsCheckedSButton");
			}
		}

		public bool IsCheckedTButton
		{
			get { return isCheckedTButton; }
			set
			{
				isCheckedTButton = value;
				RaisePropertyChanged("IsCheckedTButton");
			}
		}

		public bool IsParametric
		{
			get { return isParametric; }
			set
			{
				isParametric = value;
				RaisePropertyChanged("IsParametric");
			}
		}

		public ObservableCollection<IPropertyGridItem> PropertyCollection { get; set; } = new();

		public bool IsEditMode
		{
			get { return isEditMode; }
			set
			{
				// DesignItem is dereferenced for the log entry, so it must be set before edit mode
				// is toggled.
				ideaLogger.LogTrace("Setting edit mode for design item {ConBrowser_DesignItemId} to {Value}.", DesignItem.ConDesignItemId, value);
				isEditMode = value;

				RaisePropertyChanged(nameof(IsEditMode));

				// Runs after the change notification and on every assignment, even with the same
				// value, giving the grid a new ManagePGVM over this instance.
				SetPropertyGrid();
			}
		}

		public bool IsDirty
		{
			get
			{
				// Checks Name, then DesignCode, then Version against the model and returns on the
				// first difference; CDS, LoadingType, Connectors, Features and Created are not
				// compared. String != compares by value, so two nulls count as equal, while null
				// and an empty string differ.
				if (Name != DesignItem.Name)
				{
					ideaLogger.LogTrace("Edit mode status of design item {ConBrowser_DesignItemId} is dirty because the name '{Name}' differs from original name '{ConBrowser_DesignItemName}'.", DesignItem.ConDesignItemId, this.Name, DesignItem.Name);
					return true;
				}

				if (DesignCode != DesignItem.DesignCode)
				{
					ideaLogger.LogTrace("Edit mode status of design item {ConBrowser_DesignItemId} is dirty because the design code '{DesignCode}' differs from original design code '{ConBrowser_DesignItemDesignCode}'.", DesignItem.ConDesignItemId, this.DesignCode, DesignItem.DesignCode);
					return true;
				}

				if (Version != DesignItem.Version)
				{
					ideaLogger.LogTrace("Edit mode status of design item {ConBrowser_DesignItemId} is dirty because the version '{Version}' differs from original version '{ConBrowser_DesignItemVersion}'.", DesignItem.ConDesignItemId, this.Version, DesignItem.Version);
					return true;
				}

				ideaLogger.LogTrace("Edit mode status of design item {ConBrowser_DesignItemId} is not dirty, there are not modifications.", DesignItem.ConDesignItemId);
				return false;
			}
		}

		/// <summary>
		/// Read from the grid on each access rather than cached.
		/// </summary>
		public IPropertyGridController PropertyGridController => propertyGrid.Controller;

		private readonly IPropertyGrid propertyGrid;


		/// <summary>
		/// Initializes a new instance of the <see cref="DesignItemVM"/> class.
		/// </summary>
		/// <param name="designItem">The design item.</param>
		/// <param name="picture">The picture.</param>
		public DesignItemVM(IConDesignItem designItem, byte[] picture, IConDesignSet conDesignSet, IPropertyGrid propertyGrid)
		{
			// DesignItem and DesignSet are assigned before RestoreValues, which reads both.
			DesignItem = designItem;
			Picture = picture;
			DesignSet = conDesignSet;
			// Goes through the property, so a change notification is raised during construction.
			IsParametric = designItem.IsParametric;

			this.propertyGrid = propertyGrid;

			RestoreValues();
		}

		public void SetPropertyGrid()
		{
			var managePGVM = new ManagePGVM(this);

			propertyGrid.SetObjects(managePGVM);
		}

		public void RestoreValues()
		{
			// Overwrites any edits with the model's current values; calling it after editing
			// discards them and makes IsDirty false again.
			Name = DesignItem.Name;
			CDS = DesignSet.Type.ToString();
			LoadingType = DesignItem.LoadTransferType;
			DesignCode = DesignItem.DesignCode;
			Connectors = DesignItem.DesignData.Manufacture.ManufacturingType;
			Features = DesignItem.DesignData.Manufacture.ManufacturingType;
			// Created and CDS are stored as text produced by ToString, so they are display copies
			// that IsDirty never checks.
			Created = DesignItem.Created.ToString();
			Version = DesignItem.Version;
		}

		private void BuildProperties()
		{
			var builder = new PGBuilder();
			// because Builder must have "PROPS" category
			builder.AddCategory("PROPS", Properties.Resources.Properties);

			builder.AddString("PROPS", nameof(Name), Properties.Resources.Name);
			builder.AddTextBlock("PROPS", nameof(CDS), Properties.Resources.CDS);
			builder.AddLoadTransferButtons("PROPS", nameof(LoadingType), Properties.Resources.LoadingType, LoadingType, Properties.Resources.LoadingType_Tooltip);
			builder.AddTextBlock("PROPS", nameof(DesignCode), Properties.Resources.DesignCode, Properties.Resources.DesignCode);
			builder.AddTextBlock("PROPS", nameof(Connectors), Properties.Resources.Connectors, Properties.Resources.Connectors, ManufacturingTypeToDisplayValueConverter.Instance);
			builder.AddTextBlock("PROPS", nameof(Features), Properties.Resources.Features, "", FeaturesTypesToDisplayValueConverter.Instance);
			builder.AddTextBlock("PROPS", nameof(Created), Properties.Resources.Created, Properties.Resources.Created);

			var props = builder.GetResult().Values.ToList();

			PropertyCollection.Clear();
			foreach (var prop in props)
			{
				PropertyCollection.Add(prop);
			}

			RaisePropertyChanged(nameof(PropertyCollection));
		}

		/// <summary>
		/// Add new type of LoadTransferType to this.LoadTransferType.
		/// </summary>
		/// <param name="loadTransferType"></param>
		public void LoadingTypeChangeAdd(LoadTransferType loadTransferType)
		{
			// Builds a new member name by appending the given member's name to the current one's,
			// then parses it back; Enum.Parse throws ArgumentException when the joined name is not
			// a member of LoadTransferType. The result is written straight to the model, so
			// LoadingType keeps its old value until RestoreValues runs.
			this.DesignItem.LoadTransferType = (LoadTransferType)Enum.Parse(typeof(LoadTransferType), DesignItem.LoadTransferType.ToString() + loadTransferType.ToString());
		}
	}
}
