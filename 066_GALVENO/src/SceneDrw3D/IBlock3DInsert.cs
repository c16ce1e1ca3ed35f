/*
 * Extends block inserts to 3D scenes with a 3D transform, a 3D block scene and a rewrite method.
 */
using System.Windows;
using System.Windows.Media.Media3D;
using GALVENO.SceneDrw2D;

namespace GALVENO.SceneDrw3D
{
    public interface IBlock3DInsert : IBlockInsert, IScene3DItem
    {
        Matrix3D Transform3D { get; set; }
        void RewriteBlock(Scene3D scene);
        Scene3D Block3D { get; }
    }
}
