using GALVENO.Geometry2D;
using GALVENO.StructModel.Libraries.CrossSection;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace GALVENO.StructModel.Libraries.CrossSection.Fibres
{
    /// <summary>
    /// Class with methods for calculating stress coeficients for channels
    /// </summary>
    class CssBox2UFibres : GeneralFibresCreator
    {
        public CssBox2UFibres() : base()
        {
        }

        /// <summary>
        /// This method returns list of fibres for channels.
        /// </summary>
        /// <param name="css">Cross section</param>
        /// <returns>List of fibres</returns>
        public override IList<ICssFibre> GetFibres(ICrossSection css)
        {
            // Eight fibres are built in a fixed order: indices 0 to 5 lie on the channel outlines,
            // and 6 and 7 are the midpoints used for torsion. The coefficient loops depend on this
            // order.
            var fibres = new List<ICssFibre>();
            // The section must have at least two components, and the first two outlines must have
            // at least eleven segments each.
            var channelL = css.Components.Items[0].Geometry.Outline;
            var channelR = css.Components.Items[1].Geometry.Outline;

            fibres.Add(new CssFibre(channelL.StartPoint));
            // small offsets for calculation are to prevent var values to be the same for more points in the symetric line
            fibres.Add(new CssFibre(new Point(channelL.Segments[0].EndPoint.X + 0.00001, channelL.Segments[0].EndPoint.Y)));
            // The X offset here is 0.00001, so the point stays on the same Y line but no longer
            // shares an X value with another point.
            fibres.Add(new CssFibre(new Point(channelL.Segments[9].EndPoint.X + 0.00001, channelL.Segments[9].EndPoint.Y)));
            fibres.Add(new CssFibre(channelL.Segments[10].EndPoint));

            // On the right channel only the start point and the end of segment 10 are taken, so it
            // gets two fibres against four on the left.
            fibres.Add(new CssFibre(channelR.StartPoint));
            fibres.Add(new CssFibre(channelR.Segments[10].EndPoint));

            // fibres for torse should be in the corners
            fibres.Add(new CssFibre(new Point(
                (channelL.StartPoint.X + channelL.Segments[10].EndPoint.X) / 2,
                (channelL.StartPoint.Y + channelL.Segments[10].EndPoint.Y) / 2)));
            // This is the midpoint between the right channel's start point and the end of its
            // segment 10. For example, (0,0) and (0,0.2) give (0,0.1).
            fibres.Add(new CssFibre(new Point(
                (channelR.StartPoint.X + channelR.Segments[10].EndPoint.X) / 2,
                (channelR.StartPoint.Y + channelR.Segments[10].EndPoint.Y) / 2)));

            return fibres;
        }

        /// <summary>
        /// This method calculates all stress coeficients for fibres
        /// </summary>
        /// <param name="fibres"></param>
        /// <param name="css"></param>
        public override void CalculateStressCoefficientsInFibres(IList<ICssFibre> fibres, ICrossSection css)
        {
            IList<IRegion2D> geometries = new List<IRegion2D>(css.Components.Items.Count);
            foreach (ICssComponent component in css.Components.Items)
            {
                geometries.Add(component.Geometry);
            }

            var slabL =(css.Components.Items[0].Geometry as GALVENO.Geometry2D.Shapes.Steel.CssSteelChannel);
            // The first component is cast to CssSteelChannel, and the value is (Depth - Tf) * (2 *
            // Width - Tw). For example, Depth 0.2, Tf 0.01, Width 0.075 and Tw 0.006 give 0.19 *
            // 0.144 = 0.02736.
            double StressXS = (slabL.Depth - slabL.Tf) * (slabL.Width*2 - slabL.Tw);

            // fibres for lower channel
            for (int i = 0, cnt = fibres.Count - 2; i < cnt; i++)
            {
                // This loop covers fibres 0 to 5 and passes the flange thickness Tf.
                CalculateStressInFibre(fibres[i], css, geometries, StressXS, slabL.Tf);
            }

            // fibres for webs
            for (int i = 6, cnt = fibres.Count; i < cnt; i++)
            {
                // Fibres 6 and 7 are passed the web thickness Tw.
                CalculateStressInFibre(fibres[i], css, geometries, StressXS,slabL.Tw);
            }

            // Alpha counts as zero within a tolerance of 0.01. Outside it, TauX and TauY are
            // swapped on every fibre.
            if (!css.CssCharact.Alpha.IsZero(0.01))
            {
                // The loop variable is typed as CssFibre, so every item in the list must be a
                // CssFibre or the cast throws.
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
