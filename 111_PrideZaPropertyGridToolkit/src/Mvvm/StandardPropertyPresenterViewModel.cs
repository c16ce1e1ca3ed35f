/*
 * Adds the display name, label tooltip, read-only and visibility properties that editors bind to,
 * and copies them from each incoming state.
 */
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Presentation.Properties;

namespace PrideZa.PropertyGrid.Toolkit.Mvvm
{
	public abstract class StandardPropertyPresenterViewModel<T> : PropertyPresenterViewModel<T>
	{
		private string _displayName;

		private string _labelTooltip;

		private bool _isReadOnly;

		private bool _isVisible;

		public string DisplayName
		{
			get
			{
				return _displayName;
			}
			set
			{
				SetProperty(ref _displayName, value);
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
				SetProperty(ref _labelTooltip, value);
			}
		}

		public bool IsReadOnly
		{
			get
			{
				return _isReadOnly;
			}
			set
			{
				SetProperty(ref _isReadOnly, value);
			}
		}

		public bool IsVisible
		{
			get
			{
				return _isVisible;
			}
			set
			{
				SetProperty(ref _isVisible, value);
			}
		}

		/// <summary>
		/// Forwards to this class's protected OnStateChangedInternal. The base class's method with
		/// the same name is private and is a separate method.
		/// </summary>
		protected override void OnStateChanged(PropertyPresenterState<T> state)
		{
			OnStateChangedInternal(state);
		}

		protected virtual bool OnStateChangedInternal(PropertyPresenterState<T> state)
		{
			DisplayName = state.DisplayName;
			// Blank or whitespace-only tooltips become null, so bindings see a blank tooltip and a
			// missing one the same way.
			LabelTooltip = string.IsNullOrWhiteSpace(state.Tooltip)
				? null
				: state.Tooltip;
			IsReadOnly = state.IsReadOnly;
			// The base class has already set PGVisibility for this state. The visibility result is
			// returned so that overrides can stop early when the editor is hidden.
			return IsVisible = PGVisibilityHelper.IsVisible(PGVisibility);
		}
	}
}
