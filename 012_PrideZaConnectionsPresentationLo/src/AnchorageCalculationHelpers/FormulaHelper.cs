/*
 * Builds the anchorage part of a calculation report by turning anchorage calculations into formula
 * text. GenerateAndAppendFormulas wraps the formula generator in a FormulaHook and hands it, with
 * the check result data, to AnchorageTypeFactory.GetAnchorageType. Whatever calls that factory
 * makes to OnAnchorageCalculationCreation fill the hook's list of formula delegates. The delegates
 * are then run in the order they were added, and each resulting string is appended to the
 * TexGenerator. Formula strings are therefore built only after the factory call has returned, not
 * at the moment a calculation is reported to the hook.
 */
using PrideZa.Connections.PresentationLogic.Formulas;
using PrideZa.ReportTools;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.Connections.PresentationLogic.AnchorageCalculationHelpers
{
    /// <summary>
    /// Static entry point that connects the anchorage type factory, the formula hook and the TeX
    /// output.
    /// </summary>
    public static class FormulaHelper
    {
        /// <summary>
        /// Generating all formula strings based on data from IAnchorCheckResData
        /// </summary>
        public static void GenerateAndAppendFormulas(ConnectionBasicTypes.IAnchorCheckResData ctx, TexGenerator texGenerator, AnchorageFormulasGenerator anchorageFormulasGenerator)
        {
            // A fresh hook per call, so formulas from earlier reports never leak into this one.
            FormulaHook hook = new FormulaHook(anchorageFormulasGenerator);

            // The return value is discarded; only the side effect of the factory reporting
            // calculations to the hook matters here.
            ConnectionBasicTypes.AnchorageTypeFactory.GetAnchorageType(ctx, hook);


            // Order of appended descriptions equals the order in which the hook recorded the
            // delegates.
            foreach (var item in hook.Formulas)
            {
                // Invoking the delegate here is what actually produces the formula string from the
                // generator.
                texGenerator.AddCalculationDescription(item());
            }
        }
    }

    /// <summary>
    /// Records which formula generators apply to each anchorage calculation reported to it, storing
    /// method references rather than strings.
    /// </summary>
    public class FormulaHook : ConnectionBasicTypes.IAnchorageCalculationHook
    {
        /// <summary>
        /// Shared generator whose methods are captured as delegates; every stored delegate is bound
        /// to this one instance.
        /// </summary>
        private readonly AnchorageFormulasGenerator _anchorageFormulasGenerator;
        /// <summary>
        /// Grows only through OnAnchorageCalculationCreation and is exposed read-only through
        /// Formulas.
        /// </summary>
        private readonly IList<Func<string>> _formulas;


        /// <summary>
        /// The list starts empty, so a hook that receives no executable calculations yields no
        /// formulas.
        /// </summary>
        public FormulaHook(AnchorageFormulasGenerator anchorageFormulasGenerator)
        {
            _anchorageFormulasGenerator = anchorageFormulasGenerator;
            _formulas = new List<Func<string>>();
        }

        /// <summary>
        /// Get all generated formulas
        /// </summary>
        public IEnumerable<Func<string>> Formulas => _formulas;

        /// <summary>
        /// Maps the runtime type of a calculation to zero, one or two formula delegates. For
        /// example, an extended direct-anchor unity check adds the steel interaction formula
        /// followed by the concrete one, so two descriptions appear in that order.
        /// </summary>
        public void OnAnchorageCalculationCreation(ConnectionBasicTypes.IAnchorageCalculation calculation, bool isExecutable)
        {
            // Calculations flagged as not executable add nothing, whatever their type.
            if (isExecutable == false)
            {
                return;
            }

            // Cases are tested top to bottom, so if one listed type derives from another listed
            // above it, the earlier case wins.
            switch (calculation)
            {
                // Base tensile and shear force calculations are matched only so they add nothing
                // instead of reaching the throwing default.
                case ConnectionBasicTypes.AnchorageBaseTensileForceCalculation _:
                case ConnectionBasicTypes.AnchorageBaseShearForceCalculation _:
                    break;
                // The ASD calculation contributes general calculation information rather than a
                // resistance formula.
                case ConnectionBasicTypes.AnchorageAiscAsdCalculation _:
                    _formulas.Add(_anchorageFormulasGenerator.GetCalculationInfo);
                    break;
                case ConnectionBasicTypes.AnchorageBaseTensionCalculation _:
                    _formulas.Add(_anchorageFormulasGenerator.GetAnchorSteelTensionResistanceFormula);
                    break;
                case ConnectionBasicTypes.AnchorageStandOffTensionCalculation _:
                    _formulas.Add(_anchorageFormulasGenerator.GetStandOffAnchorAxialTensileCapacityFormula);
                    break;
                case ConnectionBasicTypes.AnchorageStandOffCompressionCalculation _:
                    _formulas.Add(_anchorageFormulasGenerator.GetStandOffAnchorAxialCompressionCapacityFormula);
                    break;
                case ConnectionBasicTypes.AnchorageConeTensionBreakoutCalculation _:
                    _formulas.Add(_anchorageFormulasGenerator.GetConeTensionBreakOutResistanceFormula);
                    break;
                case ConnectionBasicTypes.Check.Anchorage.AnchorsCalculationTypes.AnchorageWashersTensionPulloutCalculation _:
                    _formulas.Add(_anchorageFormulasGenerator.GetConcretePulloutResistanceFormula);
                    break;
                case ConnectionBasicTypes.Check.Anchorage.AnchorsCalculationTypes.AnchorageWashersTensionBlowoutCalculation _:
                    _formulas.Add(_anchorageFormulasGenerator.GetConcreteBlowoutResistanceFormula);
                    break;
                // Base shear and lever-arm shear both produce the same anchor steel shear formula.
                case ConnectionBasicTypes.AnchorageBaseShearCalculation _:
                    _formulas.Add(_anchorageFormulasGenerator.GetAnchorSteelShearResistanceFormula);
                    break;
                case ConnectionBasicTypes.AnchorageLeverArmShearCalculation _:
                    _formulas.Add(_anchorageFormulasGenerator.GetAnchorSteelShearResistanceFormula);
                    break;
                case ConnectionBasicTypes.AnchorageStandOffShearCalculation _:
                    _formulas.Add(_anchorageFormulasGenerator.GetStandOffAnchorShearCapacityFormula);
                    break;
                case ConnectionBasicTypes.AnchorageShearBreakOutCalculation _:
                    _formulas.Add(_anchorageFormulasGenerator.GetShearBreakoutResistanceFormula);
                    break;
                case ConnectionBasicTypes.AnchoragePryOutCalculation _:
                    _formulas.Add(_anchorageFormulasGenerator.GetConcretePryoutResistanceFormula);
                    break;
                case ConnectionBasicTypes.AnchorageStandOffBendingCalculation _:
                    _formulas.Add(_anchorageFormulasGenerator.GetStandOffAnchorBendingCapacityFormula);
                    break;
                // Plain direct and mortar unity checks add one combined interaction formula, while
                // their extended variants below split it into separate steel and concrete
                // formulas.
                case ConnectionBasicTypes.AnchorageUnityChecksCalculationDirectAnchors _:
                    _formulas.Add(_anchorageFormulasGenerator.GetTensionShearInteractionFormula);
                    break;
                case ConnectionBasicTypes.AnchorageUnityChecksCalculationDirectAnchorsExtended _:
                    _formulas.Add(_anchorageFormulasGenerator.GetTensionShearSteelInteractionFormula);
                    _formulas.Add(_anchorageFormulasGenerator.GetTensionShearConcreteInteractionFormula);
                    break;
                case ConnectionBasicTypes.AnchorageUnityChecksCalculationMortarAnchors _:
                    _formulas.Add(_anchorageFormulasGenerator.GetTensionShearInteractionFormula);
                    break;
                case ConnectionBasicTypes.AnchorageUnityChecksCalculationMortarAnchorsExtended _:
                    _formulas.Add(_anchorageFormulasGenerator.GetTensionShearSteelInteractionFormula);
                    _formulas.Add(_anchorageFormulasGenerator.GetTensionShearConcreteInteractionFormula);
                    break;
                // The SNIP mortar variant adds only the steel interaction formula.
                case ConnectionBasicTypes.AnchorageUnityChecksCalculationMortarAnchorsSNIP _:
                    _formulas.Add(_anchorageFormulasGenerator.GetTensionShearSteelInteractionFormula);
                    break;
                // Stand-off unity checks add steel then concrete linear interaction, except the
                // extended and SNIP variants, which pair steel linear with the tension-shear
                // concrete formula.
                case ConnectionBasicTypes.AnchorageUnityChecksCalculationStandOffAnchorsInTension _:
                    _formulas.Add(_anchorageFormulasGenerator.GetStandoffSteelLinearInteractionFormula);
                    _formulas.Add(_anchorageFormulasGenerator.GetStandoffConcreteLinearInteractionFormula);
                    break;
                case ConnectionBasicTypes.AnchorageUnityChecksCalculationStandOffAnchorsInTensionExtended _:
                    _formulas.Add(_anchorageFormulasGenerator.GetStandoffSteelLinearInteractionFormula);
                    _formulas.Add(_anchorageFormulasGenerator.GetTensionShearConcreteInteractionFormula);
                    break;
                case ConnectionBasicTypes.Check.Anchors.AnchorsCalculationTypes.AnchorageUnityChecksCalculationStandOffAnchorsInTensionSNIP _:
                    _formulas.Add(_anchorageFormulasGenerator.GetStandoffSteelLinearInteractionFormula);
                    _formulas.Add(_anchorageFormulasGenerator.GetTensionShearConcreteInteractionFormula);
                    break;
                // ASD stand-off variants add only the steel linear interaction formula.
                case ConnectionBasicTypes.AnchorageUnityChecksCalculationStandOffAnchorsInTensionAsd _:
                    _formulas.Add(_anchorageFormulasGenerator.GetStandoffSteelLinearInteractionFormula);
                    break;
                case ConnectionBasicTypes.AnchorageUnityChecksCalculationStandOffAnchorsInCompression _:
                    _formulas.Add(_anchorageFormulasGenerator.GetStandoffSteelLinearInteractionFormula);
                    _formulas.Add(_anchorageFormulasGenerator.GetStandoffConcreteLinearInteractionFormula);
                    break;
                case ConnectionBasicTypes.AnchorageUnityChecksCalculationStandOffAnchorsInCompressionSNIP _:
                    _formulas.Add(_anchorageFormulasGenerator.GetStandoffSteelLinearInteractionFormula);
                    _formulas.Add(_anchorageFormulasGenerator.GetTensionShearConcreteInteractionFormula);
                    break;
                case ConnectionBasicTypes.AnchorageUnityChecksCalculationStandOffAnchorsInCompressionAsd _:
                    _formulas.Add(_anchorageFormulasGenerator.GetStandoffSteelLinearInteractionFormula);
                    break;
                // Bearing is a known calculation that adds no formula.
                case ConnectionBasicTypes.AnchorageBearingCalculation _:
                    break;
                default:
                    // Any calculation type without a case here stops report generation, so a new
                    // calculation type needs its own case, even an empty one.
                    throw new NotImplementedException($"Unexpected implementation of {nameof(ConnectionBasicTypes.IAnchorageCalculation)} ({calculation}).");
            }
        }
    }

    public static class ViewPropertyHelper
    {
        public static void GenerateViewProperties()
        {
        }
    }
}
