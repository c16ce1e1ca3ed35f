/*
 * Rebuilds a reinforcement material object from a flat list of named property entries. The country
 * code entry decides which concrete material class is created. Each branch then looks up its own
 * values under keys of the form "InterfaceName.PropertyName". After that, the shared material
 * values, name and ids are filled in. A missing country code or any missing required entry makes
 * the method return null instead of a half-filled object.
 */
using System;
using System.Linq;
using SyneLin.MprlModel;
using SyneLin.MprlModel.DataContract;
using GALVENO;
using SyneLin.MprlModel.Material;
using SyneLin.MprlModel.Material.Reinforcement;

namespace SyneLin.MprlModel.Tables
{
	public partial class MprlElementDataConverter
	{
		/// <summary>
		/// Returns null when an entry is missing, and throws NotImplementedException for a country
		/// code with no branch. Entries not asked for by the chosen branch are ignored.
		/// </summary>
		private static IMprlElement ConvertMaterialReinforcement(MprlElementData source)
		{
			// Keys are built with nameof, e.g. "IMprlMaterial.CountryCode", so renaming an
			// interface or property changes the key and stored records stop matching. If a name
			// appears twice, FirstOrDefault takes the first entry.
			var countryCodePD = source.Data.FirstOrDefault(x => x.Name == $"{nameof(IMprlMaterial)}.{nameof(IMprlMaterial.CountryCode)}");

			if (countryCodePD == null)
				return null;

			IMprlElement result = null;

			// Enum.Parse throws if the value is not a defined CountryCode name or numeric string.
			// It also throws if it gets null, which happens when Value is not a string and the as
			// cast yields null. This overload matches names case-sensitively.
			var countryCode = (CountryCode)Enum.Parse(typeof(CountryCode), countryCodePD.Value as string);

			switch (countryCode)
			{
				case CountryCode.CEN:
					IMprlMaterialReinforcementECEN destECEN = new MprlMaterialReinforcementECEN();

					// Key example: "IMprlMaterialReinforcementECEN.Fyk".
					var Fyk = source.Data.FirstOrDefault(x => x.Name == $"{nameof(IMprlMaterialReinforcementECEN)}.{nameof(IMprlMaterialReinforcementECEN.Fyk)}");
					var CoeffFtkByFyk = source.Data.FirstOrDefault(x => x.Name == $"{nameof(IMprlMaterialReinforcementECEN)}.{nameof(IMprlMaterialReinforcementECEN.CoeffFtkByFyk)}");
					var Epsuk = source.Data.FirstOrDefault(x => x.Name == $"{nameof(IMprlMaterialReinforcementECEN)}.{nameof(IMprlMaterialReinforcementECEN.Epsuk)}");
					var Ftk = source.Data.FirstOrDefault(x => x.Name == $"{nameof(IMprlMaterialReinforcementECEN)}.{nameof(IMprlMaterialReinforcementECEN.Ftk)}");
					var Class = source.Data.FirstOrDefault(x => x.Name == $"{nameof(IMprlMaterialReinforcementECEN)}.{nameof(IMprlMaterialReinforcementECEN.Class)}");
					var Type = source.Data.FirstOrDefault(x => x.Name == $"{nameof(IMprlMaterialReinforcementECEN)}.{nameof(IMprlMaterialReinforcementECEN.Type)}");
					var Fabrication = source.Data.FirstOrDefault(x => x.Name == $"{nameof(IMprlMaterialReinforcementECEN)}.{nameof(IMprlMaterialReinforcementECEN.Fabrication)}");
					var DiagramType = source.Data.FirstOrDefault(x => x.Name == $"{nameof(IMprlMaterialReinforcementECEN)}.{nameof(IMprlMaterialReinforcementECEN.DiagramType)}");
					var BarSurface = source.Data.FirstOrDefault(x => x.Name == $"{nameof(IMprlMaterialReinforcementECEN)}.{nameof(IMprlMaterialReinforcementECEN.BarSurface)}");

					// All nine CEN entries are required; if one is absent, the new object is
					// dropped and null is returned.
					if (Fyk == null || CoeffFtkByFyk == null || Epsuk == null || Ftk == null || Class == null || Type == null ||
						Fabrication == null || DiagramType == null || BarSurface == null)
						return null;

					// The cast unboxes, so the stored value must be a double; a value stored as
					// another numeric type makes this throw InvalidCastException rather than
					// return null.
					destECEN.Fyk = (double)Fyk.Value;
					destECEN.CoeffFtkByFyk = (double)CoeffFtkByFyk.Value;
					destECEN.Epsuk = (double)Epsuk.Value;
					destECEN.Ftk = (double)Ftk.Value;
					// The classification values are stored as strings and mapped by the
					// ConvertReinf helpers. A non-string value reaches them as null.
					destECEN.Class = ConvertReinfClass(Class.Value as string);
					destECEN.Type = ConvertReinfType(Type.Value as string);
					destECEN.Fabrication = ConvertReinfFabrication(Fabrication.Value as string);
					destECEN.DiagramType = ConvertReinfDiagramType(DiagramType.Value as string);
					destECEN.BarSurface = ConvertReinfBarSurface(BarSurface.Value as string);

					result = destECEN;
					break;
				case CountryCode.ACI_US:
					// ACI material needs only three values and sets no classification fields.
					IMprlMaterialReinforcementACI destACI = new MprlMaterialReinforcementACI();

					var FyACI = source.Data.FirstOrDefault(x => x.Name == $"{nameof(IMprlMaterialReinforcementACI)}.{nameof(IMprlMaterialReinforcementACI.Fy)}");
					var FuACI = source.Data.FirstOrDefault(x => x.Name == $"{nameof(IMprlMaterialReinforcementACI)}.{nameof(IMprlMaterialReinforcementACI.Fu)}");
					var EpssuACI = source.Data.FirstOrDefault(x => x.Name == $"{nameof(IMprlMaterialReinforcementACI)}.{nameof(IMprlMaterialReinforcementACI.Epssu)}");

					if (FyACI == null || FuACI == null || EpssuACI == null)
						return null;

					destACI.Fy = (double)FyACI.Value;
					destACI.Fu = (double)FuACI.Value;
					destACI.Epssu = (double)EpssuACI.Value;

					result = destACI;
					break;
				case CountryCode.SIA:
					IMprlMaterialReinforcementSIA destSIA = new MprlMaterialReinforcementSIA();

					var FskSIA = source.Data.FirstOrDefault(x => x.Name == $"{nameof(IMprlMaterialReinforcementSIA)}.{nameof(IMprlMaterialReinforcementSIA.Fsk)}");
					var CoeffFtkByFskSIA = source.Data.FirstOrDefault(x => x.Name == $"{nameof(IMprlMaterialReinforcementSIA)}.{nameof(IMprlMaterialReinforcementSIA.CoeffFtkByFsk)}");
					var EpsukSIA = source.Data.FirstOrDefault(x => x.Name == $"{nameof(IMprlMaterialReinforcementSIA)}.{nameof(IMprlMaterialReinforcementSIA.Epsuk)}");
					var EpsudSIA = source.Data.FirstOrDefault(x => x.Name == $"{nameof(IMprlMaterialReinforcementSIA)}.{nameof(IMprlMaterialReinforcementSIA.Epsud)}");
					var FtkSIA = source.Data.FirstOrDefault(x => x.Name == $"{nameof(IMprlMaterialReinforcementSIA)}.{nameof(IMprlMaterialReinforcementSIA.Ftk)}");
					var TypeSIA = source.Data.FirstOrDefault(x => x.Name == $"{nameof(IMprlMaterialReinforcementSIA)}.{nameof(IMprlMaterialReinforcementSIA.Type)}");
					var FabricationSIA = source.Data.FirstOrDefault(x => x.Name == $"{nameof(IMprlMaterialReinforcementSIA)}.{nameof(IMprlMaterialReinforcementSIA.Fabrication)}");
					var ClassSIA = source.Data.FirstOrDefault(x => x.Name == $"{nameof(IMprlMaterialReinforcementSIA)}.{nameof(IMprlMaterialReinforcementSIA.Class)}");
					var DiagramTypeSIA = source.Data.FirstOrDefault(x => x.Name == $"{nameof(IMprlMaterialReinforcementSIA)}.{nameof(IMprlMaterialReinforcementSIA.DiagramType)}");
					var BarSurfaceSIA = source.Data.FirstOrDefault(x => x.Name == $"{nameof(IMprlMaterialReinforcementSIA)}.{nameof(IMprlMaterialReinforcementSIA.BarSurface)}");

					// All ten SIA entries are required; it adds Epsud on top of the CEN-like set.
					if (FskSIA == null || CoeffFtkByFskSIA == null || EpsukSIA == null || EpsudSIA == null || FtkSIA == null || TypeSIA == null ||
						FabricationSIA == null || ClassSIA == null || DiagramTypeSIA == null || BarSurfaceSIA == null)
						return null;

					destSIA.Fsk = (double)FskSIA.Value;
					destSIA.CoeffFtkByFsk = (double)CoeffFtkByFskSIA.Value;
					destSIA.Epsuk = (double)EpsukSIA.Value;
					destSIA.Epsud = (double)EpsudSIA.Value;
					destSIA.Ftk = (double)FtkSIA.Value;
					// SIA uses its own converters for Type, Fabrication and Class. It shares the
					// DiagramType and BarSurface converters with the CEN branch.
					destSIA.Type = ConvertReinfTypeSIA(TypeSIA.Value as string);
					destSIA.Fabrication = ConvertReinfFabricationSIA(FabricationSIA.Value as string);
					destSIA.Class = ConvertReinfClassSIA(ClassSIA.Value as string);
					destSIA.DiagramType = ConvertReinfDiagramType(DiagramTypeSIA.Value as string);
					destSIA.BarSurface = ConvertReinfBarSurface(BarSurfaceSIA.Value as string);

					result = destSIA;
					break;
				case CountryCode.GFRP_2020:
					// GFRP material needs three values, under keys prefixed with
					// IMprlMaterialReinforcementGFRP.
					IMprlMaterialReinforcementGFRP destGFRP = new MprlMaterialReinforcementGFRP();

					var Ffk0 = source.Data.FirstOrDefault(x => x.Name == $"{nameof(IMprlMaterialReinforcementGFRP)}.{nameof(IMprlMaterialReinforcementGFRP.Ffk0)}");
					var Ffk = source.Data.FirstOrDefault(x => x.Name == $"{nameof(IMprlMaterialReinforcementGFRP)}.{nameof(IMprlMaterialReinforcementGFRP.Ffk)}");
					var EpsufULS = source.Data.FirstOrDefault(x => x.Name == $"{nameof(IMprlMaterialReinforcementGFRP)}.{nameof(IMprlMaterialReinforcementGFRP.EpsufULS)}");

					if (Ffk0 == null || Ffk == null || EpsufULS == null)
						return null;

					destGFRP.Ffk0 = (double)Ffk0.Value;
					destGFRP.Ffk = (double)Ffk.Value;
					destGFRP.EpsufULS = (double)EpsufULS.Value;

					result = destGFRP;
					break;
				default:
					// Unlisted codes fail loudly instead of returning null, so callers can tell an
					// unsupported code from incomplete data.
					throw new NotImplementedException();
			}

			if (result != null)
			{
				var baseProp = result as IMprlMaterial;
				// The shared values use the IMprlMaterial prefix, so one record holds both the
				// branch-specific and the common entries side by side.
				var baseE = source.Data.FirstOrDefault(x => x.Name == $"{nameof(IMprlMaterial)}.{nameof(IMprlMaterial.E)}");
				var baseG = source.Data.FirstOrDefault(x => x.Name == $"{nameof(IMprlMaterial)}.{nameof(IMprlMaterial.G)}");
				var basePoisson = source.Data.FirstOrDefault(x => x.Name == $"{nameof(IMprlMaterial)}.{nameof(IMprlMaterial.Poisson)}");
				var baseSpecificHeat = source.Data.FirstOrDefault(x => x.Name == $"{nameof(IMprlMaterial)}.{nameof(IMprlMaterial.SpecificHeat)}");
				var baseTConductivity = source.Data.FirstOrDefault(x => x.Name == $"{nameof(IMprlMaterial)}.{nameof(IMprlMaterial.ThermalConductivity)}");
				var baseTExpansion = source.Data.FirstOrDefault(x => x.Name == $"{nameof(IMprlMaterial)}.{nameof(IMprlMaterial.ThermalExpansion)}");
				var baseUnitMass = source.Data.FirstOrDefault(x => x.Name == $"{nameof(IMprlMaterial)}.{nameof(IMprlMaterial.UnitMass)}");

				// The common values are also required. If one is missing, the fully built specific
				// object is discarded and null is returned.
				if (baseE == null || baseG == null || basePoisson == null || baseSpecificHeat == null ||
					baseTConductivity == null || baseTExpansion == null || baseUnitMass == null)
					return null;

				result.Name = source.Name;
				// The parsed enum is stored, not the raw string, so a numeric string such as "0"
				// ends up as the matching enum member.
				baseProp.CountryCode = countryCode;
				baseProp.E = (double)baseE.Value;
				baseProp.G = (double)baseG.Value;
				baseProp.Poisson = (double)basePoisson.Value;
				baseProp.SpecificHeat = (double)baseSpecificHeat.Value;
				baseProp.ThermalConductivity = (double)baseTConductivity.Value;
				baseProp.ThermalExpansion = (double)baseTExpansion.Value;
				baseProp.UnitMass = (double)baseUnitMass.Value;

				// An empty Guid is replaced by a fresh one, so the result always has a non-empty
				// id. Converting the same id-less record twice gives two different ids.
				result.UniqueElementId = source.UniqueElementId == Guid.Empty ? Guid.NewGuid() : source.UniqueElementId;
				// The table id is copied unchanged, with no check for an empty Guid.
				result.DatabaseTableUniqueId = source.DatabaseTableUniqueId;
			}

			return result;
		}
	}
}
