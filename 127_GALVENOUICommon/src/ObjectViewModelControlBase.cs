using System;
using GALVENO.UI.Common;
using System.Windows;
using GALVENO.DataModel;
using GALVENO.Common.Localisation.Properties;
using GALVENO.Common.Reflection;
using GALVENO.UI.Common;
using GALVENO.UI.Common.Precision;

namespace GALVENO.UI.Common
{
    /// <summary>
    /// Base class for all contols implementing IViewModel interface 
    /// </summary>
    public class ObjectViewModelControlBase : ObjectPresentationControl, IViewModel
    {
        public static readonly DependencyProperty ModelProperty;

        static ObjectViewModelControlBase()
        {
            // Every model change goes to OnModelChanged with the old and new values, with no
            // equality filter, unlike the storage callback.
            ModelProperty = WpfModelItemHelper.ModelProperty.AddOwner(
                typeof(ObjectViewModelControlBase),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender, new PropertyChangedCallback(OnModelChange)));
        }

        public Object Model
        {
            get
            {
                return this.GetValue(ModelProperty);
            }
            set
            {
                this.SetValue(ModelProperty, value);
            }
        }
        #region IViewModel interface implementation
        /// <summary>
        /// The default accepts every commit. Derived controls override this to validate and write
        /// back, and a false result means the commit did not succeed.
        /// </summary>
        public virtual Boolean Commit()
        {
            return true;
        }

        public virtual void Cancel()
        {

        }
        #endregion

        #region Helper methods
        /// <summary>
        /// Update source
        /// </summary>
        ///<param name="source">Source - a wpf model</param>
        ///<param name="target">Target - governing model</param>
        /// <remarks>using a copy of properties in Commit method - not a good practice</remarks>
        protected static void UpdateModel(Object source, Object target)
        {
            // using a copy of properties is not a good practise   
            
            ReflectionTools.CopyProperties(source,target);

            // it is necessary to mark PropetyChanged after method run
            if (target is IPropertyDataChanged)
            {
                ((IPropertyDataChanged)target).NotifyPropertyChanged(null);
            }

            // Runs after the property notification, so model-level change handling sees the fully
            // copied state.
            if (target is IModelItem)
            {
                ((IModelItem)target).NotifyAllChanges();
            }
        }
        #endregion

        private static void OnModelChange(Object sender, DependencyPropertyChangedEventArgs e)
        {
            // Hands both values to derived controls so they can unhook from the old model and hook
            // up the new one.
            ObjectViewModelControlBase control = sender as ObjectViewModelControlBase;
            control.OnModelChanged(e.OldValue, e.NewValue);
        }

        protected virtual void OnModelChanged(object oldValue, object newValue)
        {
        }
    }
}
