/*
 * Extends a load group with three psi factors that start at zero. They are copied along with the
 * base data and mark the group modified when they change.
 */
using GALVENO.DataModel;
using System.Runtime.InteropServices;
using SyneLin.BriviDex;

namespace GALVENO.StructModel.Loading
{
    [Guid("616864C8-C460-47EF-9723-CF9D031E2BC7")]
    [IdeaAddToXML]
    internal class LoadGroupSIA : LoadGroup, ILoadGroupSIA
    {
        public LoadGroupSIA()
        {
            psi0 = 0.0;
            psi1 = 0.0;
            psi2 = 0.0;
        }

        private double psi0;
        private double psi1;
        private double psi2;

        protected override void CopyToBase(ILoadGroup to)
        {
            // The target must be a LoadGroupSIA, because the cast result is used without a null
            // check. The base copy runs first, then the factors, and Modify comes last so the
            // target records the change.
            base.CopyToBase(to);
            (to as LoadGroupSIA).psi0 = psi0;
            (to as LoadGroupSIA).psi1 = psi1;
            (to as LoadGroupSIA).psi2 = psi2;
            to.Modify();
        }

        public double Psi0
        {
            get
            {
                return psi0;
            }
            set
            {
                // Modify runs only on a real change, so assigning the current value leaves the
                // group unmodified. Psi1 and Psi2 follow the same rule.
                if (psi0 != value)
                {
                    psi0 = value;
                    Modify();
                }
            }
        }

        public double Psi1
        {
            get
            {
                return psi1;
            }
            set
            {
                if (psi1 != value)
                {
                    psi1 = value;
                    Modify();
                }
            }
        }

        public double Psi2
        {
            get
            {
                return psi2;
            }
            set
            {
                if (psi2 != value)
                {
                    psi2 = value;
                    Modify();
                }
            }
        }
    }
}
