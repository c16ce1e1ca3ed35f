/*
 * Wraps an image source object that Image items pass unchanged to the drawing context.
 */
namespace GALVENO.SceneDrw2D
{
    public partial class Scene2D
    {
        public sealed class Raster
        {
            public Raster(object source)
            {
                Source = source;
            }

            public object Source { get; }
        }
    }
}
