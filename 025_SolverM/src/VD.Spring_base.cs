/*
 * Models the spring components that supports, subsoils and hinges are built from. Each is a
 * Spring_base carrying a direction, a state flag and an optional cumulative modification factor.
 * Spring_linear adds a stiffness c or a rigid flag and checks that the two are not both given.
 * Every nonlinear kind derives from Spring_linear, so code that tests for Spring_linear also
 * accepts them. Kinds driven by a diagram register a Function in VD.functions and keep the
 * reported index plus one as their function number. Friction, scaffold and inefficacy kinds read
 * extra values from their XML input type and throw on a variant they do not handle.
 */
using System;
using System.Linq;
using static SolverMi.XML;

namespace SolverM {
    public partial class VelkaData {
        [Serializable]
        public class Spring_base {
            public direction direction { get; private set; }
            /// <summary>
            /// Every spring starts Active; the enum below stores Off as -1 and New as 1 in an
            /// sbyte.
            /// </summary>
            public e_stav stav = e_stav.Active;
            public double? modified { get; private set; }
            public void SetDirection(direction direction) {
                this.direction = direction;
            }
            /// <summary>
            /// modified stays null until the first change and then holds the product of all factors
            /// passed in, so it reads as the total scaling against the first value.
            /// </summary>
            public void ModifyIndication(double coef = 1) {
                // Example: ModifyC from c = 1000 to 2000 passes 2, giving 2; a later change to 500
                // passes 0.25, giving 0.5, which equals 500 / 1000.
                modified = modified.HasValue ? modified.Value * coef : coef;
            }
            /// <summary>
            /// Only a dof_7 spring can count as free. Any Spring_nonlinear, including all its
            /// subclasses, returns false because the empty branch leaves the flag unset.
            /// </summary>
            public bool IsWarpingAndFree(double limitStiffness = 1e-3) {
                bool isNearlyFree = false;
                if (direction == direction.dof_7) {
                    if (this is Spring_nonlinear) {
                    }
                    else {
                        Spring_linear lin = this as Spring_linear;
                        if (lin != null) {
                            // A set rigid flag decides on its own, and the spring is free when
                            // rigid is false. Otherwise a c of at most limitStiffness counts as
                            // free: 5e-4 against the default 1e-3 gives true, while a NaN c fails
                            // the comparison and gives false.
                            isNearlyFree = lin.rigid.HasValue ? !lin.rigid.Value : lin.c <= limitStiffness;
                        }
                    }
                }
                return isNearlyFree;
            }
            /// <summary>
            /// Backed by sbyte so the state keeps the explicit values -1, 0 and 1.
            /// </summary>
            public enum e_stav : sbyte {
                Off = -1,
                Active = 0,
                New = 1
            }
        }

        [Serializable]
        public class Spring_Add : Spring_base {
            /// <summary>
            /// Carries only a direction. Having no c or rigid, it is skipped by Spring_linear
            /// checks and stiffness scaling.
            /// </summary>
            public Spring_Add(direction direction) {
                this.SetDirection(direction);
            }
        }

        [Serializable]
        public class Spring_linear : Spring_base {
            /// <summary>
            /// Stays NaN until a stiffness is supplied, so an unspecified value can be told apart
            /// from zero.
            /// </summary>
            public double c { get; private set; } = double.NaN;
            public bool? rigid { get; private set; }

            public Spring_linear(spring_base RS, direction direction) {
                SetDirection(direction);
                // rigid is copied from the input before the check, and c is read only when the
                // input marks its value as specified.
                rigid = RS.rigid;
                if (RS.valueSpecified) {
                    c = RS.value;
                }
                // An input that is rigid and also gives a value is rejected; rigid with no value,
                // or a value without rigid, passes.
                if(RS.rigid && RS.valueSpecified) { throw new Exception("Wrong data select rigid = false or not set c value."); }
            }
            public Spring_linear(direction direction, double? c = null, bool? rigid = null) {
                SetDirection(direction);
                this.rigid = rigid;
                if (c != null) {
                    this.c = c.Value;
                }
                // c may be null or NaN while rigid is true; only a real number together with rigid
                // true throws. This lets callers rebuild a rigid spring by passing NaN.
                if(rigid != null && rigid.Value == true && c != null && !double.IsNaN(c.Value)) { throw new Exception("Wrong data select rigid = false or not set c value."); }
            }
            public void SetRigid(bool rigid) {
                this.rigid = rigid;
            }
            public void ModifyC(double c) {
                // The ratio is taken against the old c before it is overwritten. When the old c is
                // zero, negative or NaN the comparison fails and factor 0 is recorded, so modified
                // becomes 0.
                ModifyIndication(this.c > 0 ? c / this.c : 0);
                this.c = c;
            }
        }

        [Serializable]
        public class Spring_nonlinear : Spring_linear {
            /// <summary>
            /// Both constructors only forward to Spring_linear, so the rigid/value check applies to
            /// every nonlinear kind too.
            /// </summary>
            public Spring_nonlinear(spring_base RS, direction Idirection) : base(RS, Idirection) { }
            public Spring_nonlinear(direction direction, double? c, bool rigid) : base(direction, c, rigid) { }
        }

        [Serializable]
        public class Spring_weld : Spring_nonlinear {
            public double limit_stress { get; private set; }
            public double Ep { get; private set; }
            public Spring_weld(direction direction, double? c, bool rigid, double limit_stress, double Ep) : base(direction, c, rigid) {
                this.limit_stress = limit_stress;
                // Limits of 1 or below, such as 0.5, throw; the assignment before the check has no
                // lasting effect because construction fails.
                if(limit_stress <= 1) { throw new Exception("Limit stress = " + limit_stress + " is too low."); }
                this.Ep = Ep;
            }
        }

        [Serializable]
        public partial class Spring_function : Spring_nonlinear {
            /// <summary>
            /// Registers the diagram f and keeps its one-based number, as Spring_2functions does.
            /// </summary>
            public Spring_function(Function f, direction direction, direction? dependent_on_force, bool? coupled, VelkaData VD, double? c, bool rigid) : base(direction, c, rigid) {
                this.dependent_on_force = dependent_on_force;
                this.coupled = coupled;
                // i starts at 0 before AddFunction receives it by reference, and the value it
                // holds afterwards is the base for nfunction.
                int i = 0;
                VD.functions.AddFunction(f, ref i);
                nfunction = i + 1;
            }
            public direction? dependent_on_force { get; private set; }
            public int? nfunction { get; private set; }
            public bool? coupled { get; private set; }
        }

        [Serializable]
        public class Spring_2functions : Spring_nonlinear {
            public Spring_2functions(direction direction, double? c, bool rigid, direction? dependent_direction, Function f1, Function f2, VelkaData VD) : base(direction, c, rigid) {
                // Without a dependent direction, dependent_on_force stays null.
                if(dependent_direction != null) {
                    dependent_on_force = dependent_direction.Value;
                }
                int f1i = 0;
                VD.functions.AddFunction(f1, ref f1i);
                this.f1 = f1i + 1;
                // The second registration starts from the index reported for f1, not from 0; each
                // stored number is its reported index plus one.
                int f2i = f1i;
                VD.functions.AddFunction(f2, ref f2i);
                this.f2 = f2i + 1;
            }
            public direction? dependent_on_force { get; private set; }
            public int f1 { get; private set; }
            public int f2 { get; private set; }
        }

        [Serializable]
        public class Spring_inefficacy : Spring_nonlinear {
            public Spring_inefficacy(spring_base RS, direction Idirection, VelkaData VD) : base(RS, Idirection) {
                int i = 0;
                // This cast throws InvalidCastException when the input is not a spring_inefficacy,
                // after the base constructor has already run.
                spring_inefficacy O = (spring_inefficacy)RS;
                // The two single-sided cases register a Function built from the input and keep its
                // number. The two all-inactive cases store only the type and leave nfunction null.
                switch (O.inefficacy_type) {
                    case spring_inefficacy_type.INACTIVE_IF_NEGATIVE_FORCE:
                        type = sup_inefficacy_type.Ineffective_In_Tension;
                        VD.functions.AddFunction(new Function(O), ref i);
                        nfunction = i + 1;
                        return;
                    case spring_inefficacy_type.INACTIVE_ALL_IF_NEGATIVE_FORCE:
                        type = sup_inefficacy_type.All_Ineffective_In_Tension;
                        return;
                    case spring_inefficacy_type.INACTIVE_IF_POSITIVE_FORCE:
                        type = sup_inefficacy_type.Ineffective_In_Compresion;
                        VD.functions.AddFunction(new Function(O), ref i);
                        nfunction = i + 1;
                        return;
                    case spring_inefficacy_type.INACTIVE_ALL_IF_POSITIVE_FORCE:
                        type = sup_inefficacy_type.All_Ineffective_In_Compresion;
                        return;
                    default:
                        throw new Exception("Unknown spring inefficacy type: \"" + O.inefficacy_type.GetType().ToString() + "\".");
                }
            }
            public int? nfunction { get; private set; }
            public sup_inefficacy_type? type { get; private set; }
        }
        [Serializable]
        public class Hinge_inefficacy : Spring_nonlinear {
            public Hinge_inefficacy(spring_base RS, direction Idirection, VelkaData VD) : base(RS, Idirection) {
                int i = 0;
                spring_inefficacy O = (spring_inefficacy)RS;
                // Hinges accept only the two single-sided kinds; the all-inactive kinds reach the
                // default branch and throw.
                switch (O.inefficacy_type) {
                    case spring_inefficacy_type.INACTIVE_IF_NEGATIVE_FORCE:
                        type = sup_inefficacy_type.Ineffective_In_Tension;
                        VD.functions.AddFunction(new Function(O), ref i);
                        nfunction = i + 1;
                        return;
                    case spring_inefficacy_type.INACTIVE_IF_POSITIVE_FORCE:
                        type = sup_inefficacy_type.Ineffective_In_Compresion;
                        VD.functions.AddFunction(new Function(O), ref i);
                        nfunction = i + 1;
                        return;
                    default:
                        throw new Exception("Unknown spring inefficacy type: \"" + O.inefficacy_type.GetType().ToString() + "\".");
                }
            }
            public int? nfunction { get; private set; }
            public sup_inefficacy_type? type { get; private set; }
        }

        [Serializable]
        public class Spring_inefficacy_subsoil_friction : Spring_inefficacy {
            /// <summary>
            /// The base constructor runs first and casts the input to spring_inefficacy, so this
            /// input type must convert to it. The coefficient is read afterwards.
            /// </summary>
            public Spring_inefficacy_subsoil_friction(spring_inefficacy_definition_friction_in_plane_xy RS, direction Idirection, VelkaData VD) : base(RS, Idirection, VD) {
                coef = RS.coefficient;
            }
            public double coef { get; private set; } = double.NaN;
        }

        [Serializable]
        public class Spring_inefficacy_subsoil_yielding : Spring_inefficacy {
            /// <summary>
            /// The order matches the friction variant: the inefficacy type and any function are set
            /// up before the limit stress is copied.
            /// </summary>
            public Spring_inefficacy_subsoil_yielding(spring_inefficacy_yielding_from_contact_stress RS, direction Idirection, VelkaData VD) : base(RS, Idirection, VD) {
                limit_stress = RS.stress;
            }
            public double limit_stress { get; private set; } = double.NaN;
        }

        [Serializable]
        public class Spring_scaffold_support : Spring_nonlinear {
            public Spring_scaffold_support(ref spring_base RS, direction Idirection) : base(RS, Idirection) {
                switch (RS) {
                    case spring_scaffold RS2:
                        // A gap within 1e-12 of zero is not stored, so gap stays NaN; 1e-13 leaves
                        // NaN while 0.002 is kept.
                        if(Math.Abs(RS2.gap) > 1e-12) { gap = RS2.gap; }
                        exc_0 = RS2.exc_0;
                        exc_max = RS2.exc_max;
                        break;
                    case spring_scaffold_support RS2:
                        if(Math.Abs(RS2.gap) > 1e-12) { gap = RS2.gap; }
                        exc_0 = RS2.exc_0;
                        exc_max = RS2.exc_max;
                        break;
                    default:
                        throw new Exception("Unknown friction support type: \"" + RS.GetType().ToString() + "\".");
                }
            }
            public double gap { get; private set; } = double.NaN;
            public double exc_0 { get; private set; } = double.NaN;
            public double exc_max { get; private set; } = double.NaN;
        }

        [Serializable]
        public class Spring_scaffold_hinge : Spring_nonlinear {
            public Spring_scaffold_hinge(ref spring_scaffold_hinge RS, direction Idirection, VelkaData VD) : base(RS, Idirection) {
                int i = 0;
                // The diagram named by the input is resolved through VD, cast to diagram_xy_base
                // and wrapped in a Function with fixed options. Its reported index plus one
                // becomes nfunction.
                VD.functions.AddFunction(new Function((diagram_xy_base)GetDiagramXYFromBase(VD, RS.diagram_force_displacement), false, false, Function.function_type.Default, false, null, false), ref i);
                nfunction = i + 1;
            }
            /// <summary>
            /// Registers the diagram the same way as the overload above, for the uy_uz input type.
            /// </summary>
            public Spring_scaffold_hinge(ref spring_scaffold_hinge_uy_uz RS, direction Idirection, VelkaData VD) : base(RS, Idirection) {
                int i = 0;
                VD.functions.AddFunction(new Function((diagram_xy_base)GetDiagramXYFromBase(VD, RS.diagram_force_displacement), false, false, Function.function_type.Default, false, null, false), ref i);
                nfunction = i + 1;
            }
            public int nfunction { get; private set; }
        }

        [Serializable]
        public class Spring_friction : Spring_nonlinear {
            public Spring_friction(ref spring_base RS, direction Idirection) : base(RS, Idirection) {
                switch (RS) {
                    case spring_friction_one_force RS2:
                        type = sup_friction_type.OneForce;
                        force_direction = new direction[] { ConvertDirection(RS2.force_direction) };
                        coef = new double[] { RS2.coefficient };
                        break;
                    case spring_friction_two_forces RS2:
                        type = sup_friction_type.TwoForces;
                        // Both arrays are sized from the input lists, and the check below then
                        // requires exactly two directions and two coefficients.
                        force_direction = new direction[RS2.forces_directions.Length];
                        for (int i = 0; i < force_direction.Count(); i++) {
                            force_direction[i] = ConvertDirection(RS2.forces_directions[i]);
                        }
                        coef = new double[RS2.coefficients.Count()];
                        for (int i = 0; i < coef.Count(); i++) {
                            coef[i] = RS2.coefficients[i];
                        }
                        if (force_direction.Count() == 2 && coef.Count() == 2 && force_direction.Count() == coef.Count()) {

                        }
                        else {
                            // Any other count, such as three directions or one coefficient,
                            // rejects the input.
                            throw new Exception("Wrong input for support spring_friction_two_forces.");
                        }
                        break;
                    case spring_friction_resultant RS2:
                        // The resultant kind has one coefficient and no force direction, so
                        // force_direction stays null.
                        type = sup_friction_type.Resultant;
                        coef = new double[] { RS2.coefficient };
                        break;
                    case spring_friction_plane RS2:
                        type = sup_friction_type.Plane;
                        force_direction = new direction[] { ConvertDirection(RS2.force_direction) };
                        coef = new double[] { RS2.coefficient };
                        break;
                    default:
                        throw new Exception("Unknown friction support type: \"" + RS.GetType().ToString() + "\".");
                }
            }
            public sup_friction_type? type { get; private set; }
            public direction[] force_direction { get; private set; }
            public double[] coef { get; private set; }
        }
    } // class VelkaData
} // namespace SolverM
