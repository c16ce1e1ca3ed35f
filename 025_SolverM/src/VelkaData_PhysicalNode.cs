/*
 * Builds the solver view of one physical node record. It resolves the optional initial strain and
 * each node id through Section_geometry, then derives the cross-section area from a diameter, an
 * explicit area, or both.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static SolverMi.XML;

namespace SolverM {
    public partial class VelkaData {
        [Serializable()]
        public class PhysicalNode {
            public int id { get; private set; }
            public int ix { get; private set; }
            public Sections.PhysicalProperties physical_properties { get; private set; }
            public InitialStrain initial_strain { get; private set; }
            public List<Node> nodes { get; private set; } = new List<Node>();
            public double area { get; private set; } = double.NaN;
            public PhysicalNode(ref physical_node PN, Sections.PhysicalProperties physical_properties, Section_geometry VDGS, int index) {
                this.id = checked((int)PN.id);
                this.ix = index;
                this.physical_properties = physical_properties;
                if (PN.initial_strainSpecified) {
                    this.initial_strain = VDGS.InitialStrainById(checked((int)PN.initial_strain));
                }
                for (int a = 0, b = PN.nodes.Count(); a < b; a++) {
                    this.nodes.Add(VDGS.NodeById(checked((int)PN.nodes[a])));
                }
                // For a diameter d the area is d*d/4*pi; for d = 2 this gives pi, about 3.1416.
                if (PN.diameterSpecified) {
                    // Pi*r^2
                    this.area = PN.diameter * PN.diameter / 4 * Math.PI;
                }
                // Checked after the diameter, so when both values are given the explicit area
                // wins.
                if (PN.areaSpecified) {
                    this.area = PN.area;
                }
                // With neither value the constructor throws, so a node built here never keeps the
                // NaN default area.
                if (!PN.diameterSpecified && !PN.areaSpecified) {
                    throw new Exception("Wrong input for member_section_geometry in PhysicalNode area or diameter.");
                }

            }
        }
    }
}
