/*
 * Holds the elastic subsoil of surfaces as a list of spring components, one per given direction,
 * along with the surfaces it applies to and optional column geometry. One constructor builds the
 * springs from the XML input; the other assembles an object from ready parts, which the public
 * Modify uses to split a subsoil. Modify scales only the surfaces named in the caller's list. If
 * they cover all of this subsoil's surfaces it changes this object; otherwise it clones the object
 * for the shared surfaces, reassigns them and removes them from both lists.
 * ModifyDeactivateNonlinearity replaces every stiffness spring with a plain linear one.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using static SolverMi.XML;

namespace SolverM {
    public partial class VelkaData {
        [Serializable]
        public class SurfaceSubsoil {
            [Serializable]
            public class Column {
                /// <summary>
                /// Node ids of the column; surfaces_to_create may be null.
                /// </summary>
                public List<int> nodes { get; private set; }
                public List<int>? surfaces_to_create { get; private set; }

                public Column(List<int> nodes, List<int>? surfaces_to_create = null) {
                    this.nodes = nodes;
                    this.surfaces_to_create = surfaces_to_create;
                }
            }
            [Serializable]
            public class Column_circular : Column {
                public double diameter { get; private set; }
                public Column_circular(List<int> nodes, double diameter, List<int>? surfaces_to_create = null) : base(nodes, surfaces_to_create) {
                    this.diameter = diameter;
                }
            }
            [Serializable]
            public class Column_rectangular : Column {
                public double breadth { get; private set; }
                public double height { get; private set; }
                public double rotation { get; private set; }
                /// <summary>
                /// rotation defaults to 0 when it is not given.
                /// </summary>
                public Column_rectangular(List<int> nodes, double breadth, double height, double rotation = 0, List<int>? surfaces_to_create = null) : base(nodes, surfaces_to_create) {
                    this.breadth = breadth;
                    this.height = height;
                    this.rotation = rotation;
                }
            }

            public int id { get; private set; }
            public int ix { get; private set; }
            /// <summary>
            /// Set only by the second constructor; the XML constructor leaves it null.
            /// </summary>
            public Column? column { get; private set; }
            public List<int> surfaces { get; private set; } = new List<int>();
            public List<Spring_base> components { get; private set; } = new List<Spring_base>();

            public SurfaceSubsoil(ref surface_subsoil_type RS, ref VelkaData VD, int index) {
                ix = index;
                // checked throws OverflowException when the unsigned id exceeds int.MaxValue
                // instead of wrapping to a negative id.
                id = checked((int)RS.id);

                // Components are added only for directions present in the input, in the order x,
                // y, z, shear_x, shear_y, so the list holds zero to five springs.
                if(RS.translation_x != null)
                    components.Add(CreateSpringComponent(RS.translation_x, direction.x, VD, true, false));
                if(RS.translation_y != null)
                    components.Add(CreateSpringComponent(RS.translation_y, direction.y, VD, true, false));
                if(RS.translation_z != null)
                    components.Add(CreateSpringComponent(RS.translation_z, direction.z, VD, true, false));
                if(RS.shear_xz != null)
                    components.Add(CreateSpringComponent(RS.shear_xz, direction.shear_x, VD, true, false));
                if(RS.shear_yz != null)
                    components.Add(CreateSpringComponent(RS.shear_yz, direction.shear_y, VD, true, false));
            }
            public SurfaceSubsoil(int id, int index, List<int>? surfaces, List<Spring_base>? components, Column? column = null) {
                this.id = id;
                this.ix = index;
                // Null lists keep the empty lists made by the initializers; non-null lists are
                // stored as given, not copied.
                if(surfaces != null) 
                    this.surfaces = surfaces;
                if(components != null)
                    this.components = components;
                this.column = column;
            }

            public void Modify(StructureModification.SurfaceSubsoilModification? m, Supports supports, Surfaces sur, ref List<int> surfacesList) {
                // Nothing happens unless all four arguments are non-null.
                if(m != null &&
                   supports != null &&
                   sur != null && 
                   surfacesList != null) {
                    // Example: surfaces {1, 2, 3} and surfacesList {2, 3, 5} give intersect {2,
                    // 3}. Surface 1 remains, so the split branch runs: the new subsoil gets {2,
                    // 3}, this one keeps {1} and surfacesList becomes {5}.
                    List<int> intersect = surfaces.Intersect(surfacesList).ToList();
                    // When every surface here is in the list, the modification is applied in
                    // place. This includes a subsoil with no surfaces at all.
                    if(surfaces.Except(intersect).Count() == 0) {
                        Modify(m);
                    } else if(intersect.Count > 0) {
                        //v upravovanom zozname existuje prienik s uplnym zoznamom plosin
                        //-> treba urobit duplikat objektu SurfaceSubsoil a priradit mu spolocne plosiny z oboch zoznamov
                        //-> objekt SurfaceSubsoil s modifikaciou sa priradi novej kopii plosin
                        //-> spolocne plosiny sa odstrania z povodneho objektu SurfaceSubsoil
                        int ind = supports.surface_subsoil.Count;

                        // The new id is one above the largest existing key and its ix equals the
                        // current count. Components are deep-cloned so that scaling the copy
                        // leaves this object's springs unchanged.
                        SurfaceSubsoil s = new SurfaceSubsoil(supports.surface_subsoil.Keys.Max() + 1, ind, intersect, DeepClone(components));
                        s.Modify(m);
                        supports.AddSurfaceSubsoil(s);
                        // Each shared surface is pointed at the new subsoil.
                        for (int j = 0; j < intersect.Count; j++)
                            sur.GetSurfaceById(intersect[j]).SetSubsoil(s);
                        surfaces = surfaces.Except(intersect).ToList();
                    }
                    // Surfaces handled here are removed from the caller's list through ref, so a
                    // further call with the same list does not process them again.
                    surfacesList = surfacesList.Except(intersect).ToList();
                }
            }
            private void Modify(StructureModification.SurfaceSubsoilModification m) {
                //modifikuje len 'linear' spruzny prvok zakladu, ak existuje		
                if(m != null) {
                    for(int ii = 0; ii < components.Count; ii++) {
                        // Every Spring_nonlinear subclass also passes this test because it
                        // inherits Spring_linear. Only springs outside that hierarchy, such as
                        // Spring_Add, reach the throw below.
                        if(components[ii] is Spring_linear) {
                            Spring_linear l = (Spring_linear)components[ii];
                            // Each direction uses its own factor. For example, c = 2000 with
                            // factor_z = 0.5 becomes 1000, and 0.5 is recorded in modified.
                            switch(l.direction) {
                                case direction.x:
                                    l.ModifyC(l.c * m.factor_x);
                                    break;
                                case direction.y:
                                    l.ModifyC(l.c * m.factor_y);
                                    break;
                                case direction.z:
                                    l.ModifyC(l.c * m.factor_z);
                                    break;
                                case direction.shear_x:
                                    l.ModifyC(l.c * m.factor_shear_xz);
                                    break;
                                case direction.shear_y:
                                    l.ModifyC(l.c * m.factor_shear_yz);
                                    break;
                                default:
                                    throw new Exception("Unknown direction " + l.direction + " in SurfaceSubsoil " + id + ".");

                            }
                        } else {
                            throw new Exception("Component " + components[ii].ToString() + " in SurfaceSubsoil " + id + " does not inherite Spring_linear.");
                        }

                    }
                }
            }
            public void ModifyDeactivateNonlinearity() {
                int c = components.Count;
                // The count is taken once, and entries are replaced in place rather than added.
                for(int ii = 0; ii < c; ii++) {

                    Spring_linear lin = components[ii] as Spring_linear;
                    if(lin != null) {
                        // The replacement drops any nonlinear subclass and resets stav and
                        // modified to their defaults. A rigid spring gets NaN for c so the
                        // rigid/value check in the constructor passes.
                        components[ii] = new Spring_linear(lin.direction, lin.rigid == true ? double.NaN : lin.c, lin.rigid);
                    }
                }
            }
            public void RemoveSurface(int surfaceId) {
                // Removes only the first matching id and does nothing if the id is absent.
                surfaces.Remove(surfaceId);
            }
        }
    }
}
