/*
 * Turns a flat list of named data entries into a prestressing-steel material element and maps
 * stored text onto library enum values. ConvertMaterialPrestress copies the entries into a
 * dictionary keyed by name and reads the country code. It then fills either the ECEN or the SIA
 * strand class, and finally the properties shared by every material; a missing required entry at
 * any stage makes it return null. The string-to-enum helpers below compare exact text and fall
 * back to one default member when nothing matches, so unknown text never fails there.
 */
using System;
using System.Linq;
using SyneLin.MprlModel;
using SyneLin.MprlModel.DataContract;
using SyneLin.MprlModel.Material;
using SyneLin.MprlModel.SteelStrands;


namespace SyneLin.MprlModel.Tables
{
	public partial class MprlElementDataConverter
	{
		/// <summary>
		/// Builds the element in three stages: country code, country-specific strand values, then
		/// shared material values. It returns null when the country code entry is missing, when any
		/// required strand entry is missing, or when any shared material entry is missing. A
		/// country code other than ECEN or SIA throws. Each numeric cast unboxes the stored object,
		/// so an entry must hold exactly a boxed double (or int, where cast to int); a boxed value
		/// of another numeric type throws InvalidCastException instead of being converted.
		/// </summary>
		private static IMprlElement ConvertMaterialPrestress(MprlElementData source)

		{
			// ToDictionary throws if two entries share a name, so entry names must be unique
			// before any lookup runs.
			var dict = source.Data.ToDictionary(it => it.Name, it => it);
			var countryData = MprlElementDataConverter.GetData(dict, "IMprlMaterial.CountryCode");
			if (countryData == null)
			{
				return null;
			}

			// The stored value must be text naming a CountryCode member exactly. Otherwise
			// Enum.Parse throws rather than the method returning null, and a null value also
			// throws.
			var countryCode = (GALVENO.CountryCode)Enum.Parse(typeof(GALVENO.CountryCode), countryData.Value as string);
			IMprlElement element = null;

			switch (countryCode)
			{
				case GALVENO.CountryCode.ECEN:
					{
						// The ECEN branch needs sixteen entries; the user relaxation table and the
						// user relaxation class below are optional extras.
						var ecenSteelStrand = new MprlSteelStrandsECEN();
						var diameterData = MprlElementDataConverter.GetData(dict, "IMprlSteelStrandsECEN.Diameter");
						var areaData = MprlElementDataConverter.GetData(dict, "IMprlSteelStrandsECEN.Area");
						var calc = MprlElementDataConverter.GetData(dict, "IMprlSteelStrandsECEN.CalculateDependentValues");
						var fm = MprlElementDataConverter.GetData(dict, "IMprlSteelStrandsECEN.Fm");
						var fm01 = MprlElementDataConverter.GetData(dict, "IMprlSteelStrandsECEN.Fp01");
						// From here the local names do not follow the keys they read: fr holds
						// Agt, ft holds Fr, fu holds Fpk, fv holds Fp01k and fy holds Epsuk. The
						// assignments below pair each one by key, so match keys, not names, when
						// editing.
						var fr = MprlElementDataConverter.GetData(dict, "IMprlSteelStrandsECEN.Agt");
						var ft = MprlElementDataConverter.GetData(dict, "IMprlSteelStrandsECEN.Fr");
						var fu = MprlElementDataConverter.GetData(dict, "IMprlSteelStrandsECEN.Fpk");
						var fv = MprlElementDataConverter.GetData(dict, "IMprlSteelStrandsECEN.Fp01k");
						var fy = MprlElementDataConverter.GetData(dict, "IMprlSteelStrandsECEN.Epsuk");
						var type = MprlElementDataConverter.GetData(dict, "IMprlSteelStrandsECEN.Type");
						var surfaceCharakteristic = MprlElementDataConverter.GetData(dict, "IMprlSteelStrandsECEN.SurfaceCharacteristic");
						var production = MprlElementDataConverter.GetData(dict, "IMprlSteelStrandsECEN.Production");
						var diagramType = MprlElementDataConverter.GetData(dict, "IMprlSteelStrandsECEN.DiagramType");
						var rela = MprlElementDataConverter.GetData(dict, "IMprlSteelStrandsECEN.RelaxationTableType");
						var wires = MprlElementDataConverter.GetData(dict, "IMprlSteelStrandsECEN.NumberOfWires");

						// Any one missing entry abandons the whole element. The new strand object
						// is then dropped and nothing is partly filled.
						if (diameterData == null || areaData == null || fm == null || fm01 == null || fr == null || ft == null || fu == null || calc == null || fv == null || fy == null
							|| type == null || surfaceCharakteristic == null || production == null || diagramType == null || rela == null || wires == null)
						{
							return null;
						}

						ecenSteelStrand.Diameter = (double)diameterData.Value;
						ecenSteelStrand.Area = (double)areaData.Value;
						ecenSteelStrand.CalculateDependentValues = (bool)calc.Value;

						ecenSteelStrand.Fm = (double)fm.Value;
						ecenSteelStrand.Fp01 = (double)fm01.Value;
						ecenSteelStrand.Agt = (double)fr.Value;
						ecenSteelStrand.Fr = (double)ft.Value;
						ecenSteelStrand.Fpk = (double)fu.Value;
						ecenSteelStrand.Fp01k = (double)fv.Value;
						ecenSteelStrand.Epsuk = (double)fy.Value;
						// These helpers treat unmatched text as a default member instead of
						// failing. A null value passed through "as string" makes str.Equals throw,
						// so these entries must hold strings.
						ecenSteelStrand.Type = MprlElementDataConverter.ConvertPrestressSteelType(type.Value as string);
						ecenSteelStrand.SurfaceCharacteristic = MprlElementDataConverter.ConvertSurfaceCharacteristicType(surfaceCharakteristic.Value as string);
						ecenSteelStrand.Production = MprlElementDataConverter.ConvertProductionType(production.Value as string);
						ecenSteelStrand.DiagramType = MprlElementDataConverter.ConvertReinfDiagramType(diagramType.Value as string);
						ecenSteelStrand.RelaxationTableType = MprlElementDataConverter.ConvertRelaxationTableECENType(rela.Value as string);
						ecenSteelStrand.NumberOfWires = (int)wires.Value;

						// The user relaxation table is read only when RatioCount exists and is
						// above zero. Rows use keys UserTableRelax.{i}.Ratio, .Final and
						// .DeltaCount, and each row's deltas use
						// UserTableRelax.{i}.Delta.{j}.Ratio and .T; a RatioCount of 2 reads rows
						// 0 and 1.
						var count = MprlElementDataConverter.GetData(dict, "IMprlSteelStrandsECEN.UserTableRelax.RatioCount");
						if (count != null && (int)count.Value > 0)
						{
							var ecentable = new MprlRelaxationTableECEN();
							var OneDeltaTable = MprlElementDataConverter.GetData(dict, "IMprlSteelStrandsECEN.UserTableRelax.OneDeltaTable");
							// A missing OneDeltaTable entry counts as false rather than causing a
							// null result.
							if (OneDeltaTable == null)
							{
								ecentable.UseCommonDeltatTable = false;
							}
							else
							{
								ecentable.UseCommonDeltatTable = (bool)OneDeltaTable.Value;
							}

							for (int i = 0; i < (int)count.Value; i++)
							{
								var iString = i.ToString();
								var ratio = MprlElementDataConverter.GetData(dict, "IMprlSteelStrandsECEN.UserTableRelax." + iString + ".Ratio");
								var final = MprlElementDataConverter.GetData(dict, "IMprlSteelStrandsECEN.UserTableRelax." + iString + ".Final");
								// A row missing Ratio or Final is skipped along with all its
								// deltas. RatioTable can then hold fewer rows than RatioCount, and
								// later rows move up one position.
								if (ratio != null && final != null)
								{
									var subtable = new MprlRatioRelaxationTable();
									subtable.Ratio = (double)ratio.Value;
									subtable.FinalRelaxation = (double)final.Value;
									ecentable.RatioTable.Add(subtable);
									// Without a DeltaCount entry the row is kept with an empty
									// DeltaTable.
									var deltacount = MprlElementDataConverter.GetData(dict, "IMprlSteelStrandsECEN.UserTableRelax." + iString + ".DeltaCount");
									if (deltacount != null)
									{
										for (var j = 0; j < (int)deltacount.Value; j++)
										{
											var jString = j.ToString();
											// Inside a delta entry the ".Ratio" key supplies
											// RelativeRelaxation and ".T" supplies DeltaT, not a
											// ratio of the row itself.
											var relaxation = MprlElementDataConverter.GetData(dict, "IMprlSteelStrandsECEN.UserTableRelax." + iString + ".Delta." + jString + ".Ratio");
											var time = MprlElementDataConverter.GetData(dict, "IMprlSteelStrandsECEN.UserTableRelax." + iString + ".Delta." + jString + ".T");
											// A delta entry missing either value is skipped
											// silently, so DeltaTable may be shorter than
											// DeltaCount.
											if (relaxation != null && time != null)
											{
												var subsubtable = new MprlRatioDeltaTable();
												subsubtable.DeltaT = (double)time.Value;
												subsubtable.RelativeRelaxation = (double)relaxation.Value;
												subtable.DeltaTable.Add(subsubtable);
											}
										}
									}
								}
							}

							// The common delta table uses keys UserTableRelax.DeltaTable.{j}.Ratio
							// and .T. It is read whenever its count exists, whatever
							// UseCommonDeltatTable says, so both kinds of delta table can be
							// filled at once.
							var commonDelta = MprlElementDataConverter.GetData(dict, "IMprlSteelStrandsECEN.UserTableRelax.DeltaCount");

							if (commonDelta != null)
							{
								for (var j = 0; j < (int)commonDelta.Value; j++)
								{
									var jString = j.ToString();
									var relaxation = MprlElementDataConverter.GetData(dict, "IMprlSteelStrandsECEN.UserTableRelax.DeltaTable." + jString + ".Ratio");
									var time = MprlElementDataConverter.GetData(dict, "IMprlSteelStrandsECEN.UserTableRelax.DeltaTable." + jString + ".T");
									if (relaxation != null && time != null)
									{
										var subsubtable = new MprlRatioDeltaTable();
										subsubtable.DeltaT = (double)time.Value;
										subsubtable.RelativeRelaxation = (double)relaxation.Value;
										ecentable.CommonDeltaTable.Add(subsubtable);
									}
								}
							}


							// The table is attached only inside this branch; with no RatioCount,
							// or a count of zero, RelaxationTable is left as the constructor set
							// it.
							ecenSteelStrand.RelaxationTable = ecentable;
						}

						// User relaxation is set only when both Class and Ro1000 are present; if
						// either is missing, RelaxationUser is left untouched and the element is
						// still returned.
						var classData = MprlElementDataConverter.GetData(dict, "IMprlSteelStrandsECEN.UserRelaxation.Class");
						var ro1000 = MprlElementDataConverter.GetData(dict, "IMprlSteelStrandsECEN.UserRelaxation.Ro1000");
						if (classData != null && ro1000 != null)
						{
							var ecenRelaxation = new MprlRelaxationUserECEN();
							ecenRelaxation.RelaxationClass = MprlElementDataConverter.ConvertRelaxationClassType(classData.Value as string);
							ecenRelaxation.Ro1000 = (double)ro1000.Value;
							ecenSteelStrand.RelaxationUser = ecenRelaxation;
						}

						element = ecenSteelStrand as IMprlElement;
						break;
					}

				// The SIA branch reads ten required entries by scanning source.Data for each name
				// instead of the dictionary. It has no Fm, Fp01, Agt, Fr, production,
				// dependent-value flag or relaxation tables. Because the dictionary build above
				// already rejected duplicate names, each scan finds at most one match.
				case GALVENO.CountryCode.SIA:
					{
						var siaSteelStrand = new MprlSteelStrandsSIA();
						var diameterData = (from x in source.Data where x.Name == "IMprlSteelStrandsSIA.Diameter" select x).FirstOrDefault();
						var areaData = (from x in source.Data where x.Name == "IMprlSteelStrandsSIA.Area" select x).FirstOrDefault();
						var numberOfWires = (from x in source.Data where x.Name == "IMprlSteelStrandsSIA.NumberOfWires" select x).FirstOrDefault();
						var type = (from x in source.Data where x.Name == "IMprlSteelStrandsSIA.Type" select x).FirstOrDefault();
						var fpk = (from x in source.Data where x.Name == "IMprlSteelStrandsSIA.Fpk" select x).FirstOrDefault();
						var fp01k = (from x in source.Data where x.Name == "IMprlSteelStrandsSIA.Fp01k" select x).FirstOrDefault();
						var epsuk = (from x in source.Data where x.Name == "IMprlSteelStrandsSIA.Epsuk" select x).FirstOrDefault();
						var surfaceCharakteristic = (from x in source.Data where x.Name == "IMprlSteelStrandsSIA.SurfaceCharacteristic" select x).FirstOrDefault();
						var rela = (from x in source.Data where x.Name == "IMprlSteelStrandsSIA.RelaxationTableType" select x).FirstOrDefault();
						var diagramType = (from x in source.Data where x.Name == "IMprlSteelStrandsSIA.DiagramType" select x).FirstOrDefault();
						// As in the ECEN branch, one missing entry abandons the element and
						// returns null.
						if (diameterData == null || areaData == null || numberOfWires == null || type == null || fpk == null || fp01k == null || epsuk == null || surfaceCharakteristic == null || rela == null || diagramType == null)
						{
							return null;
						}

						siaSteelStrand.Diameter = (double)diameterData.Value;
						siaSteelStrand.Area = (double)areaData.Value;
						siaSteelStrand.NumberOfWires = (int)numberOfWires.Value;
						siaSteelStrand.Type = MprlElementDataConverter.ConvertPrestressSteelTypeSIA(type.Value as string);
						siaSteelStrand.Fpk = (double)fpk.Value;
						siaSteelStrand.Fp01k = (double)fp01k.Value;
						siaSteelStrand.Epsuk = (double)epsuk.Value;
						siaSteelStrand.SurfaceCharacteristic = MprlElementDataConverter.ConvertSurfaceCharacteristicTypeSIA(surfaceCharakteristic.Value as string);
						siaSteelStrand.RelaxationTableType = MprlElementDataConverter.ConvertRelaxationTableSIAType(rela.Value as string);
						siaSteelStrand.DiagramType = MprlElementDataConverter.ConvertReinfDiagramType(diagramType.Value as string);
						element = siaSteelStrand as IMprlElement;
						break;
					}
				default:
					// Country codes other than ECEN and SIA are not handled and throw instead of
					// returning null.
					throw new NotImplementedException();
			}

			if (element != null)
			{
				// The shared material values are written through the IMprlMaterial view of the
				// same object, so they land on the strand built above.
				var mat = element as IMprlMaterial;

				var E = (from x in source.Data where x.Name == "IMprlMaterial.E" select x).FirstOrDefault();
				var G = (from x in source.Data where x.Name == "IMprlMaterial.G" select x).FirstOrDefault();
				var Poisson = (from x in source.Data where x.Name == "IMprlMaterial.Poisson" select x).FirstOrDefault();
				var specificHeat = (from x in source.Data where x.Name == "IMprlMaterial.SpecificHeat" select x).FirstOrDefault();
				var thermalConductivity = (from x in source.Data where x.Name == "IMprlMaterial.ThermalConductivity" select x).FirstOrDefault();
				var thermalExpansion = (from x in source.Data where x.Name == "IMprlMaterial.ThermalExpansion" select x).FirstOrDefault();
				var unitMass = (from x in source.Data where x.Name == "IMprlMaterial.UnitMass" select x).FirstOrDefault();
				// All seven shared entries are required; a missing one discards the fully built
				// strand and returns null.
				if (E == null || G == null || Poisson == null || specificHeat == null || thermalConductivity == null || thermalExpansion == null || unitMass == null)
				{
					return null;
				}

				element.Name = source.Name;
				// The parsed code is written back so the element carries the same country code
				// that chose its branch.
				mat.CountryCode = countryCode;
				mat.E = (double)E.Value;
				mat.G = (double)G.Value;
				mat.Poisson = (double)Poisson.Value;
				mat.SpecificHeat = (double)specificHeat.Value;
				mat.ThermalConductivity = (double)thermalConductivity.Value;
				mat.ThermalExpansion = (double)thermalExpansion.Value;
				mat.UnitMass = (double)unitMass.Value;
				// An empty id is replaced with a new Guid, so converting the same id-less source
				// twice gives two different ids; a set id is kept as is.
				element.UniqueElementId = source.UniqueElementId == Guid.Empty ? Guid.NewGuid() : source.UniqueElementId;
				element.DatabaseTableUniqueId = source.DatabaseTableUniqueId;
			}

			return element;
		}

		/// <summary>
		/// Only the exact, case-sensitive texts "R" and "N" are recognized; every other text,
		/// including "S", "r" or an empty string, yields S. A null argument throws.
		/// </summary>
		private static GALVENO.StructModel.Libraries.Material.ConcCementClass ConvertConcCementClass(string str)
		{
			if (str.Equals("R"))
			{
				return GALVENO.StructModel.Libraries.Material.ConcCementClass.R;
			}

			if (str.Equals("N"))
			{
				return GALVENO.StructModel.Libraries.Material.ConcCementClass.N;
			}

			return GALVENO.StructModel.Libraries.Material.ConcCementClass.S;
		}

		/// <summary>
		/// Same rule as the general cement class: "R" and "N" match exactly, anything else becomes
		/// S.
		/// </summary>
		private static GALVENO.StructModel.Libraries.Material.SIA.ConcCementClassSIA ConvertConcCementClassSIA(string str)
		{
			if (str.Equals("R"))
			{
				return GALVENO.StructModel.Libraries.Material.SIA.ConcCementClassSIA.R;
			}

			if (str.Equals("N"))
			{
				return GALVENO.StructModel.Libraries.Material.SIA.ConcCementClassSIA.N;
			}

			return GALVENO.StructModel.Libraries.Material.SIA.ConcCementClassSIA.S;
		}

		/// <summary>
		/// Same mapping again for the GFRP enum; unmatched text becomes S.
		/// </summary>
		private static GALVENO.StructModel.Libraries.Material.GFRP.ConcCementClassGFRP ConvertConcCementClassGFRP(string str)
		{
			if (str.Equals("R"))
			{
				return GALVENO.StructModel.Libraries.Material.GFRP.ConcCementClassGFRP.R;
			}

			if (str.Equals("N"))
			{
				return GALVENO.StructModel.Libraries.Material.GFRP.ConcCementClassGFRP.N;
			}

			return GALVENO.StructModel.Libraries.Material.GFRP.ConcCementClassGFRP.S;
		}

		/// <summary>
		/// Limestone, Sandstone and Basalt are matched by exact text; any other value, spelled
		/// wrong or not, becomes Quartzite.
		/// </summary>
		private static GALVENO.StructModel.Libraries.Material.ConcAggregateType ConvertConcAggregateType(string str)
		{
			if (str.Equals("Limestone"))
			{
				return GALVENO.StructModel.Libraries.Material.ConcAggregateType.Limestone;
			}

			if (str.Equals("Sandstone"))
			{
				return GALVENO.StructModel.Libraries.Material.ConcAggregateType.Sandstone;
			}

			if (str.Equals("Basalt"))
			{
				return GALVENO.StructModel.Libraries.Material.ConcAggregateType.Basalt;
			}

			return GALVENO.StructModel.Libraries.Material.ConcAggregateType.Quartzite;
		}

		/// <summary>
		/// The SIA aggregate set differs from the general one: CrushedLimestone and Micaceous match
		/// exactly, and everything else becomes RoundGravel, so "Limestone" here yields
		/// RoundGravel.
		/// </summary>
		private static GALVENO.StructModel.Libraries.Material.SIA.ConcAggregateTypeSIA ConvertConcAggregateTypeSIA(string str)
		{
			if (str.Equals("CrushedLimestone"))
			{
				return GALVENO.StructModel.Libraries.Material.SIA.ConcAggregateTypeSIA.CrushedLimestone;
			}

			if (str.Equals("Micaceous"))
			{
				return GALVENO.StructModel.Libraries.Material.SIA.ConcAggregateTypeSIA.Micaceous;
			}

			return GALVENO.StructModel.Libraries.Material.SIA.ConcAggregateTypeSIA.RoundGravel;
		}

		/// <summary>
		/// Same texts as the general aggregate mapping, with Quartzite as the fallback.
		/// </summary>
		private static GALVENO.StructModel.Libraries.Material.GFRP.ConcAggregateTypeGFRP ConvertConcAggregateTypeGFRP(string str)
		{
			if (str.Equals("Limestone"))
			{
				return GALVENO.StructModel.Libraries.Material.GFRP.ConcAggregateTypeGFRP.Limestone;
			}

			if (str.Equals("Sandstone"))
			{
				return GALVENO.StructModel.Libraries.Material.GFRP.ConcAggregateTypeGFRP.Sandstone;
			}

			if (str.Equals("Basalt"))
			{
				return GALVENO.StructModel.Libraries.Material.GFRP.ConcAggregateTypeGFRP.Basalt;
			}

			return GALVENO.StructModel.Libraries.Material.GFRP.ConcAggregateTypeGFRP.Quartzite;
		}


		/// <summary>
		/// Parabolic and DefinedByUser match exactly; any other text gives Bilinear.
		/// </summary>
		private static GALVENO.StructModel.Libraries.Material.ConcDiagramType ConvertConcDiagramType(string str)
		{
			if (str.Equals("Parabolic"))
			{
				return GALVENO.StructModel.Libraries.Material.ConcDiagramType.Parabolic;
			}

			if (str.Equals("DefinedByUser"))
			{
				return GALVENO.StructModel.Libraries.Material.ConcDiagramType.DefinedByUser;
			}

			return GALVENO.StructModel.Libraries.Material.ConcDiagramType.Bilinear;
		}

		/// <summary>
		/// B and C match exactly; any other text, including "A" or lowercase letters, gives A.
		/// </summary>
		private static GALVENO.StructModel.Libraries.Material.ReinfClass ConvertReinfClass(string str)
		{
			if (str.Equals("B"))
			{
				return GALVENO.StructModel.Libraries.Material.ReinfClass.B;
			}

			if (str.Equals("C"))
			{
				return GALVENO.StructModel.Libraries.Material.ReinfClass.C;
			}

			return GALVENO.StructModel.Libraries.Material.ReinfClass.A;
		}

		/// <summary>
		/// Same rule as the general reinforcement class, with A as the fallback.
		/// </summary>
		private static GALVENO.StructModel.Libraries.Material.SIA.ReinfClassSIA ConvertReinfClassSIA(string str)
		{
			if (str.Equals("B"))
			{
				return GALVENO.StructModel.Libraries.Material.SIA.ReinfClassSIA.B;
			}

			if (str.Equals("C"))
			{
				return GALVENO.StructModel.Libraries.Material.SIA.ReinfClassSIA.C;
			}

			return GALVENO.StructModel.Libraries.Material.SIA.ReinfClassSIA.A;
		}

		/// <summary>
		/// Three texts match exactly; any other value gives BarsFromBundlesOfWires.
		/// </summary>
		private static GALVENO.StructModel.Libraries.Material.ECEN.ReinfType ConvertReinfType(string str)
		{
			if (str.Equals("DecoiledRods"))
			{
				return GALVENO.StructModel.Libraries.Material.ECEN.ReinfType.DecoiledRods;
			}

			if (str.Equals("WireFabrics"))
			{
				return GALVENO.StructModel.Libraries.Material.ECEN.ReinfType.WireFabrics;
			}

			if (str.Equals("LatticeGirders"))
			{
				return GALVENO.StructModel.Libraries.Material.ECEN.ReinfType.LatticeGirders;
			}

			return GALVENO.StructModel.Libraries.Material.ECEN.ReinfType.BarsFromBundlesOfWires;
		}

		/// <summary>
		/// Same texts as the ECEN reinforcement type, with BarsFromBundlesOfWires as the fallback.
		/// </summary>
		private static GALVENO.StructModel.Libraries.Material.SIA.ReinfTypeSIA ConvertReinfTypeSIA(string str)
		{
			if (str.Equals("DecoiledRods"))
			{
				return GALVENO.StructModel.Libraries.Material.SIA.ReinfTypeSIA.DecoiledRods;
			}

			if (str.Equals("WireFabrics"))
			{
				return GALVENO.StructModel.Libraries.Material.SIA.ReinfTypeSIA.WireFabrics;
			}

			if (str.Equals("LatticeGirders"))
			{
				return GALVENO.StructModel.Libraries.Material.SIA.ReinfTypeSIA.LatticeGirders;
			}

			return GALVENO.StructModel.Libraries.Material.SIA.ReinfTypeSIA.BarsFromBundlesOfWires;
		}

		/// <summary>
		/// Only "HotRolled" is recognized; every other value gives Cold.
		/// </summary>
		private static GALVENO.StructModel.Libraries.Material.ReinfFabrication ConvertReinfFabrication(string str)
		{
			if (str.Equals("HotRolled"))
			{
				return GALVENO.StructModel.Libraries.Material.ReinfFabrication.HotRolled;
			}

			return GALVENO.StructModel.Libraries.Material.ReinfFabrication.Cold;
		}

		/// <summary>
		/// Only "HotRolled" is recognized; every other value gives ColdFormed.
		/// </summary>
		private static GALVENO.StructModel.Libraries.Material.SIA.ReinfFabricationSIA ConvertReinfFabricationSIA(string str)
		{
			if (str.Equals("HotRolled"))
			{
				return GALVENO.StructModel.Libraries.Material.SIA.ReinfFabricationSIA.HotRolled;
			}

			return GALVENO.StructModel.Libraries.Material.SIA.ReinfFabricationSIA.ColdFormed;
		}

		/// <summary>
		/// The matched text is "BilinerWithOutAnInclinedTopBranch", spelled differently from the
		/// enum member it returns. Text spelled like the member name therefore falls through to
		/// Bilinear. Both strand branches use this helper.
		/// </summary>
		private static GALVENO.StructModel.Libraries.Material.ReinfDiagramType ConvertReinfDiagramType(string str)
		{
			if (str.Equals("BilinerWithOutAnInclinedTopBranch"))
			{
				return GALVENO.StructModel.Libraries.Material.ReinfDiagramType.BilinearWithOutAnInclinedTopBranch;
			}

			if (str.Equals("DefinedByUser"))
			{
				return GALVENO.StructModel.Libraries.Material.ReinfDiagramType.DefinedByUser;
			}

			return GALVENO.StructModel.Libraries.Material.ReinfDiagramType.Bilinear;
		}

		/// <summary>
		/// Only "Ribbed" is recognized; every other value gives Smooth.
		/// </summary>
		private static GALVENO.StructModel.Libraries.Material.ReinfBarSurface ConvertReinfBarSurface(string str)
		{
			if (str.Equals("Ribbed"))
			{
				return GALVENO.StructModel.Libraries.Material.ReinfBarSurface.Ribbed;
			}

			return GALVENO.StructModel.Libraries.Material.ReinfBarSurface.Smooth;
		}

		/// <summary>
		/// Five texts match exactly; unmatched text gives Undefined rather than failing, so a
		/// misspelled type quietly becomes Undefined on the ECEN strand.
		/// </summary>
		private static GALVENO.StructModel.Libraries.Material.ECEN.PrestressSteelType ConvertPrestressSteelType(string str)
		{
			if (str.Equals("IndentedWire"))
			{
				return GALVENO.StructModel.Libraries.Material.ECEN.PrestressSteelType.IndentedWire;
			}

			if (str.Equals("Strand"))
			{
				return GALVENO.StructModel.Libraries.Material.ECEN.PrestressSteelType.Strand;
			}

			if (str.Equals("PlainRoundBar"))
			{
				return GALVENO.StructModel.Libraries.Material.ECEN.PrestressSteelType.PlainRoundBar;
			}

			if (str.Equals("RibbedBar"))
			{
				return GALVENO.StructModel.Libraries.Material.ECEN.PrestressSteelType.RibbedBar;
			}

			if (str.Equals("CompactedStrand"))
			{
				return GALVENO.StructModel.Libraries.Material.ECEN.PrestressSteelType.CompactedStrand;
			}

			return GALVENO.StructModel.Libraries.Material.ECEN.PrestressSteelType.Undefined;
		}

		/// <summary>
		/// The SIA set knows only Strand and Bar; anything else, including ECEN names such as
		/// "CompactedStrand", gives Undefined.
		/// </summary>
		private static GALVENO.StructModel.Libraries.Material.SIA.PrestressSteelTypeSIA ConvertPrestressSteelTypeSIA(string str)
		{
			if (str.Equals("Strand"))
			{
				return GALVENO.StructModel.Libraries.Material.SIA.PrestressSteelTypeSIA.Strand;
			}

			if (str.Equals("Bar"))
			{
				return GALVENO.StructModel.Libraries.Material.SIA.PrestressSteelTypeSIA.Bar;
			}

			return GALVENO.StructModel.Libraries.Material.SIA.PrestressSteelTypeSIA.Undefined;
		}


		/// <summary>
		/// Indented and Ribbed match exactly; any other text gives Smooth.
		/// </summary>
		private static GALVENO.StructModel.Libraries.Material.ECEN.SurfaceCharacteristicType ConvertSurfaceCharacteristicType(string str)
		{
			if (str.Equals("Indented"))
			{
				return GALVENO.StructModel.Libraries.Material.ECEN.SurfaceCharacteristicType.Indented;
			}

			if (str.Equals("Ribbed"))
			{
				return GALVENO.StructModel.Libraries.Material.ECEN.SurfaceCharacteristicType.Ribbed;
			}

			return GALVENO.StructModel.Libraries.Material.ECEN.SurfaceCharacteristicType.Smooth;
		}
	}
}
