/*
 * Picks a DataTemplate by the exact runtime type of the bound item, using a type-keyed map filled
 * through RegisterDataTemplate. An unregistered type gets null, and so does a subclass of a
 * registered type.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace SyneLin.Controls.Report
{
    public class ReportParagraphTemplateSelector : DataTemplateSelector, IReportParagraphTemplateSelector
    {
        private Dictionary<Type, DataTemplate> myTemplates = new Dictionary<Type, DataTemplate>();
        #region DataTemplateSelector

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (myTemplates.ContainsKey(item.GetType()))
            {
                return myTemplates[item.GetType()];
            }

            return null;
        }
        #endregion

        #region IReportParagraphTemplateSelector
        /// <summary>
        /// The first template registered for a type wins, and later registrations for the same type
        /// are ignored rather than replacing it.
        /// </summary>
        public void RegisterDataTemplate(Type itemType, DataTemplate template)
        {
            if(!myTemplates.ContainsKey(itemType))
            {
                myTemplates.Add(itemType, template);
            }
        }
        #endregion
    }
}
