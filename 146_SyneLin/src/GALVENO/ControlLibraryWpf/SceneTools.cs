/*
 * Has PngFromScene2D.Go draw the scene and legend at the given picture size into a new memory
 * stream, which is returned to the caller to dispose.
 */
using GALVENO.SceneDrw2D;
using System.Windows;
using System.IO;

namespace GALVENO.ControlLibraryWpf
{
    public static class SceneTools
    {
        public static MemoryStream SceneToMemoryStream(double pictWidth, double pictHeight, Scene2D scene, Scene2D legend, WpfPresenterScene2D.StatusCoordShape cshp)
        {
            MemoryStream stream = new MemoryStream();
            PngFromScene2D.Go(scene, legend, cshp, pictWidth, pictHeight, stream);
            // Rewinds so readers start at the first byte instead of wherever the writing stopped.
            stream.Position = 0;
            return stream;
        }
    }
}
