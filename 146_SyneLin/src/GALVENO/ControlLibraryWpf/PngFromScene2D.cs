/*
 * Renders 2D scenes to PNG images written into a caller's stream. The first two overloads hand the
 * scene to a BmpFromScene2D window, which is shown, asked for the bitmap and closed, in that
 * order. The other two build a Grid off screen holding a TwoScene2DControl, size it by hand, place
 * the main scene and an optional legend, and write the PNG at 96 dpi. The last overload also
 * applies a selection to the main scene before writing.
 */
using System.IO;
using WpfPresenterScene2D;
using System.Windows.Media;
using GALVENO.SceneDrw2D;
using GALVENO.ControlLibraryWpf.Controls;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows;

namespace GALVENO.ControlLibraryWpf
{
    public static class PngFromScene2D
    {
        /// <summary>
        /// Passes the background colour and no child data to the window.
        /// </summary>
        public static void Go(Scene2D scene, StatusCoordShape cshape, Color? background, double pictWidth, double pictHeight, Stream sm)
        {
            var p = new BmpFromScene2D(pictWidth, pictHeight, scene, cshape, null, background);
            // The window is shown before the bitmap is made and closed only after it has been
            // written.
            p.Show();
            p.CreateBitmap(sm);
            p.Close();
        }

        /// <summary>
        /// Passes the child data with no background colour, the reverse of the first overload.
        /// </summary>
        public static void Go(Scene2D scene, StatusCoordShape cshape, IList<DataChildScene2D> childs, double pictWidth, double pictHeight, Stream sm)
        {
            var p = new BmpFromScene2D(pictWidth, pictHeight, scene, cshape, childs, null);
            p.Show();
            p.CreateBitmap(sm);
            p.Close();
        }

        public static void Go(Scene2D scene, Scene2D legend, StatusCoordShape cshape, double pictWidth, double pictHeight, Stream sm)
        {
            var maingrid = new Grid();

            var ts = new TwoScene2DControl();
            maingrid.Children.Add(ts);

            maingrid.Width = pictWidth;
            maingrid.Height = pictHeight;
            // The grid sits in no window, so Measure and Arrange give it its size by hand.
            maingrid.Measure(new Size(pictWidth, pictHeight));
            var rec = new Rect(new Size(pictWidth, pictHeight));
            maingrid.Arrange(rec);

            var cr = ts.CanvasRight;
            var cl = ts.CanvasLeft;
            ts.CanvasLeft.Background = (Brush)Brushes.White;
            // Both canvases share the left canvas's white brush.
            cr.Background = cl.Background;
            ts.LeftPresenter.CoordShapeFlag = cshape;
            if (legend != null)
            {
                // Integer division: a pictHeight of 505 gives 50, so the legend gets a top margin
                // of 50 and a bottom margin of 100.
                var i100 = (int)pictHeight / 10;
                ts.CanvasRight.Margin = new Thickness(0, i100, 0, i100 * 2);
                ts.SceneRight = legend;
                ts.Split = 0.85;
            }
            else
            {
                // With no legend, Split is 1.0 rather than the 0.85 used with one.
                ts.Split = 1.0;
            }

            ts.SceneLeft = scene;

            // This runs after the scenes are set so their content is laid out before the PNG is
            // written.
            maingrid.UpdateLayout();

            // The int casts truncate the width and height. At 96 dpi, one pixel equals one WPF
            // layout unit.
            WpfBitmapFactory.WritePNG(maingrid, sm, (int)maingrid.Width, (int)maingrid.Height, 96, 96);
        }

        public static void Go(Scene2D scene, Scene2D legend, StatusCoordShape cshape, IEnumerable<ISceneItem[]> leftOff, IEnumerable<ISceneItem[]> leftOn, double pictWidth, double pictHeight, Stream sm)
        {
            var maingrid = new Grid();

            var ts = new TwoScene2DControl();
            maingrid.Children.Add(ts);

            maingrid.Width = pictWidth;
            maingrid.Height = pictHeight;
            maingrid.Measure(new Size(pictWidth, pictHeight));
            var rec = new Rect(new Size(pictWidth, pictHeight));
            maingrid.Arrange(rec);

            var cr = ts.CanvasRight;
            var cl = ts.CanvasLeft;
            ts.CanvasLeft.Background = (Brush)Brushes.White;
            cr.Background = cl.Background;
            ts.LeftPresenter.CoordShapeFlag = cshape;
            if (legend != null)
            {
                var i100 = (int)pictHeight / 10;
                ts.CanvasRight.Margin = new Thickness(0, i100, 0, i100 * 2);
                ts.SceneRight = legend;
                ts.Split = 0.85;
            }
            else
            {
                ts.Split = 1.0;
            }

            ts.SceneLeft = scene;

            // The selection is applied after the main scene is set and before the layout update.
            ts.LeftPresenter.SelectMulti(leftOff, leftOn);

            maingrid.UpdateLayout();

            WpfBitmapFactory.WritePNG(maingrid, sm,(int)maingrid.Width, (int)maingrid.Height, 96, 96);
        }
    }
}
