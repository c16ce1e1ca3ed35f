using System;
using System.Linq;
using SyneLin.MprlModel.DataContract;
using SyneLin.MprlModel.Mat.BoltGrade;
using SyneLin.MprlModel.Material;

namespace SyneLin.MprlModel.Tables
{
	public partial class MprlElementDataConverter
	{
		/// <summary>
		/// Converts <see cref="MprlElementData"/> into a bolt grade; a record with the HKG values
		/// (Ps, Pbb, Pt) gives the HKG grade. Null when a required value is missing.
		/// </summary>
		private static IMprlElement ConvertMaterialBoltGrade(MprlElementData source)
		{
			PropertyDescriptor cc = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterial.CountryCode");
			PropertyDescriptor fub = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialBoltGrade.Fub");
			PropertyDescriptor fyb = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialBoltGrade.Fyb");
			PropertyDescriptor elongation = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialBoltGrade.Elongation");
			if (cc == null || fub == null || fyb == null || elongation == null)
			{
				return null;
			}

			MaterialBoltGrade material;
			PropertyDescriptor ps = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialBoltGradeHKG.Ps");
			if (ps != null)
			{
				PropertyDescriptor pbb = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialBoltGradeHKG.Pbb");
				PropertyDescriptor pt = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialBoltGradeHKG.Pt");
				if (pbb == null || pt == null)
				{
					return null;
				}

				material = new MaterialBoltGradeHKG() { Ps = (double)ps.Value, Pbb = (double)pbb.Value, Pt = (double)pt.Value };
			}
			else
			{
				material = new MaterialBoltGrade();
			}

			PropertyDescriptor e = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterial.E");
			PropertyDescriptor g = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterial.G");
			PropertyDescriptor poisson = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterial.Poisson");
			PropertyDescriptor unitMass = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterial.UnitMass");
			if (e == null || g == null || poisson == null || unitMass == null)
			{
				return null;
			}

			material.Fub = (double)fub.Value;
			material.Fyb = (double)fyb.Value;
			material.Elongation = (double)elongation.Value;
			material.Name = source.Name;
			material.CountryCode = (GALVENO.CountryCode)Enum.Parse(typeof(GALVENO.CountryCode), cc.Value as string);
			material.E = (double)e.Value;
			material.G = (double)g.Value;
			material.Poisson = (double)poisson.Value;
			material.UnitMass = (double)unitMass.Value;
			material.UniqueElementId = source.UniqueElementId == Guid.Empty ? Guid.NewGuid() : source.UniqueElementId;
			material.DatabaseTableUniqueId = source.DatabaseTableUniqueId;
			return material;
		}
	}
}
