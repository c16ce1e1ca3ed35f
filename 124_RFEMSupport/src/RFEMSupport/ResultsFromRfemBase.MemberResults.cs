namespace RFEMSupport {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;

    using AnalysisModel;
    using GALVENO.StructModel.Loading;
    using GALVENO.StructModel.Structure;

    /// <summary>
    /// Writing of the member results read from the host into the solver's result files, common for
    /// the host versions: per 1D element that has a FEM element an index entry in the ".s" file (the
    /// element's id, as 087's FemResultsProvider reads it, number of sections, byte offset in the
    /// ".r" file; after the count of elements and of load cases) and
    /// per section in the ".r" file its relative position on the element and six values for each
    /// load case of the structural model (in the order of ".s99").
    /// </summary>
    abstract partial class ResultsFromRfemBase
    {
        /// <summary>
        /// One result row of the host on a member: its distance from the member's start, the side
        /// of a jump it stands for (0 for a plain value) and its six values.
        /// </summary>
        protected class HostSection
        {
            public double Location;
            public int Side;
            public float[] Values;
        }

        /// <summary>
        /// Reads the results of a member for a load case from the host: the first or the second
        /// kind of the pair written (local or principal internal forces); null when the host has
        /// no results for that load case.
        /// </summary>
        protected delegate IList<HostSection> ReadMemberResults(IMember1D member, ILoadCase loadCase, bool secondKind);

        /// <summary>
        /// Writes the results of every member of the structural model for every load case into the
        /// pair of files given by their extensions (".r04" and ".s04" ...); a kind not asked for gets
        /// an empty pair. Returns false when the worker was cancelled.
        /// </summary>
        protected bool WriteMemberResults(BackgroundWorker worker, DoWorkEventArgs e, int from, int to,
            string extR1, string extS1, bool first, string extR2, string extS2, bool second,
            ReadMemberResults read, Func<IMember1D, double> hostMemberLength)
        {
            IList<ILoadCase> loadCases = structuralModel.ContainerStorage.GetContainer<ILoadCase>().ToList();
            IList<IMember1D> members = structuralModel.ContainerStorage.GetContainer<IMember1D>().ToList();
            ISet<int> calculated = new HashSet<int>(calculatedLoadCases ?? Enumerable.Empty<int>());

            BinaryWriter fileR1Writer = first ? CreateResFileEmpy(extR1) : null;
            BinaryWriter fileS1Writer = first ? CreateResFileEmpy(extS1) : null;
            BinaryWriter fileR2Writer = second ? CreateResFileEmpy(extR2) : null;
            BinaryWriter fileS2Writer = second ? CreateResFileEmpy(extS2) : null;

            var entries1 = new List<Tuple<int, IList<float[]>>>();
            var entries2 = new List<Tuple<int, IList<float[]>>>();
            for (int m = 0; m < members.Count; m++)
            {
                if (worker != null && worker.CancellationPending)
                {
                    if (e != null)
                    {
                        e.Cancel = true;
                    }
                    CloseWriters(fileR1Writer, fileS1Writer, fileR2Writer, fileS2Writer, true);
                    return false;
                }
                if (worker != null && worker.WorkerReportsProgress)
                {
                    worker.ReportProgress(from + (to - from) * m / Math.Max(1, members.Count));
                }

                IMember1D member = members[m];
                if (first)
                {
                    AddMemberSections(member, loadCases, false, read, hostMemberLength(member), entries1, calculated);
                }
                if (second)
                {
                    AddMemberSections(member, loadCases, true, read, hostMemberLength(member), entries2, calculated);
                }
            }

            if (first)
            {
                WriteEntries(entries1, loadCases.Count, fileR1Writer, fileS1Writer);
            }
            if (second)
            {
                WriteEntries(entries2, loadCases.Count, fileR2Writer, fileS2Writer);
            }
            CloseWriters(fileR1Writer, fileS1Writer, fileR2Writer, fileS2Writer, false);
            if (!first)
            {
                CreateResFile(extR1);
                CreateResFile(extS1);
            }
            if (!second)
            {
                CreateResFile(extR2);
                CreateResFile(extS2);
            }

            calculatedLoadCases = loadCases.Where(lc => calculated.Contains(lc.Id)).Select(lc => lc.Id).ToList();
            return true;
        }

        /// <summary>
        /// The sections of each element of the member: the host's rows (of the load case with the
        /// most rows) that lie on the element, at their position relative to the element, with the
        /// values of each load case at the same place and side (zero where a load case has none).
        /// </summary>
        private void AddMemberSections(IMember1D member, IList<ILoadCase> loadCases, bool secondKind, ReadMemberResults read,
            double memberLength, IList<Tuple<int, IList<float[]>>> entries, ISet<int> calculated)
        {
            var perLoadCase = new List<IList<HostSection>>();
            foreach (ILoadCase loadCase in loadCases)
            {
                IList<HostSection> rows = read(member, loadCase, secondKind);
                if (rows != null && rows.Count > 0)
                {
                    calculated.Add(loadCase.Id);
                }
                perLoadCase.Add(rows ?? new List<HostSection>());
            }

            IList<HostSection> pattern = perLoadCase.OrderByDescending(rows => rows.Count).FirstOrDefault() ?? new List<HostSection>();
            var helper = new MemberHelper(member);
            var comparer = new PositionComparer(1E-06);
            foreach (IElement1D element in member.Elements1D)
            {
                int femId = GetFemElement1D(element.Id, analysisModel);
                if (femId < 0)
                {
                    continue;
                }

                double relBegin = 0.0;
                double relEnd = 0.0;
                helper.ElementPosition(element, ref relBegin, ref relEnd);
                IList<float[]> sections = new List<float[]>();
                foreach (HostSection row in pattern)
                {
                    double rel = memberLength > 0.0 ? row.Location / memberLength : 0.0;
                    if (rel < relBegin - 1E-06 || rel > relEnd + 1E-06)
                    {
                        continue;
                    }

                    var line = new float[1 + 6 * loadCases.Count];
                    double span = relEnd - relBegin;
                    line[0] = (float)(span > 0.0 ? Math.Min(1.0, Math.Max(0.0, (rel - relBegin) / span)) : 0.0);
                    for (int lc = 0; lc < loadCases.Count; lc++)
                    {
                        HostSection same = perLoadCase[lc].FirstOrDefault(r => r.Side == row.Side && comparer.Equals(r.Location, row.Location));
                        if (same != null)
                        {
                            Array.Copy(same.Values, 0, line, 1 + 6 * lc, 6);
                        }
                    }
                    sections.Add(line);
                }
                entries.Add(Tuple.Create(element.Id, sections));
            }
        }

        private void WriteEntries(IList<Tuple<int, IList<float[]>>> entries, int numLc, BinaryWriter fileRWriter, BinaryWriter fileSWriter)
        {
            InitIndexElement(entries.Count, numLc, fileSWriter);
            foreach (var entry in entries)
            {
                fileSWriter.Write((long)entry.Item1);
                fileSWriter.Write((long)entry.Item2.Count);
                fileSWriter.Write(fileRWriter.BaseStream.Position);
                foreach (float[] line in entry.Item2)
                {
                    foreach (float value in line)
                    {
                        fileRWriter.Write(value);
                    }
                }
            }
        }
    }
}
