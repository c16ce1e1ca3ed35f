/*
 * Draws a raster into a fixed rectangle, which also serves as its boundary. It always reports
 * itself as output-dependent.
 */
using System.Windows;

namespace GALVENO.SceneDrw2D
{
    public partial class Scene2D
    {
        public class Image : ItemBase
        {
            public Raster Raster { get; set; }

            public Rect Rectangle { get; set; }

            public override GALVENO.GiCL2D.Rect2D Boundary
            {
                get { return (GALVENO.GiCL2D.Rect2D)Rectangle; }
            }

            public override bool Draw(ISceneDC context)
            {
                ISceneItemDC idc = context.OpenSceneItemDC(this);
                if (idc == null)
                    return false;
                idc.DrawImage(Raster, Rectangle);
                context.CloseSceneItemDC(idc);
                return true;
            }

            public override bool IsDependToOutput(ISceneDC context, DependtToOutputFlags flags)
            {
                // True regardless of the flags or the context.
                return true;
            }
        }
    }
}
