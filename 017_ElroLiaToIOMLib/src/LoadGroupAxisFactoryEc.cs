/*
 * Eurocode load-group factory: copies the psi and gamma coefficients from a native load group into
 * a LoadGroupEC, then replaces near-zero values with defaults chosen by group type. Seismic groups
 * get 1.0 for each factor at or below 0.001, wind and snow get preset gamma and psi values when
 * theirs are below 1e-05, and other types keep the copied values.
 */
using ElroLia;
using ElroLiaToIOMLib;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Loading;

namespace ElroLiaToIOMLib
{
    /// <summary>
    /// Converts IElroLiaLoadGroup to LoadGroupEc
    /// </summary>
    class LoadGroupAxisFactoryEc : LoadGroupAxisFactory
    {
        #region methods

        protected unsafe override LoadGroup CreateInternal(IElroLiaLoadGroup* avmLoadGroup)
        {
            LoadGroupEC loadGroupEc = new LoadGroupEC();
            loadGroupEc.Psi0 = avmLoadGroup->GetCoeffPsi0();
            loadGroupEc.Psi1= avmLoadGroup->GetCoeffPsi1();
            loadGroupEc.Psi2= avmLoadGroup->GetCoeffPsi2();
            loadGroupEc.GammaQ = avmLoadGroup->GetCoeffQ();
            loadGroupEc.GammaGInf = avmLoadGroup->GetCoeffGinf();
            loadGroupEc.GammaGSup = avmLoadGroup->GetCoeffQ();
            // The type is read after all coefficients are copied and only decides which defaults
            // apply.
            ELoadGroupType gr = avmLoadGroup->GetType();
            switch (gr) {
            case ELoadGroupType.GT_SEISMIC:
            case ELoadGroupType.GT_SEISMICSECONDARY:
                // Each seismic factor is checked on its own, e.g. a GammaQ of 0.0005 becomes 1.0
                // while a Psi0 of 0.3 is kept.
                if (loadGroupEc.GammaGSup <= 0.001) {
                    loadGroupEc.GammaGSup = 1.0;
                }
                if (loadGroupEc.GammaGInf <= 0.001) {
                    loadGroupEc.GammaGInf = 1.0;
                }
                if (loadGroupEc.GammaQ <= 0.001) {
                    loadGroupEc.GammaQ = 1.0;
                }
                if (loadGroupEc.Psi0 <= 0.001) {
                    loadGroupEc.Psi0 = 1.0;
                }
                if (loadGroupEc.Psi1 <= 0.001) {
                    loadGroupEc.Psi1 = 1.0;
                }
                if (loadGroupEc.Psi2 <= 0.001) {
                    loadGroupEc.Psi2 = 1.0;
                }
                break;
            case ELoadGroupType.GT_WIND:
                // Stricter threshold than the seismic branch: only values below 1e-05 count as
                // missing.
                if (loadGroupEc.GammaQ < 1e-05) {
                    loadGroupEc.GammaQ = 1.5;
                }
                // Psi0 alone decides whether all three psi values are replaced, so a group with
                // Psi0 0 and Psi1 0.4 ends with Psi1 reset to the preset as well.
                if (loadGroupEc.Psi0 < 1e-05) {
                    loadGroupEc.Psi0 = 0.59999999999999998;
                    loadGroupEc.Psi1 = 0.20000000000000001;
                    loadGroupEc.Psi2 = 0.0;
                }
                break;
            case ELoadGroupType.GT_SNOW:
                if (loadGroupEc.GammaQ < 1e-05) {
                    loadGroupEc.GammaQ = 1.5;
                }
                // Same rule as wind, with Psi0 set to 0.5 instead.
                if (loadGroupEc.Psi0 < 1e-05) {
                    loadGroupEc.Psi0 = 0.5;
                    loadGroupEc.Psi1 = 0.20000000000000001;
                    loadGroupEc.Psi2 = 0.0;
                }
                break;
            }
            return loadGroupEc;
        }

        /// <summary>
        /// Gives CreateUngrouped a LoadGroupEC to fill.
        /// </summary>
        protected override LoadGroup CreateNew()
        {
            return new LoadGroupEC();
        }

    }
    #endregion methods
}
