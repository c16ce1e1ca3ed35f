/*
 * Describes one distributed load on a beam element as two values over two locations, together with
 * a load type and a load source. Process hands each stored property to the shared XElement helper,
 * and the source goes through in its integer form.
 */
using Lorvara.TSDCellbeam.Helpers;
using System.Linq;
using System.Xml.Linq;

namespace Lorvara.TSDCellbeam.Model
{
    public class WBeamDistributedLoad : WBeamObject
    {

        //distributed load on element
        public double Value1 { get; set; }

        public double Value2 { get; set; }
        //start dist from L/R support
        public double Location1 { get; set; }

        //end dist from L/R support
        public double Location2 { get; set; }

        public LorvaraLoadType LoadType { get; set; }

        /// <summary>
        /// Stored as the private integer LoadSourceId, which is the value Process passes. The cast
        /// back does not check that the number is a defined LorvaraLoadSource member.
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

        #region Constructors
        public WBeamDistributedLoad()
        {
            // Values and locations start at 0, and LoadType starts at its enum default.
            Handle = 1015;
        }

        #endregion Constructors
        #region helpers

        internal override void Process(XElement xe, LorvaraProcessType pType)
        {
            xe.Process(this, _ => _.Value1, pType);
            xe.Process(this, _ => _.Value2, pType);
            xe.Process(this, _ => _.Location1, pType);
            xe.Process(this, _ => _.Location2, pType);
            xe.Process(this, _ => _.LoadSourceId, pType);
            xe.Process(this, _ => _.LoadType, pType);
        }
        #endregion


    }
}
