/*
 * Checks and resolves weld size choices. A Default choice is turned into throat thickness or leg
 * size according to the design code, and the Is checks accept only those two resolved values. Any
 * other value that reaches IsThroatThickness or IsLegSize throws UnexpectedWeldSizeTypeException,
 * whose message names the value and points the user to the settings page, so Default must be
 * resolved first. The nullable overloads throw ArgumentNullException on null and otherwise
 * delegate to the plain ones.
 */
using SyneLin.WsLibCssService;
using System;

namespace GALVENO.ApplicationSettings.PreDesign
{
    public class UnexpectedWeldSizeTypeException : Exception
    {
        public UnexpectedWeldSizeTypeException(WeldSizeType weldSizeType)
        {
            this.WeldSizeType = weldSizeType;
        }

        public WeldSizeType WeldSizeType { get; }

        private string SettingsNavigation => $"Project Settings > Design";
        public override string Message
        {
            get
            {
                return $"The weld size method '{this.WeldSizeType}' is not recognized. Go to '{SettingsNavigation}' and select an appropriate method.";
            }
        }
    }
    public static class WeldSizeTypeExtensions
    {
        /// <summary>
        /// Non-Default values pass through unchanged and are not validated. Default becomes
        /// ThroatThickness when the code uses the throat thickness of fillet welds, and LegSize
        /// otherwise.
        /// </summary>
        public static WeldSizeType GetValidWeldSizeTypeOrDefaultAccToDesignCode(this WeldSizeType weldSizeType, CodeType codeType)
        {
            if (weldSizeType != WeldSizeType.Default)
                return weldSizeType;

            // Default will be type default according to the design code
            return codeType.UsesThroatThicknessOfFilletWeld() ? WeldSizeType.ThroatThickness : WeldSizeType.LegSize;
        }

        public static bool IsThroatThickness(this WeldSizeType? type)
        {
            if (type == null)
            {
                throw new ArgumentNullException("Unexpected null");
            }

            return type.Value.IsThroatThickness();
        }

        public static bool IsLegSize(this WeldSizeType? type)
        {
            if (type == null)
            {
                throw new ArgumentNullException("Unexpected null");
            }

            return type.Value.IsLegSize();
        }

        public static bool IsThroatThickness(this WeldSizeType type)
        {
            ValidateWeldSizeType(type);

            return type == WeldSizeType.ThroatThickness;
        }

        public static bool IsLegSize(this WeldSizeType type)
        {
            ValidateWeldSizeType(type);

            return type == WeldSizeType.LegSize;
        }

        /// <summary>
        /// Shared guard for both Is checks.
        /// </summary>
        private static void ValidateWeldSizeType(WeldSizeType type)
        {
            if (type != WeldSizeType.LegSize && type != WeldSizeType.ThroatThickness)
            {
                throw new UnexpectedWeldSizeTypeException(type);
            }
        }
    }
}
