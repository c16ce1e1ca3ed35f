/*
 * Wraps one position along a member and the linear stresses of one combination at that position
 * behind the member check-result interface; both values are fixed in the constructor. Only the
 * position and the stress carry data. The check outcome reads as not done with zero values, and
 * the index, internal-force, nonconformity, calculator and check-type members throw
 * NotSupportedException, so callers can read only the position and the stress.
 */
using System;
using System.Runtime.InteropServices;
using GALVENO.Services.Concrete.ServicePoint.Results;
using GALVENO.Services.NonConformity;
using GALVENO.Results.Checks;
using GALVENO.DataModel;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using GALVENO.Analysis;

namespace GALVENO.Services.Concrete.ServiceOne.Results
{
    [Guid("9992583A-3081-4E00-9A0A-C086E7C43275")]
    [Serializable]
    public class ResultMemberStress : PersistentBase, IResultMemberStress
    {
        private double positionOnTheMember;
        private ResLinearStressOneCombi stress;

        /// <summary>
        /// Stores both arguments as given, with no check; a null stress is kept and is later
        /// returned by Stress.
        /// </summary>
        public ResultMemberStress(double positionOnTheMember, ResLinearStressOneCombi stress)
        {
            this.positionOnTheMember = positionOnTheMember;
            this.stress = stress;
        }

        /// <summary>
        /// Получает линейные напряжения в зависимости от положения сечения стержня.
        /// </summary>
        public ResLinearStressOneCombi Stress { get { return stress; } }

        /// <summary>
        /// Получает или устанавливает положение точек на стержне.
        /// </summary>
        public double PositionOnTheMember
        {
            get
            {
                return positionOnTheMember;
            }
            // Assigned values are discarded, so the getter keeps returning the position passed to
            // the constructor.
            set { }
        }
        
        /// <summary>
        /// Получает или устанавливает индекс расчитанного положения на стрежне
        /// </summary>
        public int IndexOfPositionOnMember
        {
            // Both accessors throw, so code that treats this object as a general check result must
            // not touch these index members.
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }
        
        /// <summary>
        /// Получает или устанавливает индекс расчитанного сочетания
        /// </summary>
        public int IndexOfUsedLoadCombination
        {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Получает или устанавливает внутренние силы, использованные для проверки
        /// </summary>
        public IInternalForce InternalForcesUsedForCheck
        {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }

        public CheckResult Result
        {
            // Reported as not done, together with zero CheckValue and LimitCheckValue, so the
            // object carries stresses rather than a check verdict.
            get { return CheckResult.NotDone; }
        }

        public double CheckValue
        {
            get { return 0; }
        }

        public double LimitCheckValue
        {
            get { return 0; }
        }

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
