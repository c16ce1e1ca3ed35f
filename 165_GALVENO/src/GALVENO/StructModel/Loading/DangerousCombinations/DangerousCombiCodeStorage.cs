/*
 * Keeps a set of distinct combination descriptions, where "equal" is whatever
 * CombiDescriptionComparer decides, and hands back the stored instance whenever an equal one is
 * added again. New entries take an id from the shared data object, so several storages drawing on
 * one shared object get distinct ids. The coefficient overload of AddCombi builds a description
 * from a raw coefficient array, then goes through AddCombiWithDescription. That method also
 * collects dangerous items onto whichever entry ends up stored.
 */
namespace GALVENO.StructModel.Loading.DangerousCombinations
{
	using System;
	using System.Collections.Generic;
	using PrideZa.BasicTypes;
	using GALVENO.DataModel;

	internal class DangerousCombiCodeStorage : IDangerousCombiCodeStorage
    {
		/// <summary>
		/// Only its id counter is used here; because it is shared, Clear does not rewind ids.
		/// </summary>
		private DangerousCombiCodeStorageSharedData sharedData;
        /// <summary>
        /// Key and value are the same instance. Keeping the value lets a lookup with an equal but
        /// different object return the first stored one.
        /// </summary>
        private IDictionary<CombiDescription, CombiDescription> dangerCombi = new Dictionary<CombiDescription, CombiDescription>(new CombiDescriptionComparer());

        public DangerousCombiCodeStorage(DangerousCombiCodeStorageSharedData sharedData)
        {
            this.sharedData = sharedData;

            if (dangerCombi == null)
            {
                dangerCombi = new Dictionary<CombiDescription, CombiDescription>(new CombiDescriptionComparer());
            }
        }

        [Obsolete]
        public ICollection<CombiDescription> DangerCombiDescriptionCheck => throw new NotSupportedException("This property is no longer supported.");

        /// <summary>
        /// Live view of the stored values; it reflects later additions and Clear.
        /// </summary>
        public ICollection<CombiDescription> DangerCombiDescription => dangerCombi.Values;

        [Obsolete]
        public CombiDescription AddCombiCheck(CombiDescription cc)
        {
            throw new NotSupportedException("This method is no longer supported.");
        }

        /// <summary>
        /// Returns null for null input. For a duplicate, cc gets no id and the earlier instance
        /// comes back, so callers must use the return value.
        /// </summary>
        public CombiDescription AddCombi(CombiDescription cc)
        {
            if (cc is null)
            {
                return null;
            }
         
            if (dangerCombi.TryGetValue(cc, out var combiDescription))
            {
                return combiDescription;
            }
            // set the identifier
            cc.Id = this.sharedData.GetNextCombiDescriptionId();

            dangerCombi.Add(cc, cc);
            return cc;
        }

        /// <summary>
        /// Deduplicates like AddCombi. When dangerousItemClass is given, its Item is appended to
        /// whichever instance ends up stored. Repeated calls with an equal description therefore
        /// gather all their items on one entry.
        /// </summary>
        public CombiDescription AddCombiWithDescription(IModelItem itemC, DangerousItemClass dangerousItemClass, CombiDescription cc, IModelItem inputLCC)
        {
            if (cc is null)
            {
                return null;
            }
           
            if (dangerCombi.TryGetValue(cc, out var combiDescription))
            {
                if (dangerousItemClass is not null)
                {
                    combiDescription.DangerousItemList.Add(dangerousItemClass.Item);
                }
                return combiDescription;
            }
            // set the identifier
            cc.Id = this.sharedData.GetNextCombiDescriptionId();
          
            if (dangerousItemClass is not null)
            {
                cc.DangerousItemList.Add(dangerousItemClass.Item);
            }

            dangerCombi.Add(cc, cc);
            return cc;
        }

        /// <summary>
        /// loadCaseMap maps a load case id to its index in cc. Each coefficient with magnitude of
        /// at least 1e-5 is matched to the first map entry whose value is its index, then to the
        /// load case in lcList with that id. If either lookup fails, the coefficient is dropped.
        /// Example: cc = {1.35, 0, 1.5}, map {10→0, 12→2} and load cases 10 and 12 give rules
        /// (1.35, 0, case 10) and (1.5, 2, case 12).
        /// </summary>
        public CombiDescription AddCombi(string name, DangerousItemClass dangerousItemClass, IModelItem itemC, int phaseId, float[] cc, IDictionary<int,int> loadCaseMap, IList<ILoadCase> lcList, TypeOfCombi_EC combiType, CombiDescriptionType combiDescriptionType, IModelItem combinationInput = null)        {
            CombiDescription combiDescription = new CombiDescription(cc.Length);
            combiDescription.CombiType = combiType;
            combiDescription.PhaseId = phaseId;          
            combiDescription.Name = name;
            combiDescription.DescriptionType = combiDescriptionType;
            for (int i = 0; i < cc.Length; i++)
            {
                if (Math.Abs(cc[i]) < 0.00001)
                    continue;

                foreach (var pair in loadCaseMap)
                {
                    if (pair.Value== i)
                    {                        
                        foreach (var loadCaseItem in lcList)
                        {
                            if (loadCaseItem.Id == pair.Key)
                            {
                                combiDescription.CombiRule.Add(new CombiCoefficient(cc[i],  i, loadCaseItem));
                                break;
                            }
                        }
                        // Stops at the first map entry for index i, even when its load case was
                        // not found in lcList.
                        break;
                    }
                }
            }
            
            combiDescription.CombinationInput = combinationInput;
            combiDescription.CombinationInputPrint = null;
            // The result may be an earlier equal description rather than the one built here.
            return AddCombiWithDescription(itemC, dangerousItemClass, combiDescription, null);
        }

        /// <summary>
        /// Empties the set; ids keep counting from where the shared counter stands.
        /// </summary>
        public void Clear()
        {
            if (dangerCombi is null)
            {
                dangerCombi = new Dictionary<CombiDescription, CombiDescription>(new CombiDescriptionComparer());
            }
            else
            {
                dangerCombi.Clear();
            }
        }
    }
}
