/*
 * Represents one concentrated force or moment at a single location. WBeamData uses it for its
 * fixed end loads, and its additional load collection lists it as a member type.
 */
using Lorvara.TSDCellbeam.Helpers;
using System.Linq;
using System.Xml.Linq;

namespace Lorvara.TSDCellbeam.Model
{
    public class WBeamPointLoad : WBeamObject
    {

        public double Value { get; set; }


        //start dist from L/R support
        public double Location { get; set; }

        public LorvaraLoadType LoadType { get; set; }

        /// <summary>
        /// Backed by the private integer LoadSourceId; Process passes only the integer to the
        /// helper.
        /// </summary>
        public LorvaraLoadSource LoadSource
        {
            get
            {
                return (LorvaraLoadSource)LoadSourceId;
            }
            set
            {
                LoadSourceId = (int)value;
            }
        }

        private int LoadSourceId { get; set; }

        /// <summary>
        /// Chains to the parameterless constructor first, so Handle is already 1014 when the four
        /// fields are set.
        /// </summary>
        public WBeamPointLoad(double value, double loc, LorvaraLoadType type, LorvaraLoadSource source) : this()
        {
            Value = value;
            Location = loc;
            LoadType = type;
            LoadSource = source;
        }

        #region Constructors
        public WBeamPointLoad()
        {
            Handle = 1014;
        }

        #endregion Constructors
        #region helpers

        internal override void Process(XElement xe, LorvaraProcessType pType)
        {
            xe.Process(this, _ => _.Value, pType);
            xe.Process(this, _ => _.Location, pType);
            xe.Process(this, _ => _.LoadSourceId, pType);
            xe.Process(this, _ => _.LoadType, pType);
        }
        #endregion


    }
}
