using System;
using System.Collections.Generic;
using System.Linq;
using static SolverMi.XML;

namespace SolverM
{
    public partial class VelkaData
    { 
        /// <summary>
        /// VelkaData class for imperfection case.
        /// </summary>
        public partial class ImperfectionCase
        {
            /// <summary>
            /// Creates a imperfection case from XML structure imperfection_case_base.
            /// </summary>
            /// <param name="ic">Imperfection case XML structure.</param>
            /// <param name="VD">Instance of VelkaData where the imperfection_case belongs to.</param>
            /// <param name="index">Index (possition) of imperfection case in xml structure.</param>
            /// <param name="imp">Imperfection case.</param>
            /// <returns>True for sucess reading imperfection case from XML structure. False when reading imperfection case failed.</returns>
            public static bool TryCreateImperfection1(imperfection_case_base ic, ref VelkaData VD, int index, out ImperfectionCase imp)
            {
                // br stays false only for imperfection_case_sum, which is skipped here so that
                // sums can be built later by TryCreateImperfection2Sum once every case they refer
                // to exists.
                bool br = false;
                imp = null;

                switch (ic)
                {
                    case local_imperfections_only li:
                        // Local, surface, load and deformation cases each become a single-entry
                        // ImperfectionCase with factor 1.0, so a later sum can scale them
                        // uniformly.
                        ImperfectionLocal imperfectionLocal = new ImperfectionLocal(ref li, ref VD, index);
                        imp = new ImperfectionCase(imperfectionLocal.id, index);
                        imp.AddImperfection(imperfectionLocal, 1.0);
                        br = true;
                        break;
                    case surface_imperfections si:
                        ImperfectionSurface imperfectionSurface = new ImperfectionSurface(ref si, index);
                        imp = new ImperfectionCase(imperfectionSurface.id, index);
                        imp.AddImperfection(imperfectionSurface, 1.0);
                        br = true;
                        break;
                    case notional_loads_from_load_case nl:
                        // GetLoadCaseById resolves the referenced load case now, so the load case
                        // must already be loaded into VD.loads before imperfections are read.
                        ImperfectionLoads imperfectionLoad = new ImperfectionLoads(ConvertUint(nl.id), index, VD.loads.GetLoadCaseById(ConvertUint(nl.load_case)));
                        imp = new ImperfectionCase(imperfectionLoad.id, index);
                        // An absent multiplier means the notional loads are taken unscaled, factor
                        // 1.0.
                        imp.AddImperfection(imperfectionLoad, nl.multiplierSpecified ? nl.multiplier : 1.0);
                        br = true;
                        break;
                    case initial_sway_via_table isv:
                        Rotation rotation1 = null;
                        if (isv.rotation != null)
                        {
                            rotation1 = Rotation.AssignRotation(isv.rotation, VD);
                        }
                        List<ImperfectionDeformationTable.LevelShift> ls = new List<ImperfectionDeformationTable.LevelShift>();
                        // Levels must be strictly rising along level_direction; an equal or
                        // smaller coordinate throws, so two entries at the same level are rejected
                        // as well.
                        for (int i = 0; i < isv.level_imperfection.Length; i++)
                        {
                            ls.Add(new ImperfectionDeformationTable.LevelShift(isv.level_imperfection[i].level, isv.level_imperfection[i].e_x, isv.level_imperfection[i].e_y, isv.level_imperfection[i].e_z));
                            // Only the pair of the new entry and its predecessor is compared,
                            // which is enough to prove the whole list strictly ascending.
                            if (i > 0)
                            {
                                if (ls[i - 1].coordinate >= ls[i].coordinate)
                                {
                                    throw new Exception("Imperfection Levels are not ordered in rising order!");
                                }
                            }
                        }
                        direction level_direction = ConvertDirection(isv.level_direction);
                        ImperfectionDeformationTable imperfectionDeformationTable = new ImperfectionDeformationTable(ConvertUint(isv.id), index, level_direction, ls, rotation1);
                        imp = new ImperfectionCase(imperfectionDeformationTable.id, index);
                        imp.AddImperfection(imperfectionDeformationTable, 1.0);
                        br = true;
                        break;
                    case imperfection_eigenmode ism:
                        Rotation rotation2 = null;
                        if (ism.rotation != null)
                        {
                            rotation2 = Rotation.AssignRotation(ism.rotation, VD);
                        }
                        // Item1 is the reference kind and Item2 the node id, which is null unless
                        // the reference is a node.
                        var reference1 = Convert(ism.reference_location);
                        ImperfectionDeformationEigen imperfectionDeformationEigen = new ImperfectionDeformationEigen(
                            ConvertUint(ism.id), index,
                            ConvertUint(ism.analysis), ConvertUint(ism.mode),
                            ConvertDirection(ism.direction),
                            reference1.Item1, reference1.Item2,
                            ism.imperfection_magnitude,
                            ism.imperfection_magnitude_directionSpecified ? ConvertDirection(ism.imperfection_magnitude_direction) : ConvertDirection(ism.direction), rotation2);
                        imp = new ImperfectionCase(imperfectionDeformationEigen.id, index);
                        imp.AddImperfection(imperfectionDeformationEigen, 1.0);
                        br = true;
                        break;
                    case static_deformation sd:
                        Rotation rotation3 = null;
                        if (sd.rotation != null)
                        {
                            rotation3 = Rotation.AssignRotation(sd.rotation, VD);
                        }
                        var reference2 = Convert(sd.reference_location);
                        ImperfectionDeformationStatic imperfectionDeformationStatic = new ImperfectionDeformationStatic(
                            ConvertUint(sd.id), index, 
                            ConvertUint(sd.analysis),
                             ConvertDirection(sd.direction),
                            reference2.Item1, reference2.Item2,
                            sd.imperfection_magnitude,
                            sd.imperfection_magnitude_directionSpecified ? ConvertDirection(sd.imperfection_magnitude_direction) : ConvertDirection(sd.direction), rotation3);
                        imp = new ImperfectionCase(imperfectionDeformationStatic.id, index);
                        imp.AddImperfection(imperfectionDeformationStatic, 1.0);
                        br = true;
                        break;
                    // Sums are not built here; returning false tells the caller to defer this
                    // entry.
                    case imperfection_case_sum _:
                        break;
                    default:
                        throw new System.Exception("Unknown imperfection case.");
                }
                return br;
            }

            /// <summary>
            /// Creates a imperfection case as a sum of other imperfection cases multiplied by factors.
            /// </summary>
            /// <param name="id">Id of imperfection case.</param>
            /// <param name="index">Index (possition) of imperfection case in xml structure.</param>
            /// <param name="VD">Instance of VelkaData where the imperfection_case belongs to.</param>
            /// <param name="imperfection">Already created imperfection cases.</param>
            /// <param name="ids">Imperfection case ids to be multiplied by factors.</param>
            /// <param name="factors">Factors of the imperfection cases.</param>
            /// <param name="imp">Imperfection case.</param>
            /// <returns>True for sucess creating imperfection case. False when creating imperfection case failed.</returns>
            public static bool TryCreateImperfection2Sum(int id, int index, ref VelkaData VD, ref List<ImperfectionCase> imperfection, List<int> ids, List<double> factors, out ImperfectionCase imp)
            {
                bool br = false;
                imp = null;
                // A count mismatch or a null list of created cases returns false with imp null
                // rather than throwing.
                if (ids.Count == factors.Count && imperfection != null)
                {
                    imp = new ImperfectionCase(id, index);
                    for (int i = 0; i < ids.Count; i++)
                    {
                        // Ids are looked up only among cases already created, so a sum may refer
                        // only to cases built before it; an unknown id throws.
                        int imperf_ix = imperfection.FindIndex(x => x.id == ids[i]);
                        if (imperf_ix > -1)
                        {
                            // The factors are copied so scaling does not change the referenced
                            // case's own factors.
                            List<double> load_factors = new List<double>(imperfection[imperf_ix].factors);
                            for (int l = 0; l < load_factors.Count; l++)
                            {
                                // Nesting multiplies factors: a case holding imperfection A at
                                // 0.5, summed with factor 2, adds A at 1.0.
                                load_factors[l] *= factors[i];
                            }
                            // The component imperfections are added flat, so a sum of sums holds
                            // base imperfections with combined factors, never nested cases.
                            imp.AddImperfections(imperfection[imperf_ix].imp, load_factors);
                        }
                        else
                        {
                            throw new Exception("Unknown imperfection case id " + ids[i].ToString());
                        }
                    }

                    br = true;
                }

                if (!br)
                    imp = null;

                return br;
            }

            /// <summary>
            /// Converts reference location type from xml to tuple.
            /// </summary>
            /// <param name="r">Reference location type.</param>
            /// <returns>Tuple containig id of reference to enum and optionally id of node if reference location type is node.</returns>
            private static Tuple<ImperfectionDeformationStatic.e_reference, int?> Convert(reference_location_type r)
            {
                switch (r)
                {
                    case location_with_largest_displacement _:
                        return Tuple.Create(ImperfectionDeformationStatic.e_reference.LargestDisplacement, (int?)null);
                    // For a node reference the node id is carried; for largest displacement the
                    // second item is null.
                    case node n:
                        return Tuple.Create(ImperfectionDeformationStatic.e_reference.Node, (int?)ConvertUint(n.@ref));
                    default:
                        throw new Exception("Unsupported reference_loacation_type.");
                }
            }
        }

        /// <summary>
        /// VelkaData class for local imperfection imperfection case.
        /// </summary>
        [Serializable]
        public class ImperfectionLocal : Imperfection_base
        {
            /// <summary>
            /// List of imperfections
            /// </summary>
            public List<MemberLoad> member_load { get; private set; } = new List<MemberLoad>();


            /// <summary>
            /// Creates a imperfection local case from XML structure imperfection_case_base.
            /// </summary>
            /// <param name="ic">Imperfection case XML structure.</param>
            /// <param name="VD">Instance of VelkaData where the imperfection_case belongs to.</param>
            /// <param name="index">Index (possition) of imperfection case in xml structure.</param>
            public ImperfectionLocal(ref local_imperfections_only ic, ref VelkaData VD, int index) : base(ConvertUint(ic.id), index)
            {
                // Plain member imperfections carry no mean compression.
                if(ic.member_imperfection != null)
                {                
                    for (int i = 0; i < ic.member_imperfection.Count(); i++)
                        member_load.Add(new MemberLoad(ref ic.member_imperfection[i], ref VD, null, null));
                }

                if (ic.criterion != null)
                {
                    for (int j = 0; j < ic.criterion.Count(); j++)
                    {
                        // Every member imperfection under a criterion shares that criterion's mean
                        // compression.
                        double? mean_compression = ic.criterion[j].mean_compression;
                        for (int i = 0; i < ic.criterion[j].member_imperfection.Count(); i++)
                            member_load.Add(new MemberLoad(ref ic.criterion[j].member_imperfection[i], ref VD, mean_compression, null));
                    }
                }

                if(ic.member_imperfection_general != null)
                {
                    for(int i = 0; i < ic.member_imperfection_general.Length; i++)
                    {
                        // Mean compression is either given directly or, through
                        // mean_compression_from_analysis, taken from an analysis; unset flags
                        // leave each null.
                        double? mean_compression = ic.member_imperfection_general[i].mean_compressionSpecified ? ic.member_imperfection_general[i].mean_compression : (double?)null;
                        int? mean_compression_from_analysis = ic.member_imperfection_general[i].mean_compression_from_analysisSpecified ? ConvertUint(ic.member_imperfection_general[i].mean_compression_from_analysis) : (int?)null;
                        for(int j = 0; j < ic.member_imperfection_general[i].member_imperfection.Count(); j++)
                        {
                            member_load.Add(new MemberLoad(ref ic.member_imperfection_general[i].member_imperfection[j], ref VD, mean_compression, mean_compression_from_analysis));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// VelkaData class for surface imperfection case.
        /// </summary>
        [Serializable]
        public class ImperfectionSurface : Imperfection_base
        {
            public List<SurfaceLoad> surface_load { get; private set; } = new List<SurfaceLoad>();

            /// <summary>
            /// Creates a imperfection surface case from XML structure imperfection_case_base.
            /// </summary>
            /// <param name="ic">Imperfection case XML structure.</param>
            /// <param name="index">Index (possition) of imperfection case in xml structure.</param>
            public ImperfectionSurface(ref surface_imperfections ic, int index) : base(ConvertUint(ic.id), index)
            {
                if(ic.surface_imperfection != null)
                {
                    for (int i = 0; i < ic.surface_imperfection.Count(); i++)
                        surface_load.Add(new SurfaceLoad(ref ic.surface_imperfection[i]));
                }
            }
        }

        /// <summary>
        /// VelkaData class for loads as imperfections.
        /// </summary>
        [Serializable]
        public class ImperfectionLoads : Imperfection_base
        {
            public LoadCase lc { get; private set; }

            /// <summary>
            /// Creates a imperfection from load cases.
            /// </summary>
            /// <param name="id">Id of imperfection case.</param>
            /// <param name="index">Index (possition) of imperfection case in xml structure.</param>
            /// <param name="lc">Loadcase reffered by this table.</param>
            public ImperfectionLoads(int id, int index, LoadCase lc) : base(id, index)
            {
                // The load case is held by reference, not copied.
                this.lc = lc;
            }
        }

        /// <summary>
        /// VelkaData class for initial sway via table imperfection case.
        /// </summary>
        [Serializable]
        public class ImperfectionDeformationTable : Imperfection_base
        {
            /// <summary>
            /// Table entry for imperfection deformation table.
            /// </summary>
            [Serializable]
            public class LevelShift
            {
                /// <summary>
                /// Table coordinate in level_direction.
                /// </summary>
                public double coordinate { get; private set; }

                /// <summary>
                /// Shift in level_direction.
                /// </summary>
                public double shift_x { get; private set; }

                /// <summary>
                /// Shift in level_direction.
                /// </summary>
                public double shift_y { get; private set; }

                /// <summary>
                /// Shift in level_direction.
                /// </summary>
                public double shift_z { get; private set; }

                /// <summary>
                /// Creates an entry for imperfection deformation table (initial sway via table).
                /// </summary>
                /// <param name="coordinate">Table coordinate in level_direction.</param>
                /// <param name="shift_x">Shift in x direction in level_direction.</param>
                /// <param name="shift_y">Shift in y direction in level_direction.</param>
                /// <param name="shift_z">Shift in z direction in level_direction.</param>
                public LevelShift(double coordinate, double shift_x, double shift_y, double shift_z)
                {
                    this.coordinate = coordinate;
                    this.shift_x = shift_x;
                    this.shift_y = shift_y;
                    this.shift_z = shift_z;
                }

                /// <summary>
                /// Gets shift in array.
                /// </summary>
                /// <returns>Shift in x,y,z.</returns>
                public double[] GetShift()
                {
                    return new double[3] { shift_x, shift_y, shift_z };
                }
            }

            /// <summary>
            /// Direction in which is level_direction measured.
            /// </summary>
            public direction direction
            {
                // Shifts are interpolated along this direction; the table coordinates are measured
                // in it.
                get;
                private set;
            }

            public Rotation rotation { get; private set; }

            /// <summary>
            /// Entries of table.
            /// </summary>
            public List<LevelShift> shifts { get; private set; } = null;

            /// <summary>
            /// Creates a imperfection deformation from XML structure imperfection_case_base.
            /// </summary>
            /// <param name="id">Id of imperfection case.</param>
            /// <param name="index">Index (possition) of imperfection case in xml structure.</param>
            /// <param name="direction">Direction in which is level_direction measured.</param>
            /// <param name="shifts">Entries of table.</param>
            /// <param name="rotation">Rotation of the level_direction.</param>
            public ImperfectionDeformationTable(int id, int index, direction direction, List<LevelShift> shifts, Rotation rotation) : base(id, index)
            {
                this.direction = direction;
                this.rotation = rotation;
                this.shifts = shifts;
            }
        }

        /// <summary>
        /// VelkaData class for static deformation imperfection case.
        /// </summary>
        [Serializable]
        public class ImperfectionDeformationStatic : Imperfection_base
        {
            /// <summary>
            /// Enum of reference in static deformation imperfection case.
            /// </summary>
            public enum e_reference { LargestDisplacement, Node, Max = LargestDisplacement };

            /// <summary>
            /// Direction in which is displacement measured.
            /// </summary>
            public direction direction
            {
                get;
                private set;
            }

            /// <summary>
            /// Direction in which is 'value' set. Used when "direction" is "transversal" or when analysis has not enought loads/imperfection cases/load combinations.
            /// </summary>
            public direction value_direction
            {
                get;
                private set;
            }

            /// <summary>
            /// Id of analysis with displacements.
            /// </summary>
            public int analysis
            {
                get;
                private set;
            }

            /// <summary>
            /// Reference.
            /// </summary>
            public e_reference reference
            {
                get;
                private set;
            }

            /// <summary>
            /// Id of node usef as reference.
            /// </summary>
            public int node
            {
                get;
                private set;
            }

            /// <summary>
            /// Value of imperfection.
            /// </summary>
            public double value
            {
                get;
                private set;
            }

            public Rotation rotation { get; private set; }

            /// <summary>
            /// Creates an imperfection static deformation.
            /// </summary>
            /// <param name="id">Id of imperfection case.</param>
            /// <param name="index">Index (possition) of imperfection case in xml structure.</param>
            /// <param name="analysis">Id of analysis with displacements.</param>
            /// <param name="direction">Direction in which is displacement measured.</param>
            /// <param name="reference">Reference</param>
            /// <param name="node">Id of node usef as reference.</param>
            /// <param name="value">Value of imperfection.</param>
            /// <param name="value_direction">Direction in which is 'value' set. Used when "direction" is "transversal" or when analysis has not enought loads/imperfection cases/load combinations.</param>
            /// <param name="rotation">Rotation of the direction.</param>
            public ImperfectionDeformationStatic(int id, int index, int analysis, direction direction, e_reference reference, int? node, double value, direction value_direction, Rotation rotation) : base(id, index)
            {
                this.analysis = analysis;
                this.direction = direction;
                this.reference = reference;
                // For largest displacement, or a null node, node keeps its default of 0, which is
                // then not a real node id.
                if (this.reference == e_reference.Node && node != null)
                {
                    this.node = node.Value;
                }
                this.value = value;
                this.value_direction = value_direction;
                this.rotation = rotation;
            }
        }

        /// <summary>
        /// VelkaData class for imperfection eigen deformation case.
        /// </summary>
        [Serializable]
        public class ImperfectionDeformationEigen : ImperfectionDeformationStatic
        {
            /// <summary>
            /// Mode of eigenmode imperfection.
            /// </summary>
            public int mode
            {
                get;
                private set;
            }

            /// <summary>
            /// Creates an imperfection eigenmode.
            /// </summary>
            /// <param name="id">Id of imperfection case.</param>
            /// <param name="index">Index (possition) of imperfection case in xml structure.</param>
            /// <param name="analysis">Id of analysis with displacements.</param>
            /// <param name="mode">Mode of eigenmode imperfection.</param>
            /// <param name="direction">Direction in which is displacement measured.</param>
            /// <param name="reference">Reference</param>
            /// <param name="node">Id of node usef as reference.</param>
            /// <param name="value">Value of imperfection.</param>
            /// <param name="value_direction">Direction in which is 'value' set. Used when "direction" is "transversal" or when analysis has not enought loads/imperfection cases/load combinations.</param>
            /// <param name="rotation">Rotation of the direction.</param>
            public ImperfectionDeformationEigen(int id, int index, int analysis, int mode, direction direction, e_reference reference, int? node, double value, direction value_direction, Rotation rotation) : 
                base(id, index, analysis, direction, reference, node, value, value_direction, rotation)
            {
                this.mode = mode;
            }
        }
    }
}
