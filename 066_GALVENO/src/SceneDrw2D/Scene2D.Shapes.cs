using System;
using System.Windows;

namespace GALVENO.SceneDrw2D
{
    public partial class Scene2D
    {
        /// <summary>
        /// Оформление области: только заливка, только контур, и то и другое...
        /// </summary>
        public enum AreaDrawing
        {
            All, Line, Fill
        }


        public enum CommonShape
        {
            Not = 0
            , ArrowLine, ArrowTriangle, ArrowFine
            , DimStroke
            , Dot
            , CircleLine, CircleFill
            , HalfCircleLine, HalfCircleFill
            , LeaderStroke
            , TwoArrowsTriangle
        }

        /// <summary>
        /// Форма цветной точки
        /// </summary>
        [Flags]
        public enum MarkShape
        {
            Point = 0x000,
            X = 0x001,
            XSquare = 0x002,
            Square = 0x004,
            SquareFill = 0x008,
            Minus = 0x010,
            I = 0x020,
            Plus = 0x040,
            Circle = 0x080,
            CircleFill = 0x100,
            Dot = 0x200,
            Bold = 0x400,
        }

        /// <summary>
        /// Выравнивание текста
        /// </summary>
        [Flags]
        public enum TextAlign : short
        {
            Center = 0x00,
            Left = 0x01,
            Right = 0x02,
            Baseline = 0x04,
            Bottom = 0x08,
            Top = 0x10,
        }


        // Тип координат при выводе или экспорте чертежа
        public enum TypeCoordinate
        {
            Nothing = 0
            , Default
            , Xh, Xv
            , Yh, Yv
            , Zh, Zv
            , XY, XZ, YZ
            , Axo
        }

        /// <summary>
        /// Установки координат для сцены
        /// </summary>
        public class CoordinateSetup
        {
            /// <summary>
            /// Тип координатной системы
            /// </summary>
            public TypeCoordinate Coordinate { get; set; }

            /// <summary>
            /// Мера длины по горизонтали
            /// </summary>
            public double HorizontalMeasure { get; set; }

            /// <summary>
            /// Мера длины по вертикали
            /// </summary>
            public double VerticalMeasure { get; set; }

            /// <summary>
            /// Число знаков после запятой по горизонтали
            /// </summary>
            public int HorzontalNumDigit { get; set; }

            /// <summary>
            /// Число знаков после запятой по вертикали
            /// </summary>
            public int VerticalNumDigit { get; set; }

            /// <summary>
            /// Число знаков после запятой для обоих координат
            /// </summary>
            public int NumDigit //только в записи
            {
                set { HorzontalNumDigit = VerticalNumDigit = value; }
            }

            /// <summary>
            /// Мера длины для обоих координат
            /// </summary>
            public double Measure //только в записи
            {
                set { HorizontalMeasure = VerticalMeasure = value; }
            }

            /// <summary>
            /// Коэффициент масштаба при печати/сохранении
            /// </summary>
            public double OutScale { get; set; }

            /// <summary>
            /// Матрица:
            /// Для вида АХО - перспективы - матрица проецирования на фронтальную плоскость
            /// Для вида АХО - колонны - матрица, преобразующая в нее
            /// </summary>
            public System.Windows.Media.Media3D.Matrix3D? MatAxo { get; set; }

            public CoordinateSetup()
            {
                Coordinate = TypeCoordinate.Default;
                HorizontalMeasure = 1.0;
                VerticalMeasure = 1.0;
                HorzontalNumDigit = 0;
                VerticalNumDigit = 0;
                OutScale = 1000.0;
                MatAxo = null;
            }

            /// <summary>
            /// MemberwiseClone already copies MatAxo, because a nullable value type is copied by
            /// value.
            /// </summary>
            public CoordinateSetup Clone()
            {
                CoordinateSetup res = (CoordinateSetup)this.MemberwiseClone();
                if (MatAxo != null)
                    res.MatAxo = MatAxo;
                return res;
            }
        }
    }
}
