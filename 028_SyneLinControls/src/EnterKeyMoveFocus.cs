using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace SyneLin.Controls
{
    /// <summary>
    /// Collects the Control children of a grid that match the given types and, while attached,
    /// moves focus on Enter to the next visible, enabled one in row-then-column order, wrapping to
    /// the start. Call Dispose to detach the KeyDown handlers.
    /// </summary>
    public class EnterKeyMoveFocus : IDisposable
    {
        /// <summary>
        /// Constructor of the class.
        /// </summary>
        /// <param name="grid">Grid where the feature will be enabled.</param>
        /// <param name="types">Types of the controls where the feature will be enabled.</param>
        public EnterKeyMoveFocus(Grid grid, Type[] types = null)
        {
            myList = new List<Control>();
            // A null or empty type list falls back to TextBox only.
            if (types == null || types.Length == 0)
                types = new Type[] { typeof(TextBox) };
            // add all controls to the list
            foreach (var o in grid.Children)
            {
                Control co = o as Control;
                if (co != null)
                    if (IsKnownType(co.GetType(), types))
                    {
                        myList.Add(co);
                        co.KeyDown += new KeyEventHandler(co_KeyDown);
                    }
            }
            // order the list according to X,Y planar coordinates
            myList.Sort(delegate (Control c1, Control c2)
            {
                int r1 = Grid.GetRow(c1);
                int r2 = Grid.GetRow(c2);
                if (r1 == r2)
                {
                    int c1column = Grid.GetColumn(c1);
                    int c2column = Grid.GetColumn(c2);
                    return c1column.CompareTo(c2column);
                }
                return r1.CompareTo(r2);
            });
        }
        /// <summary>
        /// Checking the known types
        /// </summary>
        /// <param name="type">The checked type.</param>
        /// <param name="types">The list of the types.</param>
        /// <returns>True if the type is among the types.</returns>
        private bool IsKnownType(Type type, Type[] types)
        {
            foreach (Type t in types)
                if (t.IsAssignableFrom(type))
                    return true;
            return false;
        }

        /// <summary>
        /// The event handler catching key down event.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event arguments.</param>
        void co_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key other than Enter is left untouched and keeps its normal behaviour.
            if (e.Key == Key.Enter)
            {
                Control co = sender as Control;
                Control next = FindNextControl(co);
                if (next != null)
                    next.Focus();
            }
        }

        /// <summary>
        /// Finding the next control.
        /// </summary>
        /// <param name="co">The current control.</param>
        /// <returns>The next control.</returns>
        Control FindNextControl(Control co)
        {
            // find the current index in the list
            int idx = 0;
            for (; idx < myList.Count; idx++)
            {
                if (myList[idx] == co)
                    break;
            }
            int start = idx;
            idx++;
            // If no other control in the list is visible and enabled, the current control is
            // returned and focus stays where it is.
            Control ret = co; // return this control
            do
            {
                // Wraps past the last control back to the first, so Enter on the last field
                // continues at the top of the grid.
                if (idx == myList.Count) // circular movement
                    idx = 0;
                Control c = myList[idx];
                // visible and enabled ?
                if (c.Visibility == Visibility.Visible && c.IsEnabled)
                {
                    ret = c;
                    break;
                }
                idx++;
            } while (idx != start);
            return ret;

        }
        /// <summary>
        /// Removing a newly created delegate works because delegates with the same target and
        /// method compare equal. After Dispose the list is null, so a second call does nothing.
        /// </summary>
        public void Dispose()
        {
            if (myList != null)
                foreach (Control co in myList)
                {
                    co.KeyDown -= new KeyEventHandler(co_KeyDown);
                }
            myList = null;
        }

        #region members
        private List<Control> myList;
        #endregion
    }
}
