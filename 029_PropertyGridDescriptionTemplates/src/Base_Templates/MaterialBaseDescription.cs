/*
 * Empty abstract class that re-exposes the Description project's base material template in this
 * templates namespace, adding no fields.
 */
using PropertyGrid.Atributes;
using PropertyGrid.Models;
using PropertyGrid.Models.PropertyItemModels;
using Localization = GalvaVia.Translation.Resources;

namespace PropertyGrid.DescriptionTemplates.Base_Templates
{
    public abstract class MaterialBaseDescription : PropertyGrid.Description.Base_Templates.MaterialBaseDescription
    {

    }
}
