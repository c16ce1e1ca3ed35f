/*
 * Full material template with thermal properties, adding no fields.
 */
namespace PropertyGrid.DescriptionTemplates.Base_Templates
{
    public class TimberDescription : MaterialBaseDescription
    {

    }
}
