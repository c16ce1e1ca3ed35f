/*
 * Normalises the X, Y and Z translation constraints of a destination in place through
 * SenConstraintConverterBase.GetToCore, with one zero-value callback shared by all three; a null
 * destination is left untouched.
 */
using System;
using ModelExchanger.AnalysisDataModel.Interfaces;
using ModelExchanger.AnalysisDataModel.Subtypes;

namespace ModelExchanger.Tortetra.Conversion.Implementation.Converters.Load
{
    public static class SenTranslationConverter
    {
        public static void CheckValuesToCore<T>(IHasTranslationConstraints<T?> destination, Func<T> zerovalueCallback)
            where T: struct
        {
            if (destination == null)
            {
                return;
            }

            destination.TranslationX = SenConstraintConverterBase.GetToCore(destination.TranslationX, zerovalueCallback);
            destination.TranslationY = SenConstraintConverterBase.GetToCore(destination.TranslationY, zerovalueCallback);
            destination.TranslationZ = SenConstraintConverterBase.GetToCore(destination.TranslationZ, zerovalueCallback);
        }
    }
}
