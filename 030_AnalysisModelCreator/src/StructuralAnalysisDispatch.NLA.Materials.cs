/*
 * Builds the material part of a nonlinear analysis model and the stress–strain diagrams for its
 * materials. It collects the materials used by 1D member cross-sections and their longitudinal
 * bars, and registers isotropic analysis materials whose IDs come from the shared lastMaterialId
 * counter. The temperature and creep variants create one analysis material per variant of a source
 * material. They record every variant's ID and map the source material only to the first ID
 * created. The diagram helpers write (strain, stress) points into an IPolygon2D with compression
 * negative. The plain forms close the curve with zero-stress points just past the ultimate strain;
 * the WithoutDescendingBranch forms end at the ultimate strain instead.
 */
using AnalysisModel;
using GALVENO;
using GALVENO.ApplicationSettings.Concrete;
using GALVENO.DataModel;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using GALVENO.ProjectData;
using GALVENO.Services.Concrete.ReinforcedSection;
using GALVENO.ServicesCommon;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Structure;
using PrideZa.Diagnostics;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using ECEN = GALVENO.StructModel.Libraries.Material.ECEN;

namespace AnalysisModelCreator
{
	public partial class StructuralAnalysisDispatch
	{
		/// <summary>
		/// Collects the distinct cross-sections at both ends of every element of every 1D member,
		/// then the component materials of each cross-section and the bar materials of its
		/// reinforced sections; the sets drop duplicates, and the same set then feeds the three
		/// model-building steps.
		/// </summary>
		private void AddMaterialsNLA(IAnalysisModel analysisModel, IContainerStorage containerStorage)
		{
			HashSet<ICrossSection> crossSections = new HashSet<ICrossSection>();
			IContainer<IMember1D> member1DContainer = containerStorage.GetContainer<IMember1D>();
			foreach (IMember1D member in member1DContainer.GetElements().Values)
			{
				foreach (IElement1D element in member.Elements1D)
				{
					crossSections.Add(element.CrossSectionBegin);
					crossSections.Add(element.CrossSectionEnd);
				}
			}
			IContainer<IReinforcedSection> reinforcement = containerStorage.GetContainer<IReinforcedSection>();
			HashSet<IMaterial> materials = new HashSet<IMaterial>();

			foreach (ICrossSection css in crossSections)
			{
				foreach (ICssComponent comp in css.Components.Items)
				{
					materials.Add(comp.Material);
				}

				// The reinforced-section container is scanned again for each cross-section, and ==
				// on the interface compares references, so only sections holding this exact
				// cross-section instance match.
				foreach (IReinforcedSection reinforcedSection in reinforcement.GetElements().Values.Where(r => r.CrossSection == css))
				{
					foreach (var group in reinforcedSection.LongReinf.Groups)
					{
						foreach (var bar in group.Bars)
						{
							materials.Add(bar.Material);
						}
					}
				}
			}

			AddMaterialsContainer(analysisModel as AnalysisModelK2, materials);
			AddMaterialsDiagram(analysisModel as AnalysisModelK2, materials);
			AddMaterialsNonLin(analysisModel as AnalysisModelK2, materials);
		}

		/// <summary>
		/// Passes true, so every thermal variant gets zero thermal expansion; the container step
		/// fills materials.MapThermalMatAM with each variant's analysis ID before the
		/// temperature-dependence and diagram steps run.
		/// </summary>
		private void AddMaterialsNLAIncludeTempDepend(IAnalysisModel analysisModel, double minTemp, double maxTemp, MaterialsWrapper materials, double beta, IConcreteSettings concreteSettings, bool withoutDescendingBranch, IAppSettings sharedSettings)
		{
			AddMaterialsContainerWithRefTemp(analysisModel as AnalysisModelK2, materials, true);
			AddMaterialsTemperatureDependence(analysisModel as AnalysisModelK2, materials);
			AddMaterialsDiagramTemperatureDependence(analysisModel as AnalysisModelK2, minTemp, maxTemp, materials, beta, concreteSettings, withoutDescendingBranch, sharedSettings);
		}

		/// <summary>
		/// Thermal expansion is zeroed here too, except for prestressing steel, and
		/// disableWithThermal is forwarded to both the container and diagram steps.
		/// </summary>
		private void AddMaterialsNLAIncludeCreep(IAnalysisModel analysisModel, MaterialsWrapper materials, double beta, IConcreteSettings concreteSettings, bool withoutDescendingBranch, bool disableWithThermal)
		{
			AddMaterialsContainerWithCreep(analysisModel as AnalysisModelK2, materials, true, disableWithThermal);
			AddMaterialsDiagramCreep(analysisModel as AnalysisModelK2, materials, beta, concreteSettings, withoutDescendingBranch, disableWithThermal);
		}

		/// <summary>
		/// Creates one MaterialIso for each thermal variant of each source material, copying
		/// stiffness, Poisson ratio and unit mass from the underlying material and taking the
		/// reference temperature from the variant.
		/// </summary>
		private void AddMaterialsContainerWithRefTemp(AnalysisModelK2 analysisModel, MaterialsWrapper materials, bool zeroThermalExpansion)
		{
			foreach (var material in materials.MaterialThermalMap)
			{
				// Only the first variant of a source material goes into MapMaterials; with three
				// variants given IDs 7, 8 and 9, MapMaterials gets 7 while MapThermalMatAM records
				// all three.
				bool materialInAM = true;
				foreach (var thermalMat in material.Value)
				{
					var materialAM = new MaterialIso();
					materialAM.Emodulus = thermalMat.Material.Material.E;
					materialAM.Gmodulus = thermalMat.Material.Material.G;
					materialAM.Nu = thermalMat.Material.Material.Poisson;
					if (thermalMat.Material is IMatPrestressSteel)
					{
						// Prestressing steel replaces the stored G with the isotropic relation
						// E/(2(1+ν)); for example E = 195000 and ν = 0.3 give 75000.
						materialAM.Gmodulus = thermalMat.Material.Material.E / (2 * (1 + thermalMat.Material.Material.Poisson));
					}
					// Post-increment: the material takes the current counter value and the counter
					// moves on, so IDs stay unique across all the builders that share it.
					materialAM.ID = lastMaterialId++;
					materialAM.Rho = thermalMat.Material.Material.UnitMass;
					materialAM.A = zeroThermalExpansion ? 0 : thermalMat.Material.Material.ThermalExpansion;
					materialAM.TRef = thermalMat.ReferenceTemperature;
					analysisModel.MaterialsIso.Add(materialAM);
					materials.MapThermalMatAM.Add(thermalMat, materialAM.ID);
					if (materialInAM)
					{
						analysisModel.MapMaterials.Add(material.Key.Material, materialAM.ID);
					}
					materialInAM = false;
				}
			}
		}

		/// <summary>
		/// Creates one MaterialIso for each creep variant in MaterialMap, choosing E and G from an
		/// explicit modulus, from the concrete age, or from the base material, in that order of
		/// precedence.
		/// </summary>
		private void AddMaterialsContainerWithCreep(AnalysisModelK2 analysisModel, MaterialsWrapper materials,
			bool zeroThermalExpansion, bool disableWithThermal)
		{
			foreach (var material in materials.MaterialMap)
			{
				var listMat = material.Value;
				// With disableWithThermal set the flag starts false, so no variant of this
				// material is added to MapMaterials; otherwise only the first one is.
				bool materialInAM = !disableWithThermal;
				foreach (var creepMat in listMat)
				{
					double E = creepMat.Material.E;
					double G = creepMat.Material.G;
					if (creepMat is CreepMaterial creepMaterial)
					{
						// NaN marks an unset value, so an explicit creep modulus wins over an age,
						// and G is rederived from it with the base Poisson ratio.
						if (!double.IsNaN(creepMaterial.E))
						{
							E = creepMaterial.E;
							G = E / (2 * (1 + creepMat.Material.Poisson));
						}
						else if (!double.IsNaN(creepMaterial.Age))
						{
							// Age-based stiffness applies only to ECEN concrete; for other
							// materials that carry just an age, the base E and G stay in place.
							if (creepMaterial.Material is ECEN.IMatConcreteECEN matConcrete)
							{
								E = matConcrete.Ecm_t(creepMaterial.Age);
								G = E / (2 * (1 + creepMat.Material.Poisson));
							}
						}
					}
					var materialAM = new MaterialIso();
					materialAM.Emodulus = E;
					materialAM.Gmodulus = G;
					materialAM.Nu = creepMat.Material.Poisson;
					if (creepMat.Material is IMatPrestressSteel)
					{
						// For prestressing steel, G is taken from the base E, not from any
						// creep-adjusted E chosen above.
						materialAM.Gmodulus = creepMat.Material.E / (2 * (1 + creepMat.Material.Poisson));
					}
					materialAM.ID = lastMaterialId++;
					materialAM.Rho = creepMat.Material.UnitMass;
					if (creepMat.Material is IMatPrestressSteel)
					{
						// Prestressing steel always gets an expansion coefficient of 1, whatever
						// zeroThermalExpansion says.
						materialAM.A = 1;
					}
					else
					{
						materialAM.A = zeroThermalExpansion ? 0 : creepMat.Material.ThermalExpansion;
					}

					materialAM.TRef = 0.0;


					analysisModel.MaterialsIso.Add(materialAM);
					materials.MapMatAM.Add(creepMat, materialAM.ID);

					if (materialInAM)
					{
						analysisModel.MapMaterials.Add(material.Key, materialAM.ID);
					}
					materialInAM = false;
				}
			}
		}

        #region Parabolic diagrams

        /// <summary>
        /// Resolves the compressive strength first: Fck, replaced by Fck_t(age) when an age is
        /// given. A supplied fck overrides both and is scaled by alphaCC/gammaC when settings
        /// exist. Without fck, settings switch to the design value Fcd or Fcd_t; fck = 30, alphaCC
        /// = 1 and gammaC = 1.5 give 20.
        /// </summary>
        private void FillDiagramPointsCrtEc(ECEN.IMatConcreteECEN matCrt, IPolygon2D points, IConcreteSettings concreteSettings, double age, double fck = double.NaN, double e = double.NaN)
		{
			double fcm = matCrt.Fck;
			if (!double.IsNaN(age))
			{
				fcm = matCrt.Fck_t(age);
			}
			if (!double.IsNaN(fck))
			{
				// diagram was displayed in design diagram form
				fcm = fck;
				if (concreteSettings != null)
				{
					// temporary: as specified in UI
					double alphaCC = concreteSettings.AlphaCc;
					double gammaC = concreteSettings.GammaCPersistentTransient;
					fcm = alphaCC * fck / gammaC;
				}
			}
			else if (concreteSettings != null)
			{
				// for better accuracy fcm is read from concrete settings
				double alphaCC = concreteSettings.AlphaCc;
				double gammaC = concreteSettings.GammaCPersistentTransient;
				if (double.IsNaN(age))
				{
					fcm = matCrt.Fcd(alphaCC, gammaC);
				}
				else
				{
					fcm = matCrt.Fcd_t(alphaCC, gammaC, age);
				}
			}

			// The parabola-rectangle shape is written as a straight rise from the origin to
			// (-Epsc2, -fcm) and a plateau to -Epscu3. Two zero-stress points 1e-5 and 2e-5 beyond
			// that make the stress fall to zero, and the point at +1e-5 gives zero tension.
			if (matCrt.DiagramType == ConcDiagramType.ParabolaRectangle)
			{
				points.Add(new System.Windows.Point(-matCrt.Epscu3 - 0.00002, 0));
				points.Add(new System.Windows.Point(-matCrt.Epscu3 - 0.00001, 0));
				points.Add(new System.Windows.Point(-matCrt.Epscu3, -fcm));
				points.Add(new System.Windows.Point(-matCrt.Epsc2, -fcm));
				points.Add(new System.Windows.Point(0, 0));
				points.Add(new System.Windows.Point(0.00001, 0));
			}
			else if (matCrt.DiagramType == ConcDiagramType.Parabolic)
			{
				double epsilonCu2 = matCrt.Epscu2;
				// If Epscu2 is not larger than Epsc2, it is pushed 1e-6 past it so the plateau
				// keeps positive length and the strains stay strictly ordered.
				if (Extension.IsLesserOrEqual(epsilonCu2, matCrt.Epsc2))
				{
					epsilonCu2 = matCrt.Epsc2 + 1e-6;
				}
				points.Add(new System.Windows.Point(-epsilonCu2 - 0.00002, 0));
				points.Add(new System.Windows.Point(-epsilonCu2 - 0.00001, 0));
				points.Add(new System.Windows.Point(-epsilonCu2, -fcm));
				points.Add(new System.Windows.Point(-matCrt.Epsc2, -fcm));

				const int N = 20; // don't export so many points for strains between epsilon_c2 to zero 
				double dEpsilon = matCrt.Epsc2 / N;

				for (int i = 1; i < N; i++)
				{
					double epsilon = (N - i) * dEpsilon;
					// The 19 interior points run from 19/20·Epsc2 down toward zero, keeping the
					// strain order ascending. Each stress is fcm(1−(1−ε/Epsc2)^n); with n = 2 and
					// ε = Epsc2/2 this gives 0.75·fcm.
					double fi = fcm * (1.0 - Math.Pow((1.0 - epsilon / matCrt.Epsc2), matCrt.NFactor));
					points.Add(new System.Windows.Point(-epsilon, -fi));
				}
				points.Add(new System.Windows.Point(0, 0));
				points.Add(new System.Windows.Point(0.00001, 0));
			}
		}
		
		/// <summary>
		/// Uses the same strength resolution as the plain diagram. The modulus is E, replaced by
		/// Ecm_t(age) when an age is given and by e when that is given. The curve ends at the
		/// ultimate strain without a drop and continues into a small tensile tail.
		/// </summary>
		private void FillDiagramPointsCrtEcWithoutDescendingBranch(ECEN.IMatConcreteECEN matCrt, IPolygon2D points, IConcreteSettings concreteSettings, double age, double fck = double.NaN, double e = double.NaN)
		{
			double fcm = matCrt.Fck;
			if (!double.IsNaN(age))
			{
				fcm = matCrt.Fck_t(age);
			}
			if (!double.IsNaN(fck))
			{
				// diagram was displayed in design diagram form
				fcm = fck;
				if (concreteSettings != null)
				{
					// temporary: as specified in UI
					double alphaCC = concreteSettings.AlphaCc;
					double gammaC = concreteSettings.GammaCPersistentTransient;
					fcm = alphaCC * fck / gammaC;
				}
			}
			else if (concreteSettings != null)
			{
				// for better accuracy fcm is read from concrete settings
				double alphaCC = concreteSettings.AlphaCc;
				double gammaC = concreteSettings.GammaCPersistentTransient;
				if (double.IsNaN(age))
				{
					fcm = matCrt.Fcd(alphaCC, gammaC);
				}
				else
				{
					fcm = matCrt.Fcd_t(alphaCC, gammaC, age);
				}
			}

			double Ecm = matCrt.E;
			if (!double.IsNaN(age))
			{
				Ecm = matCrt.Ecm_t(age);
			}
			if (!double.IsNaN(e))
			{
				// Ecm is used for hardening creep diagram
				Ecm = e;
			}
			if (matCrt.DiagramType == ConcDiagramType.ParabolaRectangle)
			{
				const double delta = 1e-5;
				double Emod = Ecm * delta;
				// k is where the elastic line σ = Ecm·ε meets a line of slope Emod = Ecm·1e-5 that
				// ends at (Epscu3, fcm). With Ecm = 30000, fcm = 20 and Epscu3 = 0.0035, k ≈
				// 19.999 at strain ≈ 0.000667, so the curve is elastic and then almost flat.
				double k = (matCrt.Epscu3 * Ecm * Emod - fcm * Ecm) / (Emod - Ecm);
				double eps = k / Ecm;
				points.Add(new System.Windows.Point(-matCrt.Epscu3, -fcm));
				points.Add(new System.Windows.Point(-eps, -k));
				points.Add(new System.Windows.Point(0, 0));

				double val_delta = fcm * delta;
				// The tensile stress is fcm·1e-5; when its strain val_delta/Ecm is below 1e-8 it
				// is raised to that strain. For fcm = 20 and Ecm = 30000 the strain 6.7e-9 is
				// lifted, giving val_delta = 3e-4.
				if (Extension.IsLesser(val_delta / Ecm, 1e-8, 1e-10))
				{
					val_delta = 1e-8 * Ecm;
				}

				points.Add(new System.Windows.Point(val_delta / Ecm, val_delta)); // encodes that the stress can be transient over crack tip
				points.Add(new System.Windows.Point(val_delta / Ecm + 0.06, val_delta + 0.06 * Emod)); // extrapolation
			}
			else if (matCrt.DiagramType == ConcDiagramType.Parabolic)
			{
				double epsilonCu2 = matCrt.Epscu2;
				if (Extension.IsLesserOrEqual(epsilonCu2, matCrt.Epsc2))
				{
					epsilonCu2 = matCrt.Epsc2 + 1e-6;
				}
				const double delta = 1e-5;
				double Emod = Ecm * delta;
				// Same k construction, but it ends at (Epscu2, fcm). The corner is placed at Epsc2
				// rather than at k/Ecm, and the parabola below it peaks at k instead of fcm.
				double k = (epsilonCu2 * Ecm * Emod - fcm * Ecm) / (Emod - Ecm);
				double eps = matCrt.Epsc2;
				points.Add(new System.Windows.Point(-epsilonCu2, -fcm));
				points.Add(new System.Windows.Point(-eps, -k));

				const int N = 20; // don't export so many points for strains between epsilon_c2 to zero 
				double dEpsilon = eps / N;

				for (int i = 1; i < N; i++)
				{
					double epsilon = (N - i) * dEpsilon;
					double fi = k * (1.0 - Math.Pow((1.0 - epsilon / eps), matCrt.NFactor));
					points.Add(new System.Windows.Point(-epsilon, -fi));
				}
				points.Add(new System.Windows.Point(0, 0));

				double val_delta = fcm * delta;
				if (Extension.IsLesser(val_delta / Ecm, 1e-8, 1e-10))
				{
					val_delta = 1e-8 * Ecm;
				}

				points.Add(new System.Windows.Point(val_delta / Ecm, val_delta)); // encodes that the stress can be transient over crack tip
				points.Add(new System.Windows.Point(val_delta / Ecm + 0.06, val_delta + 0.06 * Emod)); // extrapolation
			}
		}

		/// <summary>
		/// The partial factor defaults to 1 when no concrete settings are supplied.
		/// </summary>
		private void FillDiagramPointsRfEc(ECEN.IMatReinforcementECEN matRf, IPolygon2D points, IConcreteSettings concreteSettings = null)
		{
			double gammaS = 1;
			if (concreteSettings != null)
			{
				// temporary: as specified in UI
				gammaS = concreteSettings.GammaSPersistentTransient;
			}
			FillDiagramPointsRfEc(matRf, points, gammaS);
		}

		/// <summary>
		/// The yield strength comes from CalcFyd(gamma), and the diagram is symmetric about the
		/// origin. Trilinear runs elastic to strain Fyk/E and then flat at fyd out to Epsuk.
		/// Bilinear instead rises to fyd·CoeffFtkByFyk at Epsuk. Both drop to zero just beyond
		/// ±Epsuk.
		/// </summary>
		public static void FillDiagramPointsRfEc(ECEN.IMatReinforcementECEN matRf, IPolygon2D points, double gamma)
		{
			double fyd = matRf.CalcFyd(gamma);
			if (matRf.DiagramType == ReinfDiagramType.Trilinear)
			{
				points.Add(new System.Windows.Point(-matRf.Epsuk - 0.00002, 0));
				points.Add(new System.Windows.Point(-matRf.Epsuk - 0.00001, 0));
				points.Add(new System.Windows.Point(-matRf.Epsuk, -fyd));
				points.Add(new System.Windows.Point(-matRf.Fyk / matRf.E, -fyd));
				points.Add(new System.Windows.Point(0, 0));
				points.Add(new System.Windows.Point(matRf.Fyk / matRf.E, fyd));
				points.Add(new System.Windows.Point(matRf.Epsuk, fyd));
				points.Add(new System.Windows.Point(matRf.Epsuk + 0.00001, 0));
				points.Add(new System.Windows.Point(matRf.Epsuk + 0.00002, 0));
			}
			else if (matRf.DiagramType == ReinfDiagramType.Bilinear)
			{
				points.Add(new System.Windows.Point(-matRf.Epsuk - 0.00002, 0));
				points.Add(new System.Windows.Point(-matRf.Epsuk - 0.00001, 0));
				points.Add(new System.Windows.Point(-matRf.Epsuk, -fyd * matRf.CoeffFtkByFyk));
				points.Add(new System.Windows.Point(-matRf.Fyk / matRf.E, -fyd));
				points.Add(new System.Windows.Point(0, 0));
				points.Add(new System.Windows.Point(matRf.Fyk / matRf.E, fyd));
				points.Add(new System.Windows.Point(matRf.Epsuk, fyd * matRf.CoeffFtkByFyk));
				points.Add(new System.Windows.Point(matRf.Epsuk + 0.00001, 0));
				points.Add(new System.Windows.Point(matRf.Epsuk + 0.00002, 0));
			}
		}

		private void FillDiagramPointsRfEcWithoutDescendingBranch(ECEN.IMatReinforcementECEN matRf, IPolygon2D points, IConcreteSettings concreteSettings = null)
		{
			double gammaS = 1;
			if (concreteSettings != null)
			{
				// temporary: as specified in UI
				gammaS = concreteSettings.GammaSPersistentTransient;
			}
			FillDiagramPointsRfEcWithoutDescendingBranch(matRf, points, gammaS);
		}

		public static void FillDiagramPointsRfEcWithoutDescendingBranch(ECEN.IMatReinforcementECEN matRf, IPolygon2D points, double gamma)
		{
			double fyd = matRf.CalcFyd(gamma);
			if (matRf.DiagramType == ReinfDiagramType.Trilinear)
			{
				// As in the concrete version, k is where the elastic line meets a line of slope
				// E·1e-5 ending at (Epsuk, fyd), mirrored for compression; the curve stops at
				// ±Epsuk.
				double Emod = matRf.E * 0.00001;
				double k = (matRf.Epsuk * matRf.E * Emod - fyd * matRf.E) / (Emod - matRf.E);
				points.Add(new System.Windows.Point(-matRf.Epsuk, -fyd));
				points.Add(new System.Windows.Point(-k / matRf.E, -k));
				points.Add(new System.Windows.Point(0, 0));
				points.Add(new System.Windows.Point(k / matRf.E, k));
				points.Add(new System.Windows.Point(matRf.Epsuk, fyd));
			}
			else if (matRf.DiagramType == ReinfDiagramType.Bilinear)
			{
				points.Add(new System.Windows.Point(-matRf.Epsuk, -fyd * matRf.CoeffFtkByFyk));
				// Here the elastic corner sits at strain fyd/E, so the first branch follows the
				// modulus E exactly.
				points.Add(new System.Windows.Point(-fyd / matRf.E, -fyd));
				points.Add(new System.Windows.Point(0, 0));
				points.Add(new System.Windows.Point(fyd / matRf.E, fyd));
				points.Add(new System.Windows.Point(matRf.Epsuk, fyd * matRf.CoeffFtkByFyk));
			}
		}

		/// <summary>
		/// Uses a fixed ultimate strain of 0.025 and a hardening slope Ku = E/1000 after yield at
		/// fy40. E = 210000 and fy40 = 235 give a yield strain of 0.001119 and k = 235 +
		/// 210·0.023881 ≈ 240.0.
		/// </summary>
		private void FillDiagramPointsStEc(ECEN.IMatSteelECEN matSt, IPolygon2D points)
		{
			//!!! This code is NOT universal. It used some of the diagram points. For more info see MatSteelECEN::CompleteDiagram
			double Ku = matSt.E * 0.001;
			double epsilonu = 0.025;
			double limit = matSt.fy40 / matSt.E;
			double k = ((epsilonu - limit) * Ku + matSt.fy40);


			points.Add(new System.Windows.Point(-epsilonu - 0.00002, 0));
			points.Add(new System.Windows.Point(-epsilonu - 0.00001, 0));
			// The compressive endpoint uses -k, mirroring the tensile endpoint, so the compression
			// branch hardens on from the yield point at -fy40.
			points.Add(new System.Windows.Point(-epsilonu, -k));
			points.Add(new System.Windows.Point(-matSt.fy40 / matSt.E, -matSt.fy40));
			points.Add(new System.Windows.Point(0, 0));
			points.Add(new System.Windows.Point(matSt.fy40 / matSt.E, matSt.fy40));
			points.Add(new System.Windows.Point(epsilonu, k));
			points.Add(new System.Windows.Point(epsilonu + 0.00001, 0));
			points.Add(new System.Windows.Point(epsilonu + 0.00002, 0));
		}

		/// <summary>
		/// Same yield and hardening points as the plain steel diagram, without the zero-stress
		/// points outside ±0.025.
		/// </summary>
		private void FillDiagramPointsStEcWithoutDescendingBranch(ECEN.IMatSteelECEN matSt, IPolygon2D points)
		{
			//!!! This code is NOT universal. It used some of the diagram points. For more info see MatSteelECEN::CompleteDiagram
			double Ku = matSt.E * 0.001;
			double epsilonu = 0.025;
			double limit = matSt.fy40 / matSt.E;
			double k = ((epsilonu - limit) * Ku + matSt.fy40);


			points.Add(new System.Windows.Point(-epsilonu, -k));
			points.Add(new System.Windows.Point(-matSt.fy40 / matSt.E, -matSt.fy40));
			points.Add(new System.Windows.Point(0, 0));
			points.Add(new System.Windows.Point(matSt.fy40 / matSt.E, matSt.fy40));
			points.Add(new System.Windows.Point(epsilonu, k));
		}

		/// <summary>
		/// The partial factor defaults to 1 when no concrete settings are supplied.
		/// </summary>
		private void FillDiagramPointsPsEcWithoutDescendingBranch(ECEN.IMatPrestressSteelECEN matPs, IPolygon2D points, IConcreteSettings concreteSettings = null)
		{
			double gammaSP = 1;
			if (concreteSettings != null)
			{
				// temporary: as specified in UI
				gammaSP = concreteSettings.GammaSPPersistentTransient;
			}
			FillDiagramPointsPsEcWithoutDescendingBranch(matPs, points, gammaSP);
		}

		/// <summary>
		/// Prestressing steel carries no compression, so the branch from −Epsuk to the origin is at
		/// zero stress. Tension is elastic to fpd = CalcFpd(gamma) and then flat (trilinear) or
		/// rising to Fpk/gamma (bilinear) at Epsuk.
		/// </summary>
		public static void FillDiagramPointsPsEcWithoutDescendingBranch(ECEN.IMatPrestressSteelECEN matPs, IPolygon2D points, double gamma)
		{
			double fpd = matPs.CalcFpd(gamma);

			if (matPs.DiagramType == ReinfDiagramType.Trilinear)
			{
				points.Add(new System.Windows.Point(-matPs.Epsuk, 0));
				points.Add(new System.Windows.Point(0, 0));
				points.Add(new System.Windows.Point(fpd / matPs.E, fpd));
				points.Add(new System.Windows.Point(matPs.Epsuk, fpd));
			}
			else if (matPs.DiagramType == ReinfDiagramType.Bilinear)
			{
				points.Add(new System.Windows.Point(-matPs.Epsuk, 0));
				points.Add(new System.Windows.Point(0, 0));
				points.Add(new System.Windows.Point(fpd / matPs.E, fpd));
				points.Add(new System.Windows.Point(matPs.Epsuk, matPs.Fpk / gamma));
			}
		}

		private void FillDiagramPointsPsEc(ECEN.IMatPrestressSteelECEN matPs, IPolygon2D points, IConcreteSettings concreteSettings = null)
		{
			double gammaSP = 1;
			if (concreteSettings != null)
			{
				// temporary: as specified in UI
				gammaSP = concreteSettings.GammaSPPersistentTransient;
			}
			FillDiagramPointsPsEc(matPs, points, gammaSP);
		}

		/// <summary>
		/// Same tensile branch as the version without a descending branch. Compression is a single
		/// zero-stress point at −Epsuk − 2e-5, and two zero-stress points past Epsuk end the
		/// tension side.
		/// </summary>
		public static void FillDiagramPointsPsEc(ECEN.IMatPrestressSteelECEN matPs, IPolygon2D points, double gamma)
		{
			double fpd = matPs.CalcFpd(gamma);

			if (matPs.DiagramType == ReinfDiagramType.Trilinear)
			{
				points.Add(new System.Windows.Point(-matPs.Epsuk - 0.00002, 0));
				points.Add(new System.Windows.Point(0, 0));
				points.Add(new System.Windows.Point(fpd / matPs.E, fpd));
				points.Add(new System.Windows.Point(matPs.Epsuk, fpd));
				points.Add(new System.Windows.Point(matPs.Epsuk + 0.00001, 0));
				points.Add(new System.Windows.Point(matPs.Epsuk + 0.00002, 0));
			}
			else if (matPs.DiagramType == ReinfDiagramType.Bilinear)
			{
				points.Add(new System.Windows.Point(-matPs.Epsuk - 0.00002, 0));
				points.Add(new System.Windows.Point(0, 0));
				points.Add(new System.Windows.Point(fpd / matPs.E, fpd));
				points.Add(new System.Windows.Point(matPs.Epsuk, matPs.Fpk / gamma));
				points.Add(new System.Windows.Point(matPs.Epsuk + 0.00001, 0));
				points.Add(new System.Windows.Point(matPs.Epsuk + 0.00002, 0));
			}
		}

		#endregion
	}
}
