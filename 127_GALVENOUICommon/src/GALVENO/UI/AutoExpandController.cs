/*
 * Drives navigation over a set of WPF Expanders and the buttons inside them, keeping one expander
 * active and one button checked with all others unchecked. Initialize collects expanders from the
 * given collection, and from StackPanels directly inside it, into two parallel lists, so
 * buttons[i] always belongs to expanders[i]. Selection state lives in three indexes:
 * activeExpanderIndex for the opened expander, and activeButtonIndex with activeButtonExpander for
 * the checked button, which can sit in a different expander. Navigation methods move these indexes
 * and end in SetActiveButton, which only checks and focuses, or SetActiveButtonWithOnClickEvent,
 * which also executes the button's command unless updateLock is set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace GALVENO.UI
{
    /// <summary>
    /// AutoExpandController for expanders system in old RFEM
    /// </summary>
    public class AutoExpandController : IDisposable
    {
        #region Fields

        /// <summary>
        /// List of expanders in panel
        /// first expander is 0
        /// </summary>
        private List<Expander> expanders;

        /// <summary>
        /// List of lists of buttons in expanders
        /// first buton in first expander is [0][0]
        /// </summary>
        private List<List<ButtonBase>> buttons;

        /// <summary>
        /// Index of active cotroller panel
        /// </summary>
        private int activeExpanderIndex;
        /// <summary>
        /// Index of active expander button
        /// </summary>
        private int activeButtonIndex;

        /// <summary>
        /// active button expander
        /// </summary>
        private int activeButtonExpander;

        /// <summary>
        /// lock expanders while expanding all
        /// </summary>
        private bool updateLock;
        
        // Flag: Has Dispose already been called?
        private bool disposed;
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes controller
        /// </summary>
        /// <param name="elements">UIElements - use MyGrid.Children or MyStackPanel.Children</param>
        public AutoExpandController(UIElementCollection elements)
        {
            // The constructor turns first-button auto-selection on and auto-collapse off before
            // anything is collected. As a result, switching to another expander selects its first
            // usable button and executes that button's command, unless the caller clears the
            // property.
            AutoSelectTheFirstButton = true;
            AutoColapsExpanders = false;

            // After this, expanders and buttons hold one entry per found expander in collection
            // order, and every index used by the other members refers to that order.
            Initialize(elements);
        }

        #endregion

        #region Properties

        /// <summary>
        /// If is true, the first visible button will be pressed automatic when controler is changed.
        /// False by default.
        /// </summary>
        public bool AutoSelectTheFirstButton { get; set; }

        /// <summary>
        /// Collection of expanders
        /// </summary>
        public List<Expander> Expanders { get { return this.expanders; } }

        /// <summary>
        /// The index of the current expander.
        /// </summary>
        public int ActiveExpanderIndex
        {
            get { return this.activeExpanderIndex; }
            set
            {
                // Values at or past the number of collected expanders are dropped silently and the
                // current index stays.
                if (this.expanders.Count <= value) return;

                this.activeExpanderIndex = value;
                // SetExpanderIndex opens the expander through its name and may check its first
                // button; its own comment states when.
                this.SetExpanderIndex(this.activeExpanderIndex);
            }
        }

        /// <summary>
        /// The index of the current button.
        /// </summary>
        public int ActiveButtonIndex
        {
            get { return this.activeButtonIndex; }
            set
            {
                // Bounded by the number of buttons in the active expander.
                if (this.buttons[this.activeExpanderIndex].Count <= value) return;

                this.activeButtonIndex = value;
                // SetActiveButton unchecks every button in all expanders, then checks and focuses
                // this one, but does not execute its command.
                this.SetActiveButton(this.activeButtonIndex);
            }
        }

        /// <summary>
        /// If is true all expanders are colapsed when try to expand anyone, false by default/
        /// </summary>
        public bool AutoColapsExpanders { get; set; }

        /// <summary>
        /// the total amount of visible expanders
        /// </summary>
        private int ExpanderCount
        {
            // Counts every collected expander, hidden ones included; the navigation methods check
            // Visibility themselves.
            get { return this.expanders.Count; }
        }

        #endregion

        #region Methods

        #region public

        /// <summary>
        /// Expand all expanders, of course if AutoColapsExpanders is false
        /// </summary>
        public void ExpandAll()
        {
            if (!this.AutoColapsExpanders)
            {
                // The three indexes are saved before expanding and written back afterwards.
                // updateLock is raised for the loop so that SetActiveButtonWithOnClickEvent cannot
                // execute a command in the meantime.
                int expander = this.activeExpanderIndex;
                int button = this.activeButtonIndex;
                int activeButtonExpander = this.activeButtonExpander;
                this.updateLock = true;
                foreach (Expander exp in this.expanders)
                {
                    exp.IsExpanded = true;
                }
                this.activeExpanderIndex = expander;
                this.activeButtonExpander = activeButtonExpander;
                this.updateLock = false;
                // Reselecting the saved button after the lock is released rechecks and refocuses
                // it without executing its command.
                this.SetActiveButton(button);
            }
        }

        /// <summary>
        /// Colaps all expanders
        /// </summary>
        public void ColapsAll()
        {
            int expander = this.activeExpanderIndex;
            int button = this.activeButtonIndex;
            int activeButtonExpander = this.activeButtonExpander;
            this.updateLock = true;
            int i = 0, count = this.expanders.Count;
            for (; i < count; i++)
            {
                // The active expander is left open, so with A, B and C open and B active, only A
                // and C collapse.
                if (this.expanders[i].IsExpanded && (i != expander))
                    this.expanders[i].IsExpanded = false;
            }
            this.updateLock = false;
            this.activeExpanderIndex = expander;
            this.activeButtonExpander = activeButtonExpander;
            this.SetActiveButton(button);
        }

        /// <summary>
        /// Set active expander - expander is expanded then
        /// </summary>
        /// <param name="name">Name of expander</param>
        public void SetActiveExpander(string name)
        {
            // Every expander whose Name equals name counts as matched, and with
            // AutoColapsExpanders set, all non-matching ones are collapsed in the same pass.
            // Example: active 0, names A, B, C, auto-collapse on: SetActiveExpander("B") collapses
            // A and C, expands B and makes 1 active.
            for (int i = 0; i < this.expanders.Count; i++)
            {
                if (this.expanders[i].Name == name)
                {
                    // Reactivating the current expander only reopens it; no button is
                    // auto-selected.
                    if (i == this.activeExpanderIndex)
                    {
                        this.expanders[i].IsExpanded = true;
                    }
                    else
                    {
                        this.activeExpanderIndex = i;
                        bool auto = this.AutoSelectTheFirstButton;
                        // An expander that is already open while auto-collapse is off keeps its
                        // current button, because auto-selection is skipped for it.
                        if (this.expanders[i].IsExpanded && this.AutoColapsExpanders == false)
                            auto = false;
                        this.expanders[i].IsExpanded = true;
                        if (auto && this.buttons[i].Count != 0)
                        {
                            int inx = -1;
                            // Picks the first button that is Visible, has a command, and whose
                            // CanExecute returns true for its parameter. Hidden buttons, buttons
                            // without a command and buttons whose command cannot execute are
                            // passed over; if none qualifies, nothing is selected.
                            while ((inx + 1) < this.buttons[i].Count)
                            {
                                inx++;
                                if (this.buttons[i][inx].Visibility == System.Windows.Visibility.Visible
                                    && this.buttons[i][inx].Command != null
                                    && this.buttons[i][inx].Command.CanExecute(this.buttons[i][inx].CommandParameter))
                                {
                                    // The setter checks and focuses the button, then the second
                                    // call executes its command.
                                    this.ActiveButtonIndex = inx;
                                    this.SetActiveButtonWithOnClickEvent(inx);
                                    break;
                                }
                            }
                        }
                    }
                }
                else if (this.AutoColapsExpanders) this.expanders[i].IsExpanded = false;
            }
        }

        /// <summary>
        /// Set active button uning index
        /// </summary>
        /// <param name="index">Index of button in active expander</param>
        public void SetActiveButton(int index)
        {
            // index is taken relative to the active expander and is not range-checked, so a value
            // outside that expander's button list throws ArgumentOutOfRangeException. Every button
            // in every expander is unchecked first, so only this one ends up checked.
            for (int i = 0; i < this.expanders.Count; i++)
            {
                for (int j = this.buttons[i].Count, t = 0; t < j; t++)
                    CheckButton(this.buttons[i][t], false);
            }

            this.buttons[activeExpanderIndex][index].Focus();
            CheckButton(this.buttons[activeExpanderIndex][index], true);
            this.activeButtonIndex = index;
            // activeButtonExpander records which expander holds the checked button; SetNextButton
            // and SetPrevButton start from it, not from activeExpanderIndex.
            this.activeButtonExpander = this.activeExpanderIndex;
        }

        /// <summary>
        /// Checks the button like SetActiveButton(int) but does not focus it first; focus follows
        /// only after the command has executed.
        /// </summary>
        public void SetActiveButtonWithOnClickEvent(int index)
        {
            for (int i = 0; i < this.expanders.Count; i++)
            {
                for (int j = this.buttons[i].Count, t = 0; t < j; t++)
                    CheckButton(this.buttons[i][t], false);
            }

            CheckButton(this.buttons[activeExpanderIndex][index], true);
            this.activeButtonIndex = index;
            this.activeButtonExpander = this.activeExpanderIndex;
            if (this.buttons[activeExpanderIndex][index].Command != null)
            {
                // While updateLock is set, the button stays checked but its command is not
                // executed and focus is not moved.
                if (updateLock) return;
                this.buttons[activeExpanderIndex][index].Command.Execute(this.buttons[activeExpanderIndex][index].CommandParameter);
                this.buttons[activeButtonExpander][index].Focus();
            }
        }

        /// <summary>
        /// Set active button using its name
        /// </summary>
        /// <param name="name">Name of button</param>
        public void SetActiveButton(string name)
        {
            // Stops at the first button with this name, scanning expanders in order and the
            // buttons within each.
            for (int i = 0; i < this.expanders.Count; i++)
            {
                for (int j = this.buttons[i].Count, t = 0; t < j; t++)
                    if (this.buttons[i][t].Name == name)
                    {
                        // SetExpanderIndex opens the owning expander and may check its button 0
                        // first; the following call then moves the check to the named button.
                        this.SetExpanderIndex(i);
                        this.SetActiveButton(t);
                        return;
                    }
            }
        }

        /// <summary>
        /// Go to next expander
        /// </summary>
        public void SetNextExpander()
        {
            // On the last collected expander there is nothing to move to.
            if (this.activeExpanderIndex + 1 >= this.ExpanderCount)
                return;

            int tmpIndex = this.activeExpanderIndex;
            bool finded = false;

            // Expanders that are Hidden or Collapsed are skipped. Example: active 0, expander 1
            // Collapsed, expander 2 Visible gives active 2. If no later expander is Visible, the
            // index stays.
            while ((tmpIndex + 1 < this.ExpanderCount) && (!finded))
            {
                tmpIndex++;
                if (this.expanders[tmpIndex].Visibility == System.Windows.Visibility.Visible)
                {
                    finded = true;
                    // The index is set before SetExpanderIndex runs, so SetActiveExpander sees it
                    // as the current expander and only expands it. Any button selection then comes
                    // from the button-0 rule in SetExpanderIndex.
                    this.activeExpanderIndex = tmpIndex;
                }
            }

            if (finded)
            {
                this.SetExpanderIndex(this.activeExpanderIndex);
            }
        }

        /// <summary>
        /// Go to previous expander
        /// </summary>
        public void SetPrevExpander()
        {
            if (this.activeExpanderIndex - 1 < 0)
                return;

            int tmpIndex = this.activeExpanderIndex;
            bool finded = false;

            // Mirror of SetNextExpander, scanning down toward index 0 and skipping expanders that
            // are not Visible.
            while ((tmpIndex > 0) && (!finded))
            {
                tmpIndex--;
                if (this.expanders[tmpIndex].Visibility == System.Windows.Visibility.Visible)
                {
                    finded = true;
                    this.activeExpanderIndex = tmpIndex;
                }
            }

            if (finded)
            {
                this.SetExpanderIndex(this.activeExpanderIndex);
            }
        }

        /// <summary>
        /// Go to next button
        /// </summary>
        public void SetNextButton()
        {
            // Returns only when the checked button is the last one of the last expander, by list
            // position and regardless of visibility.
            if (this.activeButtonIndex + 1 >= this.buttons[this.activeButtonExpander].Count &&
                this.activeButtonExpander + 1 >= this.ExpanderCount)
                return;

            int buttonIndex = this.activeButtonIndex;
            // Both start values sit one step behind the search position: the outer loop
            // pre-increments into the current expander, and the inner loop pre-increments to the
            // button after the current one.
            int expanderIndex = this.activeButtonExpander - 1;

            int tmpButtonIndex = this.activeButtonIndex;
            int tmpExpanderIndex = this.activeButtonExpander;

            while ((expanderIndex + 1) < this.ExpanderCount)
            {
                expanderIndex++;
                while ((buttonIndex + 1) < this.buttons[expanderIndex].Count)
                {
                    buttonIndex++;

                    if (this.buttons[expanderIndex][buttonIndex].Visibility == System.Windows.Visibility.Visible)
                    {
                        // A visible button opens its expander even if its command cannot execute;
                        // the restore after the inner loop puts the previous expander back.
                        this.ActiveExpanderIndex = expanderIndex;
                        if (this.buttons[expanderIndex][buttonIndex].Command != null && this.buttons[expanderIndex][buttonIndex].Command.CanExecute(this.buttons[expanderIndex][buttonIndex].CommandParameter))
                        {
                            // ActiveButtonIndex checks and focuses the button, then
                            // SetActiveButtonWithOnClickEvent executes its command.
                            this.ActiveButtonIndex = buttonIndex;
                            this.SetActiveButtonWithOnClickEvent(buttonIndex);
                            return;
                        }
                    }
                }
                // This expander had no usable button, so the previous expander and button are
                // restored before moving on.
                this.ActiveExpanderIndex = tmpExpanderIndex;
                // The saved button is reselected only when its index still fits the restored
                // expander's list; otherwise only the field is restored.
                if (tmpButtonIndex < this.buttons[tmpExpanderIndex].Count)
                    this.SetActiveButton(tmpButtonIndex);
                else
                    this.activeButtonIndex = tmpButtonIndex;
                // -1 makes the next expander's search start at button 0. Example: button counts
                // [2, 3] with button 1 of expander 0 checked: expander 0 has nothing after it, so
                // the search continues at button 0 of expander 1.
                buttonIndex = -1;
            }
        }

        /// <summary>
        /// Go to previous button
        /// </summary>
        public void SetPrevButton()
        {
            // Returns only when the checked button is the first one of the first expander.
            if (this.activeButtonIndex - 1 < 0 &&
                this.activeButtonExpander - 1 < 0)
                return;

            int buttonIndex = this.activeButtonIndex;
            // One past the current expander, so the first decrement lands on it. buttonIndex
            // starts at the current button, so the first decrement moves to the one before it.
            int expanderIndex = this.activeButtonExpander + 1;

            int tmpButtonIndex = this.activeButtonIndex;
            int tmpExpanderIndex = this.activeButtonExpander;

            while (expanderIndex > 0)
            {
                expanderIndex--;
                // After a restore buttonIndex is -1, and setting it to Count lets the
                // pre-decrement start at the last button. Example: counts [2, 3] with button 0 of
                // expander 1 checked: nothing lies before it, so expander 0 is searched from
                // button 1 down.
                if (buttonIndex == -1)
                {
                    buttonIndex = this.buttons[expanderIndex].Count;
                }
                while ((buttonIndex - 1) >= 0)
                {
                    buttonIndex--;

                    if (this.buttons[expanderIndex][buttonIndex].Visibility == System.Windows.Visibility.Visible)
                    {

                        this.ActiveExpanderIndex = expanderIndex;
                        if (this.buttons[expanderIndex][buttonIndex].Command != null && this.buttons[expanderIndex][buttonIndex].Command.CanExecute(this.buttons[expanderIndex][buttonIndex].CommandParameter))
                        {
                            this.ActiveButtonIndex = buttonIndex;
                            this.SetActiveButtonWithOnClickEvent(buttonIndex);

                            return;
                        }
                    }
                }
                // Restores the previous expander and button when this expander had no usable
                // button.
                this.ActiveExpanderIndex = tmpExpanderIndex;
                if (tmpButtonIndex < this.buttons[tmpExpanderIndex].Count)
                    this.SetActiveButton(tmpButtonIndex);
                else
                    this.activeButtonIndex = tmpButtonIndex;
                buttonIndex = -1;
            }
        }

        /// <summary>
        /// find button by name and unvisible it
        /// </summary>
        /// <param name="name">name of button</param>
        public void UnvisibleButton(string name)
        {
            // Hides only the first button with this name. Hidden keeps its layout space, and
            // navigation and auto-selection skip the button because they require Visible.
            for (int i = 0; i < this.expanders.Count; i++)
            {
                for (int j = this.buttons[i].Count, t = 0; t < j; t++)
                    if (this.buttons[i][t].Name == name)
                    {
                        this.buttons[i][t].Visibility = System.Windows.Visibility.Hidden;
                        return;
                    }
            }
        }

        #endregion
        #endregion

        #region Static Methods

        /// <summary>
        /// Uncheck button
        /// </summary>
        /// <param name="button">Button to uncheck</param>
        /// <param name="ischecked">is button checked</param>
        private static void CheckButton(ButtonBase button, bool ischecked)
        {
            // Only ToggleButton and IExpanderButton carry a checked state here; any other
            // ButtonBase is left as it is and never shows as selected.
            if (button is System.Windows.Controls.Primitives.ToggleButton)
            {
                (button as System.Windows.Controls.Primitives.ToggleButton).IsChecked = ischecked;
            }
            else if (button is IExpanderButton)
            {
                (button as IExpanderButton).IsChecked = ischecked;
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Fill the arrays of expanders and buttons with valid values
        /// </summary>
        /// <param name="elements">UIElements - use MyGrid.Children or MyStackPanel.Children</param>
        private void Initialize(UIElementCollection elements)
        {
            this.expanders = new List<Expander>(elements.Count);
            this.buttons = new List<List<ButtonBase>>(elements.Count);

            // Takes Expanders that are direct children, and Expanders that are direct children of
            // a StackPanel child; deeper nesting and other panel types are not searched. Both
            // lists are appended together, so buttons[i] always belongs to expanders[i].
            foreach (var elem in elements)
            {
                if (elem is Expander)
                {
                    Expander exp = elem as Expander;
                    List<ButtonBase> list = this.GetButtons(exp);
                    this.expanders.Add(exp);
                    this.buttons.Add(list);
                }
                else if (elem is StackPanel)
                {
                    var panel = elem as StackPanel;
                    foreach (var inPanel in panel.Children)
                    {

                        if (inPanel is Expander)
                        {
                            Expander exp = inPanel as Expander;
                            List<ButtonBase> list = this.GetButtons(exp);
                            this.expanders.Add(exp);
                            this.buttons.Add(list);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Get buttons from expander
        /// </summary>
        /// <param name="expander">Expander to get buttons from</param>
        /// <returns>List of valid buttons</returns>
        private List<ButtonBase> GetButtons(Expander expander)
        {
            // Collects only ButtonBase elements that are direct children of a Panel content, or
            // the content itself when it is a single button. Any other content yields an empty
            // list, and the navigation methods treat that as an expander with nothing to select.
            List<ButtonBase> list = new List<ButtonBase>();
            if (expander.Content is Panel)
            {
                Panel tmpPanel = expander.Content as Panel;
                list.Capacity = tmpPanel.Children.Count;
                foreach (var uiElem in tmpPanel.Children)
                {
                    if (uiElem is ButtonBase)
                    {
                        list.Add(uiElem as ButtonBase);
                    }
                }
            }
            else if (expander.Content is ButtonBase)
            {
                list.Capacity = 1;
                list.Add(expander.Content as ButtonBase);
            }
            return list;
        }

        /// <summary>
        /// Implementation of Dispose()
        /// </summary>
        /// <param name="disposing">is disposing</param>
        private void Dispose(bool disposing)
        {
            // Only the lists are released, not the controls. After this, any member that touches
            // expanders or buttons throws NullReferenceException.
            if (!disposed)
            {
                if (disposing)
                {
                    this.expanders.Clear();
                    this.expanders = null;
                    this.buttons.Clear();
                    this.buttons = null;
                    
                }
                disposed = true;
            }
        }

        /// <summary>
        /// Goes through the expander's Name, so SetActiveExpander applies its name matching and
        /// auto-collapse rules to this index.
        /// </summary>
        private void SetExpanderIndex(int inx)
        {
            string expanderName = this.expanders[inx].Name;
            this.SetActiveExpander(expanderName);
            // Selects button 0 only when no button of this expander is selected and button 0 is
            // visible and enabled.
            if (this.activeButtonExpander != inx && this.buttons[inx].Count != 0
                && this.buttons[inx][0].Visibility == System.Windows.Visibility.Visible
                && this.buttons[inx][0].IsEnabled)
                this.SetActiveButton(0);
        }

        #endregion

        #region IDisposable

        ///<summary>
        /// Method for clean-up
        /// object not valid after this method
        ///</summary>
        public void Dispose()
        {
            // Repeated calls skip the cleanup because of the disposed flag.
            if (!this.disposed)
            {
                Dispose(true);
            }
            System.GC.SuppressFinalize(this);
        }
        #endregion
    }
}
