using GALVENO.EyeshotAdapter;
using GALVENO.GraphlorlaNex;
using GALVENO.GraphlorlaNex.GraphicEntities;
using GALVENO.GraphlorlaNex.Strategy.RegionStrategy;
using GALVENO.Geometry3D;
using GALVENO.Geometry2D;
using GALVENO.Strategy.RegionStrategy;
using System.Collections.Generic;
using System.Windows.Media;

namespace GALVENO.PresentationStrategy.Region
{
	/// <summary>
	/// Draw strategy for a finite-element mesh: builds thin solid lines for the mesh segments plus
	/// element and node labels on one draw entity.
	/// </summary>
	internal class FemMeshStrategy : IDrawStrategy
	{
		#region Interface implementation
		/// <summary>
		/// Implements the standard method for preparing visual element from draw strategy data.
		/// </summary>
		/// <param name="strategyData">Standard argument caming from IBimDeveloper.DrawElement() method
		/// in the form of the general <see cref="GALVENO.GraphlorlaNex.IDrawStrategyData"/> interface.
		/// The implementation must cast the argument to desired <see cref="IFemMeshDrawStrategyData"/> interface.
		/// <para>
		/// Should the cast fail, implementation should return an empty instance of <see cref="IDrawEntity"/>
		/// as the resulting visual element. This is to ensure that any clients can safely set
		/// their <see cref="IEntity.EntityData">EntityData</see> and call the expected <c>Refresh()</c> method,
		/// even if no visual element has been built for their data.
		/// </para>
		/// </param>
		/// <returns>A visual entity containing the desired visual representation of the data or empty node
		/// as described in the strategyData parameter description.</returns>
		public IDrawEntity BuildDrawElement(IDrawStrategyData strategyData)
		{
			IDrawEntity drawEntity = new DrawEntity();

			if (!(strategyData is IFemMeshDrawStrategyData strategyDataTyped))
				return drawEntity;

			if (strategyDataTyped.Region == null)
				return drawEntity;

			var regionFontFamilyName = strategyDataTyped.FontFamilyName;
			var regionFontSize = strategyDataTyped.FontSize;
			// An empty font name or a zero font size means nothing is drawn, not even the mesh
			// lines, and the caller gets an empty entity.
			if (regionFontFamilyName == null || regionFontFamilyName == string.Empty || regionFontSize == 0)
			{
				// Do not draw the Region
				return drawEntity;
			}

			// First make a copy of the Region
			new Region3D(strategyDataTyped.Region);

			Color c = Color.FromRgb(strategyDataTyped.Color.R, strategyDataTyped.Color.G, strategyDataTyped.Color.B);
			var segEntList = new List<IEntity>();

			// The list is still empty here, so the properties and association apply to no
			// entities.
			PolylineBase.AssignEntityProperties(segEntList, c, 2);
			drawEntity.Entities.AddRange(segEntList);
			PolylineBase.AssociateEntityList(drawEntity, segEntList);

			// Mesh lines are added after the segment list so they sit behind it in the entity
			// order.
			PrepareFemLines(drawEntity, strategyDataTyped.FemMeshSegments);

			// Prepare labels
			var fillLabelBG = strategyDataTyped.FillLabelBackGround;
			var labelColor = strategyDataTyped.LabelColor;
			var labelBGColor = strategyDataTyped.LabelBackgroundColor;

			// Each label set may be null; PrepareLabels then returns null and that set is skipped
			// while the others are still drawn.
			var element1dLabels = PrepareLabels(strategyDataTyped.Element1DLabels, regionFontFamilyName, regionFontSize,
				labelColor, fillLabelBG, labelBGColor);
			if (element1dLabels != null)
				drawEntity.Labels.AddRange(element1dLabels);

			var element2dLabels = PrepareLabels(strategyDataTyped.Element2DLabels, regionFontFamilyName, regionFontSize,
				labelColor, fillLabelBG, labelBGColor);
			if (element2dLabels != null)
				drawEntity.Labels.AddRange(element2dLabels);

			var nodeLabels = PrepareLabels(strategyDataTyped.NodeLabels, regionFontFamilyName, regionFontSize, labelColor,
				fillLabelBG, labelBGColor);
			if (nodeLabels != null)
				drawEntity.Labels.AddRange(nodeLabels);

			return drawEntity;
		}
		#endregion

		internal static void PrepareFemLines(IDrawEntity drawEntity, ICollection<ISegment3D> femMeshSegments)
		{
			foreach (var segment in femMeshSegments)
			{
				// Only line segments become lines; any other segment kind casts to null and is
				// silently dropped.
				ILine? line = GraphlorlaNexFactory.CreateLine(segment as ILineSegment3D);
				if (line != null)
				{
					line.LineStyle = LinePattern.Solid;

					drawEntity.Entities.Add(line);
					// The owning draw entity is stored on each line so these lines can later be
					// told apart from other entities.
					line.EntityData = drawEntity; // Just to mark those lines
					// Mesh lines are display-only and cannot be picked in the viewer.
					line.Selectable = false;
					line.LineWeight = 0.3f;
				}
			}
		}

		/// <summary>
		/// Prepares draw element to draw the provided list of labels on it.
		/// </summary>
		/// <param name="element2DLabels">String with the label, position of the label defined as third component of a triple</param>
		public static IEnumerable<ILabel>? PrepareLabels(IEnumerable<ElementLabel> element2DLabels, string fontFamily,
			float fontSize, Color color, bool fillLabelBG, Color labelBGColor)
		{
			// Returns null, not an empty list, so callers must check before adding the result.
			if (element2DLabels == null)
				return null;

			var labelList = new List<ILabel>();

			foreach (var srcLabel in element2DLabels)
			{
				var label = GraphlorlaNexFactory.CreateLabel(srcLabel.Position, srcLabel.Name, fontFamily, fontSize, color);
				label.Fill = fillLabelBG;
				label.FillColor = labelBGColor;
				labelList.Add(label);
			}

			return labelList;
		}
	}
}
