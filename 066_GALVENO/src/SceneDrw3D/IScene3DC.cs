/*
 * Declares the drawing context for 3D scenes. Each Open method has a matching Close method that
 * takes the returned context. It also supplies default pen, brush, font, dimension pattern and
 * text height, measures text, and reports the current boundary.
 */
using System.Windows.Media.Media3D;
using System.Windows;
using GALVENO.SceneDrw2D;
using GALVENO.GiCL2D;

namespace GALVENO.SceneDrw3D
{
    public interface IScene3DC
    {
        IScene3DItemDC OpenSceneItemDC(IScene3DItem item);
        void CloseSceneItemDC(IScene3DItemDC sceneitem);
        IScene3DC OpenSceneBlockDC(IBlock3DInsert insert);
        void CloseSceneBlockDC(IScene3DC sceneitem);
        double DependLength(double len);
        double FindDefaultTextHeight();
        string FindDefaultText(string var);
        Size TextSize(string txt, double txthight, Scene2D.FontPattern font);
        Scene2D.Pen FindDefaultPen();
        Scene2D.Brush FindDefaultBrush();
        Scene2D.FontPattern FindDefaultFontPattern();
        Scene2D.DimPattern FindDefaultDimPattern();
        Rect2D ActualBoundary();
    }
}
