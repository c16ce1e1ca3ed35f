/*
 * Base view model for one tree node: display name, children, descriptor, icon type and tooltip,
 * plus visibility, enabled, expanded and in-place rename state, raised through BindableBase.
 * Renaming edits ChangedName. Running KeyPressedCommand or OnLostFocusCommand copies it into Name,
 * runs RenameCommand with the new text and leaves edit mode. Expansion changes go to an optional
 * callback with the node's TreeDescriptor. Equality and hashing use the descriptor, name, image
 * type, tooltip and enabled flag.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using GALVENO.TreeDescriptor;
using PrideZa.Mvvm.Command;
using PrideZa.Mvvm.Vm;

namespace GALVENO.UI.Common.Controls.Tree.ViewModels.TreeItems
{
	public class GenericTreeItemViewModel : BindableBase, ITreeItemViewModel
	{
		private ICommand renameCommand;

		private string changedName;

		private bool isEditableMode;

		private bool isEnabled;

		private bool isGroupNode;

		private bool isVisible;

		private string name;

		private bool isRenameEnabled;
		private CommonTreeItemImageType _imageType;
		private string _imageTooltip;

		/// <summary>
		/// Nodes start expanded. The initializer bypasses SetProperty, so no IsExpandedChanged
		/// callback fires for the initial state.
		/// </summary>
		private bool isExpanded = true;

		public GenericTreeItemViewModel(string name, bool isGroupNode, ObservableCollection<ITreeItemViewModel> nodes, ITreeDescriptor treeDescriptor, CommonTreeItemImageType imageType = CommonTreeItemImageType.None, string imageTooltip = null, Action<ITreeDescriptor, bool> isExpandedChanged = null)
		{
			this.IsEditableMode = false;
			this.Name = name;
			this.ChangedName = name;
			this.Nodes = nodes;
			this.TreeDescriptor = treeDescriptor;
			this.ImageType = imageType;
			this.ImageTooltip = imageTooltip;
			this.IsGroupNode = isGroupNode;
			this.IsEnabled = true;
			this.KeyPressedCommand = new DelegateCommand(this.OnEnterKeyPressed);
			this.OnLostFocusCommand = new DelegateCommand(this.OnLostFocus);
			this.IsVisible = true;
			// RenameCommand is not yet assigned during construction, so IsRenameEnabled starts
			// false, and the RenameCommand setter does not update it.
			this.IsRenameEnabled = this.renameCommand?.CanExecute(null) ?? false;
			this.IsExpandedChanged = isExpandedChanged;
		}

		public ObservableCollection<ITreeItemViewModel> Nodes { get; set; }

		public bool Collapsed { get; set; }

		/// <summary>
		/// False for a null or empty child collection.
		/// </summary>
		public bool HasChildren => this.Nodes is { Count: > 0 };

		public ICommand KeyPressedCommand { get; }

		public ICommand OnLostFocusCommand { get; }

		public string ChangedName
		{
			get => this.changedName;
			set => SetProperty(ref this.changedName, value);
		}

		public bool IsGroupNode
		{
			get => this.isGroupNode;
			private set => SetProperty(ref this.isGroupNode, value);
		}

		public bool IsExpanded
		{
			get => this.isExpanded;
			set
			{
				if (SetProperty(ref this.isExpanded, value))
				{
					// Reports only real changes, passing the new value with this node's
					// descriptor.
					this.IsExpandedChanged?.Invoke(TreeDescriptor, this.isExpanded);
				}
			}
		}

		public bool IsDraggable
		{
			get;
			set;
		}

		public ICommand RenameCommand
		{
			get => this.renameCommand;
			set => SetProperty(ref this.renameCommand, value);
		}

		public bool IsRenameEnabled
		{
			get => this.isRenameEnabled;
			set => SetProperty(ref this.isRenameEnabled, value);
		}

		public ITreeDescriptor TreeDescriptor { get; }

		public CommonTreeItemImageType ImageType
		{
			get => this._imageType;
			set => SetProperty(ref this._imageType, value);
		}

		public string ImageTooltip
		{
			get => this._imageTooltip;
			set => SetProperty(ref this._imageTooltip, value);
		}

		public bool IsEnabled
		{
			get => this.isEnabled;
			set => SetProperty(ref this.isEnabled, value);
		}

		public string Name
		{
			get => this.name;
			set => SetProperty(ref this.name, value);
		}

		public bool IsVisible
		{
			get => this.isVisible;
			set => SetProperty(ref this.isVisible, value);
		}

		public bool IsEditableMode
		{
			get => this.isEditableMode;
			set => SetProperty(ref this.isEditableMode, value);
		}

		public Action<ITreeDescriptor, bool> IsExpandedChanged { get; }

		/// <summary>
		/// Name is updated before the command runs, so handlers already see the new name on the
		/// node. RenameCommand must be set before an edit is committed.
		/// </summary>
		private void OnEnterKeyPressed()
		{
			this.Name = this.ChangedName;
			this.renameCommand.Execute(this.changedName);
			this.IsEditableMode = false;
		}

		/// <summary>
		/// Commits the same way as the key command, so leaving the editor keeps the typed name.
		/// </summary>
		private void OnLostFocus()
		{
			this.Name = this.ChangedName;
			this.renameCommand.Execute(this.changedName);
			this.IsEditableMode = false;
		}

		public virtual bool Equals(ITreeItemViewModel other)
		{
			// Nodes with different descriptors are unequal whatever their display state. A null
			// other is never equal, because the lifted ImageType comparison against null is false.
			if (!Equals(TreeDescriptor, other?.TreeDescriptor))
			{
				return false;
			}

			return this.Name == other?.Name
				   && this.ImageType == other?.ImageType
				   && Equals(this.ImageTooltip, other?.ImageTooltip)
				   && this.IsEnabled == other?.IsEnabled;
		}

		public override int GetHashCode()
		{
			// Folds in the same five fields that Equals compares, starting from 17 and multiplying
			// by 23 at each step; null fields add 0. Overflow wraps in the default unchecked
			// context.
			return
				((((17 * 23
				+ (TreeDescriptor?.GetHashCode() ?? 0)) * 23
				+ (this.Name?.GetHashCode() ?? 0)) * 23
				+ this.ImageType.GetHashCode()) * 23
				+ (this.ImageTooltip?.GetHashCode() ?? 0)) * 23
				+ this.IsEnabled.GetHashCode();
		}
	}
}
