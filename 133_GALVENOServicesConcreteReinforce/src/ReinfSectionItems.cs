using System;
using System.Collections.Generic;
using System.Windows;
using GALVENO.DataModel;
using GALVENO.Services.Concrete.SectionModel;

namespace GALVENO.Services.Concrete.ReinforcedSection
{
	/// <summary>
	/// Bars laid in a line layer: the typical bar of the layer and the layer itself, each an item
	/// with its own id.
	/// </summary>
	public interface IBarTypePosLayerInLine : IBarTypePos
	{
		IModelItem TypicalBar { get; }

		IModelItem Layer { get; }
	}

	/// <summary>
	/// A uniform mesh of a two-way slab: bars of one diameter at a distance, laid at an angle.
	/// </summary>
	public interface IReinfBarsGroupUniformTwoWaySlab : IReinfBarsGroupBase
	{
		double Diameter { get; }

		double Distance { get; }

		double Angle { get; }

		ReinforcementAttribute ReinforcementType { get; }

		TypeFirstBarEdgeDist TypeFirstBarEDist { get; }

		double FirstBarEDist { get; }
	}

	/// <summary>
	/// Bars laid on an edge of a cross-section component, the cover included. Its concrete kinds
	/// are in no part.
	/// </summary>
	public abstract class BarTypePosLayerOnCssEdgeInclCover : PersistentBase, IBarTypePos
	{
		public abstract int Id { get; set; }

		public abstract bool IsRegular { get; }
	}

	/// <summary>
	/// A vertex of a stirrup given by its position in the section.
	/// </summary>
	public class InputVertexBase : PersistentBase, IInputVertexBase
	{
		public int Id { get; set; }

		public Point Position { get; set; }
	}

	/// <summary>
	/// A reinforced section of a 2D member (wall, slab); its members are in no part.
	/// </summary>
	public abstract partial class ReinfSection2D : ReinfSectionBase
	{
	}

	/// <summary>
	/// Makes the outline of a stirrup that goes round the longitudinal bars.
	/// </summary>
	public sealed class StirrupShapeGenerator
	{
		public static readonly StirrupShapeGenerator Instance = new StirrupShapeGenerator();

		StirrupShapeGenerator()
		{
		}

		/// <summary>
		/// The points of the outline round the given vertices. How the outline is laid round the bars
		/// is in no part, so no points are made up here.
		/// </summary>
		public IList<Point> GetStirrupPoints(IList<IInputVertexBase> vertexes, bool isClosed, double diameter)
		{
			throw new NotSupportedException("The outline of a stirrup round the bars is not available.");
		}
	}
}
