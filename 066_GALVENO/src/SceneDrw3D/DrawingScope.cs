/*
 * Projects 3D scene drawing onto a 2D scene drawing context. DrawingContext3D holds a projection
 * matrix and its inverse, converts lengths and text heights between world units and the 2D
 * context's output units through OutScale, and creates DrawingContext3DItem wrappers or, for block
 * inserts, nested contexts with a combined matrix. Each item wrapper maps Point3D values through
 * the context matrix, drops Z, and forwards lines, marks, shapes, regions, text and dimensions to
 * the wrapped 2D item context. An item context is opened, drawn into, and then closed through a
 * DrawingContext3D so that the wrapped 2D item context is closed too.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using GALVENO.GiCL2D;
using GALVENO.SceneDrw2D;
using static GALVENO.SceneDrw2D.Scene2D;

namespace GALVENO.SceneDrw3D
{
    /// <summary>
    /// A 3D drawing context over a 2D one: Matrix maps world points to output points, and
    /// BackMatrix maps output back to world.
    /// </summary>
    class DrawingContext3D: Context3D, IScene3DC
    {
        /// <summary>
        /// Output units per world unit, cached on first read of OutScale; NaN marks it as not yet
        /// computed, and nothing in this class resets it.
        /// </summary>
        private double myOutScale;

        public DrawingContext3D(ISceneDC context2D, Matrix3D projection)
        {
            Context2D = context2D;
            // Both matrices start as the projection; only BackMatrix is then inverted in place.
            Matrix = BackMatrix = projection;
            if (!BackMatrix.IsIdentity)
            {
                // WPF's Matrix3D.Invert throws for a singular matrix, so the projection must be
                // invertible; the identity is skipped because it is its own inverse.
                BackMatrix.Invert();
            }
            myOutScale = double.NaN;
        }

        public override double OutScale
        {
            get
            {
                // Worked example: a uniform projection scale of 2 gives a BackMatrix scale of 0.5,
                // so lenX = lenY = 0.5, scaleX = scaleY = 2, and OutScale = 2.
                if (double.IsNaN(myOutScale))
                {
                    // Unit output axes are mapped back into world space; as vectors they ignore
                    // the matrix translation, so only scale and rotation affect the lengths.
                    Vector3D lenX = new Vector3D(1.0, 0.0, 0.0) * BackMatrix;
                    Vector3D lenY = new Vector3D(0.0, 1.0, 0.0) * BackMatrix;
                    double scaleX = 1.0 / lenX.Length;
                    double scaleY = 1.0 / lenY.Length;
                    // X and Y scales are averaged, so a non-uniform projection yields one mean
                    // scale.
                    myOutScale = (scaleX + scaleY) / 2d;
                }
                return myOutScale;
            }
        }

        public IScene3DItemDC OpenSceneItemDC(IScene3DItem item)
        {
            // A null from the 2D context means the item is not drawn, and it is passed on as null.
            ISceneItemDC sceneitem = Context2D.OpenSceneItemDC(item);
            if (sceneitem == null)
                return null;
            // The wrapper keeps the 2D item context so that CloseSceneItemDC can close it later.
            return new DrawingContext3DItem(sceneitem, this);
        }

        /// <summary>
        /// The block's items are placed by the insert's 3D transform and then projected as this
        /// context projects, into the same 2D context.
        /// </summary>
        public IScene3DC OpenSceneBlockDC(IBlock3DInsert insert)
        {
            // The nested context shares the same 2D context but inverts the combined matrix and
            // computes its own OutScale, so a scaled insert gets a matching length scale.
            return new DrawingContext3D(Context2D, insert.Transform3D * Matrix);
        }

        public void CloseSceneBlockDC(IScene3DC sceneitem)
        {
        }

        public void CloseSceneItemDC(IScene3DItemDC sceneitem)
        {
            // Only wrappers created by OpenSceneItemDC close anything; any other implementation
            // passed here is ignored.
            DrawingContext3DItem item = sceneitem as DrawingContext3DItem;
            if (item != null)
            {
                Context2D.CloseSceneItemDC(item.OutputDC);
            }
        }

        public double DependLength(double len)
        {
            // Positive lengths are absolute world units; zero and negative values are depend units
            // resolved by the 2D context. Example: with OutScale 2, a 2D result of 10 becomes 5
            // world units.
            if (len > 0)
                return len;  // абсолютные единицы не меняем
            // depend-единицы в абсолютные отображать
            return Context2D.DependLength(len) / OutScale;
        }

        public double FindDefaultTextHeight()
        {
            double height = Context2D.FindDefaultTextHeight();
            // A positive default height is in output units and is divided by OutScale into world
            // units; a non-positive depend value is returned unchanged.
            if (height > 0)  // если abs-значение
                return height / OutScale;
            else        // если depend 
                return height;
        }

        public string FindDefaultText(string var)
        {
            return Context2D.FindDefaultText(var);
        }

        public Size TextSize(string txt, double txthight, FontPattern font)
        {
            // Absolute world heights are scaled into output units before measuring; depend heights
            // go to the 2D context as they are.
            if (txthight > 0)
                txthight *= OutScale;
            return Context2D.TextSize(txt, txthight, font);
        }

        public Scene2D.Pen FindDefaultPen()
        {
            return Context2D.FindDefaultPen();
        }

        public Scene2D.Brush FindDefaultBrush()
        {
            return Context2D.FindDefaultBrush();
        }

        public FontPattern FindDefaultFontPattern()
        {
            return Context2D.FindDefaultFontPattern();
        }

        public Scene2D.DimPattern FindDefaultDimPattern()
        {
            return Context2D.FindDefaultDimPattern();
        }

        public Rect2D ActualBoundary()
        {
            return Context2D.ActualBoundary();
        }
    }

    /// <summary>
    /// Item-level 3D drawing context that projects each primitive through the owning context's
    /// Matrix and draws it on a 2D item context.
    /// </summary>
    class DrawingContext3DItem: IScene3DItemDC
    {
        /// <summary>
        /// Wrapped 2D item context; DrawingContext3D.CloseSceneItemDC reads it to close the 2D
        /// item.
        /// </summary>
        public ISceneItemDC OutputDC;
        /// <summary>
        /// Supplies the projection Matrix and the 2D context used for default pens, fonts and text
        /// heights.
        /// </summary>
        private Context3D myContext;

        /// <summary>Создает контекст для вывода элемента сцены 3D</summary>
        /// <param name="output">Выход</param>
        public DrawingContext3DItem(ISceneItemDC output, Context3D context)
        {
            OutputDC = output;
            myContext = context;
        }

        private Point TransPoint(Point3D from)
        {
            // The full point transform includes translation; only X and Y of the result are kept,
            // and depth is discarded.
            Point3D pt = from * myContext.Matrix;
            return new Point(pt.X, pt.Y);
        }

        /// <summary>Начать формирование группового объекта</summary>
        /// <param name="tag">Метка, присоединяемая к объекту</param>
        public void BeginGroupe(object tag)
        {
            OutputDC.BeginGroupe(tag);
        }

        /// <summary>Закончить формирование группового объекта</summary>
        public void EndGroupe()
        {
            OutputDC.EndGroupe();
        }

        /// <summary>Размер закрашивающего прямоугольника в абсолютных единицах</summary>
        /// <param name="txt">Строка текста</param>
        /// <param name="txthight">Высота текста</param>
        /// <param name="font">Шрифт</param>
        /// <returns>Ширина и высота в пикселах экрана</returns>
        public Size TextSize(string txt, double txthight, FontPattern font)
        {
            return OutputDC.TextSize(txt, txthight, font);
        }

        public void DrawLine(Point3D begin, Point3D end,
            Scene2D.Pen pen)
        {
            OutputDC.DrawLine(TransPoint(begin), TransPoint(end),
            pen);
        }
        /// <summary>Рисует маркер в трехмерной системе</summary>
        /// <param name="position">Положение в мировой системе координат</param>
        /// <param name="shape">Вид маркера</param>
        /// <param name="height">Размер маркера в абсолютных единицах</param>
        /// <param name="pencolor">Цвет контура</param>
        /// <param name="fillcolor">Цвет заливки</param>
        public void DrawMark2D(Point3D position, MarkShape shape, double height, Color pencolor, Color fillcolor)
        {
            OutputDC.DrawMark(TransPoint(position), shape,
                height, pencolor, fillcolor);
        }

        /// <summary>Выводит стандартную фигуру в заданной позиции, в заданном направлении</summary>
        /// <param name="shape">Стандартная фигура</param>
        /// <param name="size">Размер, абсолютные единицы</param>
        /// <param name="position">Расположение фигуры</param>
        /// <param name="direction">Направление в 2d-системе</param>
        /// <param name="color">Цвет</param>
        public void DrawCommonShape2D(CommonShape shape, Size size, Point3D position, Vector3D direction, Color color)
        {
            // The direction is projected to 2D; when it projects to a near-zero vector, for
            // example a direction along the viewing axis, no angle exists and the shape is
            // skipped.
            Vector dir = MatrixHelper.TransformTo2D(myContext.Matrix, direction);
            if (Funcs2D.IsZero(dir.Length, 1e-06))
                return;
            // The angle is measured in degrees from the 2D +X axis to the projected direction and
            // normalized by Funcs2D.PureDegreesAngle.
            double angle = Funcs2D.PureDegreesAngle(Vector.AngleBetween(new Vector(1.0, 0.0), dir));
            OutputDC.DrawCommonShape(shape, size, TransPoint(position), angle, color);
        }


        /// <summary>Выводит заштрихованный регион</summary>
        /// <param name="drawingPlane">Плоскость региона</param>
        /// <param name="path">Контура границы</param>
        /// <param name="pen">Карандаш</param>
        /// <param name="brush">Кисть</param>
        public void DrawRegion(Matrix3D drawingPlane, Path2D path,
            Scene2D.Pen pen, Scene2D.Brush brush)
        {
            // The region's plane matrix is applied first and the projection second, taking 2D path
            // points to output points.
            Matrix3D mat = drawingPlane * myContext.Matrix;
            // The path is discretized in 5-degree steps, so curved segments become straight pieces
            // that can be transformed point by point.
            Path2D disc = path.Discretization(5.0 * Math.PI / 180.0, true, true);
            disc.Transformation(delegate(Point pt)
            {
                return MatrixHelper.TransformTo2D(mat, pt);
            });
            OutputDC.DrawRegion(disc, pen, brush);
        }

        /// <summary>Выводит текст в виде билборда</summary>
        /// <param name="text">Текст надписи</param>
        /// <param name="height">Высота букв в абсолютных единицах</param>
        /// <param name="position">Опорная точка в локальной системе </param>
        /// <param name="rotation">Направление текста</param>
        /// <param name="offset">Отступ от опорной точки в долях высоты</param>
        /// <param name="align">Выравнивание отностиельно опорной точки</param>
        /// <param name="font">Шрифт</param>
        public void DrawBilboardText(string text, double height,
            Point3D position, Vector3D? rotation, double offset,
            TextAlign align, FontPattern font)
        {
            Point pt = TransPoint(position);
            double angle = 0;
            if (rotation.HasValue)
            {
                Vector dir = MatrixHelper.TransformTo2D(myContext.Matrix, rotation.Value);
                if (!Funcs2D.IsZero(dir.Length, 1e-06))
                {
                    angle = Funcs2D.PureDegreesAngle(Vector.AngleBetween(new Vector(1.0, 0.0), dir));
                    // Text whose angle falls in (90, 270] would read upside down, so it is turned
                    // by 180 degrees and Left and Right alignment are swapped to keep the anchor
                    // on the same side. Example: a projected direction at 200 degrees gives -20
                    // degrees, and Left becomes Right.
                    if (angle > 90.0 && angle <= 270.0)
                    {
                        angle -= 180.0;
                        if ((align & TextAlign.Left) != 0)
                        {
                            align ^= TextAlign.Left;
                            align |= TextAlign.Right;
                        }
                        else if ((align & TextAlign.Right) != 0)
                        {
                            align ^= TextAlign.Right;
                            align |= TextAlign.Left;
                        }
                    }
                }
            }
            Point ofseta = new Point();
            // This runs after any flip, so the offset uses the swapped alignment. Example: offset
            // 0.1 and height 5 give dy = 0.5; Top shifts Y by -0.5, any other vertical alignment
            // by +0.5, Left shifts X by +0.5 and Right by -0.5.
            if (offset > 0)
            {
                if ((align & TextAlign.Baseline) != 0)
                {
                    // A positive offset replaces Baseline with Bottom before the vertical shift is
                    // chosen.
                    align ^= TextAlign.Baseline;
                    align |= TextAlign.Bottom;
                }
                double dy = offset * height;
                if ((align & TextAlign.Top) != 0)
                    ofseta.Y = -1.0 * dy;
                else
                    ofseta.Y = 1.0 * dy;
                if ((align & TextAlign.Left) != 0)
                    ofseta.X = 1.0 * dy;
                if ((align & TextAlign.Right) != 0)
                    ofseta.X = -1.0 * dy;
            }
            OutputDC.DrawText(text, height, pt, angle, ofseta, align, font);
        }

        /// <summary>
        /// Lifts each 2D scene item into 3D through drawingPlane and draws it with this wrapper's
        /// own methods, so the projection is applied once. A missing pen or font falls back to the
        /// 2D context's default, and item types not tested here are skipped.
        /// </summary>
        public void DrawScene2D(Matrix3D drawingPlane, Scene2D scene)
        {
            foreach (ISceneItem entity in scene.SceneItems)
            {
                if (entity is Line)
                {
                    Line line = entity as Line;
                    Scene2D.Pen pen = line.Pen;
                    if (pen == null)
                        pen = myContext.Context2D.FindDefaultPen();
                    DrawLine(MatrixHelper.Transform(drawingPlane, line.Begin),
                        MatrixHelper.Transform(drawingPlane, line.End),
                        pen);
                    continue;
                }
                else if (entity is PolyLine)
                {
                    PolyLine cont = entity as PolyLine;
                    Scene2D.Pen pen = cont.Pen;
                    if (pen == null)
                        pen = myContext.Context2D.FindDefaultPen();

                    List<Point3D> points = new List<Point3D>();
                    foreach (Point pt in cont.Points)
                    {
                        points.Add(MatrixHelper.Transform(drawingPlane, pt));
                    }
                    DrawPolyLine(points, pen);
                    continue;
                }
                else if (entity is Region)
                {
                    Region region = entity as Region;
                    Scene2D.Pen pen;
                    Scene2D.Brush brush;
                    region.UpdatePenAndBrush(myContext.Context2D, out pen, out brush);
                    DrawRegion(drawingPlane, region.Path2D, pen, brush);
                    continue;
                }
                else if (entity is Text)
                {
                    Text text = entity as Text;
                    Point3D position = MatrixHelper.Transform(drawingPlane, text.Position);

                    Vector3D? rotation = null;
                    {
                        // The text direction is found by moving one unit along the text rotation
                        // from its 2D position, lifting both points, and subtracting them; a
                        // zero-length result means the panel is seen without extent, and the text
                        // is skipped.
                        Vector dir = Funcs2D.VectorAngle(Funcs2D.Radian(text.Rotation));
                        Point vec = new Point(text.Position.X + dir.X, text.Position.Y + dir.Y);
                        Point3D pt = MatrixHelper.Transform(drawingPlane, vec);
                        rotation = pt - position;
                        if (Funcs2D.IsZero(rotation.Value.Length))
                        {
                            // Панель 3д вне экрана
                            continue;
                        }
                    }

                    FontPattern font = text.Font;
                    if (font == null)
                        font = myContext.Context2D.FindDefaultFontPattern();
                    double textHeight = text.Height;
                    // A zero height takes the 2D default; the result is then resolved by the 2D
                    // context's DependLength, not by this 3D context's DependLength.
                    if (textHeight == 0)
                        textHeight = myContext.Context2D.FindDefaultTextHeight();
                    textHeight = myContext.Context2D.DependLength(textHeight);
                    DrawBilboardText(text.Value, textHeight, position, rotation,
                        0.0, text.Align, font);
                }
                else if (entity is Arc)
                {
                    Arc arc = entity as Arc;
                    Scene2D.Pen pen = arc.Pen;
                    if (pen == null)
                        pen = myContext.Context2D.FindDefaultPen();
                    List<Point3D> pts = new List<Point3D>();
                    Arc2D arc2d = arc.Arc2D;
                    // Arcs are turned into polylines at 5-degree steps before they are lifted,
                    // because only straight segments survive a point-wise transform.
                    foreach (Point pt in arc2d.Discretization(Funcs2D.Radian(5.0), false))
                    {
                        pts.Add(MatrixHelper.Transform(drawingPlane, pt));
                    }
                    DrawPolyLine(pts, pen);
                    continue;
                }
                else if (entity is Circle)
                {
                    Scene2D.Pen pen = (entity as Circle).Pen;
                    if (pen == null)
                        pen = myContext.Context2D.FindDefaultPen();
                    List<Point3D> pts = new List<Point3D>();

                    DrawPolyLine(pts, pen);
                    continue;
                }
            }
        }

        public void DrawPolyLine(IEnumerable<Point3D> points, Scene2D.Pen pen)
        {
            // The list capacity comes from counting the sequence, which is then enumerated a
            // second time to project each point.
            List<Point> projection = new List<Point>(points.Count());
            foreach (Point3D pt in points)
            {
                projection.Add(TransPoint(pt));
            }
            OutputDC.DrawPolyLine(projection, pen);
        }

        public void DrawDimension(string text, double textHeight, Point3D begin, Point3D end,
            Vector3D direction, Scene2D.Pen pen, FontPattern font,
            DimTypeLeader typeLeader, DimLinearShape shape)
        {
            // получим сопряженное к направлению направление
            // умножим на обратную матрицу и тогда нормаль к плоскости XY
            // перпендикулярно начальной нормали.
            // Вектор нормали получим через плоскость, 
            // содержащуюю направление и перпендикулярную ему нормаль
            Vector3D b = new Vector3D(end.X - begin.X, end.Y - begin.Y, end.Z - begin.Z);
            // n is the normal of the plane spanned by the measured segment and the dimension
            // direction; it is zero if the two are parallel.
            Vector3D n = Vector3D.CrossProduct(b, direction);
            Matrix3D m = myContext.Matrix; m.Invert();
            Vector3D axeX = m.Transform(new Vector3D(1, 0, 0));
            Vector3D axeY = m.Transform(new Vector3D(0, 1, 0));
            // axeX and axeY are the output X and Y axes mapped back into world space; their cross
            // product is the viewing axis in world coordinates.
            Vector3D axeZ = Vector3D.CrossProduct(axeX, axeY);
            // When the plane normal is perpendicular to the viewing axis, including the case n =
            // 0, the dimension plane is seen edge-on and nothing is drawn.
            if (Vector3D.DotProduct(n, axeZ).IsZero(1e-09))
                return;

            // построить систему
            Matrix3D mat = MatrixHelper.ThreePointsMatrix(begin, begin + direction, end);
            // привязка системы координат началу размера и направлению
            Matrix3D invMat = mat; invMat.Invert();
            // маткрицы перехода из абсолютной в местную
            // в них же скрыта и привязка текста
            Point pt0 = new Point();
            // pt0 is the local origin at begin, and pt1 is end in the local frame built from
            // begin, begin + direction and end.
            Point pt1 = MatrixHelper.TransformTo2D(invMat, end);
            // The dimension line stands at local X = direction.Length and runs from the height of
            // begin (pt2) to the height of end (pt3). Example: direction length 10 and local end
            // (3, 4) give a line from (10, 0) to (10, 4) with its text point pt4 at (10, 2).
            Point pt2 = new Point(direction.Length, pt0.Y);
            Point pt3 = new Point(pt2.X, pt1.Y);
            Point pt4 = Funcs2D.PointOnLine(pt2, pt3, 0.5);

            Point3D pb = MatrixHelper.Transform(mat, pt2);
            Point3D pe = MatrixHelper.Transform(mat, pt3);
            this.DrawLine(pb, pe, pen);

            if (shape != DimLinearShape.Not)
            {
                // The two end shapes are each sized textHeight by textHeight and each point toward
                // the opposite end of the dimension line.
                DrawCommonShape2D((CommonShape)shape, new Size(textHeight, textHeight),
                    pb, pe - pb, pen.Color);
                DrawCommonShape2D((CommonShape)shape, new Size(textHeight, textHeight),
                    pe, pb - pe, pen.Color);
            }

            if (!string.IsNullOrEmpty(text))
            {
                // The text sits at the line's midpoint, runs along the line, is bottom-aligned and
                // is offset by 0.1 of its height.
                this.DrawBilboardText(text, textHeight, MatrixHelper.Transform(mat, pt4), pe - pb, 0.1,
                    TextAlign.Bottom, font);
            }
            if (typeLeader != DimTypeLeader.Not)
            {
                // Extension leaders join the measured points (begin and end) to the ends of the
                // dimension line; DimLinear.LeaderLine returns the two points of each segment,
                // which are lifted back to 3D before drawing.
                Point[] arr = DimLinear.LeaderLine(pt0, pt2, textHeight, typeLeader);
                DrawLine(MatrixHelper.Transform(mat, arr[0]), MatrixHelper.Transform(mat, arr[1]),
                    pen);
                arr = DimLinear.LeaderLine(pt1, pt3, textHeight, typeLeader);
                DrawLine(MatrixHelper.Transform(mat, arr[0]), MatrixHelper.Transform(mat, arr[1]),
                    pen);
            }
        }
    }
}
