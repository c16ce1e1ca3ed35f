/*
 * Reads the LCS fields of a member into a new LCSAdjustment, the reverse of
 * LCSAdjustmentToStructuralMemberConverter. Rotation is read as radians and the vector components
 * as meters.
 */
using CSInfrastructure.Converters;
using ModelExchanger.AnalysisDataModel.Subtypes;
using System;
using UnitsNet;
using DataModelDataAccess.Interfaces;

namespace ModelExchanger.Tortetra.Conversion.Implementation.Converters
{
    public class StructuralMemberToLCSAdjustmentConverter<T>
        : IModelConverter<IHasLCSAdjustment<T>, LCSAdjustment<T>> where T : struct, Enum
    {
        private readonly bool _isGeneralDirection;

        public StructuralMemberToLCSAdjustmentConverter(bool isGeneralDirection)
        {
            _isGeneralDirection = isGeneralDirection;
        }

        /// <summary>
        /// The destination argument is ignored; a new object is returned each time, or null for a
        /// null source.
        /// </summary>
        public LCSAdjustment<T> Convert(IHasLCSAdjustment<T> source, LCSAdjustment<T> destination)
        {
            if (source == null)
            {
                return null;
            }

            var result = new LCSAdjustment<T>
            {
                LCS = source.LCSType,
                Rotation = Angle.FromRadians(source.LCSRotation),
                X = _isGeneralDirection ? null : (Length?)Length.FromMeters(source.LCSVectX),
                Y = _isGeneralDirection ? null : (Length?)Length.FromMeters(source.LCSVectY),
                Z = _isGeneralDirection ? null : (Length?)Length.FromMeters(source.LCSVectZ)
            };

            return result;
        }
    }
}
