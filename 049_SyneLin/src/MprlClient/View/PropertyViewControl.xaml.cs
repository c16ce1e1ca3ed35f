/*
 * Shows an editor for the currently bound element by asking the presenter factory for a control
 * that matches the element's runtime type. Changing DataElement fires a static callback, which
 * forwards the new value to the instance method. That method sets Content to the resolved control
 * and points the control's DataContext at the wrapped model object, or clears Content when nothing
 * resolves.
 */
using SyneLin.MprlClient.ViewModel;
using GALVENO.UI.Common;
using System.Windows;
using System.Windows.Controls;

namespace SyneLin.MprlClient.View
{
    /// <summary>
    /// Displays property of selected element.
    /// </summary>
    public partial class PropertyViewControl : UserControl
    {
        /// <summary>
        /// Registered with a change callback, and the factory is consulted only when this value
        /// changes. PropertyPresenterFactory must therefore be set before DataElement for a view to
        /// appear.
        /// </summary>
        public static readonly DependencyProperty DataElementProperty =
            DependencyProperty.Register(
                "DataElement",
                typeof(ElementVM),
                typeof(PropertyViewControl),
                new PropertyMetadata(OnDataElementChanged));

        public static readonly DependencyProperty PropertyPresenterFactoryProperty =
            DependencyProperty.Register("PropertyPresenterFactory", typeof(IPropertyPresenterFactory), typeof(PropertyViewControl));

        public PropertyViewControl()
        {
            InitializeComponent();
        }

        public ElementVM DataElement
        {
            get
            {
                return (ElementVM)GetValue(DataElementProperty);
            }
            set
            {
                SetValue(DataElementProperty, value);
            }
        }

        public IPropertyPresenterFactory PropertyPresenterFactory
        {
            get
            {
                return (IPropertyPresenterFactory)GetValue(PropertyPresenterFactoryProperty);
            }
            set
            {
                SetValue(PropertyPresenterFactoryProperty, value);
            }
        }

        /// <summary>
        /// Method <code>OnDataElementChanged</code> is called when binding data changes and resolves appropriate content for given view.
        /// </summary>
        /// <param name="elementVM">The value of data element changed.</param>
        private void OnDataElementChanged(ElementVM elementVM)
        {
            if (elementVM != null)
            {                
                // MprlElement takes precedence: when it is set but no control resolves for its
                // type, Element is not tried and the content is cleared.
                if (elementVM.MprlElement != null)
                {
                    Control control = PropertyPresenterFactory?.Resolve(elementVM.MprlElement.GetType());
                    if (control != null)
                    {
                        this.Content = control;
                        // The DataContext is the wrapped model object, not the ElementVM, so the
                        // view binds directly to the model's properties.
                        control.DataContext = elementVM.MprlElement;
                        return;
                    }
                }
                else if(elementVM.Element != null)
                {
                    Control control = PropertyPresenterFactory?.Resolve(elementVM.Element.GetType());
                    if (control != null)
                    {
                        this.Content = control;
                        control.DataContext = elementVM.Element;
                        return;
                    }
                }
                
            }
            // Hide
            this.Content = null;
        }

        /// <summary>
        /// Static bridge required by PropertyMetadata; it forwards NewValue, which is null when the
        /// value is cleared, to the instance overload.
        /// </summary>
        private static void OnDataElementChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            PropertyViewControl senderControl = d as PropertyViewControl;
            if (senderControl == null)
            {
                return;
            }

            senderControl.OnDataElementChanged(e.NewValue as ElementVM);
        }
    }
}
