using SyneLin.Controls.PropertyGrid.Editors;

using System.ComponentModel;

using System;
using System.Windows.Controls;

namespace SyneLin.Controls.PropertyGrid
{

    /// <summary>
    /// Custom value editor for special editor controls.
    /// </summary>
    public class CustomValueEditor : ValueEditorBase, IDisposable
    {
        /// <summary>
        /// Initializes new instance of CustomValueEditor.
        /// </summary>
        /// <param name="label">Lable control containing property name.</param>
        /// <param name="property">PropertyGridViewModel of edited property.</param>
        /// <param name="editor">ICustomValueEditor holding edit control.</param>
        public CustomValueEditor(PropertyGridLabel label, IPropertyGridItem property,
            System.Windows.UIElement editor, double height = 22, double maxHeight = 22)
            : base(label, property)
        {
            // The caller's control is limited to height and maxHeight, both 22 by default, so a
            // taller editor must pass larger values.
            myPanel = new Grid();
            myPanel.Height = height;
            myPanel.MaxHeight = maxHeight;
            myPanel.Children.Add(editor);
            base.Content = myPanel;
            myEditor = editor;
            // Only the initial state is set here. Later CanWrite changes are applied in
            // OnPropertyChanged.
            myEditor.IsEnabled = property.CanWrite;
        }

        public override void SetFocus()
        {
            // Focus order: the editor's own SetFocus if it has one, then Focus(), then the first
            // focusable element inside a UserControl whose content is a Panel.
            if (myEditor is ICustomPGEditorControl)
                (myEditor as ICustomPGEditorControl).SetFocus();
            else if (!myEditor.Focus())
            { 
                if (myEditor is UserControl)
                {
                    UserControl u = myEditor as UserControl;
                    if (u.Content is Panel)
                    {
                        Panel p = u.Content as Panel;
                        SetFocus(p);
                    }
                }
            }
        }

        /// <summary>
        /// Searches depth-first through nested panels and through user controls whose content is a
        /// panel.
        /// </summary>
        private void SetFocus(Panel panel)
        {
            foreach (System.Windows.UIElement u in panel.Children)
            {
                if (u.Focus())
                    return;
                else if (u is Panel)
                    SetFocus(u as Panel);
                else if (u is UserControl)
                {
                    UserControl uc = u as UserControl;
                    if (uc.Content is Panel)
                        SetFocus(uc.Content as Panel);
                }

            }
        }

        protected override void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(sender, e);
            if (e.PropertyName == "CanWrite")
                myEditor.IsEnabled = Property.CanWrite;
        }

        #region IDisposable Members

        /// <summary>
        /// Public implementation of Dispose pattern callable by consumers.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        // Private implementation of Dispose pattern.
        private void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls do nothing.
            if (!disposed)
            {
                if (disposing)
                {
                    // The editor is disposed only if it implements IDisposable. It stays a child
                    // of myPanel either way.
                    if (myEditor != null)
                        if (myEditor is IDisposable)
                            (myEditor as IDisposable).Dispose();
                }
                // The reference is dropped whether or not disposing is true.
                myEditor = null;

                disposed = true;
            }
        }
        #endregion
        /// <summary>
        /// Stores value indicating, if object has been already disposed or not.
        /// </summary>
        private bool disposed;
        /// <summary>
        /// Panel for editor control.
        /// </summary>
        private Grid myPanel;
        /// <summary>
        /// Editor control.
        /// </summary>
        private System.Windows.UIElement myEditor;
    }
}
