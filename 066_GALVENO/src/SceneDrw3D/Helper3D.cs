using System;
using System.Windows;
using System.Windows.Media.Media3D;
using GALVENO.GiCL2D;
using static GALVENO.SceneDrw2D.Scene2D;

namespace GALVENO.SceneDrw3D
{
    /// <summary>Работа с матрицами и векторами</summary>
    public static class Helper3D
    {
        /// <summary>Вычисляет единичный вектор нормали к плоскости</summary>
        /// <param name="pt1">Первая точка</param>
        /// <param name="pt2">Вторая точка</param>
        /// <param name="pt3">Третья точка</param>
        public static Vector3D NormalPlane(Point3D pt1, Point3D pt2, Point3D pt3)
        {
            Vector3D vec1 = pt2 - pt1, vec2 = pt3 - pt1, res = new Vector3D();
            res.X = vec1.Y * vec2.Z - vec1.Z * vec2.Y;
            res.Y = vec1.Z * vec2.X - vec1.X * vec2.Z;
            res.Z = vec1.X * vec2.Y - vec1.Y * vec2.X;
            res.Normalize();
            return res;
        }
        /// <summary>
        /// Проверяет на коллинеарность три точки
        /// </summary>
        /// <param name="pt1">Первая точка</param>
        /// <param name="pt2">Вторая точка</param>
        /// <param name="pt3">Третья точка</param>
        /// <param name="eps">знаменатели в этой области не проверяются</param>
        public static bool TestTreePointsOnLine(Point3D pt1, Point3D pt2, Point3D pt3, double eps = 0.0000000001)
        {
            Vector3D vec1 = pt2 - pt1, vec2 = pt3 - pt1;
            // векторы (руки) краям угла
            if(!Funcs2D.IsEqual(vec1.X * vec2.Y, vec1.Y * vec2.X, eps))
                return false;
            if (!Funcs2D.IsEqual(vec1.X * vec2.Z, vec1.Z * vec2.X, eps))
                return false;
            if (!Funcs2D.IsEqual(vec1.Y * vec2.Z, vec1.Z * vec2.Y, eps))
                return false;
            return true;
        }
    }
}
