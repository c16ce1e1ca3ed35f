/*
 * Provides a private descriptor that can stand in for the tree root while never equalling any
 * other descriptor instance.
 */
using PrideZa.BasicTypes;
using PrideZa.IoC;
using PrideZa.Mvvm.Vm;
using Microsoft.Win32;
using Prism.Commands;
using System.Windows;

namespace GALVENO.UI.Common.Controls.Tree.ViewModels
{
    public abstract partial class MainTreeViewModelBase : BindableBase, IMainTreeViewModel, ISelectionDisabledViewModelBase
    {
        /// <summary>
        /// Sentinel descriptor distinct from any real model descriptor.
        /// </summary>
        private sealed class RootSentinelDescriptor : GALVENO.TreeDescriptor.ITreeDescriptor
        {
            public GALVENO.TreeDescriptor.TreeGroupDescriptors.ITreeGroupDescriptor GroupIdentifier => null;
            public int Id => -1;
            /// <summary>
            /// Equality is by reference, so another descriptor that also has Id -1 and no group
            /// still does not match this one.
            /// </summary>
            public bool Equals(GALVENO.TreeDescriptor.ITreeDescriptor other) => ReferenceEquals(this, other);
            public override bool Equals(object obj) => ReferenceEquals(this, obj);
            public override int GetHashCode() => 0;
        }
    }
}
