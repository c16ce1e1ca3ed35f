/*
 * Blends lists of one or two (x, y) points taken from the four corners of tabulated cells. Linear
 * interpolation runs first across each cell or matrix, then between cells. InterpolatePoint does
 * the straight-line blend. InterpolatePointLists pairs up points from two corner lists.
 * InterpolateCells and InterpolateQuads store each cell's intermediate result on the cell objects
 * themselves and then combine those stored results. A separate helper maps an integer type code to
 * a factor and an out ratio.
 */
using System;
using System.Collections.Generic;
using GALVENO;
using CI.ConcreteResults.ServicePoint.Results.DataContracts;
using CI.ConcreteResults.ServicePoint.Results.DataContracts.Ec2;
using CI.ConcreteResultsEC2.ServicePoint.Results.DataContracts.Ec2;
using CI.ConcreteSetup.ServicePoint.Setup.DataContracts;
using CI.ConcreteSetup.ServicePoint.Setup.DataContracts.Ec2;
using GALVENO.DataModel.ServicePoint.DataModel.DataContracts;
using GALVENO.DataModel.ServicePoint.DataModel.DataContracts.Common;
using GALVENO.DataModel.ServicePoint.DataModel.DataContracts.Ec2;
using CI.Material.ServicePoint.Material.DataContracts.Ec2;
using CI.Math;
using CI.Prestress.ServicePoint.Prestress.DataContracts.Ec2;
using CI.Prestress.ServicePoint.Prestress.DataContracts.Ec2.Tables;
using CI.Prestress.ServicePoint.Prestress.DataContracts.Ec2.Tasks;
using CI.ServicePoint.Concrete;
using GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2;
using FireResistance;
using Geometry = GALVENO.Geometry3D;
using Geometry2D = GALVENO.Geometry2D;
using CI.Math.Integration;
using CI.Prestress.ServicePoint.Prestress.DataContracts;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2
{
    public partial class CheckFireResistanceEC2 : CalculatorBaseEC2, ICheck
    {
        /// <summary>
        /// Codes 0, 3 and 6 give 0.025, and codes 1, 4 and 7 give 0.25, both with ratio 0.1. Any
        /// other code, negatives included, gives 0.5 with ratio 0.2.
        /// </summary>
        private double GetFireResistanceFactor (int type, out double ratio)
        {
            ratio = 0.1;
            if (type == 0 || type == 3 || type == 6)
                return 0.025;
            else if (type == 1 || type == 4 || type == 7)
                return 0.25;
            else
            {
                ratio = 0.2;
                return 0.5;
            }
        }

        /// <summary>
        /// A ratio of 0 yields point1 and 1 yields point2; ratios outside that range extrapolate.
        /// For example, (0,0) and (10,4) at ratio 0.25 give (2.5,1).
        /// </summary>
        private Tuple<double, double> InterpolatePoint (Tuple<double, double> point1, Tuple<double, double> point2, double ratio)
        {
            double x = (point2.Item1 - point1.Item1) * ratio;
            double y = (point2.Item2 - point1.Item2) * ratio;

            return System.Tuple.Create<double, double> (point1.Item1 + x, point1.Item2 + y);
        }

        /// <summary>
        /// When one list holds a single point and the other holds two, the single point is blended
        /// towards each of the two points. Two-point lists are paired by index.
        /// </summary>
        private IList<Tuple<double, double>> InterpolatePointLists (IList<Tuple<double, double>> point1, IList<Tuple<double, double>> point2, double ratio)
        {
            if (point1.Count == 1 && point2.Count == 1)
            {
                var newPoint = InterpolatePoint (point1[0], point2[0], ratio);
                return new List<Tuple<double, double>> { newPoint };
            }

            if (point1.Count == 1 && point2.Count == 2)
            {
                var newPoint1 = InterpolatePoint (point1[0], point2[0], ratio);
                var newPoint2 = InterpolatePoint (point1[0], point2[1], ratio);
                return new List<Tuple<double, double>> { newPoint1, newPoint2 };
            }
            if (point1.Count == 2 && point2.Count == 2)
            {
                var newPoint1 = InterpolatePoint (point1[0], point2[0], ratio);
                var newPoint2 = InterpolatePoint (point1[1], point2[1], ratio);
                return new List<Tuple<double, double>> { newPoint1, newPoint2 };
            }
            if (point1.Count == 2 && point2.Count == 1)
            {
                var newPoint1 = InterpolatePoint (point1[0], point2[0], ratio);
                var newPoint2 = InterpolatePoint (point1[1], point2[0], ratio);
                return new List<Tuple<double, double>> { newPoint1, newPoint2 };
            }
            // Against an empty list, the non-empty list is kept only at its own end of the range.
            // The same list instance is returned rather than a copy.
            if (point1.Count != 0 && point2.Count == 0)
            {
                if (ratio.IsZero (1e-09))
                    return point1;
            }
            if (point2.Count != 0 && point1.Count == 0)
            {
                if (ratio.IsEqual (1.0, 1e-10))
                    return point2;
            }
           
            // Any other case yields an empty list, including an empty list at a ratio between the
            // ends and lists longer than two points.
            return new List<Tuple<double, double>> ();
        }
        
        /// <summary>
        /// Overwrites InterpolationResult on every cell, but only the first two cells feed the
        /// returned blend, so outP needs at least two entries.
        /// </summary>
        private IList<Tuple<double, double>> InterpolateCells (List<InterpolationCell> outP, double ratioX, double ratio)
        {
            for (int i = 0; i < outP.Count; i++)
            {
                // R0C0 and R0C1 are blended to give the first row, and R1C0 and R1C1 to give the
                // second; those two row results are then blended together.
                var interpolation1 = InterpolatePointLists (outP[i].R0C0, outP[i].R0C1, ratioX);
                var interpolation2 = InterpolatePointLists (outP[i].R1C0, outP[i].R1C1, ratioX);
                var interpolation3 = InterpolatePointLists (interpolation1, interpolation2, ratioX);

                outP[i].InterpolationResult = interpolation3;
            }
            return InterpolatePointLists (outP[0].InterpolationResult, outP[1].InterpolationResult, ratio);
        }

        /// <summary>
        /// Works as four-dimensional linear interpolation and needs at least four matrices. Each
        /// matrix is reduced to one result using ratioX across columns and ratioY across rows.
        /// </summary>
        private IList<Tuple<double, double>> InterpolateQuads (List<EccentricityMatrix> outP, double ratioX, double ratioY, double ratio, double ratioZ)
        {
            for (int i = 0; i < outP.Count; i++)
            {
                var interpolation1 = InterpolatePointLists (outP[i].R0C0, outP[i].R0C1, ratioX);
                var interpolation2 = InterpolatePointLists (outP[i].R1C0, outP[i].R1C1, ratioX);
                var interpolation3 = InterpolatePointLists (interpolation1, interpolation2, ratioY);

                outP[i].InterpolationResult = interpolation3;
            }

            // Matrices 0 and 1, then 2 and 3, are blended by ratio, and the two blends are
            // combined by ratioZ.
            var interpolation4 = InterpolatePointLists (outP[0].InterpolationResult, outP[1].InterpolationResult, ratio);
            var interpolation5 = InterpolatePointLists (outP[2].InterpolationResult, outP[3].InterpolationResult, ratio);

            return InterpolatePointLists (interpolation4, interpolation5, ratioZ);
        }
    }
}
