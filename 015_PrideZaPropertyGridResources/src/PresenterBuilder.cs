/*
 * Maps each grid property to the presenter that displays and edits it, and gives every group a
 * collapsible presenter. A property's ControlId is checked first, so a named control overrides its
 * value type. Otherwise the presented value type picks the control, and number types get a steps
 * provider built on the injected number-steps service. The picture-selection service given to the
 * constructor goes only to the image-selection control. A type that matches nothing yields null.
 */
using PrideZa.Common;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Controls;
using PrideZa.PropertyGrid.Controls.Controls;
using PrideZa.PropertyGrid.Controls.Controls.ViewModels;
using PrideZa.PropertyGrid.Controls.Controls.Views;
using PrideZa.PropertyGrid.Controls.Groups;
using PrideZa.PropertyGrid.Presentation;
using PrideZa.PropertyGrid.Presentation.Groups;
using PrideZa.PropertyGrid.Presentation.Properties;
using PrideZa.PropertyGrid.Toolkit.Mvvm;
using PrideZa.PropertyGrid.Types;
using SyneLin.MprlModel.Material;
using System;

namespace PrideZa.PropertyGrid.Resources
{
    public class PresenterBuilder : IPresenterBuilder
    {
        /// <summary>
        /// One service instance backs the steps provider of every number presenter this builder
        /// creates.
        /// </summary>
        readonly IPGNumberStepsService _numberStepsService;
        private readonly IPictureSelectionService pictureSelectionService;

        public PresenterBuilder(IPGNumberStepsService numberStepsService, IPictureSelectionService pictureSelectionService)
        {
            _numberStepsService = numberStepsService;
            this.pictureSelectionService = pictureSelectionService;
        }

        /// <summary>
        /// Every branch builds a new presenter, so no presenter instance is shared between
        /// properties.
        /// </summary>
        public IPropertyPresenter Create(Property property, PropertyDescriptor descriptor)
        {
            switch (descriptor.ControlId)
            {
                case "geometry_selector_control":
                    return new PropertyPresenter(typeof(GeometrySelectorView));
                case "plain_text_control":
                    return new PlainTextControl();
            }

            // Type checks compare with ==, so only the exact listed type matches. A type that
            // derives from or implements one of them falls through to the next check.
            if (descriptor.PresentedValueType == typeof(double))
            {
                var nsProvider = new UnitBasedNumberStepsProvider<double>(_numberStepsService);
                // Spin buttons appear only when ControlId is number_control_w_spinner. Any other
                // id that reaches this point, or none at all, gives a plain number box.
                var doubleConrol = new NumberControlViewModel<double>(nsProvider, showSpinButtons: descriptor.ControlId == "number_control_w_spinner");

                return new PropertyPresenter(typeof(NumberContolView), doubleConrol);
            }

            else if (descriptor.PresentedValueType == typeof(double?))
            {
                // Nullable doubles and ints keep the non-nullable type for their steps provider
                // and switch to the nullable view model, while sharing the same view.
                var nsProvider = new UnitBasedNumberStepsProvider<double>(_numberStepsService);
                var control = new NullableNumberControlViewModel<double>(nsProvider, showSpinButtons: descriptor.ControlId == "number_control_w_spinner");

                return new PropertyPresenter(typeof(NumberContolView), control);
            }

            else if (descriptor.PresentedValueType == typeof(bool))
            {
                return new CheckboxControl();
            }

            else if (descriptor.PresentedValueType == typeof(int))
            {
                var nsProvider = new UnitBasedNumberStepsProvider<int>(_numberStepsService);
                var control = new NumberControlViewModel<int>(nsProvider, showSpinButtons: descriptor.ControlId == "number_control_w_spinner");

                return new PropertyPresenter(typeof(NumberContolView), control);
            }

            else if (descriptor.PresentedValueType == typeof(int?))
            {
                var nsProvider = new UnitBasedNumberStepsProvider<int>(_numberStepsService);
                var control = new NullableNumberControlViewModel<int>(nsProvider, showSpinButtons: descriptor.ControlId == "number_control_w_spinner");

                return new PropertyPresenter(typeof(NumberContolView), control);
            }

            else if (descriptor.PresentedValueType == typeof(GALVENO.StructModel.Libraries.Material.IMaterial))
            {
                return new MaterialControl();
            }
            else if(descriptor.PresentedValueType == typeof(MaterialStrengthProperty))
            {
                return new PropertyPresenter(typeof(MaterialStrengthView));
            }

            else if (descriptor.PresentedValueType.IsGenericType && 
                    descriptor.PresentedValueType.GetGenericTypeDefinition() == typeof(ComboboxPropertyValue<,>))
            {
                // GenericTypeArguments[1] is the second type argument. Only
                // ImageSourceDescriptionPair there gets the image combobox.
                if (descriptor.PresentedValueType.GenericTypeArguments[1] == typeof(ImageSourceDescriptionPair))
                {
                    return new ImageDescriptionComboboxControl();
                }
                else
                {
                    // Any other combobox value uses an object/string view model whatever its
                    // actual type arguments are. The radio-button branch below does the same.
                    var comboViewModel = new ComboboxViewModel<object, string>();
                    return new PropertyPresenter(typeof(ComboboxControlView), comboViewModel);
                }
            }

            else if (descriptor.PresentedValueType.IsGenericType &&
                    descriptor.PresentedValueType.GetGenericTypeDefinition() == typeof(RadioButtonsPropertyValue<,>))
            {
                var radioViewModel = new RadioButtonsViewModel<object, string>();
                return new PropertyPresenter(typeof(RadioButtonsControlView), radioViewModel);
            }

            else if (descriptor.PresentedValueType == typeof(string))
            {
                return new StringControl();
            }

            else if (descriptor.PresentedValueType == typeof(GALVENO.Geometry3D.IPoint3D))
            {
                return new Point3dControl();
            }
            else if (descriptor.PresentedValueType == typeof(System.Drawing.Color))
            {
                return new ColorPickerControl();
            }
            else if (descriptor.PresentedValueType == typeof(ImageSelectionPropertyValue))
            {
                return new ImageBoxControl(pictureSelectionService);
            }
            else if (descriptor.PresentedValueType == typeof(ReportNotesPropertyValue))
            {
                return new ReportNotesControl();
            }
            else if (descriptor.PresentedValueType == typeof(DateTime))
            {
                return new DatePickerControl();
            }

            // Reached when neither ControlId nor value type matched; null is returned rather than
            // an exception thrown.
            return null;
        }

        public IGroupPresenter Create(Group group, GroupDescriptor descriptor)
        {
            // Ignores both the group and its descriptor: every group gets a new collapsible
            // presenter.
            return new CollapsableGroupPresenter();
        }
    }
}
