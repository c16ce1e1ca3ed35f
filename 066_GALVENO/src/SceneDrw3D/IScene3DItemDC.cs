/*
 * Declares the per-item drawing surface for 3D scenes, the type that IScene3DC.OpenSceneItemDC
 * returns. Items emit lines, polylines, marks, shapes, billboard text and dimensions at 3D
 * positions. Regions and whole 2D scenes are drawn flat, through a Matrix3D that places their
 * drawing plane. BeginGroupe and EndGroupe bracket primitives under a tag object, and TextSize
 * measures text before it is placed.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using GALVENO.GiCL2D;
using GALVENO.SceneDrw2D;

namespace GALVENO.SceneDrw3D
{
    public interface IScene3DItemDC
    {
        void BeginGroupe(object tag);
        void EndGroupe();
        Size TextSize(string txt, double txthight, Scene2D.FontPattern font);
        void DrawLine(Point3D begin, Point3D end, Scene2D.Pen pen);
        void DrawMark2D(Point3D position, Scene2D.MarkShape shape, double height, Color pencolor, Color fillcolor);
        void DrawCommonShape2D(Scene2D.CommonShape shape, System.Windows.Size size, Point3D position, Vector3D direction, Color color);
        void DrawRegion(Matrix3D drawingPlane, Path2D path, Scene2D.Pen pen, Scene2D.Brush brush);
        void DrawBilboardText(string text, double height, Point3D position, Vector3D? rotation, double offset, Scene2D.TextAlign align, Scene2D.FontPattern font);
        void DrawScene2D(Matrix3D drawingPlane, Scene2D scene);
        void DrawPolyLine(IEnumerable<Point3D> points, Scene2D.Pen pen);
        void DrawDimension(string text, double textHeight, Point3D begin, Point3D end, Vector3D direction,
            Scene2D.Pen pen, Scene2D.FontPattern font, Scene2D.DimTypeLeader typeLeader, Scene2D.DimLinearShape shape);
    }
}
