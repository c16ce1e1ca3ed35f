/*
 * Builds the solver view of one physical line record. Input ids are turned into InitialStrain and
 * Line objects through the Section_geometry lookup methods, so those objects must already exist in
 * VDGS before construction; the thickness is copied as given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static SolverMi.XML;

namespace SolverM {
    public partial class VelkaData {
        [Serializable()]
        public class PhysicalLine {
            public int id { get; private set; }
            public int ix { get; private set; }
            public Sections.PhysicalProperties physical_properties { get; private set; }
            public InitialStrain initial_strain { get; private set; }
            public List<Line> lines { get; private set; } = new List<Line>();
            public double thickness { get; private set; } = double.NaN;
            public PhysicalLine(ref physical_line PL, Sections.PhysicalProperties physical_properties, Section_geometry VDGS, int index) {
                this.id = checked((int)PL.id);
                this.ix = index;
                this.physical_properties = physical_properties;
                // initial_strain stays null when the input marks it as not specified.
                if (PL.initial_strainSpecified) {
                    this.initial_strain = VDGS.InitialStrainById(checked((int)PL.initial_strain));
                }
                // Lines are appended in the order the input lists their ids, each resolved by
                // LineById.
                for (int a = 0, b = PL.lines.Count(); a < b; a++) {
                    this.lines.Add(VDGS.LineById(checked((int)PL.lines[a])));
                }
                this.thickness = PL.thickness;
            }
        }
    }
}
