using System;
using System.Collections.Generic;
using System.ComponentModel;
using GALVENO.StructModel.Loading;
using GALVENO.StructModel.Structure;
using RFEMSupport;
using ILoadCase = GALVENO.StructModel.Loading.ILoadCase;
using Zennefen.RFEM5;

namespace RFEM5Support
{
    /// <summary>
    /// Member results of the host: read through the model's calculation (results in the FE nodes
    /// of a loading) by member number (the member's Id). A load case whose Id is shifted by
    /// shiftNonlinId stands for the host's load combination of the rest of the Id. Locations are
    /// along the host's member, whose length the caller gives (mapMemberLength; else the length of
    /// the member's elements).
    /// </summary>
    internal partial class ResultsFromRfem5
    {
        protected override bool LoadInternalForces1D(BackgroundWorker worker, DoWorkEventArgs e, int from, int to, bool local, bool principle)
        {
            return WriteMemberResults(worker, e, from, to, ".r04", ".s04", local, ".r07", ".s07", principle, ReadInternalForces, MemberLength);
        }

        protected override bool LoadDeformation1D(BackgroundWorker worker, DoWorkEventArgs e, int from, int to, bool local, bool global)
        {
            // The deformation files stay as FillAllResFiles left them, empty, as the RSTAB 8 link
            // writes them: no line shows their layout.
            return true;
        }

        private double MemberLength(IMember1D member)
        {
            double length;
            if (mapMemberLength != null && mapMemberLength.TryGetValue(member.Id, out length))
            {
                return length;
            }
            return new MemberHelper(member).Length;
        }

        private unsafe IResults GetResults(ILoadCase loadCase)
        {
            LoadingType type = LoadingType.LoadCaseType;
            int no = loadCase.Id;
            if (no >= shiftNonlinId)
            {
                type = LoadingType.LoadCombinationType;
                no -= shiftNonlinId;
            }
            try
            {
                return RFEM5.IModel.GetObject(rfemStructure).GetCalculation().GetResultsInFeNodes(type, no);
            }
            catch (Exception)
            {
                // The host refuses loadings it has no results of.
                return null;
            }
        }

        private IList<HostSection> ReadInternalForces(IMember1D member, ILoadCase loadCase, bool principal)
        {
            IResults results = GetResults(loadCase);
            if (results == null)
            {
                return null;
            }
            var sections = new List<HostSection>();
            foreach (MemberForces row in results.GetMemberInternalForces(member.Id, ItemAt.AtNo, !principal))
            {
                if (row.Type == ResultsValueType.StandardValueType)
                {
                    sections.Add(new HostSection
                    {
                        Location = row.Location,
                        Side = (int)row.Flag,
                        Values = new[] { (float)row.Forces.X, (float)row.Forces.Y, (float)row.Forces.Z, (float)row.Moments.X, (float)row.Moments.Y, (float)row.Moments.Z },
                    });
                }
            }
            return sections;
        }
    }
}
