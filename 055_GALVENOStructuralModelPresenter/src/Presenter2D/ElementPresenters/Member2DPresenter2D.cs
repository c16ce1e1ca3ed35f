/*
 * Draws each 2D element of a member as a region in the scene, all in one fixed style: a
 * semi-transparent blue fill (ARGB 50, 30, 30, 255) and a black outline 0.03 wide. For each
 * element, GeomOperation.MatrixRegion supplies the matrix that RegionPresenter uses to bring the
 * region's 3D outline into 2D.
 */
using System;
using System.Linq;

using GALVENO.Geometry3D;
using GALVENO.GiCL2D;
using GALVENO.PresenterSetup;
using GALVENO.SceneDrw2D;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Structure;
using WinMedia = System.Windows.Media;

namespace GALVENO.StructuralModelPresenter.Presenter2D.ElementPresenters
{
    [Obsolete("Use the same object from SyneLin.StructuralModelPresenter2D.ElementPresenters")]
    public class Member2DPresenter2D
    {
        public static bool Draw(Scene2D scene, IMember2D member)
        {
            RegionPictSetup rpSetup = new RegionPictSetup();
            foreach (IElement2D el in member.Elements2D)
            {
                rpSetup.Brush = WinMedia.Color.FromArgb(50, 30, 30, 255);
                rpSetup.Outline = new PenPictSetup(); rpSetup.Outline.Color = WinMedia.Colors.Black;
                rpSetup.Outline.Value = 0.03;
                Matrix44 matrix = GeomOperation.MatrixRegion(el.GeometricRegion);
                RegionPresenter.RegionPresent(scene, el.GeometricRegion, rpSetup, matrix);
            }

            // The result is true regardless of how many elements were drawn.
            return true;
        }
    }
}
