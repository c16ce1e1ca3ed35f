/*
 * Moves finite-element beam data between analysis models, keyed by structural 1D element id. One
 * method deletes the entries of given members from a target model and then calls Modify and Commit
 * on it as an AnalysisModelK2. The other copies FEM beam elements from a temporary model into the
 * target for each member in the structural model's container, and gives the copies new ids above
 * the highest id already in the target. The merge method calls neither Modify nor Commit.
 */
using System;
using System.Collections.Generic;
using GALVENO.Services.Common;
using GALVENO.StructModel.Structure;
using GALVENO.DataModel;
using AnalysisModel;
using System.Linq;
using GALVENO.StructModel.Loading;
using GALVENO.StructModel.Libraries;
using GALVENO.Geometry3D;
using AnalysisModelCreator;
using GALVENO.Services.Concrete.ReinforcedSection;
using GALVENO.Services.NonConformity;
using GALVENO.ServiceTypes.Concrete;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.Services.Setup;
using GALVENO.Common;
using GALVENO.Geometry2D;
using GALVENO.StructModel;

namespace AnalysisModelCreator
{
    public class StructuralAnalysisMerge
    {
        /// <summary>
        /// Null members are skipped, and element ids that are not in the target map are ignored.
        /// Modify and Commit run once, after all removals.
        /// </summary>
        public static void RemoveNotCalulatedMemberFromModel(IList<IMember1D> mbList, IAnalysisModel analysisModelTarget)
        {
            foreach (var mb in mbList)
            {
                bool dectedMb = false;
                if (mb != null)
                {

                    foreach (var el in mb.Elements1D)
                    {
                        if (analysisModelTarget.MapStructuralElem1D.ContainsKey(el.Id))
                        {
                            if (!dectedMb)
                            {
                                dectedMb = true;
                            }

                            analysisModelTarget.MapStructuralElem1D.Remove(el.Id);

                        }

                    }

                }

            }

            (analysisModelTarget as AnalysisModel.AnalysisModelK2).Modify();
            (analysisModelTarget as AnalysisModel.AnalysisModelK2).Commit();

        }
        /// <summary>
        /// Elements are copied only for members found in the structural container, so a temporary
        /// entry whose id matches no member element is not copied.
        /// </summary>
        public static void MergeAnalysisModel(IServiceInputParam serviceInputParam, AnalysisModel.AnalysisModelK2 analysisModelTemp, IAnalysisModel analysisModelTarget)
        {
            IContainer<IMember1D> containerMb = serviceInputParam.StructuralModel.ContainerStorage.GetContainer<IMember1D>();


            // Numbering continues above the largest FEM id in the target. For example, lists whose
            // highest ids are 12 and 40 start the copies at 41. An empty target map starts them at
            // 1.
            int id = 0;
            foreach (var kvp in analysisModelTarget.MapStructuralElem1D)
            {
                // OrderByDescending followed by FirstOrDefault picks the entry with the largest ID
                // in each list.
                id = Math.Max(kvp.Value.OrderByDescending(s => s.ID).FirstOrDefault().ID, id);
            }
            id++;

            foreach (var mb in containerMb)
            {
                if (mb != null)
                {
                    foreach (var el in mb.Elements1D)
                    {
                        if (analysisModelTemp.MapStructuralElem1D.ContainsKey(el.Id))
                        {
                            var elementlist = analysisModelTemp.MapStructuralElem1D[el.Id];
                            IList<IFemElement1D> newelementList = new List<IFemElement1D>();
                            foreach (var newlement in elementlist)
                            {
                                // Each copy is a new BasicBeam1D that takes its nodes, physical
                                // type, direction, length and eccentricities from the source
                                // element. Only these fields are copied.
                                IFemElement1D fem = new FemElement1D(FemElement1DType.BasicBeam1D);
                                fem.IdBeginNode = newlement.IdBeginNode;
                                fem.IdEndNode = newlement.IdEndNode;
                                fem.IdPhysicalType1D = newlement.IdPhysicalType1D;
                                fem.DirectionX = newlement.DirectionX;
                                fem.DirectionY = newlement.DirectionY;
                                fem.DirectionZ = newlement.DirectionZ;
                                AnalysisModelOperation.SetPrincipleDirrection(fem, (IMatrix44)null, (GALVENO.StructModel.Libraries.CrossSection.ICrossSection)null, false);
                                // Ids run on across all members in member, element and list order,
                                // so no two copies share an id.
                                fem.ID = id;
                                id = id + 1;
                                fem.Length = newlement.Length;
                                fem.EccentricityBeginX = newlement.EccentricityBeginX;
                                fem.EccentricityBeginY = newlement.EccentricityBeginY;
                                fem.EccentricityBeginZ = newlement.EccentricityBeginZ;
                                fem.EccentricityEndX = newlement.EccentricityEndX;
                                fem.EccentricityEndY = newlement.EccentricityEndY;
                                fem.EccentricityEndZ = newlement.EccentricityEndZ;
                                newelementList.Add(fem);
                            }
                            // A target entry for the same element id is replaced whole by the new
                            // list, not added to.
                            if (analysisModelTarget.MapStructuralElem1D.ContainsKey(el.Id))
                            {
                                analysisModelTarget.MapStructuralElem1D.Remove(el.Id);
                                analysisModelTarget.MapStructuralElem1D.Add(el.Id, newelementList);
                            }
                            else
                            {
                                analysisModelTarget.MapStructuralElem1D.Add(el.Id, newelementList);
                            }
                        }
                    }
                }
            }
        }
    }
}
