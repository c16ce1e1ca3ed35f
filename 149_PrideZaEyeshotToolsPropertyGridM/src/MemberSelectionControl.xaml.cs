/*
 * A property-grid editor that lets the user pick design members for a connection point and shows
 * the current choice as text. On each state change it disposes the previous selection context,
 * asks the factory for a new one built from the single value, and subscribes to that context's
 * completion event. The begin command is enabled only while no pick is active, the confirm command
 * only while one is, and both need a context. A completed pick is written back as a new value. A
 * cancelled pick only clears the active flag.
 */
using System;
using System.Linq;
using System.Windows.Controls;
using CI.Commands.Selection;
using GALVENO.DataModel;
using GALVENO.UI.Common.Commands;
using GALVENO.UI.Common.Selection;
using PrideZa.Common.SolidDesignModel;
using PrideZa.Mvvm.Command;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Controls;
using PrideZa.PropertyGrid.Controls.Properties;
using PrideZa.PropertyGrid.Presentation.Properties;
using PrideZa.PropertyGrid.Toolkit.Services;

namespace PrideZa.EyeshotTools.PropertyGrid.MemberSelection
{
	/// <summary>
	/// Interaction logic for MemberSelectionControl.xaml
	/// </summary>
	public partial class MemberSelectionControl : PGControl<MemberSelectionPropertyValue>
	{
		private bool _isSelectionActive;
		private string _displayedValue;
		private readonly IFactory<MemberSelectionPropertyValue, IMemberSelectionContext> _contextFactory;
		/// <summary>
		/// Put in front of the Id of any member whose Name is null or empty when the displayed text
		/// is built.
		/// </summary>
		private readonly string _connectionsPrefix;
		private string _displayName;
		private string _labelTooltip;
		private string _automationId;
		private IMemberSelectionContext _memberSelectionContext;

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

		public string LabelTooltip
		{
			get
			{
				return _labelTooltip;
			}
			private set
			{
				SetProperty(ref _labelTooltip, value, "LabelTooltip");
			}
		}

		public string DisplayedValue
		{
			get
			{
				return _displayedValue;
			}
			set
			{
				SetProperty(ref _displayedValue, value, "DisplayedValue");
			}
		}

		public bool IsSelectionActive
		{
			get
			{
				return _isSelectionActive;
			}
			set
			{
				SetProperty(ref _isSelectionActive, value, "IsSelectionActive");
				// Both commands depend on this flag, so they must be re-queried each time it
				// changes.
				BeginSelectionCommand?.RaiseCanExecuteChanged();
				ConfirmSelectionCommand?.RaiseCanExecuteChanged();
			}
		}

		public string AutomationId
		{
			get
			{
				return _automationId;
			}
			private set
			{
				SetProperty(ref _automationId, value, "AutomationId");
			}
		}

		public ICommandWithRaiseCanExecuteChanged BeginSelectionCommand { get; }

		public ICommandWithRaiseCanExecuteChanged ConfirmSelectionCommand { get; }

		private IMemberSelectionContext MemberSelectionContext
		{
			get
			{
				return _memberSelectionContext;
			}
			set
			{
				SetProperty(ref _memberSelectionContext, value, "MemberSelectionContext");
				BeginSelectionCommand?.RaiseCanExecuteChanged();
				ConfirmSelectionCommand?.RaiseCanExecuteChanged();
			}
		}

		public MemberSelectionControl(IFactory<MemberSelectionPropertyValue, IMemberSelectionContext> contextFactory, string prefix)
		{
			InitializeComponent();
			// Bindings in the XAML resolve against this control itself.
			base.DataContext = this;
			_contextFactory = contextFactory ?? throw new ArgumentNullException("contextFactory");
			_connectionsPrefix = prefix;
			BeginSelectionCommand = new DelegateCommand(BeginSelection, () => !IsSelectionActive && MemberSelectionContext != null);
			ConfirmSelectionCommand = new DelegateCommand(ConfirmSelection, () => IsSelectionActive && MemberSelectionContext != null);
		}

		private void BeginSelection()
		{
			if (_memberSelectionContext != null)
			{
				IsSelectionActive = true;
				MemberSelectionContext.BeginSelection(SelectionMode.Default);
			}
		}

		private void ConfirmSelection()
		{
			if (MemberSelectionContext == null)
			{
				return;
			}
			MemberSelectionContext.ConfirmSelection();
		}

		private void OnSelectionCompleted(object sender, CommandActionEventArg e)
		{
			PropertyValue<MemberSelectionPropertyValue> propertyValue = base.Store.State.PropertyValue;
			// A mixed value has no single connection point to pair with the selection, so
			// completing in that case is treated as an error.
			if (propertyValue.IsMixedValues)
			{
				throw new InvalidOperationException("MultiSelectionCommand cannot be completed with using IsMixedValues");
			}
			if (e.Status == CommandStatus.Cancelled)
			{
				IsSelectionActive = false;
				return;
			}
			// The selected items come from the context's selector and are paired with the current
			// connection point. IsSelectionActive is left set here and is cleared by
			// OnStateChanged.
			MemberSelectionPropertyValue value = new MemberSelectionPropertyValue(propertyValue.SingleValue.ConnectionPoint, MemberSelectionContext.GetSelectedItems());
			SetValue(value);
		}

		protected override void OnStateChanged(PropertyPresenterState<MemberSelectionPropertyValue> state)
		{
			// Any pick in progress is abandoned on a state change, because its context is replaced
			// below.
			IsSelectionActive = false;
			PropertyValue<MemberSelectionPropertyValue> propertyValue = state.PropertyValue;
			DisplayName = state.DisplayName;
			SetTooltip(state);
			// The button area is usable only when the property has a single value.
			btnGrid.IsEnabled = propertyValue.IsSingleValue;
			// The old context is unsubscribed before it is disposed, so nothing it raises
			// afterwards reaches OnSelectionCompleted.
			if (MemberSelectionContext != null)
			{
				MemberSelectionContext.SelectionCompleted -= OnSelectionCompleted;
				MemberSelectionContext.Dispose();
			}
			MemberSelectionContext = _contextFactory.Create(propertyValue.SingleValue);
			MemberSelectionContext.SelectionCompleted += OnSelectionCompleted;
			// Mixed values show the shared resource text. Otherwise member names are joined with
			// commas. For example, with prefix "C", a member named "Beam A" and an unnamed member
			// with Id 12 give "Beam A, C12".
			DisplayedValue = (propertyValue.IsMixedValues ? Resources.MultipleValues : string.Join(", ", propertyValue.SingleValue.DesignMembers.Select((IModelItem e) => string.IsNullOrEmpty(e.Name) ? (_connectionsPrefix + e.Id.ToString()) : e.Name)));
			// When this parameter is absent, the AutomationId from an earlier state stays in
			// place.
			if (state.Parameters.TryGet(PropertyParameter.AutomationId, out string value))
			{
				AutomationId = value;
			}
		}

		private void SetTooltip(PropertyPresenterState<MemberSelectionPropertyValue> state)
		{
			// A null or whitespace tooltip becomes null rather than blank text.
			LabelTooltip = (string.IsNullOrWhiteSpace(state.Tooltip) ? null : state.Tooltip);
		}
	}
}
