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
    class CssBoxWebFibrex : GeneralFibresCreator
    {
        public CssBoxWebFibrex() : base()
        {
        }

        /// <summary>
        /// This method returns list of fibres for channels.
        /// </summary>
        /// <param name="css">Cross section</param>
        /// <returns>List of fibres</returns>
        public override IList<ICssFibre> GetFibres(ICrossSection css)
        {
            // Fibres 0 and 1 are on the webs, fibres 2 and 3 on component 0, and fibres 4 to 7 on
            // component 1 and the webs. The index ranges in the coefficient loops follow this
            // order.
            IList<ICssFibre> fibres = new List<ICssFibre>();
            var middleL = css.Components.Items[0].Geometry.Outline;
            var middleR = css.Components.Items[1].Geometry.Outline;
            var webL = css.Components.Items[2].Geometry.Outline;
            var webR = css.Components.Items[3].Geometry.Outline;

            fibres.Add(new CssFibre(webL.Segments[2].EndPoint));
            fibres.Add(new CssFibre(webR.StartPoint));
            fibres.Add(new CssFibre(middleL.Segments[1].EndPoint));
            fibres.Add(new CssFibre(middleL.Segments[2].EndPoint));

            fibres.Add(new CssFibre(middleR.Segments[0].EndPoint));
            fibres.Add(new CssFibre(middleR.StartPoint));
            fibres.Add(new CssFibre(webL.Segments[1].EndPoint));
            fibres.Add(new CssFibre(webR.Segments[0].EndPoint));

            // Torsion coefficients are set during fibre creation, before the other coefficients.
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
            // The cast must succeed, because Hflr, Hfl, Hdl, Hfll and Hd are read below.
            var boxW = css as CrossSectionBoxWeb;
            IList<IRegion2D> geometries = new List<IRegion2D>(css.Components.Items.Count);
            foreach (ICssComponent component in css.Components.Items)
            {
                geometries.Add(component.Geometry);
            }


            for (int i = 0, cnt = 2; i < cnt; i++)
            {
                CalculateStressInFibre(fibres[i], css, geometries, boxW.Hflr);
            }
            for (int i = 2, cnt = 4; i < cnt; i++)
            {
                CalculateStressInFibre(fibres[i], css, geometries, boxW.Hfl);
            }
            // For example, Hfl 0.02, Hdl 0.3, Hfll 0.02, Hd 0.4 and Hflr 0.02 give 0.32 * 0.42 =
            // 0.1344.
            double StressXS = (boxW.Hfl / 2 + boxW.Hdl + boxW.Hfll / 2) * (boxW.Hd + boxW.Hflr);
            // The smallest of the three plate heights is used as the thickness for the remaining
            // fibres.
            double StressXS2 = Math.Min(boxW.Hfll, Math.Min(boxW.Hfl, boxW.Hflr));
            for (int i = 4, cnt = fibres.Count; i < cnt; i++)
            {
                CalculateStressInFibre(fibres[i], css, geometries, StressXS, StressXS2);
            }
            if (!css.CssCharact.Alpha.IsZero(0.01))
            {
                // Typing the loop variable as CssFibre requires every fibre in the list to be a
                // CssFibre.
                foreach (CssFibre fibre in fibres)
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
