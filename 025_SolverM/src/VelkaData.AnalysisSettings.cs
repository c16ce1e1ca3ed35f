/*
 * Holds the identity and type dispatch shared by every analysis setting, plus the limit-value
 * model used by nonlinear stability. id is the current identifier, ix is the position in the
 * settings list, and idOrg keeps the identifier from before the first SetId call. The query
 * methods test the runtime type of this and forward to the matching subclass member, or return a
 * neutral default when the type has nothing to offer. TryCreateLimitValue turns the XML
 * limit_value into a LimitNodalDeformation, and GetProString renders it as a LIMIT_VAL line.
 */
using System;

namespace SolverM
{
    public partial class VelkaData
    {

        [Serializable]
        public class AnalysisSettings
        {

            [Serializable]
            public class LimitValue
            {
                /// <summary>
                /// Returns an empty string for any limit value other than LimitNodalDeformation.
                /// The derived GetProString is declared with the same signature instead of as an
                /// override, so the call must go through the typed variable limit_nodal_deformation
                /// to reach the derived version.
                /// </summary>
                public string GetProString()
                {
                    string proString = string.Empty;
                    if (this is LimitNodalDeformation limit_nodal_deformation)
                        proString = limit_nodal_deformation.GetProString();

                    return proString;
                }

                /// <summary>
                /// Returns false with limitValue null when ns or ns.limit_value is null. Returns
                /// true for a limit_nodal_deformation and throws for every other limit_value type,
                /// so a non-null limit_value never produces false.
                /// </summary>
                public static bool TryCreateLimitValue(SolverMi.XML.nonlinear_stability ns, out LimitValue limitValue)
                {

                    // Maps each of the eight XML directions one to one onto the solver's direction
                    // enum. Any other value throws instead of falling back to a default.
                    direction ConvertLimitValueDirection(SolverMi.XML.limit_value_direction e)
                    {
                        direction direction;
                        switch (e)
                        {
                            case SolverMi.XML.limit_value_direction.X: direction = direction.x; break;
                            case SolverMi.XML.limit_value_direction.Y: direction = direction.y; break;
                            case SolverMi.XML.limit_value_direction.Z: direction = direction.z; break;
                            case SolverMi.XML.limit_value_direction.PHI_X: direction = direction.phi_x; break;
                            case SolverMi.XML.limit_value_direction.PHI_Y: direction = direction.phi_y; break;
                            case SolverMi.XML.limit_value_direction.PHI_Z: direction = direction.phi_z; break;
                            case SolverMi.XML.limit_value_direction.TOTAL_TRANSLATION: direction = direction.translation; break;
                            case SolverMi.XML.limit_value_direction.TOTAL_ROTATION: direction = direction.rotation; break;
                            default: throw new Exception("Unknown limit_value_direction " + e.ToString());
                        }
                        return direction;
                    }
                    bool convert = false;
                    limitValue = null;
                    if (ns != null && ns.limit_value != null)
                    {
                        direction direction;
                        // Node
                        int nodeId;


                        // The XML class and the solver class are both named
                        // limit_nodal_deformation, so the pattern variable here holds the XML
                        // object.
                        if (ns.limit_value is SolverMi.XML.limit_nodal_deformation limit_nodal_deformation)
                        {
                            direction = ConvertLimitValueDirection(limit_nodal_deformation.direction);
                            // When nodeSpecified is false the node id stays 0. ConvertUint is used
                            // only when the XML actually carries a node.
                            nodeId = 0;
                            if (limit_nodal_deformation.nodeSpecified)
                                nodeId = ConvertUint(limit_nodal_deformation.node);
                            limitValue = new LimitNodalDeformation(nodeId, direction, limit_nodal_deformation.value);
                            convert = true;
                        }
                        else
                        {
                            throw new Exception($"Limit value type {ns.limit_value.GetType().ToString()} is not implemented yet!");
                        }
                    }
                    return convert;
                }
            }
            [Serializable]
            public class LimitNodalDeformation : LimitValue
            {
                public int nodeId;
                public direction direction;
                public double value;

                public LimitNodalDeformation(int nodeId, direction direction, double value)
                {
                    this.nodeId = nodeId;
                    this.direction = direction;
                    this.value = value;
                }
                /// <summary>
                /// DirectionToPro throws for a direction outside the eight mapped ones, so this
                /// method can throw instead of returning an empty string.
                /// </summary>
                public string GetProString()
                {
                    string proString = string.Empty;
                    if (this != null)
                    {
                        // The line has the form "LIMIT_VAL = NOD, UX, 12, 0.05". value is written
                        // with the invariant culture, so the decimal separator is always a point
                        // whatever the machine's culture setting.
                        proString = $"LIMIT_VAL = NOD, {DirectionToPro()}, {nodeId.ToString()}, {value.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
                    }
                    return proString;
                }
                /// <summary>
                /// Gives the solver token for the direction: UX, UY, UZ for translations along an
                /// axis, RX, RY, RZ for rotations, UR for total translation and RR for total
                /// rotation.
                /// </summary>
                private string DirectionToPro()
                {
                    string value;
                    switch (direction)
                    {
                        case direction.x: value = "UX"; break;
                        case direction.y: value = "UY"; break;
                        case direction.z: value = "UZ"; break;
                        case direction.phi_x: value = "RX"; break;
                        case direction.phi_y: value = "RY"; break;
                        case direction.phi_z: value = "RZ"; break;
                        case direction.translation: value = "UR"; break;
                        case direction.rotation: value = "RR"; break;
                        default: throw new Exception("Unknown LimitValue direction " + direction.ToString());
                    }
                    return value;
                }
            }

            // Protected - common setter
            public int? idOrg { get; protected set; }

            // Public, common setter
            public int id { get; protected set; }

            // Position
            public int ix { get; protected set; }

            // Kosntructor
            public AnalysisSettings() { }
            /// <summary>
            /// The checked cast throws OverflowException when AS.id does not fit in an int, instead
            /// of wrapping to a negative id.
            /// </summary>
            public AnalysisSettings(SolverMi.XML.analysis_setting_base AS, int index)
            {
                this.id = checked((int)AS.id);
                this.ix = index;

            }
            public AnalysisSettings(int id, int index)
            {
                this.id = id;
                this.ix = index;
            }

            /// <summary>
            /// Overwrites idOrg unconditionally, unlike SetId, which sets it only once.
            /// </summary>
            public void SetIdOrg(int id)
            {
                this.idOrg = id;
            }
            /// <summary>
            /// The first call saves the current id as idOrg and later calls leave it alone.
            /// Example: with id 5, SetId(-1) gives idOrg 5 and id -1; a further SetId(-2) gives id
            /// -2 and keeps idOrg 5.
            /// </summary>
            public void SetId(int id)
            {
                if (this.idOrg == null)
                    this.idOrg = this.id;
                this.id = id;
            }
            public void SetIx(int ix)
            {
                this.ix = ix;
            }
            /// <summary>
            /// A StaticAnalysisUnitLoad returns the settings object it carries, and every other
            /// type returns itself.
            /// </summary>
            public AnalysisSettings GetSettings()
            {
                if (this is StaticAnalysisUnitLoad)
                {
                    var derivedInstance = (StaticAnalysisUnitLoad)this;
                    return derivedInstance.settings;
                }
                return this;
            }
            /// <summary>
            /// The test is an exact type match, so a subclass of StaticAnalysis gets 1. A
            /// StaticAnalysis whose load_factor is null also gets 1.
            /// </summary>
            public double LoadFactor()
            {
                double intFac = 1;
                if (GetType() == typeof(VelkaData.StaticAnalysis))
                {
                    VelkaData.StaticAnalysis setting = (VelkaData.StaticAnalysis)this;
                    if (setting.load_factor != null)
                        intFac = Convert.ToDouble(setting.load_factor);
                }
                return intFac;
            }
            /// <summary>
            /// Returns an empty string for types not listed. Because the tests use is, an object
            /// matching several types takes the first branch in this order.
            /// </summary>
            public string GetResultExt()
            {
                string resultExt = "";
                if (this is NonlinearStabilityAnalysis asNLBASIC)
                    resultExt = asNLBASIC.GetResultExt();
                else if (this is LinearStabilityAnalysis assLBASIC)
                    resultExt = assLBASIC.GetResultExt();
                else if (this is StaticAnalysis assSAE)
                    resultExt = assSAE.GetResultExt();
                else if (this is ModalAnalysis assMA)
                    resultExt = assMA.GetResultExt();
                else if (this is SpectralAnalysis assSpct)
                    resultExt = assSpct.GetResultExt();

                return resultExt;
            }
            /// <summary>
            /// StaticAnalysisUnitLoad is tested before StaticAnalysis so that it maps to
            /// Static_unit. Both stability types map to Stability, and an unlisted type throws
            /// instead of defaulting to Static.
            /// </summary>
            public analysis_type GetAnalysisType()
            {
                analysis_type result = analysis_type.Static;

                if (this is StaticAnalysisUnitLoad) result = analysis_type.Static_unit;
                else if (this is LinearStabilityAnalysis || this is NonlinearStabilityAnalysis) result = analysis_type.Stability;
                else if (this is StaticAnalysis) result = analysis_type.Static;
                else if (this is ModalAnalysis) result = analysis_type.Modal;
                else if (this is SpectralAnalysis) result = analysis_type.Spectral;
                else if (this is TimeAnalysis) result = analysis_type.Time;
                else throw new Exception($"Unknown Analysis {ToString()}.");

                return result;
            }
            /// <summary>
            /// Only types that carry a reactivation_member are forwarded. Linear stability, modal,
            /// spectral and other TimeAnalysis types return false with reduct_factor NaN. Newmark
            /// and explicit analyses are tested before the general TimeAnalysis branch, and an
            /// unlisted type throws with its JSON form in the message.
            /// </summary>
            public bool ContainsExcludeSoftening(out double reduct_factor)
            {
                bool result = false;
                reduct_factor = double.NaN;
                if (this is NonlinearStabilityAnalysis asNL)
                {
                    result = Reactivation_members.ContainsExcludeSoftening(asNL.reactivation_member, out reduct_factor);
                }
                else if (this is LinearStabilityAnalysis)
                { }
                else if (this is StaticAnalysis asSAE)
                {
                    result = Reactivation_members.ContainsExcludeSoftening(asSAE.reactivation_member, out reduct_factor);
                }
                else if (this is StaticAnalysisUnitLoad singLoad)
                {
                    result = Reactivation_members.ContainsExcludeSoftening(singLoad.reactivation_member, out reduct_factor);
                }
                else if (this is ModalAnalysis)
                { }
                else if (this is SpectralAnalysis)
                { }
                else if (this is TimeAnalysis.NewmarkNonlinearAnalysis asN)
                {
                    result = Reactivation_members.ContainsExcludeSoftening(asN.reactivation_member, out reduct_factor);
                }
                else if (this is TimeAnalysis.ExplicitAnalysis asE)
                {
                    result = Reactivation_members.ContainsExcludeSoftening(asE.reactivation_member, out reduct_factor);
                }
                else if (this is TimeAnalysis)
                { }
                else
                    throw new Exception("Unknow type " + Newtonsoft.Json.JsonConvert.SerializeObject(this));

                return result;
            }
            /// <summary>
            /// Returns null for every type other than StaticAnalysis.
            /// </summary>
            public StructureModification.MemberModification.Code GetMembersCode()
            {
                StructureModification.MemberModification.Code memberModification = null;
                if (this is StaticAnalysis staticAnalysis)
                    memberModification = staticAnalysis.members_code;
                return memberModification;
            }

        }

    }


}
