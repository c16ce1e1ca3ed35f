/*
 * Adds the Name property to the grid for every IModelItem, so all model objects share one name
 * field.
 */
using GALVENO.DataModel;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Creator;
using PropertyGrid.DescriptionTemplates;

namespace PrideZa.PropertyGrid.Resources
{
    /// <summary>
    /// Shared properties for all objects in App
    /// </summary>
    internal class ModelItemResource : IPropertyGridResource<IModelItem>
    {
        public void Setup(PGBuilder<IModelItem> builder, IPropertyGridRepository repository)
        {
            // The default value is string.Empty. The display name and the tooltip read the same
            // localized entry, passed as lambdas, so the text is fetched whenever they are called
            // rather than fixed here.
            builder.AddProperty(x => x.Name, string.Empty)
                   .WithName(() => Localization.BaseDescription_offset_Name)
                   .WithAutomationId("text_Name")
                   .WithTooltip(() => Localization.BaseDescription_offset_Name);
        }
    }
}
