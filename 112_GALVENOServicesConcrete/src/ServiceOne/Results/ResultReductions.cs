/*
 * Holds the internal force found at one position along a member and presents it through the
 * reductions result interface; the force and the position are both set once in the constructor.
 * Force and PositionOnTheMember return the stored values. The check outcome is always not done
 * with zero check and limit values, while the index, force-used-for-check, nonconformity,
 * calculator and check-type members throw NotSupportedException.
 */
using System;
using System.Runtime.InteropServices;
using GALVENO.Services.NonConformity;
using GALVENO.Results.Checks;
using GALVENO.DataModel;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using GALVENO.Analysis;
using GALVENO.Common;

namespace GALVENO.Services.Concrete.ServiceOne.Results
{
    [Guid("C9D4B028-CAD9-4723-936F-C28AFBCB7DB0")]
    [Serializable]
    public class ResultReductions : PersistentBase, IResultReductions
    {
        private double positionOnTheMember;
        private InternalForce force;

        /// <summary>
        /// Keeps the force as given without validation; a null force is returned unchanged by
        /// Force.
        /// </summary>
        public ResultReductions(double positionOnTheMember, InternalForce force)
        {
            this.positionOnTheMember = positionOnTheMember;
            this.force = force;
        }

        /// <summary>
        /// Получает силы, использованные для проверки.
        /// </summary>
        public InternalForce Force
        {
            get
            {
                return force;
            }
        }

        /// <summary>
        /// Получает или устанавливает положение точек на стержне.
        /// </summary>
        public double PositionOnTheMember
        {
            get
            {
                return positionOnTheMember;
            }
            // Values written here are dropped, so the position stays the one passed to the
            // constructor.
            set { }
        }

        /// <summary>
        /// Получает или устанавливает индекс расчитанного положения на стрежне
        /// </summary>
        public int IndexOfPositionOnMember
        {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Получает или устанавливает индекс расчитанного сочетания.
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
            // Throws in both directions, so the stored force is reachable only through Force, not
            // through this interface member.
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }

        public CheckResult Result
        {
            // Not done, with CheckValue and LimitCheckValue both 0, which marks this object as
            // stored reductions rather than a finished check.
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
