/*
 * Turns a serialized element record, made of a name, identifiers and a list of named property
 * descriptors, into a country-specific steel material object. The method reads the country-code
 * descriptor, parses it into a CountryCode value and picks a branch that builds the matching
 * material type and copies that code's strength values, giving fixed defaults to the optional
 * factors. Once a branch has built an object, the elastic and thermal properties shared by every
 * steel type are copied, and then the name and identifiers. If any required descriptor is missing
 * at either stage, the method returns null rather than a partly filled object.
 */
using System;
using System.Linq;
using SyneLin.MprlModel;
using SyneLin.MprlModel.Material;
using SyneLin.MprlModel.Material.Steel;
using GALVENO;
using SyneLin.MprlModel.Material.AS;
using SyneLin.MprlModel.Material.IS;

namespace SyneLin.MprlModel.Tables
{
public partial class MprlElementDataConverter
{
	/// <summary>
	/// Builds the steel material described by source, or returns null when the country descriptor
	/// is missing, the parsed code has no branch here, or a required descriptor is absent. The
	/// lookups match names exactly and use the first match, so duplicate names after the first are
	/// ignored. Each (double) cast expects the descriptor's Value to hold a double; any other
	/// content makes the cast throw instead of returning null.
	/// </summary>
	static SyneLin.MprlModel.IMprlElement ConvertMaterialSteel(SyneLin.MprlModel.DataContract.MprlElementData source)
	{
		// Without a country code no branch can be chosen, so the record is treated as not
		// convertible and null is returned at once.
		SyneLin.MprlModel.DataContract.PropertyDescriptor pdMaterialCode = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterial.CountryCode");
		if (pdMaterialCode == null)
			return null;

		// Stays null when the parsed code matches none of the cases below, which skips the
		// shared-property block and makes the method return null.
		IMprlElement resultMaterial = null;

		// Enum.Parse is case-sensitive, accepts member names or numeric strings, and throws on an
		// unknown name. If Value is not a string, the as cast yields null and Parse throws. Bad
		// text therefore raises an exception, while a missing descriptor returns null.
		GALVENO.CountryCode countryCode = (CountryCode)Enum.Parse(typeof(CountryCode), pdMaterialCode.Value as string);
		switch (countryCode)
		{
			// The Eurocode branch needs all four strengths, fu, fu40, fy and fy40. If any one is
			// absent, the method returns before assigning a value.
			case (CountryCode.CountryEC):
				{
					IMprlMaterialSteelECEN materialCEN = new MprlMaterialSteelECEN();

					SyneLin.MprlModel.DataContract.PropertyDescriptor pdfu = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialSteelECEN.fu");
					SyneLin.MprlModel.DataContract.PropertyDescriptor pdfu40 = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialSteelECEN.fu40");
					SyneLin.MprlModel.DataContract.PropertyDescriptor pdfy = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialSteelECEN.fy");
					SyneLin.MprlModel.DataContract.PropertyDescriptor pdfy40 = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialSteelECEN.fy40");
					if (pdfu == null || pdfu40 == null || pdfy == null || pdfy40 == null)
						return null;

					materialCEN.fu = (double)pdfu.Value;
					materialCEN.fu40 = (double)pdfu40.Value;
					materialCEN.fy = (double)pdfy.Value;
					materialCEN.fy40 = (double)pdfy40.Value;

					SyneLin.MprlModel.DataContract.PropertyDescriptor pdGammaOVfu = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialSteelECEN.GammaOVfu");
					SyneLin.MprlModel.DataContract.PropertyDescriptor pdGammaOVfy = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialSteelECEN.GammaOVfy");
					// The two overstrength factors are optional and default to 1.25 when their
					// descriptors are absent. A value that is present is used as stored, even
					// zero.
					materialCEN.GammaOVfu = pdGammaOVfu != null ? (double)pdGammaOVfu.Value : 1.25;
					materialCEN.GammaOVfy = pdGammaOVfy != null ? (double)pdGammaOVfy.Value : 1.25;

					resultMaterial = materialCEN as IMprlElement;
					break;
				}
			// The SIA branch needs the same four strengths as the Eurocode branch but reads no
			// overstrength factors, so those are left as the new object holds them.
			case (CountryCode.CountrySIA):
				{
					IMprlMaterialSteelSIA materialSIA = new MprlMaterialSteelSIA();

					SyneLin.MprlModel.DataContract.PropertyDescriptor pdfu = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialSteelSIA.fu");
					SyneLin.MprlModel.DataContract.PropertyDescriptor pdfu40 = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialSteelSIA.fu40");
					SyneLin.MprlModel.DataContract.PropertyDescriptor pdfy = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialSteelSIA.fy");
					SyneLin.MprlModel.DataContract.PropertyDescriptor pdfy40 = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialSteelSIA.fy40");
					if (pdfu == null || pdfu40 == null || pdfy == null || pdfy40 == null)
						return null;

					materialSIA.fu = (double)pdfu.Value;
					materialSIA.fu40 = (double)pdfu40.Value;
					materialSIA.fy = (double)pdfy.Value;
					materialSIA.fy40 = (double)pdfy40.Value;

					resultMaterial = materialSIA as IMprlElement;
					break;
				}
			// Only fu and fy are required here. Ry and Rt are optional and default to 1.5 and 1.2.
			case (CountryCode.CountryASTM):
				{
					IMprlMaterialSteelASTM materialASTM = new MprlMaterialSteelASTM();

					SyneLin.MprlModel.DataContract.PropertyDescriptor pdfu = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialSteelASTM.fu");
					SyneLin.MprlModel.DataContract.PropertyDescriptor pdfy = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialSteelASTM.fy");
					if (pdfu == null || pdfy == null)
						return null;

					materialASTM.fu = (double)pdfu.Value;
					materialASTM.fy = (double)pdfy.Value;

					SyneLin.MprlModel.DataContract.PropertyDescriptor pdRy = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialSteelASTM.Ry");
					SyneLin.MprlModel.DataContract.PropertyDescriptor pdRt = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialSteelASTM.Rt");
					materialASTM.Ry = pdRy != null ? (double)pdRy.Value : 1.5;
					materialASTM.Rt = pdRt != null ? (double)pdRt.Value : 1.2;

					resultMaterial = materialASTM as IMprlElement;
					break;
				}
            // Same shape as the ASTM branch, but both optional factors default to 1.1.
            case (CountryCode.CountryCAN):
				{
					IMprlMaterialSteelCAN materialCAN = new MprlMaterialSteelCAN();

					SyneLin.MprlModel.DataContract.PropertyDescriptor pdfu = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialSteelCAN.fu");
					SyneLin.MprlModel.DataContract.PropertyDescriptor pdfy = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialSteelCAN.fy");
					if (pdfu == null || pdfy == null)
						return null;

					materialCAN.fu = (double)pdfu.Value;
					materialCAN.fy = (double)pdfy.Value;

					SyneLin.MprlModel.DataContract.PropertyDescriptor pdRy = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialSteelCAN.Ry");
					SyneLin.MprlModel.DataContract.PropertyDescriptor pdRt = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialSteelCAN.Rt");
					materialCAN.Ry = pdRy != null ? (double)pdRy.Value : 1.1;
					materialCAN.Rt = pdRt != null ? (double)pdRt.Value : 1.1;

					resultMaterial = materialCAN as IMprlElement;
					break;
				}
			case (CountryCode.CountryAS):
				{
					IMprlMaterialSteelAUS materialAUS = new MprlMaterialSteelAUS();

					SyneLin.MprlModel.DataContract.PropertyDescriptor pdfu = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialSteelAUS.fu");
					SyneLin.MprlModel.DataContract.PropertyDescriptor pdfy = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialSteelAUS.fy");
					// The strength list is looked up before the required check but assigned only
					// after it. When absent it becomes an empty string. A non-string Value makes
					// the (string) cast throw.
					SyneLin.MprlModel.DataContract.PropertyDescriptor pdMaterialStrengthList = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialSteelAUS.MaterialStrengthList");
					if (pdfu == null || pdfy == null)
						return null;

					materialAUS.fu = (double)pdfu.Value;
					materialAUS.fy = (double)pdfy.Value;
					materialAUS.MaterialStrengthList = pdMaterialStrengthList != null ? (string)pdMaterialStrengthList.Value : string.Empty;

					// The local names say GammaOV, but these descriptors are PhiOMFy and PhiOMFu.
					// Note which descriptor feeds which property when editing. Both default to
					// 1.3.
					SyneLin.MprlModel.DataContract.PropertyDescriptor pdGammaOVfy = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialSteelAUS.PhiOMFy");
					SyneLin.MprlModel.DataContract.PropertyDescriptor pdGammaOVfu = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialSteelAUS.PhiOMFu");
					materialAUS.PhiOMFy = pdGammaOVfy != null ? (double)pdGammaOVfy.Value : 1.3;
					materialAUS.PhiOMFu = pdGammaOVfu != null ? (double)pdGammaOVfu.Value : 1.3;

					resultMaterial = materialAUS as IMprlElement;
					break;
				}
			// The Russian branch requires Run, Ryn and GammaM instead of fu and fy. The strength
			// list and the overstrength factors are optional.
			case (CountryCode.CountryRUS):
				{
					IMprlMaterialSteelRUS materialRUS = new MprlMaterialSteelRUS();

					SyneLin.MprlModel.DataContract.PropertyDescriptor pdRun = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialSteelRUS.Run");
					SyneLin.MprlModel.DataContract.PropertyDescriptor pdRyn = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialSteelRUS.Ryn");
					SyneLin.MprlModel.DataContract.PropertyDescriptor pdGammaM = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialSteelRUS.GammaM");
					if (pdRun == null || pdRyn == null || pdGammaM == null)
						return null;

					materialRUS.Run = (double)pdRun.Value;
					materialRUS.Ryn = (double)pdRyn.Value;
					materialRUS.GammaM = (double)pdGammaM.Value;

					SyneLin.MprlModel.DataContract.PropertyDescriptor pdMaterialStrengthList = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialSteelRUS.MaterialStrengthList");
					materialRUS.MaterialStrengthList = pdMaterialStrengthList != null ? (string)pdMaterialStrengthList.Value : string.Empty;
					SyneLin.MprlModel.DataContract.PropertyDescriptor pdGammaOVfu = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialSteelRUS.GammaOVfu");
					SyneLin.MprlModel.DataContract.PropertyDescriptor pdGammaOVfy = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialSteelRUS.GammaOVfy");
					// Missing overstrength factors default to 1.25, the same as in the Eurocode
					// branch.
					materialRUS.GammaOVfu = pdGammaOVfu != null ? (double)pdGammaOVfu.Value : 1.25;
					materialRUS.GammaOVfy = pdGammaOVfy != null ? (double)pdGammaOVfy.Value : 1.25;

					resultMaterial = materialRUS as IMprlElement;
					break;
				}
			// The Chinese branch requires fu, fy and f. The strength list and the PhiOM factors
			// are optional.
			case (CountryCode.CountryCN):
				{
					IMprlMaterialSteelCHN materialCN = new MprlMaterialSteelCHN();

					SyneLin.MprlModel.DataContract.PropertyDescriptor pdfu = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialSteelCHN.fu");
					SyneLin.MprlModel.DataContract.PropertyDescriptor pdfy = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialSteelCHN.fy");
					SyneLin.MprlModel.DataContract.PropertyDescriptor pdf = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialSteelCHN.f");
					SyneLin.MprlModel.DataContract.PropertyDescriptor pdMaterialStrengthList = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialSteelCHN.MaterialStrengthList");

					if (pdfu == null || pdfy == null || pdf == null)
						return null;

					materialCN.fu = (double)pdfu.Value;
					materialCN.fy = (double)pdfy.Value;
					materialCN.f = (double)pdf.Value;


					SyneLin.MprlModel.DataContract.PropertyDescriptor pdGammaOVfu = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialSteelCHN.PhiOMFu");
					SyneLin.MprlModel.DataContract.PropertyDescriptor pdGammaOVfy = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialSteelCHN.PhiOMFy");
					// The PhiOM factors default to 1.3 here, the same as in the Australian branch.
					// The strength list falls back to an empty string.
					materialCN.PhiOMFu = pdGammaOVfu != null ? (double)pdGammaOVfu.Value : 1.3;
					materialCN.PhiOMFy = pdGammaOVfy != null ? (double)pdGammaOVfy.Value : 1.3;
					materialCN.MaterialStrengthList = pdMaterialStrengthList != null ? (string)pdMaterialStrengthList.Value : string.Empty;

					resultMaterial = materialCN as IMprlElement;
					break;
				}
			// The Indian branch requires only fu and fy. The overstrength factors default to 1.25
			// and the strength list to an empty string.
			case (CountryCode.CountryIN):
				{
					IMprlMaterialSteelIND materialIND = new MprlMaterialSteelIND();

					SyneLin.MprlModel.DataContract.PropertyDescriptor pdfu = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialSteelIND.fu");
					SyneLin.MprlModel.DataContract.PropertyDescriptor pdfy = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialSteelIND.fy");
					SyneLin.MprlModel.DataContract.PropertyDescriptor pdGammaOVfu = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialSteelIND.GammaOVfu");
					SyneLin.MprlModel.DataContract.PropertyDescriptor pdGammaOVfy = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialSteelIND.GammaOVfy");
					SyneLin.MprlModel.DataContract.PropertyDescriptor pdMaterialStrengthList = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialSteelIND.MaterialStrengthList");

					if (pdfu == null || pdfy == null)
						return null;

					materialIND.fu = (double)pdfu.Value;
					materialIND.fy = (double)pdfy.Value;
					materialIND.MaterialStrengthList = pdMaterialStrengthList != null ? (string)pdMaterialStrengthList.Value : string.Empty;

					materialIND.GammaOVfu = (pdGammaOVfu != null) ? (double)pdGammaOVfu.Value : 1.25;
					materialIND.GammaOVfy = (pdGammaOVfy != null) ? (double)pdGammaOVfy.Value : 1.25;

					resultMaterial = materialIND as IMprlElement;
					break;
				}
			// The Hong Kong branch reads descriptors named Us and Ys into the locals pdfu and pdfy
			// and writes them to the Us and Ys properties. It has no fu or fy.
			case (CountryCode.CountryHK):
				{
					IMprlMaterialSteelHKG materialHK = new MprlMaterialSteelHKG();

					SyneLin.MprlModel.DataContract.PropertyDescriptor pdfu = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialSteelHKG.Us");
					SyneLin.MprlModel.DataContract.PropertyDescriptor pdfy = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialSteelHKG.Ys");
					SyneLin.MprlModel.DataContract.PropertyDescriptor pdGammaOVfu = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialSteelHKG.GammaOVfu");
					SyneLin.MprlModel.DataContract.PropertyDescriptor pdGammaOVfy = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialSteelHKG.GammaOVfy");
					SyneLin.MprlModel.DataContract.PropertyDescriptor pdMaterialStrengthList = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialSteelHKG.MaterialStrengthList");

					if (pdfu == null || pdfy == null)
						return null;

					materialHK.Us = (double)pdfu.Value;
					materialHK.Ys = (double)pdfy.Value;
					materialHK.MaterialStrengthList = pdMaterialStrengthList != null ? (string)pdMaterialStrengthList.Value : string.Empty;

					materialHK.GammaOVfu = (pdGammaOVfu != null) ? (double)pdGammaOVfu.Value : 1.25;
					materialHK.GammaOVfy = (pdGammaOVfy != null) ? (double)pdGammaOVfy.Value : 1.25;

					resultMaterial = materialHK as IMprlElement;
					break;
				}
		}

		// Reached with a non-null result only when a branch has filled its country-specific
		// values, so the shared properties are added to a valid object.
		if (resultMaterial != null)
		{
			// This is the same instance seen through IMprlMaterial, so the assignments below
			// change the object that is returned.
			IMprlMaterial resultMaterialBase = resultMaterial as IMprlMaterial;

			SyneLin.MprlModel.DataContract.PropertyDescriptor pdE = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterial.E");
			SyneLin.MprlModel.DataContract.PropertyDescriptor pdG = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterial.G");
			SyneLin.MprlModel.DataContract.PropertyDescriptor pdPoisson = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterial.Poisson");
			SyneLin.MprlModel.DataContract.PropertyDescriptor pdSpecificHeat = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterial.SpecificHeat");
			SyneLin.MprlModel.DataContract.PropertyDescriptor pdThermalConductivity = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterial.ThermalConductivity");
			SyneLin.MprlModel.DataContract.PropertyDescriptor pdThermalExpansion = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterial.ThermalExpansion");
			SyneLin.MprlModel.DataContract.PropertyDescriptor pdUreadUnitMassID = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterial.UnitMass");

			// All seven shared properties are required. If one is missing, the country object
			// built above is discarded and null is returned.
			if (pdE == null || pdG == null || pdPoisson == null || pdSpecificHeat == null || pdThermalConductivity == null || pdThermalExpansion == null || pdUreadUnitMassID == null)
				return null;

			// The name comes from the record itself, not from a property descriptor.
			resultMaterial.Name = source.Name;

			// The country code is set from the value parsed earlier, so it always matches the
			// branch that built the object.
			resultMaterialBase.CountryCode = countryCode;
			resultMaterialBase.E = (double)pdE.Value;
			resultMaterialBase.G = (double)pdG.Value;
			resultMaterialBase.Poisson = (double)pdPoisson.Value;
			resultMaterialBase.SpecificHeat = (double)pdSpecificHeat.Value;
			resultMaterialBase.ThermalConductivity = (double)pdThermalConductivity.Value;
			resultMaterialBase.ThermalExpansion = (double)pdThermalExpansion.Value;
			resultMaterialBase.UnitMass = (double)pdUreadUnitMassID.Value;

			// An empty Guid is replaced with a new one. Converting the same record with an empty
			// id twice therefore gives two different ids, while a non-empty id is kept as it is.
			resultMaterial.UniqueElementId = source.UniqueElementId == Guid.Empty ? Guid.NewGuid() : source.UniqueElementId;
			// Copied unchanged, with no check for an empty value.
			resultMaterial.DatabaseTableUniqueId = source.DatabaseTableUniqueId;
		}

		// Either null or an object whose country-specific and shared properties are all set.
		return resultMaterial;
	}
}
}
