/*
 * Classifies and narrows material objects, and holds a stress-strain point list. AsSteel narrows
 * to IMatSteel or throws, and IsHighStrengthSteel passes GetFy(0) to the strict threshold test in
 * SteelProperties. GetMaterialType turns a material's interface into a MaterialType flag, which
 * the design-member extension OR-combines across section components.
 */
using SyneLin.WsLibCssService;
using System;
using System.Windows;

namespace GALVENO.StructModel.Libraries.Material
{
    public static class MaterialExtensions
    {
        /// <summary>
        /// Gets the steel.
        /// </summary>
        /// <param name="material">The material.</param>
        /// <returns>instance of IMatSteel or throws<see cref="InvalidCastException"/></returns>
        /// <exception cref="InvalidCastException"></exception>
        public static IMatSteel AsSteel(this IMaterial material)
        {
            if (material is IMatSteel steel)
            {
                return steel;
            }
            else
            {
                // The message still builds for a null material: the name renders empty and the
                // type prints as "null".
                throw new InvalidCastException($"Material '{material?.Name}' of type '{material?.GetType()?.Name ?? "null"}' could not be cast to {nameof(IMatSteel)}.");
            }
        }

        public static bool IsHighStrengthSteel(this IMatSteel material)
        {
            return SteelProperties.IsHighStrengthSteelExclusive(material.GetFy(0));
        }

        public static SyneLin.WsLibCssService.MaterialType GetMaterialType(this IMaterial material)
        {
            // Cases are tested top to bottom, so an object implementing both IMatSteel and
            // IMatPrestressSteel reports Steel.
            switch (material)
            {
                case IMatSteel _:
                    return SyneLin.WsLibCssService.MaterialType.Steel;
                case IMatConcrete _:
                    return SyneLin.WsLibCssService.MaterialType.Concrete;
                case IMatTimber _:
                    return SyneLin.WsLibCssService.MaterialType.Timber;
                case IMatPrestressSteel _:
                    return SyneLin.WsLibCssService.MaterialType.Prestress;
                case IMatHeadedStudGrade _:
                    return SyneLin.WsLibCssService.MaterialType.HeadedStudGrade;
                case IMatReinforcement _:
                    return SyneLin.WsLibCssService.MaterialType.Reinforcement;
                case IMatBoltGrade _:
                    return SyneLin.WsLibCssService.MaterialType.BoltGrade;
                case IWeldingMaterial _:
                    return SyneLin.WsLibCssService.MaterialType.WeldingMaterial;
                // A null or unrecognised material gives Nothing rather than an exception.
                default:
                    return SyneLin.WsLibCssService.MaterialType.Nothing;
            }
        }
    }

    public class MaterialStressStrainCurve
    {
        public MaterialStressStrainCurve()
        {
            // Only the parameterless constructor seeds the origin point; the list constructor
            // copies the given points without adding it.
            Points.Add(new Point(0, 0));
        }

        /// <summary>
        /// List of points from StressStrainCurve
        /// </summary>
        public System.Collections.Generic.List<Point> Points { get; set; } = new System.Collections.Generic.List<Point>();

        public MaterialStressStrainCurve(System.Collections.Generic.IList<Point> stressStrainPts)
        {
            Points.AddRange(stressStrainPts);
        }

        public double GetStress(double eps)
        {
            // Matching uses exact equality of X with no interpolation; when no point matches, Find
            // returns a default Point, so the stress is 0.
            var px = Points.Find(p => p.X == eps);
            return px.Y;
        }
    }
}
