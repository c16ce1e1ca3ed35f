using System;
using System.Collections.Generic;
using System.Linq;
using GALVENO.Geometry2D;
using GALVENO.StructModel.Libraries.CrossSection;
using System.Windows;

namespace GALVENO.StructModel.Libraries.CrossSection.Fibres
{
    /// <summary>
    /// Class with methods for calculating stress coeficients for channels
    /// </summary>
    class CssBoxFlFibres : GeneralFibresCreator
    {
        public CssBoxFlFibres() : base()
        {
        }

        /// <summary>
        /// This method returns list of fibres for channels.
        /// </summary>
        /// <param name="css">Cross section</param>
        /// <returns>List of fibres</returns>
        public override IList<ICssFibre> GetFibres(ICrossSection css)
        {
            // Eight fibres are built in an order that CalculateStressCoefficientsInFibres relies
            // on: fibres 0 and 1 come from component 1, fibres 2 and 3 from component 0, and
            // fibres 4 to 7 from components 2 and 3.
            IList<ICssFibre> fibres = new List<ICssFibre>();
            var fl = css.Components.Items[0].Geometry.Outline;
            var web = css.Components.Items[1].Geometry.Outline;
            var flr = css.Components.Items[2].Geometry.Outline;
            var fourth = css.Components.Items[3].Geometry.Outline;

            fibres.Add(new CssFibre(web.StartPoint));
            fibres.Add(new CssFibre(web.Segments[0].EndPoint));
            fibres.Add(new CssFibre(fl.Segments[1].EndPoint));
            fibres.Add(new CssFibre(fl.Segments[2].EndPoint));

            fibres.Add(new CssFibre(flr.StartPoint));
            fibres.Add(new CssFibre(flr.Segments[0].EndPoint));
            fibres.Add(new CssFibre(fourth.Segments[2].EndPoint));
            fibres.Add(new CssFibre(fourth.Segments[1].EndPoint));

            // Torsion coefficients are filled in here, when the fibres are created, rather than in
            // CalculateStressCoefficientsInFibres.
            CalculateTorsionStressInFibres(css, fibres);

            return fibres;
        }

        /// <summary>
        /// This method calculates all stress coeficients for fibres
        /// </summary>
        /// <param name="fibres"></param>
        /// <param name="css"></param>
        public override void CalculateStressCoefficientsInFibres(IList<ICssFibre> fibres, ICrossSection css)
        {
            // The cast must succeed, because Hw and Hd are read later.
            var boxFl = css as CrossSectionBoxFl;
            IList<IRegion2D> geometries = new List<IRegion2D>(css.Components.Items.Count);
            foreach (ICssComponent component in css.Components.Items)
            {
                geometries.Add(component.Geometry);
            }

            var FL = css.Components.Items[1].Geometry as Rectangle2D;
            for (int i = 0, cnt = 2; i < cnt; i++)
            {
                // Fibres 0 and 1 sit on component 1 and take its rectangle height as the
                // thickness.
                CalculateStressInFibre(fibres[i], css, geometries, FL.Height);
            }
            var FLt = css.Components.Items[0].Geometry as Rectangle2D;
            for (int i = 2, cnt = 4; i < cnt; i++)
            {
                // Fibres 2 and 3 take the height of component 0.
                CalculateStressInFibre(fibres[i], css, geometries, FLt.Height);
            }
            // The value is (Width of component 2 + half of each height) * (Hw + Hd). For example,
            // a width of 0.3 and heights of 0.02 give 0.32 * (Hw + Hd).
            double StressXS = ((css.Components.Items[2].Geometry as Rectangle2D).Width + FL.Height / 2 + FLt.Height / 2) *
                ((boxFl.Hw + boxFl.Hd));
            for (int i = 4, cnt = fibres.Count; i < cnt; i++)
            {
                // Fibres 4 and onward are passed the fixed value 999.9 instead of a computed
                // thickness.
                CalculateStressInFibre(fibres[i], css, geometries, StressXS, 999.9);
            }

            if (!css.CssCharact.Alpha.IsZero(0.01))
            {
                foreach (ICssFibre fibre in fibres)
                {
                    // If the cross section is asymmetric with regards to the main axes y and z
                    // the angle Alpha should not be 0 because the results from this cross sections are distorted.
                    double temp = fibre.TauXCoeff;
                    fibre.TauXCoeff = fibre.TauYCoeff;
                    fibre.TauYCoeff = temp;
                }
            }
        }
    }
}
