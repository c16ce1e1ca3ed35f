using System;
using System.Collections.Generic;
using System.Linq;
using GALVENO.Geometry2D;
using GALVENO.StructModel.Libraries.CrossSection;
using System.Windows;

namespace GALVENO.StructModel.Libraries.CrossSection.Fibres
{
    /// <summary>
    /// Class with methods for calculating stress coeficients for angle section
    /// </summary>
    internal class CssBox4LFibres : GeneralFibresCreator
    {
        /// <summary>
        /// Constructor for angle
        /// </summary>
        public CssBox4LFibres() : base()
        {

        }

        /// <summary>
        /// This method returns list of fibres for angle.
        /// </summary>
        /// <param name="css">Cross section</param>
        /// <returns>List of fibres</returns>
        public override IList<ICssFibre> GetFibres(ICrossSection css)
        {
            // Eight fibres are built: three each on components 0 and 2, then the start points of
            // components 1 and 3.
            var fibres = new List<ICssFibre>();
            // Four components are required, and the outlines of components 0 and 2 need at least
            // eight segments.
            var channel1 = css.Components.Items[0].Geometry.Outline;
            var channel2 = css.Components.Items[1].Geometry.Outline;
            var channel3 = css.Components.Items[2].Geometry.Outline;
            var channel4 = css.Components.Items[3].Geometry.Outline;


            fibres.Add(new CssFibre(channel1.StartPoint));
            fibres.Add(new CssFibre(channel1.Segments[0].EndPoint));
            fibres.Add(new CssFibre(channel1.Segments[7].EndPoint));

            fibres.Add(new CssFibre(channel3.StartPoint));
            fibres.Add(new CssFibre(channel3.Segments[0].EndPoint));
            fibres.Add(new CssFibre(channel3.Segments[7].EndPoint));

            fibres.Add(new CssFibre(channel2.StartPoint));
            fibres.Add(new CssFibre(channel4.StartPoint));

            // translating because of apropriate calculations on the edges
            fibres[1].Position = new Point(fibres[1].Position.X - 0.0001, fibres[1].Position.Y);
            // The shifts happen after the list is filled, so they rely on fixed indices: fibres 1
            // and 4 move by -0.0001 in X, and fibres 2 and 5 move by -0.0001 in Y.
            fibres[2].Position = new Point(fibres[2].Position.X, fibres[2].Position.Y - 0.0001);
            fibres[4].Position = new Point(fibres[4].Position.X - 0.0001, fibres[4].Position.Y);
            fibres[5].Position = new Point(fibres[5].Position.X, fibres[5].Position.Y - 0.0001);

            return fibres;
        }

        /// <summary>
        /// This method calculates all stress coeficients for fibres
        /// </summary>
        /// <param name="fibres">List of fibres</param>
        /// <param name="css">Cross section</param>
        public override void CalculateStressCoefficientsInFibres(IList<ICssFibre> fibres, ICrossSection css)
        {
            IList<IRegion2D> geometries = new List<IRegion2D>(css.Components.Items.Count);
            foreach (ICssComponent component in css.Components.Items)
            {
                geometries.Add(component.Geometry);
            }

            var Angle = (css.Components.Items[0].Geometry as GALVENO.Geometry2D.Shapes.Steel.CssSteelAngle);

            // The value is (2 * Depth - t) * (2 * Width - t). For example, Depth 0.1, Width 0.1
            // and t 0.01 give 0.19 * 0.19 = 0.0361.
            double StressXS = (Angle.Depth * 2 - Angle.Thickness) * (Angle.Width*2 - Angle.Thickness);
       
            for (int i = 0, cnt = fibres.Count; i < cnt; i++)
            {
                // Every fibre is given the same angle thickness.
                CalculateStressInFibre(fibres[i], css, geometries, StressXS,Angle.Thickness);
            }
        }
    }
}
