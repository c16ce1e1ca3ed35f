/*
 * Records a location, a mass and a side for one transverse beam. Process sends each of the three
 * to the shared XElement helper, and the constructor only sets Handle to 1013.
 */
using Lorvara.TSDCellbeam.Helpers;
using System.Xml.Linq;

namespace Lorvara.TSDCellbeam.Model
{
    public class WBeamTransverseBeam : WBeamObject
    {

        public double Location { get; set; }
        public double Mass { get; set; }

        public LorvaraBeamSides Side { get; set; }


        #region Constructors
        public WBeamTransverseBeam()
        {
            Handle = 1013;
        }

        #endregion Constructors
        #region helpers

        internal override void Process(XElement xe, LorvaraProcessType pType)
        {
            xe.Process(this, _ => _.Location, pType);
            xe.Process(this, _ => _.Mass, pType);
            xe.Process(this, _ => _.Side, pType);
        }
        #endregion


    }
}
