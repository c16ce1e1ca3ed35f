/*
 * Declares the anchorage formula texts that a concrete generator must supply. These cover anchor
 * steel and concrete resistances in tension and shear, stand-off anchor capacities and the
 * interaction checks between them, plus a calculation info string. Because it extends
 * FormulasGenerator, each implementation can build these strings with that class's unit strings,
 * number formatting and code-reference lookup.
 */
using System;

namespace PrideZa.Connections.PresentationLogic.Formulas
{
	public abstract class AnchorageFormulasGenerator : FormulasGenerator
	{
		public abstract String GetAnchorSteelTensionResistanceFormula();

		public abstract String GetConeTensionBreakOutResistanceFormula();

		public abstract String GetConcretePulloutResistanceFormula();

		public abstract String GetConcreteBlowoutResistanceFormula();

		public abstract String GetAnchorSteelShearResistanceFormula();

		public abstract String GetShearBreakoutResistanceFormula();

		public abstract String GetConcretePryoutResistanceFormula();

		public abstract String GetTensionShearInteractionFormula();

		public abstract String GetStandOffAnchorAxialTensileCapacityFormula();

		public abstract string GetStandOffAnchorAxialCompressionCapacityFormula();

		public abstract string GetStandOffAnchorShearCapacityFormula();

		public abstract string GetStandOffAnchorBendingCapacityFormula();

		public abstract string GetStandoffSteelLinearInteractionFormula();

		public abstract string GetStandoffConcreteLinearInteractionFormula();

		public abstract string GetTensionShearSteelInteractionFormula();

		public abstract string GetTensionShearConcreteInteractionFormula();

		public abstract string GetCalculationInfo();
	}
}
