/*
 * Holds the working state for building dangerous combinations, plus a registry that sorts bridge
 * load groups into a tree of combinators. LoadGroupBridge classifies each load group by its bridge
 * type into an action kind, a symbol number and a type. It then registers the group under action
 * codes 0 to 4, each code owning a LoadGroupActionBridgeClass. That class keeps one Type 2 head
 * whose slaves are one Type 1 head per symbol, and each symbol head lists one combinator per load
 * group id. Combinator_LoadGroup reduces its per-load-case minimum and maximum arrays to a sum or
 * a single extreme according to its Type. Combinator_Final accumulates one resulting combination.
 */
namespace GALVENO.StructModel.Loading.DangerousCombinations
{
	using GALVENO.DataModel;
	using GALVENO.ProjectData;
	using PrideZa.BasicTypes;
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	#region Combinator
	/// <summary>
	/// Links one load case to its coefficient, its index into the per-load-case arrays of a
	/// Combinator_LoadGroup, and the group it belongs to.
	/// </summary>
	[DebuggerDisplay("{Inx}: {Coeff}")]
	struct Combinatoritem
	{
		internal Combinatoritem(ILoadCase lc, float coeff, int inx, Combinator_LoadGroup LgCom)
		{
			Lc = lc;
			Coeff = coeff;
			Inx = inx;
			this.LgCom = LgCom;
		}

		internal ILoadCase Lc;
		internal float Coeff;
		internal int Inx;
		internal Combinator_LoadGroup LgCom;
    }
    
    /// <summary>
    /// One running combination over nLC load cases. list_coeff holds the coefficient taken for each
    /// load case, x_val the matching contribution, and Val their total.
    /// </summary>
    class Combinator_Final
    {
	    internal int nLC;
		/// <summary>
		/// Set by Add when an initialised combination is merged in, and cleared by Reset; the
		/// constructor leaves it false.
		/// </summary>
		internal bool IsInit;

		internal IModelItem CombinationInput;
		internal IModelItem CombinationInputPrint;

		internal TypeOfCombi_EC CombiType;
		internal float[] list_coeff;
		internal float[] x_val;

        internal double Val;
        internal string Formula;

		/// <summary>
		/// Allocated zeroed and used by Reset as the source for clearing list_coeff and x_val.
		/// </summary>
		internal float[] tmp;

		internal Combinator_Final(int nLC)
		{
            CombiType = TypeOfCombi_EC.Unknown;
            CombinationInput = null;
            CombinationInputPrint = null;
			list_coeff = new float[nLC];
			x_val = new float[nLC];
			Val = 0;
			this.nLC = nLC;
			this.Formula = string.Empty;
			tmp = new float[nLC];
        }

        /// <summary>
        /// Merges cf into this combination: type, formula and input references are replaced by
        /// cf's, and cf.Val is added to Val. Add loops to this.nLC, so cf's arrays must be at least
        /// that long.
        /// </summary>
        internal void Add(Combinator_Final cf)
        {
            // An uninitialised combination contributes nothing, not even its type or formula.
            if (!cf.IsInit)
                return;
            IsInit = true;
            CombiType = cf.CombiType;
            Val += cf.Val;
            Formula = cf.Formula;
            CombinationInput = cf.CombinationInput;
            CombinationInputPrint = cf.CombinationInputPrint;
            // Only load cases where cf has a coefficient outside ±1e-5 are taken over; the others
            // keep their current coefficient and contribution.
            for (int c = 0; c < nLC; c++)
            {
                if (cf.list_coeff[c] > 0.00001 || cf.list_coeff[c] < -0.00001)
                {
                    list_coeff[c] = cf.list_coeff[c];
                    // Val already holds the old contribution of this load case, so it is taken out
                    // before cf's contribution replaces it, keeping each load case counted once.
                    // Example: Val = 5 with x_val[2] = 2, merged with cf.Val = 3, list_coeff[2] =
                    // 1.5 and x_val[2] = 3, gives Val = 5 + 3 - 2 = 6 and x_val[2] = 3.
                    if (!((float)x_val[c]).IsZero(1E-09f))
                        Val -= x_val[c];
                    x_val[c] = cf.x_val[c];
                }
            }
        }

        /// <summary>
        /// Zeroes coefficients, contributions and Val and marks the combination uninitialised.
        /// CombiType and Formula keep their last values.
        /// </summary>
        internal void Reset()
        {          
            Array.Copy(tmp, 0, list_coeff, 0, nLC);
            Array.Copy(tmp, 0, x_val, 0, nLC);
            Val = 0;
            IsInit = false;
            CombinationInput = null;
            CombinationInputPrint = null;
        }
    }

    /// <summary>
    /// Working state of one load group, or of a head that gathers other combinators in
    /// SlaveLG_Bridges. The arrays are indexed by the load-case index stored in each
    /// Combinatoritem.Inx. Type selects how the Get methods reduce the entries: 0 gives zero, 1
    /// sums, 2 keeps the single extreme.
    /// </summary>
    [DebuggerDisplay("{IdLg}: {GroupType}: {Valmin} :{Valmax}, {UseDzetaforPermamnent.ToString()}, {formula}")]
    public class Combinator_LoadGroup
    {
        /// <summary>
        /// Copies only the identity, limits and partial factors. Arrays, ListLC, SlaveLG_Bridges,
        /// Type, nLc, tmp and the running values are not copied and stay null or zero. Reset and
        /// the Get methods therefore need them assigned first.
        /// </summary>
        internal Combinator_LoadGroup(Combinator_LoadGroup lg)
        {
            Imin = lg.Imin;
            Imax = lg.Imax;
            GroupType = lg.GroupType;
            UseDzetaforPermamnent = lg.UseDzetaforPermamnent;
            formula = lg.formula;
            IdLg = lg.IdLg;
            Coemax = lg.Coemax;
            Coemin = lg.Coemin;
            GammaGsup = lg.GammaGsup;
            GammaGinf = lg.GammaGinf;
            GammaQ = lg.GammaQ;
            Dzeta = lg.Dzeta;
            Psi0 = lg.Psi0;
            Psi1 = lg.Psi1;
            Psi2 = lg.Psi2;

        }
        /// <summary>
        /// Child combinators when this object is a head; the nLC constructor leaves it null.
        /// </summary>
        internal List<Combinator_LoadGroup> SlaveLG_Bridges;
        internal List<Combinatoritem> ListLC;
        /// <summary>
        /// The constructor sets 0, which makes both Get methods return 0 until Type is changed to 1
        /// or 2.
        /// </summary>
        internal int Type;
        internal LoadGroupType GroupType;

        internal double Valmin;
        internal double Valmax;

        internal double ValInitmin;
        internal double ValInitmax;

        internal double ValLcmin;
        internal double ValLcmax;

        internal int Imax;
        internal int Imin;
        internal float Coemax;
        internal float Coemin;
        /// <summary>
        /// Per-load-case arrays of length nLC, zeroed by Reset.
        /// </summary>
        internal float[] min_coeff;
        internal float[] max_coeff;

        internal float[] min_x;
        internal float[] max_x;

        internal double GammaQ;
        internal double GammaGsup;
        internal double GammaGinf;
        internal double Dzeta;
        internal double Psi0;
        internal double Psi1;
        internal double Psi2;

        internal double Coeff;


        internal LoadGroupActionBridgeClass ActionBridgeClass;
        internal eDzeta UseDzetaforPermamnent;

        internal int nLc;
        /// <summary>
        /// Allocated zeroed and used by Reset as the source for clearing the four per-load-case
        /// arrays.
        /// </summary>
        internal float[] tmp;
        internal bool ExFatigue;

        public string formula;
        public int IdLg;
        public Combinator_LoadGroup LastExclusiveLgMin;
        public Combinator_LoadGroup LastExclusiveLgMax;

        public bool calcMinimum;
        
        /// <summary>
        /// Imin and Imax start at 0 here, while Reset sets them to -1.
        /// </summary>
        internal Combinator_LoadGroup(int nLC)
        {
            tmp = new float[nLC];
            min_coeff = new float[nLC];
            max_coeff = new float[nLC];

            min_x = new float[nLC];
            max_x = new float[nLC];

            ListLC = new List<Combinatoritem>();

            Valmin = 0;
            Valmax = 0;

            ValInitmin = 0;
            ValInitmax = 0;

            ValLcmin = 0;
            ValLcmax = 0;
            Type = 0;
            GroupType = LoadGroupType.Unknown;
            Imax = 0;
            Imin = 0;
            Coemax = 0;
            Coemin = 0;
            GammaQ = 0;
            Dzeta = 0;
            Psi0 = 0;
            Psi1 = 0;
            Psi2 = 0;

            this.UseDzetaforPermamnent = eDzeta.notUsed;
            Coeff = 0;
            formula = string.Empty;
            IdLg = 0;
            nLc = nLC;
            ExFatigue = false;
        }
        /// <summary>
        /// Clears running values, limits and arrays, but keeps ListLC, Type, the partial factors
        /// and the formula.
        /// </summary>
        internal void Reset()
        {
            Coemax = 0;
            Coemin = 0;
            Valmax = 0;
            Valmin = 0;
            ValInitmax = 0;
            ValInitmin = 0;
            ValLcmin = 0;
            ValLcmax = 0;
            Imax = -1;
            Imin = -1;
            Array.Copy(tmp, 0, min_coeff, 0, nLc);
            Array.Copy(tmp, 0, max_coeff, 0, nLc);
            Array.Copy(tmp, 0, min_x, 0, nLc);
            Array.Copy(tmp, 0, max_x, 0, nLc);
        }

        /// <summary>
        /// Weights each listed load case by its maximum value, psi2 at the same index and the item
        /// coefficient, skipping coefficients below 1e-5 in magnitude. Type 1 adds all positive
        /// products; Type 2 keeps only the largest positive one. Because the result starts at 0, it
        /// is never negative, and any other Type gives 0. Example: products 2, -1 and 3 give 5 for
        /// Type 1 and 3 for Type 2. psi2 must cover every Inx in ListLC.
        /// </summary>
        internal float GetValmaxVariable(float[] psi2)
        {
            if (Type == 0)
                return 0;

            float retval = 0;
            var data = ListLC;
            var nData = data.Count;

            if (Type == 1)
            {
                for (int c = 0; c < nData; c++)
                {
                    var item = data[c];
                    if (Math.Abs(item.Coeff) < 0.00001f)
                        continue;
                    int index = item.Inx;
                    float v = max_x[index] * psi2[index] * item.Coeff;
                    if (v > 0)
                        retval += v;
                }
            }
            else if (Type == 2)
            {
                for (int c = 0; c < nData; c++)
                {
                    var item = data[c];
                    if (Math.Abs(item.Coeff) < 0.00001)
                        continue;
                    int index = item.Inx;
                    float v = max_x[index] * psi2[index] * item.Coeff;
                    if (v > retval)
                        retval = v;
                }
            }

            return retval;
        }

        /// <summary>
        /// Mirror of GetValmaxVariable using min_x. Type 1 adds all negative products and Type 2
        /// keeps the most negative, so the result is never positive. Example: products -2, 1 and -3
        /// give -5 for Type 1 and -3 for Type 2.
        /// </summary>
        internal float GetValminVariable(float[] psi2)
        {
            if (Type == 0)
                return 0;

            float retval = 0;
            var data = ListLC;
            var nData = data.Count;

            if (Type == 1)
            {
                for (int c = 0; c < nData; c++)
                {
                    var item = data[c];
                    if (Math.Abs(item.Coeff) < 0.00001f)
                        continue;
                    int index = item.Inx;
                    float v = min_x[index]  * psi2[index] * item.Coeff;
                    if (v < 0)
                        retval += v;
                }
            }
            else if (Type == 2)
            {
                for (int c = 0; c < nData; c++)
                {
                    var item = data[c];
                    if (Math.Abs(item.Coeff) < 0.00001)
                        continue;
                    int index = item.Inx;
                    float v = min_x[index] * psi2[index] * item.Coeff;
                    if (v < retval)
                        retval = v;
                }
            }

            return retval;
        }
    }


    /// <summary>
    /// Top of the registry for bridge load groups, filled one group at a time through AddAction.
    /// </summary>
    class LoadGroupBridge
    {
        /// <summary>
        /// Registers lg under its action kind with codes 0 to 4, so the group lands in five
        /// separate LoadGroupActionBridgeClass trees, each building its own combinators for it. The
        /// first group of a kind creates the inner dictionary, and later groups of that kind reuse
        /// it.
        /// </summary>
        internal void AddAction(IProjectData pd, ILoadGroup lg, int nLC)
        {
            LoadGroupActionBridge myloadGroupBridgeType;
            int myLoadGroupSymbolLoadingBridge;
            int type;

		   GetLoadGroupActionBridge(pd, lg, out myloadGroupBridgeType, out myLoadGroupSymbolLoadingBridge, out type);

            if (LoadGroupActionBridgeDict.TryGetValue(myloadGroupBridgeType, out IDictionary<int, LoadGroupActionBridgeClass> mc))
            {
                AddActionCode(pd, 0, lg, nLC, mc);
                AddActionCode(pd, 1, lg, nLC, mc);
                AddActionCode(pd, 2, lg, nLC, mc);
                AddActionCode(pd, 3, lg, nLC, mc);
                AddActionCode(pd, 4, lg, nLC, mc);
                return;
            }
            else
            {
                IDictionary<int, LoadGroupActionBridgeClass> thisdict = new Dictionary<int, LoadGroupActionBridgeClass>();
                LoadGroupActionBridgeDict.Add(myloadGroupBridgeType, thisdict);
                mc = thisdict;

                AddActionCode(pd, 0, lg, nLC, thisdict);
                AddActionCode(pd, 1, lg, nLC, thisdict);
                AddActionCode(pd, 2, lg, nLC, thisdict);
                AddActionCode(pd, 3, lg, nLC, thisdict);
                AddActionCode(pd, 4, lg, nLC, thisdict);
            }

        }

        /// <summary>
        /// Gets or creates the class for this code, then adds lg to it. Adding a group again does
        /// not create a second combinator, because LoadGroupItemBridge.Add ignores an id it already
        /// holds.
        /// </summary>
        private static void AddActionCode(IProjectData pd, int code, ILoadGroup lg, int nLC, IDictionary<int, LoadGroupActionBridgeClass> mc)
        {
            LoadGroupActionBridgeClass thisc;
            if (!mc.ContainsKey(code))
            {
                thisc = new LoadGroupActionBridgeClass();
                mc.Add(code, thisc);
                thisc.Add(pd, lg, nLC);
            }
            else
            {
                mc.TryGetValue(code, out thisc);
                thisc.Add(pd, lg, nLC);
            }
        }

        /// <summary>
        /// Classifies lg by SpecialTypeForBridge into an action kind, a symbol number and a type: 1
        /// for the dynamic variants, 2 for the fatigue ones, otherwise 0. The symbol is the key
        /// under which LoadGroupActionBridgeClass groups load groups, so groups with the same
        /// symbol share one LoadGroupItemBridge. Example: Road_TS, Road_TS_DYN and Road_TS_FAT all
        /// give kind T and symbol 1, differing only in type.
        /// </summary>
        internal static void GetLoadGroupActionBridge(IProjectData pd, ILoadGroup lg, out LoadGroupActionBridge myloadGroupBridgeType, out int myLoadGroupSymbolLoadingBridge, out int type)
        {
            // Cases below that do not assign type keep this 0.
            type = 0;

            LoadGroupBridgeType ntype = lg.SpecialTypeForBridge;

            // Groups that refer to the loading by bridge part take their symbol from the user
            // bridge type id instead of the table below.
            if (ntype == LoadGroupBridgeType.ReferenceToLoadingByBridgePart)
            {
                if (lg.IsLoadGroupTraffic)
                {
                    // Without project data the bridge counts as a road bridge, giving kind T.
                    TypeBridge bridgeType = TypeBridge.Road;
                    if (pd is not null)
                    {
                        bridgeType = pd.TypeBridge;
                    }
                    switch (bridgeType)
                    {
                        case TypeBridge.Other: myloadGroupBridgeType = LoadGroupActionBridge.T; break;
                        case TypeBridge.Road: myloadGroupBridgeType = LoadGroupActionBridge.T; break;
                        case TypeBridge.Ferroviary: myloadGroupBridgeType = LoadGroupActionBridge.Delimiter; break;
                        case TypeBridge.PedestrianBridge: myloadGroupBridgeType = LoadGroupActionBridge.Grader; break;
                        default: myloadGroupBridgeType = LoadGroupActionBridge.T; break;
                    }

                }
                else
                {
                    // A group in this branch that is not a traffic group always gets kind Footway.
                    myloadGroupBridgeType = LoadGroupActionBridge.Footway;
                }

                myLoadGroupSymbolLoadingBridge = lg.UserTypeOfBridge.Id;
                type = 0;
            }
            else
            {
                // These defaults stay in place for any SpecialTypeForBridge value the switch does
                // not list.
                myloadGroupBridgeType = LoadGroupActionBridge.not_classify;
                myLoadGroupSymbolLoadingBridge = 0;

                // Within one action kind, the symbol separates the groups. The ferroviary vertical
                // traffic cases from 4 to 14_1 all take kind Grader, with symbols 20 to 32.
                switch (ntype)
                {
                    case LoadGroupBridgeType.Unknown:
                        {
                            myloadGroupBridgeType = LoadGroupActionBridge.not_classify;
                            myLoadGroupSymbolLoadingBridge = 0;
                            type = 0;
                            break;
                        }
                    case LoadGroupBridgeType.Road_TS:
                        {
                            myloadGroupBridgeType = LoadGroupActionBridge.T;
                            myLoadGroupSymbolLoadingBridge = 1;
                            type = 0;
                            break;
                        }
                    case LoadGroupBridgeType.Road_TS_DYN:
                        {
                            myloadGroupBridgeType = LoadGroupActionBridge.T;
                            myLoadGroupSymbolLoadingBridge = 1;
                            type = 1;
                            break;
                        }
                    case LoadGroupBridgeType.Road_TS_FAT:
                        {
                            myloadGroupBridgeType = LoadGroupActionBridge.T;
                            myLoadGroupSymbolLoadingBridge = 1;
                            type = 2;
                            break;
                        }

                    case LoadGroupBridgeType.Road_TS_Wind:
                        {
                            myloadGroupBridgeType = LoadGroupActionBridge.T;
                            myLoadGroupSymbolLoadingBridge = 2;
                            type = 0;
                            break;
                        }
                    case LoadGroupBridgeType.Road_TS_Snow:
                        {
                            myloadGroupBridgeType = LoadGroupActionBridge.T;
                            myLoadGroupSymbolLoadingBridge = 3;
                            type = 0;
                            break;
                        }
                    case LoadGroupBridgeType.Road_TS_Temperature:
                        {
                            myloadGroupBridgeType = LoadGroupActionBridge.T;
                            myLoadGroupSymbolLoadingBridge = 4;
                            type = 0;
                            break;
                        }

                    case LoadGroupBridgeType.Road_TS_CrowedLoad:
                        {
                            myloadGroupBridgeType = LoadGroupActionBridge.T;
                            myLoadGroupSymbolLoadingBridge = 5;
                            type = 0;
                            break;
                        }
                    case LoadGroupBridgeType.Road_TS_EmergencyVehicle:
                        {
                            myloadGroupBridgeType = LoadGroupActionBridge.T;
                            myLoadGroupSymbolLoadingBridge = 6;
                            type = 0;
                            break;
                        }

                    case LoadGroupBridgeType.Road_q_con:
                        {
                            myloadGroupBridgeType = LoadGroupActionBridge.q_con;
                            myLoadGroupSymbolLoadingBridge = 7;
                            type = 0;
                            break;
                        }
                    case LoadGroupBridgeType.Road_q_con_DYN:
                        {
                            myloadGroupBridgeType = LoadGroupActionBridge.q_con;
                            myLoadGroupSymbolLoadingBridge = 7;
                            type = 1;
                            break;
                        }
                    // Unlike the TS fatigue variant, the fatigue q_con variant gets its own symbol
                    // 8, so it is not grouped with q_con and q_con_DYN.
                    case LoadGroupBridgeType.Road_q_con_FAT:
                        {
                            myloadGroupBridgeType = LoadGroupActionBridge.q_con;
                            myLoadGroupSymbolLoadingBridge = 8;
                            type = 2;
                            break;
                        }

                    case LoadGroupBridgeType.Road_q_local:
                        {
                            myloadGroupBridgeType = LoadGroupActionBridge.q_local;
                            myLoadGroupSymbolLoadingBridge = 9;
                            type = 0;
                            break;
                        }
                    case LoadGroupBridgeType.Road_q_general:
                        {
                            myloadGroupBridgeType = LoadGroupActionBridge.q_general;
                            myLoadGroupSymbolLoadingBridge = 10;
                            type = 0;
                            break;
                        }
                    case LoadGroupBridgeType.Road_Footway_q:
                        {
                            myloadGroupBridgeType = LoadGroupActionBridge.Footway;
                            myLoadGroupSymbolLoadingBridge = 11;
                            type = 0;
                            break;
                        }
                    case LoadGroupBridgeType.Road_Delimiter_q:
                        {
                            myloadGroupBridgeType = LoadGroupActionBridge.Delimiter;
                            myLoadGroupSymbolLoadingBridge = 12;
                            type = 0;
                            break;
                        }
                    case LoadGroupBridgeType.Road_Swarm_q_q:
                        {
                            myloadGroupBridgeType = LoadGroupActionBridge.Delimiter;
                            myLoadGroupSymbolLoadingBridge = 13;
                            type = 0;
                            break;
                        }
                    case LoadGroupBridgeType.Road_Load_On_Barriers:
                        {
                            myloadGroupBridgeType = LoadGroupActionBridge.Delimiter;
                            myLoadGroupSymbolLoadingBridge = 14;
                            type = 0;
                            break;
                        }
                    case LoadGroupBridgeType.Ferroviary_Load_Model_LM71:
                        {
                            myloadGroupBridgeType = LoadGroupActionBridge.Load_Model_LM71;
                            myLoadGroupSymbolLoadingBridge = 15;
                            type = 0;
                            break;
                        }

                    case LoadGroupBridgeType.Ferroviary_Facutatif_Load_SW_0:
                        {
                            myloadGroupBridgeType = LoadGroupActionBridge.Load_SW_0;
                            myLoadGroupSymbolLoadingBridge = 16;
                            type = 0;
                            break;
                        }
                    case LoadGroupBridgeType.Ferroviary_Facutatif_Load_SW_2:
                        {
                            myloadGroupBridgeType = LoadGroupActionBridge.Load_SW_2;
                            myLoadGroupSymbolLoadingBridge = 17;
                            type = 0;
                            break;
                        }
                    case LoadGroupBridgeType.Ferroviary_Facutatif_Load_HSLM:
                        {
                            myloadGroupBridgeType = LoadGroupActionBridge.Load_HSLM;
                            myLoadGroupSymbolLoadingBridge = 18;
                            type = 0;
                            break;
                        }
                    case LoadGroupBridgeType.Ferroviary_Facutatif_Load_Grader:
                        {
                            myloadGroupBridgeType = LoadGroupActionBridge.Grader;
                            myLoadGroupSymbolLoadingBridge = 18;
                            type = 0;
                            break;
                        }
                    case LoadGroupBridgeType.Ferroviary_Vertical_Loads_Traffic_4_Qvk:
                        {
                            myloadGroupBridgeType = LoadGroupActionBridge.Grader;
                            myLoadGroupSymbolLoadingBridge = 20;
                            break;
                        }
                    case LoadGroupBridgeType.Ferroviary_Vertical_Loads_Traffic_5_Qfwk:
                        {
                            myloadGroupBridgeType = LoadGroupActionBridge.Grader;
                            myLoadGroupSymbolLoadingBridge = 21;
                            break;
                        }
                    case LoadGroupBridgeType.Ferroviary_Vertical_Loads_Traffic_6_Qalk:
                        {
                            myloadGroupBridgeType = LoadGroupActionBridge.Grader;
                            myLoadGroupSymbolLoadingBridge = 22;
                            break;
                        }
                    case LoadGroupBridgeType.Ferroviary_Vertical_Loads_Traffic_7_Qrtk:
                        {
                            myloadGroupBridgeType = LoadGroupActionBridge.Grader;
                            myLoadGroupSymbolLoadingBridge = 23;
                            break;
                        }
                    case LoadGroupBridgeType.Ferroviary_Vertical_Loads_Traffic_8_Ro:
                        {
                            myloadGroupBridgeType = LoadGroupActionBridge.Grader;
                            myLoadGroupSymbolLoadingBridge = 24;
                            break;
                        }
                    case LoadGroupBridgeType.Ferroviary_Vertical_Loads_Traffic_9_Uo:
                        {
                            myloadGroupBridgeType = LoadGroupActionBridge.Grader;
                            myLoadGroupSymbolLoadingBridge = 25;
                            break;
                        }
                    case LoadGroupBridgeType.Ferroviary_Vertical_Loads_Traffic_10_Das_Q:
                        {
                            myloadGroupBridgeType = LoadGroupActionBridge.Grader;
                            myLoadGroupSymbolLoadingBridge = 26;
                            break;
                        }
                    case LoadGroupBridgeType.Ferroviary_Vertical_Loads_Traffic_10_Dat_Q:
                        {
                            myloadGroupBridgeType = LoadGroupActionBridge.Grader;
                            myLoadGroupSymbolLoadingBridge = 27;
                            break;
                        }
                    case LoadGroupBridgeType.Ferroviary_Vertical_Loads_Traffic_11_Hsub:
                        {
                            myloadGroupBridgeType = LoadGroupActionBridge.Grader;
                            myLoadGroupSymbolLoadingBridge = 28;
                            break;
                        }
                    case LoadGroupBridgeType.Ferroviary_Vertical_Loads_Traffic_12_Hsuk:
                        {
                            myloadGroupBridgeType = LoadGroupActionBridge.Grader;
                            myLoadGroupSymbolLoadingBridge = 29;
                            break;
                        }
                    case LoadGroupBridgeType.Ferroviary_Vertical_Loads_Traffic_13_Tsub:
                        {
                            myloadGroupBridgeType = LoadGroupActionBridge.Grader;
                            myLoadGroupSymbolLoadingBridge = 30;
                            break;
                        }
                    case LoadGroupBridgeType.Ferroviary_Vertical_Loads_Traffic_13_Tsuk:
                        {
                            myloadGroupBridgeType = LoadGroupActionBridge.Grader;
                            myLoadGroupSymbolLoadingBridge = 31;
                            break;
                        }
                    case LoadGroupBridgeType.Ferroviary_Vertical_Loads_Traffic_14_1_Qvuk:
                        {
                            myloadGroupBridgeType = LoadGroupActionBridge.Grader;
                            myLoadGroupSymbolLoadingBridge = 32;
                            break;
                        }
                    case LoadGroupBridgeType.Ferroviary_Vertical_Loads_Traffic_14_2_Qe:
                        {
                            myloadGroupBridgeType = LoadGroupActionBridge.Longitudinal_Loads_Traffic;
                            myLoadGroupSymbolLoadingBridge = 33;
                            break;
                        }

                    case LoadGroupBridgeType.Ferroviary_Longitudinal_Loads_Traffic_15_1_Tuk:
                        {
                            myloadGroupBridgeType = LoadGroupActionBridge.Longitudinal_Loads_Traffic;
                            myLoadGroupSymbolLoadingBridge = 34;
                            break;
                        }
                    case LoadGroupBridgeType.Ferroviary_Longitudinal_Loads_Traffic_15_2_Qfwk:
                        {
                            myloadGroupBridgeType = LoadGroupActionBridge.Horizontal_Loads_Traffic;
                            myLoadGroupSymbolLoadingBridge = 35;
                            break;
                        }

                    case LoadGroupBridgeType.Ferroviary_Horizontal_Loads_Traffic_16_1_Qsk:
                        {
                            myloadGroupBridgeType = LoadGroupActionBridge.Horizontal_Loads_Traffic;
                            myLoadGroupSymbolLoadingBridge = 36;
                            break;
                        }
                    case LoadGroupBridgeType.Ferroviary_Horizontal_Loads_Traffic_16_2_Ssd:
                        {
                            myloadGroupBridgeType = LoadGroupActionBridge.Horizontal_Too_Traffic;
                            myLoadGroupSymbolLoadingBridge = 37;
                            break;
                        }

                    case LoadGroupBridgeType.Ferroviary_Loads_Traffic_17_DsH:
                        {
                            myloadGroupBridgeType = LoadGroupActionBridge.Loads_Traffic;
                            myLoadGroupSymbolLoadingBridge = 38;
                            break;
                        }

                    case LoadGroupBridgeType.Ferroviary_Loads_Traffic_Special_18:
                        {
                            myloadGroupBridgeType = LoadGroupActionBridge.Special_Loads_Traffic;
                            myLoadGroupSymbolLoadingBridge = 39;
                            break;
                        }
                }
            }
        }
        
        /// <summary>
        /// Maps action kind, then action code 0 to 4, to the class holding the combinators.
        /// </summary>
        internal IDictionary<LoadGroupActionBridge, IDictionary<int, LoadGroupActionBridgeClass>> LoadGroupActionBridgeDict = new Dictionary<LoadGroupActionBridge, IDictionary<int, LoadGroupActionBridgeClass>>();
    }

    /// <summary>
    /// Collects the load groups that share one symbol: one combinator per load group id in
    /// dictLG_Combinator, each also listed as a slave of FinalCombinator_LoadGroup. lg holds the
    /// first group registered for the symbol.
    /// </summary>
    class LoadGroupItemBridge
    {
        internal Combinator_LoadGroup FinalCombinator_LoadGroup;
        internal int Type;
        internal ILoadGroup lg;

        internal IDictionary<int, Combinator_LoadGroup> dictLG_Combinator = new Dictionary<int, Combinator_LoadGroup>();

        /// <summary>
        /// Creates the Type 1 head with an empty slave list, ready for Add to append group
        /// combinators.
        /// </summary>
        internal LoadGroupItemBridge(int nLC)
        {
            if (FinalCombinator_LoadGroup == null)
            {
                FinalCombinator_LoadGroup = new Combinator_LoadGroup(nLC);
                FinalCombinator_LoadGroup.Type = 1;
                FinalCombinator_LoadGroup.SlaveLG_Bridges = new List<Combinator_LoadGroup>();
            }
	    }

        /// <summary>
        /// Looks up by lg.Id only and returns null for a group never added here.
        /// </summary>
        internal Combinator_LoadGroup GetLG_Combinator(ILoadGroup lg)
        {
            if (dictLG_Combinator.TryGetValue(lg.Id, out Combinator_LoadGroup combinator_LoadGroup))
            {
                return combinator_LoadGroup;
            }
            else
                return null;
        }
        /// <summary>
        /// Only the first call for a given lg.Id creates a combinator; later calls with that id
        /// change nothing. The new combinator is marked Permanent whatever lg.GroupType is, and
        /// ExFatigue flags fatigue groups.
        /// </summary>
        internal void Add(IProjectData pd, ILoadGroup lg, int nLC)
    	{
            LoadGroupActionBridge myloadGroupBridgeType;
            int myLoadGroupSymbolLoadingBridge;
            int type;

		    LoadGroupBridge.GetLoadGroupActionBridge(pd, lg, out myloadGroupBridgeType, out myLoadGroupSymbolLoadingBridge, out type);

            if (!dictLG_Combinator.TryGetValue(lg.Id, out Combinator_LoadGroup combinator_LoadGroup))
            {
                combinator_LoadGroup = new Combinator_LoadGroup(nLC);
                combinator_LoadGroup.GroupType = LoadGroupType.Permanent;
                combinator_LoadGroup.Type = 1;
                combinator_LoadGroup.ExFatigue = (lg.GroupType == LoadGroupType.FatigueEN);

                // Only kind T changes the default Type 1. With Type 2, the group's Get methods
                // keep the single extreme entry instead of a sum.
                switch (myloadGroupBridgeType)
                {
                    case LoadGroupActionBridge.T:
                        {
                            combinator_LoadGroup.Type = 2;
                            break;
                        }
                }

                dictLG_Combinator.Add(lg.Id, combinator_LoadGroup);
                FinalCombinator_LoadGroup.SlaveLG_Bridges.Add(combinator_LoadGroup);
            }
        }
   }

    /// <summary>
    /// Combinators for one action kind and code: a lazily created Type 2 head whose slaves are the
    /// heads of the symbols in dictSymbol.
    /// </summary>
    class LoadGroupActionBridgeClass
    {
        /// <summary>
        /// Overwritten by every Add, so it reflects the last group added.
        /// </summary>
        internal bool ExFatigue;
        internal Combinator_LoadGroup myFinalCombinator_LoadGroup;
        /// <summary>
        /// Creates the head on the first call; the nLC of later calls is ignored.
        /// </summary>
        internal Combinator_LoadGroup FinalCombinator_LoadGroup(int nLC)
        {  
            if (myFinalCombinator_LoadGroup == null)
            {
                myFinalCombinator_LoadGroup = new Combinator_LoadGroup(nLC);
                myFinalCombinator_LoadGroup.Type = 2;
                myFinalCombinator_LoadGroup.SlaveLG_Bridges = new List<Combinator_LoadGroup>();
            }
            return myFinalCombinator_LoadGroup;
        }
        internal IDictionary<int, LoadGroupItemBridge> dictSymbol = new Dictionary<int, LoadGroupItemBridge>();

        /// <summary>
        /// Classifies lg again to get its symbol. A new symbol gets a LoadGroupItemBridge whose
        /// head is added to this class's slaves once. The group is then registered in that item.
        /// </summary>
        internal void Add(IProjectData pd, ILoadGroup lg, int nLC)
        {
            Combinator_LoadGroup myfinalCombinator_LoadGroup = FinalCombinator_LoadGroup(nLC);
            ExFatigue = (lg.GroupType == LoadGroupType.FatigueEN);

            LoadGroupActionBridge myloadGroupBridgeType;
            int myLoadGroupSymbolLoadingBridge;
            int type;

            LoadGroupBridge.GetLoadGroupActionBridge(pd, lg, out myloadGroupBridgeType, out myLoadGroupSymbolLoadingBridge, out type);

            if (!dictSymbol.TryGetValue(myLoadGroupSymbolLoadingBridge, out var thisitem))
            {
                thisitem = new LoadGroupItemBridge(nLC);
                thisitem.lg = lg;
                dictSymbol.Add(myLoadGroupSymbolLoadingBridge, thisitem);
                myFinalCombinator_LoadGroup.SlaveLG_Bridges.Add(thisitem.FinalCombinator_LoadGroup);
            }

                
            thisitem.Add(pd, lg, nLC);
        }

        /// <summary>
        /// Returns null for a null group or an unknown symbol. For a known symbol,
        /// finalCombinator_LoadGroup is set to that symbol's head even if lg itself was never
        /// added, in which case the return value is null.
        /// </summary>
        internal Combinator_LoadGroup GetLG_Combinator(IProjectData pd, ILoadGroup lg, out Combinator_LoadGroup finalCombinator_LoadGroup)
        {
            finalCombinator_LoadGroup = null;
            if (lg == null)
                return null;

            LoadGroupActionBridge myloadGroupBridgeType;
            int myLoadGroupSymbolLoadingBridge;
            int type;

            LoadGroupBridge.GetLoadGroupActionBridge(pd, lg, out myloadGroupBridgeType, out myLoadGroupSymbolLoadingBridge, out type);

            if (dictSymbol.TryGetValue(myLoadGroupSymbolLoadingBridge, out var item))
            {
                finalCombinator_LoadGroup = item.FinalCombinator_LoadGroup;
                return item.GetLG_Combinator(lg);
            }
            else
                return null;
        }
        /// <summary>
        /// True only when lg has its own combinator here, not merely a known symbol.
        /// </summary>
        internal bool ContainsKey(IProjectData pd, ILoadGroup lg)
        {
            Combinator_LoadGroup test = GetLG_Combinator(pd, lg, out Combinator_LoadGroup _);
            return test != null;
        }
        #endregion Combinator
    }
}
