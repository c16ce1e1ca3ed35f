namespace SolverM {
    public partial class VelkaData {
        /// <summary>
        /// Deska/stěna/stěnová konstrukce
        /// </summary>
        public partial class Surface_standard : Surface {
            /// <summary>
            /// Nastavení průřezu
            /// </summary>
            /// <param name="section"></param>
            public virtual void SetSection(SurfaceSection section) {
                // Replaces the reference only; partial deactivation on the new section is not
                // applied here, and GetEcc reads it on its next call.
                this.section = section;
            }

            /// <summary>
            /// Vrací dodatečný výpočet eccentricity na základě toho, zda je v modelu definován neúplný průřez plochy deskového/stěnového prvku.
            /// </summary>
            /// <returns></returns>
            public double? GetEcc() {
                double? eccentricity = ecc;

                // kontrola neúplné deaktivace trámového prvku (deaktivoval jsem jen polovinu plátu)
                if (section?.deactivation?.partial != null && section.deactivation.partial.HasValue && !(section is SurfaceSection_laminated)) {
                    (double, double) partial_def = (section.deactivation.partial.Value);

                    // Half the difference of the two deactivated depths shifts the midplane, e.g.
                    // partial (0.02, 0.06) gives d = 0.02 added to the eccentricity.
                    double d = (partial_def.Item2 - partial_def.Item1) / 2;

                    // With no explicit eccentricity the shift alone is returned, so a deactivated
                    // section never yields null.
                    eccentricity = eccentricity.HasValue ? eccentricity.Value + d : d;
                }

                // Null means neither an eccentricity nor a partial deactivation was given.
                return eccentricity;
            }

            /// <summary>
            /// Získá data plochy ve formátu 's nodes' pro standarní plochu
            /// </summary>
            /// <returns>Text s daty</returns>
            public override string GetStringForMesh() {
                return "";
            }

            /// <summary>
            /// Metoda deativuje druhy nelinearit
            /// </summary>
            public void DeactivateNonlinearityTypes() {
                // Only the type is cleared; other settings of the surface stay as they are.
                this.nonlinearity = e_nonlinearity.none;
            }

            /// <summary>
            /// Druhy nelinearit plochy
            /// </summary>
            public enum e_nonlinearity : int {
                none = 0,
                membrane = 1,
                recoc_crack = 2,
                recoc_creep = 3,
                masonry = 4,
                membrane_act_in_compresion = -1,
            truss = 5,
            stiff = 6,
            cable = 7,
        }
        }
    }
}
