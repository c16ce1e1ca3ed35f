using MellaRia.Infrastructure;
using SyneLin.OpenModel.Concrete;
using SyneLin.OpenModel.Concrete.CheckResult;
using SyneLin.OpenModel.Message;
using SyneLin.OpenModel.Result;
using System;
using System.Collections.Generic;
using System.Linq;
using XEP_EsaModelData.EmdData.Interface;

namespace MellaRia.CheckResults
{
    /// <summary>
    /// class with specific calculation for ULS - check for shear and torsion
    /// </summary>
    class XEP_ShearTorsionCheckResults : XEP_BaseCheckResult
    {
        /// <summary>
        /// Indexes of strings in the resulting _vals variable corresponding to the ULS shear and torsion checks results
        /// </summary>
        private enum StcrStrType { UC, UCV, UC_V_T, UCT, UC_V_T_con, UC_V_T_long, UC_V_T_shear, ListEWN }

        /// <summary>
        /// Indexes of the doubles in the resulting _vals variable corresponding to the ULS shear and torsion checks results
        /// </summary>
        private enum StcrType
        {
            /// <summary>
            /// The double order here differs from StcrStrType (UC_V_T and UCT are swapped), so the
            /// two enums cannot be cast into each other.
            /// </summary>
            UC, UCV, UCT, UC_V_T, UC_V_T_con, UC_V_T_long, UC_V_T_shear,
            /// <summary>
            /// Index 7 is skipped and 37 is written by literal index, so D through T_ef fill 8 to
            /// 36 and A_swtm is pinned at 38; inserting a member before A_swtm shifts every stored
            /// column after it.
            /// </summary>
            D = 8, A_swm, Theta, Bw, Bw1, V_Rdc, V_Rdmax, V_Rds, V_Rd, N_Ed, V_Edy, V_Edz, V_Ed, T_Ed, U_k, A_k, A_sl, A_sp, T_Rdc,
            T_Rdmax, T_Rds, T_Rd, Equation_6_29, Equation_6_31, F_sl, F_sl_lim, F_sw, F_sw_lim, T_ef, A_swtm = 38
        }

        /// <summary>
        /// Create result class for ULS - check for shear and torsion
        /// </summary>
        public XEP_ShearTorsionCheckResults() : base(XEP_CheckResultsId.ShearAndTorsion_VT_ULS, 40,
            (int)StcrStrType.ListEWN + 1)
        { }

        /// <summary>
        /// Creates a description of the verification into result data, calling common checks for most checks.
        /// </summary>
        /// <param name="section">The section that was calculated for a load combination.</param>
        /// <param name="combi"></param>
        /// <param name="ideaResults"></param>
        /// <returns>Calculation result for combi load case </returns>
        protected override SectionResult CalculateAndFillValuesForSectionCombi(IXEP_EmdSectionData section, IXEP_EmdLoadCombiData combi, List<SyneLin.OpenModel.Concrete.CheckResult.ConcreteCheckResults> ideaResults)
        {
            SectionResult rv = CheckResultCount.CreateEmptyResult();
            // load section results
            List<ConcreteCheckResultBase> rlVedRes = GetCheckResultByResultType(ideaResults, CheckResultType.ShearVedResistanceEc2);
            List<ConcreteCheckResultBase> rlTedRes = GetCheckResultByResultType(ideaResults, CheckResultType.TorsionTedResistanceEc2);
            List<ConcreteCheckResultBase> rlInteractionRes = GetCheckResultByResultType(ideaResults, CheckResultType.InteractionVTEc2);
            if (rlVedRes == null || rlTedRes == null || rlInteractionRes == null)
                return rv;  // If there is no result of any type exit

            // we can read first member
            ConcreteULSCheckResultShearEc2 resVed = rlVedRes.FirstOrDefault() as ConcreteULSCheckResultShearEc2;
            ConcreteULSCheckResultTorsionEc2 resTed = rlTedRes.FirstOrDefault() as ConcreteULSCheckResultTorsionEc2;
            ConcreteULSCheckResultInteractionEc2 resInteraction = rlInteractionRes.FirstOrDefault() as ConcreteULSCheckResultInteractionEc2;

            if (resVed == null || resTed == null || resInteraction == null)
                return rv;  // there is not possible results to calculate, let's exit

            //MainForces
            ResultOfInternalForces of = resVed.InternalForces;
            if (of != null)
            {
                rv.doubleValues[(int)StcrType.N_Ed] = of.N;
                rv.doubleValues[(int)StcrType.V_Edy] = of.Qy;
                rv.doubleValues[(int)StcrType.V_Edz] = of.Qz;
                rv.doubleValues[(int)StcrType.T_Ed] = of.Mx;
            }

            rv.doubleValues[(int)StcrType.V_Ed] = resVed.Ved;
            rv.doubleValues[(int)StcrType.D] = resVed.D;
            rv.doubleValues[(int)StcrType.A_swm] = resVed.Asw;
            rv.doubleValues[(int)StcrType.Theta] = resVed.Theta;
            rv.doubleValues[(int)StcrType.Bw] = resVed.Bw;
            // Bw1 receives the same Bw value as the slot above.
            rv.doubleValues[(int)StcrType.Bw1] = resVed.Bw;
            rv.doubleValues[(int)StcrType.V_Rdc] = resVed.Vrdc;
            rv.doubleValues[(int)StcrType.V_Rdmax] = resVed.Vrdmax;
            rv.doubleValues[(int)StcrType.V_Rds] = resVed.Vrds;
            rv.doubleValues[(int)StcrType.V_Rd] = resVed.Vrd;
            // Slot 37 has no enum name; it holds the lever arm Z from the shear result and sits
            // between T_ef (36) and A_swtm (38).
            rv.doubleValues[37] = resVed.Z;

            //Deal with wall
            bool IsShearWall = Mapping.XEP_ConcreteMemberDataFromSetupMapping.MemberTypeFromEmd() == ConcreteMemberType.RCWall;

            double ucT_V_T_con = 0.0, ucT_V_T_long = 0.0, ucT_V_T_shear = 0.0;
            if (!IsShearWall)
            {
                rv.doubleValues[(int)StcrType.U_k] = resTed.Uk;
                rv.doubleValues[(int)StcrType.A_k] = resTed.Ak;
                rv.doubleValues[(int)StcrType.A_sl] = resTed.Asl;
                rv.doubleValues[(int)StcrType.A_sp] = resTed.Asp;
                rv.doubleValues[(int)StcrType.T_Rdc] = resTed.Trdc;
                rv.doubleValues[(int)StcrType.T_Rdmax] = resTed.Trdmax;
                rv.doubleValues[(int)StcrType.T_Rds] = resTed.Trds;
                rv.doubleValues[(int)StcrType.T_Rd] = resTed.Trd;
                rv.doubleValues[(int)StcrType.T_ef] = resTed.Te;
                rv.doubleValues[(int)StcrType.A_swtm] = resTed.Asw;

                rv.doubleValues[(int)StcrType.Equation_6_29] = resInteraction.Condition1;
                rv.doubleValues[(int)StcrType.Equation_6_31] = resInteraction.Condition2;
                rv.doubleValues[(int)StcrType.F_sl] = resInteraction.Fstl;
                rv.doubleValues[(int)StcrType.F_sl_lim] = resInteraction.FstlMax;
                rv.doubleValues[(int)StcrType.F_sw] = resInteraction.Fstw;
                rv.doubleValues[(int)StcrType.F_sw_lim] = resInteraction.FstwMax;
                ucT_V_T_con = resInteraction.Condition1;
            }

            // Calculate UC values
            // values for different types of UC
            double ucVed = 0.0;
            double ucTed = 0.0;

            // Only the first result of each type is read, and a missing InternalForces ends the
            // calculation at this point with the values filled so far.
            if (of == null)
                return rv;
            if (of.Qy.Equals(0.0) && of.Qz.Equals(0.0))      // prevent against zero division
            {
                ucVed = 0.0;  // no shear to take care for
            }
            else
            {
                // A resistance at or below 1e-6 gives UC_ERROR_VALUE instead of dividing; for
                // example Ved = -120 and Vrd = 200 give 0.6, since the sign of Ved is ignored.
                ucVed = (DoubleLessOrEqual(resVed.Vrd, 0, 1e-6)) ? XEP_CheckResults.UC_ERROR_VALUE : Math.Abs(resVed.Ved) / resVed.Vrd;
            }

            // Get UC from the torsion check
            if (of.Mx.Equals(0.0) | IsShearWall)
            {
                ucTed = 0.0;  // no torsion results to take care for
            }
            else
            {
                ucTed = (DoubleLessOrEqual(resTed.Trd, 0, 1e-6)) ? XEP_CheckResults.UC_ERROR_VALUE : Math.Abs(resTed.Ted) / resTed.Trd;
            }

            // Get UC from the interaction torsion and shear check
            if ((of.Qy.Equals(0.0) && of.Qz.Equals(0.0) && of.Mx.Equals(0.0)) || (IsShearWall))
            {
                ucT_V_T_long = 0.0;
                ucT_V_T_shear = 0.0;
            }
            else
            {
                // These force ratios are not taken as absolute values, so a negative Fstl or Fstw
                // yields a negative UC that never governs the max below.
                ucT_V_T_long = (DoubleLessOrEqual(resInteraction.FstlMax, 0, 1e-6)) ? XEP_CheckResults.UC_ERROR_VALUE : resInteraction.Fstl / resInteraction.FstlMax;
                ucT_V_T_shear = (DoubleLessOrEqual(resInteraction.FstwMax, 0, 1e-6)) ? XEP_CheckResults.UC_ERROR_VALUE : resInteraction.Fstw / resInteraction.FstwMax;
            }

            // now merge the UCs to the max one from all three
            double ucT_V_T = Math.Max(Math.Max(ucT_V_T_con, ucT_V_T_long), ucT_V_T_shear);


            // 2) we shall find the maximal from the torsion check...
            double maxUCT_V_T_TV = 0.0;
            // if no SH or T forces
            if ((of.Qy.Equals(0.0) && of.Qz.Equals(0.0)) && (of.Mx.Equals(0.0)) || (resInteraction.Fstl.Equals(0.0) && resInteraction.Fstw.Equals(0.0)))
            {
                maxUCT_V_T_TV = 0.0;
            }
            else
            {
                maxUCT_V_T_TV = Math.Max(Math.Max(ucVed, ucTed), ucT_V_T);
            }

            rv.doubleValues[(int)StcrType.UC] = maxUCT_V_T_TV;
            rv.doubleValues[(int)StcrType.UC_V_T] = ucT_V_T;
            rv.doubleValues[(int)StcrType.UC_V_T_long] = ucT_V_T_long;
            rv.doubleValues[(int)StcrType.UC_V_T_con] = ucT_V_T_con;
            rv.doubleValues[(int)StcrType.UC_V_T_shear] = ucT_V_T_shear;
            rv.doubleValues[(int)StcrType.UCV] = ucVed;
            rv.doubleValues[(int)StcrType.UCT] = ucTed;

            rv.stringValues[(int)StcrStrType.UC] = GetUCResultString(maxUCT_V_T_TV);
            rv.stringValues[(int)StcrStrType.UC_V_T] = GetUCResultString(ucT_V_T);
            rv.stringValues[(int)StcrStrType.UC_V_T_con] = GetUCResultString(ucT_V_T_con);
            rv.stringValues[(int)StcrStrType.UC_V_T_long] = GetUCResultString(ucT_V_T_long);
            rv.stringValues[(int)StcrStrType.UC_V_T_shear] = GetUCResultString(ucT_V_T_shear);
            rv.stringValues[(int)StcrStrType.UCV] = GetUCResultString(ucVed);
            rv.stringValues[(int)StcrStrType.UCT] = GetUCResultString(ucTed);

            // finally concatenate NC codes - from all checks
            List<NonConformity> ListAllNCErrors = resVed.NonConformities;
            // AddRange appends to the shear result's own NonConformities list, so the source
            // result keeps the torsion and interaction entries after this call.
            ListAllNCErrors.AddRange(resTed.NonConformities);
            ListAllNCErrors.AddRange(resInteraction.NonConformities);

            rv.EWNCodes = Mapping.XEP_EWNProvider.Instance.GetEWNCodes(ListAllNCErrors);

            // Walls get an extra warning code so the skipped torsion and interaction check is
            // reported.
            if (IsShearWall)
                rv.EWNCodes.Add(Mapping.XEP_EWNProvider.Instance.GetEWNCode(Mapping.XEP_EWNProvider.TorsionInteractionCheckBeamAsSlabHollowCoreAsSlabEWN));


            return rv;
        }

        /// <summary>
        /// value to be rounded will belong to the first string in the vals for given ucform
        /// </summary>
        /// <returns>index of the list of ewncodes</returns>
        override public int GetStringListEWNIndex()
        {
            return (int)StcrStrType.ListEWN;
        }

        private bool DoubleLessOrEqual(double val1, double val2, double prec)
        {
            // This compares within the tolerance from one side only, so any val1 below val2 + prec
            // counts, including all negative values.
            return val1 - val2 <= prec;
        }
    }
}
