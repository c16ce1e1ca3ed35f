/*
 * Stores a single object in the Data dependency property of a Freezable subclass; Data starts as
 * null and can be set or bound like any other dependency property.
 */
using System.Windows;

namespace PropertyGrid.Extra
{
    /// <summary>
    /// Bridge for freezable
    /// </summary>
    public class BindingProxy : Freezable
    {
        /// <summary>
        /// Freezable
        /// </summary>
        public static readonly DependencyProperty DataProperty = DependencyProperty.Register(
            "Data", typeof(object), typeof(BindingProxy), new PropertyMetadata(null));

        /// <summary>
        /// Data
        /// </summary>
        public object Data
        {
            get { return this.GetValue(DataProperty); }
            set { this.SetValue(DataProperty, value); }
        }

        /// <summary>
        /// CreateInstanceCore
        /// </summary>
        /// <returns>BindingProxy</returns>
        protected override Freezable CreateInstanceCore()
        {
            // Freezable calls this override when it needs a new instance, for example when
            // cloning, so clones stay BindingProxy.
            return new BindingProxy();
        }
    }
}
