using PrideZa.Mvvm.Command;
using PrideZa.Mvvm.Vm;
using System;

namespace SyneLin.Common
{
    public class UrServiceVM : BindableBase, IDisposable
    {
        #region Fields

        public DelegateCommand<string> ActionCommand { get; private set; }

        /// <summary>
        /// myData
        /// </summary>
        private IUrService myData;

        #endregion

        #region Constructors

        /// <summary>
        /// Default Constructor
        /// </summary>
        public UrServiceVM(IUrService data)
        {
            myData = data;
            myData.UndoCountChanged += myData_UndoCountChanged;
            myData.RedoCountChanged += myData_RedoCountChanged;
            // Both undo and redo share one command; the command parameter selects the action.
            ActionCommand = new DelegateCommand<string>(GoAction, CanGoAction);
        }
        #endregion

        /// <summary>
        /// Call Undo/Redo action
        /// </summary>
        private void GoAction(string arg)
        {
            switch (arg)
            {
                case "Undo":
                    this.myData.GoUndo();
                    break;
                case "Redo":
                    this.myData.GoRedo();
                    break;
                default:
                    // Any parameter other than "Undo" or "Redo" throws; CanGoAction returns false
                    // for such values, so bound controls stay disabled.
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Check if Redo/Undo action is enabled.
        /// </summary>
        private bool CanGoAction(string arg)
        {
            switch (arg)
            {
                case "Undo":
                    return this.myData.CountUndo != 0;
                case "Redo":
                    return this.myData.CountRedo != 0;
                default:
                    return false;
            }
        }

        /// <summary>
        /// myData_RedoCountChanged
        /// update number of Redo
        /// </summary>
        void myData_RedoCountChanged(object sender, EventArgs e)
        {
            RaisePropertyChanged("IsEnabledRedo");
            // Both count events requery the single command, so undo and redo buttons refresh
            // together.
            ActionCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// myData_UndoCountChanged
        /// update number of Undo
        /// </summary>
        void myData_UndoCountChanged(object sender, EventArgs e)
        {
            RaisePropertyChanged("IsEnabledUndo");
            ActionCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// IsEnabledUndo
        /// get if i is possible to use some Undo action.
        /// </summary>
        public bool IsEnabledUndo
        {
            get
            {
                return myData.CountUndo != 0;
            }
        }

        /// <summary>
        /// IsEnabledRedo
        /// get if i is possible to use some Redo action.
        /// </summary>
        public bool IsEnabledRedo
        {
            get
            {
                return myData.CountRedo != 0;
            }
        }

        /// <summary>
        /// this method unsubscribe undo and redo changed events
        /// </summary>
        public void Dispose()
        {
            // The service events keep this view model reachable until Dispose detaches them.
            myData.UndoCountChanged -= myData_UndoCountChanged;
            myData.RedoCountChanged -= myData_RedoCountChanged;
        }
    }
}
