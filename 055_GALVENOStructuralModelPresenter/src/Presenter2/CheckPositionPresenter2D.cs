/*
 * Builds a standalone 2D scene for one check point on a member. The stored position is brought
 * into local coordinates. A dot and a centred name label are placed at its X and Y, and Z is
 * dropped. When the point carries an associated area, a dashed circle or rectangle is drawn around
 * the same centre. An area that is neither shape adds nothing beyond the dot and label.
 */
using System;
using System.Linq;
using GALVENO.Services.Common;
using CI.PresenterSetup.Presenter3D;
using GALVENO.Geometry3D;
using GALVENO.SceneDrw2D;
using System.Windows;
using GALVENO.Geometry2D;

namespace GALVENO.StructuralModelPresenter.Presenter2 {
    [Obsolete("Use the same object from SyneLin.StructuralModelPresenter2D.ElementPresenters")]
    public class CheckPositionPresenter2D {

        /// <summary>
        /// Returns a new scene on every call. The setup supplies the dot size and colours, and the
        /// projection is used only when the stored position is global.
        /// </summary>
        public static Scene2D DrawCheckPoint2D(CheckPointOnMember2D point, Element2DPresenterSetup setup, Matrix44 projection) {
            Scene2D ret = new Scene2D();

            // Calculating the title point
            IPoint3D textPos;
            // A position already stored in local coordinates is copied as is; otherwise it goes
            // through the projection matrix, so both branches yield points in the same LCS frame.
            if(point.IsLcs) { // in case the position is saved in an LCS
                textPos = new Point3D(point.Geometry);
            }
            else {
                textPos = projection.TransformToLCS(point.Geometry);
            }

            ret.AddDot(new System.Windows.Point(textPos.X, textPos.Y), setup.Draw2DSetup.ReinfNode.Value,
                setup.Draw2DSetup.ReinfNode.Color, null, null);

            // Preparing the text pattern
            ret.AddText(point.Name, setup.Draw2DSetup.ReinfNodeText.Height, 
                new System.Windows.Point(textPos.X, textPos.Y), 0.0, Scene2D.TextAlign.Center, 
                new Scene2D.FontPattern("", setup.Draw2DSetup.ReinfNodeText.Color, Scene2D.FontStyle.Normal), null);

            //prepare the associated area
            if(point.AssociatedArea == null) {
                // Without an area the scene holds only the dot and the label.
                return ret;
            }

            // Draw the dashed area
            Scene2D.Pen associatedPen = new Scene2D.Pen();
            associatedPen.Dash(0.1);

            if(point.AssociatedArea is ICircleShape) { // Draw the circle
                ret.AddCircle(new System.Windows.Point(textPos.X, textPos.Y), 
                    (point.AssociatedArea as ICircleShape).Radius, associatedPen, null);
            }
            else if(point.AssociatedArea is IRectangularShape) { // Draw a rectangle
                IRectangularShape rect = point.AssociatedArea as IRectangularShape;
                // Corners are the centre plus or minus half the size; e.g. centre (2, 1), width 4
                // and height 2 give (0, 0), (4, 0), (4, 2), (0, 2).
                System.Windows.Point lowerLeft = new System.Windows.Point(textPos.X - 0.5 * rect.Width, textPos.Y - 0.5 * rect.Height);
                System.Windows.Point lowerRight = new System.Windows.Point(textPos.X + 0.5 * rect.Width, textPos.Y - 0.5 * rect.Height);
                System.Windows.Point upperRight = new System.Windows.Point(textPos.X + 0.5 * rect.Width, textPos.Y + 0.5 * rect.Height);
                System.Windows.Point upperLeft = new System.Windows.Point(textPos.X - 0.5 * rect.Width, textPos.Y + 0.5 * rect.Height);
                // Four lines in corner order close the outline.
                ret.AddLine(lowerLeft, lowerRight, associatedPen, null);
                ret.AddLine(lowerRight, upperRight, associatedPen, null);
                ret.AddLine(upperRight, upperLeft, associatedPen, null);
                ret.AddLine(upperLeft, lowerLeft, associatedPen, null);
            }
            return ret;
        }
    }
}
