/*
 * Holds the section values of a simple bar and writes them as a three-line PBAR property card in
 * eight-character fields, with the first two lines ending in a "+" continuation marker. The
 * identifier, material and area come from PhysicalType1DGeneral, and the inertia moments, unit
 * length weight and shear factors are added here. Equality compares the material, the area and
 * three of the inertia moments within 1e-9.
 */
using System;
using System.Globalization;

namespace AnalysisModel
{
	[Serializable]
	public class PhysicalType1D : PhysicalType1DGeneral
	{
		/// <summary>
		/// This field is only ever set to zero, so the second card line always carries eight 0.000
		/// entries.
		/// </summary>
		private double stressCoeff;

		/// <summary>
		/// Both shear factors start at 1.0, and every other value stays at zero.
		/// </summary>
		public PhysicalType1D()
		{
			this.stressCoeff = 0;
			ShearFactorZ = 1.0;
			ShearFactorY = 1.0;
		}

		public PhysicalType1D(PhysicalType1D src)
		{
			AreaCrosssection = src.AreaCrosssection;
			IdMaterial = src.IdMaterial;
			Izz = src.Izz;
			Iyy = src.Iyy;
			Iyz = src.Iyz;
			Ixx = src.Ixx;
			UnitLengthWeight = src.UnitLengthWeight;
			ShearFactorZ = src.ShearFactorZ;
			ShearFactorY = src.ShearFactorY;
		}

		public double Izz { get; set; }

		public double Iyy { get; set; }

		public double Iyz { get; set; }

		public double Ixx { get; set; }

		public double LocalAxisIy { get; set; }

		public double LocalAxisIz { get; set; }

		public double UnitLengthWeight { get; set; }

		public double ShearFactorZ { get; set; }

		public double ShearFactorY { get; set; }

		public override string ToString()
		{
			// A torsion constant within 1e-10 of zero is replaced by Iyy + Izz on output only. For
			// example, Iyy 2.0, Izz 3.0 and Ixx 0 print 5.0, while Equals still compares the
			// stored zero.
			double ixx = Ixx;

			if (GALVENO.Extension.IsEqual(ixx, 0.0, 1e-10))
			{
				ixx = Iyy + Izz;
			}

			string areaCrosssectionNastran = NastranFormat.DoubleToStringFormated(AreaCrosssection);
			string izzNastran = NastranFormat.DoubleToStringFormated(Izz);
			string iyyNastran = NastranFormat.DoubleToStringFormated(Iyy);
			string ixxNastran = NastranFormat.DoubleToStringFormated(ixx);
			string iyzNastran = NastranFormat.DoubleToStringFormated(Iyz);
			string unitLengthWeightNastran = NastranFormat.DoubleToStringFormated(UnitLengthWeight);
			string shearFactorZNastran = NastranFormat.DoubleToStringFormated(ShearFactorY);
			string shearFactorYNastran = NastranFormat.DoubleToStringFormated(ShearFactorZ);

			const string FormatStr1 = "{0,-8}{1,8}{2,8}{3,8}{4,8}{5,8}{6,8}{7,8}{8,8}{9,8}";
			// The keyword is left-aligned and the other fields are right-aligned to eight
			// characters, followed by an empty field and then "+" to continue.
			string retStr1 = string.Format(CultureInfo.InvariantCulture, FormatStr1, "PBAR", ID, IdMaterial, areaCrosssectionNastran, izzNastran, iyyNastran, ixxNastran, unitLengthWeightNastran, string.Empty, "+");

			const string FormatStr2 = "{0,-8}{1,-8:0.000}{2,-8:0.000}{3,-8:0.000}{4,-8:0.000}{5,-8:0.000}{6,-8:0.000}{7,-8:0.000}{8,-8:0.000}{9,8}";
			string retStr2 = string.Format(CultureInfo.InvariantCulture, FormatStr2, "+", stressCoeff, stressCoeff, stressCoeff, stressCoeff, stressCoeff, stressCoeff, stressCoeff, stressCoeff, "+");

			const string FormatStr3 = "{0,-8}{1,-8:0.000}{2,-8:0.000}{3,8}";
			// The 0.000 format has no effect on these arguments because they are already strings.
			// This line takes ShearFactorY first, then ShearFactorZ, then Iyz, and it has no
			// trailing "+", so the card ends here.
			string retStr3 = string.Format(CultureInfo.InvariantCulture, FormatStr3, "+", shearFactorZNastran, shearFactorYNastran, iyzNastran);

			string retStr = retStr1 + "\n" + retStr2 + "\n" + retStr3;

			return retStr;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			// The GetType check rejects subclasses as well as other types. Iyz, the local axes,
			// the weight, the shear factors and the ID take no part in equality.
			if (obj.GetType().Equals(typeof(PhysicalType1D)))
			{
				PhysicalType1D objP1 = (PhysicalType1D)obj;
				const double eps = 1.0E-9;
				if (objP1.IdMaterial == IdMaterial
					&& GALVENO.Extension.IsEqual(AreaCrosssection, objP1.AreaCrosssection, eps)
					&& GALVENO.Extension.IsEqual(Ixx, objP1.Ixx, eps)
					&& GALVENO.Extension.IsEqual(Iyy, objP1.Iyy, eps)
					&& GALVENO.Extension.IsEqual(Izz, objP1.Izz, eps))
				{
					return true;
				}
			}

			return false;
		}
	}
}
