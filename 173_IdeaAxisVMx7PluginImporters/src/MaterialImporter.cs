using System;

using ElroLia;

using SyneLin.OpenModel;
using SyneLin.OpenModel.Material;

using PrideZa.BimApi;
using PrideZa.BimApiLink;
using PrideZa.BimApiLink.BimApi;
using PrideZa.BimApiLink.Importers;
using PrideZa.Diagnostics;

using Interop = ElroLia;

namespace IdeaAxisVMx7Plugin.Importers
{
	/// <summary>
	/// Defines the <see cref="MaterialImporter" />.
	/// </summary>
	internal class MaterialImporter : IntIdentifierImporter<IIdeaMaterial>
	{
		/// <summary>
		/// Defines the elroLiaModel.
		/// </summary>
		private readonly IElroLiaModel elroLiaModel;

		/// <summary>
		/// Defines the stressCoeff.
		/// </summary>
		private readonly double stressCoeff = 1000;

		/// <summary>
		/// Initializes a new instance of the <see cref="MaterialImporter"/> class.
		/// </summary>
		/// <param name="elroLiaModel">The elroLiaModel<see cref="IElroLiaModel"/>.</param>
		public MaterialImporter(IElroLiaModel elroLiaModel)
		{
			this.elroLiaModel = elroLiaModel;
		}

		/// <summary>
		/// The Create.
		/// </summary>
		/// <param name="id">The id<see cref="int"/>.</param>
		/// <returns>The <see cref="IIdeaMaterial"/>.</returns>
		public override IIdeaMaterial Create(int id)
		{
			// The UID is mapped to a collection index first; the COM collection is indexed by
			// position, not by UID.
			IElroLiaMaterial material = elroLiaModel.Materials[elroLiaModel.Materials.IndexOfUID[id]];

			var materialType = MaterialType.Steel;
			// Any material type other than steel or concrete keeps the Steel default and is
			// imported as steel.
			switch (material.MaterialType)
			{
				case EMaterialType.mtSteel:
					materialType = MaterialType.Steel;
					break;
				case EMaterialType.mtConcrete:
					materialType = MaterialType.Concrete;
					break;
			}
			if (materialType == MaterialType.Steel)
				return CreateSteelMaterial(id, material);

			return CreateConcreteMaterial(id, material);
		}

		private IIdeaMaterial CreateConcreteMaterial(int id, IElroLiaMaterial elroLiaMaterial)
		{
			var concreteMaterial = new IdeaMaterialConcrete(id);
			concreteMaterial.Name = elroLiaMaterial.Name;

			// The national-code material is built first; the common elastic properties below
			// overwrite whatever it set.
			concreteMaterial.Material = SetConcreteProperties(elroLiaMaterial);
			concreteMaterial.Material.Name = elroLiaMaterial.Name;
			concreteMaterial.Material.Poisson = elroLiaMaterial.Nux;
			// ElroLia values are scaled by stressCoeff (1000) into the units the open model
			// expects, so 210000 becomes 210000000.
			concreteMaterial.Material.E = elroLiaMaterial.ex * stressCoeff;
			// Shear modulus follows from isotropic elasticity, G = E / (2(1 + ν)); for example E =
			// 210000000 and ν = 0.3 give G ≈ 80769231.
			concreteMaterial.Material.G = concreteMaterial.Material.E / (2 * (1 + concreteMaterial.Material.Poisson));
			concreteMaterial.Material.UnitMass = elroLiaMaterial.Rho;
			concreteMaterial.Material.ThermalExpansion = elroLiaMaterial.Alfax;
			// The material is marked to be resolved from the design library by name, so Name must
			// match a library entry.
			concreteMaterial.Material.LoadFromLibrary = true;

			return concreteMaterial;
		}

		private IIdeaMaterial CreateSteelMaterial(int id, IElroLiaMaterial elroLiaMaterial)
		{
			IdeaMaterialSteel ideaMaterialSteel = new IdeaMaterialSteel(id);
			ideaMaterialSteel.Name = elroLiaMaterial.Name;

			ideaMaterialSteel.Material = SetSteelProperties(elroLiaMaterial);
			ideaMaterialSteel.Material.Name = elroLiaMaterial.Name;
			ideaMaterialSteel.Material.Poisson = elroLiaMaterial.Nux;
			ideaMaterialSteel.Material.E = elroLiaMaterial.ex * stressCoeff;
			ideaMaterialSteel.Material.G = ideaMaterialSteel.Material.E / (2 * (1 + ideaMaterialSteel.Material.Poisson));
			ideaMaterialSteel.Material.UnitMass = elroLiaMaterial.Rho;
			ideaMaterialSteel.Material.ThermalExpansion = elroLiaMaterial.Alfax;
			ideaMaterialSteel.Material.LoadFromLibrary = true;

			return ideaMaterialSteel;
		}

		/// <summary>
		/// The SetConcreteProperties.
		/// </summary>
		/// <param name="elroLiaMaterial">The elroLiaMaterial<see cref="IElroLiaMaterial"/>.</param>
		/// <returns>The <see cref="MatConcrete"/>.</returns>
		private MatConcrete SetConcreteProperties(IElroLiaMaterial elroLiaMaterial)
		{
			MatConcrete material = null;

			// CountryCode comes from the importer base class; each supported code needs its own
			// concrete subtype here.
			switch (CountryCode)
			{
				case CountryCode.ECEN:
					material = new MatConcreteEc2();
					SetConcreteEc2((MatConcreteEc2)material, elroLiaMaterial);
					break;

				case CountryCode.India:
					material = new MatConcreteIND();
					SetConcreteIND((MatConcreteIND)material, elroLiaMaterial);
					break;

				case CountryCode.SIA:
					material = new MatConcreteSIA();
					SetConcreteSIA((MatConcreteSIA)material, elroLiaMaterial);
					break;

				case CountryCode.American:
					material = new MatConcreteACI();
					SetConcreteACI((MatConcreteACI)material, elroLiaMaterial);
					break;

				case CountryCode.Canada:
					material = new MatConcreteCAN();
					SetConcreteCAN((MatConcreteCAN)material, elroLiaMaterial);
					break;

				case CountryCode.Australia:
					material = new MatConcreteAUS();
					SetConcreteAUS((MatConcreteAUS)material, elroLiaMaterial);
					break;

				case CountryCode.RUS:
					material = new MatConcreteRUS();
					SetConcreteRUS((MatConcreteRUS)material, elroLiaMaterial);
					break;

				case CountryCode.CHN:
					material = new MatConcreteCHN();
					SetConcreteCHN((MatConcreteCHN)material, elroLiaMaterial);
					break;

				case CountryCode.HKG:
					material = new MatConcreteHKG();
					SetConcreteHKG((MatConcreteHKG)material, elroLiaMaterial);
					break;

				// A project code without a matching case stops the import instead of producing an
				// untyped material.
				default:
					throw new ArgumentException("Invalid country code of Checkbot project.");
			}

			return material;
		}

		/// <summary>
		/// The SetSteelProperties.
		/// </summary>
		/// <param name="elroLiaMaterial">The elroLiaMaterial<see cref="IElroLiaMaterial"/>.</param>
		/// <returns>The <see cref="MatSteel"/>.</returns>
		private MatSteel SetSteelProperties(IElroLiaMaterial elroLiaMaterial)
		{
			MatSteel material = null;

			// Steel and concrete must stay in step with the same set of country codes, or one
			// material kind fails while the other succeeds.
			switch (CountryCode)
			{
				case CountryCode.ECEN:
					material = new MatSteelEc2();
					SetSteelEc2((MatSteelEc2)material, elroLiaMaterial);
					break;

				case CountryCode.India:
					material = new MatSteelIND();
					SetSteelIND((MatSteelIND)material, elroLiaMaterial);
					break;

				// SIA projects reuse the Eurocode steel type, unlike concrete, which has its own
				// SIA type.
				case CountryCode.SIA:
					material = new MatSteelEc2();
					SetSteelEc2((MatSteelEc2)material, elroLiaMaterial);
					break;

				case CountryCode.American:
					material = new MatSteelAISC();
					SetSteelAISC((MatSteelAISC)material, elroLiaMaterial);
					break;

				case CountryCode.Canada:
					material = new MatSteelCISC();
					SetSteelCISC((MatSteelCISC)material, elroLiaMaterial);
					break;

				case CountryCode.Australia:
					material = new MatSteelAUS();
					SetSteelAUS((MatSteelAUS)material, elroLiaMaterial);
					break;

				case CountryCode.RUS:
					material = new MatSteelRUS();
					SetSteelRUS((MatSteelRUS)material, elroLiaMaterial);
					break;

				case CountryCode.CHN:
					material = new MatSteelCHN();
					SetSteelCHN((MatSteelCHN)material, elroLiaMaterial);
					break;

				case CountryCode.HKG:
					material = new MatSteelHKG();
					SetSteelHKG((MatSteelHKG)material, elroLiaMaterial);
					break;

				default:
					throw new ArgumentException("Invalid country code of Checkbot project.");
			}

			return material;
		}

		/// <summary>
		/// The SetSteelEc2.
		/// </summary>
		/// <param name="material">The material<see cref="MatSteelEc2"/>.</param>
		/// <param name="elroLiaMaterial">The elroLiaMaterial<see cref="IElroLiaMaterial"/>.</param>
		private void SetSteelEc2(MatSteelEc2 material, IElroLiaMaterial elroLiaMaterial)
		{
			material.fy = elroLiaMaterial.Fy * stressCoeff;
			material.fu = elroLiaMaterial.Fu * stressCoeff;
			material.fy40 = elroLiaMaterial.Fy40 * stressCoeff;
			material.fu40 = elroLiaMaterial.Fu40 * stressCoeff;
		}

		/// <summary>
		/// The SetSteelIND.
		/// </summary>
		/// <param name="material">The material<see cref="MatSteelIND"/>.</param>
		/// <param name="elroLiaMaterial">The elroLiaMaterial<see cref="IElroLiaMaterial"/>.</param>
		private void SetSteelIND(MatSteelIND material, IElroLiaMaterial elroLiaMaterial)
		{
			material.fy = elroLiaMaterial.Fy * stressCoeff;
			material.fu = elroLiaMaterial.Fu * stressCoeff;
			// Overstrength factors are fixed here rather than read from ElroLia, so every Indian
			// steel gets 1.25.
			material.GammaOVfu = 1.25;
			material.GammaOVfy = 1.25;
		}

		/// <summary>
		/// The SetSteelAISC.
		/// </summary>
		/// <param name="material">The material<see cref="MatSteelAISC"/>.</param>
		/// <param name="elroLiaMaterial">The elroLiaMaterial<see cref="IElroLiaMaterial"/>.</param>
		private void SetSteelAISC(MatSteelAISC material, IElroLiaMaterial elroLiaMaterial)
		{
			material.fy = elroLiaMaterial.Fy * stressCoeff;
			material.fu = elroLiaMaterial.Fu * stressCoeff;
			material.fy40 = elroLiaMaterial.Fy40 * stressCoeff;
			material.fu40 = elroLiaMaterial.Fu40 * stressCoeff;
		}

		/// <summary>
		/// The SetSteelCISC.
		/// </summary>
		/// <param name="material">The material<see cref="MatSteelCISC"/>.</param>
		/// <param name="elroLiaMaterial">The elroLiaMaterial<see cref="IElroLiaMaterial"/>.</param>
		private void SetSteelCISC(MatSteelCISC material, IElroLiaMaterial elroLiaMaterial)
		{
			material.fy = elroLiaMaterial.Fy * stressCoeff;
			material.fu = elroLiaMaterial.Fu * stressCoeff;
		}

		/// <summary>
		/// The SetSteelAUS.
		/// </summary>
		/// <param name="material">The material<see cref="MatSteelAUS"/>.</param>
		/// <param name="elroLiaMaterial">The elroLiaMaterial<see cref="IElroLiaMaterial"/>.</param>
		private void SetSteelAUS(MatSteelAUS material, IElroLiaMaterial elroLiaMaterial)
		{
			material.fy = elroLiaMaterial.Fy * stressCoeff;
			material.fu = elroLiaMaterial.Fu * stressCoeff;
			// Fixed factor applied to every Australian steel regardless of grade.
			material.PhiOMFu = 1.3;
			material.PhiOMFy = 1.3;
		}

		/// <summary>
		/// The SetSteelRUS.
		/// </summary>
		/// <param name="material">The material<see cref="MatSteelRUS"/>.</param>
		/// <param name="elroLiaMaterial">The elroLiaMaterial<see cref="IElroLiaMaterial"/>.</param>
		private void SetSteelRUS(MatSteelRUS material, IElroLiaMaterial elroLiaMaterial)
		{
			material.fy = elroLiaMaterial.Fy * stressCoeff;
			material.fu = elroLiaMaterial.Fu * stressCoeff;
			// Fixed partial factor; ElroLia does not supply it.
			material.GammaM = 1.03;
		}

		/// <summary>
		/// The SetSteelHKG.
		/// </summary>
		/// <param name="material">The material<see cref="MatSteelHKG"/>.</param>
		/// <param name="elroLiaMaterial">The elroLiaMaterial<see cref="IElroLiaMaterial"/>.</param>
		private void SetSteelHKG(MatSteelHKG material, IElroLiaMaterial elroLiaMaterial)
		{
			material.fy = elroLiaMaterial.Fy * stressCoeff;
			material.fu = elroLiaMaterial.Fu * stressCoeff;
			material.GammaOVfu = 1.25;
			material.GammaOVfy = 1.25;
		}

		/// <summary>
		/// The SetSteelCHN.
		/// </summary>
		/// <param name="material">The material<see cref="MatSteelCHN"/>.</param>
		/// <param name="elroLiaMaterial">The elroLiaMaterial<see cref="IElroLiaMaterial"/>.</param>
		private void SetSteelCHN(MatSteelCHN material, IElroLiaMaterial elroLiaMaterial)
		{
			material.fy = elroLiaMaterial.Fy * stressCoeff;
			material.fu = elroLiaMaterial.Fu * stressCoeff;
			// Fixed factor applied to every Chinese steel regardless of grade.
			material.PhiOMFu = 1.1;
			material.PhiOMFy = 1.1;
		}

		/// <summary>
		/// The SetConcreteEc2.
		/// </summary>
		/// <param name="material">The material<see cref="MatConcreteEc2"/>.</param>
		/// <param name="elroLiaMaterial">The elroLiaMaterial<see cref="IElroLiaMaterial"/>.</param>
		private void SetConcreteEc2(MatConcreteEc2 material, IElroLiaMaterial elroLiaMaterial)
		{
			material.Fck = elroLiaMaterial.Fck * stressCoeff;
		}

		/// <summary>
		/// The SetConcreteIND.
		/// </summary>
		/// <param name="material">The material<see cref="MatConcreteIND"/>.</param>
		/// <param name="elroLiaMaterial">The elroLiaMaterial<see cref="IElroLiaMaterial"/>.</param>
		private void SetConcreteIND(MatConcreteIND material, IElroLiaMaterial elroLiaMaterial)
		{
			material.Fck = elroLiaMaterial.Fck * stressCoeff;
		}

		/// <summary>
		/// The SetConcreteSIA.
		/// </summary>
		/// <param name="material">The material<see cref="MatConcreteSIA"/>.</param>
		/// <param name="elroLiaMaterial">The elroLiaMaterial<see cref="IElroLiaMaterial"/>.</param>
		private void SetConcreteSIA(MatConcreteSIA material, IElroLiaMaterial elroLiaMaterial)
		{
			material.Fck = elroLiaMaterial.Fck * stressCoeff;
			// Only fck is supplied, so the remaining SIA concrete values are derived from it.
			material.CalculateDependentValues = true;
		}

		/// <summary>
		/// The SetConcreteACI.
		/// </summary>
		/// <param name="material">The material<see cref="MatConcreteACI"/>.</param>
		/// <param name="elroLiaMaterial">The elroLiaMaterial<see cref="IElroLiaMaterial"/>.</param>
		private void SetConcreteACI(MatConcreteACI material, IElroLiaMaterial elroLiaMaterial)
		{
			// ACI, CAN and AUS models name the compressive strength Fcc, but the ElroLia
			// characteristic strength Fck is used for it.
			material.Fcc = elroLiaMaterial.Fck * stressCoeff;
		}

		/// <summary>
		/// The SetConcreteCAN.
		/// </summary>
		/// <param name="material">The material<see cref="MatConcreteCAN"/>.</param>
		/// <param name="elroLiaMaterial">The elroLiaMaterial<see cref="IElroLiaMaterial"/>.</param>
		private void SetConcreteCAN(MatConcreteCAN material, IElroLiaMaterial elroLiaMaterial)
		{
			material.Fcc = elroLiaMaterial.Fck * stressCoeff;
		}

		/// <summary>
		/// The SetConcreteAUS.
		/// </summary>
		/// <param name="material">The material<see cref="MatConcreteAUS"/>.</param>
		/// <param name="elroLiaMaterial">The elroLiaMaterial<see cref="IElroLiaMaterial"/>.</param>
		private void SetConcreteAUS(MatConcreteAUS material, IElroLiaMaterial elroLiaMaterial)
		{
			material.Fcc = elroLiaMaterial.Fck * stressCoeff;
		}

		/// <summary>
		/// The SetConcreteRUS.
		/// </summary>
		/// <param name="material">The material<see cref="MatConcreteRUS"/>.</param>
		/// <param name="elroLiaMaterial">The elroLiaMaterial<see cref="IElroLiaMaterial"/>.</param>
		private void SetConcreteRUS(MatConcreteRUS material, IElroLiaMaterial elroLiaMaterial)
		{
			material.Fck = elroLiaMaterial.Fck * stressCoeff;
		}

		/// <summary>
		/// The SetConcreteCHN.
		/// </summary>
		/// <param name="material">The material<see cref="MatConcreteCHN"/>.</param>
		/// <param name="elroLiaMaterial">The elroLiaMaterial<see cref="IElroLiaMaterial"/>.</param>
		private void SetConcreteCHN(MatConcreteCHN material, IElroLiaMaterial elroLiaMaterial)
		{
			material.Fck = elroLiaMaterial.Fck * stressCoeff;
		}

		/// <summary>
		/// The SetConcreteHKG.
		/// </summary>
		/// <param name="material">The material<see cref="MatConcreteHKG"/>.</param>
		/// <param name="elroLiaMaterial">The elroLiaMaterial<see cref="IElroLiaMaterial"/>.</param>
		private void SetConcreteHKG(MatConcreteHKG material, IElroLiaMaterial elroLiaMaterial)
		{
			// The HKG model takes the strength as Fcu; ElroLia's Fck is passed through unchanged
			// apart from scaling.
			material.Fcu = elroLiaMaterial.Fck * stressCoeff;
		}
	}
}
