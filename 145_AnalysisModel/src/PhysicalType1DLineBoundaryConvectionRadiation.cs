/*
 * Line boundary section with convection and radiation, extending the general section with an
 * integer and two coefficients and printing them as one PCONB1 line.
 */
namespace AnalysisModel
{
	using System.Globalization;

	public class PhysicalType1DLineBoundaryConvectionRadiation : PhysicalType1DGeneral
	{
		private int genv;
		private double alpha;
		private double beta;

		public PhysicalType1DLineBoundaryConvectionRadiation()
		{

		}

		public PhysicalType1DLineBoundaryConvectionRadiation(PhysicalType1DLineBoundaryConvectionRadiation src) : base(src)
		{
			genv = src.genv;
			alpha = src.alpha;
			beta = src.beta;
		}

		public int Genv
		{
			get
			{
				return genv;
			}

			set
			{
				genv = value;
			}
		}

		public double Alpha
		{
			get
			{
				return alpha;
			}

			set
			{
				alpha = value;
			}
		}

		public double Beta
		{
			get
			{
				return beta;
			}

			set
			{
				beta = value;
			}
		}

		public override string ToString()
		{
			string areaCrosssectionNastran = NastranFormat.DoubleToStringFormated(AreaCrosssection);
			string alphaNastran = NastranFormat.DoubleToStringFormated(alpha);
			string betaNastran = NastranFormat.DoubleToStringFormated(beta);

			const string FormatStr = "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}";
			// All six fields are left-aligned to eight characters. Unlike the base PROD line, this
			// card has no material identifier: the area follows the ID directly, then Genv, Alpha
			// and Beta.
			string retStr = string.Format(CultureInfo.InvariantCulture, FormatStr, "PCONB1", ID, areaCrosssectionNastran, genv, alphaNastran, betaNastran);

			return retStr;
		}
	}
}
