using static SolverMi.XML;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolverM
{
    /// <summary>
    /// Přídavná data nad rámec data_to_analyse
    /// </summary>
    public partial class VelkaData
    {
        #region TimeDependent

        /// <summary>
        /// Řešení v závislosti na čase
        /// </summary>
        public partial class TimeDependent
        {
            //time_start: <unbounded>(days);
            //time_end: <unbounded>(days);
            //increase: ]0;+inf)(%)

            /// <summary>
            /// Konstruktor TimeDependent
            /// </summary>
            /// <param name="time_start">Čas začátku analýzy v [s]</param>
            /// <param name="time_end">Čas konce analýzy v [s]</param>
            public TimeDependent(double time_start, double time_end)
            {
                // Input is in seconds but the stored values are in days: 86400 s / 60 / 60 / 24 =
                // 1 day.
                this.time_start = time_start / 60 / 60 / 24;//[s]->[day]
                this.time_end = time_end / 60 / 60 / 24;//[s]->[day]
                // Default increase of 20 %, inside the allowed range ]0;+inf).
                this.increase = 20;
            }
        }

        #endregion

        #region FiniteElementsData

        /// <summary>
        /// Natažení orientace a materiálového místního systému
        /// do FiniteElementData blocks
        /// </summary>
        [Serializable]
        public class FiniteElementsData
        {
            /// <summary>
            /// Klíčem je ID v solver_input
            /// </summary>
            public Dictionary<int, int> finite_element_data_ID { get; private set; } = new Dictionary<int, int>();

            /// <summary>
            /// Jednotlivá FD blocks
            /// </summary>
            public List<FiniteElementData> finite_element_data { get; private set; } = new List<FiniteElementData>();

            /// <summary>
            /// Konstruktor FiniteElementsData
            /// </summary>
            public FiniteElementsData() { }

            /// <summary>
            /// Natažení orientace a materiálového místního systému
            /// do FiniteElementData blocks
            /// </summary>
            /// <param name="si">Vstup pro solver</param>
            public FiniteElementsData(ref solver_input si)
            {
                // With no blocks in the input, both the dictionary and the list stay empty and
                // every lookup by ID will throw.
                if (si.finite_element_data_blocks != null)
                {
                    // Each block's index in the list is stored under its input ID, so the
                    // dictionary and the list stay in step; a repeated ID makes Dictionary.Add
                    // throw.
                    int n = si.finite_element_data_blocks.Count();
                    for (int i = 0; i < n; i++)
                    {
                        //Dictionary
                        this.finite_element_data_ID.Add(checked((int)si.finite_element_data_blocks[i].id), i);
                        //List
                        this.finite_element_data.Add(new FiniteElementData(si.finite_element_data_blocks[i], i));
                    }
                }
            }

            /// <summary>
            /// Získání FiniteElementData z listu podle jeho ID
            /// </summary>
            /// <param name="i">ID</param>
            /// <returns></returns>
            public FiniteElementData GetFiniteElementDataById(int i)
            {
                // Throws when the ID is unknown, never returns null.
                return this.finite_element_data[FiniteElementDataIdToIx(i)];
            }

            /// <summary>
            /// ID na Index v listu
            /// </summary>
            /// <param name="i">ID</param>
            /// <returns>Index</returns>
            private int FiniteElementDataIdToIx(int i)
            {
                if (this.finite_element_data_ID.TryGetValue(i, out int ix))
                {
                    return ix;
                }
                else
                {
                    // Lookup by an unknown ID is a hard error, not a soft miss.
                    throw new Exception("Unable to find finite element data ID: \"" + i.ToString() + "\".");
                }
            }
        }

        #endregion

        #region FiniteElementData

        /// <summary>
        /// Natažení orientace a materiálového místního systému
        /// </summary>
        [Serializable]
        public class FiniteElementData
        {
            /// <summary>
            /// ID
            /// </summary>
            public int id { get; private set; }

            /// <summary>
            /// Pole FiniteElementData1dCenter
            /// </summary>
            public List<FiniteElementData1dCenter> finite_element_data_1d_center { get; private set; } = new List<FiniteElementData1dCenter>();

            /// <summary>
            /// Pole FiniteElementData2dCenter
            /// </summary>
            public List<FiniteElementData2dCenter> finite_element_data_2d_center { get; private set; } = new List<FiniteElementData2dCenter>();

            /// <summary>
            /// Pole FiniteElementData3dCenter
            /// </summary>
            public List<FiniteElementData3dCenter> finite_element_data_3d_center { get; private set; } = new List<FiniteElementData3dCenter>();

            #region FiniteElementData constructor

            /// <summary>
            /// Natažení FiniteElementData z XML struktury
            /// </summary>
            /// <param name="RS">Finite element data</param>
            /// <param name="index">Index v listu svých sourozenců</param>
            public FiniteElementData(finite_element_data_block RS, int index)
            {
                // Matrix and section entries of the same dimension share one list, so a list index
                // does not show which XML array an entry came from; use each entry's type for
                // that.
                this.id = VelkaData.ConvertUint(RS.id);

                if (RS.elements_1d != null)
                {
                    if (RS.elements_1d.center != null)
                    {
                        for (int i = 0; i < RS.elements_1d.center.Length; i++)
                        {
                            // ix is the position inside its own source array, not in the combined
                            // list; matrix and section entries can share the same ix.
                            this.finite_element_data_1d_center.Add(new FiniteElementData1dCenter(RS.elements_1d.center[i], i));
                        }
                    }
                    if (RS.elements_1d.section != null)
                    {
                        for (int i = 0; i < RS.elements_1d.section.Length; i++)
                        {
                            // Section entries are appended after all matrix entries, so in the
                            // list every matrix entry comes before every section entry.
                            this.finite_element_data_1d_center.Add(new FiniteElementData1dCenter(RS.elements_1d.section[i], i));
                        }
                    }
                }

                if (RS.elements_2d != null)
                {
                    if (RS.elements_2d.center != null)
                    {
                        for (int i = 0; i < RS.elements_2d.center.Length; i++)
                        {
                            this.finite_element_data_2d_center.Add(new FiniteElementData2dCenter(RS.elements_2d.center[i], i));
                        }
                    }
                    if (RS.elements_2d.section != null)
                    {
                        for (int i = 0; i < RS.elements_2d.section.Length; i++)
                        {
                            this.finite_element_data_2d_center.Add(new FiniteElementData2dCenter(RS.elements_2d.section[i], i));
                        }
                    }
                }

                if (RS.elements_3d != null)
                {
                    if (RS.elements_3d.center != null)
                    {
                        for (int i = 0; i < RS.elements_3d.center.Length; i++)
                        {
                            this.finite_element_data_3d_center.Add(new FiniteElementData3dCenter(RS.elements_3d.center[i], i));
                        }
                    }
                    // 3D material blocks are refused only when they hold entries; an empty
                    // material array is accepted and ignored.
                    if(RS.elements_3d.material != null)
                    {
                        if (RS.elements_3d.material.Length > 0)
                        {
                            throw new Exception("Finite element data block: elements_3d.material is not supported yet!");
                        }
                    }
                }
            }
            #endregion

            /// <summary>
            /// Odebrání deaktivovaných elementů z bloku FiniteElementData
            /// </summary>
            /// <param name="fed">Blok orientace a materiálového místního systému</param>
            /// <param name="deactivation">Deaktivace</param>
            /// <param name="mesh">Síť</param>
            public static void ApplyDeactivation(FiniteElementData fed, VelkaData.StructureModification.DeactivationModification deactivation, VelkaData.Mesh mesh)
            {
                // A null block or a null deactivation leaves fed untouched.
                if (deactivation != null && fed != null)
                {
                    //Seznam deaktivovaných members
                    int members_deaktivace = deactivation.Members.Count;
                    // Members, Surfaces and Solids are dereferenced without checks, so they must
                    // be non-null whenever deactivation is not null.
                    int surfaces_deaktivace = deactivation.Surfaces.Count;
                    int solids_deaktivace = deactivation.Solids.Count;
                    // With nothing deactivated, no element list is scanned and no block is
                    // removed.
                    if (members_deaktivace + surfaces_deaktivace + solids_deaktivace > 0)
                    {
                        int pocet_centru = fed.finite_element_data_1d_center.Count;
                        // The loops run from the last index down so that RemoveAt does not shift
                        // entries that have not been visited yet.
                        if (pocet_centru > 0 && members_deaktivace > 0)
                        {
                            //Pro každý blok projdu všechny deaktivované členy a odeberu jejich elementy
                            for (int i = pocet_centru - 1; i >= 0; i--)
                            {
                                foreach (int member_id in deactivation.Members)
                                {
                                    //Member deaktivace
                                    fed.finite_element_data_1d_center[i].DeleteElements(mesh.mto.macro1d[member_id].GetElements());
                                }
                                //Zbavím se bloků, které jsou po čištění prázdné
                                if (fed.finite_element_data_1d_center[i].elementIds.Count < 1)
                                {
                                    // A block whose elements were all deactivated is dropped,
                                    // because an empty block has nothing left to orient.
                                    fed.finite_element_data_1d_center.RemoveAt(i);
                                }
                            }
                        }

                        pocet_centru = fed.finite_element_data_2d_center.Count;
                        if (pocet_centru > 0 && surfaces_deaktivace > 0)
                        {
                            //Pro každý blok projdu všechny deaktivované členy a odeberu jejich elementy
                            for (int i = pocet_centru - 1; i >= 0; i--)
                            {
                                foreach (int surface_id in deactivation.Surfaces)
                                {
                                    //Surface deaktivace
                                    fed.finite_element_data_2d_center[i].DeleteElements(mesh.mto.macro2d[surface_id].GetElements());
                                }
                                //Zbavím se bloků, které jsou po čištění prázdné
                                if (fed.finite_element_data_2d_center[i].elementIds.Count < 1)
                                {
                                    // Same rule as for 1D blocks: surface blocks that lose all
                                    // their elements are removed.
                                    fed.finite_element_data_2d_center.RemoveAt(i);
                                }
                            }
                        }

                        pocet_centru = fed.finite_element_data_3d_center.Count;
                        if (pocet_centru > 0 && solids_deaktivace > 0)
                        {
                            //Pro každý blok projdu všechny deaktivované členy a odeberu jejich elementy
                            for (int i = pocet_centru - 1; i >= 0; i--)
                            {
                                foreach (int solid_id in deactivation.Solids)
                                {
                                    //Solid deaktivace
                                    fed.finite_element_data_3d_center[i].DeleteElements(mesh.mto.macro3d[solid_id].GetElements());
                                }
                                //Zbavím se bloků, které jsou po čištění prázdné
                                if (fed.finite_element_data_3d_center[i].elementIds.Count < 1)
                                {
                                    // Same rule as for 1D blocks: solid blocks that lose all their
                                    // elements are removed.
                                    fed.finite_element_data_3d_center.RemoveAt(i);
                                }
                            }
                        }

                        //Kontrola obsahu
                        if (fed.IsEmpty())
                        {
                            // This only nulls the local parameter; the caller still holds the now
                            // empty block and has to check IsEmpty() itself.
                            fed = null;
                        }
                    }
                }
            }

            /// <summary>
            /// Je blok orientace a materiálového místního systému prázdný?
            /// </summary>
            /// <returns></returns>
            public bool IsEmpty()
            {
                // True only when all three lists are empty, for example after every block was
                // removed by deactivation.
                return finite_element_data_1d_center.Count + finite_element_data_2d_center.Count + finite_element_data_3d_center.Count < 1;
            }

            #region FiniteElementDataBlockElementBase

            /// <summary>
            /// Zajištění natažení potřebných dat orientace a materiálového místního systému
            /// </summary>
            [Serializable]
            public class FiniteElementDataBlockElementBase
            {
                /// <summary>
                /// ID
                /// </summary>
                public int id { get; private set; }

                /// <summary>
                /// Index v svých sourozencích
                /// </summary>
                public int ix { get; private set; }

                /// <summary>
                /// Elementy
                /// </summary>
                public List<int> elementIds { get; private set; } = new List<int>();

                /// <summary>
                /// Konstruktor společné části
                /// </summary>
                /// <param name="RS">XML struktura</param>
                /// <param name="index">Index v svých sourozencích</param>
                public FiniteElementDataBlockElementBase(finite_element_data_block_element_base RS, int index)
                {
                    this.id = checked((int)RS.id);
                    this.ix = index;
                    // RS.elem must not be null; an empty array gives a block with no elements.
                    for (int i = 0; i < RS.elem.Count(); i++)
                    {
                        this.elementIds.Add(checked((int)RS.elem[i]));
                    }
                }

                /// <summary>
                /// Smazání elementů (využije se při deaktivaci)
                /// </summary>
                /// <param name="ids">Mažu tato ID</param>
                public void DeleteElements(List<int> ids)
                {
                    // Except also removes duplicate IDs from elementIds and keeps the first-seen
                    // order, so [5,5,7] minus [9] becomes [5,7].
                    this.elementIds = this.elementIds.Except(ids).ToList();
                }
            }
            #endregion

            #region FiniteElementData1dCenter

            /// <summary>
            /// Natažení potřebných dat centra orientace a materiálového místního systému
            /// </summary>
            [Serializable]
            public class FiniteElementData1dCenter : FiniteElementDataBlockElementBase
            {
                /// <summary>
                /// Typ natahování v XML struktuře
                /// </summary>
                public e_type type { get; private set; }

                /// <summary>
                /// Složka matice d11
                /// </summary>
                public double d11 { get; private set; } = double.NaN;

                /// <summary>
                /// Složka matice d15
                /// </summary>
                public double d15 { get; private set; } = double.NaN;

                /// <summary>
                /// Složka matice d16
                /// </summary>
                public double d16 { get; private set; } = double.NaN;

                /// <summary>
                /// Složka matice d22
                /// </summary>
                public double d22 { get; private set; } = double.NaN;

                /// <summary>
                /// Složka matice d33
                /// </summary>
                public double d33 { get; private set; } = double.NaN;

                /// <summary>
                /// Složka matice d44
                /// </summary>
                public double d44 { get; private set; } = double.NaN;

                /// <summary>
                /// Složka matice d55
                /// </summary>
                public double d55 { get; private set; } = double.NaN;

                /// <summary>
                /// Složka matice d56
                /// </summary>
                public double d56 { get; private set; } = double.NaN;

                /// <summary>
                /// Složka matice d66
                /// </summary>
                public double d66 { get; private set; } = double.NaN;

                /// <summary>
                /// Sekce
                /// </summary>
                public int section { get; private set; }

                /// <summary>
                /// Úhel orientace
                /// </summary>
                public double alfa { get; private set; } = double.NaN;

                /// <summary>
                /// Orientace lokální osy X na začátku (X, Y, Z)
                /// </summary>
                public double[] ex_zac { get; private set; }

                /// <summary>
                /// Orientace lokální osy X na konci (X, Y, Z)
                /// </summary>
                public double[] ex_kon { get; private set; }

                /// <summary>
                /// Natažení FiniteElementData z XML struktury                
                /// </summary>
                /// <param name="RS">Finite element data</param>
                /// <param name="index">Index v listu svých sourozenců</param>
                public FiniteElementData1dCenter(finite_element_data_1d_center RS, int index) : base(RS, index)
                {
                    // Components not present in the XML stay NaN from the initializers; the matrix
                    // constructor copies all nine values without checking.
                    type = e_type.matrix;
                    d11 = RS.d11;
                    d15 = RS.d15;
                    d16 = RS.d16;
                    d22 = RS.d22;
                    d33 = RS.d33;
                    d44 = RS.d44;
                    d55 = RS.d55;
                    d56 = RS.d56;
                    d66 = RS.d66;
                    // alfa stays NaN when it is not specified, so NaN means "no angle given", not
                    // zero.
                    if(RS.alfaSpecified)
                    {
                        this.alfa = RS.alfa;
                    }
                    // The start vector is created only if at least one component is specified and
                    // non-zero; an all-zero vector leaves ex_zac null, so null means "no start
                    // orientation".
                    if ((RS.ex1Specified && Math.Abs(RS.ex1) > 0.0) ||
                        (RS.ey1Specified && Math.Abs(RS.ey1) > 0.0) ||
                        (RS.ez1Specified && Math.Abs(RS.ez1) > 0.0))
                    {
                        // Components that are not specified become 0.0, so (ex1=1, ey1 not given,
                        // ez1 not given) gives {1, 0, 0}.
                        ex_zac = new double[] { RS.ex1Specified == true ? RS.ex1 : 0.0, RS.ey1Specified == true ? RS.ey1 : 0.0, RS.ez1Specified == true ? RS.ez1 : 0.0 };
                    }
                    if ((RS.ex2Specified && Math.Abs(RS.ex2) > 0.0) ||
                        (RS.ey2Specified && Math.Abs(RS.ey2) > 0.0) ||
                        (RS.ez2Specified && Math.Abs(RS.ez2) > 0.0))
                    {
                        // Same rule for the end vector: ex_kon stays null unless some component is
                        // non-zero.
                        ex_kon = new double[] { RS.ex2Specified == true ? RS.ex2 : 0.0, RS.ey2Specified == true ? RS.ey2 : 0.0, RS.ez2Specified == true ? RS.ez2 : 0.0 };
                    }
                }

                /// <summary>
                /// Natažení FiniteElementData z XML struktury
                /// </summary>
                /// <param name="RS"></param>
                public FiniteElementData1dCenter(finite_element_data_1d_center_section RS, int index) : base(RS, index)
                {
                    // Section entries leave every d-component NaN and alfa NaN; only section and
                    // the vectors are filled.
                    type = e_type.section;
                    section = ConvertUint(RS.section);
                    if ((RS.ex1Specified && Math.Abs(RS.ex1) > 0.0) ||
                        (RS.ey1Specified && Math.Abs(RS.ey1) > 0.0) ||
                        (RS.ez1Specified && Math.Abs(RS.ez1) > 0.0))
                    {
                        ex_zac = new double[] { RS.ex1Specified == true ? RS.ex1 : 0.0, RS.ey1Specified == true ? RS.ey1 : 0.0, RS.ez1Specified == true ? RS.ez1 : 0.0 };
                    }
                    if ((RS.ex2Specified && Math.Abs(RS.ex2) > 0.0) ||
                        (RS.ey2Specified && Math.Abs(RS.ey2) > 0.0) ||
                        (RS.ez2Specified && Math.Abs(RS.ez2) > 0.0))
                    {
                        ex_kon = new double[] { RS.ex2Specified == true ? RS.ex2 : 0.0, RS.ey2Specified == true ? RS.ey2 : 0.0, RS.ez2Specified == true ? RS.ez2 : 0.0 };
                    }
                }

                /// <summary>
                /// Typ orientace a materiálového místního systému
                /// </summary>
                public enum e_type
                {
                    /// <summary>
                    /// Matice
                    /// </summary>
                    matrix,
                    /// <summary>
                    /// Sekce
                    /// </summary>
                    section
                }
            }
            #endregion

            #region FiniteElementData2dCenter

            /// <summary>
            /// Natažení potřebných dat centra orientace a materiálového místního systému
            /// </summary>
            [Serializable]
            public class FiniteElementData2dCenter : FiniteElementDataBlockElementBase
            {
                /// <summary>
                /// Typ natahování v XML struktuře
                /// </summary>
                public e_type type { get; private set; }

                /// <summary>
                /// Složka matice d11
                /// </summary>
                public double d11 { get; private set; } = double.NaN;

                /// <summary>
                /// Složka matice d12
                /// </summary>
                public double d12 { get; private set; } = double.NaN;

                /// <summary>
                /// Složka matice d13
                /// </summary>
                public double d13 { get; private set; } = double.NaN;

                /// <summary>
                /// Složka matice d16
                /// </summary>
                public double d16 { get; private set; } = double.NaN;

                /// <summary>
                /// Složka matice d17
                /// </summary>
                public double d17 { get; private set; } = double.NaN;

                /// <summary>
                /// Složka matice d18
                /// </summary>
                public double d18 { get; private set; } = double.NaN;

                /// <summary>
                /// Složka matice d22
                /// </summary>
                public double d22 { get; private set; } = double.NaN;

                /// <summary>
                /// Složka matice d23
                /// </summary>
                public double d23 { get; private set; } = double.NaN;

                /// <summary>
                /// Složka matice d27
                /// </summary>
                public double d27 { get; private set; } = double.NaN;

                /// <summary>
                /// Složka matice d28
                /// </summary>
                public double d28 { get; private set; } = double.NaN;

                /// <summary>
                /// Složka matice d33
                /// </summary>
                public double d33 { get; private set; } = double.NaN;

                /// <summary>
                /// Složka matice d38
                /// </summary>
                public double d38 { get; private set; } = double.NaN;

                /// <summary>
                /// Složka matice d44
                /// </summary>
                public double d44 { get; private set; } = double.NaN;

                /// <summary>
                /// Složka matice d45
                /// </summary>
                public double d45 { get; private set; } = double.NaN;

                /// <summary>
                /// Složka matice d55
                /// </summary>
                public double d55 { get; private set; } = double.NaN;

                /// <summary>
                /// Složka matice d66
                /// </summary>
                public double d66 { get; private set; } = double.NaN;

                /// <summary>
                /// Složka matice d67
                /// </summary>
                public double d67 { get; private set; } = double.NaN;

                /// <summary>
                /// Složka matice d68
                /// </summary>
                public double d68 { get; private set; } = double.NaN;

                /// <summary>
                /// Složka matice d77
                /// </summary>
                public double d77 { get; private set; } = double.NaN;

                /// <summary>
                /// Složka matice d78
                /// </summary>
                public double d78 { get; private set; } = double.NaN;

                /// <summary>
                /// Složka matice d88
                /// </summary>
                public double d88 { get; private set; } = double.NaN;

                /// <summary>
                /// Sekce
                /// </summary>
                public int section { get; private set; }

                /// <summary>
                /// Úhel orientace
                /// </summary>
                public double alfa { get; private set; } = double.NaN;

                /// <summary>
                /// Složka z orientace
                /// </summary>
                public double ex_z { get; private set; } = double.NaN;

                /// <summary>
                /// Tloušťka prvku
                /// </summary>
                public double thickness { get; private set; } = double.NaN;

                /// <summary>
                /// Natažení FiniteElementData z XML struktury                
                /// </summary>
                /// <param name="RS">Finite element data</param>
                /// <param name="index">Index v listu svých sourozenců</param>
                public FiniteElementData2dCenter(finite_element_data_2d_center RS, int index) : base(RS, index)
                {
                    // Unlike the 1D case, alfa and thickness are copied with no Specified check,
                    // so a missing value shows up as whatever the XML type defaults it to, not
                    // NaN.
                    type = e_type.matrix;
                    d11 = RS.d11;
                    d12 = RS.d12;
                    d13 = RS.d13;
                    d16 = RS.d16;
                    d17 = RS.d17;
                    d18 = RS.d18;
                    d22 = RS.d22;
                    d23 = RS.d23;
                    d27 = RS.d27;
                    d28 = RS.d28;
                    d33 = RS.d33;
                    d38 = RS.d38;
                    d44 = RS.d44;
                    d45 = RS.d45;
                    d55 = RS.d55;
                    d66 = RS.d66;
                    d67 = RS.d67;
                    d68 = RS.d68;
                    d77 = RS.d77;
                    d78 = RS.d78;
                    d88 = RS.d88;
                    this.alfa = RS.alfa;
                    this.thickness = RS.thickness;
                    // ex_z stays NaN when ez is missing or exactly zero.
                    if (RS.ezSpecified && Math.Abs(RS.ez) > 0.0)
                    {
                        this.ex_z = RS.ez;
                    }
                }

                /// <summary>
                /// Natažení FiniteElementData z XML struktury
                /// </summary>
                /// <param name="RS"></param>
                public FiniteElementData2dCenter(finite_element_data_2d_center_section RS, int index) : base(RS, index)
                {
                    // Section entries leave the d-components and thickness NaN.
                    type = e_type.section;
                    this.alfa = RS.alfa;
                    this.section = ConvertUint(RS.section);
                    if (RS.ezSpecified && Math.Abs(RS.ez) > 0.0)
                    {
                        this.ex_z = RS.ez;
                    }
                }

                /// <summary>
                /// Typ orientace a materiálového místního systému
                /// </summary>
                public enum e_type
                {
                    /// <summary>
                    /// Matice
                    /// </summary>
                    matrix,
                    /// <summary>
                    /// Sekce
                    /// </summary>
                    section
                }
            }
            #endregion

            #region FiniteElementData3dCenter
            /// <summary>
            /// Natažení potřebných dat centra orientace a materiálového místního systému
            /// </summary>
            [Serializable]
            public class FiniteElementData3dCenter : FiniteElementDataBlockElementBase
            {
                /// <summary>
                /// Typ natahování v XML struktuře
                /// </summary>
                public e_type type { get; private set; }

                /// <summary>
                /// Složka matice d11
                /// </summary>
                public double d11 { get; private set; } = double.NaN;

                /// <summary>
                /// Složka matice d12
                /// </summary>
                public double d12 { get; private set; } = double.NaN;

                /// <summary>
                /// Složka matice d13
                /// </summary>
                public double d13 { get; private set; } = double.NaN;

                /// <summary>
                /// Složka matice d22
                /// </summary>
                public double d22 { get; private set; } = double.NaN;

                /// <summary>
                /// Složka matice d23
                /// </summary>
                public double d23 { get; private set; } = double.NaN;

                /// <summary>
                /// Složka matice d33
                /// </summary>
                public double d33 { get; private set; } = double.NaN;

                /// <summary>
                /// Složka matice d44
                /// </summary>
                public double d44 { get; private set; } = double.NaN;

                /// <summary>
                /// Složka matice d55
                /// </summary>
                public double d55 { get; private set; } = double.NaN;

                /// <summary>
                /// Složka matice d66
                /// </summary>
                public double d66 { get; private set; } = double.NaN;

                /// <summary>
                /// Materiál
                /// </summary>
                public int material { get; private set; }

                /// <summary>
                /// Natažení FiniteElementData z XML struktury                
                /// </summary>
                /// <param name="RS">Finite element data</param>
                /// <param name="index">Index v listu svých sourozenců</param>
                public FiniteElementData3dCenter(finite_element_data_3d_center RS, int index) : base(RS, index)
                {
                    type = e_type.matrix;
                    d11 = RS.d11;
                    d12 = RS.d12;
                    d13 = RS.d13;
                    d22 = RS.d22;
                    d23 = RS.d23;
                    d33 = RS.d33;
                    d44 = RS.d44;
                    d55 = RS.d55;
                    d66 = RS.d66;
                }

                /// <summary>
                /// Natažení FiniteElementData z XML struktury
                /// </summary>
                /// <param name="RS"></param>
                public FiniteElementData3dCenter(finite_element_data_3d_center_material RS, int index) : base(RS, index)
                {
                    // This constructor is never reached from FiniteElementData, because a
                    // non-empty material array throws there.
                    type = e_type.material;
                    this.material = ConvertUint(RS.material);
                }

                /// <summary>
                /// Typ orientace a materiálového místního systému
                /// </summary>
                public enum e_type
                {
                    /// <summary>
                    /// Matice
                    /// </summary>
                    matrix,
                    /// <summary>
                    /// material
                    /// </summary>
                    material
                }
            }
            #endregion
        }

        #endregion

        #region Sprut

        /// <summary>
        /// Nastavení řezů výsledků na prutech
        /// </summary>
        [Serializable]
        public class Sprut
        {
            /// <summary>
            /// Vytvářet řezy i na deaktivovaných prutech?
            /// </summary>
            public bool create_cuts_on_deactivated_members { get; private set; }

            /// <summary>
            /// Jednotlivé pruty
            /// </summary>
            public SprutMember[] member { get; private set; } = new SprutMember[0];

            /// <summary>
            /// Klíčem je ID v solver_input
            /// Hodnotou je index členu v seznamu SprutMember[]
            /// </summary>
            public Dictionary<int, int> memberIds { get; private set; } = new Dictionary<int, int>();

            /// <summary>
            /// Unikátní hodnoty pravidelného dělení
            /// </summary>
            public List<double> regular_division { get; private set; } = new List<double>();

            /// <summary>
            /// Unikátní sady jednotlivých řezů
            /// </summary>
            public List<double[]> single_cuts_I { get; private set; } = new List<double[]>();

            /// <summary>
            /// Unikátní sady jednotlivých řezů
            /// </summary>
            public List<double[]> single_cuts_II { get; private set; } = new List<double[]>();

            /// <summary>
            /// Unikátní sady jednotlivých řezů
            /// </summary>
            public List<double[]> single_cuts_III { get; private set; } = new List<double[]>();

            /// <summary>
            /// Unikátní sady jednotlivých řezů
            /// </summary>
            public List<double[]> single_cuts_IV { get; private set; } = new List<double[]>();

            /// <summary>
            /// Natažení z modelu
            /// </summary>
            /// <param name="SI">Model</param>
            public Sprut(solver_input SI)
            {
                // With no result-cut input, member stays an empty array and every lookup by ID
                // throws.
                if (SI.member_result_cuts != null)
                {
                    if (SI.member_result_cuts.member != null)
                    {
                        int members_count = SI.member_result_cuts.member.Length;
                        this.member = new SprutMember[members_count];

                        for (int i = 0; i < members_count; i++)
                        {
                            // Each SprutMember adds its cut settings to this Sprut's shared lists,
                            // so members must be built in order through this loop.
                            this.member[i] = new SprutMember(SI.member_result_cuts.member[i], this);

                            // A repeated member ID makes Dictionary.Add throw.
                            this.memberIds.Add(member[i].id, i);
                        }

                        // Without the Specified flag the setting stays false.
                        if (SI.member_result_cuts.create_cuts_on_deactivated_membersSpecified)
                        {
                            this.create_cuts_on_deactivated_members = SI.member_result_cuts.create_cuts_on_deactivated_members;
                        }
                    }
                }
            }

            /// <summary>
            /// ID na Index v listu
            /// </summary>
            /// <param name="i">ID</param>
            /// <returns>Index</returns>
            private int IdToIxMember(int i)
            {
                if (this.memberIds.TryGetValue(i, out int ix))
                {
                    return ix;
                }
                else
                {
                    throw new Exception("SprutMember with ID=\"" + i.ToString() + "\" was not found!");
                }
            }

            /// <summary>
            /// Získání SprutMember z listu podle jeho ID
            /// </summary>
            /// <param name="i">ID</param>
            /// <returns></returns>
            public SprutMember GetMemberById(int i)
            {
                return this.member[IdToIxMember(i)];
            }
        }
        #endregion

        #region SprutMember

        /// <summary>
        /// Jednotlivý prut s odkazy na sdílená nastavení řezů
        /// </summary>
        [Serializable]
        public class SprutMember
        {
            /// <summary>
            /// ID členu v tabulce
            /// </summary>
            public int id { get; private set; }

            /// <summary>
            /// Index do Sprut.regular_division
            /// </summary>
            public int regular_division { get; private set; } = -1;

            /// <summary>
            /// Index do Sprut.single_cuts_I
            /// </summary>
            public int single_cuts_I { get; private set; } = -1;

            /// <summary>
            /// Index do Sprut.single_cuts_II
            /// </summary>
            public int single_cuts_II { get; private set; } = -1;

            /// <summary>
            /// Index do Sprut.single_cuts_III
            /// </summary>
            public int single_cuts_III { get; private set; } = -1;

            /// <summary>
            /// Index do Sprut.single_cuts_IV
            /// </summary>
            public int single_cuts_IV { get; private set; } = -1;

            /// <summary>
            /// .Net Serializator
            /// </summary>
            public SprutMember() { }

            /// <summary>
            /// Natažení jednotlivého prutu s odkazy na sdílená nastavení řezů
            /// </summary>
            /// <param name="set">Xml struktura</param>
            public SprutMember(solver_inputMember_result_cutsMember set, Sprut sprut)
            {
                this.id = checked((int)set.id);

                // -1 in any index property means that setting was not given for this member.
                int ix = 0;

                //Regular divisions
                if (set.regular_divisionSpecified && !Double.IsNaN(set.regular_division))
                {
                    // Exact double equality is used to spot duplicates, so 0.1 and a value only
                    // rounding-close to it are stored as two entries.
                    ix = sprut.regular_division.FindIndex(x => x == set.regular_division);
                    if (ix < 0)
                    {
                        // The new index equals Count before Add, which is the position the value
                        // is about to take.
                        this.regular_division = sprut.regular_division.Count;
                        sprut.regular_division.Add(set.regular_division);
                    }
                    else
                    {
                        this.regular_division = ix;
                    }
                }

                //Single cuts
                //1
                if (set.single_cuts_I != null)
                {
                    // Two members with arrays of the same elements in the same order share one
                    // stored set; a different order counts as a different set.
                    ix = sprut.single_cuts_I.FindIndex(x => x.SequenceEqual(set.single_cuts_I));
                    if (ix < 0)
                    {
                        this.single_cuts_I = sprut.single_cuts_I.Count;
                        // A copy is stored so that later changes to the input array do not change
                        // the shared set.
                        sprut.single_cuts_I.Add(CopyArray(set.single_cuts_I));
                    }
                    else
                    {
                        this.single_cuts_I = ix;
                    }
                }
                //2
                if (set.single_cuts_II != null)
                {
                    ix = sprut.single_cuts_II.FindIndex(x => x.SequenceEqual(set.single_cuts_II));
                    if (ix < 0)
                    {
                        this.single_cuts_II = sprut.single_cuts_II.Count;
                        sprut.single_cuts_II.Add(CopyArray(set.single_cuts_II));
                    }
                    else
                    {
                        this.single_cuts_II = ix;
                    }
                }
                //3
                if (set.single_cuts_III != null)
                {
                    ix = sprut.single_cuts_III.FindIndex(x => x.SequenceEqual(set.single_cuts_III));
                    if (ix < 0)
                    {
                        this.single_cuts_III = sprut.single_cuts_III.Count;
                        sprut.single_cuts_III.Add(CopyArray(set.single_cuts_III));
                    }
                    else
                    {
                        this.single_cuts_III = ix;
                    }
                }
                //4
                if (set.single_cuts_IV != null)
                {
                    ix = sprut.single_cuts_IV.FindIndex(x => x.SequenceEqual(set.single_cuts_IV));
                    if (ix < 0)
                    {
                        this.single_cuts_IV = sprut.single_cuts_IV.Count;
                        sprut.single_cuts_IV.Add(CopyArray(set.single_cuts_IV));
                    }
                    else
                    {
                        this.single_cuts_IV = ix;
                    }
                }
            }

            /// <summary>
            /// Kopie pole
            /// </summary>
            /// <param name="IArray"></param>
            /// <returns></returns>
            public static double[] CopyArray(double[] IArray)
            {
                // A null array throws NullReferenceException; an empty array gives an empty copy.
                var n = IArray.Length;
                double[] bfr = new double[n];
                for (int i = 0; i < n; i++)
                {
                    bfr[i] = IArray[i];
                }
                return bfr;
            }

            /// <summary>
            /// Checks by element-wise equality, not by reference; an empty list returns false.
            /// </summary>
            public static bool Contains(List<double[]> Ilist, double[] IArray)
            {
                bool invoked = false;
                var n = Ilist.Count;
                for (int i = 0; i < n; i++)
                {
                    if (Ilist[i].SequenceEqual(IArray))
                    {
                        invoked = true;
                        break;
                    }
                }
                return invoked;
            }
        }
        #endregion

        #region StructureModifications

        /// <summary>
        /// Holds the modifications in input order, with a map from input ID to list index.
        /// </summary>
        [Serializable]
        public class StructureModifications
        {
            /// <summary>
            /// Súprava úprav
            /// </summary>
            public List<StructureModification> modification { get; private set; } = new List<StructureModification>();

            /// <summary>
            /// ID na Index v listu
            /// </summary>
            public Dictionary<int, int> tableIdIx { get; private set; } = new Dictionary<int, int>();

            /// <summary>
            /// .Net Serializator
            /// </summary>
            public StructureModifications() { }

            /// <summary>
            /// StructureModifications
            /// </summary>
            public StructureModifications(solver_input si, ref VelkaData vd)
            {
                if (si.structure_modifications != null)
                {
                    int n = si.structure_modifications.Count();
                    for (int i = 0; i < n; i++)
                    {
                        int id = VelkaData.ConvertUint(si.structure_modifications[i].id);

                        // The ID is recorded only if creation succeeds, so a later entry with the
                        // same ID as a rejected one is not reported as a duplicate.
                        if (!this.tableIdIx.ContainsKey(id))
                        {
                            //Natažení ze solver_input & revize
                            if (StructureModification.TryCreateStructureModification(si.structure_modifications[i], ref vd, out StructureModification newSM))
                            {
                                //Natažení do objektu
                                this.modification.Add(newSM);
                                // The index is taken after Add, which is the position of the
                                // modification just added.
                                this.tableIdIx.Add(id, this.modification.Count - 1);
                            }
                        }
                        else
                        {
                            //Již někdo jednou zadal takovéto ID
                            throw new Exception("Multiple structure_modifications with the same id=\"" + id.ToString() + "\"!");
                        }
                    }
                }
            }

            /// <summary>
            /// Získání StructureModification z listu podle jeho ID
            /// </summary>
            /// <param name="i">ID</param>
            /// <returns></returns>
            public StructureModification GetStructureModificationById(int i)
            {
                return this.modification[StructureModificationIdToIx(i)];
            }

            /// <summary>
            /// ID na Index v listu
            /// </summary>
            /// <param name="i">ID</param>
            /// <returns>Index</returns>
            private int StructureModificationIdToIx(int i)
            {
                if (this.tableIdIx.TryGetValue(i, out int ix))
                {
                    return ix;
                }
                else
                {
                    throw new Exception("Unable to find structure modification ID: \"" + i.ToString() + "\".");
                }
            }
        }
        #endregion

        #region StructureModification

        /// <summary>
        /// Úprava modelu ve statice
        /// 1) znehodnocení materiálů, gama faktorem
        /// 2) znehodnocení prvků (nosných, prutových) prvků, gama faktorem
        /// 3) odgumování některých vazeb
        /// 4) deaktivovaný celý prvek = modifikace topologie modelu              
        /// </summary>
        [Serializable]
        public partial class StructureModification
        {
            /// <summary>
            /// ID
            /// </summary>
            public int id;

            /// <summary>
            /// Set to true by CreateImperfectionModification to mark the imperfection variant.
            /// </summary>
            public bool imperfectionSupportModification;

            /// <summary>
            /// Teplotní zatížení
            /// </summary>
            public TemperatureLoadModification temperatureLoad;

            /// <summary>
            /// modifikace topologie modelu pro celý prvek
            /// </summary>
            public DeactivationModification deactivation;

            /// <summary>
            /// Material factors
            /// </summary>
            public List<MaterialModification> materials = new List<MaterialModification>();

            /// <summary>
            /// Průřezy prutů
            /// </summary>
            public List<MemberSectionModification> memberSections = new List<MemberSectionModification>();

            /// <summary>
            /// Uzly
            /// </summary>
            public List<NodeModification> nodes = new List<NodeModification>();

            /// <summary>
            /// Pruty
            /// </summary>
            public List<MemberModification_base> members = new List<MemberModification_base>();

            /// <summary>
            /// Klouby prutů
            /// </summary>
            public List<MemberHingeModification> memberHinges = new List<MemberHingeModification>();

            /// <summary>
            /// Plochy
            /// </summary>
            public List<SurfaceModification> surfaces = new List<SurfaceModification>();

            /// <summary>
            /// Vlastnosti uzlových podpor
            /// </summary>
            public List<NodalSupportModification> nodalSupports = new List<NodalSupportModification>();

            /// <summary>
            /// Vlastnosti liniových podpor
            /// </summary>
            public List<LineSupportModification> lineSupports = new List<LineSupportModification>();

            /// <summary>
            /// Podloží prutů
            /// </summary>
            public List<MemberSubsoilModification> memberSubsoil = new List<MemberSubsoilModification>();

            /// <summary>
            /// Podloží skořepin
            /// </summary>
            public List<SurfaceSubsoilModification> surfaceSubsoil = new List<SurfaceSubsoilModification>();

            /// <summary>
            /// Privátní konstruktor
            /// </summary>
            private StructureModification() { }

            /// <summary>
            /// Vytvoření modifikace pro výpočet imperfekcí
            /// </summary>
            /// <returns></returns>
            public static StructureModification CreateImperfectionModification(ref VelkaData VD, VelkaData.StructureModification sm)
            {
                // When sm is given it is deep-cloned below, so the caller's modification is never
                // changed by the imperfection settings; only the null case builds a fresh object.
                VelkaData.StructureModification newSM = sm;

                if (newSM == null)
                {
                    // ID 0 marks a modification built for the unmodified model, since no real
                    // modification was passed in.
                    newSM = new StructureModification
                    {
                        id = 0, //Původní model, manuálně nastavíme
                    };
                }
                else
                {
                    //Clone
                    newSM = VelkaData.DeepClone(sm);
                }

                // This flag is set on every result of this method, whether it came from a clone or
                // was created new.
                newSM.imperfectionSupportModification = true;

                if (newSM.deactivation == null)
                {
                    newSM.deactivation = new DeactivationModification();
                }
                // Section warping is always switched off for the imperfection variant, even if the
                // source modification left it on.
                newSM.deactivation.Deactivate_section_warping = true;

                if (newSM.deactivation.Nonlinearities == null)
                {
                    // A missing nonlinearity block is created first so the flags below can be set
                    // without a null reference.
                    newSM.deactivation.Nonlinearities = new DeactivationNonlinearities();  //Nelinearity vypneme na základě deactivation
                }
                // These seven flags are forced to true regardless of what the cloned modification
                // had, so the imperfection variant always runs with these nonlinearities off.
                newSM.deactivation.Nonlinearities.material_nonlinearity_models = true;
                newSM.deactivation.Nonlinearities.nodal_releases = true;
                newSM.deactivation.Nonlinearities.nodal_supports = true;
                newSM.deactivation.Nonlinearities.surface_subsoils = true;
                newSM.deactivation.Nonlinearities.member_subsoils = true;
                newSM.deactivation.Nonlinearities.temperature_dependencies = true;
                newSM.deactivation.Nonlinearities.line_hinges = true;

                //Změním materiály pro imperfekce
                if (VD.materials.material.Count > 0)
                {
                    // One factor of 1E-6 covers every material ID at once; it is added next to any
                    // material modifications the clone already carried, not in place of them.
                    newSM.materials.Add(new MaterialModification.MaterialModificationFactor(VD.materials.material.Select(x => x.id).ToList(), 1E-6));
                }

                return newSM;
            }

            public static StructureModification MergeWithMasterModification(StructureModification sm, StaticAnalysisSettings.MasterModification mm)
            {
                // With mm null the input is returned as it is, not cloned, so the caller gets back
                // the same instance (or null).
                VelkaData.StructureModification newSM = sm;
                if(mm != null)
                {
                    if (newSM == null)
                    {
                        // As in the imperfection variant, ID 0 stands for a modification built for
                        // the unmodified model.
                        newSM = new StructureModification
                        {
                            id = 0, //Původní model, manuálně nastavíme
                        };
                    }
                    else
                    {
                        //Clone
                        newSM = VelkaData.DeepClone(sm);
                        // The merged copy gets the negated ID so it does not collide with the
                        // original modification it was cloned from; an original with id 7 yields a
                        // merged copy with id -7, while id 0 stays 0.
                        newSM.id = -newSM.id;   //Ty silnější ať mají záporné ID, aby tam nepadalo
                    }

                    // deactivate_all_nonlinearities is nullable; null means "leave the
                    // nonlinearity flags as they are", so nothing is merged.
                    if (mm.deactivate_all_nonlinearities != null)
                    {
                        // Every flag takes the master value except the fifth argument, which is
                        // always false; that position is therefore never switched by the master
                        // override.
                        VelkaData.StructureModification.DeactivationNonlinearities nonlin = new VelkaData.StructureModification.DeactivationNonlinearities(
                            mm.deactivate_all_nonlinearities.Value,
                            mm.deactivate_all_nonlinearities.Value,
                            mm.deactivate_all_nonlinearities.Value,
                            mm.deactivate_all_nonlinearities.Value,
                            false,
                            mm.deactivate_all_nonlinearities.Value,
                            mm.deactivate_all_nonlinearities.Value,
                            mm.deactivate_all_nonlinearities.Value,
                            mm.deactivate_all_nonlinearities.Value,
                            mm.deactivate_all_nonlinearities.Value,
                            mm.deactivate_all_nonlinearities.Value,
                            mm.deactivate_all_nonlinearities.Value,
                            mm.deactivate_all_nonlinearities.Value,
                            mm.deactivate_all_nonlinearities.Value,
                            mm.deactivate_all_nonlinearities.Value
                        );

                        // A clone or a new object may have no deactivation block; it is created
                        // here so the merge below has a target.
                        if (newSM.deactivation == null)
                        {
                            newSM.deactivation = new DeactivationModification();
                        }

                        // Merge is called on deactivation.Nonlinearities without a null check; a
                        // DeactivationModification created just above is only safe here if its
                        // constructor fills Nonlinearities.
                        newSM.deactivation.Nonlinearities.Merge(nonlin);
                    }
                }
                return newSM;
            }

            /// <summary>
            /// Nahrazení modifikací materiálů jedním faktorem pro všechny materiály
            /// </summary>
            /// <param name="VD"></param>
            private void ChangeMaterialsToCloud(ref VelkaData VD)
            {
                // Deactivation is created even though this method only rewrites materials, so
                // later code can rely on it being non-null.
                if (this.deactivation == null)
                {
                    this.deactivation = new VelkaData.StructureModification.DeactivationModification();
                }

                // All earlier material modifications are dropped and replaced by one factor of
                // 1E-3 applied to every material ID known to VD.
                this.materials.Clear();
                // The IDs are taken from the dictionary keys, so each material appears once even
                // if the material list holds repeats.
                List<int> vsechnyID = VD.materials.materialIds.Keys.ToList();

                //Všechny materiály dám do mraku
                materials.Add(new VelkaData.StructureModification.MaterialModification.MaterialModificationFactor(vsechnyID, 1E-3));
            }
        }
        #endregion
    }
}
