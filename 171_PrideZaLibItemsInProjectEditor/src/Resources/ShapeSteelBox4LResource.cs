/*
 * Registers no property-grid entries for ShapeSteelBox4L, because its Setup leaves the builder
 * untouched.
 */
using PrideZa.PropertyGrid.Builder;
using PrideZa.UserMprl.CssData;

namespace PrideZa.LibItemsInProjectEditor.Resources
{ 
    internal class ShapeSteelBox4LResource : ICssShapeResource<ShapeSteelBox4L>
    {
        public void Setup(PGBuilder<ShapeSteelBox4L> builder)
        {
            
        }
    }
}
