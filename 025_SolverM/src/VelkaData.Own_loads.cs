using System;
using System.Collections.Generic;
using System.Linq;
using static SolverMi.XML;

namespace SolverM
{
    public partial class VelkaData
    {
        /// <summary>
        /// VelkaData class for own weight load.
        /// </summary>
        [Serializable]
        public class OwnLoad
        {
            [Serializable]
            public class Selection
            {
                /// <summary>
                /// Members that are affected by action.
                /// </summary>
                public HashSet<int> members { get; private set; } = new HashSet<int>();

                /// <summary>
                /// Surfaces that are affected by action.
                /// </summary>
                public HashSet<int> surfaces { get; private set; } = new HashSet<int>();
                
                /// <summary>
                /// Solids that are affected by action.
                /// </summary>
                public HashSet<int> solids { get; private set; } = new HashSet<int>();

                /// <summary>
                /// Create selection of structures that are affected by action.
                /// </summary>
                /// <param name="members">Members that are affected by action.</param>
                /// <param name="surfaces">Surfaces that are affected by action.</param>
                /// <param name="solids">Solids that are affected by action.</param>
                public Selection(List<int> members, List<int> surfaces, List<int> solids)
                {
                    // A null list leaves that set empty, meaning no element of that kind is
                    // selected.
                    if (members != null)
                    {
                        this.members = members.ToHashSet();
                    }
                    if (surfaces != null)
                    {
                        this.surfaces = surfaces.ToHashSet();
                    }
                    if (solids != null)
                    {
                        this.solids = solids.ToHashSet();
                    }
                }

                /// <summary>
                /// Modifies selection of structures that are affected by action with deactivated structures.
                /// </summary>
                /// <param name="deactivation">Structures to be removed from the set.</param>
                public void Modify(StructureModification.DeactivationModification deactivation)
                {
                    // Except returns new sets; elements deactivated in the structure are dropped
                    // from the selection so no load reaches them.
                    if (deactivation.Members.Count > 0)
                    {
                        members = members.Except(deactivation.Members).ToHashSet();
                    }

                    if (deactivation.Surfaces.Count > 0)
                    {
                        surfaces = surfaces.Except(deactivation.Surfaces).ToHashSet();
                    }

                    if (deactivation.Solids.Count > 0)
                    {
                        solids = solids.Except(deactivation.Solids).ToHashSet();
                    }
                }
            }

            /// <summary>
            /// Optional representation of user-defined selection of the structural elements to which the variable loading is applied.
            /// </summary>
            public Selection selected_entities_only { get; private set; }

            /// <summary>
            /// The acceleration of gravity in the X direction could be multiplied by the weight of the structure.
            /// </summary>
            public double a_x { get; private set; } = double.NaN;
            /// <summary>
            /// The acceleration of gravity in the Y direction could be multiplied by the weight of the structure.
            /// </summary>
            public double a_y { get; private set; } = double.NaN;
            /// <summary>
            /// The acceleration of gravity in the Z direction could be multiplied by the weight of the structure.
            /// </summary>
            public double a_z { get; private set; } = double.NaN;

            /// <summary>
            /// Creates a VelkaData own weight load.
            /// </summary>
            /// <param name="ROL">Instance of XML representing own_load_base.</param>
            /// <param name="VD">Instance of VelkaData where the load belongs to.</param>
            public OwnLoad(own_load_base ROL, ref VelkaData VD)
            {
                if (ROL.a_xSpecified)
                {
                    a_x = ROL.a_x;
                }
                if (ROL.a_ySpecified)
                {
                    a_y = ROL.a_y;
                }
                if (ROL.a_zSpecified)
                {
                    a_z = ROL.a_z;
                }

                // Without selected_entities_only the property stays null, so the load applies to
                // all elements.
                if (ROL.selected_entities_only != null)
                {
                    selected_entities_only = new Selection(ConvertUintArrayToList(ROL.selected_entities_only.members), ConvertUintArrayToList(ROL.selected_entities_only.surfaces), ConvertUintArrayToList(ROL.selected_entities_only.solids));
                }
            }

            /// <summary>
            /// Creates a VelkaData own weight load.
            /// </summary>
            /// <param name="a_x">The acceleration of gravity in the x direction could be multiplied by the weight of the structure.</param>
            /// <param name="a_y">The acceleration of gravity in the y direction could be multiplied by the weight of the structure.</param>
            /// <param name="a_z">The acceleration of gravity in the z direction could be multiplied by the weight of the structure.</param>
            public OwnLoad(double a_x, double a_y, double a_z)
            {
                this.a_x = a_x;
                this.a_y = a_y;
                this.a_z = a_z;
            }

            public void Modify()
            {
            }
        }
    }
}
