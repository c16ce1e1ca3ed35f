using GALVENO.Geometry3D;
using System.Collections.Generic;

namespace GALVENO.GraphlorlaNex
{
	/// <summary>
	/// Implement this interface to have block to be able to be drawn.
	/// </summary>
	public interface IBlock
	{
		/// <summary>
		/// Point the block's entities are placed relative to.
		/// </summary>
		IPoint3D BasePoint { get; set; }

		string Description { get; set; }

		List<GraphicEntities.IEntity> Entities { get; set; }

		string Name { get; set; }
	}
}
