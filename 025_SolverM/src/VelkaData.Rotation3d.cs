/*
 * Converts the XML solid-axes rotation variants into solver-side Rotation3d subclasses of the same
 * names. ConvertRotation picks the subclass from the runtime type of the XML object, returns null
 * for null input and throws for an unknown variant. Each subclass passes the XML object to the
 * base constructor, then copies its own data: direction vectors, point coordinates, or lists of
 * curve or surface ids. Point components are copied only when flagged as specified, so an absent
 * component stays 0.
 */
using System;
using System.Collections.Generic;
using static SolverMi.XML;

namespace SolverM
{
    public partial class VelkaData
    {
        public partial class Rotation3d
        {
            #region Converting

            /// <summary>
            /// A null rotation is not an error: it yields null, which callers must allow for.
            /// </summary>
            public static Rotation3d ConvertRotation(solid_axes_rotation_base rotation)
            {
                Rotation3d rr = null;

                #region Rotation 3d
                if (rotation != null)
                {
                    switch (rotation)
                    {
                        // The XML types are fully qualified because each solver subclass below
                        // shares its name; the unqualified `new` on the next line builds the
                        // solver type.
                        case SolverMi.XML.solid_axes_rotation_two_vector r:
                            rr = new solid_axes_rotation_two_vector(ref r);
                            break;

                        case SolverMi.XML.solid_axes_rotation_point_and_vector r:
                            rr = new solid_axes_rotation_point_and_vector(ref r);
                            break;

                        case SolverMi.XML.solid_axes_rotation_two_point r:
                            rr = new solid_axes_rotation_two_point(ref r);
                            break;

                        case SolverMi.XML.solid_axes_rotation_plane_curve r:
                            rr = new solid_axes_rotation_plane_curve(ref r);
                            break;

                        case SolverMi.XML.solid_axes_rotation_general_curve r:
                            rr = new solid_axes_rotation_general_curve(ref r);
                            break;

                        case SolverMi.XML.solid_axes_rotation_surface r:
                            rr = new solid_axes_rotation_surface(ref r);
                            break;

                        default:
                            {
                                throw new Exception("Unknown rotation type : \"" + rotation.GetType().ToString() + "\".");
                            }
                    }
                }
                #endregion

                return rr;
            }

            #endregion

            #region Solid axes rotation

            #region two vector method

            /// <summary>
            /// Rotation defined by two direction vectors, each stored as a three-element array.
            /// </summary>
            [Serializable()]
            public class solid_axes_rotation_two_vector : Rotation3d
            {
                public double[] vector_1 { get; private set; } = new double[3];
                public double[] vector_2 { get; private set; } = new double[3];

                public solid_axes_rotation_two_vector(ref SolverMi.XML.solid_axes_rotation_two_vector r) : base(r)
                {
                    // ConvertVector's result replaces the array created by the initializer.
                    vector_1 = ConvertVector(r.vector_1);
                    vector_2 = ConvertVector(r.vector_2);
                }
            }

            #endregion

            #region point and vector method

            [Serializable()]
            public class solid_axes_rotation_point_and_vector : Rotation3d
            {
                //m_vDirection
                public double[] vector_1 { get; private set; } = new double[3];

                //m_vCoordinates
                public double[] coordinate_1 { get; private set; } = new double[3];

                public solid_axes_rotation_point_and_vector(ref SolverMi.XML.solid_axes_rotation_point_and_vector r) : base(r)
                {
                    this.vector_1 = ConvertVector(r.vector);
                    // coordinate_1 starts as zeros, so only specified components are overwritten;
                    // a point with just x = 2 becomes {2, 0, 0}.
                    if (r.point.xSpecified)
                        coordinate_1[0] = r.point.x;
                    if (r.point.ySpecified)
                        coordinate_1[1] = r.point.y;
                    if (r.point.zSpecified)
                        coordinate_1[2] = r.point.z;
                }
            }

            #endregion

            #region two point method

            [Serializable()]
            public class solid_axes_rotation_two_point : Rotation3d
            {
                //m_vLocationVector
                public double[] coordinate_1 { get; private set; } = new double[3];

                //m_vAxisOfRotationVector
                public double[] coordinate_2 { get; private set; } = new double[3];

                /// <summary>
                /// Both points follow the same rule: each component is copied only when specified,
                /// otherwise it keeps its initial 0.
                /// </summary>
                public solid_axes_rotation_two_point(ref SolverMi.XML.solid_axes_rotation_two_point r) : base(r)
                {
                    if (r.point_1.xSpecified)
                        coordinate_1[0] = r.point_1.x;
                    if (r.point_1.ySpecified)
                        coordinate_1[1] = r.point_1.y;
                    if (r.point_1.zSpecified)
                        coordinate_1[2] = r.point_1.z;

                    if (r.point_2.xSpecified)
                        coordinate_2[0] = r.point_2.x;
                    if (r.point_2.ySpecified)
                        coordinate_2[1] = r.point_2.y;
                    if (r.point_2.zSpecified)
                        coordinate_2[2] = r.point_2.z;
                }
            }

            #endregion

            #region plane curve method

            [Serializable()]
            public class solid_axes_rotation_plane_curve : Rotation3d
            {
                /// <summary>
                /// Ids of the defining curves, converted from the XML uint array to an int list.
                /// </summary>
                public List<int> curves { get; private set; }

                public solid_axes_rotation_plane_curve(ref SolverMi.XML.solid_axes_rotation_plane_curve r) : base(r)
                {
                    this.curves = VelkaData.ConvertUintArrayToList(r.curves);
                }
            }

            #endregion

            #region general curve method

            [Serializable()]
            public class solid_axes_rotation_general_curve : Rotation3d
            {
                /// <summary>
                /// Ids of the defining curves, converted the same way as in the plane-curve
                /// variant.
                /// </summary>
                public List<int> curves { get; private set; }

                public solid_axes_rotation_general_curve(ref SolverMi.XML.solid_axes_rotation_general_curve r) : base(r)
                {
                    this.curves = VelkaData.ConvertUintArrayToList(r.curves);
                }
            }

            #endregion

            #region surface method

            [Serializable()]
            public class solid_axes_rotation_surface : Rotation3d
            {
                /// <summary>
                /// Ids of the defining surfaces, converted from the XML uint array to an int list.
                /// </summary>
                public List<int> surfaces { get; private set; }

                public solid_axes_rotation_surface(ref SolverMi.XML.solid_axes_rotation_surface r) : base(r)
                {
                    this.surfaces = VelkaData.ConvertUintArrayToList(r.surfaces);
                }
            }

            #endregion

            #endregion
        }
    }
}
