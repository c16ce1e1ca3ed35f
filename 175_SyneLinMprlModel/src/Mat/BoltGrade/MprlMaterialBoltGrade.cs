/*
 * Bolt grade materials. MaterialBoltGrade adds Fub, Fyb and Elongation to MprlMaterialBase and
 * marks itself as a BoltGrade with country code NA. MaterialBoltGradeHKG adds Ps, Pbb and Pt for
 * the HKG code.
 */
namespace SyneLin.MprlModel.Mat.BoltGrade
{
	public class MaterialBoltGrade : SyneLin.MprlModel.Material.MprlMaterialBase, SyneLin.MprlModel.Material.IMprlMaterialBoltGrade
	{
		private double fub;
		private double fyb;
		private double elongation;

		public double Fub
		{
			get
			{
				return fub;
			}
			set
			{
				fub = value;
			}
		}

		public double Fyb
		{
			get
			{
				return fyb;
			}
			set
			{
				fyb = value;
			}
		}

		public double Elongation
		{
			get
			{
				return elongation;
			}
			set
			{
				elongation = value;
			}
		}

		public MaterialBoltGrade()
			: base()
		{
			base.MaterialType = MaterialType.BoltGrade;
			base.CountryCode = GALVENO.CountryCode.NA;
		}
	}

	public class MaterialBoltGradeHKG : MaterialBoltGrade, SyneLin.MprlModel.Material.IMprlMaterialBoltGradeHKG, SyneLin.MprlModel.Material.IMprlMaterialBoltGrade
	{
		private double myPs;
		private double myPbb;
		private double myPt;

		public double Ps
		{
			get
			{
				return myPs;
			}
			set
			{
				myPs = value;
			}
		}

		public double Pbb
		{
			get
			{
				return myPbb;
			}
			set
			{
				myPbb = value;
			}
		}

		public double Pt
		{
			get
			{
				return myPt;
			}
			set
			{
				myPt = value;
			}
		}

		public MaterialBoltGradeHKG()
			: base()
		{
			// The base constructor has already set NA. This assignment runs after it, so HKG
			// replaces NA, while MaterialType receives the same value again.
			base.MaterialType = MaterialType.BoltGrade;
			base.CountryCode = GALVENO.CountryCode.HKG;
		}
	}
}
