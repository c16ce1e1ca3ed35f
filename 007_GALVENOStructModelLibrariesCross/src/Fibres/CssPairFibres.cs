using System.Collections.Generic;
using System.Linq;
using GALVENO.StructModel.Libraries.CrossSection.Extensions;

namespace GALVENO.StructModel.Libraries.CrossSection.Fibres
{
    /// <summary>
    /// Fibres for the pair cross section class
    /// </summary>
    internal class CssPairFibres : ICssFibresCreator
    {
        /// <summary>
        /// Gets the list of fibres for cross section.
        /// </summary>
        /// <param name="css">Cross section.</param>
        public IList<ICssFibre> GetFibres(ICrossSection css)
        {
            // The cast yields null for any other cross-section type, and the member access on the
            // next line then throws.
            var cssPair = css as PairCrossSection;
            var fibres = new List<ICssFibre>(10);
            var firstFibres = cssPair.FirstCrossSection.Fibres;
            var secondFibres = cssPair.SecondCrossSection.Fibres;

            // clone fibres - changes applied to copied fibres will not appear in original fibres
            for (int i = 0, ii = firstFibres.Count; i < ii; i++)
            {
                // Fibres are cloned, so changing a pair fibre leaves the member's own fibres
                // untouched; the first member's fibres come first.
                fibres.Add(firstFibres[i].Clone() as ICssFibre);
            }

            for (int j = 0, jj = secondFibres.Count; j < jj; j++)
            {
                fibres.Add(secondFibres[j].Clone() as ICssFibre);
            }
            return fibres;
        }

        /// <summary>
        /// Calculates the stress coefficient in fibres.
        /// </summary>
        /// <param name="fibres">List fibres that will be calculated.</param>
        /// <param name="css">Cross section.</param>
        public void CalculateStressCoefficientsInFibres(IList<ICssFibre> fibres, ICrossSection css)
        {
            // This runs only for a PairCrossSection. The three type checks follow the first
            // member's type alone, and if none of them matches, the incoming fibres are kept as
            // they are.
            var cssPair = css as PairCrossSection;

            // create fibres for rolled angle
            if (cssPair.FirstCrossSection.CrossSectionType == CrossSectionType.RolledAngle)
            {
                var cssAngle = new CssRolledAngleFibres();

                // Component 0 is paired with the first member and component 1 with the second;
                // reversing this would put each member's outline node on the wrong geometry.
                var fibresOutlineFirst = cssAngle.GetRolledAngleFibres(css, css.Components.Items[0].Geometry.Outline, cssPair.FirstCrossSection.OutlineNode);
                cssAngle.CalculateStressPointsInFibres(fibresOutlineFirst, css.Components.Items[0].Geometry, cssPair.FirstCrossSection, css, cssPair.FirstCrossSection.OutlineNode);

                var fibresOutlineSecond = cssAngle.GetRolledAngleFibres(css, css.Components.Items[1].Geometry.Outline, cssPair.SecondCrossSection.OutlineNode);
                cssAngle.CalculateStressPointsInFibres(fibresOutlineSecond, css.Components.Items[1].Geometry, cssPair.SecondCrossSection, css, cssPair.SecondCrossSection.OutlineNode);

                // The clones made in GetFibres are thrown away; the pair's fibres are rebuilt from
                // the outline of each component, first member followed by second.
                fibres.Clear();
                for (int i = 0, ii = fibresOutlineFirst.Count; i < ii; i++)
                {
                    fibres.Add(fibresOutlineFirst[i].Clone() as ICssFibre);
                }
                for (int j = 0, jj = fibresOutlineSecond.Count; j < jj; j++)
                {
                    fibres.Add(fibresOutlineSecond[j].Clone() as ICssFibre);
                }
            }

            // create fibres for rolled channel
            if (cssPair.FirstCrossSection.CrossSectionType == CrossSectionType.RolledChannel)
            {
                //transfers fibres from original cross section member to outline points
                var firstFibres = cssPair.FirstCrossSection.Fibres;
                var secondFibres = cssPair.SecondCrossSection.Fibres;

                var cssChannel = new CssRolledChannelFibres();
                var fibresOutlineFirst = cssChannel.GetRolledChannelFibres(css, css.Components.Items[0].Geometry.Outline);
                var fibresOutlineSecond = cssChannel.GetRolledChannelFibres(css, css.Components.Items[1].Geometry.Outline);

                fibres.Clear();

                // clone fibres - changes applied to copied fibres will not appear in original fibres
                for (int i = 0, ii = fibresOutlineFirst.Count; i < ii; i++)
                {
                    // The cloned original fibre is indexed by the outline fibre's index, so the
                    // member must have at least as many fibres as the outline yields; otherwise
                    // this throws.
                    var fibre = firstFibres[i].Clone() as ICssFibre;
                    fibre.Position = fibresOutlineFirst[i].Position;
                    fibres.Add(fibre);
                }
                for (int j = 0, jj = fibresOutlineSecond.Count; j < jj; j++)
                {
                    var fibre = secondFibres[j].Clone() as ICssFibre;
                    fibre.Position = fibresOutlineSecond[j].Position;
                    fibres.Add(fibre);
                }
            }

            // create fibres for rolled I profile
            if (cssPair.FirstCrossSection.CrossSectionType == CrossSectionType.RolledHSection)
            {
                //transfers fibres from original cross section member to outline points
                var firstFibres = cssPair.FirstCrossSection.Fibres;
                var secondFibres = cssPair.SecondCrossSection.Fibres;

                var cssRolledI = new CssRolledIFibres();
                var fibresOutlineFirst = cssRolledI.GetRolledIFibres(css, css.Components.Items[0].Geometry.Outline);
                var fibresOutlineSecond = cssRolledI.GetRolledIFibres(css, css.Components.Items[1].Geometry.Outline);

                fibres.Clear();

                // clone fibres - changes applied to copied fibres will not appear in original fibres
                for (int i = 0, ii = fibresOutlineFirst.Count; i < ii; i++)
                {
                    // As for channels, the outline fibre count must not exceed the member's fibre
                    // count, because the same index is used on both lists.
                    var fibre = firstFibres[i].Clone() as ICssFibre;
                    fibre.Position = fibresOutlineFirst[i].Position;
                    fibres.Add(fibre);
                }
                for (int j = 0, jj = fibresOutlineSecond.Count; j < jj; j++)
                {
                    var fibre = secondFibres[j].Clone() as ICssFibre;
                    fibre.Position = fibresOutlineSecond[j].Position;
                    fibres.Add(fibre);
                }
            }

            // calculation
            for (int i = 0, ii = fibres.Count; i < ii; i++)
            {
                fibres[i].CalculateStressCoefficients(css.CssCharact);
                // Each fibre carries half of the shear and torsion coefficients, since the pair's
                // two members share the load.
                fibres[i].TauTCoeff *= 0.5;
                fibres[i].TauXCoeff *= 0.5;
                fibres[i].TauYCoeff *= 0.5;
            }
            
            // swap effect of cut in the fibre - this matches the theory
            if (!cssPair.FirstCrossSection.CssCharact.Alpha.IsEqual(cssPair.SecondCrossSection.Alpha, 0.01))
            {
                foreach (var fibre in fibres)
                {
                    var tauXCoeff = fibre.TauXCoeff;
                    fibre.TauXCoeff = fibre.TauYCoeff;
                    fibre.TauYCoeff = tauXCoeff;
                }
            }
        }
    }
}
