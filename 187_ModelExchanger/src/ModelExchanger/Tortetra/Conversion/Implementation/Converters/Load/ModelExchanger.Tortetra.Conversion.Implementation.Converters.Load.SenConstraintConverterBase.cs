/*
 * Normalises one constraint before it goes to the core model. A missing constraint becomes
 * Flexible with the callback's value. The four flexible-like types are returned as the same object
 * with their value. Every other type is rebuilt with its type kept and a null value.
 */
using ModelExchanger.AnalysisDataModel.Enums;
using ModelExchanger.AnalysisDataModel.Interfaces;
using ModelExchanger.AnalysisDataModel.Subtypes;
using ModelExchanger.Tortetra.DataAccess.Models.Interfaces;
using ModelExchanger.Tortetra.DataAccess.Models.Subtypes;
using System;

namespace ModelExchanger.Tortetra.Conversion.Implementation.Converters.Load
{
    public static class SenConstraintConverterBase
    {
        public static Constraint<T?> GetToCore<T>(Constraint<T?> value, Func<T> zerovalueCallback)
            where T: struct
        {
            if (value == null)
            {
                // The callback is called only here, once for each missing constraint.
                return new Constraint<T?>(ConstraintType.Flexible, zerovalueCallback());
            }

            if (value.Type == ConstraintType.Flexible ||
                value.Type == ConstraintType.Nonlinear ||
                value.Type == ConstraintType.FlexibleTensionOnly ||
                value.Type == ConstraintType.FlexibleCompressionOnly)
            {
                return value;
            }
            else
            {
                return new Constraint<T?>(value.Type, null);
            }
        }
    }
}
