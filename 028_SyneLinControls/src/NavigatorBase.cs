/*
 * UserControl base that makes the ExpanderButtons in its visual tree act as one exclusive group,
 * selectable through the DirectCheck string. On the first Loaded it hooks every button's Checked
 * event, so checking one button unchecks all the others. It also pushes the current DirectCheck
 * value back to its binding source. Changing DirectCheck checks the button whose CommandParameter
 * matches and runs its command. All of this goes through ExecuteForAllButton, a recursive
 * visual-tree walk.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using GALVENO.UI.Common;
using GALVENO.UI.Common.Events;

namespace SyneLin.Controls
{
    public class NavigatorBase : UserControl
    {
        public static readonly DependencyProperty DirectCheckProperty = DependencyProperty.Register("DirectCheck", typeof(string), typeof(NavigatorBase),
            new PropertyMetadata("", DirectCheckPropertyChanged));

		/// <summary>
		/// Guards against Loaded firing again; without it every button would get btn_Checked
		/// attached twice.
		/// </summary>
		private bool bLoaded = false;

        public NavigatorBase()
        {
            Loaded += new RoutedEventHandler(NavigatorBase_Loaded);
        }

        void NavigatorBase_Loaded(object sender, RoutedEventArgs e)
        {
            if (!this.bLoaded)
            {
                this.bLoaded = true;
                this.ExecuteForAllButton(this, InsertClick, null);
                // UpdateSource pushes the current DirectCheck back to the bound source; it does
                // nothing when the property is not bound.
                var bindExpr = this.GetBindingExpression(NavigatorBase.DirectCheckProperty);
                bindExpr?.UpdateSource();
            }
        }

        protected void ExecuteForAllButton(DependencyObject parent, Action<ExpanderButton, ExpanderButton> action, ExpanderButton basic)
        {

            // For an Expander the walk continues from its Content instead of its own visual
            // children; an Expander without DependencyObject content is skipped.
            if (parent is Expander)
            {
                parent = ((Expander)parent).Content as DependencyObject;
                if (parent == null)
                    return;
            }
            int childrenCount = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < childrenCount; ++i)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);

                // A button gets the action but is not searched further, so anything nested inside
                // a button is never visited.
                if (child is ExpanderButton)
                {
                    action((ExpanderButton)basic, (ExpanderButton)child);
                    continue;
                }

                ExecuteForAllButton(child, action, basic);

            }
        }

        /// <summary>
        /// Pass to ExecuteForAllButton to hook a button into the group; RemoveClick reverses it and
        /// also drops the button's command.
        /// </summary>
        protected void InsertClick(ExpanderButton basic, ExpanderButton btn)
        {
            btn.Checked += this.btn_Checked;
        }

        protected void RemoveClick(ExpanderButton basic, ExpanderButton btn)
        {
            btn.Checked -= this.btn_Checked;
            btn.Command = null;
            btn.CommandParameter = null;
        }


        private void UnCheck(ExpanderButton basic, ExpanderButton btn)
        {
            // basic is the button that was just checked; every other checked button in the tree is
            // cleared.
            if (btn != basic)
            {
                if (btn.IsChecked.Value)
                    btn.IsChecked = false;
            }
        }

        private void btn_Click(object sender, RoutedEventArgs e)
        {
            ExecuteForAllButton(this, UnCheck, (ExpanderButton)sender);
        }

        private void btn_Checked(object sender, RoutedEventArgs e)
        {
            ExecuteForAllButton(this, UnCheck, (ExpanderButton)sender);
        }



        #region DirectCheck Dependency property

        public string DirectCheck
        {
            get { return (string) GetValue(DirectCheckProperty); }
            set
            {
                // Equal values skip SetValue, so the change callback runs only on a real change.
                if (this.DirectCheck != value)
                    SetValue(DirectCheckProperty, value);
            }
        }

        private static void DirectCheckPropertyChanged(DependencyObject obj,
            DependencyPropertyChangedEventArgs args)
        {
            ((NavigatorBase) obj).GoDirectCheck((string) args.OldValue, (string) args.NewValue, true);
        }

        /// <summary>
        ///  Executes the correct command 
        /// </summary>
        private void GoDirectCheck(string oldCmd, string newCmd, bool commandExecute=true)
        {
            // Called with commandExecute true from the change callback, so selecting a button also
            // runs its command.
            if (oldCmd == newCmd)
                return;
            bool isCmd=false;

            ExecuteForAllButton(this, (bas, btn) =>
            {
                string btnCmd = btn.CommandParameter?.ToString();

                // Buttons without a CommandParameter are never touched.
                if (String.IsNullOrEmpty(btnCmd))
                {
                    return;
                }

                // A null or empty new value unchecks every button that has a parameter.
                if (String.IsNullOrEmpty(newCmd))
                {
                    btn.IsChecked = false;
                    return;
                }

                if (btnCmd==oldCmd)
                {
                    btn.IsChecked = false;
                    return;
                }
                // isCmd limits the action to the first matching button that has a command. For old
                // "A" and new "B", button "A" is unchecked, and the first "B" button is checked
                // and runs its command with "B". Checking it also fires btn_Checked, which clears
                // the rest.
                if (btnCmd==newCmd && btn.Command!=null && !isCmd)
                {
                    isCmd=true;			
                    btn.IsChecked = true;
                    if (commandExecute)
                        btn.Command.Execute(btn.CommandParameter);
                }
            }, null);

        }


        #endregion


	}
}
