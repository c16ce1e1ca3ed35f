/*
 * Keeps a substructure's load cases, result classes and load combinations. Each is a value list
 * with a parallel identifier list, read through a fresh LazyLoadedStorageList wrapper. The
 * result-class and load-combination getters replace null fields with empty lists before wrapping.
 * The combination setter and the copy constructor turn a null combination list into an empty one,
 * while load cases have no such guards.
 */
using System.Collections.Generic;
using System.Linq;
using GALVENO.DataModel;
using GALVENO.StructModel.Loading;

namespace GALVENO.StructModel.Structure
{
    public class SubStructureLoading : ElementBase, ISubStructureLoading
    {
        private IList<IStructureLoadCase> loadCases = new List<IStructureLoadCase>();
        private List<ItemInContainerId> loadCasesList = new List<ItemInContainerId>();

        private IList<IResultClass> resultClasses = new List<IResultClass>();
        private List<ItemInContainerId> resultClassList = new List<ItemInContainerId>();

        private IList<ICombiInput> loadCombinations = new List<ICombiInput>();
        private List<ItemInContainerId> loadCombinationList = new List<ItemInContainerId>();
        private static PrideZa.Diagnostics.IIdeaLogger ideaLogger = PrideZa.Diagnostics.IdeaDiagnostics.GetLogger("structure.substructureloading");

        public SubStructureLoading()
        {
            ideaLogger.LogDebug("Constructor");
        }

        public SubStructureLoading(ISubStructureLoading src)
        {
            // Each collection becomes a new list holding the same items and is assigned through
            // its setter, which rebuilds the identifier list. Only LoadCombinations may be null on
            // the source.
            this.LoadCases = src.LoadCases.ToList();
            this.ResultClasses = src.ResultClasses.ToList();
            this.LoadCombinations = src.LoadCombinations?.ToList() ?? new List<ICombiInput>();
            // src must implement IModelItem for its Id to be read.
            this.Id = (src as IModelItem).Id;
            ideaLogger.LogDebug($"Constructor id = {this.Id} loadCaseCount {src?.LoadCases?.Count}");
        }

        public IList<IStructureLoadCase> LoadCases
        {
            get
            {
                return new LazyLoadedStorageList<IStructureLoadCase>(this, loadCasesList, loadCases);
            }
            set
            {
                // The setter expects a non-null list, because value.Count is read for the log
                // before the assignment.
                ideaLogger.LogDebug($"LoadCases.set {value.Count} loadcases");
                loadCases = value;
                loadCasesList = LazyLoadedStorageList<IStructureLoadCase>.ToIdentifierList(value);
            }
        }

        public IList<IResultClass> ResultClasses
        {
            get
            {
                // Both null checks run before wrapping, so the wrapper always receives two lists.
                if (resultClassList == null)
                {
                    resultClassList = new List<ItemInContainerId>();
                }

                if (resultClasses == null)
                {
                    resultClasses = new List<IResultClass>();
                }
                return new LazyLoadedStorageList<IResultClass>(this, resultClassList, resultClasses);
            }
            set
            {
                resultClasses = value;
                resultClassList = LazyLoadedStorageList<IResultClass>.ToIdentifierList(value);
            }
        }

        public IList<ICombiInput> LoadCombinations
        {
            get
            {
                // Same null guards as ResultClasses, for the combination lists.
                if (loadCombinationList == null)
                {
                    loadCombinationList = new List<ItemInContainerId>();
                }

                if (loadCombinations == null)
                {
                    loadCombinations = new List<ICombiInput>();
                }

                return new LazyLoadedStorageList<ICombiInput>(this, loadCombinationList, loadCombinations);
            }

            set
            {
                ideaLogger.LogDebug($"LoadCombinations.set {value?.Count} combinations");
                // A null value is stored as an empty list. The identifier list is built from that
                // stored list rather than from value, so both fields are non-null afterwards.
                loadCombinations = value ?? new List<ICombiInput>();
                loadCombinationList = LazyLoadedStorageList<ICombiInput>.ToIdentifierList(loadCombinations);
            }
        }
    }
}
