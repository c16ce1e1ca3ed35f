using CSiAPIv1;
using PrideZa.BimApi;
using PrideZa.BimApiLink.BimApi;
using PrideZa.CSiLink.Utils;
using PrideZa.Diagnostics;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Material;

namespace PrideZa.CSiLink.Importers
{
	/// <summary>
	/// A material of the program by its name: steel and concrete with their values (in N and m),
	/// of the design code of the import; rebar and tendon steel by name.
	/// </summary>
	internal class MaterialImporter : BaseImporter<IIdeaMaterial>
	{
		private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("csiplugin.importers.materialimporter");

		public MaterialImporter(cSapModel model, UnitConverter unitConverter) : base(model, unitConverter)
		{
		}

		public override IIdeaMaterial Create(string id)
		{
			eMatType type = default;
			int symType = 0;
			if (Model.PropMaterial.GetTypeOAPI(id, ref type, ref symType) != 0)
			{
				ideaLogger.LogWarning($"Material '{id}' not found.");
				return null;
			}
			double stress = _converter.UC(UnitConverter.eUC.force) / System.Math.Pow(_converter.UC(UnitConverter.eUC.length), 2);
			double e = 0, u = 0, a = 0, g = 0, w = 0, m = 0;
			Model.PropMaterial.GetMPIsotropic(id, ref e, ref u, ref a, ref g);
			Model.PropMaterial.GetWeightAndMass(id, ref w, ref m);
			double mass = m * _converter.UC(UnitConverter.eUC.force) / System.Math.Pow(_converter.UC(UnitConverter.eUC.length), 4);
			bool american = CountryCode == CountryCode.American || CountryCode == CountryCode.AISC || CountryCode == CountryCode.USA;

			switch (type)
			{
				case eMatType.Steel:
				case eMatType.ColdFormed:
				{
					double fy = 0, fu = 0, efy = 0, efu = 0, strainHardening = 0, strainMax = 0, strainRupture = 0, finalSlope = 0;
					int ssType = 0, ssHys = 0;
					Model.PropMaterial.GetOSteel_1(id, ref fy, ref fu, ref efy, ref efu, ref ssType, ref ssHys, ref strainHardening, ref strainMax, ref strainRupture, ref finalSlope);
					MatSteel steel = american ? new MatSteelAISC() : (MatSteel)new MatSteelEc2();
					Fill(steel, id, e * stress, g * stress, u, mass, a);
					steel.fy = fy * stress;
					steel.fu = fu * stress;
					ideaLogger.LogDebug($"Creating steel material '{id}' fy={steel.fy}");
					return new IdeaMaterialSteel(id) { Name = id, Material = steel };
				}
				case eMatType.Concrete:
				{
					double fc = 0, fcsFactor = 0, strainAtFc = 0, strainUltimate = 0, finalSlope = 0, friction = 0, dilatation = 0;
					bool lightweight = false;
					int ssType = 0, ssHys = 0;
					Model.PropMaterial.GetOConcrete_1(id, ref fc, ref lightweight, ref fcsFactor, ref ssType, ref ssHys, ref strainAtFc, ref strainUltimate, ref finalSlope, ref friction, ref dilatation);
					MatConcrete concrete = american ? new MatConcreteACI() : (MatConcrete)new MatConcreteEc2 { Fck = fc * stress, Epsc2 = strainAtFc, Epscu2 = strainUltimate };
					Fill(concrete, id, e * stress, g * stress, u, mass, a);
					ideaLogger.LogDebug($"Creating concrete material '{id}'");
					return new IdeaMaterialConcrete(id) { Name = id, Material = concrete };
				}
				case eMatType.Rebar:
					return new IdeaMaterialByName(id) { Name = id, MaterialType = MaterialType.Reinforcement };
				case eMatType.Tendon:
					return new IdeaMaterialByName(id) { Name = id, MaterialType = MaterialType.PrestressSteel };
				default:
					ideaLogger.LogInformation($"Material '{id}' of type {type} is not imported.");
					return null;
			}
		}

		private static void Fill(Material material, string name, double e, double g, double poisson, double unitMass, double thermalExpansion)
		{
			material.Name = name;
			material.E = e;
			material.G = g;
			material.Poisson = poisson;
			material.UnitMass = unitMass;
			material.ThermalExpansion = thermalExpansion;
		}
	}
}
