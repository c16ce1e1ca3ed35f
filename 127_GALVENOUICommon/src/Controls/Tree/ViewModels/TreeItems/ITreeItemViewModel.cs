/*
 * Contract for one tree node: it wraps a descriptor, holds child nodes, and exposes rename,
 * editing, enabled, expanded, draggable and visible flags that a view can bind through
 * INotifyPropertyChanged. Nodes are equatable with each other. IsExpandedChanged is an action
 * taking a descriptor and a bool. The enums list the status images a node can show and three
 * settings for a three-state checkbox.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;
using GALVENO.TreeDescriptor;

namespace GALVENO.UI.Common.Controls.Tree.ViewModels.TreeItems
{
    public interface ITreeItemViewModel : INotifyPropertyChanged, IEquatable<ITreeItemViewModel>
    {
        ObservableCollection<ITreeItemViewModel> Nodes { get; set; }

        ITreeDescriptor TreeDescriptor { get; }

        bool IsRenameEnabled { get; set; }

        ICommand RenameCommand { get; set; }

        bool IsEditableMode { get; set; }

        bool IsEnabled { get; set; }

        bool IsGroupNode { get; }

        bool IsExpanded { get; set; }

        Action<ITreeDescriptor, bool> IsExpandedChanged { get; }

        bool IsDraggable { get; set; }

        string Name { get; set; }

        bool IsVisible { get; set; }

        CommonTreeItemImageType ImageType { get; set; }
        string ImageTooltip { get; }
    }

    public enum CommonTreeItemImageType
    {
        None,
        Checkmark,
        Dash,
        CogWheel,
        CheckedCogWheel,
        Hourglass,
        RunningProcess,
        Error,
        Warning
    }

    public enum CheckboxThreeStateSetting
    {
        Disabled,
        FullyEnabled,
        DisabledAsUserInput
    }
}
