/*
 * Holds the fire-exposure settings for a concrete member: the identifiers they apply to, moisture
 * and member temperature values, and one flag for each section edge. It has no logic of its own.
 */
using System.Collections.Generic;

namespace GALVENO.StructModel.Structure.FireExposure
{
    public class ConcreteFireExposure : DataModel.ElementBase, IConcreteFireExposure
    {
        /// <summary>
        /// Null until a caller assigns it, because neither the constructor nor the base call
        /// creates the list.
        /// </summary>
        public IList<IFireExposureIdentifier> Identifiers
        {
            get;
            set;
        }

        public double ConcreteMoisture
        {
            get;
            set;
        }
        public double MemberTemperature
        {
            get;
            set;
        }

        public bool TopEdgeExposedToFire
        {
            get;
            set;
        }
        public bool BottomEdgeExposedToFire
        {
            get;
            set;
        }
        public bool LeftEdgeExposedToFire
        {
            get;
            set;
        }
        public bool RightEdgeExposedToFire
        {
            get;
            set;
        }

        public ConcreteFireExposure()
            : base()
        {

        }

    }
}
