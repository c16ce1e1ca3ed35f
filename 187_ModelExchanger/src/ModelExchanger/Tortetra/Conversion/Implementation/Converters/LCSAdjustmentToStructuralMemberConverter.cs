/*
 * Copies a local coordinate system adjustment onto an object that exposes LCS fields, returning
 * that same object, or null when either argument is null. The type and the rotation in radians are
 * always copied. The X/Y/Z vector is written in meters, or set to zero when the converter was
 * built for a general direction.
 */
using CSInfrastructure.Converters;
using ModelExchanger.AnalysisDataModel.Subtypes;
using System;
using DataModelDataAccess.Interfaces;

namespace ModelExchanger.Tortetra.Conversion.Implementation.Converters
{
    public class LCSAdjustmentToStructuralMemberConverter<T>
        : IModelConverter<LCSAdjustment<T>, IHasLCSAdjustment<T>> where T : struct, Enum
    {
        /// <summary>
        /// Fixed at construction; when true, the source vector is ignored and all three components
        /// become 0.
        /// </summary>
        private readonly bool _isGeneralDirection;

        public LCSAdjustmentToStructuralMemberConverter(bool isGeneralDirection)
        {
            _isGeneralDirection = isGeneralDirection;
        }

        public IHasLCSAdjustment<T> Convert(LCSAdjustment<T> source, IHasLCSAdjustment<T> destination)
        {
            if (destination == null || source == null)
            {
                return null;
            }

            destination.LCSType = source.LCS;
            destination.LCSRotation = source.Rotation.Radians;

            if (_isGeneralDirection)
            {
                destination.LCSVectX = 0;
                destination.LCSVectY = 0;
                destination.LCSVectZ = 0;
            }
            else
            {
                // A missing component is written as 0, so a null X and an explicit 0 m give the
                // same destination.
                destination.LCSVectX = source.X?.Meters ?? 0;
                destination.LCSVectY = source.Y?.Meters ?? 0;
                destination.LCSVectZ = source.Z?.Meters ?? 0;
            }

            return destination;
        }
    }
}
