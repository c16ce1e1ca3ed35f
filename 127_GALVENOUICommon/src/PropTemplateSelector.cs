/*
 * Picks a data template for an IPropDescriptor from the type it reports: booleans, text and
 * numbers, lists, objects and enums each map to a template set in markup, and everything else goes
 * to UnknownDataTemplate. Items that are not descriptors go to the base selector.
 */
using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;

namespace GALVENO.UI.Common
{
    public class PropTemplateSelector : DataTemplateSelector
    {
        public DataTemplate DefaultDataTemplate { get; set; }
        public DataTemplate BooleanDataTemplate { get; set; }
        public DataTemplate EnumDataTemplate { get; set; }
        public DataTemplate UnknownDataTemplate { get; set; }
        public DataTemplate ObjectDataTemplate { get; set; }
        public DataTemplate ListDataTemplate { get; set; }
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // GetPropType is called again for each check below.
            IPropDescriptor descriptor = item as IPropDescriptor;
            if (descriptor == null)
            {
                return base.SelectTemplate(item, container);
            }
            

            // Matches use exact Type equality, not assignability: a descriptor reporting a
            // specific enum or a List<T> matches neither typeof(Enum) nor typeof(IList) and ends
            // at UnknownDataTemplate.
            if (descriptor.GetPropType() == typeof(bool))
             {
                 return BooleanDataTemplate;
             }
             // string, int, float and double all share the default template.
             if (descriptor.GetPropType() == typeof(string))
             {
                 return DefaultDataTemplate;
             }
             if (descriptor.GetPropType() == typeof(int))
             {
                 return DefaultDataTemplate;
             }
             if (descriptor.GetPropType() == typeof(float))
             {
                 return DefaultDataTemplate;
             }

            if (descriptor.GetPropType() == typeof(double))
            {
                return DefaultDataTemplate;
            }

            if (descriptor.GetPropType() == typeof(IList))
            {
                return ListDataTemplate;
            }
            if (descriptor.GetPropType() == typeof(object))
             {
                 return ObjectDataTemplate;
             }
             if (descriptor.GetPropType() == typeof(Enum))
             {
                 return EnumDataTemplate;
             }
             return UnknownDataTemplate;
        }
    }
}
