/*
 * Declares the imperfection base type and the container that groups imperfections with factors
 * into imperfection cases, and loads those cases from solver input. Loading runs in two passes:
 * every input entry first goes through TryCreateImperfection1, and then each sum entry is built by
 * TryCreateImperfection2Sum from referenced ids and factors, with the list from the first pass
 * available to it. ImperfectionCase keeps parallel lists of imperfections and factors. Its query
 * methods report whether any deformation-type imperfection is present and which analysis ids the
 * case depends on.
 */
using Newtonsoft.Json;
using Serilog.Core;
using SolverMc;
using static SolverMi.XML;
using System;
using System.Collections.Generic;
using System.Linq;
using static SolverM.VelkaData;

namespace SolverM
{
    public partial class VelkaData
    {
        /// <summary>
        /// Holds the id and index that every imperfection carries; both are set only by the
        /// constructor.
        /// </summary>
        [Serializable]
        public class Imperfection_base
        {
            public int id { get; private set; }
            public int ix { get; private set; }
            public Imperfection_base(int id, int index)
            {
                this.id = id;
                this.ix = index;
            }
        }

        [Serializable]
        public class ImperfectionCases
        {
            public static List<ImperfectionCase> LoadImperfectionCases(solver_input si, ref VelkaData VD)
            {
                List<ImperfectionCase> ret = new List<ImperfectionCase>();
                // Without a loading section or imperfection cases, an empty list is returned.
                if (si.loading != null && si.loading.imperfection_case != null)
                {
                    for (int i = 0; i < si.loading.imperfection_case.Length; i++)
                    {
                        if (ImperfectionCase.TryCreateImperfection1(si.loading.imperfection_case[i], ref VD, i, out var ic))
                        {
                            ret.Add(ic);
                        }
                    }
                    // Sums are handled after all first-pass cases exist in ret, which is passed by
                    // reference so the sum can resolve the ids it refers to.
                    for (int i = 0; i < si.loading.imperfection_case.Length; i++)
                    {
                        if (si.loading.imperfection_case[i] is imperfection_case_sum a)
                        {
                            List<int> refs = new List<int>();
                            List<double> fac = new List<double>();
                            for (int j = 0; j < a.imperfection_case_assignement.Length; j++)
                            {
                                // refs and fac are filled in step, so the factor at position j
                                // belongs to the reference at position j.
                                refs.Add(ConvertUint(a.imperfection_case_assignement[j].@ref));
                                fac.Add(a.imperfection_case_assignement[j].factor);
                            }
                            if (ImperfectionCase.TryCreateImperfection2Sum(ConvertUint(a.id), i, ref VD, ref ret, refs, fac, out var ics))
                            {
                                ret.Add(ics);
                            }
                        }
                    }
                }
                return ret;
            }

            /// <summary>
            /// LoadImperfectionCases returns its own list and does not fill this property.
            /// </summary>
            public List<ImperfectionCase> imperfection { get; private set; } = new List<ImperfectionCase>();

            public ImperfectionCases()
            {
            }
        }

        [Serializable]
        public partial class ImperfectionCase
        {
            public int id { get; private set; }
            public int ix { get; private set; }
            public List<Imperfection_base> imp { get; private set; } = new List<Imperfection_base>();
            public List<double> factors { get; private set; } = new List<double>();
            /// <summary>
            /// The constructor is private, so instances come only from members of this class, such
            /// as the TryCreate methods.
            /// </summary>
            private ImperfectionCase(int id, int ix)
            {
                this.id = id;
                this.ix = ix;
            }

            /// <summary>
            /// imp and factors are parallel lists, and both Add methods append to both of them.
            /// AddImperfections keeps the pairing only if the two lists it receives have equal
            /// length.
            /// </summary>
            public void AddImperfection(Imperfection_base imp, double factor)
            {
                this.imp.Add(imp);
                this.factors.Add(factor);
            }
            public void AddImperfections(List<Imperfection_base> imp, List<double> factor)
            {
                this.imp.AddRange(imp);
                this.factors.AddRange(factor);
            }

            /// <summary>
            /// Returns true at the first table, eigen or static deformation imperfection. Local,
            /// surface and load imperfections are skipped, and any other type throws.
            /// </summary>
            public bool IsLoadDeformation()
            {
                bool ret = false;
                foreach (var item in imp)
                {
                    if (item is ImperfectionLocal) { }
                    else if (item is ImperfectionSurface) { }
                    else if (item is ImperfectionLoads) { }
                    else if (item is ImperfectionDeformationTable ||
                        item is ImperfectionDeformationEigen ||
                        item is ImperfectionDeformationStatic)
                    {
                        ret = true;
                        break;
                    }
                    else throw new Exception("Unknown imperfection type, id=" + item.id.ToString() + ".");
                }
                return ret;
            }
            /// <summary>
            /// Collects the analysis ids the case reads: limit force analyses of local member
            /// imperfection loads, and the source analysis of eigen and static deformation
            /// imperfections.
            /// </summary>
            public bool IsLocalImpDepOnAnalysis(out List<int> list)
            {
                list = new List<int>();
                foreach (var item in imp)
                {
                    switch (item)
                    {
                        case ImperfectionLocal il:
                            for (int i = 0; i < il.member_load.Count; i++)
                            {
                                if (il.member_load[i].load is MemberLoad_Imperfection mli)
                                {
                                    if (mli.limit_force_analysis != null)
                                    {
                                        list.Add(mli.limit_force_analysis.Value);
                                    }
                                }
                            }
                            break;
                        case ImperfectionSurface _:
                        case ImperfectionLoads _:
                        case ImperfectionDeformationTable _:
                            break;
                        // The eigen case must come before the static one, because eigen
                        // imperfections are also static ones and would otherwise never reach this
                        // branch.
                        case ImperfectionDeformationEigen ide:
                            list.Add(ide.analysis);
                            break;
                        case ImperfectionDeformationStatic ids:
                            list.Add(ids.analysis);
                            break;
                        default:
                            throw new Exception("Unknown imperfection type, id=" + item.id.ToString() + ".");
                    }
                }
                // Duplicates are removed only when something was found; otherwise false is
                // returned with an empty list.
                bool ret = list.Count > 0;
                if (ret)
                {
                    list = list.Distinct().ToList();
                }
                return ret;
            }
        }
    }
}
