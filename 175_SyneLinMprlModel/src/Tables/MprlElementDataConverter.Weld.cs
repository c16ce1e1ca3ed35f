/*
 * Rebuilds a welding material from a table record whose values are held as named property
 * descriptors. ConvertMaterialWeld reads the country code descriptor and parses it into
 * GALVENO.CountryCode. It then picks the welding material class for that design code and fills its
 * code-specific fields from descriptors looked up by exact name. After the switch it copies the
 * shared material properties, name and ids onto the result through IMprlMaterial. If any required
 * descriptor is absent, or the code has no case, the method returns null rather than a partly
 * filled object.
 */
using SyneLin.MprlModel;
using SyneLin.MprlModel.DataContract;
using SyneLin.MprlModel.Mat.Weld;
using SyneLin.MprlModel.Material;
using SyneLin.MprlModel.Material.AISC;
using SyneLin.MprlModel.Material.AS;
using SyneLin.MprlModel.Material.CHN;
using SyneLin.MprlModel.Material.CISC;
using SyneLin.MprlModel.Material.ECEN;
using SyneLin.MprlModel.Material.HKG;
using SyneLin.MprlModel.Material.IS;
using SyneLin.MprlModel.Material.RUS;
using PrideZa.ConnectionBasicTypes.Data;
using System;
using System.Linq;

namespace SyneLin.MprlModel.Tables
{
	public partial class MprlElementDataConverter
	{
		/// <summary>
		/// Converts <see cref="MprlElementData"/> into a welding material.
		/// </summary>
		/// <param name="source">Table data record.</param>
		/// <returns>Material instance based on the table access data.</returns>
		private static IMprlElement ConvertMaterialWeld(MprlElementData source)
		{
			// Descriptors are matched by their full name, including the interface prefix. If a
			// name occurs twice, the first one wins.
			PropertyDescriptor cc = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterial.CountryCode");
			if (cc == null)
			{
				return null;
			}

			IMprlElement element = null;
			// Enum.Parse is case-sensitive here. It throws when the text names no member, and when
			// Value is not a string, because the as-cast then passes null.
			GALVENO.CountryCode countryCode = (GALVENO.CountryCode)Enum.Parse(typeof(GALVENO.CountryCode), cc.Value as string);

			// A country code with no case below leaves element null, so the shared block is
			// skipped and null is returned.
			switch (countryCode)
			{
				case GALVENO.CountryCode.STD_EN_1993_1_1:
					{ // ECEN
						var material = new MprlWeldingMaterialECEN();
						PropertyDescriptor fu = source.Data.FirstOrDefault(x => x.Name == "IMprlWeldingMaterial.Fu");
						PropertyDescriptor useBetaWMod = source.Data.FirstOrDefault(x => x.Name == "IMprlWeldingMaterialECEN.UseBetaWMod");
						PropertyDescriptor betaW = source.Data.FirstOrDefault(x => x.Name == "IMprlWeldingMaterialECEN.BetaW");
						PropertyDescriptor betaWMod = source.Data.FirstOrDefault(x => x.Name == "IMprlWeldingMaterialECEN.BetaWMod");

						// All four ECEN values are required. One missing descriptor aborts the
						// whole conversion instead of leaving a default.
						if (fu == null || useBetaWMod == null || betaW == null || betaWMod == null)
						{
							return null;
						}

						// These casts unbox directly, so a value boxed as another type, for
						// example an int 400 for Fu, throws InvalidCastException instead of being
						// converted to double.
						material.Fu = (double)fu.Value;
						material.UseBetaWMod = (bool)useBetaWMod.Value;
						material.BetaW = (double)betaW.Value;
						material.BetaWMod = (double)betaWMod.Value;

						element = material;
					}
					break;
				case GALVENO.CountryCode.ANSI_AISC_360_16:
					{
						var material = new MprlWeldingMaterialAISC();
						PropertyDescriptor fu = source.Data.FirstOrDefault(x => x.Name == "IMprlWeldingMaterial.Fu");

						if (fu == null)
						{
							return null;
						}

						material.Fu = (double)fu.Value;

						element = material;
					}
					break;
				case GALVENO.CountryCode.CISC_NBCCSAGA_16:
					{
						var material = new MprlWeldingMaterialCISC();
						PropertyDescriptor fu = source.Data.FirstOrDefault(x => x.Name == "IMprlWeldingMaterial.Fu");

						if (fu == null)
						{
							return null;
						}

						material.Fu = (double)fu.Value;

						element = material;
					}
					break;
				case GALVENO.CountryCode.AS_4100:
					{
						var material = new MprlWeldingMaterialAS();
						PropertyDescriptor fu = source.Data.FirstOrDefault(x => x.Name == "IMprlWeldingMaterial.Fu");

						if (fu == null)
						{
							return null;
						}

						material.Fu = (double)fu.Value;

						element = material;
					}
					break;

				// russian row
				case GALVENO.CountryCode.SP_53_13330_2012:
					{
						// Besides Fu, the Russian material needs a flat-position flag and a
						// welding type, and all three must be present.
						var material = new MprlWeldingMaterialRUS();
						PropertyDescriptor fu = source.Data.FirstOrDefault(x => x.Name == "IMprlWeldingMaterial.Fu");
						PropertyDescriptor flatPosition = source.Data.FirstOrDefault(x => x.Name == "IMprlWeldingMaterialRUS.FlatPosition");
						PropertyDescriptor weldingType = source.Data.FirstOrDefault(x => x.Name == "IMprlWeldingMaterialRUS.WeldingType");

						if (fu == null || flatPosition == null || weldingType == null)
						{
							return null;
						}

						material.Fu = (double)fu.Value;
						material.FlatPosition = (bool)flatPosition.Value;
						// The welding type is unboxed as an int and then cast to the enum. A
						// number outside the defined members is kept as it is, because an enum
						// cast does no range check.
						material.WeldingType = (WeldingTypeSNIP)(int)weldingType.Value;

						element = material;
					}
					break;
				case GALVENO.CountryCode.CHN_GB_50017_17:
					{
						var material = new MprlWeldingMaterialCHN();
						PropertyDescriptor fu = source.Data.FirstOrDefault(x => x.Name == "IMprlWeldingMaterial.Fu"); // not used
						PropertyDescriptor loading = source.Data.FirstOrDefault(x => x.Name == "IMprlWeldingMaterialCHN.Loading");

						// Fu still decides the outcome here: a record without it yields null, even
						// though only Loading is copied.
						if (fu == null || loading == null)
						{
							return null;
						}

						material.Loading = (WeldLoadTypeCHN)(int)loading.Value;

						element = material;
					}
					break;

				// indian row
				case GALVENO.CountryCode.IS_800_2007:
					{
						var material = new MprlWeldingMaterialIS();
						PropertyDescriptor fu = source.Data.FirstOrDefault(x => x.Name == "IMprlWeldingMaterial.Fu");

						if (fu == null)
						{
							return null;
						}

						material.Fu = (double)fu.Value;

						element = material;
					}
					break;
				case GALVENO.CountryCode.HKG_EN_1993_1_8:
					{
						var material = new MprlWeldingMaterialHKG();
						PropertyDescriptor fu = source.Data.FirstOrDefault(x => x.Name == "IMprlWeldingMaterial.Fu");
						// The HKG material takes an extra flag, EcenElectrode, which must be
						// present along with Fu.
						PropertyDescriptor ecenElectrode = source.Data.FirstOrDefault(x => x.Name == "IMprlWeldingMaterialHKG.EcenElectrode");

						if (fu == null || ecenElectrode == null)
						{
							return null;
						}

						material.Fu = (double)fu.Value;
						material.EcenElectrode = (bool)ecenElectrode.Value;

						element = material;
					}
					break;
			}

			if (element != null)
			{
				IMprlMaterial material = element as IMprlMaterial;

				PropertyDescriptor e = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterial.E");
				PropertyDescriptor g = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterial.G");
				PropertyDescriptor poisson = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterial.Poisson");
				PropertyDescriptor specificHeat = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterial.SpecificHeat");
				PropertyDescriptor thermalConductivity = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterial.ThermalConductivity");
				PropertyDescriptor thermalExpansion = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterial.ThermalExpansion");
				PropertyDescriptor unitMass = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterial.UnitMass");

				// All seven shared descriptors must exist. If any is missing, the code-specific
				// material built above is thrown away and null is returned.
				if (e == null || g == null || poisson == null || specificHeat == null || thermalConductivity == null || thermalExpansion == null || unitMass == null)
				{
					return null;
				}

				element.Name = source.Name;
				// The parsed code is written back, so the material records which design code
				// selected its class.
				material.CountryCode = countryCode;
				material.E = (double)e.Value;
				material.G = (double)g.Value;
				material.Poisson = (double)poisson.Value;
				material.UnitMass = (double)unitMass.Value;
				// An empty Guid in the record is replaced by a new one. This gives the element a
				// non-empty id, but a record without an id gets a different one on each
				// conversion.
				element.UniqueElementId = source.UniqueElementId == Guid.Empty ? Guid.NewGuid() : source.UniqueElementId;
				// The table id is copied unchanged, even when it is empty.
				element.DatabaseTableUniqueId = source.DatabaseTableUniqueId;
			}
			return element;
		}
	}
}
