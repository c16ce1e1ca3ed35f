/*
 * Both methods classify analysis.settings by its runtime type and return a short code for it:
 * GetFemBaseType gives an integer and GetCharacteristicLetter gives a one-letter string. Both use
 * the same type switch. For static settings they also branch on geometric_nonlinearity and
 * Physical_nonlinearity(). Any settings type or enum value not listed throws, with the offending
 * value serialized to JSON in the message. GetCharacteristicLetter also takes an optional loads
 * argument, and a MassLoads instance forces its result to "D".
 */
using Newtonsoft.Json;
using SolverM;
using SolverMc;
using SolverMi;
using static SolverMi.XML;
using System;
using System.Windows;

namespace SolverM {
    public partial class VelkaData {
        public partial class AnalysisTask : Task {
            /// <summary>
            /// A static analysis with any nonlinearity (large deformations, second order, or linear
            /// geometry with physical nonlinearity) yields 3, or 16 when save_each_increment is
            /// set; a fully linear one yields 1. For example, Linear with no physical nonlinearity
            /// and save_each_increment true still yields 1, because the flag is only read in the
            /// nonlinear branches.
            /// </summary>
            public int GetFemBaseType() {
                // Every case below either assigns ret or throws, so this initial 0 is never
                // returned.
                int ret = 0; // default type
                switch (analysis.settings) {
                    case StaticAnalysisSettings st:
                        switch (st.geometric_nonlinearity) {
                            case geometric_nonlinearity.LargeDeformations:
                                ret = 3;
                                if (st.save_each_increment)
                                    ret = 16;
                                break;

                            case geometric_nonlinearity.Linear:
                                if (st.Physical_nonlinearity()) {
                                    ret = 3;
                                    if (st.save_each_increment)
                                        ret = 16;
                                }
                                else
                                    ret = 1;
                                break;

                            case geometric_nonlinearity.SecondOrder:
                                ret = 3;
                                if (st.save_each_increment)
                                    ret = 16;
                                break;

                            default:
                                // The unrecognized enum value is serialized into the message so
                                // the failing input can be identified.
                                throw new Exception("Unknown geometric nonlinearity!!! " + JsonConvert.SerializeObject(st.geometric_nonlinearity, Formatting.None));
                                
                        }
                        break;

                    // The discard pattern matches on type alone, so the other four kinds map to
                    // fixed codes.
                    case ModalAnalysis _:
                        ret = 7;
                        break;

                    case LinearStabilityAnalysis _:
                        ret = 8;
                        break;

                    case SpectralAnalysis _:
                        ret = 17;
                        break;

                    case TimeAnalysis _:
                        ret = 11;
                        break;

                    default:
                        throw new Exception("Unknown analysis type!!! " + JsonConvert.SerializeObject(analysis.settings, Formatting.None));
                        
                }

                return ret;
            }

            /// <summary>
            /// Static nonlinear gives "N" and static linear gives "". Modal gives "D". Stability
            /// and spectral give "". Time analyses give "T", except ModalTimeAnalysis, which gives
            /// "".
            /// </summary>
            public string GetCharacteristicLetter(Loads loads = null) {
                string ret = string.Empty;
                switch (analysis.settings) {
                    case StaticAnalysisSettings st:
                        switch (st.geometric_nonlinearity) {
                            case geometric_nonlinearity.LargeDeformations:
                                ret = "N";
                                break;

                            case geometric_nonlinearity.Linear:
                                if (st.Physical_nonlinearity())
                                    ret = "N";
                                else
                                    ret = "";
                                break;

                            case geometric_nonlinearity.SecondOrder:
                                ret = "N";
                                break;

                            default:
                                throw new Exception("Unknown geometric nonlinearity!!! " + JsonConvert.SerializeObject(st.geometric_nonlinearity, Formatting.None));
                                
                        }

                        break;

                    case ModalAnalysis _:
                        ret = "D";
                        break;

                    case LinearStabilityAnalysis _:
                        ret = "";
                        break;

                    case SpectralAnalysis _:
                        ret = "";
                        break;

                    case TimeAnalysis _:
                        // The case has already matched TimeAnalysis, so the cast always succeeds;
                        // only the nested ModalTimeAnalysis subtype is given an empty letter.
                        ret = (analysis.settings as TimeAnalysis) is TimeAnalysis.ModalTimeAnalysis ? "" : "T";
                        break;

                    default:
                        throw new Exception("Unknown analysis type!!! " + JsonConvert.SerializeObject(analysis.settings, Formatting.None));
                        
                }

                // This check runs after the switch, so an unknown settings type still throws even
                // when MassLoads is passed. Otherwise MassLoads overrides any letter, so a linear
                // static analysis returns "D".
                if ((loads is not null) && (loads is MassLoads))
                    ret = "D";

                return ret;
            }
        }
    }
}
