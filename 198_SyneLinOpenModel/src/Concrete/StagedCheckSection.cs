using System.Collections.Generic;
using SyneLin.OpenModel.Concrete.Load;
using SyneLin.OpenModel.Result;

namespace SyneLin.OpenModel.Concrete
{
	/// <summary>
	/// Section of a checked member, with its reinforced cross-section, the loading of its
	/// construction stages and the extremes of internal forces it is checked for.
	/// </summary>
	public class StagedCheckSection : OpenElementId
	{
		public string Description { get; set; }

		public ReferenceElement CheckMember { get; set; }

		public ReferenceElement ReinfSection { get; set; }

		public StagesLoading StagesLoading { get; set; }

		public List<StagedCheckSectionExtreme> Extremes { get; set; } = new List<StagedCheckSectionExtreme>();
	}

	/// <summary>
	/// Internal forces of one extreme at a time, for each kind of combination (null: not checked).
	/// </summary>
	public class StagedCheckSectionExtreme
	{
		public double Time { get; set; }

		public LoadingULS Fundamental { get; set; }

		public LoadingULS Accidental { get; set; }

		public LoadingSLS Characteristic { get; set; }

		public LoadingSLS Frequent { get; set; }

		public LoadingSLS QuasiPermanent { get; set; }
	}

	/// <summary>
	/// Internal forces of an ultimate limit state: from the permanent and from the variable loads.
	/// </summary>
	public class LoadingULS
	{
		public ResultOfInternalForces InternalForces { get; set; }

		public ResultOfInternalForces InternalForcesVariable { get; set; }
	}

	/// <summary>
	/// Internal forces of a serviceability limit state: from the permanent and from the variable loads.
	/// </summary>
	public class LoadingSLS
	{
		public ResultOfInternalForces InternalForces { get; set; }

		public ResultOfInternalForces InternalForcesVariable { get; set; }
	}
}

namespace SyneLin.OpenModel.Concrete.Load
{
	/// <summary>
	/// Kind of the load a part of the internal forces comes from.
	/// </summary>
	public enum LoadType
	{
		Permanent,
		Variable,
		Shrinkage,
		Relaxation,
		PrimaryPrestress,
		SecondaryPrestress,
	}

	/// <summary>
	/// How the prestressing of a section is given.
	/// </summary>
	public enum PrestressInputType
	{
		CssComponents,
		Tendons,
	}

	/// <summary>
	/// How the stresses of the construction stages act on the section.
	/// </summary>
	public enum CssEffectType
	{
		DecompressionBeforeLoading,
		StressesFromStages,
	}

	/// <summary>
	/// Loading of a check section's construction stages: prestressing and the loads on its
	/// cross-section components and tendons.
	/// </summary>
	public class StagesLoading
	{
		public PrestressInputType PrestressInputType { get; set; }

		public CssEffectType CssEffectType { get; set; }

		public List<PrestressLoading> PrestressLoad { get; set; } = new List<PrestressLoading>();

		public List<CssComponentLoading> CssComponentLoad { get; set; } = new List<CssComponentLoading>();

		public List<TendonComponentLoading> TendonComponentLoad { get; set; } = new List<TendonComponentLoading>();
	}

	/// <summary>
	/// Primary and secondary forces of the prestressing at a time.
	/// </summary>
	public class PrestressLoading
	{
		public double Time { get; set; }

		public ResultOfInternalForces PrimaryForces { get; set; }

		public ResultOfInternalForces SecondaryForces { get; set; }
	}

	/// <summary>
	/// Loading of a cross-section component (by its Id) in time.
	/// </summary>
	public class CssComponentLoading
	{
		public int Id { get; set; }

		public List<CssComponentTimeLoading> Loading { get; set; } = new List<CssComponentTimeLoading>();
	}

	public class CssComponentTimeLoading
	{
		public double Time { get; set; }

		public ResultOfInternalForces Loading { get; set; }
	}

	/// <summary>
	/// Loading of a tendon (by its Id).
	/// </summary>
	public class TendonComponentLoading
	{
		public int Id { get; set; }

		public TendonStressLoading Loading { get; set; }
	}

	/// <summary>
	/// Stress of a tendon in time.
	/// </summary>
	public class TendonStressLoading
	{
		public List<TendonTimeStressLoading> Stresses { get; set; } = new List<TendonTimeStressLoading>();
	}

	public class TendonTimeStressLoading
	{
		public double Time { get; set; }

		public double Stress { get; set; }
	}
}
