using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using GALVENO.GiCL2D;

namespace GALVENO.SceneDrw2D
{
    /// <summary>
    /// Access to scene item context
    /// </summary>
    public interface ISceneItemDC
    {
        /// <summary>
        /// Begin scene groupe
        /// </summary>
        /// <param name="tag">groupe object</param>
        void BeginGroupe(object tag);
        /// <summary>
        /// End scene groupe
        /// </summary>
        void EndGroupe();
        /// <summary>
        /// Return text size
        /// </summary>
        /// <param name="txt">string</param>
        /// <param name="txthight">text height</param>
        /// <param name="font">font pattern</param>
        /// <returns>text size</returns>
        Size TextSize(string txt, double txthight, Scene2D.FontPattern font);
        /// <summary>
        /// Draw line
        /// </summary>
        /// <param name="begin">begin position</param>
        /// <param name="end">end position</param>
        /// <param name="pen">line pen pattern</param>
        void DrawLine(Point begin, Point end, Scene2D.Pen pen);
        /// <summary>
        /// Draw lines
        /// </summary>
        /// <param name="linesCoordinates">points coordinates</param>
        /// <param name="pen">lines pen pattern</param>
        void DrawLines(List<Tuple<Point, Point>> linesCoordinates, Scene2D.Pen pen);
        /// <summary>
        /// Draw ellipse
        /// </summary>
        /// <param name="pos">position</param>
        /// <param name="size">size</param>
        /// <param name="rot">rotation</param>
        /// <param name="pen">pen pattern</param>
        /// <param name="brush">brush pattern</param>
        void DrawEllipse(Point pos, Size size, double rot, Scene2D.Pen pen, Scene2D.Brush brush);
        /// <summary>
        /// Draw text
        /// </summary>
        /// <param name="text">string</param>
        /// <param name="height">text height</param>
        /// <param name="position">text position</param>
        /// <param name="rotation">text rotation</param>
        /// <param name="offset">text offset</param>
        /// <param name="align">text align</param>
        /// <param name="font">font pattern</param>
        void DrawText(string text, double height, Point position, double rotation, Point offset, Scene2D.TextAlign align, Scene2D.FontPattern font);
        /// <summary>
        /// Draw common shape
        /// </summary>
        /// <param name="shape">shape</param>
        /// <param name="size">shape size</param>
        /// <param name="position">shape position</param>
        /// <param name="rotation">shape rotation</param>
        /// <param name="color">shape color</param>
        void DrawCommonShape(Scene2D.CommonShape shape, Size size, Point position, double rotation, Color color);
        /// <summary>
        /// Draw arc
        /// </summary>
        /// <param name="Arc">arc</param>
        /// <param name="pen">pen</param>
        void DrawArc(Arc2D Arc, Scene2D.Pen pen);
        /// <summary>
        /// Draw circle
        /// </summary>
        /// <param name="centre">center</param>
        /// <param name="r">radius</param>
        /// <param name="pen">pen pattern</param>
        /// <param name="brush">brush pattern</param>
        void DrawCircle(Point centre, double r, Scene2D.Pen pen, Scene2D.Brush brush);
        /// <summary>
        /// Draw mark
        /// </summary>
        /// <param name="position">position</param>
        /// <param name="shape">mark shape</param>
        /// <param name="height">height</param>
        /// <param name="pencolor">pen color</param>
        /// <param name="fillcolor">fill color</param>
        void DrawMark(Point position, Scene2D.MarkShape shape, double height, Color pencolor, Color fillcolor);
        /// <summary>
        /// Draw region
        /// </summary>
        /// <param name="path">path</param>
        /// <param name="pen">pen pattern</param>
        /// <param name="brush">brush pattern</param>
        void DrawRegion(Path2D path, Scene2D.Pen pen, Scene2D.Brush brush);
        /// <summary>
        /// Draw qudratic bezier
        /// </summary>
        /// <param name="begin">begin poisition</param>
        /// <param name="control">control position</param>
        /// <param name="end">end position</param>
        /// <param name="pen">pen pattern</param>
        void DrawQuadraticBezier(Point begin, Point control, Point end, Scene2D.Pen pen);
        /// <summary>
        /// Draw bezier
        /// </summary>
        /// <param name="p0">1'st point position</param>
        /// <param name="p1">2'nd point position</param>
        /// <param name="v0">1'st vactor</param>
        /// <param name="v1">2'nd vector</param>
        /// <param name="pen">pen</param>
        void DrawBezier(Point p0, Point p1, Vector v0, Vector v1, Scene2D.Pen pen);
        /// <summary>
        /// Draw image
        /// </summary>
        /// <param name="raster">raster object</param>
        /// <param name="rectangle">rectangle relative of the image</param>
        void DrawImage(Scene2D.Raster raster, Rect rectangle);
        /// <summary>
        /// Draw polyline
        /// </summary>
        /// <param name="points">points</param>
        /// <param name="pen">pen pattern</param>
        void DrawPolyLine(IList<Point> points, Scene2D.Pen pen);
        /// <summary>
        /// Draw region
        /// </summary>
        /// <param name="listOfPolylines">list of polylines</param>
        /// <param name="pen">pen</param>
        /// <param name="brush">brush</param>
        void DrawRegion(List<Path2D.Polyline> listOfPolylines, Scene2D.Pen pen, Scene2D.Brush brush);
    }
}
