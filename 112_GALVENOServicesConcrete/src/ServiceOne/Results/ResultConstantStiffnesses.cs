/*
 * Holds the section stiffnesses and creep coefficient computed at one position on a member, fixed
 * at construction and readable through get-only properties. It also implements the check-result
 * members of its interface: the verdict and both values are constants, and the position setter
 * does nothing. The index, internal force, non-conformity, calculator and check members throw
 * NotSupportedException, so callers can use only the position, the stiffnesses, the creep
 * coefficient and the constant verdict.
 */
using System;
using GALVENO.Analysis;
using GALVENO.DataModel;
using GALVENO.Results;
using GALVENO.Results.Checks;
using GALVENO.Services.NonConformity;

namespace GALVENO.Services.Concrete.ServiceOne.Results
{
    /// <summary>
    /// Saves constant stiffness parameters
    /// Used to export stiffness parameters without influence of time
    /// </summary>
    [Serializable]
    [System.Runtime.InteropServices.Guid("3D908094-8FA9-4218-9D41-C85F9B8967C0")]
    public class ResultConstantStiffnesses : PersistentBase, IResultConstantStiffnesses
    {
        double positionOnTheMember;
        ISectStiffnesses shortStiffnessLongTermLoad;
        ISectStiffnesses longStiffnessLongTermLoad;
        ISectStiffnesses shortStiffnessTotalLoad;
        /// <summary>
        /// Nullable, so a missing creep coefficient is stored as null rather than as a number; no
        /// value is substituted for it.
        /// </summary>
        double? creepCoefficient;

        /// <summary>
        /// Arguments are stored as given with no null or range checks; a null stiffness set is
        /// returned as null by its property.
        /// </summary>
        public ResultConstantStiffnesses(double positionOnTheMember, 
            ISectStiffnesses shortStiffnessLongTermLoad, ISectStiffnesses longStiffnessLongTermLoad,
            ISectStiffnesses shortStiffnessTotalLoad, double? creepCoefficient)
        {
            this.positionOnTheMember = positionOnTheMember;
            this.shortStiffnessLongTermLoad = shortStiffnessLongTermLoad;
            this.longStiffnessLongTermLoad = longStiffnessLongTermLoad;
            this.shortStiffnessTotalLoad = shortStiffnessTotalLoad;
            this.creepCoefficient = creepCoefficient;
        }

        /// <summary>
        /// Section stiffnesses with short term stiffnesses and long term load
        /// </summary>
        public ISectStiffnesses ShortStiffnessLongTermLoad
        {
            get { return shortStiffnessLongTermLoad; }
        }

        /// <summary>
        /// Section stiffnesses with long term stiffnesses and long term load
        /// </summary>
        public ISectStiffnesses LongStiffnessLongTermLoad
        {
            get { return longStiffnessLongTermLoad; }
        }

        /// <summary>
        /// Section stiffnesses with short term stiffnesses and total load
        /// </summary>
        public ISectStiffnesses ShortStiffnessTotalLoad
        {
            get { return shortStiffnessTotalLoad; }
        }

        /// <summary>
        /// Creep coefficient for the section
        /// </summary>
        public double? CreepCoefficient
        {
            get { return creepCoefficient; }
        }

        #region IResultCheckBasePosition Members

        /// <summary>
        /// The position on the member to which the result belongs.
        /// </summary>
        public double PositionOnTheMember
        {
            get { return positionOnTheMember; }
            // Assignments are silently discarded, so the position given to the constructor is the
            // only one this object ever reports.
            set { }
        }

        /// <summary>
        /// Both accessors throw, so any code that reads or writes this index on a generic check
        /// result fails with NotSupportedException when given this object.
        /// </summary>
        public int IndexOfPositionOnMember
        {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }

        public int IndexOfUsedLoadCombination
        {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }

        public IInternalForce InternalForcesUsedForCheck
        {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }

        #endregion

        /// <summary>
        /// Always reports Passed; none of the stored stiffness values affects it.
        /// </summary>
        public CheckResult Result
        {
            get { return CheckResult.Passed;  }
        }

        /// <summary>
        /// The check value and its limit are both 0, so a caller dividing one by the other as
        /// doubles gets NaN rather than a utilization ratio.
        /// </summary>
        public double CheckValue
        {
            get { return 0; }
        }

        public double LimitCheckValue
        {
            get { return 0; }
        }

        /// <summary>
        /// Unlike the overall-check results, this type holds no non-conformity record and throws on
        /// read.
        /// </summary>
        public INonConformityInSection NonConformityInSection
        {
            get { throw new NotSupportedException(); }
        }

        public Guid CalculatorId
        {
            get { throw new NotSupportedException(); }
        }

        public CalculationType Check
        {
            get { throw new NotSupportedException(); }
        }
    }
}
