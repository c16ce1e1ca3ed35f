/*
 * Builds the solver's material model objects from their XML records, with one class per
 * plasticity, nonlinear elastic or damage model, each copying record values into read-only
 * properties during construction. Every material constructor that reads a record also takes an
 * integer index and hands both to a base constructor. Isotropic models also pass visco parameters
 * and inherit their elastic data from Material_isotropic_base. Optional XML values are copied only
 * when their Specified companion is set, so an absent value leaves the property at its default.
 * Afterwards Modify applies a MaterialModificationFactor: isotropic models call the base and then
 * pass their diagram to Material.ModifyDiagram, while orthotropic models multiply their own moduli
 * by factor_E_G.
 */
using System;

namespace SolverM
{
    public partial class VelkaData
    {
        public partial class Material_isotropic_nonlinear_elastic_drucker_prager : Material_isotropic_base
        {
            /// <summary>
            /// Order matters here: the base isotropic properties are modified first, and only then
            /// is this model's stress-strain diagram handed to Material.ModifyDiagram with the same
            /// factor object.
            /// </summary>
            public override void Modify(StructureModification.MaterialModification.MaterialModificationFactor m)
            {
                base.Modify(m);

                Material.ModifyDiagram(m, diagram);
            }
        }

        /// <summary>
        /// Nonlinear elastic model described by a stress-strain diagram, with an optional switch
        /// that restricts it to linear elastic behaviour.
        /// </summary>
        [Serializable()]
        public class Material_isotropic_nonlinear_elastic_mohr_coulomb : Material_isotropic_base
        {

            /// <summary>
            /// Built from the record's diagram_stress_strain; stays null when the parameterless
            /// constructor is used.
            /// </summary>
            public Function diagram { get; private set; }
            /// <summary>
            /// True only when the record carries only_linear_elastic explicitly set to true; an
            /// absent or false value both leave it false.
            /// </summary>
            public bool linear { get; private set; }

            /// <summary>
            /// Sets nothing, so diagram is null and linear is false.
            /// </summary>
            public Material_isotropic_nonlinear_elastic_mohr_coulomb()
            {
            }

            /// <summary>
            /// The base constructor reads the shared isotropic values from the record before the
            /// diagram is wrapped in a Function.
            /// </summary>
            public Material_isotropic_nonlinear_elastic_mohr_coulomb(SolverMi.XML.material_isotropic_nonlinear_elastic_mohr_coulomb rim, int i, MaterialViscoParameters mvp)
                : base(rim, i, mvp)
            {
                diagram = new Function(rim.diagram_stress_strain);

                // The Specified flag tells an absent value from an explicit one; only an explicit
                // value is copied.
                if (rim.only_linear_elasticSpecified)
                {
                    linear = rim.only_linear_elastic;
                }
            }

            /// <summary>
            /// Same two-step modification as the other isotropic models: base properties first,
            /// then the diagram.
            /// </summary>
            public override void Modify(StructureModification.MaterialModification.MaterialModificationFactor m)
            {
                base.Modify(m);

                Material.ModifyDiagram(m, diagram);
            }
        }

        /// <summary>
        /// Von Mises plasticity model shared by two XML record types; which constructor runs
        /// decides the membrane flag, and nothing else differs between them.
        /// </summary>
        [Serializable()]
        public class Material_isotropic_plastic_mises : Material_isotropic_base
        {
            /// <summary>
            /// Stress-strain diagram read from the record; Modify scales it after the base
            /// properties.
            /// </summary>
            public Function diagram { get; private set; }
            /// <summary>
            /// False when built from material_isotropic_plastic_mises, true when built from the
            /// membrane record, and false from the parameterless constructor.
            /// </summary>
            public bool membrane { get; private set; }
            /// <summary>
            /// Copied only when only_linear_elasticSpecified is set; otherwise false.
            /// </summary>
            public bool linear { get; private set; }
            /// <summary>
            /// Holds the enum's default value unless the record specifies nonlinear_behavior.
            /// </summary>
            public Material.e_nonlinear_behavior behavior { get; private set; }

            public Material_isotropic_plastic_mises()
            {
            }

            /// <summary>
            /// Reads the diagram, then the two optional values, and finally marks the model as
            /// non-membrane.
            /// </summary>
            public Material_isotropic_plastic_mises(SolverMi.XML.material_isotropic_plastic_mises rim, int i, MaterialViscoParameters mvp)
                : base(rim, i, mvp)
            {
                diagram = new Function(rim.diagram_stress_strain);

                if (rim.only_linear_elasticSpecified)
                {
                    linear = rim.only_linear_elastic;
                }

                // The XML enum is translated by Material.ConvertNonlinearBehavior; an unspecified
                // value skips the conversion entirely.
                if (rim.nonlinear_behaviorSpecified)
                {
                    behavior = Material.ConvertNonlinearBehavior(rim.nonlinear_behavior);
                }

                // The two constructors differ only in the record type they read and in this value.
                membrane = false;
            }

            /// <summary>
            /// Same steps as the constructor above, reading the same-named members of the membrane
            /// record type.
            /// </summary>
            public Material_isotropic_plastic_mises(SolverMi.XML.material_isotropic_plastic_membrane_mises rim, int i, MaterialViscoParameters mvp)
                : base(rim, i, mvp)
            {
                diagram = new Function(rim.diagram_stress_strain);

                if (rim.only_linear_elasticSpecified)
                {
                    linear = rim.only_linear_elastic;
                }

                if (rim.nonlinear_behaviorSpecified)
                {
                    behavior = Material.ConvertNonlinearBehavior(rim.nonlinear_behavior);
                }

                // Marks the model as built from the membrane record.
                membrane = true;
            }

            /// <summary>
            /// Scales the base isotropic properties and then the stress-strain diagram with the
            /// same factor.
            /// </summary>
            public override void Modify(StructureModification.MaterialModification.MaterialModificationFactor m)
            {
                base.Modify(m);

                Material.ModifyDiagram(m, diagram);
            }
        }

        /// <summary>
        /// Tresca plasticity model with the same construction pattern as the von Mises model: a
        /// diagram, optional linear and behavior values, and a membrane flag fixed by the record
        /// type.
        /// </summary>
        [Serializable()]
        public class Material_isotropic_plastic_tresca : Material_isotropic_base
        {
            public Function diagram { get; private set; }
            public bool linear { get; private set; }
            public bool membrane { get; private set; }
            /// <summary>
            /// Left at the enum's default when the record leaves nonlinear_behavior unspecified.
            /// </summary>
            public Material.e_nonlinear_behavior behavior { get; private set; }

            public Material_isotropic_plastic_tresca()
            {
            }

            /// <summary>
            /// Non-membrane construction: diagram first, then the optional flags, then membrane =
            /// false.
            /// </summary>
            public Material_isotropic_plastic_tresca(SolverMi.XML.material_isotropic_plastic_tresca rim, int i, MaterialViscoParameters mvp)
                : base(rim, i, mvp)
            {
                diagram = new Function(rim.diagram_stress_strain);

                if (rim.only_linear_elasticSpecified)
                {
                    linear = rim.only_linear_elastic;
                }

                // Conversion happens only for a specified value.
                if (rim.nonlinear_behaviorSpecified)
                {
                    behavior = Material.ConvertNonlinearBehavior(rim.nonlinear_behavior);
                }

                membrane = false;
            }

            /// <summary>
            /// Membrane construction; identical steps on the membrane record, ending with membrane
            /// = true.
            /// </summary>
            public Material_isotropic_plastic_tresca(SolverMi.XML.material_isotropic_plastic_membrane_tresca rim, int i, MaterialViscoParameters mvp)
                : base(rim, i, mvp)
            {
                diagram = new Function(rim.diagram_stress_strain);

                if (rim.only_linear_elasticSpecified)
                {
                    linear = rim.only_linear_elastic;
                }

                if (rim.nonlinear_behaviorSpecified)
                {
                    behavior = Material.ConvertNonlinearBehavior(rim.nonlinear_behavior);
                }

                membrane = true;
            }

            /// <summary>
            /// Base modification first, then the diagram.
            /// </summary>
            public override void Modify(StructureModification.MaterialModification.MaterialModificationFactor m)
            {
                base.Modify(m);

                Material.ModifyDiagram(m, diagram);
            }
        }

        /// <summary>
        /// Drucker-Prager plasticity model following the same pattern: diagram, optional linear and
        /// behavior values, and a membrane flag decided by the record type.
        /// </summary>
        [Serializable()]
        public class Material_isotropic_plastic_drucker_prager : Material_isotropic_base
        {
            public Function diagram { get; private set; }
            public bool linear { get; private set; }
            /// <summary>
            /// Decided solely by which constructor ran; no record value feeds it.
            /// </summary>
            public bool membrane { get; private set; }
            public Material.e_nonlinear_behavior behavior { get; private set; }

            public Material_isotropic_plastic_drucker_prager()
            {
            }

            /// <summary>
            /// Reads the plain record; the membrane flag ends false.
            /// </summary>
            public Material_isotropic_plastic_drucker_prager(SolverMi.XML.material_isotropic_plastic_drucker_prager rim, int i, MaterialViscoParameters mvp)
                : base(rim, i, mvp)
            {
                diagram = new Function(rim.diagram_stress_strain);

                if (rim.only_linear_elasticSpecified)
                {
                    linear = rim.only_linear_elastic;
                }

                // Without a specified nonlinear_behavior the property keeps the enum's default.
                if (rim.nonlinear_behaviorSpecified)
                {
                    behavior = Material.ConvertNonlinearBehavior(rim.nonlinear_behavior);
                }

                membrane = false;
            }

            /// <summary>
            /// Reads the membrane record; the membrane flag ends true.
            /// </summary>
            public Material_isotropic_plastic_drucker_prager(SolverMi.XML.material_isotropic_plastic_membrane_drucker_prager rim, int i, MaterialViscoParameters mvp)
                : base(rim, i, mvp)
            {
                diagram = new Function(rim.diagram_stress_strain);

                if (rim.only_linear_elasticSpecified)
                {
                    linear = rim.only_linear_elastic;
                }

                if (rim.nonlinear_behaviorSpecified)
                {
                    behavior = Material.ConvertNonlinearBehavior(rim.nonlinear_behavior);
                }

                membrane = true;
            }

            /// <summary>
            /// Base isotropic modification, then the diagram through Material.ModifyDiagram.
            /// </summary>
            public override void Modify(StructureModification.MaterialModification.MaterialModificationFactor m)
            {
                base.Modify(m);

                Material.ModifyDiagram(m, diagram);
            }
        }

        /// <summary>
        /// Mohr-Coulomb plasticity model built exactly like the other plastic isotropic models,
        /// from either the plain or the membrane record.
        /// </summary>
        [Serializable()]
        public class Material_isotropic_plastic_mohr_coulomb : Material_isotropic_base
        {
            public Function diagram { get; private set; }
            public bool linear { get; private set; }
            public bool membrane { get; private set; }
            /// <summary>
            /// Default enum value unless the record specifies a nonlinear behaviour.
            /// </summary>
            public Material.e_nonlinear_behavior behavior { get; private set; }

            public Material_isotropic_plastic_mohr_coulomb()
            {
            }

            /// <summary>
            /// Plain record: diagram, optional values, membrane = false.
            /// </summary>
            public Material_isotropic_plastic_mohr_coulomb(SolverMi.XML.material_isotropic_plastic_mohr_coulomb rim, int i, MaterialViscoParameters mvp)
                : base(rim, i, mvp)
            {
                diagram = new Function(rim.diagram_stress_strain);

                if (rim.only_linear_elasticSpecified)
                {
                    linear = rim.only_linear_elastic;
                }

                if (rim.nonlinear_behaviorSpecified)
                {
                    behavior = Material.ConvertNonlinearBehavior(rim.nonlinear_behavior);
                }

                membrane = false;
            }

            /// <summary>
            /// Membrane record: same steps, membrane = true.
            /// </summary>
            public Material_isotropic_plastic_mohr_coulomb(SolverMi.XML.material_isotropic_plastic_membrane_mohr_coulomb rim, int i, MaterialViscoParameters mvp)
                : base(rim, i, mvp)
            {
                diagram = new Function(rim.diagram_stress_strain);

                if (rim.only_linear_elasticSpecified)
                {
                    linear = rim.only_linear_elastic;
                }

                if (rim.nonlinear_behaviorSpecified)
                {
                    behavior = Material.ConvertNonlinearBehavior(rim.nonlinear_behavior);
                }

                membrane = true;
            }

            /// <summary>
            /// Base properties first, then the stress-strain diagram.
            /// </summary>
            public override void Modify(StructureModification.MaterialModification.MaterialModificationFactor m)
            {
                base.Modify(m);

                Material.ModifyDiagram(m, diagram);
            }
        }

        /// <summary>
        /// Nonlinear elastic masonry surface model holding scalar strengths instead of a diagram;
        /// it has no Modify override, so a modification factor reaches it only through the
        /// inherited Material_isotropic_base Modify.
        /// </summary>
        [Serializable()]
        public class Material_isotropic_nonlinear_elastic_masonry_surface : Material_isotropic_base
        {
            /// <summary>
            /// Copied from the record's hardening_modulus without any check.
            /// </summary>
            public double hardening { get; private set; }
            /// <summary>
            /// Tensile strengths in x and y are copied as given; zero or negative values are not
            /// rejected here.
            /// </summary>
            public double ultimate_tensile_strength_x { get; private set; }
            public double ultimate_tensile_strength_y { get; private set; }
            public bool linear { get; private set; }

            public Material_isotropic_nonlinear_elastic_masonry_surface()
            {
            }

            /// <summary>
            /// Base isotropic values come from the base constructor; this constructor adds the
            /// hardening modulus, the two tensile strengths and the optional linear switch.
            /// </summary>
            public Material_isotropic_nonlinear_elastic_masonry_surface(SolverMi.XML.material_isotropic_nonlinear_elastic_masonry_surface rim, int i, MaterialViscoParameters mvp)
                : base(rim, i, mvp)
            {
                hardening = rim.hardening_modulus;
                ultimate_tensile_strength_x = rim.ultimate_tensile_strength_x;
                ultimate_tensile_strength_y = rim.ultimate_tensile_strength_y;

                if (rim.only_linear_elasticSpecified)
                {
                    linear = rim.only_linear_elastic;
                }
            }
        }

        /// <summary>
        /// Carries only the linear switch beyond the base isotropic data; Modify is inherited
        /// unchanged.
        /// </summary>
        [Serializable()]
        public class Material_isotropic_nonlinear_elastic_without_wall_tension_surface : Material_isotropic_base
        {
            public bool linear { get; private set; }

            public Material_isotropic_nonlinear_elastic_without_wall_tension_surface()
            {
            }

            /// <summary>
            /// Only the optional linear flag is read here; all other values come through the base
            /// constructor.
            /// </summary>
            public Material_isotropic_nonlinear_elastic_without_wall_tension_surface(SolverMi.XML.material_isotropic_nonlinear_elastic_without_wall_tension_surface rim, int i, MaterialViscoParameters mvp)
                : base(rim, i, mvp)
            {
                if (rim.only_linear_elasticSpecified)
                {
                    linear = rim.only_linear_elastic;
                }
            }
        }

        #region Orthotropic materials
        /// <summary>
        /// Orthotropic plastic surface model derived from Material directly, so it stores its own
        /// moduli, Poisson ratio, weight, thermal coefficients, hardening and strengths for the x
        /// and y directions, and its base takes no visco parameters.
        /// </summary>
        [Serializable()]
        public class Material_orthotropic_plastic_tsai_wu_surface : Material
        {
            public double Ex { get; private set; }
            public double Ey { get; private set; }
            public double Gyz { get; private set; }
            public double Gxz { get; private set; }
            public double Gxy { get; private set; }
            public double poisson_xy { get; private set; }
            public double specific_weight { get; private set; }
            public double thermal_coef_x { get; private set; }
            public double thermal_coef_y { get; private set; }
            public double hardening_x { get; private set; }
            public double hardening_y { get; private set; }
            public double ultimate_compressive_strength_x { get; private set; }
            public double ultimate_compressive_strength_y { get; private set; }
            public double ultimate_tensile_strength_x { get; private set; }
            public double ultimate_tensile_strength_y { get; private set; }
            public double ultimate_shear_strength_xy { get; private set; }
            public bool linear { get; private set; }

            public Material_orthotropic_plastic_tsai_wu_surface()
            {
            }

            /// <summary>
            /// Copies each record value one to one with no validation; a zero or negative modulus
            /// passes through unchanged.
            /// </summary>
            public Material_orthotropic_plastic_tsai_wu_surface(SolverMi.XML.material_orthotropic_plastic_tsai_wu_surface rim, int i) : base(rim, i)
            {
                Ex = rim.elasticity_modulus_x;
                Ey = rim.elasticity_modulus_y;
                Gyz = rim.shear_modulus_yz;
                Gxz = rim.shear_modulus_xz;
                Gxy = rim.shear_modulus_xy;
                poisson_xy = rim.poisson_ratio_xy;
                specific_weight = rim.specific_weight;
                thermal_coef_x = rim.thermal_expansion_coefficient_x;
                thermal_coef_y = rim.thermal_expansion_coefficient_y;
                hardening_x = rim.hardening_modulus_x;
                hardening_y = rim.hardening_modulus_y;
                ultimate_compressive_strength_x = rim.ultimate_compressive_strength_x;
                ultimate_compressive_strength_y = rim.ultimate_compressive_strength_y;
                ultimate_tensile_strength_x = rim.ultimate_tensile_strength_x;
                ultimate_tensile_strength_y = rim.ultimate_tensile_strength_y;
                ultimate_shear_strength_xy = rim.ultimate_shear_strength_xy;

                if (rim.only_linear_elasticSpecified)
                {
                    linear = rim.only_linear_elastic;
                }
            }

            /// <summary>
            /// Multiplies the two elasticity moduli and the three shear moduli by factor_E_G;
            /// Poisson ratio, hardening and strengths stay as read. For example Ex = 200000 with
            /// factor 0.5 becomes 100000, and a second call with the same factor stores 50000,
            /// because each product is written back.
            /// </summary>
            public override void Modify(StructureModification.MaterialModification.MaterialModificationFactor m)
            {
                Ex *= m.factor_E_G;
                Ey *= m.factor_E_G;
                Gyz *= m.factor_E_G;
                Gxz *= m.factor_E_G;
                Gxy *= m.factor_E_G;
            }
        }

        /// <summary>
        /// Three-dimensional counterpart of the surface model: it adds the z modulus, thermal
        /// coefficient, hardening and strengths, plus the yz and xz Poisson ratios and shear
        /// strengths.
        /// </summary>
        [Serializable()]
        public class Material_orthotropic_plastic_tsai_wu_solid : Material
        {
            public double Ex { get; private set; }
            public double Ey { get; private set; }
            public double Ez { get; private set; }
            public double Gyz { get; private set; }
            public double Gxz { get; private set; }
            public double Gxy { get; private set; }
            public double poisson_yz { get; private set; }
            public double poisson_xz { get; private set; }
            public double poisson_xy { get; private set; }
            public double specific_weight { get; private set; }
            public double thermal_coef_x { get; private set; }
            public double thermal_coef_y { get; private set; }
            public double thermal_coef_z { get; private set; }
            public double hardening_x { get; private set; }
            public double hardening_y { get; private set; }
            public double hardening_z { get; private set; }
            public double ultimate_compressive_strength_x { get; private set; }
            public double ultimate_compressive_strength_y { get; private set; }
            public double ultimate_compressive_strength_z { get; private set; }
            public double ultimate_tensile_strength_x { get; private set; }
            public double ultimate_tensile_strength_y { get; private set; }
            public double ultimate_tensile_strength_z { get; private set; }
            public double ultimate_shear_strength_yz { get; private set; }
            public double ultimate_shear_strength_xz { get; private set; }
            public double ultimate_shear_strength_xy { get; private set; }
            public bool linear { get; private set; }

            public Material_orthotropic_plastic_tsai_wu_solid()
            {
            }

            /// <summary>
            /// Plain one-to-one copy of all twenty-five values, with the linear flag read only when
            /// specified.
            /// </summary>
            public Material_orthotropic_plastic_tsai_wu_solid(SolverMi.XML.material_orthotropic_plastic_tsai_wu_solid rim, int i)
                : base(rim, i)
            {
                Ex = rim.elasticity_modulus_x;
                Ey = rim.elasticity_modulus_y;
                Ez = rim.elasticity_modulus_z;
                Gyz = rim.shear_modulus_yz;
                Gxz = rim.shear_modulus_xz;
                Gxy = rim.shear_modulus_xy;
                poisson_yz = rim.poisson_ratio_yz;
                poisson_xz = rim.poisson_ratio_xz;
                poisson_xy = rim.poisson_ratio_xy;
                specific_weight = rim.specific_weight;
                thermal_coef_x = rim.thermal_expansion_coefficient_x;
                thermal_coef_y = rim.thermal_expansion_coefficient_y;
                thermal_coef_z = rim.thermal_expansion_coefficient_z;
                hardening_x = rim.hardening_modulus_x;
                hardening_y = rim.hardening_modulus_y;
                hardening_z = rim.hardening_modulus_z;
                ultimate_compressive_strength_x = rim.ultimate_compressive_strength_x;
                ultimate_compressive_strength_y = rim.ultimate_compressive_strength_y;
                ultimate_compressive_strength_z = rim.ultimate_compressive_strength_z;
                ultimate_tensile_strength_x = rim.ultimate_tensile_strength_x;
                ultimate_tensile_strength_y = rim.ultimate_tensile_strength_y;
                ultimate_tensile_strength_z = rim.ultimate_tensile_strength_z;
                ultimate_shear_strength_yz = rim.ultimate_shear_strength_yz;
                ultimate_shear_strength_xz = rim.ultimate_shear_strength_xz;
                ultimate_shear_strength_xy = rim.ultimate_shear_strength_xy;

                if (rim.only_linear_elasticSpecified)
                {
                    linear = rim.only_linear_elastic;
                }
            }

            /// <summary>
            /// Scales all six moduli, Ez included; the three Poisson ratios and every strength keep
            /// their values.
            /// </summary>
            public override void Modify(StructureModification.MaterialModification.MaterialModificationFactor m)
            {
                Ex *= m.factor_E_G;
                Ey *= m.factor_E_G;
                Ez *= m.factor_E_G;
                Gyz *= m.factor_E_G;
                Gxz *= m.factor_E_G;
                Gxy *= m.factor_E_G;
            }
        }

        /// <summary>
        /// Orthotropic plastic weld surface model carrying two yield strengths and four weighting
        /// parameters, each of which must lie in the closed range 0 to 5.
        /// </summary>
        [Serializable()]
        public class Material_orthotropic_plastic_weld_surface : Material
        {
            public double Ex { get; private set; }
            public double Ey { get; private set; }
            public double Gyz { get; private set; }
            public double Gxz { get; private set; }
            public double Gxy { get; private set; }
            public double poisson_xy { get; private set; }
            public double specific_weight { get; private set; }
            public double thermal_coef_x { get; private set; }
            public double thermal_coef_y { get; private set; }
            public double hardening_x { get; private set; }
            public double hardening_y { get; private set; }
            public double yield_strength_equivalent { get; private set; }
            public double yield_strength_x { get; private set; }

            /// <summary>
            /// The initializers 1, 3, 3 and the default 0 of parameter_x_xz survive only in the
            /// parameterless constructor; the record-based constructor overwrites all four.
            /// </summary>
            public double parameter_x { get; private set; } = 1.0;
            public double parameter_xz { get; private set; } = 3.0;
            public double parameter_xy { get; private set; } = 3.0;
            public double parameter_x_xz { get; private set; }

            public bool linear { get; private set; }

            public Material_orthotropic_plastic_weld_surface()
            {
            }

            /// <summary>
            /// Copies the record, replaces an exact zero in Ey or Gyz, then checks the four
            /// parameters in order and throws on the first one out of range, so the exception
            /// prevents the object from being returned.
            /// </summary>
            public Material_orthotropic_plastic_weld_surface(SolverMi.XML.material_orthotropic_plastic_weld_surface rim, int i) : base(rim, i)
            {
                Ex = rim.elasticity_modulus_x;

                // An exact zero becomes 1e-8 so the stored modulus is small but non-zero; a
                // negative value does not match this test and is copied as given.
                if (rim.elasticity_modulus_y != 0)
                {
                    Ey = rim.elasticity_modulus_y;
                }
                else
                {
                    Ey = 0.00000001;
                }

                // Same substitution for Gyz; Gxz and Gxy get no such replacement and may stay
                // zero.
                if (rim.shear_modulus_yz != 0)
                {
                    Gyz = rim.shear_modulus_yz;
                }
                else
                {
                    Gyz = 0.00000001;
                }

                Gxz = rim.shear_modulus_xz;
                Gxy = rim.shear_modulus_xy;
                poisson_xy = rim.poisson_ratio_xy;
                specific_weight = rim.specific_weight;
                thermal_coef_x = rim.thermal_expansion_coefficient_x;
                thermal_coef_y = rim.thermal_expansion_coefficient_y;
                hardening_x = rim.hardening_modulus_x;
                hardening_y = rim.hardening_modulus_y;
                yield_strength_equivalent = rim.yield_strength_equivalent;
                yield_strength_x = rim.yield_strength_x;
                // Each parameter is assigned first and checked right after, so the exception
                // message reports the stored value.
                parameter_x = rim.parameter_x;

                // Both bounds are inclusive: 0 and 5 pass, while -0.1 or 5.1 throws a plain
                // Exception naming the parameter and its value.
                if (parameter_x < 0 || parameter_x > 5)
                {
                    throw new Exception("Parameter_X = " + parameter_x.ToString() + " out of range <0, 5>.");
                }

                parameter_xz = rim.parameter_xz;

                // Same closed range as parameter_x.
                if (parameter_xz < 0 || parameter_xz > 5)
                {
                    throw new Exception("Parameter_XZ = " + parameter_xz.ToString() + " out of range <0, 5>.");
                }

                parameter_xy = rim.parameter_xy;

                // Same closed range check for the xy parameter.
                if (parameter_xy < 0 || parameter_xy > 5)
                {
                    throw new Exception("Parameter_XY = " + parameter_xy.ToString() + " out of range <0, 5>.");
                }

                parameter_x_xz = rim.parameter_x_xz;

                // Last check; only after it passes is the optional linear flag read.
                if (parameter_x_xz < 0 || parameter_x_xz > 5)
                {
                    throw new Exception("Parameter_X_XZ = " + parameter_x_xz.ToString() + " out of range <0, 5>.");
                }

                if (rim.only_linear_elasticSpecified)
                {
                    linear = rim.only_linear_elastic;
                }
            }

            /// <summary>
            /// Scales the stored moduli, a substituted value included, so Ey = 1e-8 with factor 2
            /// becomes 2e-8; yield strengths and the four parameters are untouched.
            /// </summary>
            public override void Modify(StructureModification.MaterialModification.MaterialModificationFactor m)
            {
                Ex *= m.factor_E_G;
                Ey *= m.factor_E_G;
                Gyz *= m.factor_E_G;
                Gxz *= m.factor_E_G;
                Gxy *= m.factor_E_G;
            }
        }

        /// <summary>
        /// Orthotropic plastic surface model whose strength data come in one of two forms, scalar
        /// strengths or per-direction stress-strain diagrams, held behind one base-typed property;
        /// it declares no parameterless constructor.
        /// </summary>
        [Serializable()]
        public class Material_orthotropic_plastic_rankine_hill_surface : Material
        {
            public double Ex { get; private set; }
            public double Ey { get; private set; }
            public double Gyz { get; private set; }
            public double Gxz { get; private set; }
            public double Gxy { get; private set; }
            public double poisson_xy { get; private set; }
            public double specific_weight { get; private set; }
            public double thermal_coef_x { get; private set; }
            public double thermal_coef_y { get; private set; }
            public bool linear { get; private set; }

            /// <summary>
            /// Holds either a Parameter_rankine_hill_strenth or a Parameter_rankine_hill_diagram;
            /// callers must test the runtime type to reach the form-specific values.
            /// </summary>
            public Parameter_rankine_hill_base parameter { get; private set; }

            [Serializable()]
            public class Parameter_rankine_hill_base
            {
                public double alpha_coefficient { get; private set; }
                public double beta_coefficient { get; private set; }
                public double gamma_coefficient { get; private set; }

                public Parameter_rankine_hill_base(double alpha_coefficient, double beta_coefficient, double gamma_coefficient)
                {
                    this.alpha_coefficient = alpha_coefficient;
                    this.beta_coefficient = beta_coefficient;
                    this.gamma_coefficient = gamma_coefficient;
                }
            }

            [Serializable()]
            public class Parameter_rankine_hill_strenth : Parameter_rankine_hill_base
            {
                public double compressive_fracture_energy_x { get; private set; }
                public double compressive_fracture_energy_y { get; private set; }
                public double compressive_plastic_strain_peak { get; private set; }
                public double tensile_fracture_energy_x { get; private set; }
                public double tensile_fracture_energy_y { get; private set; }
                public double ultimate_compressive_strength_x { get; private set; }
                public double ultimate_compressive_strength_y { get; private set; }
                public double ultimate_tensile_strength_x { get; private set; }
                public double ultimate_tensile_strength_y { get; private set; }

                public Parameter_rankine_hill_strenth(SolverMi.XML.rankine_hill_strength p)
                    : base(p.alpha_coefficient, p.beta_coefficient, p.gamma_coefficient)
                {
                    compressive_fracture_energy_x = p.compressive_fracture_energy_x;
                    compressive_fracture_energy_y = p.compressive_fracture_energy_y;
                    compressive_plastic_strain_peak = p.compressive_plastic_strain_peak;
                    tensile_fracture_energy_x = p.tensile_fracture_energy_x;
                    tensile_fracture_energy_y = p.tensile_fracture_energy_y;
                    ultimate_compressive_strength_x = p.ultimate_compressive_strength_x;
                    ultimate_compressive_strength_y = p.ultimate_compressive_strength_y;
                    ultimate_tensile_strength_x = p.ultimate_tensile_strength_x;
                    ultimate_tensile_strength_y = p.ultimate_tensile_strength_y;
                }
            }

            [Serializable()]
            public class Parameter_rankine_hill_diagram : Parameter_rankine_hill_base
            {
                public Function diagram_strain_x { get; private set; }
                public Function diagram_strain_y { get; private set; }

                public Parameter_rankine_hill_diagram(SolverMi.XML.rankine_hill_diagram p)
                    : base(p.alpha_coefficient, p.beta_coefficient, p.gamma_coefficient)
                {
                    diagram_strain_x = new Function(p.diagram_stress_strain_x);
                    diagram_strain_y = new Function(p.diagram_stress_strain_y);
                }
            }

            /// <summary>
            /// Copies the elastic values, reads the optional linear flag, and last selects the
            /// parameter form from the record's parameters object; an unknown form throws from
            /// there.
            /// </summary>
            public Material_orthotropic_plastic_rankine_hill_surface(SolverMi.XML.material_orthotropic_plastic_rankine_hill_surface rim, int i) : base(rim, i)
            {
                Ex = rim.elasticity_modulus_x;
                Ey = rim.elasticity_modulus_y;
                Gyz = rim.shear_modulus_yz;
                Gxz = rim.shear_modulus_xz;
                Gxy = rim.shear_modulus_xy;
                poisson_xy = rim.poisson_ratio_xy;
                specific_weight = rim.specific_weight;
                thermal_coef_x = rim.thermal_expansion_coefficient_x;
                thermal_coef_y = rim.thermal_expansion_coefficient_y;

                if (rim.only_linear_elasticSpecified)
                {
                    linear = rim.only_linear_elastic;
                }

                parameter = AddRankineHillParameters(rim.parameters);
            }

            /// <summary>
            /// Only the moduli are scaled; the diagrams and strengths inside parameter keep their
            /// values, unlike the isotropic models whose diagram is passed to
            /// Material.ModifyDiagram.
            /// </summary>
            public override void Modify(StructureModification.MaterialModification.MaterialModificationFactor m)
            {
                Ex *= m.factor_E_G;
                Ey *= m.factor_E_G;
                Gyz *= m.factor_E_G;
                Gxz *= m.factor_E_G;
                Gxy *= m.factor_E_G;
            }

            /// <summary>
            /// Chooses the wrapper by the runtime type of the XML parameters: diagram records are
            /// tried first, then strength records, and any other subtype throws an Exception whose
            /// message carries the type name.
            /// </summary>
            private static Parameter_rankine_hill_base AddRankineHillParameters(SolverMi.XML.rankine_hill_parameters_base p)
            {
                Parameter_rankine_hill_base parameters;
                SolverMi.XML.rankine_hill_diagram d;
                SolverMi.XML.rankine_hill_strength s;

                // The as cast yields null for a non-matching type, so each condition tests and
                // casts in one step and the branch receives the typed record.
                if ((d = p as SolverMi.XML.rankine_hill_diagram) != null)
                {
                    parameters = new Parameter_rankine_hill_diagram(d);
                }
                else if ((s = p as SolverMi.XML.rankine_hill_strength) != null)
                {
                    parameters = new Parameter_rankine_hill_strenth(s);
                }
                else
                {
                    throw (new Exception("Unknown rankine hill parametrs :  \"" + p.GetType().ToString() + "\"!"));
                }

                return parameters;
            }
        }
        #endregion

        /// <summary>
        /// Isotropic damage model holding a stress-strain diagram, tension stiffening data, a
        /// reference element size and the linear switch, all read from its record.
        /// </summary>
        [Serializable()]
        public class Material_isotropic_damage_mazars : Material_isotropic_base
        {
            public Function diagram { get; private set; }
            public TensionStiffening tension_stiffening { get; private set; }
            /// <summary>
            /// Copied from reference_element_size without any range check.
            /// </summary>
            public double ref_elem_size { get; private set; }
            public bool linear { get; private set; }

            public Material_isotropic_damage_mazars()
            {
            }

            /// <summary>
            /// Reads the diagram and element size, then the optional linear flag, and wraps the
            /// tension stiffening data last.
            /// </summary>
            public Material_isotropic_damage_mazars(SolverMi.XML.material_isotropic_damage_mazars rim, int i, MaterialViscoParameters mvp) : base(rim, i, mvp)
            {
                diagram = new Function(rim.diagram_stress_strain);
                ref_elem_size = rim.reference_element_size;

                if (rim.only_linear_elasticSpecified)
                {
                    linear = rim.only_linear_elastic;
                }

                // TensionStiffening receives the record's tension_stiffening object as is.
                tension_stiffening = new TensionStiffening(rim.tension_stiffening);
            }

            /// <summary>
            /// Scales the base properties and the diagram; ref_elem_size and tension_stiffening are
            /// left as read.
            /// </summary>
            public override void Modify(StructureModification.MaterialModification.MaterialModificationFactor m)
            {
                base.Modify(m);

                Material.ModifyDiagram(m, diagram);
            }
        }

        /// <summary>
        /// Damage model built the same way as the Mazars model, from its own record type.
        /// </summary>
        [Serializable()]
        public class Material_isotropic_damage_faria : Material_isotropic_base
        {
            public Function diagram { get; private set; }
            public TensionStiffening tension_stiffening { get; private set; }
            public double ref_elem_size { get; private set; }
            public bool linear { get; private set; }

            public Material_isotropic_damage_faria()
            {
            }

            /// <summary>
            /// Same order as the Mazars constructor: diagram, element size, optional linear flag,
            /// tension stiffening.
            /// </summary>
            public Material_isotropic_damage_faria(SolverMi.XML.material_isotropic_damage_faria rim, int i, MaterialViscoParameters mvp)
                : base(rim, i, mvp)
            {
                diagram = new Function(rim.diagram_stress_strain);
                ref_elem_size = rim.reference_element_size;

                if (rim.only_linear_elasticSpecified)
                {
                    linear = rim.only_linear_elastic;
                }

                tension_stiffening = new TensionStiffening(rim.tension_stiffening);
            }

            /// <summary>
            /// Base modification first, then the diagram; the element size and tension stiffening
            /// stay unchanged.
            /// </summary>
            public override void Modify(StructureModification.MaterialModification.MaterialModificationFactor m)
            {
                base.Modify(m);

                Material.ModifyDiagram(m, diagram);
            }
        }

        [Serializable()]
        public partial class Material_isotropic_anisotropic_damage_concrete : Material_isotropic_base
        {
            /// <summary>
            /// Same members as the other damage models: diagram, tension stiffening, reference
            /// element size and linear switch.
            /// </summary>
            public Function diagram { get; private set; }
            public TensionStiffening tension_stiffening { get; private set; }
            public double ref_elem_size { get; private set; }
            public bool linear { get; private set; }

            /// <summary>
            /// Sets nothing, so the four members hold null, null, zero and false.
            /// </summary>
            public Material_isotropic_anisotropic_damage_concrete()
            {
            }
        }
    }
}
