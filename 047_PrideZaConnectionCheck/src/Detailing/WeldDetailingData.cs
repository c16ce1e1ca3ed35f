/*
 * Adapts an IOpenWeld and its check result into the measurements and flags that weld detailing
 * checks read. Every property is expression-bodied, so it is recomputed from the weld on each
 * access rather than stored. Weld.Size serves as the throat, thicknesses come from the connected
 * parts, and length comes from the result data, which must be an IWeldCheckResData.
 */
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using GALVENO.Geometry3D;
using ConModeler.ConnectionPlugIn;
using System.Linq;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.Connections.Data.Detailing;
using GALVENO.Analysis;
using PrideZa.ConnectionBasicTypes;
using SyneLin;
using PrideZa.ConnectionBasicTypes.Data;

namespace PrideZa.ConnectionCheck.Detailing
{
    public class WeldDetailingData : IWeldDetailingData
    {
        private IOpenWeld Weld { get; }
        
        private IBaseCheckResData BaseCheckResData { get; }
        
        public WeldDetailingData(IOpenWeld weld, IBaseCheckResData baseCheckResData)
        {
            Weld = weld;
            BaseCheckResData = baseCheckResData;
        }

        public double ThroatSize => Weld.Size;
        /// <summary>
        /// Converts the throat to the leg of an equal-leg fillet; a throat of 5 gives a leg of
        /// about 7.071.
        /// </summary>
        public double LegSize => Weld.Size * System.Math.Sqrt(2);
        public double ConnPartsMinThickness => GetConnectedPartsMinThickness();
        public double ConnPartsMaxThickness => GetConnectedPartsMaxThickness();
        public double WeldLength => GetWeldLength();
        public double ThicknessOfPlateConnectedByEdge => GetThicknessOfPlateConnectedByEdge();
        public bool IsWeldUsedInLapJoint => GetInformationIfWeldIsUsedInLapJoint();
        public bool IsWeldCircular => GetInformationIfWeldIsCircular();
        public WeldTypeCode WeldTypeCode => Weld.WeldType;

        private double GetConnectedPartsMinThickness()
        {
            // Min and Max throw on a weld with no connected parts.
            return Weld.ConnectedParts.Min(p => p.Thickness);
        }

        private double GetConnectedPartsMaxThickness()
        {
            return Weld.ConnectedParts.Max(p => p.Thickness);
        }

        private bool GetInformationIfWeldIsUsedInLapJoint()
        {
            // A lap joint needs a weld type without the ButtFillet flag and plates as the first
            // two connected parts. The second plate must not belong to a hollow-section beam, and
            // the plates' Z axes must pass IsCollinear with tolerance 0.001.
            if (!Weld.WeldType.HasFlag(WeldTypeCode.ButtFillet))
            {
                IPlate weldablePart1 = Weld.ConnectedParts[0] as IPlate;
                if (weldablePart1 != null)
                {
                    IPlate weldablePart2 = Weld.ConnectedParts[1] as IPlate;
                    if (weldablePart2 != null)
                    {
                        IConnectedBeam connectedBeam = weldablePart2.Assembly as IConnectedBeam;
                        if (connectedBeam != null && connectedBeam.IsHollowSection())
                            return false;
                        return GeomOperation.IsCollinear(weldablePart1.LCS.AxisZ, weldablePart2.LCS.AxisZ, 0.001);
                    }
                }
            }
            return false;
        }

        private double GetThicknessOfPlateConnectedByEdge()
        {
            // Treats the second connected part as the one joined by its edge, so at least two
            // parts are required.
            return Weld.ConnectedParts[1].Thickness;
        }

        private double GetWeldLength()
        {
            return (BaseCheckResData as IWeldCheckResData).Length;
        }

        private bool GetInformationIfWeldIsCircular()
        {
            // True when any connected part is a plate of type CircularPlate; non-plate parts never
            // count.
            return Weld.ConnectedParts.Any(p =>
            {
                if (!(p is IPlate plate))
                {
                    return false;
                }
                return plate.PartType == ConnectionPartType.CircularPlate;
            });
        }
    }
}
