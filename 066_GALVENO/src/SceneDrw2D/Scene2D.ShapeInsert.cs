/*
 * Inserts a scene at Origin, rotated by Angle and scaled by Size. A positive Size is built into
 * Transform once in the constructor. Otherwise Draw rebuilds Transform on every call from Size
 * through DependLength, and the insert reports itself as output-dependent. Its boundary is the
 * single point Origin.
 */
using System.Windows;

namespace GALVENO.SceneDrw2D
{
    public partial class Scene2D
    {
        /// <summary>
        /// Вставка с зависимостью от вывода...
        /// </summary>
        public class ShapeInsert : BlockInsert
        {
            public double Size { get; private set; }
            public Point Origin { get; private set; }
            public double Angle { get; private set; }

            // Конструктор вставки
            // insertPoint - точка вставки - получается из вызывающей функции
            // angle - угол вставки контейнера
            // size - габаритный размер получается из вызывающей функции
            // name - имя объекта или оно совпадает с заданной фигурой вставки или пустая строка
            internal ShapeInsert(Point insertPoint, double angle, double size, string name)
            {
                Size = size;
                Origin = insertPoint;
                Angle = angle;
                // Scale is applied only for positive sizes, so a non-positive size leaves the
                // constructor's matrix as rotation and translation only.
                System.Windows.Media.Matrix m = System.Windows.Media.Matrix.Identity;
                if (Extension.IsGreater(Size, 0))
                    m.Scale(Size, Size);
                m.Rotate(Angle);
                m.Translate(Origin.X, Origin.Y);
                Transform = m;
                myName = name;
            }

            public override bool Draw(ISceneDC context)
            {
                // Rebuilt on every draw because the resolved size can differ between contexts;
                // Transform is overwritten as a side effect.
                if (Extension.IsGreater(Size, 0) == false)
                {
                    System.Windows.Media.Matrix m = System.Windows.Media.Matrix.Identity;
                    double size = context.DependLength(Size);
                    m.Scale(size, size);
                    m.Rotate(Angle);
                    m.Translate(Origin.X, Origin.Y);
                    Transform = m;
                }
                ISceneDC blok = context.OpenSceneBlockDC(this);
                if (blok == null)
                    return false;

                // Block is assumed attached; AddShapeInsert attaches it right after adding the
                // insert.
                Block.Draw(blok);

                context.CloseSceneBlockDC(blok);
                return true;
            }

            public override bool IsDependToOutput(ISceneDC context, DependtToOutputFlags flags)
            {
                // Zero or negative Size counts as output-dependent; otherwise the inserted scene
                // decides.
                if (Size <= 0.0)
                    return true;
                return base.IsDependToOutput(context, flags);
            }

            /// <summary>
            /// Координаты...
            /// </summary>
            public override GALVENO.GiCL2D.Rect2D Boundary
            {
                // Only the insertion point, regardless of the inserted scene's extent.
                get { return new GALVENO.GiCL2D.Rect2D(Origin, new Size(0, 0)); }
            }
        }
    }
}
