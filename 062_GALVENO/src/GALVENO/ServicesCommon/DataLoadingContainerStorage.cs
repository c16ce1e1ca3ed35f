/*
 * Keeps four observable collections of container data (RC items, Lc items, Combi items and
 * phases), each starting empty so it can be read before anything is loaded. Callers either change
 * a collection in place, which raises its change notifications, or swap in a whole new collection
 * through the setter.
 */
using System.Collections.ObjectModel;
using SyneLin.WsBase;

namespace GALVENO.ServicesCommon
{
    public class DataLoadingContainerStorage
    {
        private ObservableCollection<ContainerItemRC> allRCList = new ObservableCollection<ContainerItemRC>();
        public ObservableCollection<ContainerItemRC> AllRCList
        {
            get
            {
                return this.allRCList;
            }
            // Assigning swaps the instance. Handlers hooked to the old collection's change events
            // stay on the old one and miss later changes, and a null value is stored as is.
            set
            {
                this.allRCList = value;
            }
        }
        /// <summary>
        /// The Lc and Combi lists share the ContainerItem type, so the same item type can sit in
        /// either.
        /// </summary>
        private ObservableCollection<ContainerItem> allLcList = new ObservableCollection<ContainerItem>();

        public ObservableCollection<ContainerItem> AllLcList
        {
            get
            {
                return this.allLcList;
            }
            set
            {
                this.allLcList = value;
            }
        }

        private ObservableCollection<ContainerItem> allCombiList = new ObservableCollection<ContainerItem>();

        public ObservableCollection<ContainerItem> AllCombiList
        {
            get
            {
                return this.allCombiList;
            }
            set
            {
                this.allCombiList = value;
            }
        }

        private ObservableCollection<ContainerPhase> allPhaseList = new ObservableCollection<ContainerPhase>();

        public ObservableCollection<ContainerPhase> AllPhaseList
        {
            get
            {
                return this.allPhaseList;
            }
            set
            {
                this.allPhaseList = value;
            }
        }
    }
}
