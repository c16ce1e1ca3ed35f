using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace GALVENO.UI.Common
{
    /// <summary>
    /// Static helpers for visual-tree searches, window placement and raising, and loading images
    /// from pack URIs.
    /// </summary>
    public static class CommonUIHelper
    {
        /// <summary>
        /// Finds a Child of a given item in the visual tree. 
        /// </summary>
        /// <param name="parent">A direct parent of the queried item.</param>
        /// <typeparam name="T">The type of the queried item.</typeparam>
        /// <param name="childName">x:Name or Name of child. </param>
        /// <returns>The first parent item that matches the submitted type parameter. 
        /// If not matching item can be found, 
        /// a null parent is being returned.</returns>
        public static T FindChild<T>(this DependencyObject parent, string childName = null)
           where T : DependencyObject
        {
            // Depth-first search in child order: a non-matching child's whole subtree is searched
            // before its next sibling. A null parent gives null. Without a name, the first T found
            // wins.
            if (parent == null) return default(T);

            T foundChild = null;

            int childrenCount = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < childrenCount; i++)
            {
                var child = VisualTreeHelper.GetChild(parent, i);
                // If the child is not of the request child type child
                T childType = child as T;
                // Only children that are not T are searched further here. A T that matches is
                // returned without looking below it.
                if (childType == null)
                {
                    // recursively drill down the tree
                    foundChild = FindChild<T>(child, childName);

                    // If the child is found, break so we do not overwrite the found child. 
                    if (foundChild != null) break;
                }
                else if (!string.IsNullOrEmpty(childName))
                {
                    // A T that is not a FrameworkElement has no Name, so it never matches itself.
                    // Only its descendants are searched.
                    if (!(child is FrameworkElement frameworkElement))
                    {
                        foundChild = FindChild<T>(child, childName);

                        // If the child is found, break so we do not overwrite the found child. 
                        if (foundChild != null) break;
                        continue;
                    }

                    // If the child's name is set for search
                    if (frameworkElement.Name != childName)
                    {
                        // recursively drill down the tree
                        foundChild = FindChild<T>(child, childName);

                        // If the child is found, break so we do not overwrite the found child. 
                        if (foundChild != null) break;
                        continue;
                    }

                    // child element found.
                    foundChild = (T)child;
                    break;
                }
                else
                {
                    // child element found.
                    foundChild = (T)child;
                    break;
                }
            }

            return foundChild;
        }

        /// <summary>
        /// Both tags null counts as a match. Without a comparison the tags are compared by
        /// reference, so two separately boxed equal values do not match. A T whose Tag does not
        /// match is skipped along with its whole subtree.
        /// </summary>
        public static T FindChildByTag<T>(DependencyObject parent, object tag, System.Comparison<object> comparison = null)
           where T : FrameworkElement
        {
            if (parent == null) return default(T);

            T foundChild = null;

            int childrenCount = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < childrenCount; i++)
            {
                var child = VisualTreeHelper.GetChild(parent, i);
                // If the child is not of the request child type child
                T childType = child as T;
                if (childType == null)
                {
                    // recursively drill down the tree
                    foundChild = FindChildByTag<T>(child, tag, comparison);

                    // If the child is found, break so we do not overwrite the found child. 
                    if (foundChild != null) break;
                }
                else if (tag == null && childType.Tag == null)
                {
                    // child element found.
                    foundChild = (T)child;
                    break;
                }
                else if (tag != null && childType.Tag != null)
                {
                    if (comparison != null)
                    {
                        if (comparison(tag, childType.Tag) == 0)
                        {
                            foundChild = (T)child;
                            break;
                        }
                    }
                    else if (tag == childType.Tag)
                    {
                        // child element found.
                        foundChild = (T)child;
                        break;
                    }
                }
                else
                {
                    continue;
                }
            }

            return foundChild;
        }


        /// <summary>
        /// Returns null only for a null parent. Otherwise it returns a list, which may be empty.
        /// Matches are not searched below, so a T nested inside another T is not included.
        /// </summary>
        public static System.Collections.Generic.IEnumerable<T> FindChildrenOfType<T>(DependencyObject parent)
            where T : DependencyObject
        {
            if (parent == null) return null;

            System.Collections.Generic.List<T> children = new System.Collections.Generic.List<T>();

            IEnumerable<T> foundChild = null;

            int childrenCount = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < childrenCount; i++)
            {
                var child = VisualTreeHelper.GetChild(parent, i);
                // If the child is not of the request child type child
                T childType = child as T;
                if (childType == null)
                {
                    // recursively drill down the tree
                    foundChild = FindChildrenOfType<T>(child);

                    if (foundChild != null) children.AddRange(foundChild);
                }
                else
                {
                    // child element found.
                    children.Add((T)child);

                }
            }

            return children;
        }

        /// <summary>
        /// Finds the topmost parent of a given FrameworkElement in the logical tree.
        /// </summary>
        /// <param name="element">The element owned by the searched Parent</param>
        /// <returns>The topmost parent element, the element itself if it has no parent,
        /// or null if the element is null.</returns>
        public static FrameworkElement FindParentElement(FrameworkElement element)
        {
            FrameworkElement parent = null;

            // Iterate over parrents stopping at first with no parent
            for (FrameworkElement iter = element; iter != null; iter = iter.Parent as FrameworkElement)
            {
                parent = iter;
            }

            return parent;
        }

        /// <summary>
        /// Safely create image source by 
        /// </summary>
        /// <param name="imageSource"></param>
        /// <returns>imageSource or default</returns>
        public static ImageSource CreateImageSource(string imageSource)
        {
            // Returns null for null input or when building the image fails.
            ImageSource source = null;


            if (imageSource == null)
                return source;

            try
            {
                if (string.Compare(imageSource.Substring(0, 1), "/", StringComparison.Ordinal) != 0)
                    imageSource = "/" + imageSource;

                source = new BitmapImage(new Uri("pack://application:,,," + imageSource, UriKind.Absolute));
            }
            catch
            {
                // empty
            }

            return source;
        }

        public static void ShowChildWindow(UIElement relativeElement, UIElement relativeTo, Window childWindow, bool isModelDialog = false)
        {
            // The element's top-left is expressed in relativeTo's coordinates and used directly as
            // the window's Top/Left. It is set before Show so the window opens there.
            Point thisLocation = relativeElement.TranslatePoint(new Point(0, 0), relativeTo);
            childWindow.Top = thisLocation.Y;
            childWindow.Left = thisLocation.X;

            // ShowDialog blocks until the window closes; Show returns at once.
            if (isModelDialog)
            {
                childWindow.ShowDialog();
            }
            else
            {
                childWindow.Show();
            }
        }

        /// <summary>
        /// Same placement, but from a point inside relativeElement, and always modeless.
        /// </summary>
        public static void ShowChildWindow(Point relativeElementPoint, UIElement relativeElement, UIElement relativeTo, Window childWindow)
        {
            Point thisLocation = relativeElement.TranslatePoint(relativeElementPoint, relativeTo);
            childWindow.Top = thisLocation.Y;
            childWindow.Left = thisLocation.X;
            childWindow.Show();
        }

        //https://stackoverflow.com/questions/8539573/wpf-c-sharp-bring-window-to-front
        public static void BringWindowToTop(Window wnd)
        {
            if (wnd == null) return;
            // The handle is zero until the window's native window has been created.
            IntPtr hwnd = new WindowInteropHelper(wnd).Handle;
            NativeMethods.BringWindowToTop(hwnd.ToInt32());
        }

        public static void RedrawRibbonLayout(Window wnd)
        {
            IntPtr hWnd = new WindowInteropHelper(wnd).Handle;
            // 0x31E is WM_DWMCOMPOSITIONCHANGED. Sending handles it at once; posting handles it
            // again after messages already queued.
            const uint wm_dwmcompositionchanged = 0x31E;
            NativeMethods.SendMessage(hWnd.ToInt32(), wm_dwmcompositionchanged, 0, 0);
            NativeMethods.PostMessage(hWnd.ToInt32(), wm_dwmcompositionchanged, 0, 0);
        }


        public static void ForceForegroundWindow(Window window)
        {
            ForceForegroundWindow(new WindowInteropHelper(window).Handle);
        }

        public static void ForceForegroundWindow(IntPtr hWnd)
        {
            uint foreThread = NativeMethods.GetWindowThreadProcessId(NativeMethods.GetForegroundWindow(), IntPtr.Zero);
            uint appThread = NativeMethods.GetCurrentThreadId();

            // Joining input with the thread that owns the foreground lets BringWindowToTop take
            // effect across threads. The threads are detached afterwards so their input stays
            // separate.
            if (foreThread != appThread)
            {
                NativeMethods.AttachThreadInput(foreThread, appThread, true);
                NativeMethods.BringWindowToTop(hWnd);
                NativeMethods.ShowWindow(hWnd, NativeMethods.ShowWindowCommands.Show);
                NativeMethods.AttachThreadInput(foreThread, appThread, false);
            }
            else
            {
                NativeMethods.BringWindowToTop(hWnd);
                NativeMethods.ShowWindow(hWnd, NativeMethods.ShowWindowCommands.Show);
            }

        }
    }
}
