/*
 * Carries no data of its own; the constructor only fixes the inherited Handle at 1034.
 */
using Lorvara.TSDCellbeam.Helpers;

namespace Lorvara.TSDCellbeam.Model
{
    public class WBeamModelResults : WBeamObject
    {
        public WBeamModelResults()
        {
            Handle = 1034;
        }
    }
}
