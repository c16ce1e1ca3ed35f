using System;

namespace SolverM {
    public partial class VelkaData {
        /// <summary>
        /// Plošný prvek, na kterém nemůže být vytvořen konečněprvkový model.
        /// Je to plošný prvek A, ze kterého se na základě geometrie může přidáním informací vytvořit plošný prvek B, na němž už lze konečněprvkový model vytvořit.
        /// Jde např. o stěnu vymezenou ze dvou stran čarami (bez informace o tloušťce) a ze třetí strany čarou, na níž leží dva body (pomocí nichž lze určit i tloušťku stěny).
        /// </summary>
        [Serializable]
        public class Surface_modelling : Surface {
            /// <summary>
            /// Podloží plochy.
            /// </summary>
            public SurfaceSubsoil subsoil { get; private set; } = null;

            /// <summary>
            /// Konstruktor
            /// </summary>
            /// <param name="RS">Reference na XML data</param>
            /// <param name="surface_geometry">Geometrie plochy</param>
            /// <param name="VD">Vnitřní datový model</param>
            /// <param name="index">Index plochy v prostoru plošných prvků z důvodu logování</param>
            public Surface_modelling(ref SolverMi.XML.surface_type_for_modelling RS, Surface_geometry surface_geometry, ref VelkaData VD, int index) : base(RS, surface_geometry, index) {
                if (RS.subsoilSpecified) {
                    // Lookup by the XML id; the result may be null, which the next check relies
                    // on.
                    subsoil = VD.supports.GetSurfaceSubsoilById(Convert.ToInt32(RS.subsoil));
                }

                //pokud je zadáno podloží plochy i s odporem, tak se uloží do struktury
                if (subsoil != null) {
                    // Registers this surface under its subsoil so the subsoil knows which surfaces
                    // it carries; DeactivateSubsoil undoes this.
                    VD.supports.surface_subsoil[subsoil.id].surfaces.Add(Convert.ToInt32(RS.id));
                }

                //toto nepodporované v této verzi a pripravuje se pro budoucí verze
                geometry.integrated_lines_independent_useGenex = false;
            }

            /// <summary>
            /// Metoda deaktivuje typ podloží u plochy
            /// </summary>
            public override void DeactivateSubsoil() {
                if (this.subsoil != null) {
                    // Removes the back reference first so the subsoil does not keep listing a
                    // surface that no longer uses it.
                    this.subsoil.RemoveSurface(id);
                }

                // Cleared even when already null, so the call can be repeated.
                this.subsoil = null;
            }

            /// <summary>
            /// Získá podloží plochy
            /// </summary>
            /// <returns></returns>
            public virtual SurfaceSubsoil GetSubsoil() {
                return subsoil;
            }

            /// <summary>
            /// Nastaví podloží plochy
            /// </summary>
            /// <param name="subsoil"></param>
            public virtual void SetSubsoil(SurfaceSubsoil subsoil) {
                // Does not add this surface to the subsoil's surface list, unlike the constructor.
                this.subsoil = subsoil;
            }
        }
    }
}
