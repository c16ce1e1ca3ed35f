/*
 * Maps a code type to its factory, then asks that factory for one of three code-specific objects.
 * The object is picked either by a generic type argument or by a CodeSpecificCalculation value.
 * Every request creates a new factory and a new object, and nothing is cached between calls. The
 * base factory's two calculator getters return null, so for codes that do not override them
 * callers of either entry point can receive null.
 */
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.ConnectionCheck.Detailing;
using SyneLin.WsLibCssService;

namespace PrideZa.ConnectionCheck.CodeSpecificCalculations
{
    public static class CodeSpecificFactory
    {
        /// <summary>
        /// Covers eight code types; any other value yields a null factory, so both public methods
        /// require one of these eight.
        /// </summary>
        private static CodeSpecificCalculationFactory GetCodeSpecificFactory(CodeType currentCodeType) 
        {

            switch (currentCodeType)
            {
                    case CodeType.EuroCode:
                        return new CalculationFactoryEN();

                    case CodeType.USA:
                        return new CalculationFactoryAISC();

                    case CodeType.Canada:
                        return new CalculationFactoryCAN();

                    case CodeType.Australian:
                        return new CalculationFactoryAUS();

                    case CodeType.Russian:
                        return new CalculationFactorySNIP();

                    case CodeType.China:
                        return new CalculationFactoryCHN();

                    case CodeType.India:
                        return new CalculationFactoryIS();

                    case CodeType.HongKong:
                        return new CalculationFactoryHKG();

                    default:
                        return null;
            }
            
        }

        /// <summary>
        /// T must be exactly one of the three interfaces compared below; a derived or unrelated
        /// type falls through to default(T), which is null for reference types, although the
        /// factory is still built first.
        /// </summary>
        public static T CreateCodeSpecificObject<T>(CodeType currentCodeType)
        {
            CodeSpecificCalculationFactory codeSpecificCalculationFactory = GetCodeSpecificFactory(currentCodeType);

            if (typeof(T) == typeof(IConeBreakoutSpecificCheck))
            {
                return (T)codeSpecificCalculationFactory.GetConeBreakoutSpecificCheck();
            }
            else if (typeof(T) == typeof(IBoltBearingDistancesCalculator))
            {
                return (T)codeSpecificCalculationFactory.GetBoltBearingSpecificDistanceCalculator();
            }
            else if (typeof(T) == typeof(IDetailingConstraints))
            {
                return (T)codeSpecificCalculationFactory.GetCodeSpecificDetailingConstraints();
            }

            return default(T);
        }

        /// <summary>
        /// The same dispatch, keyed by an enum value and returned as object, so the caller must
        /// cast; an unlisted value returns null.
        /// </summary>
        public static object CreateCodeSpecificObject(CodeSpecificCalculation codeSpecificCalculation, CodeType currentCodeType)
        {
            CodeSpecificCalculationFactory codeSpecificCalculationFactory = GetCodeSpecificFactory(currentCodeType);

            switch (codeSpecificCalculation)
            {
                case CodeSpecificCalculation.ConeBreakoutSpecificCheck :
                    return codeSpecificCalculationFactory.GetConeBreakoutSpecificCheck();

                case CodeSpecificCalculation.BoltBearingDistanceCalculator :
                    return codeSpecificCalculationFactory.GetBoltBearingSpecificDistanceCalculator();

                case CodeSpecificCalculation.DetailingConstraints:
                    return codeSpecificCalculationFactory.GetCodeSpecificDetailingConstraints();

                default:
                    return null;
            }
        }
    }
}
