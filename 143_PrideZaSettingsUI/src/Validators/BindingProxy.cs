/*
 * Holds one object in the Data dependency property, null until set. As a Freezable it must supply
 * CreateInstanceCore, which returns a new empty proxy whenever an instance is cloned.
 */
using System.Windows;

namespace PrideZa.SettingsUI.Validators
{
    public class BindingProxy : Freezable
    {
        #region Overrides of Freezable

        protected override Freezable CreateInstanceCore()
        {
            return new BindingProxy();
        }

        #endregion

        public static readonly DependencyProperty DataProperty =
            DependencyProperty.Register("Data", typeof(object), typeof(BindingProxy), new PropertyMetadata(null));

        public object Data
        {
            get { return GetValue(DataProperty); }
            set { SetValue(DataProperty, value); }
        }
    }
}
