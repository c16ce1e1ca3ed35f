/*
 * Draws a fixing-device marker. A local frame built from the data's point and its LocalX and
 * LocalY axes positions a thin, translucent disc of the given radius, with a small solid sphere at
 * its center. An optional text label goes below the center. Both shapes go into a temporary list,
 * which is added to the draw entity and then tied to it through PolylineBase.AssociateEntityList.
 * The label goes to the entity's Labels collection instead. Data of another type yields an empty
 * entity.
 */
using System;
using System.Collections.Generic;

using GALVENO.GraphlorlaNex;
using GALVENO.BasicTypes;
using GALVENO.EyeshotAdapter;
using GALVENO.Geometry3D;
using GALVENO.PresentationStrategy.Point;
using GALVENO.GraphlorlaNex.GraphicEntities;
using GALVENO.GraphlorlaNex.Strategy.PointStrategy;

namespace GALVENO.PresentationStrategy.Point
{
     class FixingDeviceStrategy : IDrawStrategy
    {
        /// <summary>
        /// Segment count passed to both the cylinder and the sphere factories.
        /// </summary>
        private const int SMOOTHNESS = 20;

        #region Public Methods
        public IDrawEntity BuildDrawElement(IDrawStrategyData strategyData)
        {
            IDrawEntity drawEntity = new DrawEntity();
            IFixingDeviceDrawStrategyData fixingDeviceDrawStrategyData = strategyData as IFixingDeviceDrawStrategyData;
            if (fixingDeviceDrawStrategyData == null)
            {
                return drawEntity;
            }

            IList<IEntity> entityList = new List<IEntity>();

            // Frame with the point as origin and axes taken from LocalX and LocalY; both the marks
            // and the label are placed through it.
            Matrix44 matrix = new Matrix44(fixingDeviceDrawStrategyData.Point, fixingDeviceDrawStrategyData.LocalX, fixingDeviceDrawStrategyData.LocalY);
            PrepareFixingDeviceMark(matrix, fixingDeviceDrawStrategyData.Radius, entityList, fixingDeviceDrawStrategyData.Color);

            // A null or empty label adds nothing to Labels.
            if (!String.IsNullOrEmpty(fixingDeviceDrawStrategyData.Label))
            {
                AddLabel(fixingDeviceDrawStrategyData, matrix, drawEntity);
            }

            drawEntity.Entities.AddRange(entityList);
            PolylineBase.AssociateEntityList(drawEntity, entityList);
            return drawEntity;
        }

        #endregion

        #region Private methods
        private void PrepareFixingDeviceMark(Matrix44 matrix, double radius, IList<IEntity> entityList, System.Windows.Media.Color color)
        {
            // Disc thickness is fixed at 0.01, whatever the radius.
            double h1 = 0.01;

            var cylinder = GraphlorlaNexFactory.CreateCylinder(radius, h1, SMOOTHNESS);
            // The cylinder is turned a quarter turn about the X axis through the origin and
            // shifted by half its height along Y while still in local coordinates; only then does
            // TransformBy move it to the frame's origin and axes.
            cylinder.Rotate(Math.PI / 2, new Point3D(0, 0, 0), new Point3D(1, 0, 0));
            cylinder.Translate(0, h1 * 0.5, 0);
            cylinder.TransformBy(matrix.Origin, matrix.AxisX, matrix.AxisY, matrix.AxisZ);

            // Same hue as the mark color with alpha 80 of 255, so the disc is partly transparent
            // while the sphere keeps the opaque color.
            var fillColor = System.Windows.Media.Color.FromArgb(80, color.R, color.G, color.B);
            cylinder.Color = fillColor;

            entityList.Add(cylinder);

            // Middle point
           
            var sphere = GraphlorlaNexFactory.CreateSphere(Math.Min(0.05, radius* 0.25), SMOOTHNESS, SMOOTHNESS);
            // The sphere radius is a quarter of the disc radius capped at 0.05: radius 0.1 gives
            // 0.025, radius 1 gives 0.05.
            sphere.TransformBy(matrix.Origin, matrix.AxisX, matrix.AxisY, matrix.AxisZ);
            sphere.Color = color;

            entityList.Add(sphere);
            
        }


        private void PrepareFixingDeviceMarkOLD(Matrix44 matrix, double radius, IList<IEntity> entityList)
        {

            double h1 = radius * 0.3;

            var cylinder = GraphlorlaNexFactory.CreateCylinder(radius, h1, SMOOTHNESS);

            cylinder.Rotate(Math.PI / 2, new Point3D(0, 0, 0), new Point3D(1, 0, 0));
            cylinder.Translate(0, h1 * 0.5, 0);
            entityList.Add(cylinder);
            cylinder.TransformBy(matrix.Origin, matrix.AxisX, matrix.AxisY, matrix.AxisZ);

            entityList.Add(cylinder);

            // Middle point
            double h2 = radius * 1.4;
            var cylinder2 = GraphlorlaNexFactory.CreateCylinder(radius * 0.3, h2, SMOOTHNESS);
            cylinder2.Rotate(Math.PI / 2, new Point3D(0, 0, 0), new Point3D(1, 0, 0));
            cylinder2.Translate(0, h2 * 0.5, 0);
            entityList.Add(cylinder2);
            cylinder2.TransformBy(matrix.Origin, matrix.AxisX, matrix.AxisY, matrix.AxisZ);

            entityList.Add(cylinder2);
        }

        /// <summary>
        /// Places the label 0.75 of the radius along negative local Y from the center; radius 0.4
        /// puts it 0.3 away. A null from CreateLabel leaves the entity without a label.
        /// </summary>
        private void AddLabel(IFixingDeviceDrawStrategyData data, IMatrix44 matrix, IDrawEntity drawEntity)
        {
            var label = GraphlorlaNexFactory.CreateLabel(
                matrix.TransformToGCS(new Point3D(0, -data.Radius * 0.75, 0)),
                data.Label,
                data.FontFamilyName,
                data.FontSize, data.LabelColor, true);

            if (label == null)
            {
                return;
            }

            // Background fill flag and color are taken straight from the data.
            label.Fill = data.FillLabelBackGround;
            label.FillColor = data.LabelBackgroundColor;
            drawEntity.Labels.Add(label);
        }
        #endregion

    }
}
