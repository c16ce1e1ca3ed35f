/*
 * SIA load-group factory: copies the native load group's psi and gamma coefficients into a
 * LoadGroupSIA. Only seismic and secondary seismic groups are adjusted afterwards, with each
 * factor at or below 0.001 becoming 1.0; all other types, wind and snow included, return the
 * copied values unchanged.
 */
using ElroLia;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Loading;

namespace ElroLiaToIOMLib
{
    /// <summary>
    /// Converts IElroLiaLoadGroup to LoadGroupSia
    /// </summary>
    class LoadGroupAxisFactorySia : LoadGroupAxisFactory
    {
        #region methods

        protected unsafe override LoadGroup CreateInternal(IElroLiaLoadGroup* avmLoadGroup)
        {
            LoadGroupSIA loadGroupSia = new LoadGroupSIA();
            loadGroupSia.Psi0 = avmLoadGroup->GetCoeffPsi0();
            loadGroupSia.Psi1 = avmLoadGroup->GetCoeffPsi1();
            loadGroupSia.Psi2 = avmLoadGroup->GetCoeffPsi2();
            loadGroupSia.GammaQ = avmLoadGroup->GetCoeffQ();
            loadGroupSia.GammaGInf = avmLoadGroup->GetCoeffGinf();
            loadGroupSia.GammaGSup = avmLoadGroup->GetCoeffQ();
            ELoadGroupType gr = avmLoadGroup->GetType();
            // Early return for non-seismic groups, e.g. a wind group with GammaQ 0 keeps 0 here,
            // unlike the Eurocode factory.
            if (gr != ELoadGroupType.GT_SEISMIC && gr != ELoadGroupType.GT_SEISMICSECONDARY) {
                return loadGroupSia;
            }
            // The threshold is inclusive, so exactly 0.001 is also replaced by 1.0.
            if (loadGroupSia.GammaGSup <= 0.001) {
                loadGroupSia.GammaGSup = 1.0;
            }
            if (loadGroupSia.GammaGInf <= 0.001) {
                loadGroupSia.GammaGInf = 1.0;
            }
            if (loadGroupSia.GammaQ <= 0.001) {
                loadGroupSia.GammaQ = 1.0;
            }
            if (loadGroupSia.Psi0 <= 0.001) {
                loadGroupSia.Psi0 = 1.0;
            }
            if (loadGroupSia.Psi1 <= 0.001) {
                loadGroupSia.Psi1 = 1.0;
            }
            if (loadGroupSia.Psi2 <= 0.001) {
                loadGroupSia.Psi2 = 1.0;
            }
            return loadGroupSia;
        }

        /// <summary>
        /// Gives CreateUngrouped a LoadGroupSIA to fill.
        /// </summary>
        protected override LoadGroup CreateNew()
        {
            return new LoadGroupSIA();
        }
    }

    #endregion methods
}
