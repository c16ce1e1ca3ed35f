using SolverMc;
using System;
using System.Collections.Generic;
using System.Linq;
using static SolverM.VelkaData.Sections;

namespace SolverM
{
    public partial class VelkaData
    {
        /// <summary>
        /// Průřez plochou
        /// </summary>
        [Serializable]
        public class SurfaceSection
        {
            /// <summary>
            /// ID průřezu
            /// </summary>
            public int id { get; private set; }

            /// <summary>
            /// Původní ID průřezu pokud byl změněm. Nemusí být obsažen
            /// </summary>
            public int? id_org { get; private set; } = null;

            /// <summary>
            /// Počet integračních bodů v rámci průřezu
            /// </summary>
            public int? number_of_integration_points { get; private set; } = null;

            /// <summary>
            /// Typ integrace 
            /// </summary>
            public quadrature_type? quadrature_type { get; private set; } = null;

            /// <summary>
            /// Deaktivace průřezu na desce
            /// </summary>
            public StructureModification.DeactivationSurfaceSectionLayer deactivation { get; protected set; } = null;

            /// <summary>
            /// Konstruktor
            /// </summary>
            /// <param name="Iid"></param>
            public SurfaceSection(int Iid)
            {
                // id_org stays null until SetId records a renumbering.
                this.id = Iid;
            }

            /// <summary>
            /// Nastavení počtu integračních bodů v rámci průřezu, standardně je to 5
            /// </summary>
            /// <param name="number_of_integration_points"></param>
            public void SetNumberOfIntegrationPoints(int number_of_integration_points)
            {
                // Value is stored as given; zero or negative counts are not checked here.
                this.number_of_integration_points = number_of_integration_points;
            }

            /// <summary>
            /// Nastavení typu integrace v rámci průřezu, standardně se použije 0, což je gauss lobatto
            /// </summary>
            /// <param name="quadrature_type"></param>
            /// <exception cref="Exception"></exception>
            public void SetQuadratureType(quadrature_type quadrature_type)
            {
                // Only the three listed types are accepted; any other value throws.
                switch (quadrature_type)
                {
                    case quadrature_type.GAUSS_LOBATTO_QUADRATURE:
                        this.quadrature_type = quadrature_type;
                        break;
                    case quadrature_type.TRAPEZOIDAL_RULE:
                        this.quadrature_type = quadrature_type;
                        break;
                    case quadrature_type.SIMPSONS_RULE:
                        this.quadrature_type = quadrature_type;
                        break;
                    default:
                        throw new Exception("Unknown type of quadrature: \"" + quadrature_type.GetType().ToString() + "\".");
                }
            }

            /// <summary>
            /// Konverze typu integrace
            /// </summary>
            /// <param name="QT"></param>
            /// <returns></returns>
            /// <exception cref="Exception"></exception>
            public static quadrature_type ConvertQuadratureType(SolverMi.XML.quadrature_type QT)
            {
                quadrature_type qt;

                // Maps the XML enum onto the internal one; an unmapped value throws rather than
                // using a default.
                switch (QT)
                {
                    case SolverMi.XML.quadrature_type.GAUSS_LOBATTO_QUADRATURE:
                        qt = VelkaData.quadrature_type.GAUSS_LOBATTO_QUADRATURE;
                        break;
                    case SolverMi.XML.quadrature_type.TRAPEZOIDAL_RULE:
                        qt = VelkaData.quadrature_type.TRAPEZOIDAL_RULE;
                        break;
                    case SolverMi.XML.quadrature_type.SIMPSONS_RULE:
                        qt = VelkaData.quadrature_type.SIMPSONS_RULE;
                        break;
                    default:
                        throw new Exception("Unknown quadrature type: \"" + QT.ToString() + "\".");
                }

                return qt;
            }

            /// <summary>
            /// Nastavení ID průřezu
            /// </summary>
            /// <param name="id_org"></param>
            /// <param name="id"></param>
            public void SetId(int? id_org, int id)
            {
                // id_org keeps the id the copy was made from, used in error messages after
                // renumbering.
                this.id_org = id_org;
                this.id = id;
            }

            /// <summary>
            /// Virtuální sada materiálu
            /// </summary>
            /// <param name="material"></param>
            /// <exception cref="Exception"></exception>
            public virtual void SetMaterial(Material material)
            {
                // Each case calls the subtype's own "new" SetMaterial; without the cast this
                // method would call itself.
                switch (this)
                {
                    case SurfaceSection_uniform ssu:
                        ssu.SetMaterial(material);
                        break;

                    case SurfaceSection_variable ssv:
                        ssv.SetMaterial(material);
                        break;

                    case SurfaceSection_circle ssc:
                        ssc.SetMaterial(material);
                        break;

                    case SurfaceSection_matrix ssm:
                        ssm.SetMaterial(material);
                        break;

                    // A laminated section has materials per layer, set on its layers instead.
                    case SurfaceSection_laminated ssla:
                        // to je udělané ve třídě SurfaceSection_laminated
                        break;

                    default:
                        // Rigid sections fall here too and throw.
                        throw new Exception("Unknown section type \"" + this.GetType()?.ToString() + "\".");
                }
            }

            /// <summary>
            /// Získání sady materiálu
            /// </summary>
            /// <param name="materials"></param>
            /// <returns></returns>
            public Material GetMaterial(Materials materials, int layer_ix = 0)
            {
                Material material = null;

                switch (this)
                {
                    case SurfaceSection_uniform ssu:
                        material = ssu.physical_properties.GetMaterial(materials);
                        break;

                    case SurfaceSection_variable ssv:
                        material = ssv.physical_properties.GetMaterial(materials);
                        break;

                    case SurfaceSection_circle ssc:
                        material = ssc.physical_properties.GetMaterial(materials);
                        break;

                    case SurfaceSection_matrix ssm:
                        material = ssm.physical_properties.GetMaterial(materials);
                        break;

                    case SurfaceSection_laminated ssla:
                        // layer_ix must be within layers; the default 0 takes the first layer.
                        material = ssla.layers[layer_ix].physical_properties.GetMaterial(materials);
                        break;


                    case SurfaceSection_rigid ssr:
                        // Rigid sections get a material with default values instead of throwing.
                        material = new Material_isotropic_linear_elastic(); // při rigid prvku se jedná pouze o vizualizaci, takže se vrátí materiál s výchozími hodnotami
                        break;

                    default:
                        throw new Exception("Unknown section type \"" + this.GetType()?.ToString() + "\".");
                }

                return material;
            }

            /// <summary>
            /// Metoda modifikuje průřez s ohledem na to, zda je na průřezu definována částečná deaktivace nebo 
            /// nikoliv.
            /// </summary>
            /// <exception cref="Exception"></exception>
            public void ApplyPartialDeactivation()
            {
                // Without a partial deactivation the section is left unchanged.
                if (deactivation != null && deactivation.partial != null)
                {
                    // Dispatches by cast so each subtype's "new" method runs; a plain call here
                    // would recurse.
                    switch (this)
                    {
                        case SurfaceSection_uniform ssu:
                            ssu.ApplyPartialDeactivation();
                            break;

                        case SurfaceSection_variable ssv:
                            ssv.ApplyPartialDeactivation();
                            break;

                        case SurfaceSection_circle ssc:
                            ssc.ApplyPartialDeactivation();
                            break;

                        case SurfaceSection_matrix ssm:
                            ssm.ApplyPartialDeactivation();
                            break;

                        case SurfaceSection_laminated ssla:
                            ssla.ApplyPartialDeactivation();
                            break;
                        case SurfaceSection_rigid sr:
                            // A rigid section has no thickness to reduce, so partial deactivation
                            // is refused.
                            throw new Exception($"Partial deactivation cannot be applied on rigid surface section id = {id}" + (id_org.HasValue ? $", orig_id = {id_org.Value}!" : "!"));
                        default:
                            throw new Exception("Unknown section type \"" + this.GetType()?.ToString() + "\".");
                    }
                }
            }

            /// <summary>
            /// Metoda tesuje, zda je průřez definován s analýzami, které vve fempnlin potřebují
            /// samostatné prvky
            /// </summary>
            /// <param name="mats"></param>
            /// <returns></returns>
            /// <exception cref="Exception"></exception>
            public bool IsFemPnLinSection(Materials mats)
            {
                bool isFemPnLin = false;
                int? viscoId = null;
                int? shrinkageId = null;

                if (this is SurfaceSection_laminated ssl) //nejprve zkontroluj laminetovaný průřez
                {
                    //pokud je definován jako fázový
                    if (ssl.phase_section)
                    {
                        // A phase section always needs separate elements, without looking at its
                        // layers.
                        isFemPnLin = ssl.phase_section;
                    }
                    else
                    {
                        //pokud je definován s ještě jednotlivými definicemi materiálů jednotlivých vrstev, které mohou mít i materiál s vlivem teploty
                        List<bool> vrstvy = new List<bool>();
                        for (int i = 0; i < ssl.layers.Count; i++)
                        {
                            // Layer material flags are collected first and evaluated only after
                            // the loop.
                            vrstvy.Add(Materials.MaterialForFempnlin(ssl.layers[i].physical_properties.GetMaterial(mats)));

                            //pokud je definován viskozita
                            if (ssl.layers[i].physical_properties.GetViscosityId() != null)
                            {
                                isFemPnLin = true;
                                // Viscosity in any layer is enough, so the remaining layers are
                                // skipped.
                                break;
                            }

                            //pokud je definován smrštění
                            if (ssl.layers[i].physical_properties.GetShrinkageId() != null)
                            {
                                isFemPnLin = true;
                                break;
                            }


                        }

                        //pokud není odvozeno tou cestou, pokus se z jednotlivých vrstev
                        if (!isFemPnLin && (Enumerable.Any(vrstvy, x => x) == true)) //zkouška, zda je alespoň jednou true
                        {
                            isFemPnLin = true;
                        }
                    }
                }
                else //pokud to není laminetovaný průřez
                {
                    //tak se pokusím odvodit použití materiálu pro FEMPNLIN analýzu
                    if (Materials.MaterialForFempnlin(this.GetMaterial(mats)))
                    {
                        // A non-laminated section has one material, so one check covers it.
                        isFemPnLin = true; //nesting ve vrstvách je řešené v předchozím bloku
                    }
                }

                //kdybych to nenašla, tak jdu předcés viskozitu a smrštění
                if (!isFemPnLin)
                {
                    // Only runs when the material test failed; viscosity or shrinkage ids decide
                    // instead.
                    switch (this)
                    {
                        case SurfaceSection_uniform ssu:
                            viscoId = ssu.physical_properties.GetViscosityId();
                            shrinkageId = ssu.physical_properties.GetShrinkageId();
                            break;

                        case SurfaceSection_variable ssv:
                            viscoId = ssv.physical_properties.GetViscosityId();
                            shrinkageId = ssv.physical_properties.GetShrinkageId();
                            break;

                        case SurfaceSection_circle ssc:
                            viscoId = ssc.physical_properties.GetViscosityId();
                            shrinkageId = ssc.physical_properties.GetShrinkageId();
                            break;

                        case SurfaceSection_matrix ssm:
                            viscoId = ssm.physical_properties.GetViscosityId();
                            shrinkageId = ssm.physical_properties.GetShrinkageId();
                            break;
                        case SurfaceSection_rigid ssr:
                            break;

                        // Laminated layers were already checked above, so this case only stops the
                        // switch from throwing.
                        case SurfaceSection_laminated ssla: //musí být tu proto, aby to prošlo do default
                            break;

                        default:
                            isFemPnLin = false;
                            throw new Exception("Unknown surface section \"" + this.GetType().ToString() + "\".");
                    }

                    // Either a viscosity or a shrinkage id makes the section need the nonlinear
                    // analysis.
                    if (viscoId != null || shrinkageId != null)
                    {
                        isFemPnLin = true;
                    }
                }

                return isFemPnLin;
            }

            /// <summary>
            /// Vrací Id materiálu průřezu; u laminovaného průřezu materiál první vrstvy, u tuhého průřezu nulu.
            /// </summary>
            /// <returns></returns>
            public int GetMaterialId()
            {
                int materialId = 0;

                switch (this)
                {
                    case SurfaceSection_uniform ssu:
                        materialId = ssu.physical_properties.GetMaterialId();
                        break;

                    case SurfaceSection_variable ssv:
                        materialId = ssv.physical_properties.GetMaterialId();
                        break;

                    case SurfaceSection_circle ssc:
                        materialId = ssc.physical_properties.GetMaterialId();
                        break;

                    case SurfaceSection_matrix ssm:
                        materialId = ssm.physical_properties.GetMaterialId();
                        break;

                    case SurfaceSection_laminated ssla:
                        // First throws if a laminated section has no layers.
                        materialId = ssla.layers.First().physical_properties.GetMaterialId();
                        break;

                    case SurfaceSection_rigid ssr:
                        // Zero marks "no material" for rigid sections.
                        materialId = 0; // ve výchozím settingu se s tím nepočítá
                        break;

                    default:
                        throw new Exception("Unknown section type \"" + this.GetType()?.ToString() + "\".");
                }

                return materialId;
            }

            /// <summary>
            /// Vrací průřez pro danou plochu. Pokud má prvek jiný materiál, vytvoří se kopie
            /// průřezu s novým ID a upraveným (teplotně závislým) materiálem, která se zapamatuje
            /// a přidá do průřezů modelu.
            /// </summary>
            public static SurfaceSection GetSurfaceSection(bool diffrent_material, int elem_id, Material material, SurfaceSection s, Sections sections, ref ElementsSpecialChar ET, Materials mats)
            {
                SurfaceSection section = null;

                if (diffrent_material)
                {
                    (double, bool) temp_settings = ElementsSpecialChar.GetSpecChar(elem_id, ET.reference_temperature, ET.surface_temperature_water);

                    // Clones are cached per section id, reference temperature and water flag, so
                    // each combination is cloned only once.
                    if (!ET.surface_section_temperature_water_data.TryGetValue(System.Tuple.Create(s.id, temp_settings.Item1, temp_settings.Item2), out section))
                    {
                        if (s is SurfaceSection_laminated ssl)
                        {
                            // A deep clone lets layer materials change without altering the
                            // original section.
                            SurfaceSection_laminated laminated = DeepClone(ssl);

                            // New id is one above the current largest; Max throws if no section
                            // ids exist yet.
                            laminated.SetId(s.id, sections.surface_sections_Ids.Keys.Max() + 1); // minimálně jeden materiál už existuje, tak by to trbě mělo jít

                            //upravím materiály u jednotlivých vrstev laminovaného průřezu
                            for (int i = 0; i < ssl.layers.Count; i++)
                            {
                                //získání teplotně závislého materiálu
                                ET.material_temperature_water_data.TryGetValue(System.Tuple.Create(ssl.layers[i].physical_properties.GetMaterialId(), temp_settings.Item1, temp_settings.Item2), out Material upred_mat);

                                //a přepíšu jím materiály u jednotlivých souvrství 
                                laminated.layers[i].SetMaterial(upred_mat);
                            }

                            //na závěr
                            section = laminated;
                        }
                        else //ostatní druhy průřezů
                        {
                            SurfaceSection spom = DeepClone(s);

                            //dej tam nové id
                            spom.SetId(s.id, sections.surface_sections_Ids.Keys.Max() + 1); // minimálně jeden materiál už existuje, tak by to trbě mělo jít

                            //sada materiálu
                            spom.SetMaterial(material);

                            section = spom;
                        }

                        //zapamatuj si section i s jeho tepelnými nastavenými
                        ET.surface_section_temperature_water_data.Add(System.Tuple.Create(s.id, temp_settings.Item1, temp_settings.Item2), section);

                        //uložení do vnitřního modelu a přenastavení odkazů, pokud modifikuji existující definice, anžto mnou
                        //modifikované objekty jsou používané pouze pro výpočet
                        sections.AddSurfaceSection(section, mats);
                    }
                }
                else //jinak jsou materiály shodné a tedy můžu použít jednotný Section
                {
                    // Same material, so the shared section is returned without copying.
                    section = s;
                }

                return section;
            }

            /// <summary>
            /// Přidání deaktivace
            /// </summary>
            /// <param name="d"></param>
            public void AddDeactivation(List<StructureModification.DeactivationSurfaceSectionLayer> d)
            {
                // Null or empty input leaves the current deactivation as it is.
                if (d != null && d.Count > 0)
                {
                    int i_start = 0;
                    if (deactivation == null)
                    {
                        // The first entry is cloned so later merges do not change the caller's
                        // object; it is then skipped in the loop.
                        deactivation = DeepClone(d[0]);
                        i_start = 1;
                    }

                    for (int i = i_start; i < d.Count; i++)
                    {
                        // Layers are merged as a set union, so duplicates appear once.
                        deactivation.layers = deactivation.layers.Union(d[i].layers).ToList();

                        if (d[i].partial != null)
                        {
                            // Partial values of all entries are combined by Functions.SumMax.
                            deactivation.partial = SolverMc.Functions.SumMax(deactivation.partial, d[i].partial);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Tuhý průřez
        /// </summary>
        [Serializable]
        public class SurfaceSection_rigid : SurfaceSection
        {
            /// <summary>
            /// Konstruktor
            /// </summary>
            /// <param name="Iid"></param>
            public SurfaceSection_rigid(int Iid) : base(Iid) { }
        }

        /// <summary>
        /// Plošný průřez, obdélník, standard
        /// </summary>
        [Serializable]
        public class SurfaceSection_uniform : SurfaceSection
        {
            /// <summary>
            /// Definice průřezu spojených se vstlupními daty
            /// </summary>
            public PhysicalProperties physical_properties { get; private set; } = null;

            /// <summary>
            /// Tloušťka plata
            /// </summary>
            public double thickness { get; private set; } = double.NaN;

            /// <summary>
            /// Konstruktor
            /// </summary>
            /// <param name="ss"></param>
            public SurfaceSection_uniform(SolverMi.XML.surface_section_uniform ss, ref VelkaData VD, int ix) : base(Convert.ToInt32(ss.id))
            {
                Material material = VD.materials.GetMaterialById(Convert.ToInt32(ss.material));
                this.physical_properties = new PhysicalProperties(material.id, null, null);

                if (ss.material_visco_parameterSpecified)
                {
                    this.physical_properties.SetViscosity(VelkaData.ConvertUint(ss.material_visco_parameter));
                }

                if (ss.material_initial_strainSpecified)
                {
                    this.physical_properties.SetShrinkage(VelkaData.ConvertUint(ss.material_initial_strain));
                }

                thickness = ss.thickness;

                //pokud je definován počet integračních bodů, tak uložím
                if (ss.number_of_integration_pointsSpecified)
                { SetNumberOfIntegrationPoints(ss.number_of_integration_points); }

                //pokud je specifikována integrace, tak ji nastav
                if (ss.quadrature_typeSpecified)
                { SetQuadratureType(SurfaceSection.ConvertQuadratureType(ss.quadrature_type)); }
            }

            /// <summary>
            /// Metoda modifikuje průřez s ohledem na to, zda je na průřezu definována částečná deaktivace nebo 
            /// nikoliv.
            /// </summary>
            /// <exception cref="Exception"></exception>
            public new void ApplyPartialDeactivation()
            {
                if (deactivation != null && deactivation.partial != null)
                {
                    // Both deactivated depths are taken from the thickness, e.g. 0.20 minus (0.02
                    // + 0.03) leaves 0.15.
                    thickness -= (deactivation.partial.Value.Item1 + deactivation.partial.Value.Item2);

                    // Exactly zero is allowed; only a negative thickness throws.
                    if (thickness < 0)
                    {
                        throw new Exception($"There is too large partial deactivation on surface section id = {id}" + (id_org.HasValue ? $", orig_id = {id_org.Value}!" : "!"));
                    }
                }
            }

            /// <summary>
            /// Modifikace materiálu plošného prvku
            /// </summary>
            /// <param name="m"></param>
            public void Modify(List<StructureModification.SurfaceModification> m, Materials materials)
            {
                //pokud je explicitně zadaná modifikace materiálu 
                if (m != null)
                {
                    // Swaps in the id of the material returned by ModifyMaterial; the section
                    // keeps its viscosity and shrinkage ids.
                    physical_properties.SetMaterial(materials.ModifyMaterial(m, this.physical_properties.GetMaterial(materials)).id);
                }
            }

            /// <summary>
            /// Virtuální sada materiálu
            /// </summary>
            /// <param name="material"></param>
            /// <exception cref="Exception"></exception>
            public new virtual void SetMaterial(Material material)
            {
                // A null material keeps the current one.
                if (material != null)
                {
                    this.physical_properties.SetMaterial(material.id);
                }
            }
        }


        /// <summary>
        /// Plošný průřez, obdélník, proměnný, ne-Uniform
        /// </summary>
        [Serializable]
        public class SurfaceSection_variable : SurfaceSection
        {
            /// <summary>
            /// Definice průřezu spojených se vstlupními daty
            /// </summary>
            public PhysicalProperties physical_properties { get; private set; } = null;

            /// <summary>
            /// Pole s tloušťkami
            /// </summary>
            public double[] thickness { get; private set; } = null;

            /// <summary>
            /// Pole s uzly v definici průřezu
            /// </summary>
            public int[] nodes { get; private set; } = null;

            /// <summary>
            /// Směr promenlivé tloušťky průřezu plochy
            /// </summary>
            public plate_thickness_direction? direction { get; private set; } = new plate_thickness_direction?();

            /// <summary>
            /// Konstruktor
            /// </summary>
            /// <param name="ss"></param>
            public SurfaceSection_variable(SolverMi.XML.surface_section_variable ss, ref VelkaData VD, int ix) : base(Convert.ToInt32(ss.id))
            {
                Material material = VD.materials.GetMaterialById(Convert.ToInt32(ss.material));
                physical_properties = new PhysicalProperties(material.id, null, null);

                if (ss.material_visco_parameterSpecified)
                {
                    physical_properties.SetViscosity(VelkaData.ConvertUint(ss.material_visco_parameter));
                }

                if (ss.material_initial_strainSpecified)
                {
                    physical_properties.SetShrinkage(VelkaData.ConvertUint(ss.material_initial_strain));
                }

                // Thicknesses are copied before the count check, so a mismatch throws after the
                // copy.
                int n = ss.thicknesses.Count<double>();
                this.thickness = new double[n];
                for (int i = 0; i < n; i++)
                {
                    this.thickness[i] = ss.thicknesses[i];
                }

                // Each definition node needs exactly one thickness.
                if (ss.thicknesses.Count<double>() != ss.definition_nodes.Count<uint>())
                { throw new Exception("Different number of thicknesses and definition_nodes in section ID \"" + ss.id.ToString() + "\"."); }

                n = ss.definition_nodes.Count<uint>();
                this.nodes = new int[n];
                for (int i = 0; i < n; i++)
                {
                    this.nodes[i] = Convert.ToInt32(ss.definition_nodes[i]);
                }

                //pokud je definován počet integračních bodů, tak uložím
                if (ss.number_of_integration_pointsSpecified)
                { SetNumberOfIntegrationPoints(ss.number_of_integration_points); }

                //pokud je specifikována integrace, tak ji nastav
                if (ss.quadrature_typeSpecified)
                { SetQuadratureType(SurfaceSection.ConvertQuadratureType(ss.quadrature_type)); }
            }

            /// <summary>
            /// Konstruktor
            /// </summary>
            /// <param name="ss"></param>
            public SurfaceSection_variable(SolverMi.XML.surface_section_variable_direction ss, ref VelkaData VD, int ix) : base(Convert.ToInt32(ss.id))
            {
                Material material = VD.materials.GetMaterialById(Convert.ToInt32(ss.material));
                this.physical_properties = new PhysicalProperties(material.id, null, null);

                // This constructor reads no viscosity or shrinkage, unlike the other one.
                int n = ss.thicknesses.Count<double>();
                this.thickness = new double[n];
                for (int i = 0; i < n; i++)
                {
                    this.thickness[i] = ss.thicknesses[i];
                }

                if (ss.thicknesses.Count<double>() != ss.definition_nodes.Count<uint>())
                { throw new Exception("Different number of thicknesses and definition_nodes in section ID \"" + ss.id.ToString() + "\"."); }

                n = ss.definition_nodes.Count<uint>();
                this.nodes = new int[n];
                for (int i = 0; i < n; i++)
                {
                    this.nodes[i] = Convert.ToInt32(ss.definition_nodes[i]);
                }

                // Only this constructor sets direction; the other leaves it null.
                this.direction = VelkaData.ConvertDirection(ss.direction);

                //pokud je definován počet integračních bodů, tak uložím
                if (ss.number_of_integration_pointsSpecified)
                { SetNumberOfIntegrationPoints(ss.number_of_integration_points); }

                //pokud je specifikována integrace, tak ji nastav
                if (ss.quadrature_typeSpecified)
                { SetQuadratureType(SurfaceSection.ConvertQuadratureType(ss.quadrature_type)); }
            }

            /// <summary>
            /// Metoda modifikuje průřez s ohledem na to, zda je na průřezu definována částečná deaktivace nebo 
            /// nikoliv.
            /// </summary>
            /// <exception cref="Exception"></exception>
            public new void ApplyPartialDeactivation()
            {
                if (deactivation != null && deactivation.partial != null && thickness != null)
                {
                    for (int i = 0; i < thickness.Length; i++)
                    {
                        // Both deactivated depths are taken from every thickness value, not just
                        // one node.
                        thickness[i] -= (deactivation.partial.Value.Item1 + deactivation.partial.Value.Item2);

                        // Earlier entries are already reduced when a later one throws.
                        if (thickness[i] < 0)
                        {
                            throw new Exception($"There is too large partial deactivation on surface section id = {id}" + (id_org.HasValue ? $", orig_id = {id_org.Value}!" : "!"));
                        }
                    }
                }
            }

            /// <summary>
            /// Modifikace materiálu plošného prvku
            /// </summary>
            /// <param name="m"></param>
            public void Modify(List<StructureModification.SurfaceModification> m, Materials materials)
            {
                //pokud je explicitně zadaná modifikace materiálu 
                if (m != null)
                {
                    physical_properties.SetMaterial(materials.ModifyMaterial(m, this.physical_properties.GetMaterial(materials)).id);
                }
            }

            /// <summary>
            /// Virtuální sada materiálu
            /// </summary>
            /// <param name="material"></param>
            /// <exception cref="Exception"></exception>
            public new virtual void SetMaterial(Material material)
            {
                // A null material keeps the current one.
                if (material != null)
                {
                    this.physical_properties.SetMaterial(material.id);
                }
            }
            /// <summary>
            /// Otočí uzly v panelu podle toho jak byly nadefinovaný v lines
            /// </summary>
            /// <param name="lines"></param>
            public void SortNodesAndthicknessByGeo(List<Line> lines)
            {
                int count = nodes.Length;
                // Reordering only runs for exactly four nodes; other counts keep the input order.
                if (count == 4)
                {
                    HashSet<int> geo_nodes = new HashSet<int>();
                    // vytvoření množiny uzlů z geometrie
                    foreach (Line line in lines)
                    {
                        foreach (Node node in line.node)
                            geo_nodes.Add(node.id);
                    }

                    // seřazení uzlů a tlouštěk podle geometrie
                    List<int> sort_nodes = new List<int> ();
                    List<double> sort_thickness = new List<double>();

                    // Order follows the HashSet of line nodes, and any geometry node not in the
                    // section is skipped.
                    foreach (int i in geo_nodes)
                    {
                        for (int j = 0; j < count; j++)
                        {
                            if (i == nodes[j])
                            {
                                sort_nodes.Add(nodes[j]);
                                sort_thickness.Add(thickness[j]);
                                break;
                            }
                        }
                    }
                    // Nodes and thicknesses are rebuilt together so each thickness stays paired
                    // with its node.
                    nodes= sort_nodes.ToArray();
                    thickness= sort_thickness.ToArray();
                }               
            }
        

        }

        /// <summary>
        /// Plošný průřez, kruhový
        /// </summary>
        [Serializable]
        public partial class SurfaceSection_circle : SurfaceSection
        {
            /// <summary>
            /// Definice průřezu spojených se vstlupními daty
            /// </summary>
            public PhysicalProperties physical_properties { get; private set; } = null;

            /// <summary>
            /// Stred kružnice
            /// </summary>
            public double[] center { get; private set; }

        }
    }
}
