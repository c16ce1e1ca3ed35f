/*
 * Moves angled loads between the analysis model and the Sen model in both directions. The import
 * overloads act only on Angled loads. They read each direction component in newtons or newtons per
 * metre, treat a missing component as 0, and take validity, angles, principal direction and signed
 * magnitude from LoadRotationToSen. The export overloads copy the Sen direction. When the Sen
 * angle data is valid, they switch the target to Angled with a zero scalar value and rebuild its
 * direction vector from the exported components.
 */
using MathNet.Spatial.Euclidean;
using ModelExchanger.AnalysisDataModel;
using ModelExchanger.AnalysisDataModel.Enums;
using ModelExchanger.AnalysisDataModel.Interfaces;
using ModelExchanger.AnalysisDataModel.Loads;
using ModelExchanger.Tortetra.DataAccess.Models.Interfaces;
using System;
using UnitsNet;

namespace ModelExchanger.Tortetra.Conversion.Implementation.Converters.Load
{
    /// <summary>
    /// Angled load conversion
    /// </summary>
    public class SenStructuralLoadAngledConverter
    {
        /// <summary>
        /// Convert
        /// </summary>
        /// <param name="source"></param>
        /// <param name="target"></param>
        public void Convert(IHasLoadDirectionVector<Force> source, ISenHasPointLoadDirectionVector target)
        {
            if (source.Direction != ActionDirection.Angled)
            {
                return;
            }

            // The text angle is cleared, so only the numeric LoadAngleImport data describes the
            // rotation.
            target.LoadAngle = string.Empty;

            // Example: (0, 0, -12) gives IsValid false, zero angles, Direction Z and Value -12, so
            // the load becomes a signed load along one axis.
            var loadAngle = new LoadRotationToSen(new Vector3D(
                source.DirectionVectorX?.Newtons ?? 0,
                source.DirectionVectorY?.Newtons ?? 0,
                source.DirectionVectorZ?.Newtons ?? 0));

            target.LoadAngleImport.IsValid = loadAngle.IsValid;
            target.LoadAngleImport.Rx = loadAngle.Rx;
            target.LoadAngleImport.Ry = loadAngle.Ry;
            target.LoadAngleImport.Rz = loadAngle.Rz;
            target.Direction = loadAngle.Direction;
            target.Value = loadAngle.Magnitude;
        }

        /// <summary>
        /// Convert
        /// </summary>
        /// <param name="source"></param>
        /// <param name="target"></param>
        public void Convert(IHasTwoLoadDirectionVectors<ForcePerLength> source, ISenHasTwoLoadDirectionVectors target)
        {
            if (source.Direction != ActionDirection.Angled)
            {
                return;
            }

            target.LoadAngle = string.Empty;

            var loadAngle = new LoadRotationToSen(new Vector3D(
                source.DirectionVectorX?.NewtonsPerMeter ?? 0,
                source.DirectionVectorY?.NewtonsPerMeter ?? 0,
                source.DirectionVectorZ?.NewtonsPerMeter ?? 0));

            target.LoadAngleImport.IsValid = loadAngle.IsValid;
            target.LoadAngleImport.Rx = loadAngle.Rx;
            target.LoadAngleImport.Ry = loadAngle.Ry;
            target.LoadAngleImport.Rz = loadAngle.Rz;
            target.Direction = loadAngle.Direction;
            target.Value1 = loadAngle.Magnitude;

            // The second vector supplies only a magnitude; angles and direction come from the
            // first vector alone. Example: a first vector (0, 0, -3) and a second (0, 0, -5) give
            // Direction Z, Value1 -3 and Value2 -5. A second vector with two nonzero components
            // gives its positive length.
            var loadAngle2 = new LoadRotationToSen(new Vector3D(
                source.DirectionVectorX2?.NewtonsPerMeter ?? 0,
                source.DirectionVectorY2?.NewtonsPerMeter ?? 0,
                source.DirectionVectorZ2?.NewtonsPerMeter ?? 0));

            target.Value2 = loadAngle2.Magnitude;
        }

        /// <summary>
        /// Convert
        /// </summary>
        /// <param name="source"></param>
        /// <param name="target"></param>
        public void Convert<TPointStructuralReference>(ISenHasPointLoadDirectionVector source, StructuralPointAction<TPointStructuralReference> target)
            where TPointStructuralReference: class, IPointStructuralReference
        {
            // The direction is written before the validity check, so an invalid export leaves the
            // target with this plain direction and its existing value.
            target.Direction = source.Direction;

            if (!source.LoadAngleExport.IsValid)
            {
                return;
            }

            target.Direction = ActionDirection.Angled;
            // Once the direction is Angled, the scalar value is zero and the vector components
            // carry the load.
            target.Value = Force.Zero;
            
            target.DirectionVectorX = Force.FromNewtons(source.LoadAngleExport.DirectionVectorX);
            target.DirectionVectorY = Force.FromNewtons(source.LoadAngleExport.DirectionVectorY);
            target.DirectionVectorZ = Force.FromNewtons(source.LoadAngleExport.DirectionVectorZ);
        }

        /// <summary>
        /// Convert
        /// </summary>
        /// <param name="source"></param>
        /// <param name="target"></param>
        public void Convert<TCurveStructuralReference>(ISenHasTwoLoadDirectionVectors source, StructuralCurveAction<TCurveStructuralReference> target)
            where TCurveStructuralReference: class, ICurveStructuralReference
        {
            target.Direction = source.Direction;

            // Only the first export's validity is checked; when it passes, the second export's
            // components are copied as they are.
            if (!source.LoadAngleExport1st.IsValid)
            {
                return;
            }

            target.Direction = ActionDirection.Angled;
            target.Value1 = ForcePerLength.Zero;
            target.Value2 = null;

            target.DirectionVectorX = ForcePerLength.FromNewtonsPerMeter(source.LoadAngleExport1st.DirectionVectorX);
            target.DirectionVectorY = ForcePerLength.FromNewtonsPerMeter(source.LoadAngleExport1st.DirectionVectorY);
            target.DirectionVectorZ = ForcePerLength.FromNewtonsPerMeter(source.LoadAngleExport1st.DirectionVectorZ);

            target.DirectionVectorX2 = ForcePerLength.FromNewtonsPerMeter(source.LoadAngleExport2nd.DirectionVectorX);
            target.DirectionVectorY2 = ForcePerLength.FromNewtonsPerMeter(source.LoadAngleExport2nd.DirectionVectorY);
            target.DirectionVectorZ2 = ForcePerLength.FromNewtonsPerMeter(source.LoadAngleExport2nd.DirectionVectorZ);
        }
    }
}
