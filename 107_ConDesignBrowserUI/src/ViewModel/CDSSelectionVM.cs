/*
 * View model for the three design-set filter toggles: IDEA, private and company. It keeps no
 * filter state of its own; each property reads and writes a DesignSetTypeFilterCriteria instance
 * supplied by the creator. Each setter logs the change and raises PropertyChanged, so a listener
 * can refilter against that same criteria object. OnInit loads the Memento-marked properties
 * through the memento service and OnClose stores them; both do nothing when the service is null.
 */
using GALVENO.Common;
using PrideZa.Common.Memento;
using PrideZa.ConDesignProposer.Common;
using PrideZa.Diagnostics;
using PrideZa.Mvvm.Command;

namespace ConDesignBrowserUI.ViewModel
{
    /// <summary>
    /// ViewModel specific for CDSSelection in connection design browser dlg
    /// </summary>
    public class CDSSelectionVM : NotifyPropertyChangedImpl
    {
        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("con.browser.proposer.ui.filter");

        private IMementoService MementoService;

        /// <summary>
        /// Not a copy: this is the instance the caller passed in, so writes made here are visible
        /// to every other holder of it.
        /// </summary>
        private readonly DesignSetTypeFilterCriteria designSetTypeFilterCriteria;

        public CDSSelectionVM(
            IMementoService mementoService, 
            DesignSetTypeFilterCriteria designSetTypeFilterCriteria)
        {
            MementoService = mementoService;

            this.designSetTypeFilterCriteria = designSetTypeFilterCriteria;
        }

        #region Filtering default values

        [Memento]
        public bool IdeaSet
        {
            get
            {
                return designSetTypeFilterCriteria.IdeaSet;
            }
            set
            {
                ideaLogger.LogDebug($"Setting IDEA set filter value to {value}.");
                designSetTypeFilterCriteria.IdeaSet = value;
                // Raised on every assignment, even when the value is unchanged, so each set
                // triggers listeners.
                RaisePropertyChanged(nameof(IdeaSet));
            }
        }

        [Memento]
        public bool PrivateSet
        {
            get
            {
                return designSetTypeFilterCriteria.PrivateSet;
            }
            set
            {
                ideaLogger.LogDebug($"Setting Private set filter value to {value}.");
                designSetTypeFilterCriteria.PrivateSet = value;
                RaisePropertyChanged(nameof(PrivateSet));
            }
        }

        [Memento]
        public bool CompanySet
        {
            get
            {
                return designSetTypeFilterCriteria.CompanySet;
            }
            set
            {
                ideaLogger.LogDebug($"Setting Company set filter value to {value}.");
                designSetTypeFilterCriteria.CompanySet = value;
                RaisePropertyChanged(nameof(CompanySet));
            }
        }

        public void OnInit()
        {
            MementoService?.LoadValues(this);
        }

        public void OnClose()
        {
            MementoService?.StoreValues(this);
        }

        #endregion

        /// <summary>
        /// Builds a list of the active sets separated by spaces. For example, IdeaSet and
        /// CompanySet on gives "IdeaSet CompanySet", while IdeaSet alone gives "IdeaSet " with a
        /// trailing space, because only the last name omits it. With nothing set it returns "No set
        /// selected" instead of the empty string.
        /// </summary>
        public override string ToString()
        {
            string text = string.Empty;
            if (IdeaSet)
            {
                text += "IdeaSet ";
            }
            if (PrivateSet)
            {
                text += "PrivateSet ";
            }
            if (CompanySet)
            {
                text += "CompanySet";
            }
            if(!CompanySet && !PrivateSet && !IdeaSet)
            {
                return "No set selected";
            }
            return text;
        }

    }
}
