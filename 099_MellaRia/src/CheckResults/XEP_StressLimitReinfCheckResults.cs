/*
 * Builds the serviceability stress-limitation result for one section under one load combination.
 * Each call first rebuilds a map from bar position to characteristic steel stress limit out of the
 * section's bars and reinforcement materials. GetMax_UC_reinf and Sigma_s_char_lim read that map,
 * so the rebuild must come before any reinforcement ratio is taken. The governing concrete
 * compression result and the governing reinforcement point are picked by stress-to-limit ratio
 * among characteristic combinations, and their stresses, limits and forces are written out. A
 * quasi-permanent concrete result is added when present, and the overall UC is the largest of the
 * ratios.
 */
using MellaRia.Common;
using MellaRia.Infrastructure;
using MellaRia.Mapping;
using SyneLin.OpenModel.Concrete;
using SyneLin.OpenModel.Concrete.CheckResult;
using SyneLin.OpenModel.Message;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using XEP_EsaModelData.EmdData.Interface;
using XEP_EsaModelData.EmdData.Inputs;

namespace MellaRia.CheckResults
{
    /// <summary>
    /// class with specific calculation for SLS - check for stresses
    /// </summary>
    class XEP_StressLimitReinfCheckResults : XEP_BaseCheckResult
    {
        /// <summary>
        /// Indexes of strings in the resulting _vals variable corresponding to the SLS STRESS checks results
        /// </summary>
        private enum SlrcrStrType { UC, UC_state, Combi_char, Combi_qp, ListEWN }

        /// <summary>
        /// Indexes of the doubles in the resulting _vals variable corresponding to the SLS STRESS checks results
        /// </summary>
        private enum SlrcrType {  UC, N, My, Mz, sigma_c_char = 6, sigma_c_char_lim, sigma_c_qp, sigma_c_qp_lim, sigma_s_char, sigma_s_char_lim,
                                N_char = 13, M_y_char, M_z_char, N_qp, M_y_qp, M_z_qp}

        /// <summary>
        /// Maps bar coordinates to a positive steel stress limit; cleared and refilled on every
        /// section calculation, so it only ever holds the current section's bars.
        /// </summary>
        private readonly Dictionary<Point, double> sigmaSCharLimCoeffs = new Dictionary<Point, double>();

        /// <summary>
        /// Create result class for SLS - check for stresses
        /// </summary>
        public XEP_StressLimitReinfCheckResults() : base(XEP_CheckResultsId.StressLimitation_SLS, (int)SlrcrType.M_z_qp+1, 
            (int)SlrcrStrType.ListEWN + 1)                                                    // general result type - will be used for comparison
        {
        }

        /// <summary>
        /// Takes each bar of the section, looks up its reinforcement material by name and stores
        /// fyk times a setup factor under the bar's position.
        /// </summary>
        private void BuildReinfSigmaSCharLimCoeffs(long sectionID)
        {
            sigmaSCharLimCoeffs.Clear();
            IXEP_EmdSetupData setup = XEP_EmdDir.GetData().SetupFile.GetSetupData();
            IXEP_EmdSetupNAData setup_na = XEP_EmdDir.GetData().SetupNAFile.GetSetupNAData();
            foreach (IXEP_BarIO bar in XEP_EmdDir.GetData().ReinforcementFile.GetBars(Convert.ToInt32(sectionID)))
            {
                // The bar's material reference is turned into a name first, because the
                // reinforcement material list is searched by name.
                string matName = XEP_EmdDir.GetData().MaterialEmdFile.GetMaterialName4MaterialIDOrName(bar.RefMaterial);
                IXEP_EmdReinforcementMaterialData reinf_mat = XEP_EmdDir.GetData().MaterialEmdFile.GetReinforcementMaterialsList()
                    .FirstOrDefault(mat => mat.Name == matName);
                // A bar whose material is not in the reinforcement list gets no map entry.
                if (reinf_mat == null)
                    continue;
                // The setup's IndirectLoad flag chooses between the two national factors; for
                // example fyk = 500 with a factor of 0.8 stores a limit of 400.
                double limStrainsValue = setup.IndirectLoad ? (reinf_mat.fyk * setup_na.k_7_2_5_k_4) :
                                                            (reinf_mat.fyk * setup_na.k_7_2_5_k_3);
                // Bars at the same coordinates share a key, so the later bar's limit overwrites
                // the earlier one.
                sigmaSCharLimCoeffs[new Point(bar.X, bar.Y)] = limStrainsValue;
            }
        }

        /// <summary>
        /// Creates a description of the verification into result data, calling common checks for most checks.
        /// </summary>
        /// <param name="section">The section that was calculated for a load combination.</param>
        /// <param name="lc"></param>
        /// <param name="ideaResults"></param>
        /// <returns>Calculation result for combi load case </returns>
        protected override SectionResult CalculateAndFillValuesForSectionCombi(IXEP_EmdSectionData section, IXEP_EmdLoadCombiData lc, List<SyneLin.OpenModel.Concrete.CheckResult.ConcreteCheckResults> ideaResults)
        {
            // Must run before any reinforcement ratio is taken, since those ratios read the limits
            // built here.
            BuildReinfSigmaSCharLimCoeffs(section.ID);
            SectionResult rv = CheckResultCount.CreateEmptyResult();
            // load section results
            List<ConcreteSLSCheckResultStressLimitationEc2> rList = GetCheckResultByResultType(ideaResults, CheckResultType.StressLimitationEc2)?.Cast<ConcreteSLSCheckResultStressLimitationEc2>().ToList();
            // Null when no stress-limitation results exist; the empty result is returned as it is.
            if (rList == null)
                return rv;  // If there is no result of any type exit

            #region stress limit calculation
            // Compression results are required: without them the empty result is returned, even if
            // reinforcement results exist.
            IEnumerable<ConcreteSLSCheckResultStressLimitationEc2> limits = rList.Where(cr => cr.TypeCheck == TypeSLSLimitStressCheck.ConcreteCompression);
            if (!limits.Any())
                return rv;

            IEnumerable<ConcreteSLSCheckResultStressLimitationEc2> reinfs = rList.Where(cr => cr.TypeCheck == TypeSLSLimitStressCheck.ReinforcementTension);

            // Warning and error codes are taken only from the compression results'
            // nonconformities.
            rv.EWNCodes = XEP_EWNProvider.Instance.GetEWNCodes(limits.SelectMany(resStressLim => resStressLim.NonConformities));

            #region concrete compression check
            double UC_c = 0;
            double maxUC_reinf = 0;
            CheckResultPointReinforcement maxReinf = null;
            // Null when no compression result comes from a characteristic combination, which skips
            // the whole block below.
            ConcreteSLSCheckResultStressLimitationEc2 maxLimit = GetMax_UC_c(IsCombiTypeCharacteristic, limits.ToList());
            // Also returns, through maxReinf, the single reinforcement point with the highest
            // ratio.
            ConcreteSLSCheckResultStressLimitationEc2 resMaxReinf = !reinfs.Any() ? null :
                        GetMax_UC_reinf(reinfs.ToList(), out maxReinf);

            if (maxLimit != null)
            {
                UC_c = maxLimit.Stress / maxLimit.LimitStress;
                // Here this holds the governing result's stress and is used only in the comparison
                // below; when reinforcement exists it is replaced by a ratio further down.
                maxUC_reinf = resMaxReinf == null ? 0 :
                    Extensions.GetNaNValue(resMaxReinf.Stress, 0.0);

                // The value 1 is never used in a division, because the comparison below stops
                // early when there is no reinforcement result.
                double sigmaSCharLim = resMaxReinf == null ? 1 :
                    this.Sigma_s_char_lim(maxReinf);

                // Reports the forces of whichever check governs; for example UC_c = 0.6 against
                // 200 / 400 = 0.5 keeps the concrete forces, and any NaN makes the test false and
                // selects the reinforcement forces.
                if (resMaxReinf == null || UC_c > maxUC_reinf / sigmaSCharLim) // switched like this due to NaN
                {
                    rv.doubleValues[(int)SlrcrType.N] = maxLimit.InternalForces.N;
                    rv.doubleValues[(int)SlrcrType.My] = maxLimit.InternalForces.My;
                    rv.doubleValues[(int)SlrcrType.Mz] = maxLimit.InternalForces.Mz;
                }
                else
                {
                    rv.doubleValues[(int)SlrcrType.N] = resMaxReinf.InternalForces.N;
                    rv.doubleValues[(int)SlrcrType.My] = resMaxReinf.InternalForces.My;
                    rv.doubleValues[(int)SlrcrType.Mz] = resMaxReinf.InternalForces.Mz;
                }

                // The characteristic stress, limit and forces always come from the concrete
                // result, whichever check supplied N, My and Mz above.
                rv.doubleValues[(int)SlrcrType.sigma_c_char] = maxLimit.Stress;
                rv.doubleValues[(int)SlrcrType.sigma_c_char_lim] = maxLimit.LimitStress;

                rv.doubleValues[(int)SlrcrType.N_char] = maxLimit.InternalForces.N;
                rv.doubleValues[(int)SlrcrType.M_y_char] = maxLimit.InternalForces.My;
                rv.doubleValues[(int)SlrcrType.M_z_char] = maxLimit.InternalForces.Mz;

                // Both state strings are filled from the governing concrete result's combination
                // type.
                rv.stringValues[(int)SlrcrStrType.Combi_char] = GetStateFromCombiType(maxLimit.CombiType.ToString(), lc.CombiType);
                rv.stringValues[(int)SlrcrStrType.UC_state] = base.GetStateFromCombiType(maxLimit.CombiType.ToString(), lc.CombiType);

                if (resMaxReinf != null && maxReinf != null)
                {
                    rv.doubleValues[(int)SlrcrType.sigma_s_char] = maxReinf.Stress;
                    rv.doubleValues[(int)SlrcrType.sigma_s_char_lim] = sigmaSCharLim;
                    // The limit has the sign of the stress, so the ratio is positive in tension
                    // and in compression; a zero limit gives the error UC instead of a division.
                    maxUC_reinf = sigmaSCharLim.IsEqual(0.0, 1e-6) ? XEP_CheckResults.UC_ERROR_VALUE :
                        maxReinf.Stress / sigmaSCharLim;
                }
            }
            #endregion

            #region quasi-permanent concrete check
            // Results of the concrete tension type are treated as the quasi-permanent concrete
            // check.
            IEnumerable<ConcreteSLSCheckResultStressLimitationEc2> resLimit_qp = rList.Where(resBase => resBase.TypeCheck == TypeSLSLimitStressCheck.ConcreteTension);

            // Without quasi-permanent results the UC is taken from the compression and reinforcement ratios.
            if (!resLimit_qp.Any())
            {
                // Without quasi-permanent results the quasi-permanent fields keep the values from
                // the empty result.
                rv.doubleValues[(int)SlrcrType.UC] = Math.Max(UC_c, maxUC_reinf);
                rv.stringValues[(int)SlrcrStrType.UC] = GetUCResultString(rv.doubleValues[(int)SlrcrType.UC]);
                return rv;
            }

            double UC_reinf = 0;

            // Filtered to quasi-permanent combinations; null leaves UC_reinf at zero.
            ConcreteSLSCheckResultStressLimitationEc2 maxLimit_qp = GetMax_UC_c(IsCombiTypeQuasiPermanent, resLimit_qp.Cast<ConcreteSLSCheckResultStressLimitationEc2>().ToList());
            
            if (maxLimit_qp != null)
            {
                rv.doubleValues[(int)SlrcrType.N_qp] = maxLimit_qp.InternalForces.N;
                rv.doubleValues[(int)SlrcrType.M_y_qp] = maxLimit_qp.InternalForces.My;
                rv.doubleValues[(int)SlrcrType.M_z_qp] = maxLimit_qp.InternalForces.Mz;

                rv.stringValues[(int)SlrcrStrType.Combi_qp] = GetStateFromCombiType(maxLimit_qp.CombiType.ToString(), lc.CombiType);
                rv.doubleValues[(int)SlrcrType.sigma_c_qp] = maxLimit_qp.Stress;
                rv.doubleValues[(int)SlrcrType.sigma_c_qp_lim] = maxLimit_qp.LimitStress;
                // A zero limit yields the error UC; otherwise the ratio feeds the overall UC.
                UC_reinf = maxLimit_qp.LimitStress.IsEqual(0.0, 1e-6) ? XEP_CheckResults.UC_ERROR_VALUE :
                    (maxLimit_qp.Stress / maxLimit_qp.LimitStress);
            }

            // The overall UC is the largest of the concrete, quasi-permanent and reinforcement
            // ratios.
            rv.doubleValues[(int)SlrcrType.UC] = Math.Max(UC_c, Math.Max(UC_reinf, maxUC_reinf));
            rv.stringValues[(int)SlrcrStrType.UC] = GetUCResultString(rv.doubleValues[(int)SlrcrType.UC]);

            #endregion
            #endregion
            return rv;
        }

        /// <summary>
        /// Returned SectionResult contains NaNs in doublevalues and UC depends on EWN
        /// </summary>
        /// <param name="ewnIds"></param>
        /// <returns></returns>
        public override SectionResult ErrorResultForSectionCombi(List<Guid> ewnIds) 
        {
           // Adds nothing to the base error result.
           return base.ErrorResultForSectionCombi(ewnIds);
        }

        /// <summary>
        /// Takes the result with the highest stress-to-limit ratio among results whose combination
        /// type passes the filter, or null when none passes.
        /// </summary>
        private ConcreteSLSCheckResultStressLimitationEc2 GetMax_UC_c(Func<CombinationType, bool> IsCombiType, List<ConcreteSLSCheckResultStressLimitationEc2> checkResultList)
        {
            // The null seed makes the first filtered item the starting maximum; a strict
            // greater-than keeps the earlier item on ties.
            return checkResultList.Where(cr => IsCombiType(cr.CombiType)).Aggregate((ConcreteSLSCheckResultStressLimitationEc2)null, (ConcreteSLSCheckResultStressLimitationEc2 maxVal, ConcreteSLSCheckResultStressLimitationEc2 r) =>
                        (
                        maxVal == null || (r.Stress / r.LimitStress) > (maxVal.Stress / maxVal.LimitStress) //switched like this due to NaN
                        ) ? r : maxVal);
        }

        /// <summary>
        /// Compares every reinforcement point of every characteristic result and returns the result
        /// that owns the highest-ratio point; both outputs stay null when no such point exists.
        /// </summary>
        private ConcreteSLSCheckResultStressLimitationEc2 GetMax_UC_reinf(List<ConcreteSLSCheckResultStressLimitationEc2> checkResultList, out CheckResultPointReinforcement maxVal)
        {
            ConcreteSLSCheckResultStressLimitationEc2 parentRes = null;
            maxVal = null;
            foreach (ConcreteSLSCheckResultStressLimitationEc2 item in checkResultList.Where(cr => IsCombiTypeCharacteristic(cr.CombiType) && cr.Reinforcements.Any()))
            {
                foreach (CheckResultPointReinforcement reinf in item.Reinforcements)
                {
                    // The current maximum's limit is looked up again on each comparison because
                    // only the point, not its ratio, is kept.
                    if (maxVal == null || (reinf.Stress / Sigma_s_char_lim(reinf)) > (maxVal.Stress / Sigma_s_char_lim(maxVal)))
                    {
                        maxVal = reinf;
                        parentRes = item;
                    }
                }
            }

            return parentRes;
        }

        /// <summary>
        /// Returns the map's limit signed like the point's stress, for example a stress of -200
        /// with a limit of 400 gives -400, and a ratio of 0.5.
        /// </summary>
        private double Sigma_s_char_lim(CheckResultPointReinforcement reinf)
        {
            // if there is no reinforcement return max value
            if (reinf == null)
                return double.MaxValue;

            // Positions are matched within 1e-6; when no key matches, the default pair supplies a
            // limit of 0.
            KeyValuePair<Point, double> limCoeff = sigmaSCharLimCoeffs.FirstOrDefault(coeff => coeff.Key.IsEqual(reinf.Point2D, 1e-6));

            // A stress of exactly zero gives a limit of zero.
            return Math.Sign(reinf.Stress) * Math.Abs(limCoeff.Value);
        }

        /// <summary>
        /// value to be rounded will belong to the first string in the vals for given ucform
        /// </summary>
        /// <returns>index of the list of ewncodes</returns>
        override public int GetStringListEWNIndex()
        {
            // Tells the base class which string slot holds the warning and error code list.
            return (int)SlrcrStrType.ListEWN;
        }
    }
}
