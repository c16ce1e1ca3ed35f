/*
 * Builds the anchorage calculation for one anchor check result as a chain of decorators. A plain
 * AnchorageCalculation sits at the centre, and each later step wraps the object built so far. Each
 * wrapper gets an on/off flag from a public predicate over ctx, plus the shared hook. The
 * predicates read the rounded sign of the axial bolt force, positive shear or moment, base plate
 * contact type, code type, the ASD flag, anchor type and shear transfer method. The concrete edge,
 * pryout and cone predicates also need ctx to implement IAnchorFormulasContext.
 */
using SyneLin.Connections.Data;
using System;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Check.Anchorage.AnchorsCalculationTypes;
using SyneLin.WsLibCssService;
using PrideZa.ConnectionBasicTypes.Check.Anchors.AnchorsCalculationTypes;
using PrideZa.ConnectionBasicTypes.Data;

namespace PrideZa.ConnectionBasicTypes;

public static class AnchorageTypeFactory
{
	/// <summary>
	/// Same chain as the two-argument overload, built with a null hook.
	/// </summary>
	public static IAnchorageCalculation GetAnchorageType(IAnchorCheckResData ctx)
	{
		return GetAnchorageType(ctx, null);
	}

	/// <summary>
	/// Wrapping order fixes nesting: AnchorageBearingCalculation, always enabled, ends up outermost
	/// and the plain AnchorageCalculation innermost. Every flag is computed once here as a bool
	/// value, so later changes to ctx do not switch a decorator on or off.
	/// </summary>
	public static IAnchorageCalculation GetAnchorageType(IAnchorCheckResData ctx, IAnchorageCalculationHook hook)
	{
		// Sequence of Objects (Anchors chain of responsibility)
		IAnchorageCalculation anchors = new AnchorageCalculation(ctx);
		// A null ctx yields only the undecorated calculation; this return must come first because
		// every predicate below dereferences ctx.
		if (ctx == null)
		{
			return anchors;
		}

		// Basis ultimate limit states
		anchors = new AnchorageBaseTensileForceCalculation(anchors, ShowTensionForceInAnchor(ctx), hook);
		// Shear is shown only for strictly positive shear that is not carried by a shear lug; zero
		// or negative shear hides it.
		anchors = new AnchorageBaseShearForceCalculation(anchors, ShowShearForceInAnchor(ctx), hook);

		// Anchors ultimate limit states
		anchors = new AnchorageAiscAsdCalculation(anchors, !IsBasePlateContactGap(ctx.BasePlateContactType) && ctx.Asd, hook);

		// A) Tension
		// Base calls

		// 1. Steel resistance under tension
		anchors = new AnchorageBaseTensionCalculation(anchors, CalculateSteelFailureUnderTension(ctx), hook);

		// 2. Standoff resistance
		anchors = new AnchorageStandOffTensionCalculation(anchors, CalculateStandOffTensileResistance(ctx), hook);

		// 3. Compressive resistance
		anchors = new AnchorageStandOffCompressionCalculation(anchors, CalculateStandOffCompressiveResistance(ctx), hook);

		// 4. Concrete cone failure resistance
		anchors = new AnchorageConeTensionBreakoutCalculation(anchors, CalculateConcreteConeFailure(ctx), hook);

		// 5. Pullout failure
		anchors = new Check.Anchorage.AnchorsCalculationTypes.AnchorageWashersTensionPulloutCalculation(anchors, CalculatePulloutFailure(ctx), hook);

		// 6. Concrete blow out failure
		anchors = new Check.Anchorage.AnchorsCalculationTypes.AnchorageWashersTensionBlowoutCalculation(anchors, CalculateConcreteBlowoutFailure(ctx), hook);


		// B) Shear
		// 7. Steel failure under shear
		anchors = new AnchorageBaseShearCalculation(anchors, CalculateSteelFailureUnderShearWithoutLeverArm(ctx), hook);
		// The lever-arm variant needs mortar contact and the non-lever-arm variant needs direct
		// contact, so for a single contact type at most one of the two is enabled.
		anchors = new AnchorageLeverArmShearCalculation(anchors, CalculateSteelFailureUnderShearWithLeverArm(ctx), hook);

		// 8. Standoff resistance
		anchors = new AnchorageStandOffShearCalculation(anchors, CalculateStandOffShearResistance(ctx), hook);

		// 9. Concrete break-out failure
		anchors = new AnchorageShearBreakOutCalculation(anchors, CalculateConcreteEdgeFailure(ctx), hook);

		// 10. Shear prying
		anchors = new AnchoragePryOutCalculation(anchors, CalculateConcretePryoutFailure(ctx), hook);

		// D) Combined Stand-off / Anchorage calls
		// 12. Lateral bending
		anchors = new AnchorageStandOffBendingCalculation(anchors, CalculateStandOffBendingResistance(ctx), hook);

		// G) Unity checks
		// G.1) Anchorage in direct contact
		anchors = new AnchorageUnityChecksCalculationDirectAnchors(anchors, AnchorageTypeFactory.CalculateUnityChecksForDirectAnchors(ctx), hook);
		// Direct contact splits by code: the Extended wrapper covers NTA and ACI318M whatever the
		// ASD flag, and the plain one covers every other code only when ASD is off.
		anchors = new AnchorageUnityChecksCalculationDirectAnchorsExtended(anchors, AnchorageTypeFactory.CalculateUnityChecksForDirectAnchorsExtended(ctx), hook);

		// G.2) Anchorage with mortar layer partial interaction
		anchors = new AnchorageUnityChecksCalculationMortarAnchors(anchors, AnchorageTypeFactory.CalculateUnityChecksForMortarAnchors(ctx), hook);
		anchors = new AnchorageUnityChecksCalculationMortarAnchorsExtended(anchors, AnchorageTypeFactory.CalculateUnityChecksForMortarAnchorsExtended(ctx), hook);
		// The three mortar wrappers cover disjoint code sets: plain for codes other than NTA,
		// ACI318M and SP16 without ASD, Extended for NTA or ACI318M, and SNIP for SP16. So a
		// mortar plate with ASD under some other code gets none of them.
		anchors = new AnchorageUnityChecksCalculationMortarAnchorsSNIP(anchors, AnchorageTypeFactory.CalculateUnityChecksForMortarAnchorsSNIP(ctx), hook);

		// G.3) Stand-off
		anchors = new AnchorageUnityChecksCalculationStandOffAnchorsInTension(anchors, AnchorageTypeFactory.CalculateUnityChecksForStandOffAnchorsInTension(ctx), hook);
		// A rounded axial force of exactly zero passes both the tension and the compression tests.
		// For example, a bolt force of 40 rounds to 0, so the stand-off tension and compression
		// wrappers for the same code can both be enabled.
		anchors = new AnchorageUnityChecksCalculationStandOffAnchorsInTensionExtended(anchors, AnchorageTypeFactory.CalculateUnityChecksForStandOffAnchorsInTensionExtended(ctx), hook);
		anchors = new AnchorageUnityChecksCalculationStandOffAnchorsInTensionSNIP(anchors, AnchorageTypeFactory.CalculateUnityChecksForStandOffAnchorsInTensionSNIP(ctx), hook);
		anchors = new AnchorageUnityChecksCalculationStandOffAnchorsInTensionAsd(anchors, AnchorageTypeFactory.CalculateUnityChecksForStandOffAnchorsInTensionASD(ctx), hook);
		anchors = new AnchorageUnityChecksCalculationStandOffAnchorsInCompression(anchors, AnchorageTypeFactory.CalculateUnityChecksForStandOffAnchorsInCompression(ctx), hook);
		anchors = new AnchorageUnityChecksCalculationStandOffAnchorsInCompressionSNIP(anchors, AnchorageTypeFactory.CalculateUnityChecksForStandOffAnchorsInCompressionSNIP(ctx), hook);
		anchors = new AnchorageUnityChecksCalculationStandOffAnchorsInCompressionAsd(anchors, AnchorageTypeFactory.CalculateUnityChecksForStandOffAnchorsInCompressionASD(ctx), hook);

		// Nonstandard Stand-off calls
		anchors = new AnchorageBearingCalculation(anchors, true, hook);

		// The caller receives only the outermost decorator.
		return anchors;
	}

	/// <summary>
	/// Stand-off compression checks under ASD: rounded axial force at or below zero, gap contact
	/// and the ASD flag, with no code test.
	/// </summary>
	public static bool CalculateUnityChecksForStandOffAnchorsInCompressionASD(IAnchorCheckResData ctx)
	{
		return IsCompressionOrZeroForce(GetAxialForce(ctx.BoltTensionForce)) && IsBasePlateContactGap(ctx.BasePlateContactType) && ctx.Asd;
	}

	public static bool CalculateUnityChecksForStandOffAnchorsInCompressionSNIP(IAnchorCheckResData ctx)
	{
		return IsCompressionOrZeroForce(GetAxialForce(ctx.BoltTensionForce)) && IsBasePlateContactGap(ctx.BasePlateContactType) && ctx.CodeType == CodeType.SP16;
	}

	public static bool CalculateUnityChecksForStandOffAnchorsInCompression(IAnchorCheckResData ctx)
	{
		// Unlike the tension counterpart, this excludes only SP16, so NTA and ACI318M without ASD
		// also enable the plain compression checks.
		return IsCompressionOrZeroForce(GetAxialForce(ctx.BoltTensionForce)) && IsBasePlateContactGap(ctx.BasePlateContactType) && ctx.CodeType != CodeType.SP16 && !ctx.Asd;
	}

	public static bool CalculateUnityChecksForStandOffAnchorsInTensionASD(IAnchorCheckResData ctx)
	{
		return IsTensionOrZeroForce(GetAxialForce(ctx.BoltTensionForce)) && IsBasePlateContactGap(ctx.BasePlateContactType) && ctx.Asd;
	}

	public static bool CalculateUnityChecksForStandOffAnchorsInTensionSNIP(IAnchorCheckResData ctx)
	{
		return IsTensionOrZeroForce(GetAxialForce(ctx.BoltTensionForce)) && IsBasePlateContactGap(ctx.BasePlateContactType) && ctx.CodeType == CodeType.SP16;
	}

	public static bool CalculateUnityChecksForStandOffAnchorsInTensionExtended(IAnchorCheckResData ctx)
	{
		return IsTensionOrZeroForce(GetAxialForce(ctx.BoltTensionForce)) && IsBasePlateContactGap(ctx.BasePlateContactType) && (ctx.CodeType == CodeType.NTA || ctx.CodeType == CodeType.ACI318M);
	}

	public static bool CalculateUnityChecksForStandOffAnchorsInTension(IAnchorCheckResData ctx)
	{
		// The plain stand-off tension checks are the fallback for every code other than NTA,
		// ACI318M and SP16, and only without ASD.
		return IsTensionOrZeroForce(GetAxialForce(ctx.BoltTensionForce))
					&& IsBasePlateContactGap(ctx.BasePlateContactType)
					&& ctx.CodeType != CodeType.NTA && ctx.CodeType != CodeType.ACI318M && ctx.CodeType != CodeType.SP16 && !ctx.Asd;
	}

	public static bool CalculateUnityChecksForMortarAnchorsSNIP(IAnchorCheckResData ctx)
	{
		return IsBasePlateContactMortar(ctx.BasePlateContactType) && ctx.CodeType == CodeType.SP16;
	}

	public static bool CalculateUnityChecksForMortarAnchorsExtended(IAnchorCheckResData ctx)
	{
		return IsBasePlateContactMortar(ctx.BasePlateContactType) && (ctx.CodeType == CodeType.NTA || ctx.CodeType == CodeType.ACI318M);
	}

	public static bool CalculateUnityChecksForMortarAnchors(IAnchorCheckResData ctx)
	{
		return IsBasePlateContactMortar(ctx.BasePlateContactType) && ctx.CodeType != CodeType.NTA && ctx.CodeType != CodeType.ACI318M && ctx.CodeType != CodeType.SP16 && !ctx.Asd;
	}

	public static bool CalculateUnityChecksForDirectAnchorsExtended(IAnchorCheckResData ctx)
	{
		return IsBasePlateContactDirect(ctx.BasePlateContactType) && (ctx.CodeType == CodeType.NTA || ctx.CodeType == CodeType.ACI318M);
	}

	public static bool CalculateUnityChecksForDirectAnchors(IAnchorCheckResData ctx)
	{
		return IsBasePlateContactDirect(ctx.BasePlateContactType) && ctx.CodeType != CodeType.NTA && ctx.CodeType != CodeType.ACI318M && !ctx.Asd;
	}

	/// <summary>
	/// Stand-off shear needs positive shear and gap contact; it ignores the ASD flag and the shear
	/// transfer method.
	/// </summary>
	public static bool CalculateStandOffShearResistance(IAnchorCheckResData ctx)
	{
		return IsShearForce(ctx.BoltShearForce) && IsBasePlateContactGap(ctx.BasePlateContactType);
	}

	public static bool CalculateSteelFailureUnderShearWithLeverArm(IAnchorCheckResData ctx)
	{
		// The lever-arm steel shear check runs only when shear goes through the anchors (friction
		// or design-as-anchor) with mortar contact.
		return IsShearForce(ctx.BoltShearForce) && IsBasePlateContactMortar(ctx.BasePlateContactType) && IsShearTransferedByAnchors(ctx.ShearForceTransfer) && !ctx.Asd;
	}

	public static bool CalculateSteelFailureUnderShearWithoutLeverArm(IAnchorCheckResData ctx)
	{
		return IsShearForce(ctx.BoltShearForce) && IsBasePlateContactDirect(ctx.BasePlateContactType) && !ctx.Asd;
	}

	public static bool CalculateStandOffTensileResistance(IAnchorCheckResData ctx)
	{
		return IsTensionOrZeroForce(GetAxialForce(ctx.BoltTensionForce)) && IsBasePlateContactGap(ctx.BasePlateContactType);
	}

	/// <summary>
	/// Steel tension runs for any contact type except a gap, including zero axial force, and only
	/// without ASD.
	/// </summary>
	public static bool CalculateSteelFailureUnderTension(IAnchorCheckResData ctx)
	{
		return IsTensionOrZeroForce(GetAxialForce(ctx.BoltTensionForce)) && !IsBasePlateContactGap(ctx.BasePlateContactType) && !ctx.Asd;
	}

	public static bool CalculateStandOffCompressiveResistance(IAnchorCheckResData ctx)
	{
		// With zero rounded force both this and the stand-off tensile flag are true.
		return IsCompressionOrZeroForce(GetAxialForce(ctx.BoltTensionForce)) && IsBasePlateContactGap(ctx.BasePlateContactType);
	}

	/// <summary>
	/// Includes zero force, so a pure-shear anchor still shows its tension row.
	/// </summary>
	public static bool ShowTensionForceInAnchor(IAnchorCheckResData ctx)
	{
		return IsTensionOrZeroForce(GetAxialForce(ctx.BoltTensionForce));
	}

	public static bool ShowShearForceInAnchor(IAnchorCheckResData ctx)
	{
		return IsShearForce(ctx.BoltShearForce) && !IsShearTransferedByShearLug(ctx.ShearForceTransfer);
	}

	/// <summary>
	/// Only strictly positive moments count; a zero or negative moment disables bending.
	/// </summary>
	public static bool CalculateStandOffBendingResistance(IAnchorCheckResData ctx)
	{
		return IsMomentForce(ctx.BoltMomentForce) && IsBasePlateContactGap(ctx.BasePlateContactType);
	}

	/// <summary>
	/// The cast to IAnchorFormulasContext happens before any force test, so a ctx that lacks that
	/// interface throws InvalidCastException even when shear is zero.
	/// </summary>
	public static bool CalculateConcreteEdgeFailure(IAnchorCheckResData ctx)
	{
		IAnchorFormulasContext formCtx = GetAnchorFormulasContext(ctx);

		return
				IsShearForce(ctx.BoltShearForce) &&
				formCtx.AreBasePlatesAnchorsOfSameType && !formCtx.IsAnchorInteractingInShearWithAnchorsOfAnotherBasePlate &&
				IsConeBreakoutCheckTypeBothOrShear(formCtx.ConeBreakoutCheckType) &&
				IsShearTransferedByAnchors(ctx.ShearForceTransfer) && !ctx.Asd;
	}

	/// <summary>
	/// Pryout is gated by the tension-side interaction flag and a cone check type of Both or
	/// Tension, while concrete edge failure uses the shear-side ones.
	/// </summary>
	public static bool CalculateConcretePryoutFailure(IAnchorCheckResData ctx)
	{
		IAnchorFormulasContext formCtx = GetAnchorFormulasContext(ctx);

		return
				IsShearForce(ctx.BoltShearForce) &&
				formCtx.AreBasePlatesAnchorsOfSameType && !formCtx.IsAnchorInteractingInTensionWithAnchorsOfAnotherBasePlate &&
				IsConeBreakoutCheckTypeBothOrTension(formCtx.ConeBreakoutCheckType) && !ctx.Asd;
	}

	/// <summary>
	/// This needs strictly positive rounded tension, so a force that rounds to 0 skips the cone
	/// check even though steel tension still runs.
	/// </summary>
	public static bool CalculateConcreteConeFailure(IAnchorCheckResData ctx)
	{
		IAnchorFormulasContext formCtx = GetAnchorFormulasContext(ctx);

		return
				IsTensionForce(GetAxialForce(ctx.BoltTensionForce)) &&
				formCtx.AreBasePlatesAnchorsOfSameType && !formCtx.IsAnchorInteractingInTensionWithAnchorsOfAnotherBasePlate &&
				IsConeBreakoutCheckTypeBothOrTension(formCtx.ConeBreakoutCheckType) &&
				!ctx.Asd;
	}

	/// <summary>
	/// Blowout applies to tensile anchors whose type is neither Straight nor Hook, without ASD.
	/// </summary>
	public static bool CalculateConcreteBlowoutFailure(IAnchorCheckResData ctx)
	{
		return IsTensionForce(GetAxialForce(ctx.BoltTensionForce)) &&
				!(IsAnchorTypeStraight(ctx.AnchorType) || IsAnchorTypeHook(ctx.AnchorType)) &&
				!ctx.Asd;
	}

	/// <summary>
	/// Pullout does not look at any force: every non-straight anchor without ASD enables it.
	/// </summary>
	public static bool CalculatePulloutFailure(IAnchorCheckResData ctx)
	{
		return !IsAnchorTypeStraight(ctx.AnchorType) &&
				!ctx.Asd;
	}

	public static bool IsConeBreakoutCheckTypeBothOrTension(ConeBreakoutCheckType coneBreakoutCheckType)
	{
		// This is true only for Both or Tension.
		return coneBreakoutCheckType == ConeBreakoutCheckType.Both || coneBreakoutCheckType == ConeBreakoutCheckType.Tension;
	}

	public static bool IsConeBreakoutCheckTypeBothOrShear(ConeBreakoutCheckType coneBreakoutCheckType)
	{
		// This is true only for Both or Shear.
		return coneBreakoutCheckType == ConeBreakoutCheckType.Both || coneBreakoutCheckType == ConeBreakoutCheckType.Shear;
	}

	/// <summary>
	/// Forces below 100 in magnitude snap to the nearest multiple of 100, so tiny numerical
	/// residues decide no sign. For example, 40 becomes 0, 60 becomes 100 and -60 becomes -100. A
	/// value of exactly 100 or beyond is returned unchanged.
	/// </summary>
	public static double GetAxialForce(double calculatedAxialForce)
	{
		double axForceRoundValue = 100; //We need to round forces due to numerical problems
		if (Math.Abs(calculatedAxialForce) < axForceRoundValue)
		{
			// Math.Round defaults to round-half-to-even, so 50 gives 0.5, which rounds to 0, and
			// -30 gives -0. That still satisfies both the >= 0 and <= 0 tests.
			return Math.Round(calculatedAxialForce / axForceRoundValue) * axForceRoundValue;
		}
		return calculatedAxialForce;
	}

	private static bool IsTensionForce(double axialForce)
	{
		return axialForce > 0;
	}

	private static bool IsTensionOrZeroForce(double axialForce)
	{
		return axialForce >= 0;
	}

	private static bool IsCompressionOrZeroForce(double axialForce)
	{
		return axialForce <= 0;
	}

	private static bool IsShearForce(double shearForce)
	{
		// Strictly positive only: negative shear is treated the same as no shear.
		return shearForce > 0;
	}

	private static bool IsMomentForce(double momentForce)
	{
		return momentForce > 0;
	}

	private static bool IsAnchorTypeStraight(AnchorType anchorType)
	{
		return anchorType == AnchorType.Straight;
	}

	private static bool IsAnchorTypeHook(AnchorType anchorType)
	{
		return anchorType == AnchorType.Hook;
	}

	private static bool IsBasePlateContactGap(BasePlateContactType basePlateContact)
	{
		return basePlateContact == BasePlateContactType.Gap;
	}

	private static bool IsBasePlateContactDirect(BasePlateContactType basePlateContact)
	{
		return basePlateContact == BasePlateContactType.Direct;
	}

	private static bool IsBasePlateContactMortar(BasePlateContactType basePlateContact)
	{
		return basePlateContact == BasePlateContactType.Mortar;
	}

	private static bool IsShearTransferedByAnchors(ShearForceTransferMethods shearForceTransfer)
	{
		// Friction and DesignAsAnchor count as shear carried by the anchors; ShearLug and any
		// other value do not.
		return shearForceTransfer == ShearForceTransferMethods.Friction || shearForceTransfer == ShearForceTransferMethods.DesignAsAnchor;
	}

	private static bool IsShearTransferedByShearLug(ShearForceTransferMethods shearForceTransfer)
	{
		return shearForceTransfer == ShearForceTransferMethods.ShearLug;
	}

	private static IAnchorFormulasContext GetAnchorFormulasContext(IAnchorCheckResData ctx)
	{
		// A null ctx also fails this pattern match and throws rather than returning null.
		if (ctx is not IAnchorFormulasContext formCtx)
		{
			throw new InvalidCastException("AnchorageTypeFactory - GetAnchorFormulasContext");
		}

		return formCtx;
	}
}
