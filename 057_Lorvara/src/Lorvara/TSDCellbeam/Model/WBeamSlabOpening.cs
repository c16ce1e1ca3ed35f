/*
 * Describes one slab opening by X and Y position, width, length and side, with Handle fixed at
 * 1023. It is the item type that WBeamSlab's opening collection is built to hold.
 */
using System.Xml.Linq;
using Lorvara.TSDCellbeam.Helpers;

namespace Lorvara.TSDCellbeam.Model
{
    public class WBeamSlabOpening : WBeamObject
    {
	    public double X { get; set; }
	    public double Y { get; set; }
	    public double Width { get; set; }
	    public double Length { get; set; }
        public LorvaraSlabOpeningSide Side { get; set; }

        public WBeamSlabOpening()
        {
            Handle = 1023;
        }

        /// <summary>
        /// All five fields pass through the helper unconditionally, in a fixed order, with no
        /// dependence on Side.
        /// </summary>
        internal override void Process(XElement xe, LorvaraProcessType pType)
        {
            LorvaraHelper.Process(xe, this, x => x.X, pType);
            LorvaraHelper.Process(xe, this, x => x.Y, pType);
            LorvaraHelper.Process(xe, this, x => x.Width, pType);
            LorvaraHelper.Process(xe, this, x => x.Length, pType);
            LorvaraHelper.Process(xe, this, x => x.Side, pType);
        }
    }
}
