/*
 * Base for property-grid editors. Presenter state arriving in OnStateChanged is copied into
 * observable properties that views bind to. Edits travel the other way, as actions dispatched to
 * the Store rather than as direct field writes. The [ObservableProperty] fields generate the
 * public bound properties.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using PrideZa.PropertyGrid.Presentation.Controls;
using PrideZa.PropertyGrid.Presentation.Properties;
using System.Collections.Generic;

namespace PrideZa.LibItemsInProjectEditor.Controls
{
	[ObservableObject]
	public abstract partial class PGControl<T> : PGProperty<T>
	{
		[ObservableProperty]
		private string _labelTooltip;

		[ObservableProperty]
		private bool _isReadOnly;

		[ObservableProperty]
		private string _displayName = string.Empty;

		[ObservableProperty]
		private string _automationId = string.Empty;

		protected override void OnStateChanged(PropertyPresenterState<T> state)
		{
			this.DisplayName = state.DisplayName;
			// A blank or whitespace-only tooltip becomes null, so no empty tooltip is shown.
			this.LabelTooltip = string.IsNullOrWhiteSpace(state.Tooltip) ? null : state.Tooltip;
			this.IsReadOnly = state.IsReadOnly;
			// Label, tooltip and read-only flag stay current even while hidden; the automation id
			// is only read while visible.
			if (!this.Visible)
			{
				return;
			}

			if (state.Parameters.TryGet(PrideZa.PropertyGrid.Common.PropertyParameter.AutomationId, out string s))
			{
				this.AutomationId = s;
			}
		}

		protected void SetValue(T newValue, bool forceAnnounce = false, bool updateValue = false)
		{
			this.Store.Dispatch(new PropertyValueChangedAction<T>(newValue, forceAnnounce, updateValue));
		}

		protected void SetValues(IReadOnlyList<T> newValues, bool forceAnnounce = false, bool updateValue = false)
		{
			this.Store.Dispatch(new PropertyValuesChangedAction<T>(newValues, forceAnnounce, updateValue));
		}

		protected virtual void ValidationChanged(PrideZa.PropertyGrid.DataAccess.ValidationResult validation)
		{
			this.Store.Dispatch(new PropertyValidatedAction(validation));
		}
	}
}
