/*
 * Creates the calculator object that runs AISC connection checks for a given subcode and requested
 * checks interface. The subcode picks the LRFD or ASD branch, then T is matched by exact type
 * against six interfaces. Each match returns a new instance.
 */
using GALVENO.Common;
using PrideZa.ConnectionCheckAISC;
using PrideZa.ConnectionCheckAISC.Calculators_Refactored;
using PrideZa.ConnectionCheckAISC.Calculators_Refactored.Anchor;
using PrideZa.ConnectionCheckAISC.Calculators_Refactored.Bolt;
using PrideZa.ConnectionCheckAISC.Calculators_Refactored.SlipResistantBolt;

namespace PrideZa.ConnectionCheckAISC;

public static class AiscSubcodeChecksFactory
{
	public static T GetChecks<T>(GALVENO.StructModel.CodeEditions.AmericanSubcode subcode)
	{
		if (subcode.IsLRFD())
		{
			if (typeof(T) == typeof(IStandOffAnchorSubcodeChecksAISC))
			{
				// The cast goes through object because C# won't convert a concrete class straight
				// to an unconstrained type parameter T.
				return (T)(object)new StandOffAnchorChecksLRFD();
			}
			if (typeof(T) == typeof(IBoltSubcodeChecksAISC))
			{
				return (T)(object)new BoltChecksLRFD();
			}
			if (typeof(T) == typeof(ISlipResistantBoltSubcodeChecksAISC))
			{
				return (T)(object)new SlipResistantBoltChecksLRFD();
			}
			if (typeof(T) == typeof(IWeldSubcodeChecksAISC))
			{
				return (T)(object)new WeldChecksLRFD();
			}
			if (typeof(T) == typeof(ICrtBlockSubcodeChecksAISC))
			{
				return (T)(object)new CrtBlockChecksLRFD();
			}
			if (typeof(T) == typeof(IBasePlateShearSubcodeChecksAISC))
			{
				return (T)(object)new BasePlateShearChecksLRFD();
			}
		}
		else if (subcode.IsASD())
		{
			if (typeof(T) == typeof(IStandOffAnchorSubcodeChecksAISC))
			{
				return (T)(object)new StandOffAnchorChecksASD();
			}
			if (typeof(T) == typeof(IBoltSubcodeChecksAISC))
			{
				return (T)(object)new BoltChecksASD();
			}
			if (typeof(T) == typeof(ISlipResistantBoltSubcodeChecksAISC))
			{
				return (T)(object)new SlipResistantBoltChecksASD();
			}
			if (typeof(T) == typeof(IWeldSubcodeChecksAISC))
			{
				return (T)(object)new WeldChecksASD();
			}
			if (typeof(T) == typeof(ICrtBlockSubcodeChecksAISC))
			{
				return (T)(object)new CrtBlockChecksASD();
			}
			if (typeof(T) == typeof(IBasePlateShearSubcodeChecksAISC))
			{
				return (T)(object)new BasePlateShearChecksASD();
			}
		}
		// Reached when the subcode is neither LRFD nor ASD or T matches none of the six
		// interfaces. For an interface T, the caller gets null, not an exception.
		return default(T);
	}
}
