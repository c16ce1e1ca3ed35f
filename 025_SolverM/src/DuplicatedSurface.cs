using System;

namespace SolverM
{
    /// <summary>
    /// Datová struktura pro plochy022, plochu uzlů a 023 plochu řádků
    /// </summary>
    public partial class VelkaData
    {
        /// <summary>
        /// Copy of another surface carrying its own section, subsoil, eccentricity and alignment.
        /// </summary>
        [Serializable]
        public class DuplicatedSurface : Surface
        {
            public SurfaceSection section { get; private set; } = null;
            /// <summary>
            /// Typ podloží.
            /// </summary>
            public SurfaceSubsoil subsoil { get; private set; } = null;

            /// <summary>
            /// ID originálu
            /// </summary>
            public int originalId { get; private set; }

            /// <summary>
            /// Specificky typ eccentricity
            /// </summary>
            private double? ecc { get; set; }

            /// <summary>
            /// Specifický typ alignmentu pro konstrukční desku nebo konstrukci
            /// </summary>
            public e_alignment? alignment { get; private set; }

            /// <summary>
            /// Konstruktor
            /// </summary>
            /// <param name="RS"></param>
            /// <param name="surface_geometry"></param>
            public DuplicatedSurface(ref SolverMi.XML.surface_type_duplicate RS, Surface_geometry surface_geometry, ref VelkaData VD, int index) : base(RS, surface_geometry, index)
            {
                // Id of the surface this one duplicates.
                this.originalId = Convert.ToInt32(RS.original);

                //pokud existuje definice průřezu k dané ploše
                if (RS.sectionSpecified)
                {
                    this.section = VD.sections.GetSurfaceSectionById(Convert.ToInt32(RS.section));

                    // A variable section's nodes and thicknesses are reordered to follow this
                    // surface's lines; this changes the shared section object.
                    if (section is SurfaceSection_variable)
                    {
                        (section as SurfaceSection_variable).SortNodesAndthicknessByGeo(surface_geometry.lines);
                    }
                }

                //pokud je zadáno podloží plochy
                if (RS.subsoilSpecified)
                {
                    this.subsoil = VD.supports.GetSurfaceSubsoilById(Convert.ToInt32(RS.subsoil));
                }

                //pokud je zadáno podloží plochy i s odporem, tak se uloží do struktury
                if (this.subsoil != null)
                {
                    // Registration uses the duplicate's own id from the XML, not the original's.
                    VD.supports.surface_subsoil[subsoil.id].surfaces.Add(Convert.ToInt32(RS.id));
                }

                //pokud je zadána excentricita
                if (RS.eccentricitySpecified)
                {
                    // Stored only when given, so GetEcc can tell an absent value by null.
                    ecc = RS.eccentricity;
                }

                //pokud je zadán alignment
                if (RS.face_alignmentSpecified)
                {
                    alignment = VelkaData.ConvertAlignment(RS.face_alignment);
                }
            }

            /// <summary>
            /// Metoda deaktivuje typ podloží u plochy
            /// </summary>
            public override void DeactivateSubsoil()
            {
                if (this.subsoil != null)
                {
                    // Drops this surface from the subsoil's list before the field is cleared.
                    this.subsoil.RemoveSurface(id);
                }

                // Cleared unconditionally, so a repeated call does nothing more.
                this.subsoil = null;
            }

            /// <summary>
            /// Získá podloží plochy
            /// </summary>
            /// <returns></returns>
            public virtual SurfaceSubsoil GetSubsoil()
            {
                return this.subsoil;
            }

            /// <summary>
            /// Nastaví podloží plochy
            /// </summary>
            /// <param name="subsoil"></param>
            public virtual void SetSubsoil(SurfaceSubsoil subsoil)
            {
                // Only the field is set; the subsoil's surface list is not updated.
                this.subsoil = subsoil;
            }

            /// <summary>
            /// Nastavení průřezu
            /// </summary>
            /// <param name="section"></param>
            public virtual void SetSection(SurfaceSection section)
            {
                // Replaces the reference; the reordering done in the constructor for variable
                // sections is not repeated.
                this.section = section;
            }

            /// <summary>
            /// Vrací dodatečný výpočet eccentricity na základě toho,
            /// zda je v modelu definován neúplný průřez plochy
            /// deskového/stěnového prvku. 
            /// </summary>
            /// <returns></returns>
            public double? GetEcc()
            {
                double? eccentricity = this.ecc;

                //kontrola neúplné deaktivace trámového prvku (deaktivoval jsem jen polovinu plátu)
                if (section?.deactivation != null && section.deactivation.partial != null)
                {
                    (double, double) partial_def = (section.deactivation.partial.Value);

                    // Shift of the midplane by half the difference of the two deactivated depths,
                    // e.g. (0.01, 0.05) gives 0.02.
                    double d = (partial_def.Item2 - partial_def.Item1) / 2;

                    // Added to the explicit eccentricity, or used alone when none was given.
                    eccentricity = eccentricity.HasValue ? eccentricity.Value + d : d;
                }

                return eccentricity;
            }
        }
    }
}
