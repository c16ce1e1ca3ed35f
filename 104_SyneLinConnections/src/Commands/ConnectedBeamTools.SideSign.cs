/*
 * Returns a sign multiplier for a plate side: +1 for the upper side and -1 otherwise, so callers
 * can flip a value by multiplying.
 */
using GALVENO.Geometry3D;
using GALVENO.StructModel.Libraries.CrossSection;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.OpenModel;
using PrideZa.Diagnostics;
using System.Windows.Media.Media3D;

namespace SyneLin.Connections.Commands
{
    public static partial class ConnectedBeamTools
    {
        internal static int SideSign(PlateSideCode side)
        {
            if (side == PlateSideCode.UpperSide)
            {
                return 1;
            }
            else
            {
                // Every value other than UpperSide falls through to -1, including any undefined
                // enum value.
                return -1;
            }
        }
    }
}
