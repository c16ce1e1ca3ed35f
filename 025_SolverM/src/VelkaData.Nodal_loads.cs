using System;
using System.Collections.Generic;
using System.Linq;
using static SolverMi.XML;

namespace SolverM
{
    public partial class VelkaData
    {
        /// <summary>
        /// VelkaData class for any nodal_load_base.
        /// </summary>
        [Serializable]
        public class NodalLoad_base { }

        /// <summary>
        /// VelkaData class for nodal load.
        /// Id can be duplicite among each nodalLoad.
        /// </summary>
        [Serializable]
        public class NodalLoad
        {
            /// <summary>
            /// Id of this nodal load (can be duplicite).
            /// </summary>
            public int id { get; private set; }

            /// <summary>
            /// List of IDs of nodes to which this nodal load is assigned.
            /// </summary>
            public List<int> node { get; private set; }

            /// <summary>
            /// Object containing one of three possible nodal loads.
            /// </summary>
            public NodalLoad_base load { get; private set; }

            /// <summary>
            /// Creates a VelkaData nodal_load.
            /// </summary>
            /// <param name="RNL">Instance of XML representing nodal_load_base.</param>
            /// <param name="VD">Instance of VelkaData where the load belongs to.</param>
            public NodalLoad(ref nodal_load_base RNL, ref VelkaData VD)
            {
                // checked throws OverflowException for an id above int.MaxValue instead of
                // wrapping to a negative id.
                id = checked((int)RNL.id);
                node = ConvertUintArrayToList(RNL.nodes);
                switch (RNL)
                {
                    case nodal_force_moment RNF:
                        load = new NodalLoad_force_moment(RNF, VD);
                        break;
                    case nodal_mass RNM:
                        load = new NodalLoad_mass(RNM);
                        break;
                    case nodal_deformation RND:
                        load = new NodalLoad_deformation(RND);
                        break;
                    default:
                        throw new Exception("Unknow nodal load type: \"" + RNL.GetType().ToString() + "\".");
                }
            }

            /// <summary>
            /// Create a new nodal_load.
            /// </summary>
            /// <param name="id">Id of this nodal load (can be duplicite).</param>
            /// <param name="node">List of IDs of nodes to which this nodal load is assigned.</param>
            /// <param name="load">Object containing one of three possible nodal loads.</param>
            public NodalLoad(int id, int node, NodalLoad_base load)
            {
                this.id = id;
                this.node = new List<int>() { node };
                this.load = load;
            }

            /// <summary>
            /// Deletes a node from set of nodes that are subject to this load.
            /// </summary>
            /// <param name="nodesIds">IDs of nodes.</param>
            public void DeleteNodes(List<int> nodesIds)
            {
                node = node.Except(nodesIds).ToList();
            }
        }

        /// <summary>
        /// VelkaData class for nodal load component.
        /// This class is similar for all components of nodal loads (force, moment, mass, deformation) -> could be same derived class for all.
        /// </summary>
        [Serializable]
        public class NodalLoad_component_base
        {
            /// <summary>
            /// direction (of x,y,z; of phi_x,phi_y,phi_z).
            /// If it is defined in action then this value is null.
            /// If it is null then value should not have direction.
            /// Used only in force moment and deformation.
            /// </summary>
            public direction? direction { get; private set; }
            /// <summary>
            /// NaN until set; both constructors always assign it.
            /// </summary>
            public double value { get; private set; } = double.NaN;

            /// <summary>
            /// Creates a nodal load component.
            /// </summary>
            /// <param name="Idirection">Direction of the component.</param>
            /// <param name="Ivalue">Value of the component.</param>
            public NodalLoad_component_base(direction Idirection, double Ivalue)
            {
                direction = Idirection;
                value = Ivalue;
            }
        }

        /// <summary>
        /// VelkaData class for nodal mass.
        /// </summary>
        [Serializable]
        public class NodalLoad_mass : NodalLoad_base
        {
            /// <summary>
            /// List of nodal load components.
            /// </summary>
            public List<NodalLoad_component_base> components { get; private set; } = new List<NodalLoad_component_base>();

            /// <summary>
            /// Creates a VelkaData nodal mass.
            /// </summary>
            /// <param name="RNM">Instance of XML representing nodal_mass.</param>
            public NodalLoad_mass(nodal_mass RNM)
            {
                foreach (var mass_component in RNM.mass)
                {
                    components.Add(new NodalLoad_component_base(ConvertDirection(mass_component.direction), mass_component.value));
                }
            }
        }

        /// <summary>
        /// VelkaData class for nodal load.
        /// </summary>
        [Serializable]
        public class NodalLoad_force_moment : NodalLoad_base
        {
            /// <summary>
            /// List of nodal load components.
            /// </summary>
            public List<NodalLoad_component_base> components { get; private set; } = new List<NodalLoad_component_base>();

            /// <summary>
            /// Rotation.
            /// </summary>
            public Rotation rotation { get; private set; }

            /// <summary>
            /// Varying load in direction.
            /// </summary>
            public VaryingLoad_in_direction varying_load { get; private set; }

            /// <summary>
            /// Array of eccentricity in directions x, y and z respectively, d = [dx, dy, dz].
            /// </summary>
            public double[] ecc { get; private set; }

            /// <summary>
            /// Creates an instance of VelkaData nodal load.
            /// </summary>
            /// <param name="RNF">XML structure of nodal load.</param>
            /// <param name="vd">VelkaData which the nodal loads references to.</param>
            public NodalLoad_force_moment(nodal_force_moment RNF, VelkaData vd)
            {
                // A missing force or moment array counts as zero entries, so either may be absent.
                int nforce = 0;
                int nmoment = 0;

                if (RNF.force != null)
                {
                    nforce = RNF.force.Count();
                }
                if (RNF.moment != null)
                {
                    nmoment = RNF.moment.Count();
                }

                for (int i = 0; i < nforce; i++)
                {
                    components.Add(new NodalLoad_component_base(ConvertDirection(RNF.force[i].direction), RNF.force[i].value));
                }
                for (int i = 0; i < nmoment; i++)
                {
                    components.Add(new NodalLoad_component_base(ConvertDirection(RNF.moment[i].direction), RNF.moment[i].value));
                }

                if (RNF.rotation != null)
                {
                    rotation = Rotation.AssignRotation(RNF.rotation, vd);
                }

                if (RNF.eccentricity != null)
                {
                    // ecc is [dx, dy, dz]; it stays null when no eccentricity is given, and
                    // TransformComponentsToMoments then adds nothing.
                    ecc = CreateEcc(RNF.eccentricity);
                }

                if (RNF.varying_load_in_direction != null)
                {
                    varying_load = new VaryingLoad_in_direction(RNF.varying_load_in_direction, vd);
                }
            }

            /// <summary>
            /// Create an instance of force_moment nodal load.
            /// </summary>
            /// <param name="components">List of load components.</param>
            /// <param name="rotation">Rotation.</param>
            /// <param name="ecc">Eccentricity array [d_x,d_y,d_z].</param>
            public NodalLoad_force_moment(List<NodalLoad_component_base> components, Rotation rotation = null, double[] ecc=null)
            {
                this.components = components;
                this.rotation = rotation;
                this.ecc = ecc;
            }

            /// <summary>
            /// Applies eccentricity to the nodal load if there is any.
            /// This transforms eccentricity into additional moments in nodal load.
            /// </summary>
            private void TransformComponentsToMoments()
            {
                if (ecc != null)
                {
                    // n is fixed before the loop so moments appended during it are not themselves
                    // visited again.
                    int n = components.Count;
                    for (int i = 0; i < n; i++)
                    {
                        switch (components[i].direction)
                        {
                            case direction.phi_x:
                                break; // no *(additional) moment
                            case direction.phi_y:
                                break; // no *(additional) moment
                            case direction.phi_z:
                                break; // no *(additional) moment
                            case direction.x:
                                // Moment is r × F: a force Fx with offset dy gives Mz = -Fx*dy,
                                // and with dz gives My = Fx*dz; e.g. Fx=10, dy=0.2 gives Mz=-2.
                                if (Math.Abs(ecc[1]) > 1e-12) // moment = axial*ecc
                                {
                                    components.Add(new NodalLoad_component_base(direction.phi_z, -components[i].value * ecc[1]));
                                }
                                // Offsets with magnitude at or below 1e-12 count as zero and add
                                // no moment component.
                                if (Math.Abs(ecc[2]) > 1e-12) // moment = axial*ecc
                                {
                                    components.Add(new NodalLoad_component_base(direction.phi_y, components[i].value * ecc[2]));
                                }
                                break;
                            case direction.y:
                                // For Fy: Mz = Fy*dx and Mx = -Fy*dz, following the same cross
                                // product.
                                if (Math.Abs(ecc[0]) > 1e-12) // moment = axial*ecc
                                {
                                    components.Add(new NodalLoad_component_base(direction.phi_z, components[i].value * ecc[0]));
                                }
                                if (Math.Abs(ecc[2]) > 1e-12) // moment = axial*ecc
                                {
                                    components.Add(new NodalLoad_component_base(direction.phi_x, -components[i].value * ecc[2]));
                                }
                                break;
                            case direction.z:
                                // For Fz: My = -Fz*dx and Mx = Fz*dy.
                                if (Math.Abs(ecc[0]) > 1e-12) // moment = axial*ecc
                                {
                                    components.Add(new NodalLoad_component_base(direction.phi_y, -components[i].value * ecc[0]));
                                }
                                if (Math.Abs(ecc[1]) > 1e-12) // moment = axial*ecc
                                {
                                    components.Add(new NodalLoad_component_base(direction.phi_x, components[i].value * ecc[1]));
                                }
                                break;
                            default:
                                throw new Exception("Unknown direction: \"" + components[i].direction.ToString() + "\".");
                        }
                    }
                }
            }
        };

        /// <summary>
        /// VelkaData class for nodal deformation.
        /// </summary>
        [Serializable]
        public class NodalLoad_deformation : NodalLoad_base
        {
            /// <summary>
            /// List of nodal load components.
            /// </summary>
            public List<NodalLoad_component_base> components { get; private set; } = new List<NodalLoad_component_base>();

            /// <summary>
            /// Rotation.
            /// </summary>
            public Rotation rotation { get; private set; }
            
            /// <summary>
            /// Creates a VelkaData nodal deformation.
            /// </summary>
            /// <param name="RND">Instance of XML representing nodal_deformation.</param>
            public NodalLoad_deformation(nodal_deformation RND)
            {
                // Only the given degrees of freedom get a component; an absent one adds none.
                if (RND.x != null)
                {
                    components.Add(new NodalLoad_component_base(direction.x, RND.x.value));
                }
                if (RND.y != null)
                {
                    components.Add(new NodalLoad_component_base(direction.y, RND.y.value));
                }
                if (RND.z != null)
                {
                    components.Add(new NodalLoad_component_base(direction.z, RND.z.value));
                }
                if (RND.phi_x != null)
                {
                    components.Add(new NodalLoad_component_base(direction.phi_x, RND.phi_x.value));
                }
                if (RND.phi_y != null)
                {
                    components.Add(new NodalLoad_component_base(direction.phi_y, RND.phi_y.value));
                }
                if (RND.phi_z != null)
                {
                    components.Add(new NodalLoad_component_base(direction.phi_z, RND.phi_z.value));
                }
            }

            /// <summary>
            /// Create an instance of VelkaData nodal deformation.
            /// </summary>
            /// <param name="components">List of nodal load components.</param>
            public NodalLoad_deformation(List<NodalLoad_component_base> components)
            {
                // A null list keeps the empty default so components is never null.
                if(components != null)
                {
                    this.components = components;
                }
            }
        }
    }
}
