/*
 * Maps the simplified cross-section form enum onto the full FormCode enum, one value at a time.
 * Callers that work with the reduced set can use this to obtain the richer type.
 */
using PrideZa.Connections.PresentationLogic.Enums;
using PrideZa.Connections.PresentationLogic.ViewModels;
using PrideZa.Connections.PresentationLogic.ViewModels.Items;
using PrideZa.ConDesignProposer.Common;
using System;



namespace PrideZa.Connections.PresentationLogic.Helpers
{
    public class FormCodeEnumsHelper
    {
        /// <summary>
        /// Convert FormCodeSimplified enum to FormCode
        /// </summary>

        public static FormCode FormCodeSimplifiedToFormCode(FormCodeSimplified formCodeSimplified)
        {
            switch (formCodeSimplified)
            {
                case FormCodeSimplified.I:
                    return FormCode.I;

                case FormCodeSimplified.Channel:
                    return FormCode.Channel;

                case FormCodeSimplified.Angle:
                    return FormCode.Angle;

                case FormCodeSimplified.Rhs:
                    return FormCode.Rhs;

                case FormCodeSimplified.Chs:
                    return FormCode.Chs;

                case FormCodeSimplified.Any:
                    return FormCode.Any;

                // Any value without its own case, such as an integer cast to FormCodeSimplified
                // that matches no member, becomes FormCode.Unknown instead of throwing.
                default:
                    return FormCode.Unknown;
            }

        }
    }
}
