using CI.Geometry;
using GALVENO.Services.ServiceContracts;
using GALVENO.StructModel.Libraries.Material;

namespace GALVENO.Services.Concrete.ReinforcedSection
{
	/// <summary>
	/// Shear reinforcement added to a section by its values (IReinforcedSection.AddShearReinforcement).
	/// </summary>
	public class TransverseBar : ITransverseBar
	{
		public TransverseBar(double diameter, double cover, double angleOfTransvReinf, double angleOfCompressedConcrete, int numberOfShearPlanes)
		{
			Diameter = diameter;
			Cover = cover;
			AngleOfTransvReinf = angleOfTransvReinf;
			AngleOfCompressedConcrete = angleOfCompressedConcrete;
			NumberOfShearPlanes = numberOfShearPlanes;
		}

		public double Diameter { get; }

		public double Cover { get; }

		public double AngleOfTransvReinf { get; }

		public double AngleOfCompressedConcrete { get; }

		public int NumberOfShearPlanes { get; }

		public IMaterial Material { get; set; }
	}

	/// <summary>
	/// A longitudinal bar added to a section at a point (IReinforcedSection.AddLongitudinalRebar).
	/// </summary>
	public class LongitudinalReinforcement : ILongitudinalReinforcement
	{
		public LongitudinalReinforcement(PointD position, double diameter)
		{
			Position = position;
			Diameter = diameter;
		}

		public PointD Position { get; }

		public double Diameter { get; }
		public IMaterial Material { get; set; }
	}

	/// <summary>
	/// A layer of bars added along a line of the cross-section (IReinforcedSection.AddRebarLayer).
	/// </summary>
	public class LongitudinalReinforcementLayer : ILongitudinalReinforcementLayer
	{
		public LongitudinalReinforcementLayer(ICrossSectionLine crossSectionLine, double diameter, double startCover, double endCover)
		{
			CrossSectionLine = crossSectionLine;
			Diameter = diameter;
			StartCover = startCover;
			EndCover = endCover;
		}

		public ICrossSectionLine CrossSectionLine { get; }

		public double Diameter { get; }

		public double StartCover { get; }

		public double EndCover { get; }
	}
}
