using System.Windows.Media.Media3D;
using GALVENO.GiCL2D;
using GALVENO.SceneDrw2D;

namespace GALVENO.SceneDrw3D
{
    /// <summary>
    /// Interface to scene 3D item
    /// </summary>
    public interface IScene3DItem : ISceneItem
    {
        /// <summary>
        /// Boundary of scene 3D item
        /// </summary>
        Rect3D Boundary3D { get; }
        /// <summary>
        /// Accessor to scene item owner
        /// </summary>
        Scene3D Owner3D { get; set; }
        /// <summary>
        /// Draw scene item
        /// </summary>
        bool Draw(IScene3DC context);
        /// <summary>
        /// Get info of depteding the scene 3D item to a flags. Guid only to output flags.
        /// </summary>
        bool IsDependToOutput(IScene3DC context, Scene2D.DependtToOutputFlags flags);
        /// <summary>
        /// Gives a flat Rect2D from the 3D item under a projection matrix, so 3D items can be
        /// bounded in 2D terms.
        /// </summary>
        Rect2D MakeBoundaryProjection(Matrix3D projection);
    }
}
