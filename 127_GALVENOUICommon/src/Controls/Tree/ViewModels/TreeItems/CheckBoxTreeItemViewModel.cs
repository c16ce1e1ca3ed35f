/*
 * A tree node view model that adds a nullable checkbox state, an underline flag and a
 * checkbox-enabled flag to the generic tree item. A change to IsChecked goes to a caller-supplied
 * asynchronous callback along with the node's TreeDescriptor. A synchronous callback given to the
 * first constructor is wrapped into that same shape. The setter does not await the callback's
 * task; faults from that task are logged at debug level. The three-state setting decides whether
 * null (indeterminate) is accepted, and it drives IsThreeState.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading;
using System.Threading.Tasks;
using GALVENO.TreeDescriptor;
using PrideZa.Diagnostics;

namespace GALVENO.UI.Common.Controls.Tree.ViewModels.TreeItems
{
	public class CheckBoxTreeItemViewModel : GenericTreeItemViewModel
	{
		private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("ci.ui.common.controls.tree.viewmodels.treeitems.checkboxtreeitemviewmodel");

		private readonly Func<ITreeDescriptor, bool?, CancellationToken, Task> isCheckedChangedAsync;

		private bool? isChecked;

		private bool isUnderlined;

		private CheckboxThreeStateSetting threeStateSetting;

		/// <summary>
		/// Delegates to the asynchronous constructor after wrapping the optional synchronous
		/// callback. The three-state setting defaults to Disabled, so a null isChecked needs an
		/// explicit setting here.
		/// </summary>
		public CheckBoxTreeItemViewModel(string name, bool isGroupNode, ObservableCollection<ITreeItemViewModel> nodes, bool? isChecked, ITreeDescriptor treeDescriptor, CheckboxThreeStateSetting threeStateSetting = CheckboxThreeStateSetting.Disabled, Action<ITreeDescriptor, bool?> isCheckedChanged = null, CommonTreeItemImageType imageType = CommonTreeItemImageType.None, string imageTooltip = null, bool isUnderlined = false, Action<ITreeDescriptor, bool> isExpandedChanged = null)
			: this(name, isGroupNode, nodes, isChecked, treeDescriptor, threeStateSetting, Wrap(isCheckedChanged), imageType, imageTooltip, isUnderlined, isExpandedChanged)
		{
		}

		private bool isCheckBoxEnabled = true;

		/// <summary>
		///     Throws exception if isChecked is null and threeStateSetting is Disabled
		/// </summary>
		public CheckBoxTreeItemViewModel(string name, bool isGroupNode, ObservableCollection<ITreeItemViewModel> nodes, bool? isChecked, ITreeDescriptor treeDescriptor, CheckboxThreeStateSetting threeStateSetting, Func<ITreeDescriptor, bool?, CancellationToken, Task> isCheckedChangedAsync, CommonTreeItemImageType imageType = CommonTreeItemImageType.None, string imageTooltip = null, bool isUnderlined = false, Action<ITreeDescriptor, bool> isExpandedChanged = null)
			: base(name, isGroupNode, nodes, treeDescriptor, imageType, imageTooltip, isExpandedChanged)
		{
			// A null initial state is rejected only when three-state is Disabled; any other
			// setting accepts it.
			if(!isChecked.HasValue && threeStateSetting == CheckboxThreeStateSetting.Disabled)
			{
				throw new ArgumentException(@"threeStateSetting must be enabled if isChecked is null");
			}

			this.isChecked = isChecked;
			this.isCheckedChangedAsync = isCheckedChangedAsync;
			this.threeStateSetting = threeStateSetting;
			this.isUnderlined = isUnderlined;
		}

		/// <summary>
		///     Gets or sets a value indicating whether this instance is checked.
		/// </summary>
		/// <value><c>true</c> if this instance is checked; otherwise, <c>false</c>.</value>
		public bool? IsChecked
		{
			get => this.isChecked;
			set
			{
				// Under DisabledAsUserInput an incoming null is stored as false, so the bound
				// checkbox cannot set the indeterminate state, though the constructor can start
				// there. Other settings store the value as given.
				var newValue = !value.HasValue && this.threeStateSetting == CheckboxThreeStateSetting.DisabledAsUserInput
					? false
					: value;
				SetProperty(ref this.isChecked, newValue, () =>
				{
					// The callback gets the coerced value and no cancellation. For example, a null
					// set under DisabledAsUserInput arrives as false.
					var pending = this.isCheckedChangedAsync?.Invoke(TreeDescriptor, newValue, CancellationToken.None);
					if (pending != null)
					{
						FireAndForgetAsync(pending);
					}
				});
			}
		}

		/// <summary>
		///     Gets or sets the setting for checkbox three state setting - depends on current mode either
		///     Enabled/Disabled/DisabledAsUserInput
		/// </summary>
		/// <value>The check box three state property setting.</value>
		public CheckboxThreeStateSetting ThreeStateSetting
		{
			get => this.threeStateSetting;
			set
			{
				if (SetProperty(ref this.threeStateSetting, value))
				{
					// IsThreeState is computed from this setting, so bindings to it are notified
					// here.
					RaisePropertyChanged(nameof(this.IsThreeState));
				}
			}
		}

		public bool IsUnderlined
		{
			get => this.isUnderlined;
			set
			{
				// Unlike the other setters, this raises PropertyChanged even when the value is
				// unchanged.
				this.isUnderlined = value;
				RaisePropertyChanged(nameof(this.IsUnderlined));
			}
		}

		/// <summary>
		///     Gets the check box state property. Indicates if is in three state or not
		/// </summary>
		/// <value>The check box state property.</value>
		public bool IsThreeState => this.ThreeStateSetting != CheckboxThreeStateSetting.Disabled;

		public bool IsCheckBoxEnabled
		{
			get => this.isCheckBoxEnabled;
			set => SetProperty(ref this.isCheckBoxEnabled, value);
		}

		public override bool Equals(ITreeItemViewModel other)
		{
			if (other is not CheckBoxTreeItemViewModel casted)
			{
				return false;
			}

			// Compares checkbox state and underline in addition to the base descriptor, name,
			// image and enabled fields. An item of any other type, including a plain
			// GenericTreeItemViewModel, is never equal.
			return base.Equals(other)
				   && this.IsChecked == casted.IsChecked
				   && this.IsUnderlined == casted.IsUnderlined;
		}

		public override int GetHashCode()
		{
			// Mixes the same two extra fields into the base hash with multiplier 23, matching what
			// Equals adds.
			return ((base.GetHashCode() * 23) + this.IsChecked.GetHashCode()) * 23 + this.IsUnderlined.GetHashCode();
		}

		private static Func<ITreeDescriptor, bool?, CancellationToken, Task> Wrap(Action<ITreeDescriptor, bool?> sync)
		{
			// The wrapper runs the action and returns a null task. The IsChecked setter treats a
			// null task as nothing to hand off.
			return sync == null ? null : (d, v, ct) => { sync(d, v); return null; };
		}


		/// <summary>
		/// Awaits without returning to the captured context and logs any fault at debug level, so a
		/// failing callback does not propagate to the setter's caller.
		/// </summary>
		private static async Task FireAndForgetAsync(Task pending)
		{
			try
			{
				if (pending != null)
				{
					await pending.ConfigureAwait(false);
				}
			}
			catch (Exception ex)
			{
				ideaLogger.LogDebug($"Exception in FireAndForgetAsync: {ex}");
			}
		}
	}
}
