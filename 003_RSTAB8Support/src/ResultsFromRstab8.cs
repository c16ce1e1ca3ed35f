using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using AnalysisModel;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.StructModel;
using GALVENO.StructModel.Loading;
using GALVENO.StructModel.Structure;
using RSTAB8;

namespace RSTAB8Support
{
    /// <summary>
    /// Reads the results of the host model into the result files of the analysis model: the
    /// internal forces of the members at the host's locations go to the 1D elements of the
    /// structural members (".s04" index: element count and load case count, then per element its
    /// id, number of sections and the byte offset of its values; ".r04": per section its relative
    /// position on the element, then N, Vy, Vz, Mt, My, Mz for each load case in the order of
    /// ".s99", the ids of the model's load cases). The other result files are written empty; the
    /// empty files and ".s99" by the common base of the RFEM and RSTAB readers.
    /// </summary>
    internal class ResultsFromRstab8 : RFEMSupport.ResultsFromRfemBase
    {
        /// <summary>
        /// Load cases with an id from this value on stand for the host's load combinations (id
        /// minus this value), which the import keeps as nonlinear load cases.
        /// </summary>
        private const int shiftNonlinId = 1073741824;

        /// <summary>Values of a load case in a section: N, Vy, Vz, Mt, My, Mz.</summary>
        private const int ValuesPerLoadCase = 6;

        unsafe private RSTAB8.IModel* rstabStructure;

        /// <summary>The host's lengths of the members (by member id), which the host's locations refer to.</summary>
        private IDictionary<int, double> mapMemberLength;

        unsafe public ResultsFromRstab8(RSTAB8.IModel* rstabStructure, IStructuralModel structuralModel, IAnalysisModel analysisModel, IDictionary<int, double> mapMemberLength)
            : base(structuralModel, analysisModel)
        {
            this.rstabStructure = rstabStructure;
            this.mapMemberLength = mapMemberLength;
        }

        /// <summary>
        /// The internal forces in member axes (".s04/.r04"); the principal pair stays empty.
        /// </summary>
        protected override bool LoadInternalForces1D(BackgroundWorker worker, DoWorkEventArgs e, int from, int to, bool local, bool principle)
        {
            return LoadInternalForces1D(worker, from, to);
        }

        /// <summary>
        /// The host hands no deformations of members here, so their files stay empty.
        /// </summary>
        protected override bool LoadDeformation1D(BackgroundWorker worker, DoWorkEventArgs e, int from, int to, bool local, bool global)
        {
            return true;
        }

        unsafe private bool LoadInternalForces1D(BackgroundWorker worker, int from, int to)
        {
            var loadCases = structuralModel.ContainerStorage.GetContainer<ILoadCase>().GetElements().Values.ToList();
            var members = structuralModel.ContainerStorage.GetContainer<IMember1D>().GetElements().Values.ToList();
            var results = new SortedList<int, List<float[]>>();
            int done = 0;
            foreach (IMember1D member in members)
            {
                if (!StructuralModelFromRstab8.ReportProgress(worker, from + (to - from) * done++ / Math.Max(members.Count, 1), "Internal forces"))
                {
                    return false;
                }

                var forces = new List<MemberForces[]>();
                foreach (ILoadCase loadCase in loadCases)
                {
                    bool combination = loadCase.Id >= shiftNonlinId;
                    forces.Add(rstabStructure->GetMemberInternalForces(
                        member.Id,
                        combination ? LoadingType.LoadCombinationType : LoadingType.LoadCaseType,
                        combination ? loadCase.Id - shiftNonlinId : loadCase.Id));
                }

                if (forces.All(f => f == null || f.Length == 0))
                {
                    continue;
                }

                double memberLength = GeomOperation.GetLength(member.Geometry);
                double hostLength;
                double scale = mapMemberLength != null && mapMemberLength.TryGetValue(member.Id, out hostLength) && hostLength > 0.0 ? memberLength / hostLength : 1.0;
                var locations = forces.Where(f => f != null).SelectMany(f => f).Select(f => f.Location * scale).Distinct().OrderBy(x => x).ToList();

                double start = 0.0;
                foreach (IElement1D element in member.Elements1D)
                {
                    double length = GeomOperation.GetLength(element.LineSegment);
                    var sections = new List<float[]>();
                    foreach (double x in locations.Where(x => x >= start - 1e-6 && x <= start + length + 1e-6))
                    {
                        var line = new float[1 + ValuesPerLoadCase * loadCases.Count];
                        line[0] = (float)(length > 0.0 ? Math.Min(Math.Max((x - start) / length, 0.0), 1.0) : 0.0);
                        for (int lc = 0; lc < loadCases.Count; lc++)
                        {
                            double[] values = ValuesAt(forces[lc], x / scale);
                            for (int k = 0; k < ValuesPerLoadCase; k++)
                            {
                                line[1 + lc * ValuesPerLoadCase + k] = (float)values[k];
                            }
                        }

                        sections.Add(line);
                    }

                    if (sections.Count > 0)
                    {
                        results[element.Id] = sections;
                    }

                    start += length;
                }
            }

            using (var index = new BinaryWriter(File.Open(analysisModel.NameSolverInputFileNoExt + ".s04", FileMode.Create)))
            using (var data = new BinaryWriter(File.Open(analysisModel.NameSolverInputFileNoExt + ".r04", FileMode.Create)))
            {
                InitIndexElement(results.Count, loadCases.Count, index);
                foreach (var element in results)
                {
                    index.Write((long)element.Key);
                    index.Write((long)element.Value.Count);
                    index.Write(data.BaseStream.Position);
                    foreach (float value in element.Value.SelectMany(line => line))
                    {
                        data.Write(value);
                    }
                }
            }

            return StructuralModelFromRstab8.ReportProgress(worker, to, "Internal forces");
        }

        /// <summary>
        /// The forces at the host's location: the values given there, else interpolated linearly
        /// between the neighbouring locations (the nearest end outside them); zeros without results.
        /// </summary>
        private static double[] ValuesAt(MemberForces[] forces, double location)
        {
            if (forces == null || forces.Length == 0)
            {
                return new double[ValuesPerLoadCase];
            }

            var sorted = forces.OrderBy(f => f.Location).ToList();
            if (location <= sorted[0].Location)
            {
                return Values(sorted[0]);
            }

            for (int i = 1; i < sorted.Count; i++)
            {
                if (location <= sorted[i].Location)
                {
                    double[] a = Values(sorted[i - 1]);
                    double[] b = Values(sorted[i]);
                    double span = sorted[i].Location - sorted[i - 1].Location;
                    double t = span > 1e-12 ? (location - sorted[i - 1].Location) / span : 1.0;
                    return a.Select((v, k) => v + (b[k] - v) * t).ToArray();
                }
            }

            return Values(sorted[sorted.Count - 1]);
        }

        private static double[] Values(MemberForces f)
        {
            return new[] { f.N, f.Vy, f.Vz, f.Mt, f.My, f.Mz };
        }
    }
}
