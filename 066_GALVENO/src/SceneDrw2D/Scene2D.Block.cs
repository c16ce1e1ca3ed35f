using System.Linq;
using System.Windows;
using System.Windows.Media;
using GALVENO.GiCL2D;

namespace GALVENO.SceneDrw2D
{
	/// <summary>
	/// Interface to access block instanses
	/// </summary>
	public interface IBlockInsert : ISceneItem
	{
		/// <summary>
		/// Transformation matrix block to scene
		/// </summary>
        Matrix Transform { get; set; }
		/// <summary>
		/// Default pen of block
		/// </summary>
		Scene2D.Pen DefaultPen { get; }
		/// <summary>
		/// Default brush of block
		/// </summary>
		Scene2D.Brush DefaultBrush { get; }
		/// <summary>
		/// Default text height of block
		/// </summary>
		double DefaultTextHeight { get; }
		/// <summary>
		/// Default font pattern of block
		/// </summary>
		Scene2D.FontPattern DefaultFontPattern { get; }
		/// <summary>
		/// Default dim pattern of block
		/// </summary>
		Scene2D.DimPattern DefaultDimPattern { get; }
		/// <summary>
		/// Prototype name
		/// </summary>
		string Name { get; }
		/// <summary>
		/// Switcher block to explode drawing
		/// </summary>
		bool Atomized { get; }
		/// <summary>
		/// Block is empty
		/// </summary>
		bool IsEmpty { get; }
		/// <summary>
		/// Access to block items from Scene2D class
		/// </summary>
		Scene2D Block { get; }
		/// <summary>
		/// Rewrite scene blok
		/// </summary>
		/// <param name="scene">Reference to rewriting scene</param>
		void RewriteScene(Scene2D scene);
		/// <summary>
		/// Access to block layer
		/// </summary>
		string LayerName { get; }
	}
}
