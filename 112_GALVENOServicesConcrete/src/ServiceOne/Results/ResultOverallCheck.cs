using System;
using GALVENO.Analysis;
using GALVENO.DataModel;
using GALVENO.Results.Checks;
using GALVENO.Services.NonConformity;

namespace GALVENO.Services.Concrete.ServiceOne.Results
{
    /// <summary>
    /// Overall result of a check at one position of a member: the governing result there, the
    /// issues found on import, where the section lies and the stage it belongs to.
    /// </summary>
    [Serializable]
    public class ResultOverallCheck : PersistentBase, IResultCheckBasePosition
    {
        private double positionOnTheMember;

        public ResultOverallCheck(double positionOnTheMember, IResultCheckBase result, INonConformityIssues importIssues,
            SectionLocation location, int idStage)
        {
            this.positionOnTheMember = positionOnTheMember;
            CheckResult = result;
            ImportIssues = importIssues;
            Location = location;
            IdStage = idStage;
        }

        /// <summary>The governing result at the position.</summary>
        public IResultCheckBase CheckResult { get; private set; }

        /// <summary>Issues found when the data were imported.</summary>
        public INonConformityIssues ImportIssues { get; private set; }

        public SectionLocation Location { get; private set; }

        public int IdStage { get; private set; }

        public double PositionOnTheMember
        {
            get { return positionOnTheMember; }
            set { positionOnTheMember = value; }
        }

        public int IndexOfPositionOnMember { get; set; }

        public int IndexOfUsedLoadCombination { get; set; }

        public IInternalForce InternalForcesUsedForCheck { get; set; }

        /// <summary>Outcome of the governing result; not done without one.</summary>
        public GALVENO.Results.Checks.CheckResult Result
        {
            get { return CheckResult?.Result ?? GALVENO.Results.Checks.CheckResult.NotDone; }
        }

        public double CheckValue
        {
            get { return CheckResult?.CheckValue ?? 0; }
        }

        /// <summary>Issues of the section the result was worked out for.</summary>
        public virtual INonConformityInSection NonConformityInSection
        {
            get { return null; }
        }
    }
}
