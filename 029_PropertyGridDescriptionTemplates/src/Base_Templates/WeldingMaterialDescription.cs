/*
 * Simple material template without thermal properties, adding no fields.
 */
namespace PropertyGrid.DescriptionTemplates.Base_Templates
{
    public class WeldingMaterialDescription : MaterialBaseSimpleDescription
    {
    }
}
