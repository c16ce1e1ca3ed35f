using System;
// ReSharper disable once CheckNamespace
namespace GALVENO.Services.Concrete.ServicePoint.Results.Ec2
{
    /// <summary>
    /// <para>Represents the calculated effects on the columns.</para>
    /// </summary>
    [Flags]
    public enum ColumnsCalculatedEffects
    {
        /// <summary>
        /// <para>Neither the minimal eccentricity nor the effect of geometrical imperfections nor second order effect are calculated.</para>
        /// </summary>
        Nothing = 0,

        /// <summary>
        /// <para>Only the minimal eccentricity effect is calculated.</para>
        /// </summary>
        MinimalEccentricity = 1 << 0,

        /// <summary>
        /// <para>Only the geometrical imperfections effect is calculated.</para>
        /// </summary>
        GeometricalImperfections = 1 << 1,

        /// <summary>
        /// <para>Only the second order effect is calculated.</para>
        /// </summary>
        SecondOrder = 1 << 2,
    }
}
