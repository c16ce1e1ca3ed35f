using System;
using CI.Geometry;
using GALVENO.DataModel;
using GALVENO.StructModel.Libraries.Material;

namespace GALVENO.Services.Concrete.ReinforcedSection
{
	/// <summary>
	/// Creates the longitudinal reinforcement of a section for COM callers: single bars (and the
	/// meshes of slabs, not available here).
	/// </summary>
	public class LongReinfLayerCreator : ILongReinfLayerCreatorCom
	{
		public LongReinfLayerCreator(IContainerStorage containerStorage)
		{
			ContainerStorage = containerStorage;
		}

		/// <summary>
		/// The storage the creator works in (null when none is given).
		/// </summary>
		protected IContainerStorage ContainerStorage { get; }

		/// <summary>
		/// Puts one bar of the diameter and steel at (x, y) of the section's plane; false when the
		/// section is not a reinforced section the bar can be put into.
		/// </summary>
		public bool AddNewSingleBarLayerCom(double x, double y, double diameter, IMaterialCom material, IReinforcedSectionCom reinfSection)
		{
			if (!(reinfSection is IReinforcedSection section))
			{
				return false;
			}

			section.AddLongitudinalRebar(new LongitudinalReinforcement(new PointD(x, y), diameter) { Material = material as IMaterial });
			return true;
		}

		/// <summary>
		/// The two-way mesh of a slab. Its bar group (spacing, angle, cover, upper/lower, main or
		/// distribution bars) has no kind in the section's contract, and no file shows one, so
		/// none is made up here.
		/// </summary>
		public bool AddLayerTwoWaySlabCom(double distBars, double diameter, IMaterialCom material, double angle, double cover, bool upper, bool mainBars, IReinforcedSectionCom reinfSection)
		{
			throw new NotSupportedException("The mesh of a two-way slab is not available.");
		}
	}

	/// <summary>
	/// Creates the stirrups of a section from its longitudinal bars for COM callers
	/// (IReinfEasySectionCreatorCom: the stirrup's outline round the bars, which no file shows,
	/// see StirrupShapeGenerator).
	/// </summary>
	public class ReinfEasySectionCreator
	{
	}

	/// <summary>
	/// Creates the transverse bars of a section for COM callers (ITransverseReinfCssCreatorCom).
	/// </summary>
	public class TransverseReinfCssCreator
	{
		public TransverseReinfCssCreator(IContainerStorage containerStorage)
		{
			ContainerStorage = containerStorage;
		}

		/// <summary>
		/// The storage the creator works in (null when none is given).
		/// </summary>
		protected IContainerStorage ContainerStorage { get; }
	}

	/// <summary>
	/// Creates the tendons and ducts of a section for COM callers.
	/// </summary>
	public class TendonsCssCreator
	{
		public TendonsCssCreator(IContainerStorage containerStorage)
		{
			ContainerStorage = containerStorage;
		}

		/// <summary>
		/// The storage the creator works in (null when none is given).
		/// </summary>
		protected IContainerStorage ContainerStorage { get; }
	}
}
