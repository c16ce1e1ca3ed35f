/*
 * Builds a stiffness record for an element in several ways. It can start from a section plus a
 * material collection or a single material, where the section's runtime type decides how the area,
 * stiffness terms, angle and shear-centre values are found. It can blend a start and an end record
 * at a point, read a fixed byte layout chosen by model_type, copy a record under new type
 * settings, or take matrix terms from finite element data. The section constructors may change
 * member_type inside their switch and store it only afterwards, and they add (code, id,
 * physical_properties) entries to physical_properties. Angles are kept in degrees, since the
 * blending constructor compares them with 45. No constructor calls another; each fills the fields
 * by itself.
 */
using System;
using System.Linq;

namespace SolverM
{
    public partial class FilPXDS
    {
        public partial class Elements_1D
        {
            public partial class Stiffness
            {
                /// <summary>
                /// Makes a record that takes member_type, physical_nonlinearity and
                /// nonlinear_section_number from the arguments and the stiffness, material and
                /// offset values from stiff. A record can thus be reused under new type or
                /// nonlinearity settings without computing its terms again. Both reserve fields are
                /// reset to zero instead of being copied, and stiff must not be null because every
                /// value is read from it.
                /// </summary>
                public Stiffness(int member_type,
                                 int physical_nonlinearity,
                                 int nonlinear_section_number,
                                 Stiffness stiff)
                {
                    this.member_type = member_type;
                    this.physical_nonlinearity = physical_nonlinearity;
                    this.nonlinear_section_number = nonlinear_section_number;
                    reserve_int = 0;
                    A = stiff.A;
                    EAx = stiff.EAx;
                    GAy = stiff.GAy;
                    GAz = stiff.GAz;
                    GIx = stiff.GIx;
                    EIy = stiff.EIy;
                    EIz = stiff.EIz;
                    EIOmega = stiff.EIOmega;
                    ESy = stiff.ESy;
                    ESz = stiff.ESz;
                    EDyz = stiff.EDyz;
                    Alfa12 = stiff.Alfa12;
                    Coef1 = stiff.Coef1;
                    Coef2 = stiff.Coef2;
                    E = stiff.E;
                    Mi = stiff.Mi;
                    G = stiff.G;
                    AlfaT = stiff.AlfaT;
                    T = stiff.T;
                    Reduct = stiff.Reduct;
                    PomerI = stiff.PomerI;
                    ys = stiff.ys;
                    zs = stiff.zs;
                    Iyr = stiff.Iyr;
                    Izr = stiff.Izr;
                    Ior = stiff.Ior;
                    // physical_properties is taken from stiff by assignment; this constructor adds
                    // no entries of its own.
                    physical_properties = stiff.physical_properties;
                    reserve_double = 0;
                }

                /// <summary>
                /// Derives the record from the runtime type of start_section: the switch below
                /// chooses where the material values come from and which formulas apply, and an
                /// unknown section type ends in an exception. start_section must not be null,
                /// because the PomerI step reads it before the switch. member_type is kept in the
                /// parameter while the cases may replace it, and it is written to the field only
                /// after the switch.
                /// </summary>
                public Stiffness(VelkaData.Materials materials,
                                 int member_type,
                                 int physical_nonlinearity,
                                 int nonlinear_section_number,
                                 VelkaData.MemberSection start_section,
                                 double elem_lenght,
                                 double coef_1,
                                 double coef_2,
                                 double reduct)
                {
                    // These are stored before the switch so that a case can still overwrite them.
                    // The spring case may replace physical_nonlinearity and the geometry case may
                    // replace nonlinear_section_number; assigning them after the switch would undo
                    // those changes.
                    this.physical_nonlinearity = physical_nonlinearity;
                    this.nonlinear_section_number = nonlinear_section_number;
                    Coef1 = coef_1;
                    Coef2 = coef_2;
                    Reduct = reduct;

                    // Inside this constructor the bare names E, Mi, G and T mean these locals,
                    // which receive the material values. That is why the cases write the fields
                    // through this., and why products such as E * Ax use the value just read.
                    double E;
                    double Mi;
                    double G;
                    double[] alfaT;
                    double T;
                    // Gives 0 when plastic_hinges or its moments_of_bending_ratio is null, and that ratio otherwise.
                    // The repeated null test on plastic_hinges adds nothing.
                    PomerI = start_section.plastic_hinges == null ?
                             0 : start_section.plastic_hinges == null ?
                                 0 : start_section.plastic_hinges.Value.moments_of_bending_ratio == null ?
                                     0 : start_section.plastic_hinges.Value.moments_of_bending_ratio.Value;

                    // Cases are tested from top to bottom, and the first type pattern that matches
                    // wins.
                    switch (start_section)
                    {
                        case VelkaData.Section_spring section_spring:
                            // Only for member_type 13 does a non-null nfunction on the spring
                            // component replace the physical_nonlinearity stored above; every
                            // other member type keeps the value passed in.
                            if (member_type == 13)
                            {
                                if (section_spring.component.nfunction != null)
                                {
                                    this.physical_nonlinearity = section_spring.component.nfunction.Value;
                                }
                            }
                            // Material values are read only when the spring has
                            // physical_properties. Otherwise E, Mi, G, AlfaT and T are not
                            // assigned by this case, while the entry added below still records
                            // physical_properties as it is.
                            if (section_spring.physical_properties != null)
                            {
                                // GetMaterial(materials) yields the material whose
                                // TryGetMaterialParametres fills the five values through out
                                // parameters; its sixth output is discarded with _.
                                section_spring.physical_properties.GetMaterial(materials).TryGetMaterialParametres(out E, out Mi, out G, out alfaT, out T, out _);
                                this.E = E;
                                this.Mi = Mi;
                                this.G = G;
                                // AlfaT keeps only the smallest entry of the alfaT array;
                                // Enumerable.Min throws on an empty array.
                                this.AlfaT = alfaT.Min();
                                this.T = T;
                            }
                            // The spring case sets only A and the axial and shear terms; torsion,
                            // bending and warping terms are not assigned here.
                            A = section_spring.A;
                            // A matrix[0] of exactly 1e+08 is kept unscaled, and any other value
                            // is multiplied by the element length. For example, matrix[0] = 3 with
                            // elem_lenght = 2 gives EAx = 6.
                            EAx = section_spring.matrix[0] == 1e+08 ?
                                  1e+08 :
                                  section_spring.matrix[0] * elem_lenght;
                            // Both shear terms are fifty times EAx (EAx / 2 * 100). EAx = 6 gives
                            // 300 for each, and the unscaled 1e+08 gives 5e+09.
                            GAy = EAx / 2 * 100;
                            GAz = EAx / 2 * 100;
                            // A section without its own node, line or surface lists adds a single
                            // entry with code 3 and id 1 that holds the section's
                            // physical_properties. The geometry case below uses codes 1, 2 and 3
                            // for nodes, lines and surfaces.
                            physical_properties.Add((3,
                                                     1,
                                                     section_spring.physical_properties));
                            break;

                        // A matrix section supplies its stiffness terms directly: matrix entries 0
                        // to 5 become EAx, GAy, GAz, GIx, EIy and EIz without being multiplied by
                        // E, G or the length. The material values are stored but do not enter
                        // these terms.
                        case VelkaData.Section_matrix section_B3O:
                            section_B3O.physical_properties.GetMaterial(materials).TryGetMaterialParametres(out E, out Mi, out G, out alfaT, out T, out _);
                            this.E = E;
                            this.Mi = Mi;
                            this.G = G;
                            AlfaT = alfaT.Min();
                            this.T = T;
                            A = section_B3O.A;
                            EAx = section_B3O.matrix[0];
                            GAy = section_B3O.matrix[1];
                            GAz = section_B3O.matrix[2];
                            GIx = section_B3O.matrix[3];
                            EIy = section_B3O.matrix[4];
                            EIz = section_B3O.matrix[5];
                            // beta is turned from radians to degrees, so beta = π/6 gives Alfa12 =
                            // 30. The blending constructor compares Alfa12 with 45, so the value
                            // must stay in degrees.
                            Alfa12 = section_B3O.beta / Math.PI * 180;
                            physical_properties.Add((3,
                                                     1,
                                                     section_B3O.physical_properties));
                            break;

                        // A rigid section gets stiffness terms that grow with the element length,
                        // and the bending terms grow with its cube. This case sets no material
                        // values, no A and no physical_properties entry.
                        case VelkaData.Rigid_Section rigid_section:
                            // With normal_type the factors are 1e+2 and 1e+5. For elem_lenght = 2
                            // this gives EAx = GIx = 200, GAy = GAz = 2e+5 and EIy = EIz = 800.
                            if (rigid_section.normal_type)
                            {
                                EAx = 1e+2 * elem_lenght;
                                GAy = 1e+5 * elem_lenght;
                                GAz = 1e+5 * elem_lenght;
                                GIx = 1e+2 * elem_lenght;
                                EIy = 1e+2 * Math.Pow(elem_lenght, 3);
                                EIz = 1e+2 * Math.Pow(elem_lenght, 3);
                            }
                            else
                            {
                                // Otherwise member_type becomes 102 and the factors rise to 1e+13
                                // and 1e+16. For elem_lenght = 2 this gives EAx = 2e+13, GAy =
                                // 2e+16 and EIy = 8e+13.
                                member_type = 102;
                                EAx = Math.Pow(10, 13) * elem_lenght;
                                GAy = Math.Pow(10, 16) * elem_lenght;
                                GAz = Math.Pow(10, 16) * elem_lenght;
                                GIx = Math.Pow(10, 13) * elem_lenght;
                                EIy = Math.Pow(10, 13) * Math.Pow(elem_lenght, 3);
                                EIz = Math.Pow(10, 13) * Math.Pow(elem_lenght, 3);
                            }
                            break;

                        // Section_stiffness provides cross-section quantities, which this case
                        // scales by the material values to form the stiffness terms.
                        case VelkaData.Section_stiffness section_warping:
                            // The test warping_deactivation != true holds for both false and null.
                            // So unless warping is explicitly deactivated, a member_type of 0 is
                            // raised to 14; any other member_type is left unchanged.
                            if (section_warping.warping_deactivation != true)
                            {
                                if (member_type == 0)
                                {
                                    member_type = 14;
                                }
                            }
                            section_warping.physical_properties.GetMaterial(materials).TryGetMaterialParametres(out E, out Mi, out G, out alfaT, out T, out _);
                            this.E = E;
                            this.Mi = Mi;
                            this.G = G;
                            AlfaT = alfaT.Min();
                            this.T = T;
                            // alfa_12 is converted from radians to degrees like beta above; the
                            // operations come in a different order, but the result is the same.
                            Alfa12 = section_warping.alfa_12 * 180 / Math.PI;
                            A = section_warping.A;
                            // The axial, bending and warping terms multiply E, and the shear and
                            // torsion terms multiply G, by the matching section property. For
                            // example, E = 200 and Ax = 0.01 give EAx = 2.
                            EAx = E * section_warping.Ax;
                            GAy = G * section_warping.Au;
                            GAz = G * section_warping.Av;
                            GIx = G * section_warping.It;
                            EIy = E * section_warping.Iu;
                            EIz = E * section_warping.Iv;
                            EIOmega = E * section_warping.Iw;
                            // The shear-centre offsets are copied without scaling; this case
                            // always sets them, while the geometry case can skip them.
                            ys = section_warping.shear_center_u;
                            zs = section_warping.shear_center_v;
                            // Iyr is built from Iv and Izr from Iu, the opposite pairing from EIy
                            // and EIz above; each is multiplied by E and its warping_beta factor.
                            // Ior uses Iw, as EIOmega does.
                            Iyr = E * section_warping.Iv * section_warping.warping_beta_v;
                            Izr = E * section_warping.Iu * section_warping.warping_beta_u;
                            Ior = E * section_warping.Iw * section_warping.warping_beta_omega;
                            physical_properties.Add((3,
                                                     1,
                                                     section_warping.physical_properties));
                            break;

                        // Section_geometry holds a nested section_stiffness plus physical nodes,
                        // lines and surfaces. Its material is looked up through
                        // section_stiffness.physical_properties.
                        case VelkaData.Section_geometry sectionParent:
                            if (sectionParent.warping_deactivation != true)
                            {
                                if (member_type == 0)
                                {
                                    member_type = 14;
                                }
                            }
                            // For every member_type except 2, the section id replaces the
                            // nonlinear_section_number passed in. The test sees the value after
                            // the change from 0 to 14 above, and that change cannot produce 2.
                            if (member_type != 2)
                            {
                                this.nonlinear_section_number = sectionParent.id;
                            }
                            sectionParent.section_stiffness.physical_properties.GetMaterial(materials).TryGetMaterialParametres(out E, out Mi, out G, out alfaT, out T, out _);
                            this.E = E;
                            this.Mi = Mi;
                            this.G = G;
                            AlfaT = alfaT.Min();
                            this.T = T;
                            A = sectionParent.section_stiffness.A;
                            EAx = E * sectionParent.section_stiffness.Ax;
                            GAy = G * sectionParent.section_stiffness.Au;
                            GAz = G * sectionParent.section_stiffness.Av;
                            GIx = G * sectionParent.section_stiffness.It;
                            EIy = E * sectionParent.section_stiffness.Iu;
                            EIz = E * sectionParent.section_stiffness.Iv;
                            EIOmega = E * sectionParent.section_stiffness.Iw;
                            // The shear-centre offsets are set only when shear eccentricity is not
                            // explicitly deactivated (false or null); otherwise this case does not
                            // assign ys and zs.
                            if (sectionParent.shear_eccentricity_deactivation != true)
                            {
                                ys = sectionParent.section_stiffness.shear_center_u;
                                zs = sectionParent.section_stiffness.shear_center_v;
                            }
                            Iyr = E * sectionParent.section_stiffness.Iv * sectionParent.section_stiffness.warping_beta_v;
                            Izr = E * sectionParent.section_stiffness.Iu * sectionParent.section_stiffness.warping_beta_u;
                            Ior = E * sectionParent.section_stiffness.Iw * sectionParent.section_stiffness.warping_beta_omega;
                            // The phased-section terms apply only when section_diffs has a value
                            // and phased_section is explicitly true. Item2 pairs with the y terms
                            // and Item1 with the z terms.
                            if (sectionParent.section_stiffness.section_diffs != null &&
                                sectionParent.phased_section == true)
                            {
                                // With E = 200, Item2 = 0.5, Item1 = 0.2 and A = 0.01, the terms
                                // are esy = 1, esz = 0.4 and edyz = 0.2, and the extra
                                // second-moment terms are eiy = 0.5 and eiz = 0.08.
                                double esy = E * sectionParent.section_stiffness.section_diffs.Value.Item2 * sectionParent.section_stiffness.A;
                                double esz = E * sectionParent.section_stiffness.section_diffs.Value.Item1 * sectionParent.section_stiffness.A;
                                double eiy = E * Math.Pow(sectionParent.section_stiffness.section_diffs.Value.Item2, 2) * sectionParent.section_stiffness.A;
                                double eiz = E * Math.Pow(sectionParent.section_stiffness.section_diffs.Value.Item1, 2) * sectionParent.section_stiffness.A;
                                double edyz = E * sectionParent.section_stiffness.section_diffs.Value.Item2 * sectionParent.section_stiffness.section_diffs.Value.Item1 * sectionParent.section_stiffness.A;
                                ESy = esy;
                                ESz = esz;
                                // These two are added to the values built from Iu and Iv above, so
                                // this step must come after those assignments. ESy, ESz and EDyz
                                // are set, not added.
                                EIy += eiy;
                                EIz += eiz;
                                EDyz = edyz;
                            }
                            // Here the degree conversion is written as alfa_12 * (180 / π); the
                            // value matches the other cases.
                            Alfa12 = sectionParent.section_stiffness.alfa_12 * (180 / Math.PI);
                            // Each physical node, line and surface may list several entities, and
                            // one entry is added for each entity with code 1, 2 or 3 and that
                            // entity's id. The same physical_properties value can therefore appear
                            // many times, and empty lists add nothing.
                            foreach (VelkaData.PhysicalNode point in sectionParent.physical_nodes)
                            {
                                foreach (VelkaData.Node node in point.nodes)
                                {
                                    physical_properties.Add((1, node.id, point.physical_properties));
                                }
                            }
                            foreach (VelkaData.PhysicalLine line in sectionParent.physical_lines)
                            {
                                foreach (VelkaData.Line line_solv in line.lines)
                                {
                                    physical_properties.Add((2, line_solv.id, line.physical_properties));
                                }
                            }
                            foreach (VelkaData.PhysicalSurface surface in sectionParent.physical_surfaces)
                            {
                                foreach (VelkaData.Surface surface_solv in surface.surfaces)
                                {
                                    physical_properties.Add((3, surface_solv.id, surface.physical_properties));
                                }
                            }
                            break;

                        // Any other section type stops construction with a message that names its
                        // runtime type, before member_type is stored.
                        default:
                            throw new Exception("Unknown member section \"" + start_section.GetType().ToString() + "\".");
                    }

                    // Written last so that the 102 and 14 overrides from the cases reach the
                    // field.
                    this.member_type = member_type;
                }

                /// <summary>
                /// This overload takes one material directly instead of looking it up in a
                /// collection, so every case that reads material values uses that material. Unlike
                /// the overload above, it has no spring case, sets no PomerI and never changes
                /// physical_nonlinearity.
                /// </summary>
                public Stiffness(int member_type,
                                 int physical_nonlinearity,
                                 int nonlinear_section_number,
                                 VelkaData.MemberSection start_section,
                                 double elem_lenght,
                                 double coef_1,
                                 double coef_2,
                                 double reduct,
                                 VelkaData.Material material)
                {
                    // The locals start at zero and alfaT at null. The rigid case never calls
                    // TryGetMaterialParametres, so these starting values go unused there.
                    double E = 0;
                    double Mi = 0;
                    double G = 0;
                    double T = 0;
                    double[] alfaT = null;

                    this.physical_nonlinearity = physical_nonlinearity;
                    this.nonlinear_section_number = nonlinear_section_number;
                    Coef1 = coef_1;
                    Coef2 = coef_2;
                    Reduct = reduct;

                    switch (start_section)
                    {
                        case VelkaData.Section_matrix section_B3O:
                            // Material values come from the material parameter; as in the overload
                            // above, the matrix entries go into the stiffness terms unchanged and
                            // the angle is turned into degrees.
                            material.TryGetMaterialParametres(out E, out Mi, out G, out alfaT, out T, out _);
                            this.E = E;
                            this.Mi = Mi;
                            this.G = G;
                            AlfaT = alfaT.Min();
                            this.T = T;
                            A = section_B3O.A;
                            EAx = section_B3O.matrix[0];
                            GAy = section_B3O.matrix[1];
                            GAz = section_B3O.matrix[2];
                            GIx = section_B3O.matrix[3];
                            EIy = section_B3O.matrix[4];
                            EIz = section_B3O.matrix[5];
                            Alfa12 = section_B3O.beta / Math.PI * 180;
                            physical_properties.Add((3,
                                                     1,
                                                     section_B3O.physical_properties));
                            break;

                        // Here a rigid section always takes the branch with member_type 102 and
                        // the 1e+13 and 1e+16 factors, whatever its normal_type. For elem_lenght =
                        // 0.5 this gives EAx = 5e+12, GAy = 5e+15 and EIy = 1.25e+12.
                        case VelkaData.Rigid_Section rigid_section:
                            member_type = 102;
                            EAx = Math.Pow(10, 13) * elem_lenght;
                            GAy = Math.Pow(10, 16) * elem_lenght;
                            GAz = Math.Pow(10, 16) * elem_lenght;
                            GIx = Math.Pow(10, 13) * elem_lenght;
                            EIy = Math.Pow(10, 13) * Math.Pow(elem_lenght, 3);
                            EIz = Math.Pow(10, 13) * Math.Pow(elem_lenght, 3);
                            break;

                        // Uses the same formulas and the same change of member_type from 0 to 14
                        // as the Section_stiffness case of the overload above, with the passed
                        // material instead of a looked-up one.
                        case VelkaData.Section_stiffness section_warping:
                            if (section_warping.warping_deactivation != true)
                            {
                                if (member_type == 0)
                                {
                                    member_type = 14;
                                }
                            }
                            material.TryGetMaterialParametres(out E, out Mi, out G, out alfaT, out T, out _);
                            this.E = E;
                            this.Mi = Mi;
                            this.G = G;
                            AlfaT = alfaT.Min();
                            this.T = T;
                            Alfa12 = section_warping.alfa_12 * 180 / Math.PI;
                            A = section_warping.A;
                            EAx = E * section_warping.Ax;
                            GAy = G * section_warping.Au;
                            GAz = G * section_warping.Av;
                            GIx = G * section_warping.It;
                            EIy = E * section_warping.Iu;
                            EIz = E * section_warping.Iv;
                            EIOmega = E * section_warping.Iw;
                            ys = section_warping.shear_center_u;
                            zs = section_warping.shear_center_v;
                            Iyr = E * section_warping.Iv * section_warping.warping_beta_v;
                            Izr = E * section_warping.Iu * section_warping.warping_beta_u;
                            Ior = E * section_warping.Iw * section_warping.warping_beta_omega;
                            physical_properties.Add((3,
                                                     1,
                                                     section_warping.physical_properties));
                            break;

                        // Works as in the overload above, but the material comes from the
                        // parameter and there is no phased-section step. This case therefore does
                        // not set ESy, ESz or EDyz, and EIy and EIz keep only the Iu and Iv terms.
                        case VelkaData.Section_geometry sectionParent:
                            if (sectionParent.warping_deactivation != true)
                            {
                                if (member_type == 0)
                                {
                                    member_type = 14;
                                }
                            }
                            if (member_type != 2)
                            {
                                this.nonlinear_section_number = sectionParent.id;
                            }
                            // The section's own physical_properties plays no part in the material
                            // values here; it appears only through the entries added below.
                            material.TryGetMaterialParametres(out E, out Mi, out G, out alfaT, out T, out _);
                            this.E = E;
                            this.Mi = Mi;
                            this.G = G;
                            AlfaT = alfaT.Min();
                            this.T = T;
                            A = sectionParent.section_stiffness.A;
                            EAx = E * sectionParent.section_stiffness.Ax;
                            GAy = G * sectionParent.section_stiffness.Au;
                            GAz = G * sectionParent.section_stiffness.Av;
                            GIx = G * sectionParent.section_stiffness.It;
                            EIy = E * sectionParent.section_stiffness.Iu;
                            EIz = E * sectionParent.section_stiffness.Iv;
                            EIOmega = E * sectionParent.section_stiffness.Iw;
                            if (sectionParent.shear_eccentricity_deactivation != true)
                            {
                                ys = sectionParent.section_stiffness.shear_center_u;
                                zs = sectionParent.section_stiffness.shear_center_v;
                            }
                            Iyr = E * sectionParent.section_stiffness.Iv * sectionParent.section_stiffness.warping_beta_v;
                            Izr = E * sectionParent.section_stiffness.Iu * sectionParent.section_stiffness.warping_beta_u;
                            Ior = E * sectionParent.section_stiffness.Iw * sectionParent.section_stiffness.warping_beta_omega;
                            Alfa12 = sectionParent.section_stiffness.alfa_12 * 180 / Math.PI;
                            // Entries are added per node, line and surface with codes 1, 2 and 3,
                            // exactly as in the overload above.
                            foreach (VelkaData.PhysicalNode point in sectionParent.physical_nodes)
                            {
                                foreach (VelkaData.Node node in point.nodes)
                                {
                                    physical_properties.Add((1, node.id, point.physical_properties));
                                }
                            }
                            foreach (VelkaData.PhysicalLine line in sectionParent.physical_lines)
                            {
                                foreach (VelkaData.Line line_solv in line.lines)
                                {
                                    physical_properties.Add((2, line_solv.id, line.physical_properties));
                                }
                            }
                            foreach (VelkaData.PhysicalSurface surface in sectionParent.physical_surfaces)
                            {
                                foreach (VelkaData.Surface surface_solv in surface.surfaces)
                                {
                                    physical_properties.Add((3, surface_solv.id, surface.physical_properties));
                                }
                            }
                            break;

                        // Matrix, rigid, stiffness and geometry sections are handled; any other
                        // type, a spring section included, reaches this exception.
                        default:
                            throw new Exception("Unknown member section \"" + start_section.GetType().ToString() + "\".");
                    }

                    // Stored after the switch so that the 102 and 14 overrides take effect.
                    this.member_type = member_type;
                }

                /// <summary>
                /// Builds the record for a point between the records start and end by passing each
                /// pair of values, together with lenght_section and distance_mid, to the
                /// SolverMc.Functions helpers. Neither start nor end may be null.
                /// </summary>
                public Stiffness(Stiffness start,
                                 Stiffness end,
                                 double lenght_section,
                                 double distance_mid,
                                 int member_type,
                                 int physical_nonlinearity)
                {
                    // member_type and physical_nonlinearity come from start unless the caller
                    // passes a non-zero value, which then wins. So 0 means keeping start's value,
                    // and it cannot be forced through these parameters.
                    this.member_type = start.member_type;
                    if (member_type != 0)
                    {
                        this.member_type = member_type;
                    }

                    this.physical_nonlinearity = start.physical_nonlinearity;
                    if (physical_nonlinearity != 0)
                    {
                        this.physical_nonlinearity = physical_nonlinearity;
                    }

                    // nonlinear_section_number is taken from start only; end's value plays no
                    // part.
                    nonlinear_section_number = start.nonlinear_section_number;
                    reserve_int = 0;
                    // A and the axial, shear and torsion terms go through LinearInterpolation,
                    // while the bending terms below use InterpolationStiffness, which also
                    // receives both areas and both E values.
                    A = SolverMc.Functions.LinearInterpolation(start.A,
                                                               end.A,
                                                               lenght_section,
                                                               distance_mid);
                    EAx = SolverMc.Functions.LinearInterpolation(start.EAx,
                                                                 end.EAx,
                                                                 lenght_section,
                                                                 distance_mid);
                    GAy = SolverMc.Functions.LinearInterpolation(start.GAy,
                                                                 end.GAy,
                                                                 lenght_section,
                                                                 distance_mid);
                    GAz = SolverMc.Functions.LinearInterpolation(start.GAz,
                                                                 end.GAz,
                                                                 lenght_section,
                                                                 distance_mid);
                    GIx = SolverMc.Functions.LinearInterpolation(start.GIx,
                                                                 end.GIx,
                                                                 lenght_section,
                                                                 distance_mid);
                    EIy = SolverMc.Functions.InterpolationStiffness(start.A,
                                                                     end.A,
                                                                     start.EIy,
                                                                     end.EIy,
                                                                     start.E,
                                                                     end.E,
                                                                     lenght_section,
                                                                     distance_mid,
                                                                     false);
                    EIz = SolverMc.Functions.InterpolationStiffness(start.A,
                                                                     end.A,
                                                                     start.EIz,
                                                                     end.EIz,
                                                                     start.E,
                                                                     end.E,
                                                                     lenght_section,
                                                                     distance_mid,
                                                                     false);
                    // EIOmega, ESy, ESz and EDyz are blended with LinearInterpolation; the angle
                    // branch below may replace ESy and ESz.
                    EIOmega = SolverMc.Functions.LinearInterpolation(start.EIOmega,
                                                                     end.EIOmega,
                                                                     lenght_section,
                                                                     distance_mid);
                    ESy = SolverMc.Functions.LinearInterpolation(start.ESy,
                                                                 end.ESy,
                                                                 lenght_section,
                                                                 distance_mid);
                    ESz = SolverMc.Functions.LinearInterpolation(start.ESz,
                                                                 end.ESz,
                                                                 lenght_section,
                                                                 distance_mid);
                    EDyz = SolverMc.Functions.LinearInterpolation(start.EDyz,
                                                                  end.EDyz,
                                                                  lenght_section,
                                                                  distance_mid);
                    // Alfa12 is blended directly when both angles have the same strict sign, or
                    // when their absolute values sum to at most 45 degrees. For example, 20 and
                    // -20 sum to 40 and are blended, while 30 and -30 sum to 60 and take the other
                    // branch. A zero angle has no strict sign, so 0 and 50 also take the other
                    // branch.
                    if (((start.Alfa12 > 0) && (end.Alfa12 > 0)) ||
                        ((start.Alfa12 < 0) && (end.Alfa12 < 0)) ||
                        (Math.Abs(start.Alfa12) + Math.Abs(end.Alfa12) <= 45))
                    {
                        Alfa12 = SolverMc.Functions.LinearInterpolation(start.Alfa12,
                                                                        end.Alfa12,
                                                                        lenght_section,
                                                                        distance_mid);
                    }
                    else
                    {
                        // In this branch the angle is start's angle moved away from zero by half
                        // the difference of the absolute values. Start 40 with end -30 gives alfa
                        // = 5 and Alfa12 = 45, and start 0 with end 50 gives alfa = 25 and Alfa12
                        // = 25. distance_mid does not enter this value.
                        double alfaS = start.Alfa12;
                        double alfaE = end.Alfa12;
                        double alfa = Math.Abs((Math.Abs(alfaS) - Math.Abs(alfaE)) / 2);
                        if (alfaS < 0)
                        {
                            Alfa12 = alfaS - alfa;
                        }
                        else
                        {
                            Alfa12 = alfaS + alfa;
                        }
                        // Here end's y and z terms are swapped before blending: start's GAy is
                        // paired with end's GAz, and the same holds for EIy with EIz and ESy with
                        // ESz. These assignments replace the ones made above, while EDyz and
                        // EIOmega keep their unswapped values.
                        GAy = SolverMc.Functions.LinearInterpolation(start.GAy,
                                                                     end.GAz,
                                                                     lenght_section,
                                                                     distance_mid);
                        GAz = SolverMc.Functions.LinearInterpolation(start.GAz,
                                                                     end.GAy,
                                                                     lenght_section,
                                                                     distance_mid);
                        EIy = SolverMc.Functions.InterpolationStiffness(start.A,
                                                                         end.A,
                                                                         start.EIy,
                                                                         end.EIz,
                                                                         start.E,
                                                                         end.E,
                                                                         lenght_section,
                                                                         distance_mid,
                                                                         false);
                        EIz = SolverMc.Functions.InterpolationStiffness(start.A,
                                                                         end.A,
                                                                         start.EIz,
                                                                         end.EIy,
                                                                         start.E,
                                                                         end.E,
                                                                         lenght_section,
                                                                         distance_mid,
                                                                         false);
                        ESy = SolverMc.Functions.LinearInterpolation(start.ESy,
                                                                     end.ESz,
                                                                     lenght_section,
                                                                     distance_mid);
                        ESz = SolverMc.Functions.LinearInterpolation(start.ESz,
                                                                     end.ESy,
                                                                     lenght_section,
                                                                     distance_mid);
                    }
                    // The coefficient, material, reduction, ratio, offset and warping values are
                    // all blended the same way, whichever branch was taken for Alfa12.
                    Coef1 = SolverMc.Functions.LinearInterpolation(start.Coef1,
                                                                    end.Coef1,
                                                                    lenght_section,
                                                                    distance_mid);
                    Coef2 = SolverMc.Functions.LinearInterpolation(start.Coef2,
                                                                    end.Coef2,
                                                                    lenght_section,
                                                                    distance_mid);
                    E = SolverMc.Functions.LinearInterpolation(start.E,
                                                               end.E,
                                                               lenght_section,
                                                               distance_mid);
                    Mi = SolverMc.Functions.LinearInterpolation(start.Mi,
                                                                end.Mi,
                                                                lenght_section,
                                                                distance_mid);
                    G = SolverMc.Functions.LinearInterpolation(start.G,
                                                               end.G,
                                                               lenght_section,
                                                               distance_mid);
                    AlfaT = SolverMc.Functions.LinearInterpolation(start.AlfaT,
                                                                   end.AlfaT,
                                                                   lenght_section,
                                                                   distance_mid);
                    T = SolverMc.Functions.LinearInterpolation(start.T,
                                                               end.T,
                                                               lenght_section,
                                                               distance_mid);
                    Reduct = SolverMc.Functions.LinearInterpolation(start.Reduct,
                                                                    end.Reduct,
                                                                    lenght_section,
                                                                    distance_mid);
                    PomerI = SolverMc.Functions.LinearInterpolation(start.PomerI,
                                                                    end.PomerI,
                                                                    lenght_section,
                                                                    distance_mid);
                    ys = SolverMc.Functions.LinearInterpolation(start.ys,
                                                                end.ys,
                                                                lenght_section,
                                                                distance_mid);
                    zs = SolverMc.Functions.LinearInterpolation(start.zs,
                                                                end.zs,
                                                                lenght_section,
                                                                distance_mid);
                    Iyr = SolverMc.Functions.LinearInterpolation(start.Iyr,
                                                                 end.Iyr,
                                                                 lenght_section,
                                                                 distance_mid);
                    Izr = SolverMc.Functions.LinearInterpolation(start.Izr,
                                                                 end.Izr,
                                                                 lenght_section,
                                                                 distance_mid);
                    Ior = SolverMc.Functions.LinearInterpolation(start.Ior,
                                                                 end.Ior,
                                                                 lenght_section,
                                                                 distance_mid);

                    // physical_properties comes from start by assignment, so end's entries are not
                    // merged in; both reserve fields are reset to zero.
                    reserve_double = 0;
                    physical_properties = start.physical_properties;
                }

                /// <summary>
                /// Reads a record from a byte array whose layout depends on model_type. Values are
                /// read in a fixed order from offset 0, with 4-byte integers first and 8-byte
                /// doubles after, and p tracks the offset. BitConverter uses the machine's byte
                /// order and throws if the array is too short for a read. Fields that are not part
                /// of a layout are not assigned here.
                /// </summary>
                public Stiffness(VelkaData.model_type model_type,
                                 byte[] array)
                {
                    int p = 0;
                    switch (model_type)
                    {
                        // PLATE has integers at 0 and 4, then p jumps to 16, so bytes 8 to 15 are
                        // skipped. Nine doubles follow at 16 to 80 (A, GAz, GIx, EIz, E, Mi, G,
                        // AlfaT, T), so the array needs at least 88 bytes.
                        case VelkaData.model_type.PLATE:
                            member_type = BitConverter.ToInt32(array, p);
                            p += 4;
                            physical_nonlinearity = BitConverter.ToInt32(array, p);
                            p += 12;
                            A = BitConverter.ToDouble(array, p);
                            p += 8;
                            GAz = BitConverter.ToDouble(array, p);
                            p += 8;
                            GIx = BitConverter.ToDouble(array, p);
                            p += 8;
                            EIz = BitConverter.ToDouble(array, p);
                            p += 8;
                            E = BitConverter.ToDouble(array, p);
                            p += 8;
                            Mi = BitConverter.ToDouble(array, p);
                            p += 8;
                            G = BitConverter.ToDouble(array, p);
                            p += 8;
                            AlfaT = BitConverter.ToDouble(array, p);
                            p += 8;
                            T = BitConverter.ToDouble(array, p);
                            p += 8;

                            break;

                            // WALL_XY has the same 16-byte head, then doubles from A at 16 to T at
                            // 104. Four more doubles all land in reserve_double, which ends up
                            // holding the value at 136; the layout spans 144 bytes.
                            case VelkaData.model_type.WALL_XY:
                            member_type = BitConverter.ToInt32(array, p);
                            p += 4;
                            physical_nonlinearity = BitConverter.ToInt32(array, p);
                            p += 12;
                            A = BitConverter.ToDouble(array, p);
                            p += 8;
                            EAx = BitConverter.ToDouble(array, p);
                            p += 8;
                            GAy = BitConverter.ToDouble(array, p);
                            p += 8;
                            GAz = BitConverter.ToDouble(array, p);
                            p += 8;
                            GIx = BitConverter.ToDouble(array, p);
                            p += 8;
                            Coef1 = BitConverter.ToDouble(array, p);
                            p += 8;
                            Coef2 = BitConverter.ToDouble(array, p);
                            p += 8;
                            E = BitConverter.ToDouble(array, p);
                            p += 8;
                            Mi = BitConverter.ToDouble(array, p);
                            p += 8;
                            G = BitConverter.ToDouble(array, p);
                            p += 8;
                            AlfaT = BitConverter.ToDouble(array, p);
                            p += 8;
                            T = BitConverter.ToDouble(array, p);
                            p += 8;
                            reserve_double = BitConverter.ToDouble(array, p);
                            p += 8;
                            reserve_double = BitConverter.ToDouble(array, p);
                            p += 8;
                            reserve_double = BitConverter.ToDouble(array, p);
                            p += 8;
                            reserve_double = BitConverter.ToDouble(array, p);
                            p += 8;

                            break;

                            // In SHELL the third integer, at 8, is nonlinear_section_number, and p
                            // then jumps from 12 to 16. Twenty doubles run from A at 16 to PomerI
                            // at 168, so the layout spans 176 bytes.
                            case VelkaData.model_type.SHELL:
                            member_type = BitConverter.ToInt32(array, p);
                            p += 4;
                            physical_nonlinearity = BitConverter.ToInt32(array, p);
                            p += 4;
                            nonlinear_section_number = BitConverter.ToInt32(array, p);
                            p += 8;
                            A = BitConverter.ToDouble(array, p);
                            p += 8;
                            EAx = BitConverter.ToDouble(array, p);
                            p += 8;
                            GAy = BitConverter.ToDouble(array, p);
                            p += 8;
                            GAz = BitConverter.ToDouble(array, p);
                            p += 8;
                            GIx = BitConverter.ToDouble(array, p);
                            p += 8;
                            EIy = BitConverter.ToDouble(array, p);
                            p += 8;
                            EIz = BitConverter.ToDouble(array, p);
                            p += 8;
                            ESy = BitConverter.ToDouble(array, p);
                            p += 8;
                            ESz = BitConverter.ToDouble(array, p);
                            p += 8;
                            EDyz = BitConverter.ToDouble(array, p);
                            p += 8;
                            Alfa12 = BitConverter.ToDouble(array, p);
                            p += 8;
                            Coef1 = BitConverter.ToDouble(array, p);
                            p += 8;
                            Coef2 = BitConverter.ToDouble(array, p);
                            p += 8;
                            E = BitConverter.ToDouble(array, p);
                            p += 8;
                            Mi = BitConverter.ToDouble(array, p);
                            p += 8;
                            G = BitConverter.ToDouble(array, p);
                            p += 8;
                            AlfaT = BitConverter.ToDouble(array, p);
                            p += 8;
                            T = BitConverter.ToDouble(array, p);
                            p += 8;
                            Reduct = BitConverter.ToDouble(array, p);
                            p += 8;
                            PomerI = BitConverter.ToDouble(array, p);
                            p += 8;

                            break;

                        // WARPING follows the SHELL head and order, with EIOmega inserted after
                        // EIz, which moves Alfa12 to 104. After PomerI come ys, zs, Iyr, Izr, Ior
                        // and two doubles read into reserve_double, so the layout spans 240 bytes.
                        case VelkaData.model_type.WARPING:
                            member_type = BitConverter.ToInt32(array, p);
                            p += 4;
                            physical_nonlinearity = BitConverter.ToInt32(array, p);
                            p += 4;
                            nonlinear_section_number = BitConverter.ToInt32(array, p);
                            p += 8;
                            A = BitConverter.ToDouble(array, p);
                            p += 8;
                            EAx = BitConverter.ToDouble(array, p);
                            p += 8;
                            GAy = BitConverter.ToDouble(array, p);
                            p += 8;
                            GAz = BitConverter.ToDouble(array, p);
                            p += 8;
                            GIx = BitConverter.ToDouble(array, p);
                            p += 8;
                            EIy = BitConverter.ToDouble(array, p);
                            p += 8;
                            EIz = BitConverter.ToDouble(array, p);
                            p += 8;
                            EIOmega = BitConverter.ToDouble(array, p);
                            p += 8;
                            ESy = BitConverter.ToDouble(array, p);
                            p += 8;
                            ESz = BitConverter.ToDouble(array, p);
                            p += 8;
                            EDyz = BitConverter.ToDouble(array, p);
                            p += 8;
                            Alfa12 = BitConverter.ToDouble(array, p);
                            p += 8;
                            Coef1 = BitConverter.ToDouble(array, p);
                            p += 8;
                            Coef2 = BitConverter.ToDouble(array, p);
                            p += 8;
                            E = BitConverter.ToDouble(array, p);
                            p += 8;
                            Mi = BitConverter.ToDouble(array, p);
                            p += 8;
                            G = BitConverter.ToDouble(array, p);
                            p += 8;
                            AlfaT = BitConverter.ToDouble(array, p);
                            p += 8;
                            T = BitConverter.ToDouble(array, p);
                            p += 8;
                            Reduct = BitConverter.ToDouble(array, p);
                            p += 8;
                            PomerI = BitConverter.ToDouble(array, p);
                            p += 8;
                            ys = BitConverter.ToDouble(array, p);
                            p += 8;
                            zs = BitConverter.ToDouble(array, p);
                            p += 8;
                            Iyr = BitConverter.ToDouble(array, p);
                            p += 8;
                            Izr = BitConverter.ToDouble(array, p);
                            p += 8;
                            Ior = BitConverter.ToDouble(array, p);
                            p += 8;
                            reserve_double = BitConverter.ToDouble(array, p);
                            p += 8;
                            reserve_double = BitConverter.ToDouble(array, p);
                            p += 8;

                            break;

                        // MEMBRANE has the same 16-byte head as PLATE, then seven doubles at 16 to
                        // 64: A, EAx, Coef1, Coef2, E, AlfaT and T. Mi and G are not part of this
                        // layout, and 72 bytes are needed.
                        case VelkaData.model_type.MEMBRANE:
                            member_type = BitConverter.ToInt32(array, p);
                            p += 4;
                            physical_nonlinearity = BitConverter.ToInt32(array, p);
                            p += 12;
                            A = BitConverter.ToDouble(array, p);
                            p += 8;
                            EAx = BitConverter.ToDouble(array, p);
                            p += 8;
                            Coef1 = BitConverter.ToDouble(array, p);
                            p += 8;
                            Coef2 = BitConverter.ToDouble(array, p);
                            p += 8;
                            E = BitConverter.ToDouble(array, p);
                            p += 8;
                            AlfaT = BitConverter.ToDouble(array, p);
                            p += 8;
                            T = BitConverter.ToDouble(array, p);
                            p += 8;

                            break;

                        // Any other model_type throws before any value is read from the array.
                        default:
                            throw new Exception("Unknown model type:\"" + model_type.GetType().ToString() + "\".");
                    }
                }

                /// <summary>
                /// Makes a record whose stiffness matrix terms come from fed and whose other values
                /// come from origin. d11 to d66 fill the diagonal terms EAx to EIz, and d15, d16
                /// and d56 fill the coupling terms ESy, ESz and EDyz.
                /// </summary>
                public Stiffness(Stiffness origin,
                                 VelkaData.FiniteElementData.FiniteElementData1dCenter fed)
                {
                    member_type = origin.member_type;
                    // physical_nonlinearity and nonlinear_section_number are set to 0 instead of
                    // being copied, as are both reserve fields; physical_properties is not
                    // assigned here.
                    physical_nonlinearity = 0;
                    nonlinear_section_number = 0;
                    reserve_int = 0;
                    A = origin.A;
                    EAx = fed.d11;
                    GAy = fed.d22;
                    GAz = fed.d33;
                    GIx = fed.d44;
                    EIy = fed.d55;
                    EIz = fed.d66;
                    // EIOmega and the warping terms Iyr, Izr and Ior are kept from origin, because
                    // fed supplies none of them.
                    EIOmega = origin.EIOmega;
                    ESy = fed.d15;
                    ESz = fed.d16;
                    EDyz = fed.d56;
                    Alfa12 = origin.Alfa12;
                    Coef1 = origin.Coef1;
                    Coef2 = origin.Coef2;
                    E = origin.E;
                    Mi = origin.Mi;
                    G = origin.G;
                    AlfaT = origin.AlfaT;
                    T = origin.T;
                    Reduct = origin.Reduct;
                    PomerI = origin.PomerI;
                    ys = origin.ys;
                    zs = origin.zs;
                    Iyr = origin.Iyr;
                    Izr = origin.Izr;
                    Ior = origin.Ior;
                    reserve_double = 0;
                }
            }
        }
    }
}
