/*
 * Builds one drawable entity from isoline drawing data: a black outline of the region, one
 * polyline per isoline, and labels at the ends of zero lines. Mesh lines and a colour spectrum are
 * added only when the data asks for them. Invalid or incomplete input returns an empty entity
 * instead of throwing. The spectrum is built by the isoband strategy from the non-zero isolines.
 */
using System.Collections.Generic;
using System.Drawing;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using GALVENO.GraphlorlaNex;
using GALVENO.GraphlorlaNex.GraphicEntities;
using GALVENO.GraphlorlaNex.Strategy.RegionStrategy;
using GALVENO.GraphlorlaNex.Strategy;
using GALVENO.Strategy.RegionStrategy;
using GALVENO.Math.RealMath;
using GALVENO.DataModel.Tools;
using GALVENO.Math.Discretisation;
using GALVENO.EyeshotAdapter;

namespace GALVENO.PresentationStrategy.Region
{
	/// <summary>
	/// Strategy for creating IDrawEntity for IIsolinesDrawStrategyData
	/// </summary>
	class IsolinesStrategy : IDrawStrategy
    {
		#region IDrawStrategy implementation

		/// <summary>
		/// Builds an IDrawEntity
		/// </summary>
		/// <param name="strategyData">An IIsolinesDrawStrategyData</param>
		/// <returns>Return an IDrawEntity </returns>
		public IDrawEntity BuildDrawElement(IDrawStrategyData strategyData)
		{
			IDrawEntity drawEntity = new DrawEntity();

			// Data of any other type yields the empty entity, so callers always get a non-null
			// result.
			if (!(strategyData is IIsolinesDrawStrategyData icData))
			{
				return drawEntity;
			}

			Geometry3D.IRegion3D region = new Region3D(icData.Region);
			if (region == null)
			{
				return drawEntity;
			}

			ICollection<Isoline> isolines = icData.Isolines;
			if (isolines == null)
			{
				return drawEntity;
			}

			string fontFamilyName = icData.FontFamilyName;
			float fontSize = icData.FontSize;
			// This check runs before any drawing, so a missing font name or a zero size suppresses
			// the outline and the isolines too, not just the labels.
			if (fontFamilyName == null || fontFamilyName == string.Empty || fontSize == 0)
			{
				return drawEntity;
			}

			System.Windows.Media.Color blackColor = System.Windows.Media.Color.FromRgb(0, 0, 0);
			List<IEntity> entities = new List<IEntity>();

			// Draw region outline
			PolylineBase.GetEntitiesFromPolygon(entities, region.Outline);
			// The outline is drawn black with weight 2.
			PolylineBase.AssignEntityProperties(entities, blackColor, 2);
			drawEntity.Entities.AddRange(entities);
			PolylineBase.AssociateEntityList(drawEntity, entities);

			// Draw isolines
			System.Windows.Media.Color labelColor = icData.LabelColor;
			string formatString = "0.0";
			foreach (Isoline isoline in isolines)
			{
				foreach (Geometry3D.IPolyLine3D basePolyline in isoline.BasePolylines)
				{
					ILinearPath entity = GraphlorlaNexFactory.CreateLinearPath(basePolyline);
					entity.LineStyle = LinePattern.Solid;
					// Zero lines get weight 3, one more than other isolines, so they stand out.
					if (isoline.ZeroLine)
					{
						entity.LineWeight = 3;
					}
					else
					{
						entity.LineWeight = 2;
					}
					entity.Color = isoline.Color;
					entity.Selectable = false;
					drawEntity.Entities.Add(entity);
					// Each entity points back to its owning draw entity.
					entity.EntityData = drawEntity;

					// Labels are placed only on zero lines with at least one segment.
					if (isoline.ZeroLine && basePolyline.Count > 0) //nema smysl kreslit u neuplnych
					{
						// Lines no longer than 1e-10 get no labels.
						if (Extension.IsGreater(Geometry3D.GeomOperation.GetLength(basePolyline), 0, 1e-10))
						{
							// The start label sits at the first segment's start point and the end
							// label at the last segment's end point, and both pass the fixed "0.0"
							// format string.
							ILabel startLabelEntity = GraphlorlaNexFactory.CreateLabel(basePolyline[0].StartPoint, formatString, fontFamilyName, fontSize, labelColor);
							drawEntity.Labels.Add(startLabelEntity);
							ILabel endLabelEntity = GraphlorlaNexFactory.CreateLabel(basePolyline[basePolyline.Count - 1].EndPoint, formatString, fontFamilyName, fontSize, labelColor);
							drawEntity.Labels.Add(endLabelEntity);
						}
					}
				}
			}

			// Draw discretization lines
			if (icData.DrawFemMesh)
			{
				// The cast requires the same data object to also implement
				// IFemMeshDrawStrategyData, and only straight line segments are drawn.
				foreach (ISegment3D segment in ((IFemMeshDrawStrategyData)icData).FemMeshSegments)
				{
					if (!(segment is ILineSegment3D lineSegment))
					{
						continue;
					}
					ILine entity = GraphlorlaNexFactory.CreateLine(lineSegment);
					entity.LineStyle = LinePattern.Solid;
					drawEntity.Entities.Add(entity);
					entity.EntityData = drawEntity;
					entity.Selectable = false;
				}
			}

			//Draw spectrum
			if (icData.DrawColorSpectrum)
			{
				ICollection<Isoband> isobands = new List<Isoband>();
				foreach (Isoline isoline in isolines)
				{
					// Zero lines are left out of the spectrum.
					if (!isoline.ZeroLine)
					{
						isobands.Add(isoline);
					}
				}
				IPlane plane = GraphlorlaNexFactory.CreatePlane();
				ICollection<IEntity> entityList = new List<IEntity>();
				// Fills entityList with spectrum entities, using the region outline and a new
				// plane.
				IsobandsStrategy.PrepareColorSpectrum(isobands, region.Outline, plane, icData.LabelColor, entityList);
				drawEntity.Entities.AddRange(entityList);

				PolylineBase.AssociateEntityList(drawEntity, entityList);
			}
			return drawEntity;
		}

		#endregion
	}
}
