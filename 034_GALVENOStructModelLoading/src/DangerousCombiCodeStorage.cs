/*
 * Keeps two independent registries of combination descriptions, a main one and a check one, and
 * removes duplicates by their MapCoeff key. Each new key gets the next 1-based id, and its
 * description is appended to the matching list, so id n sits at list index n-1. Repeated keys
 * return the description already stored. The main registry also records, for each model item, the
 * 0-based indices of its combinations. GetCombiList reads that map back, filtered by combination
 * input.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace GALVENO.StructModel.Loading
{
    /// <summary>
    /// Persistent storage
    /// </summary>
    [Obsolete]
    [SyneLin.BriviDex.BriviDexIgnoreClassAttribute]
    public class DangerousCombiCodeStorage : DataModel.ElementBase, IDangerousCombiCodeStorage
    {
        /// <summary>
        /// Counter for the check registry; it holds the id given to the most recent new key in
        /// dangerCombiCheck.
        /// </summary>
        int idLastKeyMapCoeffCheck = 0;   // last position - needs to bee saved
        /// <summary>
        /// Counter for the main registry; ids start at 1 after Clear or construction.
        /// </summary>
        int idLastKeyMapCoeff = 0;   // last position - needs to bee saved

        /// <summary>
        /// The copy constructor takes the entries of an empty dictionary and uses the default
        /// comparer, so model item keys are ordered by that comparer.
        /// </summary>
        SortedDictionary<DataModel.IModelItem, ItemDangerousCombi> itemsDangerousCombi = new SortedDictionary<DataModel.IModelItem, ItemDangerousCombi>(new Dictionary<DataModel.IModelItem, ItemDangerousCombi>());

        /// <summary>
        /// Maps a combination key to its 1-based id in dangerCombiInx. For example, id 3 means
        /// index 2.
        /// </summary>
        SortedDictionary<MapCoeff, int> dangerCombi = new SortedDictionary<MapCoeff, int>();   // dictionary of all combinations - needs to bee saved
        SortedDictionary<MapCoeff, int> dangerCombiCheck = new SortedDictionary<MapCoeff, int>();   // dictionary of all combinations - needs to bee saved

        List<CombiDescription> dangerCombiInxCheck = new List<CombiDescription>();   // dangerous combinations - needs to bee saved array of combinations
        List<CombiDescription> dangerCombiInx = new List<CombiDescription>();   // dangerous combinations - needs to bee saved array of combinations

        /// <summary>
        /// .ctor
        /// </summary>
        public DangerousCombiCodeStorage()
        {
            // The constructor reuses the load hook, so new and restored objects go through the
            // same initialisation.
            this.OnLoad();
        }

        /// <summary>
        /// Method override
        /// </summary>
        public override void OnLoad()
        {
            base.OnLoad();
            // A restored object can carry null check collections; they are recreated here so that
            // AddCombiCheck always has somewhere to write.
            if (dangerCombiInxCheck == null) dangerCombiInxCheck = new List<CombiDescription>();
            if (dangerCombiCheck == null) dangerCombiCheck = new SortedDictionary<MapCoeff, int>();
        }

        /// <summary>
        /// All dangerous combinations
        /// </summary>
        public ICollection<CombiDescription> DangerCombiDescriptionCheck
        {
            get { return dangerCombiInxCheck; }
        }

        /// <summary>
        /// All dangerous combinations
        /// </summary>
        public ICollection<CombiDescription> DangerCombiDescription
        {
            get { return dangerCombiInx; }
        }

        /// <summary>
        /// Add combination description
        /// </summary>
        public CombiDescription AddCombiCheck(CombiDescription cc)
        {
            if (cc == null) return null;

            MapCoeff key = cc.MapCoeff;
            // An existing key is reused; InitKey is called only when the description has none yet.
            if (cc.MapCoeff == null) key = cc.InitKey();

            int combiInx = 0;
            if (!dangerCombiCheck.ContainsKey(key))
            {
                idLastKeyMapCoeffCheck++;
                dangerCombiCheck.Add(key, idLastKeyMapCoeffCheck);
                cc.Id = idLastKeyMapCoeffCheck;
                dangerCombiInxCheck.Add(cc);
                return cc;
            }
            else
            {
                dangerCombiCheck.TryGetValue(key, out combiInx);
                // The stored id is 1-based, so subtracting one gives the list index. For example,
                // the second distinct key has id 2 and is read from index 1.
                return dangerCombiInxCheck[combiInx-1];
            }
        }

        /// <summary>
        /// Add combination description
        /// </summary>
        public CombiDescription AddCombiWithDescription(DataModel.IModelItem itemC, DangerousItemClass dangerousItemClass, CombiDescription cc, DataModel.IModelItem inputLCC)
        {
            if (cc == null) return null;

            // Unlike AddCombi, this always rebuilds the key through InitKey, even if the
            // description already has one.
            MapCoeff key = cc.InitKey();

            int combiInx = 0;
            if (!dangerCombi.ContainsKey(key))
            {
                idLastKeyMapCoeff++;
                dangerCombi.Add(key, idLastKeyMapCoeff);

                cc.Id = idLastKeyMapCoeff;

                if (dangerousItemClass != null)
                {
                    // The dangerous item is appended to the new description, and again to the
                    // stored one when the key repeats. One description therefore collects the
                    // items of every caller that produced the same key.
                    cc.DangerousItemList.Add(dangerousItemClass.Item);
                }

                dangerCombiInx.Add(cc);
                // The item map stores the 0-based index, which is the new id minus one.
                AddItemCombi(itemC, idLastKeyMapCoeff - 1);
                return cc;
            }
            else
            {
                // For a repeated key the caller's cc is not stored; the earlier description is
                // updated and returned instead.
                dangerCombi.TryGetValue(key, out combiInx);
                CombiDescription ccT = dangerCombiInx[combiInx - 1];
                if (dangerousItemClass != null)
                {
                    ccT.DangerousItemList.Add(dangerousItemClass.Item);
                }
                AddItemCombi(itemC, combiInx - 1);
                return ccT;
            }
        }

        /// <summary>
        /// Records the 0-based index of a combination in the map of the item, read by GetCombiList;
        /// a null item records nothing.
        /// </summary>
        void AddItemCombi(DataModel.IModelItem itemC, int inx)
        {
            // A null item records nothing.
            if (itemC == null) return;
            if (!itemsDangerousCombi.ContainsKey(itemC)) itemsDangerousCombi.Add(itemC, new ItemDangerousCombi());
            itemsDangerousCombi[itemC].Add(inx);
        }

        /// <summary>
        /// Combination list
        /// </summary>
        public List<CombiDescription> GetCombiList(DataModel.IModelItem itemC, DataModel.IModelItem inputLCC)   // list of combinations items
        {
            List<CombiDescription> comboLst = new List<CombiDescription>();
            // An item that was never recorded gives an empty list.
            if (itemsDangerousCombi.ContainsKey(itemC))
            {
                ItemDangerousCombi itDangCo = null;
                itemsDangerousCombi.TryGetValue(itemC, out itDangCo);
                // Each entry value is a 0-based index into dangerCombiInx.
                foreach (KeyValuePair<int, int> de in itDangCo.DangerCombiInx)
                {
                    CombiDescription ccT = dangerCombiInx[de.Value];
                    // inputLCC must be non-null once the item has entries. Descriptions without a
                    // combination input give a null type here and are skipped. A description is
                    // kept only when its input matches both by runtime type and by Id.
                    if (inputLCC.GetType() == ccT.CombinationInput?.GetType())
                        if (inputLCC.Id == ccT.CombinationInput.Id)
                            comboLst.Add(dangerCombiInx[de.Value]);
                }
            }
            return comboLst;
        }

        /// <summary>
        /// Add combination description
        /// </summary>
        public CombiDescription AddCombi(CombiDescription cc)
        {
            if (cc == null) return null;

            MapCoeff key = cc.MapCoeff;
            if (cc.MapCoeff == null) key = cc.InitKey();

            int combiInx = 0;
            if (!dangerCombi.ContainsKey(key))
            {
                idLastKeyMapCoeff++;
                dangerCombi.Add(key, idLastKeyMapCoeff);
                cc.Id = idLastKeyMapCoeff;
                dangerCombiInx.Add(cc);
                return cc;
            }
            else
            {
                dangerCombi.TryGetValue(key, out combiInx);
                return dangerCombiInx[combiInx - 1];
            }
        }

        /// <summary>
        /// Add combination description
        /// </summary>
        public CombiDescription AddCombi(string name, DangerousItemClass dangerousItemClass, DataModel.IModelItem itemC,
            int phaseId, float[] cc, IDictionary<int, int> loadCaseMap, IList<ILoadCase> lcList,
            TypeOfCombi_EC combiType,
            CombiDescriptionType combiDescriptionType,
            DataModel.IModelItem combinationInput = null)
        {
            // One coefficient is created per array element. Element i is paired with the load case
            // lcList[loadCaseMap[i]], so loadCaseMap needs a key for every index and lcList needs
            // each mapped position.
            CombiDescription c = new CombiDescription(cc.Count());
            c.CombiType = combiType;
            c.PhaseId = phaseId;
            c.Name = name;
            c.DescriptionType = combiDescriptionType;
            for (int i = 0; i < cc.Count(); i++)
            {
                CombiCoefficient combiCoeff = new CombiCoefficient(cc[i], i, lcList[loadCaseMap[i]]);
                c.CombiRule.Add(combiCoeff);
            }

            // The combination input is kept, so GetCombiList finds the description for it.
            c.CombinationInput = combinationInput;
            c.CombinationInputPrint = null;

            // Passing through AddCombiWithDescription removes duplicates and records the item in
            // one step.
            return AddCombiWithDescription(itemC, dangerousItemClass, c, null);
        }

        /// <summary>
        /// Destructor
        /// </summary>
        public void Clear()
        {
            // Null collections are recreated before clearing, so Clear can run on a restored
            // object.
            if (dangerCombi == null) dangerCombi = new SortedDictionary<MapCoeff, int>();
            if (itemsDangerousCombi == null) itemsDangerousCombi = new SortedDictionary<DataModel.IModelItem, ItemDangerousCombi>(new Dictionary<DataModel.IModelItem, ItemDangerousCombi>());

            if (dangerCombiInx == null) dangerCombiInx = new List<CombiDescription>();
            dangerCombi.Clear();
            dangerCombiInx.Clear();
            itemsDangerousCombi.Clear();

            // Only the main counter is reset; the check registry and its counter keep their
            // contents.
            idLastKeyMapCoeff = 0;
        }

        /// <summary>
        /// Dangerous combination
        /// </summary>
        public CombiDescription GetCombi(int combi)
        {
            // The argument is a 0-based list index, not the 1-based id.
            return dangerCombiInx[combi];
        }

        /// <summary>
        /// Return count of dangerous combi
        /// </summary>
        public int NumDangerCombi()
        {
            // The count of distinct keys equals the number of descriptions in dangerCombiInx,
            // because each new key adds exactly one.
            return dangerCombi.Count;
        }
    }
}
