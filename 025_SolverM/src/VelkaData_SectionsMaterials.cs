/*
 * Turns XML input records into solver objects for orthotropic layer materials and for member
 * cross-sections, all nested in the partial class VelkaData. A layer material either copies its
 * six stiffness entries directly or derives them with CalcMatrix from moduli and Poisson ratios.
 * Section_stiffness holds scalar section constants read either from an XML record or from a
 * numeric result array, then sets its shear and warping switches. The VelkaData passed by ref
 * supplies the material, viscosity and shrinkage lookups and the global model type.
 * Section_geometry builds nodes, lines, openings, surfaces and physical parts in dependency order,
 * and can be cloned or interpolated toward a second section; the Modify methods scale stored
 * values in place by factors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Serilog;
using Serilog.Core;
using SolverMi;
using Newtonsoft.Json.Linq;
using System.Numerics;

namespace SolverM
{
    public partial class VelkaData
    {
        public partial class Material_orthotropic_linear_elastic_stiffness_matrix_layer : Material
        {
            /// <summary>
            /// Stiffness matrix entries: d11; d12; d13; d22; d23; d33
            /// </summary>
            public double[] matrix { get; private set; } = new double[6];

            /// <summary>
            /// Copied unchanged from the XML record by both constructors; Modify does not scale it.
            /// </summary>
            public double specific_weight { get; private set; }

            /// <summary>
            /// [1E-5/Celsius]
            /// </summary>
            public double thermal_coef_x { get; private set; }

            /// <summary>
            /// [1E-5/Celsius]
            /// </summary>
            public double thermal_coef_y { get; private set; }

            public Material_orthotropic_linear_elastic_stiffness_matrix_layer() : base() { }

            /// <summary>
            /// Takes the six stiffness entries exactly as given, in the same order as the matrix
            /// array, so no Poisson-ratio consistency is applied here.
            /// </summary>
            public Material_orthotropic_linear_elastic_stiffness_matrix_layer(SolverMi.XML.material_orthotropic_linear_elastic_stiffness_matrix_layer rim, int i) : base(rim, i)
            {
                matrix[0] = rim.d11;
                matrix[1] = rim.d12;
                matrix[2] = rim.d13;
                matrix[3] = rim.d22;
                matrix[4] = rim.d23;
                matrix[5] = rim.d33;

                specific_weight = rim.specific_weight;

                thermal_coef_x = rim.thermal_expansion_coefficient_x;
                thermal_coef_y = rim.thermal_expansion_coefficient_y;

                // Both constructors set the two transverse shear moduli from the record; Modify
                // later scales them by the same factor as the matrix.
                Gyz = rim.shear_modulus_yz;
                Gxz = rim.shear_modulus_xz;
            }

            /// <summary>
            /// Derives the matrix from engineering constants instead of reading it, so for this
            /// record type d13 and d23 are always zero.
            /// </summary>
            public Material_orthotropic_linear_elastic_stiffness_matrix_layer(SolverMi.XML.material_orthotropic_linear_elastic_layer rim, int i) : base(rim, i)
            {
                matrix = CalcMatrix(rim.poisson_ratio_xy, rim.poisson_ratio_yx, rim.elasticity_modulus_x, rim.elasticity_modulus_y, rim.shear_modulus_xy);
                specific_weight = rim.specific_weight;

                thermal_coef_x = rim.thermal_expansion_coefficient_x;
                thermal_coef_y = rim.thermal_expansion_coefficient_y;

                Gyz = rim.shear_modulus_yz;
                Gxz = rim.shear_modulus_xz;
            }
                
            /// <summary>
            /// Multiplies all six matrix entries and both transverse shear moduli by the one
            /// factor_E_G, so the ratios between entries are kept. Calling it twice applies the
            /// factor twice.
            /// </summary>
            public override void Modify(StructureModification.MaterialModification.MaterialModificationFactor m)
            {
                Gyz *= m.factor_E_G;
                Gxz *= m.factor_E_G;

                matrix[0] *= m.factor_E_G; 
                matrix[1] *= m.factor_E_G; 
                matrix[2] *= m.factor_E_G; 
                matrix[3] *= m.factor_E_G; 
                matrix[4] *= m.factor_E_G; 
                matrix[5] *= m.factor_E_G; 
            }

            /// <summary>
            /// Metoda vrací matici 6x1 odpovídající plnému zápisu matice. 
            /// </summary>
            public static double[] CalcMatrix(double poisson_ratio_xy, double poisson_ratio_yx, double elasticity_modulus_x, double elasticity_modulus_y, double shear_modulus_xy)
            {
                // Worked example: nu_xy 0.3, nu_yx 0.15, Ex 200, Ey 100, Gxy 50 gives zJm 0.955,
                // Ep[0] 209.42, Ep[1] 31.41, Ep[3] 104.71 and Ep[5] 50.
                double[] Ep = new double[6];

                // The product of the two Poisson ratios must differ from 1. Otherwise zJm is zero
                // and the divided entries become infinite or NaN.
                double zJm = 1 - poisson_ratio_xy * poisson_ratio_yx;
                Ep[0] = elasticity_modulus_x / zJm;
                Ep[3] = elasticity_modulus_y / zJm;
                Ep[5] = shear_modulus_xy;
                // Ep[1] uses nu_xy·Ey and no symmetric nu_yx·Ex term, so it only matches the
                // reciprocal form when nu_xy·Ey equals nu_yx·Ex.
                Ep[1] = poisson_ratio_xy * elasticity_modulus_y / zJm;

                // d13 and d23 are set to zero, so the derived layer has no coupling to the third
                // direction.
                Ep[2] = Ep[4] = 0;

                return Ep;
            }
        }

        [Serializable]
        public partial class Section_stiffness : MemberSection
        {
            /// <summary>
            /// Section differences: dz [m], dy [m], DSy2 [m], DSz2 [m], u
            /// </summary>
            public (double dz, double dy, double DSy2, double DSz2, double u, int id_org)? section_diffs;

            /// <summary>
            /// Holds the material id plus optional viscosity and shrinkage ids.
            /// Modify(MemberModification, ...) can later switch the material.
            /// </summary>
            public Sections.PhysicalProperties physical_properties { get; private set; }

            /// <summary>
            /// [m^4]
            /// </summary>
            public double It { get; private set; }

            /// <summary>
            /// [m^4]
            /// </summary>
            public double Iu { get; private set; }

            /// <summary>
            /// [m^4]
            /// </summary>
            public double Iv { get; private set; }

            /// <summary>
            /// [m^2]
            /// </summary>
            public double A { get; private set; }

            /// <summary>
            /// Axial area [m^2]
            /// </summary>
            public double Ax { get; private set; }

            /// <summary>
            /// [m^2]
            /// </summary>
            public double Au { get; private set; }

            /// <summary>
            /// [m^2]
            /// </summary>
            public double Av { get; private set; }

            /// <summary>
            /// Inclination of main axes [rad]
            /// </summary>
            public double alfa_12 { get; private set; }

            /// <summary>
            /// [m^2]
            /// </summary>
            public double A_weight { get; private set; }

            /// <summary>
            /// [m^2]
            /// </summary>
            public double A_mass { get; private set; }

            /// <summary>
            /// [kN]
            /// </summary>
            public double weight { get; private set; }

            /// <summary>
            /// Width of for temperature load [m]
            /// </summary>
            public double TempLoadWidth { get; private set; }

            /// <summary>
            /// Height for temperature load [m]
            /// </summary>
            public double TempLoadHeight { get; private set; }

            /// <summary>
            /// True when shear deformation is turned off, either by an explicit flag or because no
            /// shear areas were given. Au and Av are then replaced by large substitute values.
            /// </summary>
            public bool shear_deactivation { get; private set; }

            /// <summary>
            /// E modulus [kN/m2], G modulus  [kN/m2]
            /// </summary>
            public (double E, double G)? EG { get; private set; }

            /// <summary>
            /// Shear center excentricity on local axis u. [m]
            /// </summary>
            public double shear_center_u { get; private set; } = double.NaN;

            /// <summary>
            /// Shear center excentricity on local axis v. [m]
            /// </summary>
            public double shear_center_v { get; private set; } = double.NaN;

            /// <summary>
            /// NaN in Iw and the three beta values means "not given"; SetWarpingDeactivation resets
            /// them to NaN.
            /// </summary>
            public bool warping_deactivation { get; private set; } = true;

            /// <summary>
            /// Warping constant
            /// </summary>
            public double Iw { get; private set; } = double.NaN;
            /// <summary>
            /// These three betas are only filled when warping is active and the matching value is
            /// specified, so each one can stay NaN on its own.
            /// </summary>
            public double warping_beta_u { get; private set; } = double.NaN;
            public double warping_beta_v { get; private set; } = double.NaN;
            public double warping_beta_omega { get; private set; } = double.NaN;

            public Section_stiffness() : base() { }

            public Section_stiffness(SolverMi.XML.member_section_properties RFS, ref VelkaData VD, int i) : base((int)RFS.id, i)
            {
                // plastic_hinges is only assigned when plastic values exist; without them it keeps
                // whatever the base class starts it with.
                if (RFS.plastic_code_values is not null)
                {
                    double normal = RFS.plastic_code_values.normal;
                    double shear_u = RFS.plastic_code_values.shear_u;
                    double shear_v = RFS.plastic_code_values.shear_v;
                    double torsion = RFS.plastic_code_values.torsion;
                    double bending_u = RFS.plastic_code_values.bending_u;
                    double bending_v = RFS.plastic_code_values.bending_v;
                    // The bending-moment ratio is optional: it stays null unless its Specified
                    // flag is set in the XML.
                    double? moments_of_bending_ratio = null;
                    if (RFS.plastic_code_values.moments_of_bending_ratioSpecified)
                    {
                        moments_of_bending_ratio = RFS.plastic_code_values.moments_of_bending_ratio;
                    }
                    plastic_hinges = (normal, shear_u, shear_v, torsion, bending_u, bending_v, moments_of_bending_ratio);
                }

                // Resolves the material through VelkaData so that physical_properties stores the
                // id found there. Viscosity and shrinkage are attached afterwards only when their
                // Specified flags are set.
                var mat = VD.materials.GetMaterialById((int)RFS.material);
                physical_properties = new Sections.PhysicalProperties(mat.id, null, null);

                if (RFS.material_visco_parameterSpecified)
                {
                    var mvp = VD.materialViscoParameters.GetMaterialViscoParameterById(ConvertUint(RFS.material_visco_parameter));
                    physical_properties.SetViscosity(mvp.id);
                }

                if (RFS.material_initial_strainSpecified)
                {
                    var msp = VD.materialShrinkageParameters.GetMaterialShrinkageParameterById(ConvertUint(RFS.material_initial_strain));
                    physical_properties.SetShrinkage(msp.id);
                }

                // stiffness:
                It = RFS.moment_of_inertia_torsion;
                Iu = RFS.moment_of_bending_u;
                Iv = RFS.moment_of_bending_v;
                A = RFS.axial_area;
                // Ax starts equal to A, but the two are kept separately because Modify scales Ax
                // and leaves A unchanged.
                Ax = A; // axial area

                Au = RFS.area_shear_u;
                Av = RFS.area_shear_v;
                // Case 1: both shear areas are zero. Shear is switched off and Au and Av become
                // fixed constants divided by the material G, so a stiffer material gives smaller
                // substitute areas.
                if (Au == 0 && Av == 0)
                {
                    shear_deactivation = true;
                    var mt = VD.materials.GetMaterialById((int)RFS.material);
                    // Rebuilds physical_properties from the material alone, so any viscosity or
                    // shrinkage id set just above is not carried into this branch.
                    physical_properties = new(mt.id, null, null);
                    physical_properties.GetMaterial(VD.materials).TryGetMaterialParametres(out double E, out _, out var G, out _, out _, out _);

                    Au = 1.7694e+13 / G;
                    Av = 3.9811e+13 / G;
                }
                else
                {
                    // Case 2: nonzero shear areas but an explicit deactivation flag. Both areas
                    // become 100·Ax, for example Ax 0.01 m² gives Au = Av = 1.0 m², which makes
                    // shear strain negligible.
                    if (RFS.shear_deactivationSpecified && RFS.shear_deactivation == true)
                    {
                        shear_deactivation = true;
                        Au = 100 * Ax;
                        Av = 100 * Ax;
                    }
                }

                // stiffness for self-weight:
                A_weight = RFS.area_for_self_weight;
                // Mass uses the same area as self-weight until Modify applies the separate
                // factor_mass and factor_weight.
                A_mass = A_weight;
                TempLoadHeight = RFS.depth_for_temperature_load;
                TempLoadWidth = RFS.width_for_temperature_load;

                // The inclination is reused below as the u element of section_diffs.
                alfa_12 = RFS.inclination_of_main_axes;
                // Excentricita smykoveho stredu:
                if (RFS.shear_center_distance_uSpecified)
                {
                    // If the XML gives no value the eccentricities stay NaN. section_diffs maps
                    // NaN to zero.
                    shear_center_u = RFS.shear_center_distance_u;
                }
                if (RFS.shear_center_distance_vSpecified)
                {
                    shear_center_v = RFS.shear_center_distance_v;
                }

                // Vlatne konstanty:
                if ((VD.globalStructureSettings.model == model_type.WARPING) && RFS.warping_constantSpecified)
                {
                    warping_deactivation = false;
                }
                else { warping_deactivation = true; }

                if (!warping_deactivation)
                {
                    if (RFS.warping_constantSpecified)
                    {
                        Iw = RFS.warping_constant;
                    }
                    if (RFS.warping_beta_uSpecified)
                    {
                        warping_beta_u = RFS.warping_beta_u;
                    }
                    if (RFS.warping_beta_vSpecified)
                    {
                        warping_beta_v = RFS.warping_beta_v;
                    }
                    if (RFS.warping_beta_omegaSpecified)
                    {
                        warping_beta_omega = RFS.warping_beta_omega;
                    }
                }

                // In this constructor dz and dy are always zero and missing shear-centre values
                // become zero. id_org falls back to the section's own id when it is null.
                section_diffs = (0, 0, double.IsNaN(shear_center_u) ? 0 : shear_center_u, double.IsNaN(shear_center_v) ? 0 : shear_center_v, alfa_12, id_org ?? id);
            }

            /// <summary>
            /// konstruktor pro silně nelineární činitele
            /// </summary>
            public Section_stiffness(Section_geometry SG, double[] PrurezInfo, double alfa, int id, int ix, int material_id) : base(id, ix)
            {
                physical_properties = new(material_id, null, null);
                if (!(PrurezInfo is null) && PrurezInfo.Length >= 85)
                {
                    // Moments of inertia:
                    It = PrurezInfo[71];
                    Iu = PrurezInfo[61];
                    Iv = PrurezInfo[66];

                    A = PrurezInfo[51];

                    Ax = A; // axial area
                    Au = PrurezInfo[52];
                    Av = PrurezInfo[54];

                    // Uses the owning geometry's flag; when it is set, both shear areas become
                    // 100·Ax, the same substitute as the XML path.
                    if (SG.shear_deactivation)
                    {
                        shear_deactivation = true;
                        Au = 100 * Ax;
                        Av = 100 * Ax;
                    }

                    // Here self-weight and mass areas both come from Ax rather than from separate
                    // input values.
                    A_weight = Ax;
                    A_mass = Ax;

                    weight = PrurezInfo[39];

                    // Excentricita smykoveho stredu:
                    shear_center_u = PrurezInfo[58];
                    shear_center_v = PrurezInfo[59];

                    // Vlastni otoceni:
                    Iw = PrurezInfo[76];
                    warping_beta_u = PrurezInfo[82];
                    warping_beta_v = PrurezInfo[83];
                    warping_beta_omega = PrurezInfo[84];

                    alfa_12 = alfa;
                    // Unlike the XML path, dz and dy come from the array and the shear-centre
                    // values are used as read, without replacing NaN by zero.
                    section_diffs = (PrurezInfo[6], PrurezInfo[7], shear_center_u, shear_center_v, alfa_12, SG.id_org ?? id);
                    // E and G are taken from the array, so EG is set only in this constructor.
                    EG = (PrurezInfo[35], PrurezInfo[36]);
                }
            }

            /// <summary>
            /// A null modification skips all scaling, but a material switch is still applied. The
            /// OR on warping_deactivation means a modification can switch warping off but never
            /// back on. It leaves Iw and the betas as they are, unlike SetWarpingDeactivation.
            /// </summary>
            public void Modify(StructureModification.MemberModification m, int? material_id)
            {
                if (m != null)
                {
                    It *= m.factor_Ix;
                    Iu *= m.factor_Iu;
                    Iv *= m.factor_Iv;
                    if (Iw != double.NaN)
                    {
                        Iw *= m.factor_Iw;
                    }

                    // Only Ax is scaled. A keeps its input value.
                    Ax *= m.factor_Ax;
                    Au *= m.factor_Au;
                    Av *= m.factor_Av;

                    A_weight *= m.factor_weight;
                    A_mass *= m.factor_mass;

                    warping_deactivation |= m.warping_deactivate;
                }
                if (material_id.HasValue)
                {
                    physical_properties.SetMaterial(material_id.Value);
                }
            }

            /// <summary>
            /// Scales only the six stiffness values; weight, mass, Iw and the material are left
            /// unchanged by this overload.
            /// </summary>
            public override void Modify(StructureModification.MemberSectionModification m, bool doModif = true)
            {
                if (m != null)
                {
                    It *= m.factor_Ix;
                    Iu *= m.factor_Iu;
                    Iv *= m.factor_Iv;
                    Ax *= m.factor_Ax;
                    Au *= m.factor_Au;
                    Av *= m.factor_Av;
                }
            }

            /// <summary>
            /// Switching warping off clears Iw and the betas to NaN. Switching it back on does not
            /// restore them, so they stay NaN until set again.
            /// </summary>
            public void SetWarpingDeactivation(bool deactivate)
            {
                warping_deactivation = deactivate;
                if (warping_deactivation)
                {
                    Iw = double.NaN;
                    warping_beta_u = double.NaN;
                    warping_beta_v = double.NaN;
                    warping_beta_omega = double.NaN;
                }
            }
        }

        [Serializable]
        public class Rigid_Section : MemberSection
        {
            /// <summary>
            /// Public field with no logic here; the class only passes id and index to
            /// MemberSection.
            /// </summary>
            public bool normal_type;

            public Rigid_Section() : base() { }

            public Rigid_Section(int id, int ix) : base(id, ix) { }
        }

        [Serializable]
        public partial class Section_geometry : MemberSection
        {
            /// <summary>
            /// Typ průřezu; 6 - circle
            /// </summary>
            public int section_type { get; private set; }

            /// <summary>
            /// Read-only and assigned only in the XML constructor, so a geometry created with the
            /// parameterless constructor has a null table.
            /// </summary>
            private Tables table { get; }

            public Nodes nodes { get; private set; }

            public Lines lines { get; private set; }

            public Openings openings { get; private set; }

            public Surfaces surfaces { get; private set; }

            /// <summary>
            /// 2. průřez a faktor interpolace.
            /// </summary>
            private (int id, double factor)? _section2;
            /// <summary>
            /// The setter rounds the factor to three decimals, so 0.12345 is stored as 0.123. Null
            /// passes through unchanged.
            /// </summary>
            public (int id, double factor)? section2
            {
                get
                {
                    return _section2;
                }
                set
                {
                    _section2 = value == null ? value : (value.Value.id, Math.Round(value.Value.factor, 3));
                }
            }

            public double user_delta { get; private set; }

            public bool phased_section { get; private set; }

            public Section_stiffness section_stiffness { get; private set; }
            public bool shear_deactivation { get; private set; }

            /// <summary>
            /// Ekvivalent k nize
            /// </summary>
            public Mesh mesh { get; private set; }

            /// <summary>
            /// Every new instance gets its own Guid. A deep clone copies it, and
            /// InterpolateGeometry replaces it.
            /// </summary>
            public (bool nonstandard_mesh, Guid guid) guid_info { get; private set; } = (false, Guid.NewGuid());

            /// <summary>
            /// Ekvivalent k vyse
            /// </summary>
            public string matcsx { get; private set; } = string.Empty;

            /// <summary>
            /// Public field not set by either constructor here, so it starts at (0, 0).
            /// </summary>
            public (double z_eccentricity, double y_eccentricity) ecc;

            /// <summary>
            /// Nastavení zapínání a vypínání význačných fyzikálních jevů na průřezu.
            /// </summary>
            public StructureModification.DeactivationMemberSectionPhysicalPart deactivation;

            /// <summary>
            /// Zda se vypojují ekcentricity od posunujících se sil na prutu.
            /// </summary>
            public bool shear_eccentricity_deactivation { get; private set; } = true;

            /// <summary>
            /// PhysicalProperties.
            /// </summary>
            public List<InitialStrain> initial_strains { get; set; } = new List<InitialStrain>();

            /// <summary>
            /// PhysicalProperties.
            /// </summary>
            public List<PhysicalNode> physical_nodes { get; set; } = new List<PhysicalNode>();

            /// <summary>
            /// PhysicalProperties.
            /// </summary>
            public List<PhysicalLine> physical_lines { get; set; } = new List<PhysicalLine>();

            /// <summary>
            /// PhysicalProperties.
            /// </summary>
            public List<PhysicalSurface> physical_surfaces { get; set; } = new List<PhysicalSurface>();

            public bool warping_deactivation { get; private set; } = true;

            public Section_geometry() : base() { }

            public Section_geometry(SolverMi.XML.member_section_geometry RSG, ref VelkaData VD, int i) : base((int)RSG.id, i)
            {
                if (RSG.user_deltaSpecified)
                {
                    user_delta = RSG.user_delta;
                }

                if (RSG.phase_sectionSpecified)
                {
                    phased_section = RSG.phase_section;
                }

                if (RSG.shear_deactivationSpecified)
                {
                    shear_deactivation = RSG.shear_deactivation;
                }

                // Depends only on the global model type. Unlike Section_stiffness, no warping
                // constant is needed for warping to be active.
                if (VD.globalStructureSettings.model == model_type.WARPING)
                {
                    warping_deactivation = false;
                }
                else
                {
                    warping_deactivation = true;
                }

                // Stays true unless the XML gives a value, so by default the eccentricities from
                // shear forces are switched off.
                if (RSG.shear_eccentricity_deactivationSpecified) // jinak zapojené je obecný default.
                {
                    shear_eccentricity_deactivation = RSG.shear_eccentricity_deactivation;
                }

                // Order matters: lines receive this section, openings are built from lines, and
                // surfaces need both lines and openings.
                table = new Tables(ref RSG);
                nodes = new Nodes(ref RSG);
                lines = new Lines(ref RSG, this);
                // All returns true for an empty sequence, so a section with no lines is also
                // marked as circle. Otherwise section_type stays 0.
                if (lines.line.All(x => x is Circle_line))
                {
                    section_type = (int)StructureModification.SectionType.circle;
                }
                openings = Openings.CreateOpenings(RSG.openings, lines);
                surfaces = new Surfaces(RSG.surfaces, lines, openings);

                // Each initial strain receives its position j as index and the VelkaData for its
                // lookups.
                if (RSG.physical_properties.initial_strains is not null)
                {
                    for (int j = 0; j < RSG.physical_properties.initial_strains.Count(); j++)
                    {
                        initial_strains.Add(new
                            InitialStrain(ref RSG.physical_properties.initial_strains[j], j, VD)
                            );
                    }
                }

                if (RSG.physical_properties.nodes is not null)
                {
                    for (int j = 0; j < RSG.physical_properties.nodes.Count(); j++)
                    {
                        // Each physical node gets its own PhysicalProperties with the material id
                        // and null for the visco or initial-strain id when that is not specified.
                        // It also gets this section as owner and its array index.
                        physical_nodes.Add(new
                            PhysicalNode(ref RSG.physical_properties.nodes[j],
                                new
                                Sections.PhysicalProperties(
                                    ConvertUint(RSG.physical_properties.nodes[j].material),
                                    RSG.physical_properties.nodes[j].material_visco_parameterSpecified ? ConvertUint(RSG.physical_properties.nodes[j].material_visco_parameter) : null,
                                    RSG.physical_properties.nodes[j].material_initial_strainSpecified ? ConvertUint(RSG.physical_properties.nodes[j].material_initial_strain) : null
                                    ), this, j)
                            );

                        // Reports each material used to the materials collection together with the
                        // phase flag, which counts as false when unspecified; lines and surfaces
                        // below do the same.
                        VD.materials.member_section_type_method((int)RSG.physical_properties.nodes[j].material, RSG.phase_sectionSpecified ? RSG.phase_section : false);
                    }
                }

                if (RSG.physical_properties.lines is not null)
                {
                    for (int j = 0; j < RSG.physical_properties.lines.Count(); j++)
                    {
                        physical_lines.Add(new
                            PhysicalLine(ref RSG.physical_properties.lines[j],
                                new
                                Sections.PhysicalProperties(
                                    ConvertUint(RSG.physical_properties.lines[j].material),
                                    RSG.physical_properties.lines[j].material_visco_parameterSpecified ? ConvertUint(RSG.physical_properties.lines[j].material_visco_parameter) : null,
                                    RSG.physical_properties.lines[j].material_initial_strainSpecified ? ConvertUint(RSG.physical_properties.lines[j].material_initial_strain) : null
                                    ),
                                this, j)
                            );

                        VD.materials.member_section_type_method((int)RSG.physical_properties.lines[j].material, RSG.phase_sectionSpecified ? RSG.phase_section : false);
                    }
                }

                if (RSG.physical_properties.surfaces is not null)
                {
                    for (int j = 0; j < RSG.physical_properties.surfaces.Count(); j++)
                    {
                        physical_surfaces.Add(new
                            PhysicalSurface(ref RSG.physical_properties.surfaces[j],
                                new
                                Sections.PhysicalProperties(
                                    ConvertUint(RSG.physical_properties.surfaces[j].material),
                                    RSG.physical_properties.surfaces[j].material_visco_parameterSpecified ? ConvertUint(RSG.physical_properties.surfaces[j].material_visco_parameter) : null,
                                    RSG.physical_properties.surfaces[j].material_initial_strainSpecified ? ConvertUint(RSG.physical_properties.surfaces[j].material_initial_strain) : null
                                    ),
                                this, j)
                            );

                        VD.materials.member_section_type_method((int)RSG.physical_properties.surfaces[j].material, RSG.phase_sectionSpecified ? RSG.phase_section : false);
                    }
                }
            }

            /// <summary>
            /// Vrati hlubokou kopii. Guid bude stejny.
            /// </summary>
            public Section_geometry DeepCloneSection()
            {
                // The clone keeps the same Guid, so callers that need a distinct identity must set
                // one, as InterpolateGeometry does.
                return DeepClone(this);
            }

            public static Section_geometry InterpolateGeometry(Section_geometry s1, Section_geometry s2, double dist)
            {
                // Starts from a deep clone of s1, so s1 itself is never changed. Only the node
                // coordinates are moved toward s2 by dist.
                Section_geometry concrete_section = s1.DeepCloneSection();
                concrete_section.nodes.Interpolate(s2.nodes, dist);
                // Records s2's id and the factor, which the section2 setter rounds to three
                // decimals.
                concrete_section.section2 = (s2.id, dist);
                // Gives the interpolated section a Guid of its own, replacing the one the deep
                // clone copied from s1, with nonstandard_mesh false.
                concrete_section.SetGuid(false, Guid.NewGuid());
                return concrete_section;
            }

            public string GetSection2SubfolderName()
            {
                // Formats the rounded factor with three decimals and turns '.' into '_', for
                // example 0.5 gives "0_500" under a culture that uses '.' as decimal separator.
                // Without section2 the name is empty.
                return section2 is { } s2cs
                    ? s2cs.factor.ToString("N3").Replace('.', '_')
                    : string.Empty;
            }
        }
    }
}
