/*
 * Builds the outline of a web opening as drawable lines. It scales the opening's width, height and
 * radius by ScaleXYZ and asks OpeningCreator for the cross-section polyline at the given position
 * and eccentricity in the local X/Y frame. That polyline becomes solid black line entities of
 * width 2, which are added to a new DrawEntity.
 */
using System.Collections.Generic;
using System.Windows.Media;
using GALVENO.GraphlorlaNex.Strategy.PointStrategy;
using GM = GALVENO.GraphlorlaNex;
using GE = GALVENO.GraphlorlaNex.GraphicEntities;
using GM3D = GALVENO.Geometry3D;
using ST = GALVENO.StructModel.Structure;

namespace GALVENO.PresentationStrategy.Point;

internal class OpeningStrategy : GM.IDrawStrategy
{
	/// <summary>
	/// Builds a draw strategy
	/// </summary>
	/// <param name="strategyData">Strategy data which determine draw strategy</param>
	public GM.IDrawEntity BuildDrawElement(GM.IDrawStrategyData strategyData)
	{
		GM.IDrawEntity drawEntity = new DrawEntity();

		// Data of any other type returns the empty DrawEntity instead of throwing, so callers
		// still get a result.
		if (strategyData is not IWebOpeningDrawStrategyData strategy)
			return drawEntity;

		double scaleXYZ = strategy.ScaleXYZ;
		GM3D.IPointOnLine webOpeningXPosition = strategy.WebOpeningXPosition;
		ST.WebOpeningShape webOpeningShape = strategy.WebOpeningShape;
		// Only width, height and radius are scaled here; for example, a width of 0.4 with ScaleXYZ
		// 10 gives 4.
		double webOpeningWidth = strategy.WebOpeningWidth * scaleXYZ;
		double webOpeningHeight = strategy.WebOpeningHeight * scaleXYZ;
		double webOpeningRadius = strategy.WebOpeningRadius * scaleXYZ;
		double webOpeningExcentricityZ = strategy.WebOpeningExcentricityZ;

		GM3D.IPolyLine3D openingCrossSection = OpeningCreator.GetWebOpeningCrossSection(webOpeningXPosition,
		webOpeningShape, webOpeningWidth, webOpeningHeight, webOpeningRadius, webOpeningExcentricityZ, strategy.LocalX, strategy.LocalY);

		Color color = Color.FromRgb(0, 0, 0);
		List<GE.IEntity> entities = new List<GE.IEntity>();
		// Entities are first collected into the list and only then styled, so the style applies to
		// every segment of the polygon.
		PolylineBase.GetEntitiesFromPolygon(entities, openingCrossSection, GM.LinePattern.Solid, false);
		PolylineBase.AssignEntityProperties(entities, color, (float)2);

		drawEntity.Entities.AddRange(entities);
		// The entities are added to the draw entity before AssociateEntityList receives the same
		// list and draw entity.
		PolylineBase.AssociateEntityList(drawEntity, entities);

		return drawEntity;
	}
}
