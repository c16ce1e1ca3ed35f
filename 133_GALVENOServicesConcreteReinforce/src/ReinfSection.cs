/*
 * Serializes the reinforced section's cross-section into an XML-like text fragment wrapped in a
 * cssData element. For each component it writes the component's id, its outline discretized into a
 * point contour, and each opening as a polyline. If the section has joints, it then writes each
 * joint's IC number and beam flag, its polygons, and its joint components. Joint components refer
 * to other and dependent components by their position in the component list. Every coordinate is
 * formatted by one converter with the invariant culture, as one "x y" pair per line.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.Windows;
using GALVENO.Common.UnitConverters;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.Geometry2D;

namespace GALVENO.Services.Concrete.ReinforcedSection
{
    public partial class ReinfSection : ReinfSectionBase
    {
        #region IReinfSection Members
        #region ImportExport
        /// <summary>
        /// Exports the cross-section defining data.
        /// </summary>
        protected override string ExportCssData()
        {
            // One converter instance formats every coordinate in the export, so contours, openings
            // and joint polygons share the same number format.
            GALVENO.Common.UnitConverters.PLConverter cnv = PLConverters.cDefaultConv;

            // Starts at 15 degrees, but the value is only replaced when a component has a
            // non-negligible angle, so a component whose angle is near zero reuses the previous
            // component's angle rather than 15.
            double res = 15;
            string sX = string.Empty;
            sX += "<cssData>";

            // With no cross-section, the result is just an empty cssData element followed by a
            // newline.
            if (CrossSection != null)
            {
                foreach (ICssComponent oCssComp in CrossSection.Components.Items)
                {
                    sX += "<cssComponent xsi:type=\"cssComponentReinshape\">";

                    // component id
                    sX += "<id>";
                    // The component's own Id is written here, while joint data further down refers
                    // to components by list position instead.
                    sX += oCssComp.Id.ToString();
                    sX += "</id>";

                    // contour
                    sX += "<contour>";

                    // discretization angle
                    res = Math.Abs(oCssComp.Geometry.DiscretizationAngle) > 1e-10 ? oCssComp.Geometry.DiscretizationAngle / Math.PI * 180 : res;

                    // The discretization angle is handed over in degrees. A component angle of
                    // π/12 radians becomes π/12 / π × 180 = 15. The same discretizator is reused
                    // for the outline and for every opening of the component.
                    PolyLine2DDiscretizator polyDiscr = new PolyLine2DDiscretizator() { Angle = res, LengthOfTile = double.MaxValue, NumberOfTiles = 1 };
                    IPolygon2D shapeBound = new Polygon2D();
                    // Discretize fills shapeBound through the ref parameter, and the contour text
                    // is built from that output rather than from the raw outline.
                    polyDiscr.Discretize(oCssComp.Geometry.Outline, ref shapeBound, null);

                    foreach (Point bPnt in shapeBound)
                    {
                        // X is followed by a space and Y by a newline, so each vertex occupies one
                        // line, for example "0.5 1.2".
                        sX += (string)cnv.Convert(bPnt.X, typeof(double), null, CultureInfo.InvariantCulture) + " ";
                        sX += (string)cnv.Convert(bPnt.Y, typeof(double), null, CultureInfo.InvariantCulture) + "\n";
                    }

                    sX += "</contour>";

                    // holes
                    foreach (IPolyLine2D hPointArr in oCssComp.Geometry.Openings)
                    {
                        sX += "<polyline>";

                        // A fresh polygon is created before each opening, so each polyline is
                        // written from its own discretization output.
                        shapeBound = new Polygon2D();
                        polyDiscr.Discretize(hPointArr, ref shapeBound, null);

                        foreach (Point bPnt in shapeBound)
                        {
                            sX += (string)cnv.Convert(bPnt.X, typeof(double), null, CultureInfo.InvariantCulture) + " ";
                            sX += (string)cnv.Convert(bPnt.Y, typeof(double), null, CultureInfo.InvariantCulture) + "\n";
                        }

                        sX += "</polyline>";
                    }

                    sX += "</cssComponent>";
                }

                #region CssJoints
                // The null check and the Count() check together keep the export from writing
                // anything for a section without joints.
                if (CrossSection.CssJoints != null)
                {
                    if (CrossSection.CssJoints.Count() > 0)
                    {
                        foreach (ICssJoint oCJ in CrossSection.CssJoints)
                        {
                            sX += "<joint>";
                            // component reference IC number
                            sX += "<component>";
                            // The IC value and the beam flag share one line. A beam joint with IC
                            // 3 gives "3 0", and a non-beam joint with IC 3 gives "3 2".
                            sX += ((int)oCJ.IC).ToString() + " ";
                            sX += oCJ.IsBeam ? "0" : "2";
                            sX += "\n";
                            sX += "</component>";

                            #region definitions of joint polygons
                            // The polygons wrapper is written only when at least one polygon
                            // exists, so an empty collection produces no empty element.
                            if (oCJ.Polygons != null)
                            {
                                if (oCJ.Polygons.Count() > 0)
                                {
                                    sX += "<polygons>";
                                    foreach (IPolygon2D polygon in oCJ.Polygons)
                                    {
                                        sX += "<polygon>";
                                        // Joint polygons are written point by point as stored,
                                        // without passing through the discretizator used for the
                                        // component contours.
                                        foreach (Point pPnt in polygon)
                                        {
                                            sX += (string)cnv.Convert(pPnt.X, typeof(double), null, CultureInfo.InvariantCulture) + " ";
                                            sX += (string)cnv.Convert(pPnt.Y, typeof(double), null, CultureInfo.InvariantCulture) + "\n";
                                        }
                                        sX += "</polygon>";
                                    }
                                    sX += "</polygons>";
                                }
                            }
                            #endregion
                            #region definitions of joint components
                            if (oCJ.JointComponents != null)
                            {
                                if (oCJ.JointComponents.Count() > 0)
                                {
                                    sX += "<jointComponents>";
                                    // Each joint component becomes one jointComponent element,
                                    // even when it has neither other nor dependent components.
                                    foreach (CssJointComponents jointComps in oCJ.JointComponents)
                                    {
                                        sX += "<jointComponent>";
                                        #region definitions of other parameters
                                        if (jointComps.CssCompOther != null)
                                        {
                                            if (jointComps.CssCompOther.Count() > 0)
                                            {
                                                sX += "<others>";
                                                foreach (ICssComponent comp in jointComps.CssCompOther)
                                                {
                                                    // The reference is the component's index in
                                                    // Components.Items, one per line, so the export
                                                    // depends on the order of the component list.
                                                    int other = CrossSection.Components.Items.IndexOf(comp);
                                                    sX += other.ToString() + "\n";
                                                }
                                                sX += "</others>";
                                            }
                                        }
                                        #endregion
                                        #region definitions of dependent points
                                        if (jointComps.CssCompDependent != null)
                                        {
                                            if (jointComps.CssCompDependent.Count() > 0)
                                            {
                                                sX += "<dependent>";
                                                foreach (ICssComponent comp in jointComps.CssCompDependent)
                                                {
                                                    // Dependent components are resolved the same way as
                                                    // the others list, by position in Components.Items.
                                                    int dep = CrossSection.Components.Items.IndexOf(comp);
                                                    sX += dep.ToString() + "\n";
                                                }
                                                sX += "</dependent>";
                                            }
                                        }
                                        #endregion
                                        sX += "</jointComponent>";
                                    }
                                    sX += "</jointComponents>";
                                }
                            }
                            #endregion
                            sX += "</joint>";
                        }
                    }
                }
                #endregion
            }
            // The closing tag is written whether or not a cross-section exists, and a trailing
            // newline ends the returned text.
            sX += "</cssData>";
            sX += "\n";
            return sX;
        }
        #endregion
        #endregion
    }
}
