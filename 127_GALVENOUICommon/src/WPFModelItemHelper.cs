/*
 * Defines the argument classes and handler delegates for two routed events declared on
 * WpfModelItemHelper. ModelItemChanged arguments carry the BindingExpression involved, and
 * ModelItemEdit arguments say whether an edit is committed or cancelled. Each constructor ties its
 * arguments to the matching routed event.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Controls;
using GALVENO.DataModel;

namespace GALVENO.UI.Common
{
    /// <summary> Routed event arguments </summary>
    public class ModelItemChangedEventArgs : RoutedEventArgs
    {
        /// <summary>
        /// Set by the constructor and replaceable afterwards through the property setter.
        /// </summary>
        BindingExpression bindingExpression;

        /// <summary>
        /// The base call binds these arguments to ModelItemChangedEvent and records the given
        /// object as the event source.
        /// </summary>
        public ModelItemChangedEventArgs(
            Object source,
            BindingExpression bindingExpression)
            : base(WpfModelItemHelper.ModelItemChangedEvent, source)
        {
            this.bindingExpression = bindingExpression;
        }

        public BindingExpression BindingExpression
        {
            get
            {
                return this.bindingExpression;
            }
            set
            {
                bindingExpression = value;
            }
        }
    }

    /// <summary> Routed event arguments </summary>
    public class ModelItemEditEventArgs : RoutedEventArgs
    {

        /// <summary>
        /// Stored as a byte: Commit is 0 and Cancel is 1.
        /// </summary>
        public enum EditType : byte
        {
            Commit = 0,
            Cancel
        }

        public ModelItemEditEventArgs(Object source)
            : base(WpfModelItemHelper.ModelItemEditEvent, source)
        {

        }

        /// <summary>
        /// The constructor does not set this, so it stays Commit (0) until assigned.
        /// </summary>
        public EditType ActionType
        {
            get;
            set;
        }


    }

    /// <summary>Handler of the routed ModelItemChanged event of <see cref="WpfModelItemHelper"/>.</summary>
    public delegate void ModelItemChangedEventHandler(object sender, ModelItemChangedEventArgs e);

    /// <summary>Handler of the routed ModelItemEdit event of <see cref="WpfModelItemHelper"/>.</summary>
    public delegate void ModelItemEditEventHandler(object sender, ModelItemEditEventArgs e);
}
