using System.Windows.Media;
using GALVENO.Geometry3D;
using GALVENO.GraphlorlaNex;
using GALVENO.Strategy.RegionStrategy;
using GALVENO.EyeshotAdapter;
using System;
using GALVENO.GraphlorlaNex.Strategy;

namespace GALVENO.PresentationStrategy.Region
{
	/// <summary>
	/// Draws each region as a thin coloured solid, moved by the requested offset and optionally
	/// labelled with numbered nodes.
	/// </summary>
	internal class FilledAreaStrategyExtended : IDrawStrategy
	{
		#region Interface implementation
		/// <summary>
		/// Implements the standard method for preparing visual element from draw strategy data.
		/// </summary>
		/// <param name="strategyData">Standard argument caming from IBimDeveloper.DrawElement() method
		/// in the form of the general <see cref="GALVENO.GraphlorlaNex.IDrawStrategyData"/> interface.
		/// The implementation must cast the argument to desired <see cref="IRegionDrawStrategyData"/> interface.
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

			if (!(strategyData is IRegionDrawStrategyDataExtended strategyDataTyped))
				return drawEntity;

			Color color = strategyDataTyped.Color;
			var offsetX = strategyDataTyped.OffsetX;
			var offsetY = strategyDataTyped.OffsetY;
			var offsetZ = strategyDataTyped.OffsetZ;
			var scale = strategyDataTyped.ScaleXYZ;

			foreach (var source in strategyDataTyped.RegionList)
			{
				// Works on a copy so moving it for offset and thickness leaves the source region
				// unchanged.
				IRegion3D regionCopy = new Region3D(source);
				if (regionCopy != null)
				{
					var offsetV = new Vector3D(offsetX, offsetY, offsetZ);
					// A zero-length offset skips the move altogether.
					if (!Extension.IsZero(offsetV.Magnitude))
						GeomOperation.Move(regionCopy, offsetV);

					// First create the plane to where we are going to project the Region
					Point3D ptPlane = new Point3D(0, 0, 0);
					var v = new Vector3D(1, 0, 0);
					var dblVol = 0.0d;
					var drawPlane = GraphlorlaNexFactory.CreatePlane(ptPlane, v);

					// Now create the solid
					ISolid solid;
					try
					{
						// Thickness is clamped to at least 0.0001 so the extrusion always has a
						// non-zero depth; a thickness of 0 gives a 0.0001 slab.
						var offset = System.Math.Max(0.0001, strategyDataTyped.Thickness);

						// Thickness of this area
						Vector3D normal = new Vector3D();
						GeomOperation.GetNormal(regionCopy.Outline, ref normal);
						normal = normal * offset;
						// Moving back by half the thickness centres the slab on the region plane,
						// e.g. thickness 0.2 spans -0.1 to +0.1 along the normal.
						Vector3D moveBackV = -normal / 2.0;
						GeomOperation.Move(regionCopy, moveBackV);

						solid = GraphlorlaNexFactory.CreateSolid(regionCopy, normal, dblVol);
					}
					catch (Exception)
					{
						// A failure while building one region skips only that region; the other
						// regions are still drawn.
						continue;
					}

					if (null != solid)
					{
						solid.Color = color;
						drawEntity.Entities.Add(solid);
						// The owning draw entity is stored on the solid to mark it as part of this
						// element.
						solid.EntityData = drawEntity;

						// Draw node labels                         
						if (strategyDataTyped.DrawNodeLabels)
						{
							// Node labels are drawn once for every region in the list, since they
							// sit inside the per-region loop.
							var nodesCount = strategyDataTyped.NodesCount;
							if (nodesCount > 0)
							{
								// Nodes are numbered from 1 through NodesCount inclusive.
								for (int nodeNo = 1; nodeNo <= nodesCount; nodeNo++)
								{
									string nodeLabel = strategyDataTyped.GetNodeLabel(nodeNo);

									ILabel label = GraphlorlaNexFactory.CreateLabel(strategyDataTyped.GetNode(nodeNo),
										nodeLabel, strategyDataTyped.FontFamilyName, strategyDataTyped.FontSize,
										strategyDataTyped.LabelColor);
									// Labels the factory could not build are skipped.
									if (label != null)
									{
										label.Fill = strategyDataTyped.FillLabelBackGround;
										label.FillColor = strategyDataTyped.LabelBackgroundColor;
										drawEntity.Labels.Add(label);
									}
								}
							}
						}
					}
				}
			}
			return drawEntity;
		}
		#endregion
	}
}
