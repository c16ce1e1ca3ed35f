/*
 * Provides the scene's public builders. Each Add method constructs one item type, sets its tag and
 * hands it to AddItem. AddItem extends the cached boundary, appends the item and claims ownership
 * when the item has none. Inserts are placed through a matrix built from scale, then rotation in
 * degrees, then translation. BlockInsert and ShapeInsert items are added before RewriteScene
 * attaches the inserted scene, because RewriteScene regenerates the owner's boundary and needs
 * Owner already set. Stack and grid inserts take this scene as owner in their constructors, and
 * every builder returns the new item as ISceneItem.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace GALVENO.SceneDrw2D
{
    /// <summary>
    /// Класс Scene2D - 2D Cценa.
    /// </summary>
    public partial class Scene2D
    {
        // Подключаемые функции добавления элементов на сцену
        // Внешний блок размещения объекта
        public ISceneItem AddBlockInsert(Scene2D scene, double scale, double rotate, Point move, string name = "", object tag = null, String layerName = "")
        {
            // The matrix applies scale, then rotation in degrees, then translation. For example,
            // scale 2, rotate 90 and move (10,0) take the block point (1,0) to (10,2).
            Matrix transform = new Matrix();
            transform.Scale(scale, scale);
            transform.Rotate(rotate);
            transform.Translate(move.X, move.Y);
            // The insert is added while still empty, which sets its Owner to this scene;
            // RewriteScene then attaches the scene and regenerates this scene's boundary to
            // include it.
            var b = new BlockInsert(transform, name, layerName);
            b.Tag = tag;
            AddItem(b);
            b.RewriteScene(scene);
            return b;
        }

        /// <summary>
        /// Same matrix order as AddBlockInsert; the projection flattens the 3D scene before the 2D
        /// transform applies.
        /// </summary>
        public ISceneItem AddBlockInsert3D(GALVENO.SceneDrw3D.Scene3D scene, System.Windows.Media.Media3D.Matrix3D projection, double scale, double rotate, Point move
            , Scene2D baseDrawing = null, string name = "", object tag = null)
        {
            Matrix transform = new Matrix();
            transform.Scale(scale, scale);
            transform.Rotate(rotate);
            transform.Translate(move.X, move.Y);
            var b = new BlockInsert3D(transform, scene, projection, name);
            b.Tag = tag;
            AddItem(b);
            // Without a base drawing an empty Scene2D is attached, so the insert always has a 2D
            // block after this call.
            if (baseDrawing != null)
                b.RewriteScene(baseDrawing);
            else
                b.RewriteScene(new Scene2D());
            return b;
        }
        /// <summary>
        /// The stack's constructor already sets this scene as Owner and attaches its own root, so
        /// only the tag and AddItem remain here. Scenes are laid out in enumeration order, and the
        /// orientation defaults to horizontal.
        /// </summary>
        public ISceneItem AddBlockInsertStack(IEnumerable<Scene2D> blocks, double rotate, Point move, double margin, BlockInsertStack.Orientation orientation = BlockInsertStack.Orientation.Horizontal, object tag = null)
        {
            BlockInsertStack b = new BlockInsertStack(move, rotate, margin, orientation, blocks, this);

            b.Tag = tag;
            AddItem(b);

            return b;
        }
        /// <summary>
        /// blocks[i, j] goes to column i and row j of the grid, and null or empty cells are left
        /// out. Ownership and the root scene are set up by the grid's constructor.
        /// </summary>
        public ISceneItem AddBlockInsertGrid(Scene2D[,] blocks, double rotate, Point move, double margin, object tag = null)
        {
            BlockInsertGrid b = new BlockInsertGrid(move, rotate, margin, blocks, this);
            b.Tag = tag;
            AddItem(b);

            return b;
        }
        /// <summary>
        /// scale becomes the ShapeInsert size. A positive value scales the block once; any other
        /// value makes Draw rescale it through DependLength every time.
        /// </summary>
        public ISceneItem AddShapeInsert(Scene2D scene, double scale , double rotate, Point move, string name = "", object tag = null)
        {
            var b = new ShapeInsert(move, rotate, scale, name);
            b.Tag = tag;
            AddItem(b);
            b.RewriteScene(scene);
            return b;
        }

        /// <summary>
        /// A null pen means the context's default pen at draw time.
        /// </summary>
        public ISceneItem AddLine(Point begin, Point end, Pen pen = null, object tag = null)
        {
            var m = new Line(begin, end, pen);
            m.Tag = tag;
            AddItem(m);
            return m;
        }

        /// <summary>
        /// Either marker may be null; markSize is resolved through DependLength when drawing.
        /// </summary>
        public ISceneItem AddLineMarked(Point begin, Point end, CommonShape? beginMark, CommonShape? endMark, double markSize, Pen pen = null, object tag = null)
        {
            var m = new MarkedLine(begin, end, pen, beginMark, endMark, markSize) { Tag = tag };
            AddItem(m);

            return m;
        }

        /// <summary>
        /// The list is kept by reference, so later AddCoordinate calls or changes by the caller
        /// alter the item; it must not be empty when the boundary is read.
        /// </summary>
        public ISceneItem AddGroupedMarkedLine(List<Tuple<Point, Point>> linesCoordinates, CommonShape? beginMark, CommonShape? endMark, double markSize, Pen pen = null, object tag = null)
        {
            var m = new GroupedMarkedLine(pen, beginMark, endMark, markSize, linesCoordinates) { Tag = tag };
            AddItem(m);

            return m;
        }

        /// <summary>
        /// A height of 0 uses the context's default text height, and a null font the default font
        /// pattern.
        /// </summary>
        public ISceneItem AddText(string text, double height, Point position, double rotation = 0, TextAlign align = TextAlign.Center, FontPattern font = null, object tag = null)
        {
            var m = new Text(text, height, position, rotation, align, font);
            m.Tag = tag;
            AddItem(m);
            return m;
        }

        /// <summary>
        /// Besides AddDot, this is the only builder that also sets a tooltip; transparent colours
        /// fall back to the context defaults when drawn.
        /// </summary>
        public ISceneItem AddMark(Point position, MarkShape shape, double size, Color pen, Color fill, object tag = null, object toolTip = null)
        {
            var m = new Mark(position, shape, size, pen, fill);
            m.Tag = tag;
            m.ToolTip = toolTip;
            AddItem(m);
            return m;
        }

        /// <summary>
        /// Outline and fill share one colour, and no tooltip is set.
        /// </summary>
        public ISceneItem AddMark(Point position, MarkShape shape, double size, Color color, object tag = null)
        {
            return AddMark(position, shape, size, color, color, tag, null);
        }

        /// <summary>
        /// A Dot-shaped mark in one colour, with an optional tooltip.
        /// </summary>
        public ISceneItem AddDot(Point position, double size, Color color, object tag = null, object toolTip = null)
        {
            return AddMark(position, MarkShape.Dot, size, color, color, tag, toolTip);
        }

        /// <summary>
        /// One colour for outline and fill; markers are spaced by step between begin and end.
        /// </summary>
        public ISceneItem AddMarkVector(Point begin, Point end, double step, MarkShape shape, double size, Color color, object tag = null)
        {
            var m = new MarkVector(begin, end, step, shape, size, color, color);
            m.Tag = tag;
            AddItem(m);
            return m;
        }

        /// <summary>
        /// Separate outline and fill colours.
        /// </summary>
        public ISceneItem AddMarkVector(Point begin, Point end, double step, MarkShape shape, double size, Color pen, Color fill, object tag = null)
        {
            var m = new MarkVector(begin, end, step, shape, size, pen, fill);
            m.Tag = tag;
            AddItem(m);
            return m;
        }

        /// <summary>
        /// Outline and fill. The two overloads below give outline only (pen) or fill only (brush),
        /// which sets AreaDrawing accordingly.
        /// </summary>
        public ISceneItem AddEllipse(Point position, Point size, double rotation, Pen pen, Brush brush, object tag = null)
        {
            var m = new Ellipse(position, size, rotation, pen, brush);
            m.Tag = tag;
            AddItem(m);
            return m;
        }

        public ISceneItem AddEllipse(Point position, Point size, double rotation, Pen pen, object tag = null)
        {
            var m = new Ellipse(position, size, rotation, pen);
            m.Tag = tag;
            AddItem(m);
            return m;
        }

        public ISceneItem AddEllipse(Point position, Point size, double rotation, Brush brush, object tag = null)
        {
            var m = new Ellipse(position, size, rotation, brush);
            m.Tag = tag;
            AddItem(m);
            return m;
        }

        /// <summary>
        /// With one point the point is a centre used with radius, two points are also used with
        /// radius, and three or more use only the first three and ignore radius. An empty array
        /// throws FormatException.
        /// </summary>
        public ISceneItem AddCircle(Point[] points, double radius, Pen pen, Brush brush, object tag = null)
        {
            var m = new Circle(points, radius, pen, brush);
            m.Tag = tag;
            AddItem(m);
            return m;
        }

        public ISceneItem AddCircle(Point[] points, double radius, Pen pen, object tag = null)
        {
            var m = new Circle(points, radius, pen);
            m.Tag = tag;
            AddItem(m);
            return m;
        }

        public ISceneItem AddCircle(Point[] points, double radius, Brush brush, object tag = null)
        {
            var m = new Circle(points, radius, brush);
            m.Tag = tag;
            AddItem(m);
            return m;
        }

        /// <summary>
        /// Centre overloads wrap the centre in a one-element array, so radius always applies.
        /// </summary>
        public ISceneItem AddCircle(Point centre, double radius, Pen pen, object tag = null)
        {
            var m = new Circle(new[] { centre }, radius, pen);
            m.Tag = tag;
            AddItem(m);
            return m;
        }

        public ISceneItem AddCircle(Point centre, double radius, Brush brush, object tag = null)
        {
            var m = new Circle(new[] { centre }, radius, brush);
            m.Tag = tag;
            AddItem(m);
            return m;
        }

        public ISceneItem AddCircle(Point centre, double radius, Pen pen, Brush brush, object tag = null)
        {
            var m = new Circle(new[] { centre }, radius, pen, brush);
            m.Tag = tag;
            AddItem(m);
            return m;
        }

        /// <summary>
        /// The Arc2D instance is stored as passed, not copied.
        /// </summary>
        public ISceneItem AddArc(GALVENO.GiCL2D.Arc2D arc, Pen pen, object tag = null)
        {
            Scene2D.Arc a = new Arc(arc, pen);
            a.Tag = tag;
            AddItem(a);
            return a;
        }

        /// <summary>
        /// The arc is built by Arc2D from three points.
        /// </summary>
        public ISceneItem AddArc(Point pt1, Point pt2, Point pt3, Pen pen, object tag = null)
        {
            var m = new Arc(pt1, pt2, pt3, pen);
            m.Tag = tag;
            AddItem(m);
            return m;
        }

        /// <summary>
        /// Arc through three points with optional end markers; a null pen means the context
        /// default.
        /// </summary>
        public ISceneItem AddArcMarked(Point pt1, Point pt2, Point pt3, CommonShape? beginMark, CommonShape? endMark, double markSize, Pen pen = null, object tag = null)
        {
            var m = new ArcMarked(pt1, pt2, pt3, pen, beginMark, endMark, markSize);
            m.Tag = tag;
            AddItem(m);

            return m;
        }

        /// <summary>
        /// Marked arc from an existing Arc2D.
        /// </summary>
        public ISceneItem AddArcMarked(GALVENO.GiCL2D.Arc2D arc, CommonShape? beginMark, CommonShape? endMark, double markSize, Pen pen = null, object tag = null)
        {
            var m = new ArcMarked(arc, pen, beginMark, endMark, markSize);
            m.Tag = tag;
            AddItem(m);
            return m;
        }

        /// <summary>
        /// Pen and brush give outline and fill; the two overloads below give outline only or fill
        /// only.
        /// </summary>
        public ISceneItem AddRegion(GALVENO.GiCL2D.Path2D path, Pen pen, Brush brush, object tag = null)
        {
            var m = new Region(path, pen, brush);
            m.Tag = tag;
            AddItem(m);
            return m;
        }

        public ISceneItem AddRegion(GALVENO.GiCL2D.Path2D path, Pen pen, object tag = null)
        {
            var m = new Region(path, pen);
            m.Tag = tag;
            AddItem(m);
            return m;
        }

        public ISceneItem AddRegion(GALVENO.GiCL2D.Path2D path, Brush brush, object tag = null)
        {
            var m = new Region(path, brush);
            m.Tag = tag;
            AddItem(m);
            return m;
        }

        /// <summary>
        /// Curve through begin, point and end, drawn as a quadratic Bezier.
        /// </summary>
        public ISceneItem AddParabola(Point begin, Point point, Point end, Pen pen, object tag = null)
        {
            var m = new Parabola(begin, point, end, pen);
            m.Tag = tag;
            AddItem(m);
            return m;
        }

        public ISceneItem AddParabola(GALVENO.GiCL2D.Parabola2D obj, Pen pen, object tag = null)
        {
            var m = new Parabola(obj, pen);
            m.Tag = tag;
            AddItem(m);
            return m;
        }

        /// <summary>
        /// End points with two vectors; the boundary covers only the end points.
        /// </summary>
        public ISceneItem AddBezierCurve(Point p0, Point p1, Vector v0, Vector v1, Pen pen, object tag = null)
        {
            var m = new BezierCurve(p0, p1, v0, v1, pen);
            m.Tag = tag;
            AddItem(m);
            return m;
        }

        /// <summary>
        /// Aligned dimension measuring the straight distance between two points.
        /// </summary>
        public ISceneItem AddDimGeneral(Point begin, Point end, double offset, double textheight, DimAlign align, DimPattern patt = null, object tag = null)
        {
            var m = new DimGeneral(begin, end, offset, textheight, align, patt);
            m.Tag = tag;
            AddItem(m);
            return m;
        }

        /// <summary>
        /// Chain over several points; collection Not becomes Chained, and right_align makes
        /// levelled spans start from the rightmost point.
        /// </summary>
        public ISceneItem AddDimHorizontal(Point[] points, double offset, double textheight, DimCollectionType collection, DimPattern patt = null, bool right_align = false, object tag = null)
        {
            var m = new DimHorizontal(points, offset, textheight, collection, patt, right_align);
            m.Tag = tag;
            AddItem(m);
            return m;
        }

        /// <summary>
        /// Single span; with presentValue false only the prefix and suffix appear in the label.
        /// </summary>
        public ISceneItem AddDimHorizontal(Point begin, Point end, double offset, double textheight, DimAlign align, DimPattern patt = null, object tag = null, bool presentValue = true)
        {
            var m = new DimHorizontal(begin, end, offset, textheight, align, patt, presentValue);
            m.Tag = tag;
            AddItem(m);
            return m;
        }

        /// <summary>
        /// Vertical chain; the constructor parameter named top_align receives right_align.
        /// </summary>
        public ISceneItem AddDimVertical(Point[] points, double offset, double textheight, DimCollectionType collection, DimPattern patt = null, bool right_align = false, object tag = null)
        {
            var m = new DimVertical(points, offset, textheight, collection, patt, right_align);
            m.Tag = tag;
            AddItem(m);
            return m;
        }

        public ISceneItem AddDimVertical(Point begin, Point end, double offset, double textheight, DimAlign align, DimPattern patt = null, object tag = null, bool presentValue = true)
        {
            var m = new DimVertical(begin, end, offset, textheight, align, patt, presentValue);
            m.Tag = tag;
            AddItem(m);
            return m;
        }

        /// <summary>
        /// Stations measured from zero along angle.
        /// </summary>
        public ISceneItem AddDimStationing(Point zero, double angle, Point[] points, double offset, double textheight, DimAlign align, DimPattern patt = null, object tag = null)
        {
            var m = new DimStationing(zero, angle, points, offset, textheight, align, patt);
            m.Tag = tag;
            AddItem(m);
            return m;
        }

        /// <summary>
        /// Rows of chained dimensions; with sortPositions the caller's row arrays are sorted in
        /// place.
        /// </summary>
        public ISceneItem AddDimMultiLevel(Point[][] points, Point basic, double offset, double angle, double textheight, DimPattern patt = null, object tag = null, string[][] prefixes = null, Point[][] shortLeaderLines = null, bool sortPositions = true)
        {
            var m = new DimMultiLevel(points, basic, offset, angle, textheight, patt, prefixes, shortLeaderLines, sortPositions);
            m.Tag = tag;
            AddItem(m);
            return m;
        }

        /// <summary>
        /// rightalign reaches the constructor as bottomalign, which sets Offset to -1 and flips the
        /// direction of the marks.
        /// </summary>
        public ISceneItem AddDimHeight(Point zero, Point[] points, double textheight, DimPattern patt = null, Boolean leftalign = false, bool rightalign = false, object tag = null)
        {
            var m = new DimHeight(zero, points, textheight, patt, leftalign, rightalign);
            m.Tag = tag;
            AddItem(m);
            return m;
        }

        /// <summary>
        /// Radius from a circle and an angle; Centre alignment is treated as Left.
        /// </summary>
        public ISceneItem AddDimRadius(GALVENO.GiCL2D.Circle2D circle, double angle, double textheight, DimAlign align = DimAlign.Right, DimPattern patt = null, object tag = null)
        {
            var m = new DimRadius(circle, angle, textheight, align, patt);
            m.Tag = tag;
            AddItem(m);
            return m;
        }

        /// <summary>
        /// Radius from a centre and a point on the circle.
        /// </summary>
        public ISceneItem AddDimRadius(Point center, Point pt, double textheight, DimAlign align = DimAlign.Right, DimPattern patt = null, object tag = null)
        {
            var m = new DimRadius(center, pt, textheight, align, patt);
            m.Tag = tag;
            AddItem(m);
            return m;
        }

        /// <summary>
        /// Diameter from a circle and an angle.
        /// </summary>
        public ISceneItem AddDimDiameter(GALVENO.GiCL2D.Circle2D circle, double angle, double textheight, DimAlign align = DimAlign.Right, DimPattern patt = null, object tag = null)
        {
            var m = new DimDiameter(circle, angle, textheight, align, patt);
            m.Tag = tag;
            AddItem(m);
            return m;
        }

        /// <summary>
        /// Diameter from a centre and a point on the circle.
        /// </summary>
        public ISceneItem AddDimDiameter(Point center, Point pt, double textheight, DimAlign align = DimAlign.Right, DimPattern patt = null, object tag = null)
        {
            var m = new DimDiameter(center, pt, textheight, align, patt);
            m.Tag = tag;
            AddItem(m);
            return m;
        }

        /// <summary>
        /// Angle dimension labelling the sweep of the arc.
        /// </summary>
        public ISceneItem AddDimAngle(GALVENO.GiCL2D.Arc2D arc, double textheight, DimAlign align = DimAlign.Right, DimPattern patt = null, object tag = null)
        {
            var m = new DimAngle(arc, textheight, align, patt);
            m.Tag = tag;
            AddItem(m);
            return m;
        }

        /// <summary>
        /// Добавление выноски
        /// points - координаты пути выноски (1-я точка на чертеже, 2-я под текстом/номером выноски)
        /// Если text пустой и id==null, выноска выводится без текста
        /// id - идентификатор выноски
        /// begin - положение текста/номера выноски
        /// patt - паттерн выноски
        /// sameThickness - ширина полки соответствует текущему пути, иначе - двойная от пути
        /// woNodes - не выводить маркеры в точках пути
        /// getIdFromText - номер выноски берется из text
        /// </summary>
        public ISceneItem AddLeader(Point[] points, string text, int? id, Point begin, double texthight, DimAlign align, DimPattern patt = null, object tag = null,
            bool sameThickenss = false, bool woNodes = false, bool getIdFromText = false)
        {
            // With neither text nor id, placeholder text is passed so the Leader constructor's
            // check passes, while woText keeps it off the drawing.
            bool woText = false;
            if (string.IsNullOrEmpty(text) && id == null)
            {
                woText = true;
                text = "blank";
            }
            var m = new Leader(points, text, id, begin, texthight, align, patt, woText, sameThickenss, woNodes, getIdFromText);
            m.Tag = tag;
            AddItem(m);

            return m;
        }

        /// <summary>
        /// The raster is drawn into rectangle, which is also the item's boundary.
        /// </summary>
        public ISceneItem AddImage(Raster raster, Rect rectangle, object tag = null)
        {
            Image m = new Image
            {
                Raster = raster,
                Rectangle = rectangle
            };
            m.Tag = tag;
            AddItem(m);
            return m;
        }

        /// <summary>
        /// The point list is kept by reference.
        /// </summary>
        public ISceneItem AddPolyLine(IList<Point> points, Pen pen, object tag = null)
        {
            var m = new PolyLine(points, pen);
            m.Tag = tag;
            AddItem(m);
            return m;
        }

        /// <summary>
        /// Добавление элемента на сцену
        /// </summary>
        /// <param name="item">Добавляемый элемент</param>
        public void AddItem(ISceneItem item)
        {
            // The boundary is extended before the item is stored; an empty cached boundary is
            // replaced rather than unioned.
            if (myBoundary.IsEmpty)
                myBoundary = item.Boundary;
            else
                myBoundary.Union(item.Boundary);

            // There is no duplicate check, so adding the same item twice stores it twice.
            mySceneItems.Add(item);
            // An item that already has an Owner keeps it.
            if (item.Owner == null)
                item.Owner = this;
        }
    }
}
