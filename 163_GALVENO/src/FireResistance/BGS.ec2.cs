/*
 * Declares a two-value Mode, a bit-flag ReinforcementFlags and a factory interface that builds a
 * result check from input parameters and a combination type, with obsolete-member warnings 612 and
 * 618 suppressed until the closing restore.
 */
#pragma warning disable 612, 618

namespace FireResistance
{
    using System;
    using GALVENO.Services.Concrete;
    using GALVENO.Analysis;
    using GALVENO.Geometry;
    using GALVENO.Math;
    using GALVENO.Results;
    using GALVENO.Results.Checks;
    using GALVENO.Results.Reinforcement;
    using GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2;

	internal enum Mode : uint
	{
		Disabled = 0u,
		Enabled = 1u,
	}

	/// <summary>
	/// Each member is one bit, so members combine with OR, and no member uses bit value 8.
	/// </summary>
	[Flags()]
	internal enum ReinforcementFlags : uint
	{
		Flag1 = 1u,
		Flag2 = 2u,
		Flag3 = 4u,
		Flag4 = 16u,
		Flag5 = 32u,
		Flag6 = 64u,
		Flag7 = 128u,
		Flag8 = 256u,
		Flag9 = 512u,
		Flag10 = 1024u,
		Flag11 = 2048u,
		Flag12 = 4096u,
		Flag13 = 8192u,
	}

	internal interface ICombinationCheckFactory
	{
		IResultCheckBase CreateCheck(ICalculationInputParam inputParam, CombinationType combinationType);
	}
}
#pragma warning restore 612, 618
