using PrideZa.ZennefenLink.Identifiers;

namespace PrideZa.ZennefenLink.BimApi
{
	/// <summary>Internal forces of a member under a loading at a section (relative position 0..1).</summary>
	public class RFEMSectionResult
	{
		public double Section { get; set; }

		public LoadIdentifier Loading { get; set; }

		public double N { get; set; }

		public double Vy { get; set; }

		public double Vz { get; set; }

		public double Mt { get; set; }

		public double My { get; set; }

		public double Mz { get; set; }

		/// <summary>The forces at the section between two results of the same loading, linearly interpolated.</summary>
		public static RFEMSectionResult Interpolate(RFEMSectionResult start, RFEMSectionResult end, double section)
		{
			double span = end.Section - start.Section;
			double t = span == 0 ? 0 : (section - start.Section) / span;
			return new RFEMSectionResult
			{
				Section = section,
				Loading = start.Loading,
				N = start.N + (end.N - start.N) * t,
				Vy = start.Vy + (end.Vy - start.Vy) * t,
				Vz = start.Vz + (end.Vz - start.Vz) * t,
				Mt = start.Mt + (end.Mt - start.Mt) * t,
				My = start.My + (end.My - start.My) * t,
				Mz = start.Mz + (end.Mz - start.Mz) * t,
			};
		}
	}
}
