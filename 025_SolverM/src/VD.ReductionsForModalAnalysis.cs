/*
 * Turns the modal-analysis reductions of the parsed input into solver objects held in one
 * dictionary keyed by reduction id. The outer constructor walks the input array in order.
 * FillReduction picks a subclass by the runtime type of each entry, and that subclass copies its
 * own data, keeping the array position as ix beside the id. Improved reduced systems unpack their
 * per-node entries into Floor_size or Floor_delta records, while mass-to-node reductions wrap each
 * reduction node in a nested Data_base. An input type that no switch matches stops the conversion
 * with an exception.
 */
using System.Collections.Generic;
using System;
using static SolverMi.XML;

namespace SolverM {
    public partial class VelkaData {
        [Serializable]
        public class ReductionsForModalAnalysis {
            public ReductionsForModalAnalysis(ref solver_input si, ref VelkaData vd) {
                // A missing structure, a null array or an empty array all leave the dictionary
                // empty rather than failing.
                if (si.structure?.reductions_for_modal_analysis != null &&
                    si.structure.reductions_for_modal_analysis.Length > 0) {
                    for (int i = 0; i < si.structure.reductions_for_modal_analysis.Length; i++) {
                        SolverMi.XML.reduction_for_modal_analysis_base red = si.structure.reductions_for_modal_analysis[i];
                        VelkaData.ReductionForModalAnalysis nRed = FillReduction(red, i);
                        // Dictionary.Add throws ArgumentException when two reductions share an id,
                        // so ids in the input must be unique. The position i becomes ix, so the
                        // third entry gets ix 2 whatever its id.
                        reduction.Add(ConvertUint(red.id), nRed);
                    }
                }
            }
            private static ReductionForModalAnalysis FillReduction(SolverMi.XML.reduction_for_modal_analysis_base RM, int index) {
                ReductionForModalAnalysis r = null;
                // Type patterns are tested against the object's runtime type, and only the two
                // listed kinds are accepted.
                switch (RM) {
                    case SolverMi.XML.improved_reduced_systems IRS:
                        r = new ImprovedReducedSystem(IRS, index);
                        break;
                    case SolverMi.XML.reduction_mass_to_node_type RMN:
                        r = new ReductionMassToNode(RMN, index);
                        break;
                    default:
                        throw new Exception("Unknown reduction_for_modal_analysis type \"" + RM.GetType().ToString() + "\"!");
                }
                return r;
            }
            /// <summary>
            /// Filled only by the constructor and keyed by the converted input id, not by position.
            /// </summary>
            public Dictionary<int, ReductionForModalAnalysis> reduction = new Dictionary<int, ReductionForModalAnalysis>();
        }
        [Serializable]
        public class ReductionForModalAnalysis {
            /// <summary>
            /// id is the external identifier and ix the zero-based position in the input array;
            /// both are set once here and are read-only afterwards.
            /// </summary>
            public ReductionForModalAnalysis(int id, int index) {
                this.id = id;
                ix = index;
            }
            public int id { get; private set; }
            public int ix { get; private set; }
        }
        [Serializable]
        public class ImprovedReducedSystem : ReductionForModalAnalysis {
            public ImprovedReducedSystem(SolverMi.XML.improved_reduced_systems irs, int index) : base(ConvertUint(irs.id), index) {
                 if (irs != null) {
                    global_height_floor = irs.global_height_floor;
                    global_maximum_radius = irs.global_maximum_radius;
                    // Each entry becomes one record whose id is its one-based position, so the
                    // first entry is node 1 and the fifth is node 5, whatever ids the input
                    // carries.
                    for (int i = 0; i < irs.improved_reduced_system.Length; i++) {
                        int r_node_id = i + 1;
                        Data_base d;
                        switch (irs.improved_reduced_system[i]) {
                            case improved_reduced_system_global rrs:
                                // A global entry gets NaN for height and radius, so only the
                                // system-wide global_height_floor and global_maximum_radius read
                                // above carry those values.
                                d = new Floor_size(r_node_id, ConvertPoint(rrs.node_coordinate), double.NaN, double.NaN);
                                break;
                            case improved_reduced_system_size rrs:
                                d = new Floor_size(r_node_id, ConvertPoint(rrs.node_coordinate), rrs.height_floor, rrs.maximum_radius);
                                break;
                            case improved_reduced_system_delta rrs:
                                // A delta entry keeps a converted vector instead of a height and a
                                // radius.
                                d = new Floor_delta(r_node_id, ConvertPoint(rrs.node_coordinate), ConvertVector(rrs.delta));
                                break;
                            default:
                                throw new Exception("Unknown reduction type \"" + irs.improved_reduced_system.GetType().ToString() + "\"!");
                        }
                        // Records are appended in input order, so data[k] has id k + 1.
                        data.Add(d);
                    }
                }
            }
            public double global_height_floor { get; private set; }
            public double global_maximum_radius { get; private set; }
            public List<Data_base> data { get; private set; } = new List<Data_base>();

            [Serializable]
            public class Data_base {
                public int id { get; private set; }
                public int ix { get; private set; }
                /// <summary>
                /// Preset to a zero-filled array of three, which the two-argument constructor
                /// replaces with the converted point.
                /// </summary>
                public double[] coordinate { get; private set; } = new double[3];
                public Data_base() { }
                public Data_base(int r_node_id, double[] coordinate) {
                    id = r_node_id;
                    this.coordinate = coordinate;
                }
            }
            [Serializable]
            public class Floor_size : Data_base {
                public Floor_size() { }
                public Floor_size(int r_node_id, double[] coordinate, double height_floor, double maximum_radius) : base(r_node_id, coordinate) {
                    this.height_floor = height_floor;
                    this.maximum_radius = maximum_radius;
                }
                /// <summary>
                /// NaN defaults mark a value that was not given, which the global case in the
                /// constructor relies on.
                /// </summary>
                public double height_floor { get; private set; } = double.NaN;
                public double maximum_radius { get; private set; } = double.NaN;
            }
            [Serializable]
            public class Floor_delta : Data_base {
                public Floor_delta() { }
                public Floor_delta(int r_node_id, double[] coordinate, double[] delta) : base(r_node_id, coordinate) {
                   this.delta = delta;
                }
                public double[] delta { get; private set; } = new double[3];
            }
        }
        [Serializable]
        public partial class ReductionMassToNode : ReductionForModalAnalysis {
            public ReductionMassToNode(SolverMi.XML.reduction_mass_to_node_type rmn, int index) : base(ConvertUint(rmn.id), index) {
                 if (rmn != null) {
                    // A null or empty node list leaves node_data empty.
                    if (rmn.reduction_node != null && rmn.reduction_node.Length > 0) {
                        for (int i = 0; i < rmn.reduction_node.Length; i++) {
                            node_data.Add(new Data_base(rmn.reduction_node[i]));
                        }
                    }
                }
            }
            public List<Data_base> node_data { get; private set; } = new List<Data_base>();

            [Serializable]
            public partial class Data_base {
                public Data_base() { }
                public int node_id_result { get; private set; }
                public List<int> nodes { get; private set; }
                public List<int> lines { get; private set; }
                public List<int> members { get; private set; }
                public List<int> surfaces { get; private set; }
                public List<int> solids { get; private set; }
            }
        }
    }
}
