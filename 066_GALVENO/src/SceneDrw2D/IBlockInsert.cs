using System.Windows;
using System.Windows.Media;

namespace GALVENO.SceneDrw2D
{
    /// <summary>
    /// The main interface of all transformable elements of 2d-scene 
    /// </summary>
    public interface IBlockInsert
    {
        /// <summary>
        /// Scene element... Sub-element-2d-scene...
        /// </summary>
        Scene2D Block { get; }
        /// <summary>
        /// Matrix of transformation of coordinates of sub-element into coordinates of element...
        /// </summary>
        Matrix Transform { get; set; }

        /// <summary>
        /// The scene that holds this insert. RewriteScene calls RegenerateBoundary on it, so it
        /// must be set first.
        /// </summary>
        Scene2D Owner { get; set; } // 3.17

        object Tag { get; set; } // 3.17  

        object ToolTip { get; set; } // 3.16  

        bool Selectable { get; set; } // 3.20  

        /// <summary>
        /// Replaces the inserted scene
        /// </summary>
        void RewriteScene(Scene2D scene);
    }
}
