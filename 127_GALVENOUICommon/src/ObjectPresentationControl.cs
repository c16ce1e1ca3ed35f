/*
 * Serves as a base WPF UserControl that presents an object and exposes four dependency properties:
 * the presented type name, a limit value provider, a container storage and a resizeable flag. The
 * static constructor creates all four. Container storage and limit provider reuse properties
 * declared on WpfModelItemHelper through AddOwner, while the other two are registered as attached
 * properties owned by WpfModelItemHelper. A change of container storage is passed from a static
 * callback to a virtual hook that derived controls override.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using GALVENO.DataModel;
using System.CodeDom;
using Prism.Ioc;

namespace GALVENO.UI.Common
{
    /// <summary>
    /// Base class for all controls that works as WPF presentation of object  
    /// </summary>
    public class ObjectPresentationControl : UserControl, IObjectPresentationData
    {
        #region DependencyProperties

        /// <summary>
        /// These identifiers are assigned only in the static constructor, so they are set before
        /// any instance reads or writes them.
        /// </summary>
        public static readonly DependencyProperty PresentedObjectTypeNameProperty;
        public static readonly DependencyProperty LimitValueProviderProperty;
        public static readonly DependencyProperty ContainerStorageProperty;
        public static readonly DependencyProperty ResizeableContentProperty;

        /// <summary>
        /// It is default size for the control, override in derived class
        /// </summary>
        public virtual Size DefaultSize
        {
            // Width 200 by height 300; derived controls override this to supply their own default.
            get { return new Size(200, 300); }
        }

        #endregion

        static ObjectPresentationControl()
        {
            // AddOwner keeps the identity of WpfModelItemHelper.ContainerStorageProperty, so the
            // value is the same whichever identifier is used; this metadata adds the change
            // callback for this control type, with a null default.
            ContainerStorageProperty = WpfModelItemHelper.ContainerStorageProperty.AddOwner(
                typeof(ObjectPresentationControl),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender, new PropertyChangedCallback(OnContainerStorageChange)));

            // Default is an empty string, so the getter returns "" rather than null when nothing
            // was set.
            PresentedObjectTypeNameProperty = DependencyProperty.RegisterAttached(
                "PresentedObjectTypeName",
                typeof(String),
                typeof(WpfModelItemHelper),
                new FrameworkPropertyMetadata(String.Empty, FrameworkPropertyMetadataOptions.AffectsRender)
            );

            // No change callback is attached here, so replacing the provider triggers only a
            // re-render.
            LimitValueProviderProperty = WpfModelItemHelper.LimitValueProviderProperty.AddOwner(
                typeof(ObjectPresentationControl), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

            // Registered under the name "Resizeable" with a default of false.
            ResizeableContentProperty = DependencyProperty.RegisterAttached(
                "Resizeable",
                typeof(bool),
                typeof(WpfModelItemHelper),
                new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsRender)
            );
        }

        #region Properties
        public string PresentedObjectTypeName
        {
            get
            {
                return (string)this.GetValue(PresentedObjectTypeNameProperty);
            }
            set
            {
                this.SetValue(PresentedObjectTypeNameProperty, value);
            }
        }

        public ILimitValueProvider LimitValueProvider
        {
            get
            {
                return (ILimitValueProvider)this.GetValue(LimitValueProviderProperty);
            }
            set
            {
                this.SetValue(LimitValueProviderProperty, value);
            }
        }

        public IContainerStorage ContainerStorage
        {
            get
            {
                return (IContainerStorage)this.GetValue(ContainerStorageProperty); 
            }
            set 
            { 
                this.SetValue(ContainerStorageProperty, value); 
            }
        }

        /// <summary>
        /// This dependency property specifies when a content is resizeable, that influences properties dialog behaviour 
        /// </summary>
        public bool ResizeableContent
        {
            get
            {
                return (bool)this.GetValue(ResizeableContentProperty);
            }
            set
            {
                this.SetValue(ResizeableContentProperty, value);
            }
        }
        #endregion

        #region Callbacks

        /// <summary>
        /// Empty by default; runs only when the static callback below sees a different stored
        /// value.
        /// </summary>
        protected virtual void OnContainerStorageChange()
        { }

        #endregion

        #region Methods
        /// <summary>
        /// Raze event when property was changed and value was changed
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event args</param>
        private static void OnContainerStorageChange(Object sender, DependencyPropertyChangedEventArgs e)
        {
            ObjectPresentationControl control = sender as ObjectPresentationControl;

            // Both values are typed as object, so this compares references: assigning the same
            // instance again does not call the hook.
            if (e.NewValue != e.OldValue)
            {
                control.OnContainerStorageChange();
            }
        }
        #endregion
    }
}
