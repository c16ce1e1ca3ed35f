/*
 * Sets up the property grid for ShapeSteelTICut with two properties: a MirrorY flag in the general
 * group and a Height in the geometry group, shown in millimetres. The grid checks Height against
 * an upper bound that GetHeightUpperBound computes from the model's subshape, and it reports
 * HeightError when the value fails.
 */
using PrideZa.PropertyGrid.Builder;
using PrideZa.UserMprl.CssData;
using PrideZa.UserMprl.Models;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.PropertyGrid.Toolkit.Validators;
using PrideZa.CssDialogService.Models;
using SyneLin.Common;

namespace PrideZa.LibItemsInProjectEditor.Resources
{ 
    using Resources = SyneLin.WsLibCssService.Properties.Resources;

    internal class ShapeSteelTICutResource : ICssShapeResource<ShapeSteelTICut>
    {
        public void Setup(PGBuilder<ShapeSteelTICut> builder)
        {
            builder
                .AddProperty(x => x.MirrorY, "")
                    .WithGroup(SharedCssModelResource.GeneralGroup)
                    .WithName(() => Resources.CssMirrorY)
                    .WithTooltip(() => Resources.CssMirrorY);
            // The bound is a method group, so the grid calls it with the current model each time
            // it checks the value.
            builder
                .AddProperty(x => x.Height, "")
                    .ShouldBeLowerThan(GetHeightUpperBound, (string e) => Resources.HeightError, false)
                    .WithGroup(SharedCssModelResource.GeometryGroup)
                    .WithName(() => Resources.Height)
                    .WithTooltip(() => Resources.Height)
                    .WithUnit(TypeUnit.LengthMm)
                    .WithTestCssSteelDimensions();
        }
        private double GetHeightUpperBound(object model)
        {
            if (model is ICssModelComposed composed && composed.ShapeObj is ShapeSteelTICut cutted)
            {
                // The limit is the subshape height minus its flange thickness and web-flange
                // radius, so 200 - 10 - 12 gives 178.
                return cutted.Subshape.Height - cutted.Subshape.FlangeThickness - cutted.Subshape.WebFlangeRadius;
            }
            
            // This fallback is used when the model is not composed or does not hold a
            // ShapeSteelTICut.
            return 20.001;
        }
    }
}
