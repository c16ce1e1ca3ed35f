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
    /// ".s99", the ids of the model's load cases). The other result files are written empty.
    /// </summary>
    internal class ResultsFromRstab8
    {
        /// <summary>
        /// Load cases with an id from this value on stand for the host's load combinations (id
        /// minus this value), which the import keeps as nonlinear load cases.
        /// </summary>
        private const int shiftNonlinId = 1073741824;

        /// <summary>Values of a load case in a section: N, Vy, Vz, Mt, My, Mz.</summary>
        private const int ValuesPerLoadCase = 6;

        unsafe private RSTAB8.IModel* rstabStructure;
        private IStructuralModel structuralModel;
        private IAnalysisModel analysisModel;

        /// <summary>The host's lengths of the members (by member id), which the host's locations refer to.</summary>
        private IDictionary<int, double> mapMemberLength;

        unsafe public ResultsFromRstab8(RSTAB8.IModel* rstabStructure, IStructuralModel structuralModel, IAnalysisModel analysisModel, IDictionary<int, double> mapMemberLength)
        {
            this.rstabStructure = rstabStructure;
            this.structuralModel = structuralModel;
            this.analysisModel = analysisModel;
            this.mapMemberLength = mapMemberLength;
        }

        /// <summary>
        /// Writes the result files; false when the worker was cancelled. The host hands no
        /// deformations of members here, so their files stay empty.
        /// </summary>
        public bool LoadResults(BackgroundWorker worker, DoWorkEventArgs e, bool internalForces, bool deformations)
        {
            foreach (string ext in new[] { ".r01", ".s01", ".r02", ".s02", ".r03", ".s03", ".r04", ".s04", ".r05", ".s05", ".r07", ".s07", ".r08", ".s08" })
            {
                using (var writer = new BinaryWriter(File.Open(analysisModel.NameSolverInputFileNoExt + ext, FileMode.Create)))
                {
                    writer.Write(0L);
                    writer.Write(0L);
                }
            }

            if (internalForces && !LoadInternalForces1D(worker, 70, deformations ? 85 : 100))
            {
                return false;
            }

            var loadCases = structuralModel.ContainerStorage.GetContainer<ILoadCase>().GetElements().Values.ToList();
            using (var writer = new BinaryWriter(File.Open(analysisModel.NameSolverInputFileNoExt + ".s99", FileMode.Create)))
            {
                writer.Write((long)loadCases.Count);
                foreach (ILoadCase loadCase in loadCases)
                {
                    writer.Write((long)loadCase.Id);
                }
            }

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
                index.Write((long)results.Count);
                index.Write((long)loadCases.Count);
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
