namespace RFEMSupport {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using GALVENO.StructModel.Loading;
    using GALVENO.StructModel.Structure;
    using Zennefen.RFEM3;

    /// <summary>
    /// Member results of the older host version: read through the structure's results
    /// (rfGetResults, rfGetLoadResults of a load case) by member number (the member's Id). The
    /// host gives the internal forces in member axes only, written for both files of the pair, as
    /// the solver itself does for its own results.
    /// </summary>
    partial class ResultsFromRfem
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

        private static double MemberLength(IMember1D member)
        {
            return new MemberHelper(member).Length;
        }

        private unsafe IrfLoadResults GetLoadResults(ILoadCase loadCase)
        {
            try
            {
                return RFEM3.IrfStructure.GetObject(rfemStructure).rfGetResults().rfGetLoadResults(RF_LOAD_TYPE.LT_CASE, loadCase.Id);
            }
            catch (Exception)
            {
                // The host refuses load cases it has no results of.
                return null;
            }
        }

        private IList<HostSection> ReadInternalForces(IMember1D member, ILoadCase loadCase, bool secondKind)
        {
            IrfLoadResults results = GetLoadResults(loadCase);
            if (results == null)
            {
                return null;
            }
            int count = results.rfGetMIFCount(member.Id, ITEM_AT.AT_NO);
            var rows = new RF_RESULTS_MIF[count];
            results.rfGetMIFArr(member.Id, ITEM_AT.AT_NO, count, rows);
            var sections = new List<HostSection>();
            foreach (RF_RESULTS_MIF row in rows)
            {
                if (row.type == RF_RESULTS_VALUES_EXTREME_TYPE.MVT_VALUE)
                {
                    sections.Add(new HostSection { Location = row.x, Side = (int)row.flag, Values = (float[])row.values.Clone() });
                }
            }
            return sections;
        }
    }
}
