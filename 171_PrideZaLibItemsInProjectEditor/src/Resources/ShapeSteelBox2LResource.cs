/*
 * Registers no property-grid entries for ShapeSteelBox2L, because its Setup leaves the builder
 * untouched.
 */
using PrideZa.PropertyGrid.Builder;
using PrideZa.UserMprl.CssData;

namespace PrideZa.LibItemsInProjectEditor.Resources
{ 
    internal class ShapeSteelBox2LResource : ICssShapeResource<ShapeSteelBox2L>
    {
        public void Setup(PGBuilder<ShapeSteelBox2L> builder)
        {
            
        }
    }
}
