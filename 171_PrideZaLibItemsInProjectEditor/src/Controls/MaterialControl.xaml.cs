/*
 * A property-grid editor that lets the user pick one material for a bolt, plate, weld or anchor
 * slot. On initialization it reads the slot type, subscribes to a materials feed filtered to that
 * type, and exposes the list as MaterialList. Incoming state updates set the selected id silently,
 * while user selection through SelectedId writes the chosen material back with SetValue. Add asks
 * a host command to create a material and selects the returned id.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using SyneLin.WsBasicTypes;
using SyneLin.WsLibCssService;
using PrideZa.CssDialogService;
using PrideZa.LibItemsInProjectEditor.Model.Infrastructure;
using PrideZa.LibItemsInProjectEditor.Model.PGCssLibItem;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.DataFeeds;
using PrideZa.PropertyGrid.Presentation.Properties;
using PrideZa.PropertyGrid.WsLib;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace PrideZa.LibItemsInProjectEditor.Controls
{
	/// <summary>
	/// Interaction logic for MaterialControl.xaml
	/// </summary>
	public partial class MaterialControl : PGControl<MaterialMprlData>
	{
		MaterialType _materialType;
		private int _selectedId = 0;
		public int SelectedId
		{
			get => _selectedId;
			set
			{
				// SetValue runs only when the id actually changes. Single throws unless exactly
				// one listed material has that id.
				if (SetProperty(ref _selectedId, value))
				{
					SetValue(this.MaterialList.Single(x => x.Id == value).Material, false, false);
				}
			}
		}

		/// <summary>
		/// Replacing the list re-raises SelectedId so bindings reapply the selection against the
		/// new items.
		/// </summary>
		[ObservableProperty, NotifyPropertyChangedFor(nameof(SelectedId))]
		private List<MaterialView> _materialList = new();

		[ObservableProperty]
		private bool _editCommandCanExecute = false;

		[ObservableProperty]
		private bool _isMixedValues = false;

		public MaterialControl()
		{
			InitializeComponent();

			this.DataContext = this;
		}

		protected override void OnStateInitialized(PropertyPresenterState<MaterialMprlData> state)
		{
			base.OnStateChanged(state);
			IsMixedValues = state.PropertyValue.IsMixedValues;

			if (state.Parameters.TryGet(MaterialHandlerHelpers.SlotTypeParameter, out PrideZa.UserMprl.CssData.MaterialSlotType slotType))
			{
				// Slot types outside these four throw. If the parameter is absent, _materialType
				// keeps its default.
				_materialType = slotType switch
				{
					PrideZa.UserMprl.CssData.MaterialSlotType.Bolt => MaterialType.Bolt,
					PrideZa.UserMprl.CssData.MaterialSlotType.Plate => MaterialType.Plate,
					PrideZa.UserMprl.CssData.MaterialSlotType.Weld => MaterialType.Weld,
					PrideZa.UserMprl.CssData.MaterialSlotType.Anchor => MaterialType.Anchor,
					_ => throw new NotImplementedException(),
				};
			}

			MaterialMprlData value = state.PropertyValue.SingleValue;
			_selectedId = value.Id;

			// Dictionary keys are ignored. Only materials whose type matches the slot are wrapped.
			IDataFeed<List<MaterialView>> dataFeed = GetDataFeed<Dictionary<int, MyMaterialData>>(MaterialHandlerHelpers.MaterialsFeed)
				.Select(x => x.Where(b => b.Value.Material.Type == _materialType)
	  			.Select(y => new MaterialView(y.Value.Material)).ToList());

			// The subscription picks up later feed changes, and GetValue fills the list
			// immediately.
			dataFeed.Subscribe(x => MaterialList = x);
			MaterialList = dataFeed.GetValue();

			if (state.Parameters.TryGet(LibItemParameters.MaterialCanEdit, out bool editable))
			{
				// Editing stays disabled when the parameter is missing or the control is
				// read-only.
				EditCommandCanExecute = editable && !IsReadOnly;
			}

			OnPropertyChanged(nameof(SelectedId));
			OnPropertyChanged(nameof(AddCommandCanExecute));
		}
		protected override void OnStateChanged(PropertyPresenterState<MaterialMprlData> state)
		{
			base.OnStateChanged(state);
			IsMixedValues = state.PropertyValue.IsMixedValues;

			MaterialMprlData value = state.PropertyValue.SingleValue;
			_selectedId = value.Id;
			OnPropertyChanged(nameof(SelectedId));
			OnPropertyChanged(nameof(AddCommandCanExecute));
		}

		public bool AddCommandCanExecute => !IsReadOnly;
		[RelayCommand(CanExecute = nameof(AddCommandCanExecute))]
		private void Add()
		{
			// The callback goes through the SelectedId setter, so the new id must already be in
			// MaterialList.
			InvokeCommand(MaterialHandlerHelpers.AddMaterialCommand, (this._materialType, (Action<int>)((int id) => { this.SelectedId = id; })));
		}

		[RelayCommand(CanExecute = nameof(EditCommandCanExecute))]
		private void Edit()
		{
		}

		/// <summary>
		/// Id lets SelectedId match list items. ToString supplies the material name as display
		/// text.
		/// </summary>
		public sealed record MaterialView(MaterialMprlData Material)
		{
			public int Id => Material.Id;

			public override string ToString()
			{
				return Material.Name;
			}
		}
	}
}
