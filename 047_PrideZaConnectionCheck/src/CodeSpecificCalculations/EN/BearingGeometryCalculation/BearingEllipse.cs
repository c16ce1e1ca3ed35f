/*
 * Holds an ellipse's two semi-axis lengths and returns the centre-to-point distance at parametric
 * angle theta, sqrt(a²cos²θ + b²sin²θ). For example, θ = 0 gives the MayorSemiAxisLength.
 */
using System;

namespace PrideZa.ConnectionCheck.CodeSpecificCalculations.EN.BearingGeometryCalculation
{
    internal class BearingEllipse
    {
        public double MinorSemiAxisLength { get; set; }

        public double MayorSemiAxisLength { get; set; }

        public double GetDistanceToPointOnEllipse(double theta)
        {
            return Math.Sqrt(
                MayorSemiAxisLength.Squared() * Math.Cos(theta).Squared()
                + MinorSemiAxisLength.Squared() * Math.Sin(theta).Squared()
            );
        }
    }
}
