/*
 * Empty abstract class that re-exposes the Description project's simple material template in this
 * templates namespace, adding nothing.
 */
using PropertyGrid.Atributes;
using PropertyGrid.Models;
using PropertyGrid.Models.PropertyItemModels;
using Localization = GalvaVia.Translation.Resources;

namespace PropertyGrid.DescriptionTemplates.Base_Templates
{
    public abstract class MaterialBaseSimpleDescription : PropertyGrid.Description.Base_Templates.MaterialBaseSimpleDescription
    {

    }
}
