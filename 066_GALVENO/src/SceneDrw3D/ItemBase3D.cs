using System.Collections.Generic;
using System.Windows;
using System.Windows.Media.Media3D;
using GALVENO.GiCL2D;
using GALVENO.SceneDrw2D;
using static GALVENO.SceneDrw2D.Scene2D;

namespace GALVENO.SceneDrw3D
{
    /// <summary>
    /// Базовый класс, наследники - элементы сцены 3д
    /// </summary>
    public abstract class ItemBase3D : IScene3DItem, ISceneItem
    {
        // Инфраструктня
        public Scene2D Owner { get; set; }
        public object Tag { get; set; }
        public object ToolTip { get; set; }
        public bool Selectable { get; set; }
        public Rect2D Boundary { get; protected set; }

        /// <summary>
        /// Базовый конструктор
        /// </summary>
        public ItemBase3D()
        {
            Boundary = Rect2D.Empty;
        }

        public abstract Rect3D Boundary3D { get; }

        public abstract bool Draw(IScene3DC context);

        public abstract bool IsDependToOutput(IScene3DC context, DependtToOutputFlags flags);

        /// <summary>
        /// Рисует элемент на выходном контексте кода вычисления экранной проекции очень приблизительное
        /// </summary>
        /// <param name="context">Выходной контекст</param>
        public bool Draw(ISceneDC context)
        {
            IScene3DC context3d = context as IScene3DC;
            if (context3d == null)
                return false;
            return Draw(context3d);
        }

        /// <summary>
        /// Вычислить отображение
        /// </summary>
        /// <param name="context">Кинтекст вывода</param>
        public bool IsDependToOutput(ISceneDC context, DependtToOutputFlags flags)
        {
            // A plain 2D context is wrapped with an identity projection, so world and screen units
            // match and OutScale is 1.
            DrawingContext3D curation = new DrawingContext3D(context, Matrix3D.Identity);
            // создаем контекст-плоский, это достаточно убого
            return IsDependToOutput((IScene3DC)curation, flags);
        }


        /// <summary> Свойства-которые вычисляются Аппаратом представления</summary>
        public IList<object> PresenterTags { get; set; }

        /// <summary> Получает возвращает сцену-владельца данного элемента </summary>
        public Scene3D Owner3D { get; set; }


        /// <summary>
        /// The projected box is stored in Boundary as well as returned, so Boundary stays Empty
        /// until this method has been called.
        /// </summary>
        public Rect2D MakeBoundaryProjection(Matrix3D projection)
        {
            Boundary = BoundaryProjection(projection);
            return Boundary;
        }

        /// <summary>Вычислить габаритный прямоугольник в пикселах экрана</summary>
        /// <param name="projection">Матрица проекции</param>
        protected abstract Rect2D BoundaryProjection(Matrix3D projection);
    }
}
