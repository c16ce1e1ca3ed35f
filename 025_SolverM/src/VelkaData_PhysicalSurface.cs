/*
 * Builds the solver view of one physical surface record. It keeps the given physical properties,
 * resolves the optional initial strain and each listed surface id through the Section_geometry
 * lookups, and appends surfaces in input order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static SolverMi.XML;

namespace SolverM {
    public partial class VelkaData {
        [Serializable()]
        public class PhysicalSurface {
            public int id { get; private set; }
            public int ix { get; private set; }
            public Sections.PhysicalProperties physical_properties { get; private set; }
            public InitialStrain initial_strain { get; private set; }
            public List<Surface> surfaces { get; private set; } = new List<Surface>();
            public PhysicalSurface(ref physical_surface PS, Sections.PhysicalProperties physical_properties, Section_geometry VDGS, int index) {
                this.id = checked((int)PS.id);
                this.ix = index;
                this.physical_properties = physical_properties;
                // initial_strain remains null unless the input marks it as specified.
                if (PS.initial_strainSpecified) {
                    this.initial_strain = VDGS.InitialStrainById(checked((int)PS.initial_strain));
                }
                for (int a = 0, b = PS.surfaces.Count(); a < b; a++) {
                    this.surfaces.Add(VDGS.SurfaceById(checked((int)PS.surfaces[a])));
                }
            }
        }
    }
}
