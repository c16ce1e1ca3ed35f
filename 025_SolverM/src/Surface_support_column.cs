using System;
using System.Collections.Generic;

namespace SolverM {
    public partial class VelkaData {
        /// <summary>
        /// Plošný sloupovy podpěrný prvek, který je implementován pomocí připojených prvků (dva 2 úrovně, který mají 
        /// vlastní typ podloží a to se do výpočtu promítne)
        /// </summary>
        [Serializable]
        public class Surface_support_column : Surface {

            /// <summary>
            /// Uzel, na kterém je sloup umístěn.
            /// </summary>
            public int node { get; private set; }

            /// <summary>
            /// S velkou pravděpodobností zde bude přidělen vlastní (ne společný) typ podlože,
            /// které zasahuje do fáze výpočtu řešiče.
            /// </summary>
            public SurfaceSubsoil subsoil { get; private set; }

            /// <summary>
            /// Nodální podpora
            /// </summary>
            public NodalSupport nodal_support { get; private set; }

            //ID povrchů plats
            public List<int> org_surface_ids { get; private set; } = new List<int>();

            /// <summary>
            /// Konstruktor
            /// </summary>
            /// <param name="id">ID plochy</param>
            /// <param name="index">Index plochy</param>
            /// <param name="node">Uzel na kterém je sloup umístěn</param>
            /// <param name="subsoil">Typ podloží na ploše</param>
            /// <param name="VD">Reference na vnitřní datový model</param>
            public Surface_support_column(int id, int index, int node, NodalSupport nodal_sup, SurfaceSubsoil subsoil, ref VelkaData VD) : base(id, index, surface_geometry_type.General, null) {
                this.node = node;
                this.nodal_support = nodal_sup;
                this.subsoil = subsoil;

                //pokud je zadáno podloží plochy i s odporem, tak se uloží do struktury
                if (this.subsoil != null) {
                    // Indexes surface_subsoil by the subsoil's own id, so that id must already
                    // exist as a key.
                    VD.supports.surface_subsoil[subsoil.id].surfaces.Add(id);
                }
            }

            /// <summary>
            /// Metoda deaktivuje typ podloží u plochy
            /// </summary>
            public override void DeactivateSubsoil() {
                if (this.subsoil != null) {
                    // Back reference is dropped before the field is cleared, otherwise the subsoil
                    // would still list this column.
                    this.subsoil.RemoveSurface(id);
                }

                this.subsoil = null;
            }

            /// <summary>
            /// Získá podloží plochy
            /// </summary>
            /// <returns></returns>
            public virtual SurfaceSubsoil GetSubsoil() {
                return this.subsoil;
            }

            /// <summary>
            /// Nastaví podloží plochy
            /// </summary>
            /// <param name="subsoil"></param>
            public virtual void SetSubsoil(SurfaceSubsoil subsoil) {
                // Only the field is set; registration in the subsoil's surface list is left to the
                // caller.
                this.subsoil = subsoil;
            }

            /// <summary>
            /// Nastaví povrchy plating na horní plochu
            /// </summary>
            /// <param name="org_surface_ids"></param>
            public void SetOrgSurfaceIds(List<int> org_surface_ids) {
                // A null list is ignored so org_surface_ids is never null.
                if (org_surface_ids != null) {
                    // Stores the caller's list itself, so later changes to it by the caller show
                    // here.
                    this.org_surface_ids = org_surface_ids;
                }
            }
        }
    }
}
