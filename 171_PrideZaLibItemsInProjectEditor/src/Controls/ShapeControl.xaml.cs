/*
 * Property-grid editor for a shape reference: it shows the chosen shape's name and opens a shape
 * dialog through a command, then sends the dialog's result back as the property value. An
 * initialization command reports through a callback whether the shape can be used, and IsEnabled
 * is recomputed from that flag and the read-only state on each state update. CssData is set both
 * from incoming state and from the dialog result, because the result can arrive before the
 * matching state update.
 */
using SyneLin.WsLibCssService;
using PrideZa.CssDialogService.Models;
using PrideZa.Diagnostics;
using PrideZa.Mvvm.Command;
using PrideZa.PropertyGrid.Controls;
using PrideZa.PropertyGrid.Presentation.Properties;
using PrideZa.PropertyGrid.WsLib;
using System;
using System.Windows.Controls;

namespace PrideZa.LibItemsInProjectEditor.Controls
{
	public partial class ShapeControl : StandardPGControl<ShapeControlValue>
	{
		public ShapeControlValue CssData
		{
			get => _cssData;
			set
			{
				if (SetProperty(ref _cssData, value))
				{
					// Caches the name so CssName can fall back to the custom-shape resource text
					// when no named value is set.
					_cssName = value?.Value?.Name;
					NotifyPropertyChanged(nameof(CssName));
				}
			}
		}
		public string CssName => _cssName ?? SyneLin.WsLibCssService.Properties.Resources.CustomShape;
		public DelegateCommand ShapeSelectionCommand { get; private set; }
		public ShapeControl()
		{
			InitializeComponent();

			DataContext = this;
			ShapeSelectionCommand = new DelegateCommand(
				() => InvokeCommand<ShapeControlValue, ShapeControlValue>(LibItemsInProjectEditorCommands.OpenCssShapeDialog, _cssData, SetValue),
				() => !IsReadOnly);
		}

		protected override void OnStateInitialized(PropertyPresenterState<ShapeControlValue> state)
		{
            base.OnStateInitialized(state);

            // The callback may run now or later, so it recomputes IsEnabled itself as well as in
            // the assignment further down.
            InvokeCommand<ShapeControlValue, bool>(LibItemsInProjectEditorCommands.InitializeShapeControl, state.PropertyValue.SingleValue, b =>
            {
                ideaLogger.LogDebug($"OnStateInitialized InitializeShapeControl callback {b}");
                _isShapeInitialized = b;
                IsEnabled = _isShapeInitialized && !state.IsReadOnly;
            });

            if (state.Parameters.TryGet(LibItemParameters.ShapeCanEdit, out bool canEdit))
            {
                // Rebuilt only when the ShapeCanEdit parameter is present, so opening the dialog
                // then also needs canEdit to be true.
                ShapeSelectionCommand = new DelegateCommand(
                    () => InvokeCommand<ShapeControlValue, ShapeControlValue>(LibItemsInProjectEditorCommands.OpenCssShapeDialog, _cssData, SetValue),
                    () => !IsReadOnly & canEdit);
            }

            IsEnabled = _isShapeInitialized && !state.IsReadOnly;
            ideaLogger.LogDebug($"OnStateInitialized IsEnabled {IsEnabled}");
        }

		protected override void OnStateChanged(PropertyPresenterState<ShapeControlValue> state)
		{
			base.OnStateChanged(state);
			CssData = state.PropertyValue.SingleValue;

			IsEnabled = _isShapeInitialized && !state.IsReadOnly;
			ideaLogger.LogDebug($"OnStateInitialized IsEnabled {IsEnabled}");
		}

		private void SetValue(ShapeControlValue value)
		{
			// A null result leaves CssData and the stored value unchanged.
			if (value == null)
				return;

			// update CssData because OnStateChanged can be called after this!
			CssData = value;
			// Dispatched with forceAnnounce and updateValue both set, unlike the base method's
			// defaults of false.
			base.SetValue(value, forceAnnounce: true, updateValue: true);
		}

        #region Fields
        private ShapeControlValue _cssData;
        private bool _isShapeInitialized;
        private string _cssName;
		#endregion
		private static IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("libitemsonprojecteditor.shapecontrol");
	}

	/// <summary>
	/// Holds the shape dialog inputs together with the selected named reference, whose Name feeds
	/// CssName.
	/// </summary>
	public class ShapeControlValue
	{
		public required ShapeDialogInputs DialogInputs { get; init; }
		public class ShapeDialogInputs
		{
			public required CssShapeSource Source { get; init; }
			public string FormCode { get; init; }
			public Guid CustomShapeGuid { get; init; }
		}
		public CssRefNamed Value { get; set; }
	}
}
