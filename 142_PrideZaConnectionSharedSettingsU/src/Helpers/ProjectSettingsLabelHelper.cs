/*
 * Builds label and tooltip text for project settings. Bolt distance symbols depend on the design
 * code and are wrapped in square brackets by a shared private helper. The concrete breakout
 * tooltip joins resource strings into a bulleted list. The fire and steel degradation references
 * are fixed strings that do not depend on any code.
 */
using SyneLin.WsLibCssService;
using System;
using Prism.Mvvm;

namespace PrideZa.ConnectionSharedSettings.UI.Helpers
{
    /// <summary>
    /// Helper class to get the symbols used for the project settings labels
    /// </summary>
    public static class ProjectSettingsLabelHelper
    {
        /// <summary>
        /// Get Distance between bolts symbol based on the CodeType
        /// </summary>
        /// <param name="codeType">The current code</param>
        public static string GetDistanceBetweenBoltsSymbol(CodeType codeType)
        {
            // The Enum type pattern matches every CodeType value not caught by the earlier arms,
            // so the switch never throws; for example, EN_1993 gives "[d0]" while AISC360_16 and
            // any unlisted code give "[d]".
            var str = codeType switch
            {
                CodeType.EN_1993 or CodeType.EN_1994 or CodeType.CN_50017 => WrapInSquareBrackets("d0"),
                CodeType.AISC360_16 or CodeType.CISC or CodeType.ASA or CodeType.RU_0322543 => WrapInSquareBrackets("d"),
                Enum _ => WrapInSquareBrackets("d")
            };
            return str;
        }

        /// <summary>
        /// Get distance between bolt and edge symbol based on the CodeType
        /// </summary>
        /// <param name="codeType">The current code</param>
        public static string GetDistanceBetweenBoltAndEdgeSymbol(CodeType codeType)
        {
            // This list differs from the bolt-to-bolt one: CP_IS_80252 yields "[d0]" here but
            // falls through to "[d]" there, and RU_0322543 gets the same "[d]" as the fallback.
            var str = codeType switch
            {
                CodeType.EN_1993 or CodeType.CN_50017 or CodeType.CP_IS_80252 or CodeType.EN_1994 => WrapInSquareBrackets("d0"),
                CodeType.RU_0322543 => WrapInSquareBrackets("d"),
                Enum _ => WrapInSquareBrackets("d")
            };
            return str;
        }

        /// <summary>
        /// For example, "d0" becomes "[d0]".
        /// </summary>
        private static string WrapInSquareBrackets(string input)
        {
            return "[" + input + "]";
        }

        /// <summary>
        /// Returns concrete breakout resistance tooltip message
        /// </summary>
        internal static string GetConcreteBreakoutResistanceTooltip()
        {
            // The explanation comes first, followed by the four option texts (both, tension,
            // shear, none). Each option is preceded by a newline and bullet, and the last has no
            // trailing separator.
            return
                $"{Properties.Resources.ConcreteBreakoutResistanceExplanationTT}{NewLineWithBulletPoint()}" +
                $"{Properties.Resources.ConcreteBreakoutResistanceBothTT}{NewLineWithBulletPoint()}" +
                $"{Properties.Resources.ConcreteBreakoutResistanceTensionTT}{NewLineWithBulletPoint()}" +
                $"{Properties.Resources.ConcreteBreakoutResistanceShearTT}{NewLineWithBulletPoint()}" +
                $"{Properties.Resources.ConcreteBreakoutResistanceNoneTT}";

            // Local function, so every bullet uses the platform newline followed by "• ".
            string NewLineWithBulletPoint()
            {
                return $"{Environment.NewLine}• ";
            }
        }
        
        /// <summary>
        /// Returns a fixed standard reference regardless of the current CodeType; the methods below
        /// follow the same pattern.
        /// </summary>
        public static string GetFireCurveTypeCodeReferenceEuropean()
        {
            return "EN 1991-1-2";
        }
        
        public static string GetFireCurveTypeCodeReferenceAmerican()
        {
            return "ASTM E119";
        }

        public static string GetSteelMaterialDegradationCodeReferenceEuropean()
        {
            return "EN 1993-1-2";
        }

        public static string GetSteelMaterialDegradationCodeReferenceAmerican()
        {
            return "AISC 360-16";
        }

        public static string GetSteelMaterialDegradationCodeReferenceCanadian()
        {
            return "CSA S16-14";
        }
    }
}
