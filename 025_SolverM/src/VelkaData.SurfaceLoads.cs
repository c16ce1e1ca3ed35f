/*
 * Builds the solver's surface-load objects from the XML load types, with one class for each XML
 * variant: snow by inclination, non-free loads placed by node lists, free loads, and uniform
 * temperature. Each constructor reads one XML object and copies scalars directly. Directions,
 * projections, node lists, points, value arrays and planes go through the shared converters, and
 * every free load builds its plane with Plane.Create. Global variants also take VelkaData so an
 * optional XML rotation can be resolved through Rotation.AssignRotation; local variants read no
 * projection and assign no rotation. The snow constructor also reads and may extend vd.functions,
 * storing the number of the function that holds its shape diagram.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolverM
{
    public partial class VelkaData
    {

        //---------------------------------------------------------
        //------------------------ SNOW ---------------------

        #region SURFACE LOADS - soovrchová zatížení

        // Snow loads
        public partial class SurfaceLoad_accordingInclination_snow : SurfaceLoad_Snow_base
        {    //nemá rotation
            public double value { get; private set; } = double.NaN;
            /// <summary>
            /// Stored in radians. The default of 15 * π / 180 ≈ 0.2618 rad stays in place whenever
            /// the XML does not mark the angle as specified.
            /// </summary>
            public double internal_friction_angle { get; private set; } = 15 * Math.PI / 180;


            /// <summary>
            /// Copies value, friction angle and accumulate_snow, then links the optional
            /// shape-coefficient diagram to a function number in vd.functions. It reuses a
            /// registered function whose nodes match exactly, and otherwise appends the diagram as
            /// a new function. When the XML has no diagram, neither shape_coefficient_diagram nor
            /// nfunction is touched here.
            /// </summary>
            public SurfaceLoad_accordingInclination_snow(SolverMi.XML.surface_load_according_inclination_snow m, VelkaData vd)
            {

                // Filled by AddFunction through its ref argument and read only on the branch that
                // appends a new function.
                int nf = 0; //funkce

                this.value = m.value;
                // The XML angle is converted from degrees, and only when its Specified flag is
                // true: 30 becomes 30 * π / 180 ≈ 0.5236 rad.
                if (m.internal_friction_angleSpecified) this.internal_friction_angle = m.internal_friction_angle * Math.PI / 180;
                this.accumulate_snow = m.accumulate_snow;

                if (m.snow_shape_coefficient_diagram != null)
                {
                    // The diagram is wrapped in a Function first so its nodes can be compared node
                    // by node with every function already held in vd.functions.function.
                    this.shape_coefficient_diagram = new Function(m.snow_shape_coefficient_diagram);
                    //Function názvy kontrola, existence funkcí
                    bool zmenafce = true;
                    //Funkce
                    foreach (Function fc in vd.functions.function)
                    {
                        // A function with a different node count can never match, so it is skipped
                        // before any coordinates are compared.
                        if (fc.nodes.Count() != shape_coefficient_diagram.nodes.Count()) continue;
                        // kontrola counts positions where both x and y agree. Nodes are compared
                        // index by index, so the same points listed in another order do not count
                        // as a match.
                        int kontrola = 0;
                        for (int i = 0; i < fc.nodes.Count(); i++) //spočítání node
                        {
                            // Exact == on doubles: 0.5 and 0.5000001 differ, and a NaN coordinate
                            // never equals anything, so a diagram with such a node can only be
                            // registered as a new function.
                            if (fc.nodes[i].x == shape_coefficient_diagram.nodes[i].x && fc.nodes[i].y == shape_coefficient_diagram.nodes[i].y) kontrola++;
                        }
                        // Every position must agree: with 3 nodes, kontrola must reach 3. Two
                        // empty node lists also pass, because 0 equals 0.
                        if (kontrola == shape_coefficient_diagram.nodes.Count())  //počet nodů stejný, shoduje se
                        {
                            // Clearing zmenafce is what stops the append below, so an identical
                            // diagram is not added again.
                            zmenafce = false; //danou funkci již uživatel definoval
                            // The loop does not stop at a match, so when several registered
                            // functions equal the diagram, the last match seen sets nfunction. The
                            // stored number is the list index plus one: a match at index 2 is
                            // stored as 3.
                            this.nfunction = vd.functions.function.IndexOf(fc) + 1;
                        }
                    }

                    // True only when no registered function matched during the whole scan.
                    if (zmenafce == true)
                    {
                        vd.functions.AddFunction(this.shape_coefficient_diagram, ref nf);
                        // Applies the same plus-one step as the match branch to the value
                        // AddFunction left in nf, so both branches store nfunction the same way.
                        this.nfunction = nf + 1;
                    }
                }
            }



        }

        #endregion

        #region SURFACE LOADS - soovrchová zatížení

        //-----------------------------------------------------------------------------------
        //Surface Loads - VARIANTY ZATÍŽENÍ - závisí na násl parametrech:
        //-Local/Global - vzhledem k lokálním nebo glob souřadného systému
        //-Uniform, linear_in, variable -  rovnoměrně, lin,  prom

        //Surface Loads - FORCE zatížení 


        //- uniform_local #####################

        [Serializable]
        public class SurfaceLoad_uniform_force_local : SurfaceLoad_Force_base
        {

            /// <summary>
            /// Nullable in this and the other non-free loads below, whereas the free loads further
            /// down hold a plain direction.
            /// </summary>
            public direction? direction { get; private set; }
            public double value { get; private set; } = double.NaN;

            /// <summary>
            /// Local uniform load: only direction and magnitude are read, so no VelkaData, node
            /// list, projection or rotation is involved.
            /// </summary>
            public SurfaceLoad_uniform_force_local(SolverMi.XML.surface_load_uniform_local_force m)
            {
                this.direction = ConvertDirection(m.direction);
                this.value = m.value;
            }
        }



        //- linear 3 nody  #####################

        [Serializable]
        public class SurfaceLoad_linear_force_3nodes : SurfaceLoad_Force_base
        {

            public direction? direction { get; private set; }
            /// <summary>
            /// Starts as an empty array, but the constructor replaces it with the XML array
            /// reference. It becomes null if the XML has no values, and it shares the same array
            /// object rather than a copy.
            /// </summary>
            public double[] values { get; private set; } = { };
            /// <summary>
            /// Node numbers produced by ConvertUintArray from the XML node list; they pair with the
            /// entries of values.
            /// </summary>
            public int[] nodes { get; private set; }
            public projection on { get; private set; }
            public Rotation rotation { get; private set; }


            /// <summary>
            /// Global three-node linear load: besides direction, values and nodes, it reads the
            /// projection and resolves the rotation against vd.
            /// </summary>
            public SurfaceLoad_linear_force_3nodes(SolverMi.XML.surface_load_linear_3nodes_force m, VelkaData vd)
            {
                this.direction = ConvertDirection(m.direction);
                this.values = m.values;
                this.nodes = ConvertUintArray(m.nodes);
                this.on = ConvertProjection(m.on);
                // Rotation is optional: with no XML rotation the property stays null, and
                // AssignRotation is called only when one is present.
                if (m.rotation != null)
                    this.rotation = SolverM.VelkaData.Rotation.AssignRotation(m.rotation, vd);
            }
        }


        //- linear_3nodes_local #####################

        [Serializable]
        public class SurfaceLoad_linear_force_3nodes_local : SurfaceLoad_Force_base
        {

            public direction? direction { get; private set; }
            public double[] values { get; private set; } = { };
            public int[] nodes { get; private set; }


            /// <summary>
            /// Local counterpart of the three-node load; it needs no VelkaData because neither
            /// projection nor rotation is read.
            /// </summary>
            public SurfaceLoad_linear_force_3nodes_local(SolverMi.XML.surface_load_linear_3nodes_local_force m)
            {
                this.direction = ConvertDirection(m.direction);
                this.values = m.values;
                this.nodes = ConvertUintArray(m.nodes);
            }
        }



        //-----------------------------------------------------------------------------------
        //- linear #####################

        [Serializable]
        public class SurfaceLoad_linear_force : SurfaceLoad_Force_base
        {

            public direction? direction { get; private set; }
            /// <summary>
            /// A second direction converted by the same ConvertDirection call as direction but
            /// stored separately from it.
            /// </summary>
            public direction? linear_in { get; private set; }
            public double[] values { get; private set; } = { };
            public int[] nodes { get; private set; }
            public projection on { get; private set; }
            public Rotation rotation { get; private set; }

            /// <summary>
            /// Linear load in global axes: the two directions, values, nodes and projection are
            /// copied, and the rotation is resolved only when the XML has one.
            /// </summary>
            public SurfaceLoad_linear_force(SolverMi.XML.surface_load_linear_in_force m, VelkaData vd)
            {
                this.direction = ConvertDirection(m.direction);
                this.linear_in = ConvertDirection(m.linear_in);
                // Assigned by reference like the other non-free loads, so a missing XML array
                // leaves values null.
                this.values = m.values;
                this.nodes = ConvertUintArray(m.nodes);
                this.on = ConvertProjection(m.on);
                if (m.rotation != null)
                    this.rotation = SolverM.VelkaData.Rotation.AssignRotation(m.rotation, vd);
            }
        }




        //- linear_local #####################

        [Serializable]
        public class SurfaceLoad_linear_force_local : SurfaceLoad_Force_base
        {

            public direction? direction { get; private set; }
            public direction? linear_in { get; private set; }
            public double[] values { get; private set; } = { };
            public int[] nodes { get; private set; }



            /// <summary>
            /// Local form of the directional linear load; it matches the global one minus
            /// projection and rotation, so no VelkaData is passed.
            /// </summary>
            public SurfaceLoad_linear_force_local(SolverMi.XML.surface_load_linear_in_local_force m)
            {
                this.direction = ConvertDirection(m.direction);
                this.linear_in = ConvertDirection(m.linear_in);
                this.values = m.values;
                this.nodes = ConvertUintArray(m.nodes);
            }
        }


        //- uniform_radial #####################

        [Serializable]
        public class SurfaceLoad_radial_force : SurfaceLoad_Force_base
        {


            public direction? direction { get; private set; }
            /// <summary>
            /// Coordinates returned by ConvertPoint rather than node numbers; null unless the XML
            /// supplies both axis points.
            /// </summary>
            public double[] axisnode1 { get; private set; } //souřadnice
            public double[] axisnode2 { get; private set; }
            public double[] values { get; private set; }
            public int[] nodes { get; private set; }
            public projection on { get; private set; }
            public Rotation rotation { get; private set; }

            public SurfaceLoad_radial_force(SolverMi.XML.surface_load_radial_force m, VelkaData vd)
            {
                this.direction = ConvertDirection(m.direction);
                // Both axis points must be present together. If either is missing, neither is set,
                // so code reading this load has to allow axisnode1 and axisnode2 to be null.
                if (m.axisnode1 != null && m.axisnode2 != null)
                {
                    this.axisnode1 = ConvertPoint(m.axisnode1);
                    this.axisnode2 = ConvertPoint(m.axisnode2);
                }
                // Taken directly from the XML by reference, unlike the free loads, which pass
                // their value arrays through ConvertDoubleArray.
                this.values = m.values;
                this.nodes = ConvertUintArray(m.nodes);
                this.on = ConvertProjection(m.on);
                if (m.rotation != null)
                    this.rotation = SolverM.VelkaData.Rotation.AssignRotation(m.rotation, vd);
            }
        }

        /// <summary>
        /// Local radial load: the same axis-point rule as the global one, without projection or
        /// rotation.
        /// </summary>
        [Serializable]
        public class SurfaceLoad_radial_force_local : SurfaceLoad_Force_base
        {


            public direction? direction { get; private set; }
            public double[] axisnode1 { get; private set; } //souřadnice
            public double[] axisnode2 { get; private set; }
            public double[] values { get; private set; }
            public int[] nodes { get; private set; }
            public SurfaceLoad_radial_force_local(SolverMi.XML.surface_load_radial_local_force m)
            {
                this.direction = ConvertDirection(m.direction);
                // Same pairing rule as the global radial load: one missing axis point leaves both
                // properties null.
                if (m.axisnode1 != null && m.axisnode2 != null)
                {
                    this.axisnode1 = ConvertPoint(m.axisnode1);
                    this.axisnode2 = ConvertPoint(m.axisnode2);
                }
                this.values = m.values;
                this.nodes = ConvertUintArray(m.nodes);
            }
        }


        #endregion

        //-----------------------------------------------------------------------------
        //surface force variable

        #region SURFACE LOAD FORCE VARIABLE

        [Serializable]
        public class SurfaceLoad_force_variable : SurfaceLoad_Force_base
        {

            /// <summary>
            /// Non-nullable here, unlike the uniform, linear and radial loads above.
            /// </summary>
            public direction direction { get; private set; }
            public projection on { get; private set; }
            public Rotation rotation { get; private set; }
            public double value { get; private set; } = double.NaN;
            /// <summary>
            /// Holds up to two descriptions, added in a fixed order: the in-direction one first,
            /// then the along-perimeter one.
            /// </summary>
            public List<VaryingLoad> varying_load { get; private set; } = new List<VaryingLoad>();

            /// <summary>
            /// Reads direction, projection and value, collects the varying-load descriptions,
            /// rejects input that has none, and only then resolves the optional rotation.
            /// </summary>
            public SurfaceLoad_force_variable(SolverMi.XML.surface_load_variable_type m, VelkaData VD)
            {
                this.direction = ConvertDirection(m.direction);
                this.on = ConvertProjection(m.on);
                this.value = m.value;

                // VaryingLoad_in_direction is built with VD, while VaryingLoad_along_perimeter
                // takes only its XML part.
                if (m.varying_load_in_direction != null) varying_load.Add(new VaryingLoad_in_direction(m.varying_load_in_direction, VD));
                if (m.varying_load_along_perimeter != null) varying_load.Add(new VaryingLoad_along_perimeter(m.varying_load_along_perimeter));

                // Runs after both adds. When the XML has neither description, construction fails
                // with an exception, so no instance is ever returned with an empty varying_load
                // list.
                if (m.varying_load_in_direction == null && m.varying_load_along_perimeter == null) throw new Exception("Wrong input load:\"" + m.GetType().ToString() + "not definited varying_load_in_z or varying_load_along_perimeter\"!");
                // Resolved last, so input that fails the varying-load check never reaches
                // AssignRotation.
                if (m.rotation != null) this.rotation = SolverM.VelkaData.Rotation.AssignRotation(m.rotation, VD);
            }
        }

        [Serializable]
        public class SurfaceLoad_force_variable_local : SurfaceLoad_Force_base
        {

            public direction direction { get; private set; }
            public double value { get; private set; } = double.NaN;
            public List<VaryingLoad> varying_load { get; private set; } = new List<VaryingLoad>();

            /// <summary>
            /// Same flow as the global variable load without projection or rotation; VD is still
            /// needed because VaryingLoad_in_direction is built with it.
            /// </summary>
            public SurfaceLoad_force_variable_local(SolverMi.XML.surface_load_variable_local_type m, VelkaData VD)
            {
                //Rotation odebrána nemá smysl u lokální
                this.direction = ConvertDirection(m.direction);
                this.value = m.value;
                if (m.varying_load_in_direction != null) varying_load.Add(new VaryingLoad_in_direction(m.varying_load_in_direction, VD));
                if (m.varying_load_along_perimeter != null) varying_load.Add(new VaryingLoad_along_perimeter(m.varying_load_along_perimeter));
                // The same rule as the global variable load: at least one varying-load description
                // must be present, or construction throws.
                if (m.varying_load_in_direction == null && m.varying_load_along_perimeter == null) throw new Exception("Wrong input load:\"" + m.GetType().ToString() + "not definited varying_load_in_z or varying_load_along_perimeter\"!");
            }
        }




        #endregion

        //--------------------------------------------------------------------------
        //Free concentr local force a moment 

        #region FREE CONCENTRATED ......................
        // FREE 
        //-concentrated_local_force_moment

        [Serializable]
        public class SurfaceLoad_free_concentrated_local_force : SurfaceLoad_Force_base
        {

            /// <summary>
            /// Built from the XML plane by Plane.Create, as in every free load in this file.
            /// </summary>
            public Plane plane { get; private set; }
            public direction direction { get; private set; }
            public double value { get; private set; } = double.NaN;

            /// <summary>
            /// Free concentrated load in local axes: plane, direction and magnitude only, with no
            /// projection or rotation.
            /// </summary>
            public SurfaceLoad_free_concentrated_local_force(SolverMi.XML.concentrated_local_force_moment_type m)
            {
                this.plane = Plane.Create(m.plane);
                this.direction = ConvertDirection(m.direction);
                this.value = m.value;
            }


        }


        //-----------------------------------------------------------------------------
        //Free concentr force a moment 

        // FREE 
        //-concentrated_force_moment

        [Serializable]
        public class SurfaceLoad_free_concentrated_force : SurfaceLoad_Force_base
        {

            public Plane plane { get; private set; }
            public direction direction { get; private set; }
            public double value { get; private set; } = double.NaN;
            public projection on { get; private set; }

            public Rotation rotation { get; private set; }


            /// <summary>
            /// Global free concentrated load: adds a projection and an optional rotation resolved
            /// against vd, which stays null when the XML has none.
            /// </summary>
            public SurfaceLoad_free_concentrated_force(SolverMi.XML.concentrated_force_moment_type m, VelkaData vd)
            {
                this.plane = Plane.Create(m.plane);
                this.direction = ConvertDirection(m.direction);
                this.value = m.value;
                this.on = ConvertProjection(m.on);

                if (m.rotation != null)
                    this.rotation = SolverM.VelkaData.Rotation.AssignRotation(m.rotation, vd);
            }
        }

        #endregion

        //--------------------------------------------------------------------------
        //Free LINE force  a moment  

        #region FREE LINE

        // FREE 
        //-line_force_uniform - local
        [Serializable]
        public class SurfaceLoad_free_line_force_local_uniform : SurfaceLoad_Force_base
        {

            public Plane plane { get; private set; }
            public direction direction { get; private set; }
            public double value { get; private set; } = double.NaN;

            /// <summary>
            /// Local uniform free line load: plane, direction and a single magnitude.
            /// </summary>
            public SurfaceLoad_free_line_force_local_uniform(SolverMi.XML.line_local_force_uniform_type m)
            {
                this.plane = Plane.Create(m.plane);
                this.direction = ConvertDirection(m.direction);
                this.value = m.value;
            }
        }


        //-line_force_linear - local
        [Serializable]
        public class SurfaceLoad_free_line_force_local_linear : SurfaceLoad_Force_base
        {

            public Plane plane { get; private set; }
            public double[] values { get; private set; }
            public direction direction { get; private set; }

            public SurfaceLoad_free_line_force_local_linear(SolverMi.XML.line_local_force_linear_type m)
            {
                this.plane = Plane.Create(m.plane);
                this.direction = ConvertDirection(m.direction);
                // Goes through ConvertDoubleArray, unlike the non-free loads, which assign
                // m.values directly.
                this.values = ConvertDoubleArray(m.values);
            }
        }


        // FREE 
        //line_force_uniform
        [Serializable]
        public class SurfaceLoad_free_line_force_uniform : SurfaceLoad_Force_base
        {

            public Plane plane { get; private set; }
            public direction direction { get; private set; }
            public double value { get; private set; } = double.NaN;
            public projection on { get; private set; }
            public Rotation rotation { get; private set; }


            /// <summary>
            /// Global uniform free line load: the local fields plus projection and an optional
            /// rotation.
            /// </summary>
            public SurfaceLoad_free_line_force_uniform(SolverMi.XML.line_force_uniform_type m, VelkaData vd)
            {
                this.plane = Plane.Create(m.plane);
                this.direction = ConvertDirection(m.direction);
                this.value = m.value;
                this.on = ConvertProjection(m.on);

                if (m.rotation != null)
                    this.rotation = SolverM.VelkaData.Rotation.AssignRotation(m.rotation, vd);
            }
        }




        //-line_force_linear
        [Serializable]
        public class SurfaceLoad_free_line_force_linear : SurfaceLoad_Force_base
        {

            public Plane plane { get; private set; }
            public double[] values { get; private set; }
            public direction direction { get; private set; }
            public projection on { get; private set; }
            public Rotation rotation { get; private set; }


            /// <summary>
            /// Global linear free line load: the plane, direction, converted value array and
            /// projection are read, then the rotation is resolved when the XML contains one.
            /// </summary>
            public SurfaceLoad_free_line_force_linear(SolverMi.XML.line_force_linear_type m, VelkaData vd)
            {
                this.plane = Plane.Create(m.plane);
                this.direction = ConvertDirection(m.direction);
                this.values = ConvertDoubleArray(m.values);
                this.on = ConvertProjection(m.on);

                if (m.rotation != null && m.rotation != null)
                    this.rotation = SolverM.VelkaData.Rotation.AssignRotation(m.rotation, vd);
            }
        }

        #endregion

        //--------------------------------------------------------------------------
        //Free rectangular force

        #region FREE RECTANGULAR
        // FREE 
        // free_rectangular_force_local_uniform
        [Serializable]
        public class SurfaceLoad_free_rectangular_force_local_uniform : SurfaceLoad_Force_base
        {

            public Plane plane { get; private set; }
            public direction direction { get; private set; }
            public double value { get; private set; } = double.NaN;


            /// <summary>
            /// Takes the same XML type as SurfaceLoad_free_polygon_force_local_uniform and reads
            /// the same three fields, so one XML element can produce either class; the choice is
            /// not made here.
            /// </summary>
            public SurfaceLoad_free_rectangular_force_local_uniform(SolverMi.XML.polygon_local_force_uniform_type m)
            {
                this.plane = Plane.Create(m.plane);
                this.direction = ConvertDirection(m.direction);
                this.value = m.value;
            }
        }


        // free_rectangular_force_local_linear
        [Serializable]
        public class SurfaceLoad_free_rectangular_force_local_linear : SurfaceLoad_Force_base
        {

            public Plane plane { get; private set; }
            public int[] nodes { get; private set; }
            public double[] values { get; private set; }
            public direction direction { get; private set; }
            public direction linear_in { get; private set; }

            /// <summary>
            /// Shares its XML type with SurfaceLoad_free_polygon_force_local_linear. It reads a
            /// node list, the load direction and a separate linear_in direction, plus the values.
            /// </summary>
            public SurfaceLoad_free_rectangular_force_local_linear(SolverMi.XML.polygon_local_force_linear_in_type m)
            {
                this.plane = Plane.Create(m.plane);
                this.nodes = ConvertUintArray(m.nodes);
                this.direction = ConvertDirection(m.direction);
                this.linear_in = ConvertDirection(m.linear_in);
                this.values = ConvertDoubleArray(m.values);
            }
        }


        // free_rectangular_force_local_variable
        [Serializable]
        public class SurfaceLoad_free_rectangular_force_local_variable : SurfaceLoad_Force_base
        {

            public Plane plane { get; private set; }
            public direction direction { get; private set; }
            public Rotation rotation { get; private set; }
            public double value { get; private set; } = double.NaN;
            public List<VaryingLoad> varying_load { get; private set; } = new List<VaryingLoad>();


            /// <summary>
            /// Local variable rectangular load: at least one of the two varying-load descriptions
            /// must be present, as in the other variable loads, otherwise construction throws.
            /// </summary>
            public SurfaceLoad_free_rectangular_force_local_variable(SolverMi.XML.rectangular_local_force_variable_type m, VelkaData vd)
            {
                this.plane = Plane.Create(m.plane);
                this.direction = ConvertDirection(m.direction);
                this.value = m.value;

                // Built through the single-argument VaryingLoad_in_direction constructor, unlike
                // SurfaceLoad_force_variable, which passes VelkaData.
                if (m.varying_load_in_z != null) varying_load.Add(new VaryingLoad_in_direction(m.varying_load_in_z));
                if (m.varying_load_along_perimeter != null) varying_load.Add(new VaryingLoad_along_perimeter(m.varying_load_along_perimeter));

                // Checked after both adds; with neither description present the constructor throws
                // and no instance is returned.
                if (m.varying_load_in_z == null && m.varying_load_along_perimeter == null) throw new Exception("Wrong input load:\"" + m.GetType().ToString() + "not definited varying_load_in_z or varying_load_along_perimeter\"!");

            }
        }


        //-free_rectangular_force_uniform
        [Serializable]
        public class SurfaceLoad_free_rectangular_force_uniform : SurfaceLoad_Force_base
        {

            public Plane plane { get; private set; }
            public direction direction { get; private set; }
            public double value { get; private set; } = double.NaN;
            public projection on { get; private set; }
            public Rotation rotation { get; private set; }
            public VaryingLoad varying_load { get; private set; } = null;

            /// <summary>
            /// Shares its XML type with SurfaceLoad_free_polygon_force_uniform and reads the same
            /// plane, direction, value, projection and optional rotation.
            /// </summary>
            public SurfaceLoad_free_rectangular_force_uniform(SolverMi.XML.polygon_force_uniform_type m, VelkaData vd)
            {
                this.plane = Plane.Create(m.plane);
                this.direction = ConvertDirection(m.direction);
                this.value = m.value;
                this.on = ConvertProjection(m.on);

                if (m.rotation != null)
                    this.rotation = SolverM.VelkaData.Rotation.AssignRotation(m.rotation, vd);
            }
        }


        //-free_rectangular_force_linear
        [Serializable]
        public class SurfaceLoad_free_rectangular_force_linear : SurfaceLoad_Force_base
        {

            public Plane plane { get; private set; }
            public double[] values { get; private set; }
            public int[] nodes { get; private set; }
            public direction linear_in { get; private set; }
            public direction direction { get; private set; }
            public projection on { get; private set; }
            public Rotation rotation { get; private set; }
            public VaryingLoad varying_load { get; private set; } = null;

            /// <summary>
            /// Shares its XML type with SurfaceLoad_free_polygon_force_linear. The node list is
            /// converted first, but the order of these independent assignments has no effect on the
            /// result.
            /// </summary>
            public SurfaceLoad_free_rectangular_force_linear(SolverMi.XML.polygon_force_linear_in_type m, VelkaData vd)
            {
                this.nodes = ConvertUintArray(m.nodes);
                this.plane = Plane.Create(m.plane);
                this.linear_in = ConvertDirection(m.linear_in);
                this.direction = ConvertDirection(m.direction);
                this.values = ConvertDoubleArray(m.values);
                this.on = ConvertProjection(m.on);

                if (m.rotation != null)
                    this.rotation = SolverM.VelkaData.Rotation.AssignRotation(m.rotation, vd);
            }
        }


        //-free_rectangular_force_variable
        [Serializable]
        public class SurfaceLoad_free_rectangular_force_variable : SurfaceLoad_Force_base
        {

            public Plane plane { get; private set; }
            public direction direction { get; private set; }
            public double value { get; private set; } = double.NaN;
            public projection on { get; private set; }
            public Rotation rotation { get; private set; }
            public List<VaryingLoad> varying_load { get; private set; } = new List<VaryingLoad>();

            /// <summary>
            /// Global variable rectangular load. Unlike SurfaceLoad_force_variable, the rotation is
            /// resolved before the varying-load check, so AssignRotation has already run when the
            /// constructor throws for missing descriptions.
            /// </summary>
            public SurfaceLoad_free_rectangular_force_variable(SolverMi.XML.rectangular_force_variable_type m, VelkaData vd)
            {
                this.plane = Plane.Create(m.plane);
                this.direction = ConvertDirection(m.direction);
                this.value = m.value;
                this.on = ConvertProjection(m.on);

                if (m.rotation != null)
                    this.rotation = SolverM.VelkaData.Rotation.AssignRotation(m.rotation, vd);
                // Both descriptions may be present; they are added in-direction first, then
                // along-perimeter.
                if (m.varying_load_in_z != null) varying_load.Add(new VaryingLoad_in_direction(m.varying_load_in_z));
                if (m.varying_load_along_perimeter != null) varying_load.Add(new VaryingLoad_along_perimeter(m.varying_load_along_perimeter));

                // Same requirement as the other variable loads: the list must not end up empty, or
                // construction throws.
                if (m.varying_load_in_z == null && m.varying_load_along_perimeter == null) throw new Exception("Wrong input load:\"" + m.GetType().ToString() + "not definited varying_load_in_z or varying_load_along_perimeter\"!");
            }
        }
        #endregion


        //--------------------------------
        // FREE 
        // free_circular_force_local_uniform

        #region FREE CIRCULAR

        [Serializable]
        public class SurfaceLoad_free_circular_force_local_uniform : SurfaceLoad_Force_base
        {

            public Plane plane { get; private set; }
            /// <summary>
            /// Unlike most loads here, there is no NaN initializer, so an unset value would read as
            /// 0; the constructor always assigns it from the XML.
            /// </summary>
            public double value { get; private set; }
            public double radius { get; private set; }
            public direction direction { get; private set; }

            public SurfaceLoad_free_circular_force_local_uniform(SolverMi.XML.circular_local_force_uniform_type m)
            {
                this.plane = Plane.Create(m.plane);
                this.direction = ConvertDirection(m.direction);
                this.value = m.value;
                this.radius = m.radius;
            }
        }


        // free_circular_force_local_linear
        [Serializable]
        public class SurfaceLoad_free_circular_force_local_linear : SurfaceLoad_Force_base
        {

            public Plane plane { get; private set; }
            /// <summary>
            /// Two separate magnitudes, one named for the centre and one for the rim, copied as
            /// given without any conversion.
            /// </summary>
            public double value_center { get; private set; }
            public double value_rim { get; private set; }
            public double radius { get; private set; }
            public direction direction { get; private set; }


            /// <summary>
            /// Local linear circular load: plane, direction, the two magnitudes and the radius,
            /// with no projection or rotation.
            /// </summary>
            public SurfaceLoad_free_circular_force_local_linear(SolverMi.XML.circular_local_force_linear_type m)
            {
                this.plane = Plane.Create(m.plane);
                this.direction = ConvertDirection(m.direction);
                this.value_center = m.value_center;
                this.value_rim = m.value_rim;
                this.radius = m.radius;
            }
        }

        // free_circular_force_uniform
        [Serializable]
        public class SurfaceLoad_free_circular_force_uniform : SurfaceLoad_Force_base
        {

            public Plane plane { get; private set; }
            public double value { get; private set; }
            public double radius { get; private set; }
            public direction direction { get; private set; }
            public projection on { get; private set; }
            public Rotation rotation { get; private set; }


            /// <summary>
            /// Global uniform circular load: plane, value, radius, direction and projection, plus a
            /// rotation resolved through vd when present.
            /// </summary>
            public SurfaceLoad_free_circular_force_uniform(SolverMi.XML.circular_force_uniform_type m, VelkaData vd)
            {
                this.plane = Plane.Create(m.plane);
                this.value = m.value;
                this.radius = m.radius;
                this.direction = ConvertDirection(m.direction);
                this.on = ConvertProjection(m.on);

                if (m.rotation != null)
                    this.rotation = SolverM.VelkaData.Rotation.AssignRotation(m.rotation, vd);
            }
        }


        //-free_circular_force_linear
        [Serializable]
        public class SurfaceLoad_free_circular_force_linear : SurfaceLoad_Force_base
        {

            public Plane plane { get; private set; }
            public double value_center { get; private set; }
            public double value_rim { get; private set; }
            public double radius { get; private set; }
            public direction direction { get; private set; }
            public projection on { get; private set; }
            public Rotation rotation { get; private set; }


            /// <summary>
            /// Global linear circular load: the centre and rim magnitudes and the radius are copied
            /// straight from the XML, then the projection and the optional rotation are read.
            /// </summary>
            public SurfaceLoad_free_circular_force_linear(SolverMi.XML.circular_force_linear_type m, VelkaData vd)
            {
                this.plane = Plane.Create(m.plane);
                this.value_center = m.value_center;
                this.value_rim = m.value_rim;
                this.radius = m.radius;
                this.direction = ConvertDirection(m.direction);
                this.on = ConvertProjection(m.on);

                if (m.rotation != null)
                    this.rotation = SolverM.VelkaData.Rotation.AssignRotation(m.rotation, vd);
            }
        }
        #endregion

        //--------------------------------
        //#FREE POLYGON

        #region FREE POLYGON
        // FREE 
        // free_polygon_force_local_uniform
        [Serializable]
        public class SurfaceLoad_free_polygon_force_local_uniform : SurfaceLoad_Force_base
        {

            public Plane plane { get; private set; }
            public double value { get; private set; }
            public direction direction { get; private set; }


            /// <summary>
            /// Built from the same XML type as SurfaceLoad_free_rectangular_force_local_uniform,
            /// with the same plane, value and direction.
            /// </summary>
            public SurfaceLoad_free_polygon_force_local_uniform(SolverMi.XML.polygon_local_force_uniform_type m)
            {
                this.plane = Plane.Create(m.plane);
                this.value = m.value;
                this.direction = ConvertDirection(m.direction);
            }
        }


        // free_polygon_force_local_linear_3nodes
        [Serializable]
        public class SurfaceLoad_free_polygon_force_local_linear_3nodes : SurfaceLoad_Force_base
        {

            public Plane plane { get; private set; }
            public double[] values { get; private set; }
            public direction direction { get; private set; }
            /// <summary>
            /// Node numbers from ConvertUintArray, read together with values for the three-node
            /// polygon variant.
            /// </summary>
            public int[] nodes { get; private set; }


            /// <summary>
            /// Local three-node polygon load: plane, converted values, direction and node list,
            /// with no projection or rotation.
            /// </summary>
            public SurfaceLoad_free_polygon_force_local_linear_3nodes(SolverMi.XML.polygon_local_force_linear_3nodes_type m)
            {
                this.plane = Plane.Create(m.plane);
                this.values = ConvertDoubleArray(m.values);
                this.direction = ConvertDirection(m.direction);
                this.nodes = ConvertUintArray(m.nodes);
            }
        }

        // free_polygon_force_uniform
        [Serializable]
        public class SurfaceLoad_free_polygon_force_uniform : SurfaceLoad_Force_base
        {

            public Plane plane { get; private set; }
            public double value { get; private set; }
            public direction direction { get; private set; }
            public projection on { get; private set; }
            public Rotation rotation { get; private set; }


            /// <summary>
            /// Global uniform polygon load; rotation stays null unless the XML supplies one.
            /// </summary>
            public SurfaceLoad_free_polygon_force_uniform(SolverMi.XML.polygon_force_uniform_type m, VelkaData vd)
            {
                this.plane = Plane.Create(m.plane);
                this.value = m.value;
                this.direction = ConvertDirection(m.direction);
                this.on = ConvertProjection(m.on);

                if (m.rotation != null)
                    this.rotation = SolverM.VelkaData.Rotation.AssignRotation(m.rotation, vd);
            }
        }


        //-free_polygon_force_linear_3nodes
        [Serializable]
        public class SurfaceLoad_free_polygon_force_linear_3nodes : SurfaceLoad_Force_base
        {

            public Plane plane { get; private set; }
            public double[] values { get; private set; }
            public int[] nodes { get; private set; }
            public direction direction { get; private set; }
            public projection on { get; private set; }
            public Rotation rotation { get; private set; }


            /// <summary>
            /// Global three-node polygon load: the local fields plus projection and an optional
            /// rotation resolved against vd.
            /// </summary>
            public SurfaceLoad_free_polygon_force_linear_3nodes(SolverMi.XML.polygon_force_linear_3nodes_type m, VelkaData vd)
            {
                this.plane = Plane.Create(m.plane);
                this.values = ConvertDoubleArray(m.values);
                this.nodes = ConvertUintArray(m.nodes);
                this.direction = ConvertDirection(m.direction);
                this.on = ConvertProjection(m.on);

                if (m.rotation != null)
                    this.rotation = SolverM.VelkaData.Rotation.AssignRotation(m.rotation, vd);
            }
        }


        // free_polygon_force_local_linear
        [Serializable]
        public class SurfaceLoad_free_polygon_force_local_linear : SurfaceLoad_Force_base
        {

            public Plane plane { get; private set; }
            public double[] values { get; private set; }
            public int[] nodes { get; private set; }
            public direction direction { get; private set; }
            public direction linear_in { get; private set; }


            /// <summary>
            /// Local directional-linear polygon load, sharing its XML type with
            /// SurfaceLoad_free_rectangular_force_local_linear.
            /// </summary>
            public SurfaceLoad_free_polygon_force_local_linear(SolverMi.XML.polygon_local_force_linear_in_type m)
            {
                this.plane = Plane.Create(m.plane);
                this.direction = ConvertDirection(m.direction);
                this.linear_in = ConvertDirection(m.linear_in);
                this.values = ConvertDoubleArray(m.values);
                this.nodes = ConvertUintArray(m.nodes);
            }
        }



        //-free_polygon_force_linear
        [Serializable]
        public class SurfaceLoad_free_polygon_force_linear : SurfaceLoad_Force_base
        {

            public Plane plane { get; private set; }
            public double[] values { get; private set; }
            public int[] nodes { get; private set; }
            public direction direction { get; private set; }
            public direction linear_in { get; private set; }
            public projection on { get; private set; }
            public Rotation rotation { get; private set; }

            /// <summary>
            /// Global directional-linear polygon load, sharing its XML type with
            /// SurfaceLoad_free_rectangular_force_linear; it adds projection and an optional
            /// rotation.
            /// </summary>
            public SurfaceLoad_free_polygon_force_linear(SolverMi.XML.polygon_force_linear_in_type m, VelkaData vd)
            {
                this.plane = Plane.Create(m.plane);
                this.direction = ConvertDirection(m.direction);
                this.linear_in = ConvertDirection(m.linear_in);
                this.values = ConvertDoubleArray(m.values);
                this.nodes = ConvertUintArray(m.nodes);
                this.on = ConvertProjection(m.on);

                if (m.rotation != null)
                    this.rotation = SolverM.VelkaData.Rotation.AssignRotation(m.rotation, vd);
            }
        }

        #endregion

        //######################################################################
        //SURFACE LOAD TEMPERATURE
        [Serializable]
        public class SurfaceLoad_temperature_uniform_local : SurfaceLoad_Temperature_base
        {

            public double value { get; private set; }
            /// <summary>
            /// Null unless the XML sets deltaTSpecified, so a missing deltaT can be told apart from
            /// an explicit 0.
            /// </summary>
            public double? deltaT { get; private set; }

            /// <summary>
            /// Copies value every time and deltaT only when it is flagged as specified; no
            /// VelkaData or conversion is involved.
            /// </summary>
            public SurfaceLoad_temperature_uniform_local(SolverMi.XML.surface_load_uniform_local_temperature m)
            {
                value = m.value;
                if (m.deltaTSpecified) this.deltaT = m.deltaT;
            }
        }


    }
}
