using System.Windows;
using System.Windows.Media;
using GALVENO.GiCL2D;

namespace GALVENO.SceneDrw2D
{
    /// <summary>
    /// Drawing context handed to ISceneItem.Draw and IsDependToOutput; items reach the primitive
    /// drawing calls through OpenSceneItemDC.
    /// </summary>
    public interface ISceneDC
    {
        /// <summary>
        /// The ISceneItemDC returned here is the type CloseSceneItemDC takes back, so each open is
        /// paired with a close.
        /// </summary>
        ISceneItemDC OpenSceneItemDC(ISceneItem item);
        void CloseSceneItemDC(ISceneItemDC sceneitem);
        /// <summary>
        /// A block insert draws through a nested ISceneDC of its own, paired with
        /// CloseSceneBlockDC, so block contents use the same Draw contract.
        /// </summary>
        ISceneDC OpenSceneBlockDC(IBlockInsert insert);
        void CloseSceneBlockDC(ISceneDC sceneitem);
        double DependLength(double len);
        double FindDefaultTextHeight();
        string FindDefaultText(string var);
        Size TextSize(string txt, double txthight, Scene2D.FontPattern font);
        Scene2D.Pen FindDefaultPen();
        Scene2D.Brush FindDefaultBrush();
        Scene2D.FontPattern FindDefaultFontPattern();
        Scene2D.DimPattern FindDefaultDimPattern();
        Rect2D ActualBoundary();
    }
    /// <summary>
    /// Interface to scene item
    /// </summary>
    public interface ISceneItem
    {
        /// <summary>
        /// Access to boundary item
        /// </summary>
        GALVENO.GiCL2D.Rect2D Boundary { get; }
        /// <summary>
        /// Acces to scene
        /// </summary>
        Scene2D Owner { get; set; }
        /// <summary>
        /// User tag
        /// </summary>
        object Tag { get; set; }
        /// <summary>
        /// Tool tip of item
        /// </summary>
        object ToolTip { get; set; }
        /// <summary>
        /// Selection attribute
        /// </summary>
        bool Selectable { get; set; }

        /// <summary>
        /// Draw scene item
        /// </summary>
        /// <param name="context">scene item draw context</param>
        /// <returns>true - if item is draw</returns>
        bool Draw(ISceneDC context);
        /// <summary>
        /// Dependted to output attribute of item
        /// </summary>
        /// <param name="context">scene item draw context</param>
        /// <param name="flags">dependet flags - DependtWitdthToOutput is used only.</param>
        /// <returns>true - if item is depetnced to output</returns>
        bool IsDependToOutput(ISceneDC context, Scene2D.DependtToOutputFlags flags);
    }
}
