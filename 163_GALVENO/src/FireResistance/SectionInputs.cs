/*
 * Holds the input values for a section as a plain mutable object. Each public property reads and
 * writes one private field directly, with no validation, conversion or derived values. The numeric
 * fields start at 0 and the flags start at false until a caller assigns them.
 */
namespace FireResistance
{
    internal class SectionInputs
    {
        private double phiInf;

        private double steelArea;

        private double fyd;

        private double concreteArea;

        private double fcd;

        private double concreteInertia;

        private double steelInertia;

        private double rg;

        private bool codeEc22;

        private bool calculateGeomImperfections;

        /// <summary>
        /// The constructor sets nothing. A caller that reads a property it never assigned gets 0.0
        /// or false, and no error is raised.
        /// </summary>
        public SectionInputs()
        {
        }

        public double PhiInf
        {
            get
            {
                return phiInf;
            }
            set
            {
                phiInf = value;
            }
        }

        /// <summary>
        /// This property is backed by steelArea. Several properties here have names that differ
        /// from their fields: Ac maps to concreteArea, Ic to concreteInertia and Is to
        /// steelInertia. Search by the property name to find every use.
        /// </summary>
        public double As
        {
            get
            {
                return steelArea;
            }
            set
            {
                steelArea = value;
            }
        }

        public double Fyd
        {
            get
            {
                return fyd;
            }
            set
            {
                fyd = value;
            }
        }

        public double Ac
        {
            get
            {
                return concreteArea;
            }
            set
            {
                concreteArea = value;
            }
        }

        public double Fcd
        {
            get
            {
                return fcd;
            }
            set
            {
                fcd = value;
            }
        }

        public double Ic
        {
            get
            {
                return concreteInertia;
            }
            set
            {
                concreteInertia = value;
            }
        }

        public double Is
        {
            get
            {
                return steelInertia;
            }
            set
            {
                steelInertia = value;
            }
        }

        public double Rg
        {
            get
            {
                return rg;
            }
            set
            {
                rg = value;
            }
        }

        /// <summary>
        /// This flag is backed by codeEc22 and is only stored. Nothing in this class reads it or
        /// changes any other value because of it.
        /// </summary>
        public bool CodeEc2_2
        {
            get
            {
                return codeEc22;
            }
            set
            {
                codeEc22 = value;
            }
        }

        /// <summary>
        /// This flag is only stored as well. Setting it has no effect inside this class, so any
        /// behaviour that depends on it sits with whatever code reads the property.
        /// </summary>
        public bool CalculateGeomImperfections
        {
            get
            {
                return calculateGeomImperfections;
            }
            set
            {
                calculateGeomImperfections = value;
            }
        }
    }
}
