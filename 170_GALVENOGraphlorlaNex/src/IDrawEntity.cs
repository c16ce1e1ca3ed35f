using System.Collections.Generic;
using System.Windows.Media;

namespace GALVENO.GraphlorlaNex
{
	/// <summary>
	/// Data ready to draw.
	/// </summary>
	public interface IDrawEntity
	{
		/// <summary>
		/// Simple entities ready to be drawn.
		/// </summary>
		List<GraphicEntities.IEntity> Entities { get; set; }

		/// <summary>
		/// Blocks that can be referenced as Entities.
		/// </summary>
		List<IBlock> Blocks { get; set; }

		/// <summary>
		/// Labels can be drawn at once
		/// </summary>
		List<GraphicEntities.ILabel> Labels { get; set; }

		/// <summary>
		/// The data-layer object this entity was built from.
		/// </summary>
		object DataElement { get; set; }

		/// <summary>
		/// Gets or sets the value indicating, whether entity is selected.
		/// </summary>
		bool EntitySelected { get; set; }

		/// <summary>
		/// Gets or sets the value indicating, whether entity is highlighted.
		/// </summary>
		bool EntityHighlighted { get; set; }

		/// <summary>
		/// Gets or sets the value indicating, whether entity is selectable
		/// </summary>
		bool EntitySelectable { get; set; }

		/// <summary>
		/// Gets or sets the value indicating, whether entity is visible
		/// </summary>
		bool Visible { get; set; }

		/// <summary>
		/// Color used by MakeEntityColorMode.
		/// </summary>
		Color Color3DMode { get; set; }

		/// <summary>
		/// Whether the entity may be drawn flicking.
		/// </summary>
		bool CanFlick { get; set; }

		/// <summary>
		/// Applies Color3DMode to the entities.
		/// </summary>
		void MakeEntityColorMode();
	}
}
