/*
 * Defines four shared groups for the shape resources to place their properties in. Setup registers
 * these groups with the grid in a fixed order and gives each one a localized name.
 */
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Creator;

namespace PrideZa.LibItemsInProjectEditor.Resources
{
    using Resources = SyneLin.WsLibCssService.Properties.Resources;

    public class SharedCssModelResource : IPropertyGridResource
    {
        /// <summary>
        /// These static instances let other resources, such as ShapeSteelTICutResource and
        /// WeldBuilder, refer to the same objects that Setup registers.
        /// </summary>
        public static Group GeneralGroup { get; } = new Group("cssmodel_general");
        public static Group GeometryGroup { get; } = new Group("cssmodel_geometry");
        public static Group MaterialGroup { get; } = new Group("cssmodel_material");
        public static Group WeldsGroup { get; } = new Group("cssmodel_welds");
        
        public void Setup(PGBuilder builder, IPropertyGridRepository repository)
        {
            // Positions 0 to 3 order the groups as General, Geometry, Material, Welds, and each
            // name is read through a lambda.
            builder.AddGroup(GeneralGroup).WithPosition(0).WithName(() => Resources.General);
            builder.AddGroup(GeometryGroup).WithPosition(1).WithName(() => Resources.Geometry);
            builder.AddGroup(MaterialGroup).WithPosition(2).WithName(() => Resources.Material);
            builder.AddGroup(WeldsGroup).WithPosition(3).WithName(() => Resources.Welds);
        }
    }
}
