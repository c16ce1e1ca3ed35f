/*
 * Builds a nonlinear stress-strain diagram for one analysis material and registers it in the
 * analysis model, along with the tension stiffening inputs used to build it. The method finds the
 * analysis material mapped to matID and fills a reinforcement diagram from its code material.
 * Under CSN_EN1992_2021, when the bar's host component is ECEN concrete, it replaces that diagram
 * with a tension-stiffened curve derived from the existing diagram diagramID. It then stores the
 * result as a new MaterialDiagram with the next free ID, adds a MaterialNonlinearity that points
 * the material at it, and puts two parameter containers into the caller's map under the same ID.
 */
using GALVENO;
using AnalysisModel;
using GALVENO.ApplicationSettings.Concrete;
using CI.Extension;
using GALVENO.Geometry2D;
using GALVENO.ServiceTypes.Concrete;
using GALVENO.Services.Common;
using GALVENO.Services.Concrete.ReinforcedSection;
using GALVENO.StructModel;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.ECEN;
using PrideZa.Diagnostics;
using SyneLin.WsLibCssService;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace AnalysisModelCreator
{
    public partial class StructuralAnalysisDispatch
    {
        #region Inner
        /// <summary>
        /// When the tension stiffening branch runs, the diagram with ID diagramID must already be
        /// in analysisModel.MaterialsDiagram, because its points are the base curve. beta scales
        /// the creep coefficient for creep materials. withoutDescendingBranch selects the fill
        /// routine and is also stored as Ucrit.
        /// </summary>
        private void AddMaterialsDiagramCreepPostProcessing(AnalysisModelK2 analysisModel, IAnalysisModelSetupNLA setupNLA,
                                                           MaterialsWrapper materials, int matID, int diagramID, double beta,
                                                           IConcreteSettings concreteSettings, CodeType codeType,
                                                           bool withoutDescendingBranch, IReinforcedSection reinfocementSection,
                                                           IReinfBarBase bar,
                                                           ref IDictionary<int, Tuple<TensionStiffeningInputParametrContainer, TensionStiffeningInputParametrContainer>> mapTensionStiffeningParameter,
                                                           bool calculateWithTensionStiffening = false)
        {
            // With the flag false, the method returns without touching the model or the map.
            if (calculateWithTensionStiffening)
            {
                // Skips the material when a diagram whose ID equals matID is already present, so a
                // repeated call adds no second diagram.
                if (analysisModel.MaterialsDiagram.Select(it => it.ID).Contains(matID))
                    return;

                // Both containers go into the map even if the branch below never fills them; in
                // that case they keep their default values.
                var parametr = new TensionStiffeningInputParametrContainer();
                var parametrWithUserDiagram = new TensionStiffeningInputParametrContainer();
                // The new diagram ID is one above the largest existing ID, or 1 for an empty list;
                // for example, IDs 3 and 7 give 8.
                int maxDiagramId = 0;
                if (analysisModel.MaterialsDiagram.Count > 0)
                    maxDiagramId = analysisModel.MaterialsDiagram.Max(md => md.ID);
                // Reverse lookup that finds the analysis material whose mapped ID is matID. With
                // no match, kv is the default pair and its Key is null, so neither material branch
                // below fills a diagram.
                var kv = materials.MapMatAM.FirstOrDefault(x => x.Value == matID);
                var analMethodMat = kv.Key;
                // Stays empty unless a reinforcement material fills it below; whatever points end
                // up here become the new diagram.
                IPolygon2D polyDiagramAM = new Polygon2D();


                // Receives the stiffened curve built from the material's own points with factor
                // 1.0 instead of concreteSettings.
                IPolygon2D polyDiagramAMUserDiagram = new Polygon2D();

                var mat = analMethodMat as ReinforcementMaterial;
                if (mat != null)
                {
                    var matReinf = analMethodMat.Material as IMatReinforcementECEN;
                    if (matReinf != null)
                    {
                        if (matReinf.DiagramType == ReinfDiagramType.UserDiagram)
                        {
                            var userDiagram = matReinf.UserDiagram;
                        }
                        else
                        {
                            // Chooses the fill routine; the same flag is written as Ucrit on the
                            // nonlinearity record at the end.
                            if (withoutDescendingBranch)
                            {
                                FillDiagramPointsRfEcWithoutDescendingBranch(matReinf, polyDiagramAM, concreteSettings);
                            }
                            else
                            {
                                FillDiagramPointsRfEc(matReinf, polyDiagramAM, concreteSettings);
                            }
                        }
                    }

                    //------------------ tension stiffnening --------------------

                    if (codeType == CodeType.CSN_EN1992_2021)
                    {
                        // Tension stiffening applies only when the bar belongs to a component
                        // whose material is MatConcreteECEN; otherwise polyDiagramAM keeps the
                        // plain diagram filled above.
                        MatConcreteECEN concreteMat = null;

                        if (bar.OwnerCompId != null)
                            concreteMat = reinfocementSection.CrossSection.Components.Items.FirstOrDefault(x => x.Id == bar.OwnerCompId).Material as MatConcreteECEN;

                        if (concreteMat != null)
                        {
                            // Fixed inputs of the Birtel model, passed identically to both
                            // stiffened curves and recorded in both containers.
                            var lambda = 0.67;
                            var ns = 10;
                            // Uses the points of the first diagram already registered under
                            // diagramID as the base curve, not the freshly filled polyDiagramAM.
                            List<Point> a1Ana = analysisModel.MaterialsDiagram.Where(x => x.ID == diagramID).Select(x => x.Values).ToList().FirstOrDefault();
                            var wPoly = new Polygon2D();
                            wPoly.AddRange(a1Ana.Select(item => new Point(item.X, item.Y)));

                            double yieldStress, ultimateStress, yieldStrain, ultimateStrain;
                            double tsValue1 = 0.0, tsValue2 = 0.0, tsValue3 = 0.0, tsValue4 = 0.0;
                            bool tsFlag = false;

                            // Reads the yield and ultimate points from the base curve; these
                            // anchor the ReinforcementDiagram handed to the stiffening routine.
                            GetYieldStressStrain(wPoly, out yieldStress, out ultimateStress, out yieldStrain, out ultimateStrain);

                            // Overwrites polyDiagramAM, so the stiffened curve rather than the
                            // plain one becomes the new material diagram. The ts values and the
                            // flag are outputs that are not used further here.
                            polyDiagramAM = TensionStiffeningDiagrams.GetDiagramWithTensionStiffeningULS(ReinforcementDiagram.CreateReinforcementDiagram(wPoly, new Point(yieldStrain, yieldStress), new Point(ultimateStrain, ultimateStress)), mat.Material, concreteMat.Fctm, concreteMat.Ecm, mat.Ratio, 0.0, mat.Diameter, StiffeningModel.Birtel, lambda, ns, ref tsValue1, ref tsValue2, ref tsValue3, ref tsValue4, ref tsFlag);
                            // Runs on the result before it is wrapped, so the container holds the
                            // patched points.
                            PatchDiagramNoZeroInclinedBranch(polyDiagramAM);
                            // Records the inputs passed to the call above, with the patched curve
                            // as its diagram.
                            parametr.ReinforcementDiagram = new ReinforcementDiagram(polyDiagramAM, polyDiagramAM.Count - 1, 0);
                            parametr.Material = mat.Material;
                            parametr.Fctm = concreteMat.Fctm;
                            parametr.Ecm = concreteMat.Ecm;
                            parametr.Ratio = mat.Ratio;
                            parametr.GeometricRatio = 0.0;
                            parametr.Diametr = mat.Diameter;
                            parametr.StiffeningModel = StiffeningModel.Birtel;
                            parametr.Lambda = lambda;
                            parametr.Ns = ns;

                            // A second, independent curve: filled straight from the code material
                            // with factor 1.0 instead of concreteSettings, then stiffened with the
                            // same concrete and bar data.
                            Polygon2D polyForUserDiagram = new Polygon2D();


                            if (withoutDescendingBranch)
                            {
                                FillDiagramPointsRfEcWithoutDescendingBranch(mat.Material as IMatReinforcementECEN, polyForUserDiagram, 1.0);
                            }
                            else
                            {
                                FillDiagramPointsRfEc(mat.Material as IMatReinforcementECEN, polyForUserDiagram, 1.0);
                            }

                            double userYieldStress, userUltimateStress, userYieldStrain, userUltimateStrain;
                            double userTsValue1 = 0.0, userTsValue2 = 0.0, userTsValue3 = 0.0, userTsValue4 = 0.0;
                            bool userTsFlag = false;

                            GetYieldStressStrain(polyForUserDiagram, out userYieldStress, out userUltimateStress, out userYieldStrain, out userUltimateStrain);

                            // This result goes only into parametrWithUserDiagram; it is never
                            // added to the model's diagrams.
                            polyDiagramAMUserDiagram = TensionStiffeningDiagrams.GetDiagramWithTensionStiffeningULS(ReinforcementDiagram.CreateReinforcementDiagram(polyForUserDiagram, new Point(userYieldStrain, userYieldStress), new Point(userUltimateStrain, userUltimateStress)), mat.Material, concreteMat.Fctm, concreteMat.Ecm, mat.Ratio, 0.0, mat.Diameter, StiffeningModel.Birtel, lambda, ns, ref userTsValue1, ref userTsValue2, ref userTsValue3, ref userTsValue4, ref userTsFlag);
                            PatchDiagramNoZeroInclinedBranch(polyDiagramAMUserDiagram);
                            parametrWithUserDiagram.ReinforcementDiagram = new ReinforcementDiagram(polyDiagramAMUserDiagram, polyDiagramAMUserDiagram.Count - 1, 0);
                            parametrWithUserDiagram.Material = mat.Material;
                            parametrWithUserDiagram.Fctm = concreteMat.Fctm;
                            parametrWithUserDiagram.Ecm = concreteMat.Ecm;
                            parametrWithUserDiagram.Ratio = mat.Ratio;
                            parametrWithUserDiagram.GeometricRatio = 0.0;
                            parametrWithUserDiagram.Diametr = mat.Diameter;
                            parametrWithUserDiagram.StiffeningModel = StiffeningModel.Birtel;
                            parametrWithUserDiagram.Lambda = lambda;
                            parametrWithUserDiagram.Ns = ns;                          
                        }
                    }
                }

                // The same analysis material found by the reverse lookup above.
                var am = kv.Key;

                MaterialDiagram materialDiagram = new MaterialDiagram();
                materialDiagram.ID = maxDiagramId + 1;

                // For creep materials, each point's strain is stretched by (1 + beta·CreepCoeff)
                // and its stress is kept. For example, beta 0.5 and CreepCoeff 2 give a factor of
                // 2, so a point at strain 0.002 moves to 0.004. A zero coefficient copies the
                // points unchanged.
                var creep = am as CreepMaterial;
                if (creep != null)
                {
                    foreach (var point in polyDiagramAM)
                    {
                        // here we change the only values diagram being a stress strain diagram 
                        if (!creep.CreepCoeff.IsZero())
                        {
                            // strain x stress
                            materialDiagram.Values.Add(new Point(point.X * (1 + beta * creep.CreepCoeff), point.Y));
                        }
                        else
                        {
                            materialDiagram.Values.Add(point);
                        }
                    }
                }

                // Reinforcement materials take the points as they are, whether stiffened or not.
                if (am is ReinforcementMaterial)
                {
                    foreach (var point in polyDiagramAM)
                    {
                        materialDiagram.Values.Add(point);
                    }
                }

                // An entry already present under this ID is kept, and the new containers are
                // dropped.
                if (!mapTensionStiffeningParameter.ContainsKey(materialDiagram.ID))
                {
                    mapTensionStiffeningParameter.Add(materialDiagram.ID, new Tuple<TensionStiffeningInputParametrContainer, TensionStiffeningInputParametrContainer>(parametr, parametrWithUserDiagram));
                }

                // The diagram is added only after its ID was computed from the previous maximum,
                // so the next call gets the next ID.
                analysisModel.MaterialsDiagram.Add(materialDiagram);

                // Links the material's analysis ID to the new diagram through TID. The strain
                // limits come from the first and last points, so the diagram is expected to be
                // non-empty and ordered by strain.
                var matNel = new AnalysisModel.MaterialNonlinearity();
                matNel.ID = materials.GetMaterialIdAM(am);
                matNel.TID = materialDiagram.ID;
                matNel.Epmax = materialDiagram.Values.Last().X;
                matNel.Epmin = materialDiagram.Values[0].X;
                // Ucrit records whether the descending branch was left out.
                matNel.Ucrit = withoutDescendingBranch;
                analysisModel.MaterialsNel.Add(matNel);
            }
        }
        #endregion
    }
}
