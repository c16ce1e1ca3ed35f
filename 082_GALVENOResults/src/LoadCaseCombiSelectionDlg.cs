/*
 * Builds a bindable list that pairs each load case in the structural model with the label "LC n",
 * numbered from 1 in container order. The list is filled lazily on the first read of ListItems
 * once StructModel is set. UpdateList rebuilds it on demand and also makes the first load case the
 * actual item. SelectedIndex and ActualItem raise change notifications so that bound controls
 * follow them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.Mvvm.Vm;
using GALVENO.DataModel;
using GALVENO.StructModel;
using GALVENO.StructModel.Loading;

namespace GALVENO.Results
{
    public class LoadCaseCombiSelectionDlg : BindableBase
    {
        #region Data Item
        IModelItem actualItem = null;
        /// <summary>
        /// FillList clears and refills this list in place rather than replacing it, so a reference
        /// taken from ListItems stays the same list object.
        /// </summary>
        private IList<KeyValuePair<GALVENO.DataModel.IModelItem, string>> items = new List<KeyValuePair<IModelItem, string>>();
        /// <summary>
        /// -1 means nothing is selected, and the setter does not check the value against the item
        /// count.
        /// </summary>
        int selectedIndex = -1;
        private IStructuralModel structModel = null;
        #endregion

        #region c+
        /// <summary>
        /// c + 
        /// </summary>
        public LoadCaseCombiSelectionDlg()
        {
        }
        #endregion

        /// <summary>
        /// set StructModel
        /// </summary>
        public IStructuralModel StructModel
        {
            set
            {
                structModel = value;
            }
        }
        /// <summary>
        /// selected LC Index
        /// </summary>
        public int SelectedIndex
        {
            get
            {
                return selectedIndex;
            }

            set
            {
                selectedIndex = value;
                RaisePropertyChanged("SelectedIndex");
            }
        }
        /// <summary>
        /// list of items
        /// </summary>
        public IList<KeyValuePair<IModelItem, string>> ListItems
        {
            get
            {
                // The lazy fill runs only when a model is set and the list is empty, and it leaves
                // ActualItem alone. If the container holds no load cases, the list stays empty and
                // every read tries again.
                if (structModel != null && items.Count < 1)
                    FillList(false);

                return items;
            }

        }

        /// <summary>
        /// actual item
        /// </summary>
        public IModelItem ActualItem
        {
            get { return actualItem; }
            set
            {
                actualItem = value;
                RaisePropertyChanged("ActualItem");
            }
        }
        /// <summary>
        /// Update items
        /// </summary>
        public void UpdateList()
        {
            FillList(true);
            // FillList changes the same list object, so the change is raised here explicitly to
            // make bindings read it again.
            RaisePropertyChanged("ListItems");
        }

        private void FillList(bool setActual)
        {
            if (structModel == null)
                return;

            items.Clear();

            IContainer<ILoadCase> cLoadCase = structModel.ContainerStorage.GetContainer<ILoadCase>();
            int index0 = 1;
            IModelItem actItem0 = null;
            foreach (KeyValuePair<int, ILoadCase> cLoadCaseKeyVal in cLoadCase.GetElements())
            {
                ILoadCase combinationInternal = cLoadCaseKeyVal.Value;
                // Only the first enumerated load case is kept. With an empty container actItem0
                // stays null, and ActualItem is set to null.
                if (index0 == 1 && setActual)
                    actItem0 = combinationInternal;

                // The label comes from the position, not from the load case: three load cases give
                // "LC 1", "LC 2" and "LC 3".
                string desc = "LC " + index0.ToString();
                index0++;

                KeyValuePair<IModelItem, string> keyValue = new KeyValuePair<IModelItem, string>(combinationInternal, desc);
                items.Add(keyValue);
            }

            if (setActual)
                ActualItem = actItem0;
        }
    }
}
