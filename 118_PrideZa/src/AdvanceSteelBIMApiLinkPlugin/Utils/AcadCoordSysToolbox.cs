/*
 * Resets the active drawing's user coordinate system to the world system by assigning the identity
 * matrix, then regenerates so the display reflects it.
 */
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.ApplicationServices.Core;

namespace PrideZa.AdvanceSteelBIMApiLinkPlugin.utils
{
    class AcadCoordSysToolbox
    {
        internal static void SetWcsCoordSys()
        {
            Editor editor = Application.DocumentManager.MdiActiveDocument.Editor;
            editor.CurrentUserCoordinateSystem = Matrix3d.Identity;
            editor.Regen();
        }
    }
}
