/*
 * Turns imperfection definitions into load cases or processed imperfection copies, builds load
 * cases from load lists, detects and strips thermal loads, and writes per-node deformation arrays
 * as nodal deformation loads. ConvertToLoadCase picks a path by imperfection type. Local
 * imperfections take member values from the internal forces of an earlier analysis. Surface
 * imperfections are cloned, and load-based ones hand over a clone of their own load case.
 * Deformation-based ones either read and scale the displacements of an earlier analysis or
 * interpolate a table of shifts along one axis, then pass the array to AddDeformationsToLoadCase.
 * CreateLoadCase stores whichever load lists are given and then runs InternalInicialization, which
 * sets isThermalLoad; DeleteAllButTemperatureLoad later relies on that flag.
 */
using Newtonsoft.Json;
using SolverMc;
using static SolverMi.XML;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolverM
{
    /* 
     * Pracovní třída vracející veškerá potřebná data pro výpočet konstrukce
     */
    public partial class VelkaData
    {
        public partial class LoadCase
        {
            /* 
             * Zvlástní handlovací metoda pro natavení imperfekcí
             */
            public static bool ConvertToLoadCase(Imperfection_base ib, ref VelkaData VD, MinorTask.TaskInfo ti, int id, int index, out LoadCase loadCase, out Imperfection_base impCase)
            {
                // The load case gets id and index up front; the ImperfectionLoads branch replaces
                // it, and it is discarded at the end when ret stays false.
                loadCase = new LoadCase();
                loadCase.id = id;
                loadCase.ix = index;
                impCase = null;
                // ret marks that a load case was produced and ret2 that an imperfection copy was
                // produced; the two outputs are nulled independently at the end.
                bool ret = false;
                bool ret2 = false;

                switch (ib)
                {
                    case ImperfectionLocal il:
                        {
                            // All later edits go into the object returned by DeepClone, and that
                            // object is handed back through impCase; il itself is not written to.
                            impCase = DeepClone(il);
                            ImperfectionLocal ill = (ImperfectionLocal)impCase;
                            for (int i = 0; i < ill.member_load.Count; i++)
                            {
                                var memb_load = ill.member_load[i];
                                if (memb_load.load is MemberLoad_Imperfection mem_l)
                                {
                                    // Only member imperfection loads tied to a limit force
                                    // analysis need results; other member loads pass through
                                    // untouched, and if none qualify ret2 stays false, so impCase
                                    // is nulled at the end.
                                    if (mem_l.limit_force_analysis != null)
                                    {
                                        // The analysis is looked up by working folder, task name
                                        // and analysis id; if it cannot be found the whole
                                        // conversion throws instead of skipping this load.
                                        if (SolverMc.AnalysesInfo.AnInfo.TryLoadAnInfo(ti.RootWorkingFolder, SolverMc.AnalysesInfo.e_type.Analysis, ti.name, mem_l.limit_force_analysis.Value, out var anInfo))
                                        {
                                            // The result file path is folder\name.ext, where the
                                            // extension comes from GetNexxResultExt and depends on
                                            // ti.nDigitsFormat.
                                            string pathToRestults = anInfo.folder + @"\" + anInfo.name + "." + anInfo.GetNexxResultExt(ti.nDigitsFormat); ;
                                            List<int> ms = new List<int>();
                                            // Each member's macro covers a contiguous inclusive
                                            // element range. For example, firstElem 10 and
                                            // lastElem 12 add elements 10, 11 and 12.
                                            for (int j = 0; j < memb_load.member.Count; j++)
                                            {
                                                var mmm = VD.mesh.mto.GetMacro1d(memb_load.member[j].id);
                                                int a = mmm.firstElem;
                                                int b = mmm.lastElem;
                                                for (int k = a; k <= b; k++)
                                                {
                                                    ms.Add(k);
                                                }
                                            }
                                            // Distinct drops elements shared by several members,
                                            // so each element is requested only once.
                                            ms = ms.Distinct().ToList();
                                            // intF is indexed in step with ms below, so the j-th
                                            // result pair is taken to belong to element ms[j].
                                            if (Results.TryLoadResults1DINTERNAL_FORCE_1D(new List<string>(1) { pathToRestults }, ms, out var intF))
                                            {
                                                // Maps element id to its pair of result arrays. A
                                                // repeated id would be combined with Functions.Sum;
                                                // otherwise the pair is stored as loaded.
                                                Dictionary<int, (float[], float[])> bsnType = new Dictionary<int, (float[], float[])>();
                                                for (int j = 0; j < ms.Count; j++)
                                                {
                                                    int el = ms[j];
                                                    if (bsnType.ContainsKey(el))
                                                    {
                                                        bsnType[el] = SolverMc.Functions.Sum(bsnType[el], intF[j]);
                                                    }
                                                    else
                                                    {
                                                        bsnType.Add(el, intF[j]);
                                                    }
                                                }
                                                // The values go into mem_l, which belongs to the
                                                // cloned imperfection, so the caller receives the
                                                // filled-in copy through impCase.
                                                mem_l.SetValuesFromAnalysis(bsnType);
                                                ret2 = true;
                                            }
                                            else
                                            {
                                                // Failure to read the internal forces aborts the
                                                // conversion, and so does a failure to find the
                                                // analysis in the else branch further down.
                                                throw new Exception("Error during result loading 2 for imperfection calculation.");
                                            }
                                        }
                                        else
                                        {
                                            throw new Exception("Error during result loading 1 for imperfection calculation.");
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    case ImperfectionSurface isur:
                        // A surface imperfection needs no processing here and is returned as a
                        // clone with no load case.
                        impCase = DeepClone(isur);
                        ret2 = true;
                        break;
                    case ImperfectionLoads ill:
                        // The imperfection's own load case is cloned, and id and ix are then
                        // overwritten so the result carries the requested numbering rather than
                        // the stored one.
                        loadCase = DeepClone(ill.lc);
                        loadCase.id = id;
                        loadCase.ix = index;
                        ret = true;
                        break;
                    case ImperfectionDeformationStatic ids:
                        // ImperfectionDeformationEigen cases also enter this branch, because the
                        // check below finds them as instances of ImperfectionDeformationStatic.
                        if (SolverMc.AnalysesInfo.AnInfo.TryLoadAnInfo(ti.RootWorkingFolder, SolverMc.AnalysesInfo.e_type.Analysis, ti.name, ids.analysis, out SolverMc.AnalysesInfo.AnInfo aninfoo))
                        {
                            // The mode number is passed only for eigen imperfections; for static
                            // ones it stays null.
                            int? ttt = null;
                            if (ids is ImperfectionDeformationEigen ide)
                            {
                                ttt = ide.mode;
                            }
                            // Reads the analysis displacements with factor 1.0. The result is
                            // indexed [node row, component], and columns 0 to 2 are used as x, y
                            // and z.
                            var alll = FemBase.ReadDeformation(aninfoo.folder, ti.name, new List<(int, double)>(1) { (ids.analysis, 1.0) }, new List<int>(1) { aninfoo.femBaseType }, new List<int?>(1) { ttt }, true, 0, 3, false);
                            // i first holds the row of the reference node, and later it is reused
                            // as the column being scaled.
                            int i = 0;
                            switch (ids.reference)
                            {
                                // Max picks the node with the largest absolute component in
                                // value_direction, or the largest vector length for all. Ties keep
                                // the earliest row, and if every value is zero i stays 0.
                                case ImperfectionDeformationStatic.e_reference.Max:
                                    int howMuchNGT = alll.GetUpperBound(0) + 1;
                                    double maxu = 0.0;
                                    double top = 0.0;
                                    switch (ids.value_direction)
                                    {
                                        case direction.x:
                                            for (int j = 0; j < howMuchNGT; j++)
                                            {
                                                top = Math.Abs(alll[j, 0]);
                                                if (top > maxu)
                                                {
                                                    maxu = top;
                                                    i = j;
                                                }
                                            }
                                            break;
                                        case direction.y:
                                            for (int j = 0; j < howMuchNGT; j++)
                                            {
                                                top = Math.Abs(alll[j, 1]);
                                                if (top > maxu)
                                                {
                                                    maxu = top;
                                                    i = j;
                                                }
                                            }
                                            break;
                                        case direction.z:
                                            for (int j = 0; j < howMuchNGT; j++)
                                            {
                                                top = Math.Abs(alll[j, 2]);
                                                if (top > maxu)
                                                {
                                                    maxu = top;
                                                    i = j;
                                                }
                                            }
                                            break;
                                        case direction.all:
                                            for (int j = 0; j < howMuchNGT; j++)
                                            {
                                                // Vector length of the node displacement; for
                                                // example (3, 4, 0) gives 5.
                                                top = Math.Sqrt(alll[j, 0] * alll[j, 0] + alll[j, 1] * alll[j, 1] + alll[j, 2] * alll[j, 2]);
                                                if (top > maxu)
                                                {
                                                    maxu = top;
                                                    i = j;
                                                }
                                            }
                                            break;
                                        default:
                                            throw new Exception("Wrong direction in ImperfectionDeformationStatic/ImperfectionDeformationEigen." + JsonConvert.SerializeObject(ids, Formatting.None));
                                    }
                                    break;
                                case ImperfectionDeformationStatic.e_reference.Node:
                                    // Node numbers are 1-based, so node 5 maps to row 4.
                                    i = ids.node - 1;
                                    break;
                                default:
                                    throw new Exception("Unknown deformation reference in ImperfectionDeformationStatic/ImperfectionDeformationEigen." + JsonConvert.SerializeObject(ids, Formatting.None));
                            }
                            // Copies the reference node's displacement so that rotating it does
                            // not change alll.
                            double[] vseh = new double[] { alll[i, 0], alll[i, 1], alll[i, 2] };
                            if (ids.rotation != null)
                            {
                                // Only this reference vector is transformed by the rotation
                                // matrix; the alll array itself stays in its original axes.
                                vseh = SolverMc.Functions.MatrixTransXVector(ids.rotation.AssignRotationMatrixArray(true), vseh);
                            }
                            double vsehKOfs = Math.Sqrt(vseh[0] * vseh[0] + vseh[1] * vseh[1] + vseh[2] * vseh[2]);
                            // mulVal scales the shape so the reference component equals ids.value.
                            // For example, value 0.02 and a reference z of 0.5 give 0.04, and the
                            // reference then becomes 0.02. A reference below 1E-12 gives NaN.
                            double mulVal = double.NaN;
                            switch (ids.value_direction)
                            {
                                case direction.x:
                                    if (Math.Abs(vseh[0]) < 1E-12) mulVal = Double.NaN; else mulVal = ids.value / vseh[0];
                                    break;
                                case direction.y:
                                    if (Math.Abs(vseh[1]) < 1E-12) mulVal = Double.NaN; else mulVal = ids.value / vseh[1];
                                    break;
                                case direction.z:
                                    if (Math.Abs(vseh[2]) < 1E-12) mulVal = Double.NaN; else mulVal = ids.value / vseh[2];
                                    break;
                                case direction.all:
                                    if (Math.Abs(vsehKOfs) < 1E-12) mulVal = Double.NaN; else mulVal = ids.value / vsehKOfs;
                                    break;
                                default:
                                    throw new Exception("Wrong direction in ImperfectionDeformationStatic/ImperfectionDeformationEigen." + JsonConvert.SerializeObject(ids, Formatting.None));
                            }
                            // For a single direction only that one column is scaled and the loop
                            // breaks after the first pass; for all, columns 0, 1 and 2 are each
                            // scaled.
                            for (int j = 0; j < 3; j++)
                            {
                                int ix;
                                switch (ids.direction)
                                {
                                    case direction.x:
                                        ix = 0;
                                        break;
                                    case direction.y:
                                        ix = 1;
                                        break;
                                    case direction.z:
                                        ix = 2;
                                        break;
                                    case direction.all:
                                        ix = j;
                                        break;
                                    default:
                                        throw new Exception("Wrong direction in ImperfectionDeformationStatic/ImperfectionDeformationEigen." + JsonConvert.SerializeObject(ids, Formatting.None));
                                }
                                i = ix;
                                // A NaN factor zeroes the column, so the load carries zero
                                // deformations instead of NaN values.
                                if (double.IsNaN(mulVal))
                                {
                                    int aalllLen = alll.GetUpperBound(0) + 1;
                                    for (int k = 0; k < aalllLen; k++)
                                    {
                                        alll[k, i] *= 0.0;
                                    }
                                }
                                else
                                {
                                    int aalllLen = alll.GetUpperBound(0) + 1;
                                    for (int k = 0; k < aalllLen; k++)
                                    {
                                        alll[k, i] *= mulVal;
                                    }
                                }
                                if (ids.direction != direction.all)
                                {
                                    break;
                                }
                            }
                            // For a single direction only the scaled column is read by
                            // AddDeformationsToLoadCase, so the unscaled columns are ignored.
                            loadCase.AddDeformationsToLoadCase(ids.direction, ref VD, alll);
                            ret = true;
                        }
                        else
                        {
                            // A missing source analysis is fatal, and the exception message
                            // carries the imperfection serialized as JSON.
                            throw new Exception("Missing analysis for imperfection calculation " + JsonConvert.SerializeObject(ids, Formatting.None));
                        }
                        break;
                    case ImperfectionDeformationTable idt:
                        {
                            // One row per mesh node; the count comes from the node coordinates.
                            // Rows not reached by any interval keep the default zero deformation.
                            int elementsCount = VD.mesh.xyz.count;
                            double[,] deformations = new double[elementsCount, 3];
                            // map holds the rows not yet assigned. Calc removes each row it fills,
                            // so every node takes the first interval that contains it, and a node
                            // lying exactly on a shift coordinate belongs to the lower interval.
                            List<int> map = new List<int>(elementsCount);
                            for (int i = 0; i < elementsCount; i++)
                            {
                                map.Add(i);
                            }
                            int smer;
                            // Only x, y or z are accepted here; direction.all throws.
                            switch (idt.direction)
                            {
                                case direction.x:
                                    smer = 0;
                                    break;
                                case direction.y:
                                    smer = 1;
                                    break;
                                case direction.z:
                                    smer = 2;
                                    break;
                                default:
                                    throw new Exception("Wrong direction in ImperfectionDeformationTable." + JsonConvert.SerializeObject(idt, Formatting.None));
                            }
                            int[] indexy;
                            // indexy names the two components perpendicular to the table axis, and
                            // only those two are written from the interpolated shift.
                            switch (idt.direction)
                            {
                                case direction.x:
                                    indexy = new int[] { 1, 2 };
                                    break;
                                case direction.y:
                                    indexy = new int[] { 0, 2 };
                                    break;
                                case direction.z:
                                    indexy = new int[] { 0, 1 };
                                    break;
                                default:
                                    throw new Exception("Wrong direction in ImperfectionDeformationTable." + JsonConvert.SerializeObject(idt, Formatting.None));
                            }
                            // The first interval runs from minus infinity to the first coordinate
                            // with lValues equal to uValues, so nodes below the first shift take
                            // it unchanged.
                            double[] lValues = idt.shifts[0].GetShift(); double[] uValues = lValues;
                            double lLimit = double.NegativeInfinity, uLimit;
                            if (idt.rotation == null)
                            {
                                uLimit = idt.shifts[0].coordinate;
                            }
                            else
                            {
                                // With a rotation, a coordinate of exactly 0 is replaced by the
                                // rotation origin's coordinate on the table axis; a nonzero
                                // coordinate is used as given.
                                if (idt.shifts[0].coordinate != 0.0)
                                {
                                    uLimit = idt.shifts[0].coordinate;
                                }
                                else
                                {
                                    uLimit = idt.shifts[0].coordinate + idt.rotation.coordinate_origin[smer];
                                }
                            }
                            double lenght = Math.Abs(lLimit - uLimit);
                            // Interpolates between lValues and uValues for every unassigned node
                            // whose coordinate on the table axis lies in [lLimit, uLimit]. For
                            // example, limits 0 and 10 with a node at 2.5 give a ratio of 0.25.
                            // With an infinite lower limit the ratio is 1, and with an infinite
                            // upper limit it is 0.
                            void Calc(Mesh.Xyz xyz)
                            {
                                int count = map.Count;
                                // i advances only when no row is removed, because RemoveAt shifts
                                // the next row into position i.
                                for (int i = 0; i < count;)
                                {
                                    var tst = xyz.node[map[i], smer];
                                    if (lLimit <= tst && tst <= uLimit)
                                    {
                                        var ratio = double.IsInfinity(lLimit) ? 1.0 : (tst - lLimit) / lenght;
                                        var tstx = SolverMc.Functions.CalcLinearInterpolation(lValues, uValues, ratio);
                                        deformations[map[i], indexy[0]] = tstx[indexy[0]];
                                        deformations[map[i], indexy[1]] = tstx[indexy[1]];
                                        map.RemoveAt(i);
                                        count--;
                                    }
                                    else i++;
                                }
                            }
                            Calc(VD.mesh.xyz);
                            // Each later interval runs between consecutive shift coordinates. A
                            // pair whose coordinates decrease matches no node, because lLimit <=
                            // tst <= uLimit cannot hold.
                            for (int i = 1; i < idt.shifts.Count; i++)
                            {
                                lValues = uValues;
                                uValues = idt.shifts[i].GetShift();
                                lLimit = uLimit;
                                if (idt.rotation == null)
                                {
                                    uLimit = idt.shifts[i].coordinate;
                                }
                                else
                                {
                                    if (idt.shifts[i].coordinate != 0.0)
                                    {
                                        uLimit = idt.shifts[i].coordinate;
                                    }
                                    else
                                    {
                                        uLimit = idt.shifts[i].coordinate + idt.rotation.coordinate_origin[smer];
                                    }
                                }
                                lenght = Math.Abs(lLimit - uLimit);
                                Calc(VD.mesh.xyz);
                            }
                            // The last interval runs to plus infinity, where both ends equal the
                            // last shift, so nodes beyond it take that shift unchanged.
                            lValues = uValues;
                            lLimit = uLimit;
                            uLimit = double.PositiveInfinity;
                            lenght = Math.Abs(lLimit - uLimit);
                            Calc(VD.mesh.xyz);
                            if (idt.rotation != null)
                            {
                                // Unpacks the 9-element rotation array row by row into a 3x3
                                // matrix: elements 0 to 2 form row 0, 3 to 5 row 1, and 6 to 8 row
                                // 2.
                                double[,] rRot = new double[3, 3];
                                var rRotTmp = idt.rotation.AssignRotationMatrixArray(true);
                                for (int i = 0; i < 3; i++)
                                {
                                    for (int j = 0; j < 3; j++)
                                    {
                                        if (i == 0)
                                        {
                                            rRot[i, j] = rRotTmp[j];
                                        }
                                        else if (i == 1)
                                        {
                                            rRot[i, j] = rRotTmp[j + 3];
                                        }
                                        else if (i == 2)
                                        {
                                            rRot[i, j] = rRotTmp[j + 6];
                                        }
                                    }
                                }
                                // Length / 3 is the node count. Each node's deformation vector is
                                // replaced by the matrix times that vector, using a copy of the
                                // row so the inputs are not overwritten mid-product.
                                for (int i = 0; i < deformations.Length / 3; i++)
                                {
                                    double[] rRotK = new double[3];
                                    for (int j = 0; j < 3; j++)
                                    {
                                        rRotK[j] = deformations[i, j];
                                    }
                                    for (int j = 0; j < 3; j++)
                                    {
                                        double tmp = 0.0;
                                        for (int k = 0; k < 3; k++)
                                        {
                                            tmp += rRot[j, k] * rRotK[k];
                                        }
                                        deformations[i, j] = tmp;
                                    }
                                }
                            }
                            // All three components are written, because after the rotation the two
                            // perpendicular shifts can spread over all axes.
                            loadCase.AddDeformationsToLoadCase(direction.all, ref VD, deformations);
                        }
                        ret = true;
                        break;
                    default:
                        // Any other imperfection subtype aborts the conversion, and the message
                        // carries its JSON.
                        throw new Exception("Unknown Imperfection." + JsonConvert.SerializeObject(ib, Formatting.None));
                }
                // Only the output whose flag was set survives; the method returns true if either a
                // load case or an imperfection copy was produced.
                if (!ret) loadCase = null;
                if (!ret2) impCase = null;
                return ret | ret2;
            }

            /* 
             * Základní metoda pro vytvoření zatěžovacího stavu
             */
            public static bool CreateLoadCase(out LoadCase lc, int id, int index, List<OwnLoad> own_load = null, List<NodalLoad> nodal_load = null, List<MemberLoad> member_load = null, List<LineLoad> line_load = null,
                List<SurfaceLoad> surface_load = null, List<SurfaceLoad_Free> free_load = null, List<SolidLoad> solid_load = null)
            {
                // A list that is not null but empty still counts as given, so the case is created;
                // lc is null and false is returned only when every list is null.
                bool ret = false;
                lc = new LoadCase();
                lc.id = id;
                lc.ix = index;
                if (own_load != null)
                {
                    lc.own_load = own_load;
                    ret = true;
                }
                if (nodal_load != null)
                {
                    lc.nodal_load = nodal_load;
                    ret = true;
                }
                if (member_load != null)
                {
                    lc.member_load = member_load;
                    ret = true;
                }
                if (line_load != null)
                {
                    lc.line_load = line_load;
                    ret = true;
                }
                if (surface_load != null)
                {
                    lc.surface_load = surface_load;
                    ret = true;
                }
                if (free_load != null)
                {
                    lc.free_load = free_load;
                    ret = true;
                }
                if (solid_load != null)
                {
                    lc.solid_load = solid_load;
                    ret = true;
                }
                if (!ret)
                {
                    lc = null;
                }
                if (ret)
                {
                    // Initialization runs only on a created case, after all lists are assigned, so
                    // the thermal check sees the final contents.
                    lc.InternalInicialization();
                }
                return ret;
            }

            /* 
             * Základní metoda pro spuštění inicializace zatěžovacího stavu
             */
            private void InternalInicialization()
            {
                // isThermalLoad becomes true if any member, surface or solid load is a temperature
                // load. Later checks are skipped once it is set, and a flag that is already true
                // is never cleared here.
                if (!this.isThermalLoad)
                {
                    bool found = this.member_load.Any(x => x.load is MemberLoad_Temperature);
                    if (found) this.isThermalLoad = true;
                }
                if (!this.isThermalLoad)
                {
                    bool found = this.surface_load.Any(x => x.load is SurfaceLoad_Temperature);
                    if (found) this.isThermalLoad = true;
                }
                if (!this.isThermalLoad)
                {
                    bool found = this.solid_load.Any(x => x.load is SolidLoad_Temperature);
                    if (found) this.isThermalLoad = true;
                }
            }

            /// <summary>
            /// Adds two values and treats NaN as missing. For example, bsn(NaN, 2) = 2, bsn(1, 2) =
            /// 3, and bsn(NaN, NaN) = NaN.
            /// </summary>
            internal static double bsn(double d1, double d2)
            {
                double d = double.NaN;
                if (!(double.IsNaN(d1) && double.IsNaN(d2)))
                {
                    if (double.IsNaN(d1))
                    {
                        d = d2;
                    }
                    else
                    {
                        if (double.IsNaN(d2))
                        {
                            d = d1;
                        }
                        else
                        {
                            d = d1 + d2;
                        }
                    }
                }
                return d;
            }

            /* 
             * Základní metoda pro smazání zatížení, u teplotního zatěžovacího stavu ponechá pouze teplotní zatížení.
             */
            public void DeleteAllButTemperatureLoad()
            {
                // A thermal case keeps only temperature member, surface and solid loads; every
                // other kind of load is removed.
                if (isThermalLoad)
                {
                    this.own_load = null;
                    this.nodal_load.Clear();
                    // The loop runs backwards so that RemoveAt does not shift an unchecked item
                    // into an index already passed.
                    for (int i = this.member_load.Count - 1; i > -1; i--)
                    {
                        if (!(this.member_load[i].load is MemberLoad_Temperature))
                        {
                            this.member_load.RemoveAt(i);
                        }
                    }
                    this.line_load.Clear();
                    for (int i = this.surface_load.Count - 1; i > -1; i--)
                    {
                        if (!(this.surface_load[i].load is SurfaceLoad_Temperature))
                        {
                            this.surface_load.RemoveAt(i);
                        }
                    }
                    this.free_load.Clear();
                    for (int i = this.solid_load.Count - 1; i > -1; i--)
                    {
                        if (!(this.solid_load[i].load is SolidLoad_Temperature))
                        {
                            this.solid_load.RemoveAt(i);
                        }
                    }
                }
                else
                {
                    // A non-thermal case is emptied entirely; own_load is set to null, while the
                    // other lists are cleared in place.
                    this.own_load = null;
                    this.nodal_load.Clear();
                    this.member_load.Clear();
                    this.line_load.Clear();
                    this.surface_load.Clear();
                    this.free_load.Clear();
                    this.solid_load.Clear();
                }
            }

            /* 
             * Základní metoda pro vložení deformací uzlů do zatěžovacího stavu
             */
            public void AddDeformationsToLoadCase(direction dir, ref VelkaData VD, double[,] deformations)
            {
                // Produces one nodal deformation load per row, with row j going to node j + 1, so
                // row order must match node numbering.
                int len = deformations.GetUpperBound(0) + 1;
                for (int j = 0; j < len; j++)
                {
                    List<NodalLoad_component_base> comp;
                    // With direction.all each node gets x, y and z components; otherwise it gets
                    // one component taken from the matching column.
                    if (dir == direction.all)
                    {
                        comp = new List<NodalLoad_component_base>(3);
                        comp.Add(new NodalLoad_component_base(direction.x, deformations[j, 0]));
                        comp.Add(new NodalLoad_component_base(direction.y, deformations[j, 1]));
                        comp.Add(new NodalLoad_component_base(direction.z, deformations[j, 2]));
                    }
                    else
                    {
                        int index;
                        switch (dir)
                        {
                            case direction.x:
                                index = 0;
                                break;
                            case direction.y:
                                index = 1;
                                break;
                            case direction.z:
                                index = 2;
                                break;
                            default:
                                throw new Exception("Wrong direction in ImperfectionDeformationStatic.");
                        }
                        comp = new List<NodalLoad_component_base>(1);
                        comp.Add(new NodalLoad_component_base(dir, deformations[j, index]));
                    }
                    // In the warping model a seventh-DOF component of zero is appended to every
                    // node's deformation.
                    if (VD.globalStructureSettings.model == model_type.WARPING)
                    {
                        comp.Add(new NodalLoad_component_base(direction.dof_7, 0.0));
                    }
                    this.nodal_load.Add(new NodalLoad(0, j + 1, new NodalLoad_deformation(comp)));
                }
            }
        }
    }
}
