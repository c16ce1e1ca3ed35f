/*
 * Declares a list of design solutions whose title, items, selection, empty-list text and tip
 * visibility are dependency properties, so the XAML layout and the parent view can bind to them.
 * Each CLR property only wraps GetValue and SetValue on its registered property.
 */
using System.Collections;
using System.Windows;
using System.Windows.Controls;

namespace ConDesignBrowserUI.View
{
    /// <summary>
    /// Interaction logic for DesignSolutionListControl.xaml
    /// </summary>
    public partial class DesignSolutionListControl : UserControl
    {
        /// <summary>
        /// Title and EmptyMessage default to an empty string rather than null.
        /// </summary>
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register(nameof(Title), typeof(string),
            typeof(DesignSolutionListControl), new PropertyMetadata(string.Empty));

        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        /// <summary>
        /// Null by default, so the list shows nothing until a collection is bound.
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(nameof(ItemsSource),
            typeof(IEnumerable), typeof(DesignSolutionListControl), new PropertyMetadata(null));

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }
        /// <summary>
        /// Registered with plain PropertyMetadata, so a binding to SelectedItem is one-way unless
        /// the markup asks for TwoWay to pass the user's choice back to the view model.
        /// </summary>
        public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register(nameof(SelectedItem),
            typeof(object), typeof(DesignSolutionListControl), new PropertyMetadata(null));

        public object SelectedItem
        {
            get => GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        public static readonly DependencyProperty EmptyMessageProperty = DependencyProperty.Register(nameof(EmptyMessage), typeof(string),
            typeof(DesignSolutionListControl), new PropertyMetadata(string.Empty));

        public string EmptyMessage
        {
            get => (string)GetValue(EmptyMessageProperty);
            set => SetValue(EmptyMessageProperty, value);
        }

        /// <summary>
        /// Defaults to false, so the tip stays hidden until a binding sets it.
        /// </summary>
        public static readonly DependencyProperty IsTipVisibleProperty = DependencyProperty.Register(nameof(IsTipVisible), typeof(bool),
            typeof(DesignSolutionListControl), new PropertyMetadata(false));
        public bool IsTipVisible
        {
            get => (bool)GetValue(IsTipVisibleProperty);
            set => SetValue(IsTipVisibleProperty, value);
        }

        public DesignSolutionListControl()
        {
            InitializeComponent();
        }

        private void ListBox_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
        }
    }
}
