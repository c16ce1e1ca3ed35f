using System;
using System.Collections.Generic;
using System.Windows;
using System.Xml.Serialization;
using SyneLin.OpenModel.Result;

namespace SyneLin.OpenModel.Concrete.CheckResult
{
	/// <summary>
	/// Kind of a check result.
	/// </summary>
	public enum CheckResultType
	{
		ShearVedResistanceEc2,
		TorsionTedResistanceEc2,
		InteractionVTEc2,
		StressLimitationEc2,
	}

	/// <summary>
	/// What a stress limitation result checks.
	/// </summary>
	public enum TypeSLSLimitStressCheck
	{
		ConcreteCompression,
		ConcreteTension,
		ReinforcementTension,
	}

	/// <summary>
	/// A non-conformity a check found, by the Guid of its issue.
	/// </summary>
	public class NonConformity
	{
		public Guid Guid { get; set; }
	}

	/// <summary>
	/// Results of the checks of a section: one ConcreteCheckResults for each extreme of the section.
	/// </summary>
	public class SectionConcreteCheckResult
	{
		public int SectionId { get; set; }

		public List<ConcreteCheckResults> ExtremeResults { get; set; } = new List<ConcreteCheckResults>();
	}

	/// <summary>
	/// Results of the checks of one extreme.
	/// </summary>
	public class ConcreteCheckResults
	{
		/// <summary>
		/// The governing value of each kind of check of the extreme.
		/// </summary>
		public ConcreteCheckResultOverall Overall { get; set; } = new ConcreteCheckResultOverall();

		public List<ConcreteCheckResult> CheckResults { get; set; } = new List<ConcreteCheckResult>();
	}

	/// <summary>
	/// The overall checks of an extreme.
	/// </summary>
	public class ConcreteCheckResultOverall
	{
		public List<ConcreteCheckResultOverallItem> Checks { get; set; } = new List<ConcreteCheckResultOverallItem>();
	}

	/// <summary>
	/// The governing check value of one kind of check (1.0 is the limit).
	/// </summary>
	public class ConcreteCheckResultOverallItem
	{
		public CheckResultType ResultType { get; set; }

		public double CheckValue { get; set; }
	}

	/// <summary>
	/// Results of one kind of check.
	/// </summary>
	public class ConcreteCheckResult
	{
		public CheckResultType ResultType { get; set; }

		public List<ConcreteCheckResultBase> CheckResults { get; set; } = new List<ConcreteCheckResultBase>();
	}

	/// <summary>
	/// Result of a check for one combination: the forces checked and the non-conformities found.
	/// </summary>
	[XmlInclude(typeof(ConcreteULSCheckResultShearEc2))]
	[XmlInclude(typeof(ConcreteULSCheckResultTorsionEc2))]
	[XmlInclude(typeof(ConcreteULSCheckResultInteractionEc2))]
	[XmlInclude(typeof(ConcreteSLSCheckResultStressLimitationEc2))]
	public abstract class ConcreteCheckResultBase
	{
		public CombinationType CombiType { get; set; }

		public ResultOfInternalForces InternalForces { get; set; }

		public List<NonConformity> NonConformities { get; set; } = new List<NonConformity>();
	}

	/// <summary>
	/// Shear check (EN 1992-1-1, 6.2).
	/// </summary>
	public class ConcreteULSCheckResultShearEc2 : ConcreteCheckResultBase
	{
		public double Ved { get; set; }
		public double D { get; set; }
		public double Z { get; set; }
		public double Bw { get; set; }
		public double Asw { get; set; }
		public double Theta { get; set; }
		public double Vrdc { get; set; }
		public double Vrdmax { get; set; }
		public double Vrds { get; set; }
		public double Vrd { get; set; }
	}

	/// <summary>
	/// Torsion check (EN 1992-1-1, 6.3).
	/// </summary>
	public class ConcreteULSCheckResultTorsionEc2 : ConcreteCheckResultBase
	{
		public double Ted { get; set; }
		public double Uk { get; set; }
		public double Ak { get; set; }
		public double Te { get; set; }
		public double Asl { get; set; }
		public double Asp { get; set; }
		public double Asw { get; set; }
		public double Trdc { get; set; }
		public double Trdmax { get; set; }
		public double Trds { get; set; }
		public double Trd { get; set; }
	}

	/// <summary>
	/// Check of shear and torsion together (EN 1992-1-1, 6.3.2).
	/// </summary>
	public class ConcreteULSCheckResultInteractionEc2 : ConcreteCheckResultBase
	{
		public double Condition1 { get; set; }
		public double Condition2 { get; set; }
		public double Fstl { get; set; }
		public double FstlMax { get; set; }
		public double Fstw { get; set; }
		public double FstwMax { get; set; }
	}

	/// <summary>
	/// Stress limitation check (EN 1992-1-1, 7.2).
	/// </summary>
	public class ConcreteSLSCheckResultStressLimitationEc2 : ConcreteCheckResultBase
	{
		public TypeSLSLimitStressCheck TypeCheck { get; set; }
		public double Stress { get; set; }
		public double LimitStress { get; set; }
		public List<CheckResultPointReinforcement> Reinforcements { get; set; } = new List<CheckResultPointReinforcement>();
	}

	/// <summary>
	/// Stress of the reinforcement at a point of the cross-section.
	/// </summary>
	public class CheckResultPointReinforcement
	{
		public Point Point2D { get; set; }
		public double Stress { get; set; }
	}
}
