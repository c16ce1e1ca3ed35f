/*
 * Lets the user pick a material of one type from a list that arrives through a data feed, and
 * writes the chosen item's IdMprl back into the wrapped DataRec. Initialization reads the current
 * id and type from the record, subscribes to the add/edit feed and requests the list, which comes
 * back through FillItems. Later feed messages refresh the list and follow a replaced material. The
 * add and edit commands open dialogs. _actualMaterialId is the shared key that Value is looked up
 * by in MaterialList.
 */
using SyneLin.OpenModel.Model;
using SyneLin.WsLib;
using SyneLin.WsLibCssService;
using PrideZa.PropertyGrid.Commands;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Controls;
using PrideZa.PropertyGrid.Presentation.Properties;
using PrideZa.PropertyGrid.ViewModels;
using PrideZa.Mvvm.Command;
using System;
using System.Collections.Generic;
using System.Linq;
using CM = SyneLin.OpenModel.CrossSection;

namespace PrideZa.PropertyGrid.WsLib.Controls
{
	/// <summary>
	/// Interaction logic for WsMaterialSelector.xaml
	/// </summary>
	public partial class WsMaterialSelector : StandardPGControl<DataRec>, IObserver<object>
	{
		/// <summary>
		/// The record being edited. It is replaced on every state change and wrapped afresh each
		/// time it is read or written.
		/// </summary>
		private DataRec _data;

		private MaterialType _materialType;
		/// <summary>
		/// Id of the referenced material. The selected item is found by matching this against
		/// IdMprl.Id in MaterialList.
		/// </summary>
		private int _actualMaterialId;

		private IReadOnlyList<MaterialData> _materialList;

		private bool _editCommandCanExecute;

		private bool _isMixedValues;
		private MaterialData _value;

		private readonly DefineRec _defineRec;

		public bool IsMixedValues
		{
			get => _isMixedValues;
			set => SetProperty(ref _isMixedValues, value);
		}

		public DelegateCommand EditCommand { get; }

		public DelegateCommand AddCommand { get; }

		public bool EditCommandCanExecute
		{
			get => _editCommandCanExecute;
			private set
			{
				SetProperty(ref _editCommandCanExecute, value);
				// Bound buttons re-query the command here, because EditCommand's can-execute
				// predicate reads this property.
				EditCommand?.RaiseCanExecuteChanged();
			}
		}

		public MaterialData Value
		{
			get => _value;
			set
			{
				// A null value or the same reference is ignored. Otherwise only the item's IdMprl
				// is stored into the record, and the record is committed through SetValue.
				if ((value != null) && (_value != value))
				{
					var mprl = new DataWrapper<MaterialMprlData>(_data)
					{
						Value = value.IdMprl
					};
					mprl.UpdateData();
					SetValue(_data, true, true);
				}
			}
		}

		/// <summary>
		/// Returns the first list item whose IdMprl.Id equals _actualMaterialId, or null if none
		/// matches.
		/// </summary>
		private MaterialData GetActualMprlId()
		{
			return MaterialList.FirstOrDefault((o) => o.IdMprl.Id == _actualMaterialId);
		}

		public IReadOnlyList<MaterialData> MaterialList
		{
			get => _materialList;
			private set => SetProperty(ref _materialList, value);
		}

		/// <summary>
		/// Write-only entry point: a new id is stored and then resolved into Value, which writes it
		/// to the record. Repeating the same id does nothing.
		/// </summary>
		public int ActualItemMprlId
		{
			set
			{
				if (_actualMaterialId != value)
				{
					_actualMaterialId = value;
					Value = GetActualMprlId();
				}
			}
		}

		public WsMaterialSelector(DefineRec defineRec)
		{
			InitializeComponent();
			DataContext = this;
			AddCommand = new DelegateCommand(AddCommandExecute);
			// Edit stays disabled until the MaterialCanEdit parameter sets EditCommandCanExecute
			// to true.
			EditCommand = new DelegateCommand(EditCommandExecute, () => EditCommandCanExecute);

			_defineRec = defineRec;
		}

		protected override void OnStateInitialized(PropertyPresenterState<DataRec> state)
		{
			base.OnStateChanged(state);
			IsMixedValues = state.PropertyValue.IsMixedValues;
			_data = state.PropertyValue.SingleValue;

			var mprlData = new DataWrapper<MaterialMprlData>(_data);
			_actualMaterialId = mprlData.Value.Id;
			// The type is captured here and filters every later list request and feed message.
			_materialType = mprlData.Value.Type;

			GetDataFeed<MaterialDataFeedMessage>(LibItemDataFeeds.AddEditMaterialDataDataFeed).Subscribe(this);
			if (state.Parameters.TryGet(LibItemParameters.MaterialCanEdit, out bool canEdit))
			{
				EditCommandCanExecute = canEdit;
			}

			// FillItems is passed as the callback that fills MaterialList and may move the
			// selection.
			InvokeCommand(LibItemCommands.InitializeMaterialDataFeed, (mprlData.Value, string.Empty, new Action<MaterialDataFeedMessage, int>(FillItems)));
		}

		protected override void OnStateChanged(PropertyPresenterState<DataRec> state)
		{
			base.OnStateChanged(state);
			IsMixedValues = state.PropertyValue.IsMixedValues;
			_data = state.PropertyValue.SingleValue;

			var mprlData = new DataWrapper<MaterialMprlData>(_data);
			_actualMaterialId = mprlData.Value.Id;
			// Assigns the field directly rather than the Value setter, so the selection is
			// re-resolved without writing back to the record.
			_value = GetActualMprlId();
			NotifyPropertyChanged(nameof(Value));
		}

		private void FillItems(MaterialDataFeedMessage message, int id)
		{
			MaterialList = message.GetMaterialDataList(_materialType).ToList();

			// Any id other than -2 replaces the current one. With -2, the id read from the record
			// is kept.
			if (id != -2)
			{
				_actualMaterialId = id;
			}

			_value = GetActualMprlId();
			NotifyPropertyChanged(nameof(Value));

			var mprl = new DataWrapper<MaterialMprlData>(_data);

			// When the stored material has no name but a list match exists, the matched IdMprl is
			// copied into the record.
			if (mprl.Value.Name == null && _value != null)
			{
				mprl.Value = _value.IdMprl;
				mprl.UpdateData();
				SetValue(_data, false);
			}
		}

		private void HandleMaterialDataFeedMessage(MaterialDataFeedMessage message)
		{
			// HasFlag lets a message that carries several type flags still match this control's
			// type.
			if (!message.MaterialType.HasFlag(_materialType))
			{
				return;
			}

			MaterialList = message.GetMaterialDataList(_materialType).ToList();

			// When the referenced material was replaced, the selection moves to the new id, and
			// the Value setter writes it to the record.
			if (message.ReplacedItem != null && message.ReplacedItem.ReplacedMprlId == _actualMaterialId)
			{
				_actualMaterialId = message.ReplacedItem.NewMprlId;
				Value = GetActualMprlId();
			}
		}

		private void AddCommandExecute()
		{
			// The dialog receives the type, a caption built from the definition id and display
			// name, and a callback that selects the newly added id.
			InvokeCommand(LibItemCommands.OpenAddMaterialDialog, (_materialType, $"WsMaterialSelector Add {_defineRec.Id}: {DisplayName}", new Action<int>((int id) =>
				{
					_actualMaterialId = id;
					Value = GetActualMprlId();
				})));
		}

		private void EditCommandExecute()
		{
			InvokeCommand(LibItemCommands.OpenEditMaterialDialog, (GetActualMprlId(), $"WsMaterialSelector Edit {_defineRec.Id}: {DisplayName}"));
		}

		#region IObserver implementation

		public void OnCompleted() { }

		public void OnError(Exception error) { }

		/// <summary>
		/// Only MaterialDataFeedMessage values are handled. Null and other values are ignored.
		/// </summary>
		public void OnNext(object value)
		{
			if (value != null)
			{
				if (value is MaterialDataFeedMessage message)
				{
					HandleMaterialDataFeedMessage(message);
				}
			}
		}

		#endregion
	}
}
