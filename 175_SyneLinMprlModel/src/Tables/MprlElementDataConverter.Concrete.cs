/*
 * Rebuilds a concrete material element from a flat list of named entries in a MprlElementData,
 * picking the concrete class from the entry "IMprlMaterial.CountryCode". Each country branch looks
 * up its own prefixed entries, returns null if a required one is missing, and otherwise copies the
 * values onto a new material object. A shared step then fills the general material properties and
 * identity fields every branch needs, and again yields null if any of them is absent. Values are
 * unboxed with direct casts, so stored types must match exactly or the conversion throws instead
 * of returning null.
 */
using SyneLin.MprlModel;
using SyneLin.MprlModel.DataContract;
using SyneLin.MprlModel.Mat.Concrete;
using SyneLin.MprlModel.Material;
using SyneLin.MprlModel.Material.AS;
using SyneLin.MprlModel.Material.IS;
using System;
using System.Linq;

namespace SyneLin.MprlModel.Tables
{
	/// <summary>
	/// Convertor for MprlElementData object to <see cref="IMprlElement"/>.
	/// </summary>
	public partial class MprlElementDataConverter
	{
		/// <summary>
		/// Returns null when the country code entry is absent, when the code names a country with
		/// no branch below, or when any required entry is missing. Bad data throws rather than
		/// returning null: an unknown country string, or a value stored under a different boxed
		/// type.
		/// </summary>
		private static IMprlElement ConvertMaterialConcrete(MprlElementData source)
		{
			// Entries are matched by exact, case-sensitive name; if a name occurs more than once,
			// FirstOrDefault takes the first and ignores the rest.
			var en = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterial.CountryCode");
			if (en == null)
				return null;

			// Stays null unless a case below completes, which is how unhandled countries end up
			// returning null.
			IMprlElement res = null;

			// Enum.Parse is case-sensitive here and throws ArgumentException for a name that is
			// not a member. If the value is not a string, "as string" yields null and Parse throws
			// ArgumentNullException.
			var country = (GALVENO.CountryCode)Enum.Parse(typeof(GALVENO.CountryCode), en.Value as string);
			// Any CountryCode member without a case leaves res null, so the method returns null
			// for it.
			switch (country)
			{
				case GALVENO.CountryCode.CountryECEN:
					{
						// Every one of the twenty ECEN entries is fetched before any is applied,
						// so a missing entry never leaves a half-filled object behind.
						IMprlMatConcreteECEN matData = new MprlMaterialConcreteECEN();
						var fck = source.Data.FirstOrDefault(x => x.Name == "IMprlMatConcreteECEN.Fck");
						var Ecm = source.Data.FirstOrDefault(x => x.Name == "IMprlMatConcreteECEN.Ecm");
						var Epsc1 = source.Data.FirstOrDefault(x => x.Name == "IMprlMatConcreteECEN.Epsc1");
						var Epsc2 = source.Data.FirstOrDefault(x => x.Name == "IMprlMatConcreteECEN.Epsc2");
						var Epsc3 = source.Data.FirstOrDefault(x => x.Name == "IMprlMatConcreteECEN.Epsc3");
						var Epscu1 = source.Data.FirstOrDefault(x => x.Name == "IMprlMatConcreteECEN.Epscu1");
						var Epscu2 = source.Data.FirstOrDefault(x => x.Name == "IMprlMatConcreteECEN.Epscu2");
						var Epscu3 = source.Data.FirstOrDefault(x => x.Name == "IMprlMatConcreteECEN.Epscu3");
						var Fctm = source.Data.FirstOrDefault(x => x.Name == "IMprlMatConcreteECEN.Fctm");
						var Fctk_0_05 = source.Data.FirstOrDefault(x => x.Name == "IMprlMatConcreteECEN.Fctk_0_05");
						var Fctk_0_95 = source.Data.FirstOrDefault(x => x.Name == "IMprlMatConcreteECEN.Fctk_0_95");
						var NFactor = source.Data.FirstOrDefault(x => x.Name == "IMprlMatConcreteECEN.NFactor");
						var Fcm = source.Data.FirstOrDefault(x => x.Name == "IMprlMatConcreteECEN.Fcm");
						var StoneDiameter = source.Data.FirstOrDefault(x => x.Name == "IMprlMatConcreteECEN.StoneDiameter");
						var CementClass = source.Data.FirstOrDefault(x => x.Name == "IMprlMatConcreteECEN.CementClass");
						var AggregateType = source.Data.FirstOrDefault(x => x.Name == "IMprlMatConcreteECEN.AggregateType");
						var ConcreteDiagram = source.Data.FirstOrDefault(x => x.Name == "IMprlMatConcreteECEN.DiagramType");
						var PlainConcreteDiagram = source.Data.FirstOrDefault(x => x.Name == "IMprlMatConcreteECEN.PlainConcreteDiagram");
						var SilicaFume = source.Data.FirstOrDefault(x => x.Name == "IMprlMatConcreteECEN.SilicaFume");
						var CalculateDependentValues = source.Data.FirstOrDefault(x => x.Name == "IMprlMatConcreteECEN.CalculateDependentValues");

						// All twenty entries are mandatory: one absent name discards the whole
						// element.
						if (fck == null || Ecm == null || Epsc1 == null || Epsc2 == null || Epsc3 == null || Epscu1 == null || Epscu2 == null || Epscu3 == null ||
							Fctm == null || Fctk_0_05 == null || Fctk_0_95 == null || NFactor == null || Fcm == null || StoneDiameter == null ||
							CementClass == null || AggregateType == null || ConcreteDiagram == null || PlainConcreteDiagram == null || SilicaFume == null ||
							CalculateDependentValues == null)
							return null;

						// These are unboxing casts, so each Value must be a boxed double; a boxed
						// int or float throws InvalidCastException, and a null Value throws
						// NullReferenceException.
						matData.Fck = (double)fck.Value;
						matData.Ecm = (double)Ecm.Value;
						matData.Epsc1 = (double)Epsc1.Value;
						matData.Epsc2 = (double)Epsc2.Value;
						matData.Epsc3 = (double)Epsc3.Value;
						matData.Epscu1 = (double)Epscu1.Value;
						matData.Epscu2 = (double)Epscu2.Value;
						matData.Epscu3 = (double)Epscu3.Value;
						matData.Fctm = (double)Fctm.Value;
						matData.Fctk_0_05 = (double)Fctk_0_05.Value;
						matData.Fctk_0_95 = (double)Fctk_0_95.Value;
						matData.NFactor = (double)NFactor.Value;
						matData.Fcm = (double)Fcm.Value;
						matData.StoneDiameter = (double)StoneDiameter.Value;
						// Enum-like fields are stored as text and mapped by the ECEN-specific
						// helpers; a non-string Value reaches the helper as null.
						matData.CementClass = ConvertConcCementClass(CementClass.Value as string);
						matData.AggregateType = ConvertConcAggregateType(AggregateType.Value as string);
						matData.DiagramType = ConvertConcDiagramType(ConcreteDiagram.Value as string);
						// Flags must be boxed bools, under the same unboxing rule as the doubles
						// above.
						matData.PlainConcreteDiagram = (bool)PlainConcreteDiagram.Value;
						matData.SilicaFume = (bool)SilicaFume.Value;
						matData.CalculateDependentValues = (bool)CalculateDependentValues.Value;
						res = matData as IMprlElement;
						break;
					}
				case GALVENO.CountryCode.CountrySIA:
					{
						// SIA uses its own key prefix and a smaller set of sixteen entries, with
						// no silica fume flag; the strain keys end in "d".
						IMprlMaterialConcreteSIA matData = new MprlMaterialConcreteSIA();
						var Fck = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialConcreteSIA.Fck");
						// The key "Ecm" feeds a local named Ec, which is then written to
						// matData.Ecm.
						var Ec = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialConcreteSIA.Ecm");
						var Epsc1d = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialConcreteSIA.Epsc1d");
						var Epsc2d = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialConcreteSIA.Epsc2d");
						var Fctm = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialConcreteSIA.Fctm");
						var Fctk_0_05 = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialConcreteSIA.Fctk_0_05");
						var Fctk_0_95 = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialConcreteSIA.Fctk_0_95");
						var Nfc = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialConcreteSIA.Nfc");
						var Fcm = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialConcreteSIA.Fcm");
						// The key "Tck" is held in a local named Tc and assigned to matData.Tck.
						var Tc = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialConcreteSIA.Tck");
						var StoneDiameter = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialConcreteSIA.StoneDiameter");
						var CementClass = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialConcreteSIA.CementClass");
						var AggregateType = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialConcreteSIA.AggregateType");
						var ConcreteDiagram = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialConcreteSIA.DiagramType");
						var PlainConcreteDiagram = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialConcreteSIA.PlainConcreteDiagram");
						var CalculateDependentValues = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialConcreteSIA.CalculateDependentValues");

						if (Fck == null || Ec == null || Epsc1d == null || Epsc2d == null || Fctm == null || Fctk_0_05 == null || Fctk_0_95 == null || 
							Nfc == null || Fcm == null || Tc == null || StoneDiameter == null || CementClass == null || AggregateType == null || 
							ConcreteDiagram == null || PlainConcreteDiagram == null || CalculateDependentValues == null)
							return null;

						matData.Fck = (double)Fck.Value;
						matData.Ecm = (double)Ec.Value;
						matData.Epsc1d = (double)Epsc1d.Value;
						matData.Epsc2d = (double)Epsc2d.Value;
						matData.Fctm = (double)Fctm.Value;
						matData.Fctk_0_05 = (double)Fctk_0_05.Value;
						matData.Fctk_0_95 = (double)Fctk_0_95.Value;
						matData.Nfc = (double)Nfc.Value;
						matData.Fcm = (double)Fcm.Value;
						matData.Tck = (double)Tc.Value;
						matData.StoneDiameter = (double)StoneDiameter.Value;
						// Cement class and aggregate type go through SIA-specific helpers, while
						// the diagram type reuses the shared ConvertConcDiagramType.
						matData.CementClass = ConvertConcCementClassSIA(CementClass.Value as string);
						matData.AggregateType = ConvertConcAggregateTypeSIA(AggregateType.Value as string);
						matData.DiagramType = ConvertConcDiagramType(ConcreteDiagram.Value as string);
						matData.PlainConcreteDiagram = (bool)PlainConcreteDiagram.Value;
						matData.CalculateDependentValues = (bool)CalculateDependentValues.Value;

						res = matData as IMprlElement;
						break;
					}
				case GALVENO.CountryCode.CountryGFRP:
					{
						// GFRP mirrors the ECEN branch entry for entry, differing only in its key
						// prefix and its own cement class and aggregate type helpers.
						IMprlMatConcreteGFRP matData = new MprlMaterialConcreteGFRP();
						var Fck = source.Data.FirstOrDefault(x => x.Name == "IMprlMatConcreteGFRP.Fck");
						var Ecm = source.Data.FirstOrDefault(x => x.Name == "IMprlMatConcreteGFRP.Ecm");
						var Epsc1 = source.Data.FirstOrDefault(x => x.Name == "IMprlMatConcreteGFRP.Epsc1");
						var Epsc2 = source.Data.FirstOrDefault(x => x.Name == "IMprlMatConcreteGFRP.Epsc2");
						var Epsc3 = source.Data.FirstOrDefault(x => x.Name == "IMprlMatConcreteGFRP.Epsc3");
						var Epscu1 = source.Data.FirstOrDefault(x => x.Name == "IMprlMatConcreteGFRP.Epscu1");
						var Epscu2 = source.Data.FirstOrDefault(x => x.Name == "IMprlMatConcreteGFRP.Epscu2");
						var Epscu3 = source.Data.FirstOrDefault(x => x.Name == "IMprlMatConcreteGFRP.Epscu3");
						var Fctm = source.Data.FirstOrDefault(x => x.Name == "IMprlMatConcreteGFRP.Fctm");
						var Fctk_0_05 = source.Data.FirstOrDefault(x => x.Name == "IMprlMatConcreteGFRP.Fctk_0_05");
						var Fctk_0_95 = source.Data.FirstOrDefault(x => x.Name == "IMprlMatConcreteGFRP.Fctk_0_95");
						var NFactor = source.Data.FirstOrDefault(x => x.Name == "IMprlMatConcreteGFRP.NFactor");
						var Fcm = source.Data.FirstOrDefault(x => x.Name == "IMprlMatConcreteGFRP.Fcm");
						var StoneDiameter = source.Data.FirstOrDefault(x => x.Name == "IMprlMatConcreteGFRP.StoneDiameter");
						var CementClass = source.Data.FirstOrDefault(x => x.Name == "IMprlMatConcreteGFRP.CementClass");
						var AggregateType = source.Data.FirstOrDefault(x => x.Name == "IMprlMatConcreteGFRP.AggregateType");
						var ConcreteDiagram = source.Data.FirstOrDefault(x => x.Name == "IMprlMatConcreteGFRP.DiagramType");
						var PlainConcreteDiagram = source.Data.FirstOrDefault(x => x.Name == "IMprlMatConcreteGFRP.PlainConcreteDiagram");
						var SilicaFume = source.Data.FirstOrDefault(x => x.Name == "IMprlMatConcreteGFRP.SilicaFume");
						var CalculateDependentValues = source.Data.FirstOrDefault(x => x.Name == "IMprlMatConcreteGFRP.CalculateDependentValues");

						if (Fck == null || Ecm == null || Epsc1 == null || Epsc2 == null || Epsc3 == null || Epscu1 == null || Epscu2 == null || Epscu3 == null ||
							Fctm == null || Fctk_0_05 == null || Fctk_0_95 == null || NFactor == null || Fcm == null || StoneDiameter == null ||
							CementClass == null || AggregateType == null || ConcreteDiagram == null || PlainConcreteDiagram == null || SilicaFume == null ||
							CalculateDependentValues == null)
							return null;

						// Same unboxing rules as the ECEN branch: each numeric Value must be a
						// boxed double.
						matData.Fck = (double)Fck.Value;
						matData.Ecm = (double)Ecm.Value;
						matData.Epsc1 = (double)Epsc1.Value;
						matData.Epsc2 = (double)Epsc2.Value;
						matData.Epsc3 = (double)Epsc3.Value;
						matData.Epscu1 = (double)Epscu1.Value;
						matData.Epscu2 = (double)Epscu2.Value;
						matData.Epscu3 = (double)Epscu3.Value;
						matData.Fctm = (double)Fctm.Value;
						matData.Fctk_0_05 = (double)Fctk_0_05.Value;
						matData.Fctk_0_95 = (double)Fctk_0_95.Value;
						matData.NFactor = (double)NFactor.Value;
						matData.Fcm = (double)Fcm.Value;
						matData.StoneDiameter = (double)StoneDiameter.Value;
						// Uses the GFRP helpers, so string values valid for ECEN are not assumed
						// to map the same way here.
						matData.CementClass = ConvertConcCementClassGFRP(CementClass.Value as string);
						matData.AggregateType = ConvertConcAggregateTypeGFRP(AggregateType.Value as string);
						matData.DiagramType = ConvertConcDiagramType(ConcreteDiagram.Value as string);
						matData.PlainConcreteDiagram = (bool)PlainConcreteDiagram.Value;
						matData.SilicaFume = (bool)SilicaFume.Value;
						matData.CalculateDependentValues = (bool)CalculateDependentValues.Value;
						res = matData as IMprlElement;
						break;
					}
				case GALVENO.CountryCode.CountryACI:
					{
						// ACI requires only Fc; it is checked and applied before the optional
						// strain is read.
						IMprlMatConcreteACI matData = new MprlMaterialConcreteACI();
						var Fc = source.Data.FirstOrDefault(x => x.Name == "IMprlMatConcreteACI.Fc");
						if (Fc == null)
							return null;
						matData.Fc = (double)Fc.Value;
						// Eps_0 is optional: when the entry is absent the property keeps whatever
						// the new object was constructed with.
						var Eps0 = source.Data.FirstOrDefault(x => x.Name == "IMprlMatConcreteACI.Eps_0");
						if(Eps0 != null)
							matData.Eps_0 = (double)Eps0.Value;

						res = matData as IMprlElement;
						break;
					}
				case GALVENO.CountryCode.CountryCAN:
					{
						// CAN needs a single entry, Fc; nothing else is read before the common
						// material block.
						IMprlMaterialConcreteCAN matData = new MprlMaterialConcreteCAN();
						var Fc = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialConcreteCAN.Fc");
						if (Fc == null)
							return null;
						matData.Fc = (double)Fc.Value;

						res = matData as IMprlElement;
						break;
					}
				case GALVENO.CountryCode.CountryAUS:
					{
						// AUS likewise needs only Fc.
						IMprlMaterialConcreteAUS matData = new MprlMaterialConcreteAUS();
						var Fc = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialConcreteAUS.Fc");
						if (Fc == null)
							return null;
						matData.Fc = (double)Fc.Value;

						res = matData as IMprlElement;
					}
					break;
				case GALVENO.CountryCode.CountryRUS:
					{
						// RUS needs only Fck.
						IMprlMaterialConcreteRUS matData = new MprlMaterialConcreteRUS();
						var fck = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialConcreteRUS.Fck");
						if (fck == null)
							return null;
						matData.Fck = (double)fck.Value;

						res = matData as IMprlElement;
					}
					break;
				case GALVENO.CountryCode.CountryCHN:
					{
						IMprlMaterialConcreteCHN matData = new MprlMaterialConcreteCHN();
						// CHN requires both compressive and tensile strengths; either one missing
						// drops the element.
						var fc = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialConcreteCHN.Fc");
						var ft = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialConcreteCHN.Ft");
						if (fc == null || ft == null)
							return null;
						matData.Fc = (double)fc.Value;
						matData.Ft = (double)ft.Value;

						res = matData as IMprlElement;
					}
					break;
				case GALVENO.CountryCode.CountryIND:
					{
						// IND reads four entries; the keys "Epsc2" and "Epscu2" are held in locals
						// named Epsc2d and Epsu before being assigned to Epsc2 and Epscu2.
						IMprlMaterialConcreteIND matData = new MprlMaterialConcreteIND();
						var Fck = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialConcreteIND.Fck");
						var Ec = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialConcreteIND.Ecm");
						var Epsc2d = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialConcreteIND.Epsc2");
						var Epsu = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialConcreteIND.Epscu2");
						if (Fck == null || Ec == null || Epsc2d == null || Epsu == null)
							return null;

						matData.Fck = (double)Fck.Value;
						matData.Ecm = (double)Ec.Value;
						matData.Epsc2 = (double)Epsc2d.Value;
						matData.Epscu2 = (double)Epsu.Value;

						res = matData as IMprlElement;
					}
					break;
				case GALVENO.CountryCode.CountryHKG:
					{
						IMprlMaterialConcreteHKG matData = new MprlMaterialConcreteHKG();
						var Fcu = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialConcreteHKG.Fcu");
						// HKG reads the shared key "IMprlMaterial.E", not a prefixed one, so the
						// same entry is also required later by the common block.
						var E = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterial.E");
						var Epsu = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterialConcreteHKG.Epscu2");
						if (Fcu == null || E == null || Epsu == null)
							return null;

						matData.Fcu = (double)Fcu.Value;
						(matData as IMprlMaterial).E = (double)E.Value;
						matData.Epscu2 = (double)Epsu.Value;

						res = matData as IMprlElement;
					}
					break;
			}
			// Runs only after a branch has built an object; the seven general properties below are
			// mandatory for every country, so a complete country block still yields null if one of
			// them is missing.
			if (res != null)
			{
				// The general properties are written through the IMprlMaterial view of the same
				// object the branch created.
				var mat = res as IMprlMaterial;
				var E = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterial.E");
				var G = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterial.G");
				var Poisson = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterial.Poisson");
				var SpecificHeat = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterial.SpecificHeat");
				var ThermalConductivity = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterial.ThermalConductivity");
				var ThermalExpansion = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterial.ThermalExpansion");
				var UnitMass = source.Data.FirstOrDefault(x => x.Name == "IMprlMaterial.UnitMass");

				// The check happens before any assignment, so a rejected element has not had Name
				// or ids set.
				if (E == null || G == null || Poisson == null || SpecificHeat == null || ThermalConductivity == null || ThermalExpansion == null || UnitMass == null)
					return null;

				res.Name = source.Name;
				// Stores the already parsed enum rather than reading the entry again.
				mat.CountryCode = country;
				mat.E = (double)E.Value;
				mat.G = (double)G.Value;
				mat.Poisson = (double)Poisson.Value;
				mat.SpecificHeat = (double)SpecificHeat.Value;
				mat.ThermalConductivity = (double)ThermalConductivity.Value;
				mat.ThermalExpansion = (double)ThermalExpansion.Value;
				mat.UnitMass = (double)UnitMass.Value;
				// An empty source id is replaced by a fresh Guid, so converting the same id-less
				// source twice produces two elements with different ids; a non-empty id is kept as
				// is.
				res.UniqueElementId = source.UniqueElementId == Guid.Empty ? Guid.NewGuid() : source.UniqueElementId;
				// The table id is copied unchanged, including when it is empty.
				res.DatabaseTableUniqueId = source.DatabaseTableUniqueId;
			}
			// Non-null only when the country had a case and every required entry, both
			// country-specific and general, was found.
			return res;
		}
	}
}
