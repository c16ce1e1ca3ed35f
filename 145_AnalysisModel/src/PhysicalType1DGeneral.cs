/*
 * Base one-dimensional section holding an identifier, a material identifier and a cross-section
 * area, written as a single PROD card line. Subclasses add their own values and card layouts.
 */
namespace AnalysisModel
{
	using System;
	using System.Globalization;

	public class PhysicalType1DGeneral : AnalysisElemBase
	{
		public int ID { get; set; }

		public int IdMaterial { get; set; }

		public double AreaCrosssection { get; set; }

		public PhysicalType1DGeneral()
		{

		}

		public PhysicalType1DGeneral(PhysicalType1DGeneral src)
		{
			ID = src.ID;
			IdMaterial = src.IdMaterial;
			AreaCrosssection = src.AreaCrosssection;
		}

		public override string ToString()
		{
			string areaCrosssectionNastran = NastranFormat.DoubleToStringFormated(AreaCrosssection);
			const string FormatStr = "{0,-8}{1,8}{2,8}{3,8}";
			string retStr = string.Format(CultureInfo.InvariantCulture, FormatStr, "PROD", ID, IdMaterial, areaCrosssectionNastran);

			return retStr;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			// Only an exact PhysicalType1DGeneral can match, and the ID is ignored: the material
			// must be equal and the area within 1e-9.
			if (obj.GetType().Equals(typeof(PhysicalType1DGeneral)))
			{
				PhysicalType1DGeneral objP1 = (PhysicalType1DGeneral)obj;
				const double eps = 1.0E-9;
				if (objP1.IdMaterial == IdMaterial && GALVENO.Extension.IsEqual(AreaCrosssection, objP1.AreaCrosssection, eps))
				{
					return true;
				}
			}

			return false;
		}
	}
}
