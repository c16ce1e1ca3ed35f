/*
 * Hosts an editor from the older property grid inside the newer presenter for a DataRec value.
 * OnStateChanged reads the definition and first filter from the state's parameters and rebuilds
 * the editor through the injected creator only when the definition's Id and Type change. Otherwise
 * it copies new filter fields and value data into the DataRec instances the editor already holds,
 * refreshing it when the data differs. Edits made in the editor flow back through OnPropertyChange
 * to SetValue.
 */
using System;
using System.Linq;
using System.Windows;
using CI.CommonUI;
using SyneLin.Controls.PropertyGrid;
using SyneLin.WsLib;
using PrideZa.PropertyGrid.Controls;
using PrideZa.PropertyGrid.Presentation.Properties;

namespace PrideZa.PropertyGrid.WsLib.Controls
{
	internal partial class LegacyEditorWrapperControl : PGControl<DataRec>
	{
		/// <summary>
		/// Pairs the grid item with the editor EditorService returns for it, so refreshing the item
		/// reaches the editor shown in ccControl.
		/// </summary>
		private sealed class LegacyPropertyItemWrapper
		{
			private readonly IPropertyGridItem _propertyGridItem;

			private readonly ValueEditorBase _editor;

			public ValueEditorBase Editor => _editor;

			public LegacyPropertyItemWrapper(IPropertyGridItem propertyGridItem, PropertyGridLabel label)
			{
				_propertyGridItem = propertyGridItem;
				_editor = EditorService.GetEditor(propertyGridItem, label);
			}

			public void Refresh()
			{
				_propertyGridItem.Refresh();
			}
		}

		public string DisplayName
		{
			get
			{
				return _displayName;
			}
			set
			{
				SetProperty(ref _displayName, value, "DisplayName");
			}
		}

		private string _displayName = string.Empty;

		private DefineRec _define;

		private DataRec _data;

		private DataRec _filter;

		private LegacyPropertyItemWrapper _propertyItem;

		private readonly ChangeDetector<DefineRec> _defineChanged;

		private readonly ChangeDetector<DataRec> _filterChanged;

		private readonly ILegacyPropertyItemCreator _legacyPropertyItemCreator;

		public LegacyEditorWrapperControl(ILegacyPropertyItemCreator legacyPropertyItemCreator)
		{
			InitializeComponent();
			_legacyPropertyItemCreator = legacyPropertyItemCreator;
			// Both detectors compare only the (Id, Type) pair, so changes to other fields do not
			// count as a change.
			_defineChanged = new ChangeDetector<DefineRec>((DefineRec x) => (x.Id, x.Type));
			_filterChanged = new ChangeDetector<DataRec>((DataRec x) => (x.Id, x.Type));
			base.DataContext = this;
		}

		protected override void OnStateChanged(PropertyPresenterState<DataRec> state)
		{
			DisplayName = state.DisplayName ?? string.Empty;
			DataRec value = state.PropertyValue.SingleValue;
			DefineRec definition = state.Parameters.Get<DefineRec>(LibItemParameters.Definition);
			DataRec[] obj = state.Parameters.Get<DataRec[]>(LibItemParameters.Filters);
			DataRec dataRec = ((obj != null) ? Enumerable.FirstOrDefault(obj) : null);
			if (definition == null)
			{
				throw new InvalidOperationException("DefineRec is not set");
			}
			base.Visibility = (state.IsVisible ? Visibility.Visible : Visibility.Collapsed);
			// On a new definition the editor is rebuilt; a missing filter is replaced by a DataRec
			// carrying only the definition's Id, and it is pushed into the filter detector before
			// the editor is built on it.
			if (_defineChanged.Check(definition))
			{
				if (dataRec == null)
				{
					dataRec = new DataRec
					{
						Id = definition.Id
					};
				}
				_filter = dataRec;
				_filterChanged.Push(dataRec);
				CreateControl(definition, value, dataRec);
			}
			if (_filterChanged.Check(dataRec))
			{
				// Fields are copied into the existing _filter object rather than replacing it,
				// because the editor was created with that instance.
				_filter.TypeValue = dataRec.TypeValue;
				_filter.Type = dataRec.Type;
				_filter.Data = dataRec.Data;
			}
			// _data is the instance handed to the editor at creation, so only its Data is updated
			// before the item refreshes.
			if (_data.Data != value.Data)
			{
				_data.Data = value.Data;
				_propertyItem.Refresh();
			}
		}

		private void CreateControl(DefineRec define, DataRec data, DataRec filter)
		{
			_define = define;
			_data = data;
			_filter = filter;
			IPropertyGridItem propertyGridItem = _legacyPropertyItemCreator.CreatePropertyItem(define, data, filter, OnPropertyChange);
			_propertyItem = new LegacyPropertyItemWrapper(propertyGridItem, pgLabel);
			ccControl.Content = _propertyItem.Editor;
		}

		private void OnPropertyChange(DataRec newData)
		{
			SetValue(new DataRec(newData), true, true);
		}
	}
}
