/*
 * Normalises the X, Y and Z rotation constraints of a destination in place through
 * SenConstraintConverterBase.GetToCore, with one zero-value callback shared by all three. A null
 * destination returns unchanged, and a missing constraint becomes Flexible holding the callback's
 * zero value.
 */
using ModelExchanger.AnalysisDataModel.Enums;
using ModelExchanger.AnalysisDataModel.Interfaces;
using ModelExchanger.AnalysisDataModel.Subtypes;
using ModelExchanger.Tortetra.DataAccess.Models.Interfaces;
using ModelExchanger.Tortetra.DataAccess.Models.Subtypes;
using System;

namespace ModelExchanger.Tortetra.Conversion.Implementation.Converters.Load
{
    public static class SenRotationalConverter
    {
        public static void CheckValuesToCore<T>(IHasRotationalConstraints<T?> destination, Func<T> zerovalueCallback)
            where T: struct
        {
            if (destination == null)
            {
                return;
            }

            destination.RotationX = SenConstraintConverterBase.GetToCore(destination.RotationX, zerovalueCallback);
            destination.RotationY = SenConstraintConverterBase.GetToCore(destination.RotationY, zerovalueCallback);
            destination.RotationZ = SenConstraintConverterBase.GetToCore(destination.RotationZ, zerovalueCallback);
        }
    }
}
