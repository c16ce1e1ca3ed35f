/*
 * Passes every model member to Elements_1D_member_type together with the shared element, FileTR
 * and 0D contact containers. Each member is sent with a kind code, its reduction factor and the
 * plastic-hinge setting, which is decided once before the loop. Beams pass their nonlinearity,
 * hinges and subsoil, trusses pass nonlinearity and hinges, and cables and springs pass only parts
 * and rotation.
 */
using System;
using static SolverM.VelkaData.FiniteElementData;

namespace SolverM
{
    // data structures for 2D
    public partial class FilPXDS
    {
        [Serializable]
        public partial class FillData
        {


            public static void Elements_1D(VelkaData.Analysis ann, VelkaData.AnalysisSettings an, VelkaData.Members members, Element_1D element_1d, FileTR fileTR, FilePKON.Contact0D contact_0d, VelkaData.Mesh mesh, VelkaData.Materials mat, ElementsSpecialChar ET, MinorTask.TaskInfo taskInfo)
            {
                if (members?.member != null)
                {
                    // A reduction code on the members object takes precedence. Otherwise the
                    // members code from the analysis settings is used, and a null code there means
                    // no plastic hinges.
                    bool plasticHinges = false;
                    if (members.members_reduction_code != null)
                    {
                        plasticHinges = members.members_reduction_code.PlasticHinges();
                    }
                    else
                    {
                        VelkaData.StructureModification.MemberModification.Code membersCode = an.GetMembersCode();
                        plasticHinges = (membersCode != null && membersCode.PlasticHinges());
                    }

                    for (int i = 0; i < members.member.Count; i++)
                    {
                        int code_cable = 0;

                        // Stays 0.0 unless the member has a code that carries a reduction factor.
                        double reduction_factor = 0.0;

                        if (members.member[i].code != null)
                            if (members.member[i].code.reduction_factor.HasValue)
                                reduction_factor = members.member[i].code.reduction_factor.Value;


                        // The member kind is passed on as code_cable: 0 for beams, 10 or 0 for
                        // cables, 2 for trusses and 13 for springs.
                        switch (members.member[i])
                        {
                            case VelkaData.Member_beam member_Beam:
                                Elements_1D_member_type(an, mat, ref ET, mesh, element_1d, member_Beam.id, member_Beam.parts, member_Beam.nonlinearity, member_Beam.start_hinge, member_Beam.end_hinge, member_Beam.rotation, member_Beam.subsoil, fileTR, contact_0d, code_cable, reduction_factor, plasticHinges);
                                break;
                            case VelkaData.Member_Cable member_Cable:
                                // Cables are written as code 10, except in a TORTETRA modal analysis,
                                // where they are written as plain members (code 0).
                                if (ann.type == VelkaData.analysis_type.Modal && an is VelkaData.ModalAnalysis && taskInfo.system == Manager.e_system.TORTETRA)
                                {
                                    code_cable = 0;
                                }
                                else
                                {
                                    code_cable = 10;
                                }

                                Elements_1D_member_type(an, mat, ref ET, mesh, element_1d, member_Cable.id, member_Cable.parts, null, null, null, member_Cable.rotation, null, fileTR, contact_0d, code_cable, reduction_factor, plasticHinges);
                                break;
                            case VelkaData.Member_TrussN member_TrussN:
                                code_cable = 2;
                                Elements_1D_member_type(an, mat, ref ET, mesh, element_1d, member_TrussN.id, member_TrussN.parts, member_TrussN.nonlinearity, member_TrussN.start_hinge, member_TrussN.end_hinge, member_TrussN.rotation, null, fileTR, contact_0d, code_cable, reduction_factor, plasticHinges);
                                break;
                            case VelkaData.Member_Spring member_Spring:
                                // Springs, like cables, pass null for nonlinearity, both hinges
                                // and subsoil.
                                code_cable = 13;
                                Elements_1D_member_type(an, mat, ref ET, mesh, element_1d, member_Spring.id, member_Spring.parts, null, null, null, member_Spring.rotation, null, fileTR, contact_0d, code_cable, reduction_factor, plasticHinges);
                                break;
                            default:
                                // Any other member type stops processing, and the exception names
                                // the type.
                                throw new System.Exception("Unknown member section \"" + members.member[i].GetType().ToString() + "\".");
                        }

                    }
                }
            }
        }
    }
}
