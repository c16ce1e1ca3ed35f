/*
 * Turns a group of planar regions into extruded solids with labels and optional local-axis arrows,
 * all collected into one draw entity. BuildDrawElement walks the group by index, asks the data
 * object to switch to each index, then moves the region's outline by a transformed offset and
 * extrudes it along its winding-corrected normal. Each extruded region is followed by labels at
 * its bounding-box centre, at its nodes and at custom positions. PrepareLabel and DrawLCS only add
 * to the entity they are given.
 */
using System;
using GALVENO.GraphlorlaNex;
using GALVENO.GraphlorlaNex.GraphicEntities;
using ISegment3D = GALVENO.Geometry3D.ISegment3D;
using GALVENO.GraphlorlaNex.Strategy;
using GALVENO.GraphlorlaNex.Strategy.Common;
using GALVENO.Geometry3D;
using IBox3D = GALVENO.Geometry3D.IBox3D;
using GALVENO.GraphlorlaNex.Strategy.RegionStrategy;
using GALVENO.CrossSection;
using Region3D = GALVENO.Geometry3D.Region3D;
using GALVENO.Math;
using GALVENO.Strategy.RegionStrategy;
using GALVENO.EyeshotAdapter;
using IRegion3D = GALVENO.Geometry3D.IRegion3D;
using GALVENO.PresentationStrategy.Polyline;
using Matrix44 = GALVENO.Geometry3D.Matrix44;

namespace GALVENO.PresentationStrategy.Region
{
    internal class CompleteRegionStrategyForGroup : IDrawStrategy
    {
        #region Implement of IStrategy

        /// <summary>
        /// Everything is added to the single entity created here, so one call yields one entity
        /// holding every region's solids, labels and arrows.
        /// </summary>
        public IDrawEntity BuildDrawElement(IDrawStrategyData strategyData)
        {
            var drawEntity = new DrawEntity();

            // Data of any other kind gives back an empty entity rather than failing.
            if (!(strategyData is ICompleteRegionGroupDrawStrategyData region)) return drawEntity;

            for (var i = 0; i < region.RegionCount; i++)
            {
                // The per-region properties below are read after this call, so it must come first
                // for them to describe region i.
                region.NotifyCurrentLoopNumber(i);
                if (region.Region is null || region.Region.Outline.Count == 0) continue;

                // All moves in this iteration act on this Region3D built from the source region.
                IRegion3D region3D = new Region3D(region.Region);

                var color = region.Color;
                var offsetX = region.OffsetX;
                var offsetY = region.OffsetY;
                var offsetZ = region.OffsetZ;
                var thickness = region.Thickness;
                var alignment = region.Alignment;

                // The offset is given in the region's own frame and is turned into global
                // coordinates before the move.
                var vec3D = new Vector3D(offsetX, offsetY, offsetZ);
                if (region.Region != null)
                    vec3D = region.Region.MatrixRegion().TransformToGCS(vec3D);
                if (!vec3D.Magnitude.IsZero()) region3D.Move(vec3D);

                Vector3D extrudeDir = default;

                // A zero thickness leaves extrudeDir at its default, so the check below skips the
                // solid and every label for this region.
                if (!thickness.IsZero())
                {
                    Vector3D normal = default;
                    region3D.Outline.GetNormal(ref normal);
                    // Flipping the normal for clockwise outlines makes the extrusion side follow
                    // the winding.
                    if (!region3D.Outline.IsAntiClockwise()) normal *= -1;

                    var moveAlign = default(Vector3D);
                    // Top shifts the outline back by the full thickness so the solid ends on the
                    // original plane, and Center by half. Any other alignment leaves it in place.
                    // Example: thickness 10, Center, normal (0,0,1): the outline moves by (0,0,-5)
                    // and extrudes by (0,0,10), spanning -5 to 5.
                    if (alignment == Alignment.Top)
                        moveAlign = -normal * thickness;
                    else if (alignment == Alignment.Center) moveAlign = -normal * thickness * 0.5;

                    //一旦閉じている状態をMoveで開く.
                    //Eyeshotの自動的な閉じ処理のため.
                    if (!moveAlign.Magnitude.IsZero()) region3D.Move(moveAlign);

                    extrudeDir = normal * thickness;
                }


                // The NaN test drops regions whose normal could not be computed.
                if (!extrudeDir.Magnitude.IsZero() && !extrudeDir.IsNaN())
                {
                    var solid = GraphlorlaNexFactory.CreateSolid(region3D, extrudeDir);
                    if (solid != null)
                    {
                        solid.Color = color;
                        drawEntity.Entities.Add(solid);
                        // The back-reference lets a picked solid lead to its owning entity.
                        solid.EntityData = drawEntity;
                    }


                    // The extreme start values make the first endpoint replace every bound.
                    var xmin = 9e+99;
                    var xmax = -9e+99;
                    var ymin = 9e+99;
                    var ymax = -9e+99;
                    var zmin = 9e+99;
                    var zmax = -9e+99;

                    foreach (ISegment3D seg in region3D.Outline.Segments)
                    {
                        // Outline segments must be Segment3D instances, since this cast throws on
                        // any other implementation.
                        var segment = (Segment3D)seg;

                        xmax = System.Math.Max(xmax, segment.StartPoint.X);
                        xmax = System.Math.Max(xmax, segment.EndPoint.X);
                        xmin = System.Math.Min(xmin, segment.StartPoint.X);
                        xmin = System.Math.Min(xmin, segment.EndPoint.X);

                        ymax = System.Math.Max(ymax, segment.StartPoint.Y);
                        ymax = System.Math.Max(ymax, segment.EndPoint.Y);
                        ymin = System.Math.Min(ymin, segment.StartPoint.Y);
                        ymin = System.Math.Min(ymin, segment.EndPoint.Y);

                        zmax = System.Math.Max(zmax, segment.StartPoint.Z);
                        zmax = System.Math.Max(zmax, segment.EndPoint.Z);
                        zmin = System.Math.Min(zmin, segment.StartPoint.Z);
                        zmin = System.Math.Min(zmin, segment.EndPoint.Z);
                    }

                    // The label anchor is the centre of the endpoint box. Example: x from 0 to 4
                    // and y from 2 to 6 give (2, 4).
                    var textPosition = new Point3D((xmax + xmin) / 2, (ymax + ymin) / 2, (zmax + zmin) / 2);
                    // Arrows are placed by each LCS matrix, not by textPosition.
                    if (strategyData is ILCSDrawStrategyData)
                        DrawLCS(strategyData as ILCSDrawStrategyData, drawEntity, textPosition);

                    var testText = strategyData.Label;
                    //如果颜色是单独设置的.颜色有A,那么在轮廓线和对应的方块都会绘制名字.
                    if (color.A > 254)
                    {
                        var textPosition2 = new Point3D(textPosition.X + extrudeDir.DirectionX, textPosition.Y + extrudeDir.DirectionY, textPosition.Z + extrudeDir.DirectionZ);
                        PrepareLabel(strategyData, drawEntity, textPosition, testText);
                        PrepareLabel(strategyData, drawEntity, textPosition2, testText);
                    }
                    else
                    {
                        PrepareLabel(strategyData, drawEntity, textPosition, testText);
                    }

                    if (region.DrawNodeLabels)
                    {
                        var nodesCount = region.NodesCount;
                        for (var nr = 0; nr < nodesCount; nr++)
                        {
                            var nText = region.GetNodeLabel(nr);
                            var nPoint = region.GetNode(nr);

                            // Only the Z offset is applied to node labels, along global Z and
                            // without the region transform used for the solid.
                            if (!offsetZ.IsZero()) nPoint.Move(new Vector3D(0, 0, offsetZ));
                            PrepareLabel(strategyData, drawEntity, nPoint, nText);
                        }
                    }

                    if (strategyData is ICustomLabelsStrategyData)
                    {
                        var customLabels = strategyData as ICustomLabelsStrategyData;

                        // Custom labels need both the flag and a non-null list.
                        if (customLabels is not null && customLabels.DrawCustomLabels && customLabels.CustomLabels is not null)
                        {
                            foreach (var customLabel in customLabels.CustomLabels)
                            {
                                PrepareLabel(strategyData, drawEntity, customLabel.Position, customLabel.Name);
                            }
                        }
                    }
                }
            }

            return drawEntity;
        }


        /// <summary>
        /// Font, size and colours all come from the shared strategy data, so every label in the
        /// entity looks the same.
        /// </summary>
        private void PrepareLabel(IDrawStrategyData strategyData, IDrawEntity drawEntity, IPoint3D position, string text)
        {
            var fontFamily = strategyData.FontFamilyName;
            var fontSize = strategyData.FontSize;
            var foreColor = strategyData.LabelColor;

            var label = GraphlorlaNexFactory.CreateLabel(
                position,
                text,
                fontFamily,
                fontSize,
                foreColor
            );
            // A null label from the factory is skipped silently.
            if (label is null) return;

            label.Fill = strategyData.FillLabelBackGround;
            label.FillColor = strategyData.LabelBackgroundColor;
            drawEntity.Labels.Add(label);
        }


        /// <summary>
        /// Each matrix in the LCS list gets its own set of up to three arrows of the same length.
        /// </summary>
        private void DrawLCS(ILCSDrawStrategyData strategyData, IDrawEntity drawEntity, IPoint3D position)
        {
            // One ArrowBase instance builds every arrow mesh.
            var arrow = new ArrowBase();
            foreach (IMatrix44 ltc in strategyData.LCS)
            {
                var transform = new Matrix44(ltc as Matrix44);
                var length = strategyData.AxisLength;
                if (strategyData.DrawLCSAxisX)
                {
                    // The X arrow needs no pre-rotation, so a freshly built arrow already lies
                    // along local X.
                    var mesh = arrow.GetArrow(length, strategyData.LCSAxisXColor, 8, 0.3, 70);
                    mesh.TransformBy(transform.Origin, transform.AxisX, transform.AxisY, transform.AxisZ);
                    drawEntity.Entities.Add(mesh);
                    mesh.EntityData = drawEntity;
                }

                if (strategyData.DrawLCSAxisY)
                {
                    var mesh = arrow.GetArrow(length, strategyData.LCSAxisYColor, 8, 0.3, 70);
                    // The quarter turn about Z swings the arrow from X onto Y before the LCS
                    // transform applies. Swapping the two TransformBy calls would rotate in the
                    // wrong frame.
                    var offsetY = new Matrix44(new Vector3D(1, 0, 0), new Vector3D(0, 1d, 0));
                    offsetY.Rotate(System.Math.PI / 2, Axis.Z);
                    mesh.TransformBy(offsetY.Origin, offsetY.AxisX, offsetY.AxisY, offsetY.AxisZ);
                    mesh.TransformBy(transform.Origin, transform.AxisX, transform.AxisY, transform.AxisZ);
                    drawEntity.Entities.Add(mesh);
                    mesh.EntityData = drawEntity;
                }

                if (strategyData.DrawLCSAxisZ)
                {
                    var mesh = arrow.GetArrow(length, strategyData.LCSAxisZColor, 8, 0.3, 70);

                    // The negative quarter turn about Y swings the arrow from X onto Z, and is
                    // likewise applied before the LCS transform.
                    var offsetZ = new Matrix44(new Vector3D(1, 0, 0), new Vector3D(0, 1d, 0));
                    offsetZ.Rotate(-System.Math.PI / 2, Axis.Y);
                    mesh.TransformBy(offsetZ.Origin, offsetZ.AxisX, offsetZ.AxisY, offsetZ.AxisZ);
                    mesh.TransformBy(transform.Origin, transform.AxisX, transform.AxisY, transform.AxisZ);
                    drawEntity.Entities.Add(mesh);
                    mesh.EntityData = drawEntity;
                }
            }
        }

        #endregion
    }
}
