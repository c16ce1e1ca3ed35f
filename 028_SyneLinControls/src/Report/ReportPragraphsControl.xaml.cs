/*
 * Shows report paragraphs as a Telerik tree under one root node and keeps the bound Paragraphs
 * list in step with drag-and-drop reordering. Whenever DataContext, Paragraphs or
 * ParagraphVMFactory changes, the tree is rebuilt: the factory turns each ReportParagraph into a
 * ReportParagraphVM, and these become the root's children. Drag-over handling decides whether a
 * drop is allowed, and a completed drop moves view models inside the children collection. Its
 * CollectionChanged handler mirrors each add, remove or reset into Paragraphs, and the Paragraphs
 * binding is then pushed back to its source. Selecting a node asks the factory for an ID and
 * navigates to it.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Navigation;
using SyneLin.WsBasicTypes.Report;
using Telerik.Windows;
using Telerik.Windows.Controls;
using PrideZa.Translation;
using Telerik.Windows.Controls.TreeView;
using Telerik.Windows.DragDrop;
using System.Collections.ObjectModel;

namespace SyneLin.Controls.Report
{
    /// <summary>
    /// Interaction logic for ReportPragraphsControl.xaml
    /// </summary>
    public partial class ReportPragraphsControl : UserControl, IDisposable
    {
        /// <summary>
        /// Children collection of the current root, kept so its CollectionChanged handler can be
        /// detached before the next rebuild.
        /// </summary>
        ObservableCollection<ReportParagraphVM> myParagraphsOrder = null;
        /// <summary>
        /// Assigning a different list rebuilds the tree. Adding to or removing from the same list
        /// instance does not.
        /// </summary>
        public static readonly DependencyProperty ParagraphsProperty =
            DependencyProperty.Register("Paragraphs", typeof(IList<ReportParagraph>), typeof(ReportPragraphsControl),
                new PropertyMetadata(null, OnParagraphsChanged));
        public IList<ReportParagraph> Paragraphs
        {
            get { return (IList<ReportParagraph>)GetValue(ParagraphsProperty); }
            set { SetValue(ParagraphsProperty, value); }
        }

        /// <summary>
        /// A change rebuilds the tree, so the factory may be set last. The
        /// list is built only once DataContext, Paragraphs and the factory are all non-null.
        /// </summary>
        public static readonly DependencyProperty ParagraphVMFactoryProperty =
            DependencyProperty.Register("ParagraphVMFactory", typeof(IReportParagraphVMFactory), typeof(ReportPragraphsControl),
                new PropertyMetadata(null, OnParagraphsChanged));
        public IReportParagraphVMFactory ParagraphVMFactory
        {
            get { return (IReportParagraphVMFactory)GetValue(ParagraphVMFactoryProperty); }
            set { SetValue(ParagraphVMFactoryProperty, value); }
        }

        public ReportPragraphsControl()
        {
            InitializeComponent();

            // Each control gets its own selector, so ReportParagraphVM and RootVM nodes use this
            // control's two resource templates. Any other item type gets no template. The resource
            // lookups need InitializeComponent to have run first.
            myTree.ItemTemplateSelector = new ReportParagraphTemplateSelector();
            (myTree.ItemTemplateSelector as IReportParagraphTemplateSelector).RegisterDataTemplate(typeof(ReportParagraphVM), this.Resources["ReportParagraphTemplate"] as DataTemplate);
            (myTree.ItemTemplateSelector as IReportParagraphTemplateSelector).RegisterDataTemplate(typeof(RootVM), this.Resources["RootTemplate"] as DataTemplate);
            myTree.Selected += myTree_Selected;

            // The handlers are registered with handledEventsToo set to true, so they still run
            // after the tree has marked the drag events handled.
            SubscribeToDragDropEvents();

            // A DataContext change must rebuild the tree because the factory receives the
            // DataContext when it creates each paragraph view model.
            DataContextChanged += OnDataContextChanged;

        }

        /// <summary>
        /// Callers can cast this to IReportParagraphTemplateSelector to register templates for
        /// further item types.
        /// </summary>
        public DataTemplateSelector ItemTemplateSelector => myTree.ItemTemplateSelector;

        /// <summary>
        /// Optional. While it is null, selecting a node navigates nowhere.
        /// </summary>
        public IReportNavigationService NavigationService { get; set; }

        private void SubscribeToDragDropEvents()
        {
            DragDropManager.AddDragOverHandler(this, OnDropQuery, true);
            DragDropManager.AddDragDropCompletedHandler(this, OnDropInfo, true);
        }

        private void UnsubscribeFromDragDropEvents()
        {
            DragDropManager.RemoveDragOverHandler(this, OnDropQuery);
            DragDropManager.RemoveDragDropCompletedHandler(this, OnDropInfo);
        }

        #region DragDropHelpers

        /// <summary>
        /// Sets the drag effect while hovering. A Move is offered only between two different
        /// paragraph nodes, with the drop before or after the target and never inside it, and only
        /// if the dragged node is draggable. For example, dropping A inside B, or onto the root,
        /// gives None. When either tree item is missing, the effect stays All, and without tree
        /// drag options Effects is left untouched.
        /// </summary>
        void OnDropQuery(object sender, Telerik.Windows.DragDrop.DragEventArgs e)
        {
            var options = DragDropPayloadManager.GetDataFromObject(e.Data, TreeViewDragDropOptions.Key) as TreeViewDragDropOptions;
            if (options == null)
            {
                return;
            }

            RadTreeViewItem sourceItem = options.DragSourceItem;
            RadTreeViewItem targetItem = options.DropTargetItem;
            var position = options.DropPosition;

            // Starts as All, and the checks below overwrite it only when both a source item and a
            // target item are present.
            e.Effects = DragDropEffects.All;

            if (sourceItem != null && targetItem != null)
            {
                // Targeting another item
                ReportParagraphVM draggedItem = sourceItem.DataContext as ReportParagraphVM;
                ReportParagraphVM hoveringItem = targetItem.DataContext as ReportParagraphVM;
                if (draggedItem != null && hoveringItem != null && draggedItem != hoveringItem && position != DropPosition.Inside)
                {
                    if (draggedItem.IsDraggable)
                    {
                        e.Effects = DragDropEffects.Move;
                    }
                    else
                    {
                        e.Effects = DragDropEffects.None;
                    }
                }
                else
                {
                    // not a valid drop state
                    e.Effects = DragDropEffects.None;
                }
            }

        }

        /// <summary>
        /// Applies a finished drop by hand: each dragged paragraph is removed from the root's
        /// children and reinserted beside the target. Example: with children A,B,C, dragging A
        /// after C removes A (leaving B,C), finds C at index 1 and inserts A at 2, giving B,C,A.
        /// </summary>
        void OnDropInfo(object sender, DragDropCompletedEventArgs e)
        {
            var dragDropOptions = DragDropPayloadManager.GetDataFromObject(e.Data, TreeViewDragDropOptions.Key) as TreeViewDragDropOptions;
            if (dragDropOptions.DropAction == DropAction.Cancel)
            {
                return;
            }

            RadTreeViewItem dropTargetItem = dragDropOptions.DropTargetItem;
            if (dropTargetItem != null)
            {
                // Reorder Items manually
                foreach (var draggedItem in dragDropOptions.DraggedItems.OfType<ReportParagraphVM>())
                {
                    // RestItemsSource always puts exactly one RootVM into ItemsSource, so the
                    // first element is that root.
                    RootVM root = (myTree.ItemsSource as ObservableCollection<object>).First() as RootVM;
                    if (root == null)
                    {
                        return;
                    }
                    var reportVM = root.Children as ObservableCollection<ReportParagraphVM>;
                    // Removing first means the target index is taken from the shortened list, so
                    // the insert lands beside the target whether the dragged item was before or
                    // after it. Each Remove and Insert also fires CollectionChanged, which updates
                    // Paragraphs.
                    reportVM.Remove(draggedItem);
                    var targetIndex = reportVM.IndexOf(dropTargetItem.DataContext as ReportParagraphVM);
                    if (dragDropOptions.DropPosition == DropPosition.Before)
                    {
                        reportVM.Insert(targetIndex, draggedItem);
                    }
                    else
                    {
                        reportVM.Insert(targetIndex + 1, draggedItem);
                    }
                }

                // update source colletion in ViewModel
                UpdateSource();
            }
        }
        /// <summary>
        /// Writes the current Paragraphs value back to its binding source, and does nothing when
        /// Paragraphs is not bound.
        /// </summary>
        private void UpdateSource()
        {
            System.Windows.Data.BindingExpression be = BindingOperations.GetBindingExpression(this, ReportPragraphsControl.ParagraphsProperty);
            be?.UpdateSource();
        }
        #endregion

        /// <summary>
        /// Builds a new children collection, first detaching the handler from the previous one so
        /// edits to an old tree no longer touch Paragraphs. Returns null unless DataContext,
        /// Paragraphs and the factory are all set, and skips any paragraph for which the factory
        /// returns null.
        /// </summary>
        private ObservableCollection<ReportParagraphVM> ParagraphsOrder()
        {
            if(myParagraphsOrder != null)
            {
                myParagraphsOrder.CollectionChanged -= ParagraphOrderBinding_CollectionChanged;    
                myParagraphsOrder = null;
            }

            if (DataContext != null && Paragraphs != null && ParagraphVMFactory != null)
            {
                myParagraphsOrder = new ObservableCollection<ReportParagraphVM>();
                for (int i = 0, len = Paragraphs.Count; i < len; i++)
                {
                    var vmChild = ParagraphVMFactory.CreateReportParagraphVM(Paragraphs[i], DataContext);

                    if (vmChild != null)
                    {
                        myParagraphsOrder.Add(vmChild);
                    }
                }
                // The handler is attached only after filling, so the initial Adds are not mirrored
                // back into Paragraphs.
                myParagraphsOrder.CollectionChanged += ParagraphOrderBinding_CollectionChanged;
            }

            return myParagraphsOrder;
        }

        /// <summary>
        /// Replaces the whole tree with a new root whose header is the translated report caption.
        /// When no children collection can be built, the root is shown without children.
        /// </summary>
        private void RestItemsSource()
        {
            RootVM root = new RootVM();
            root.Header = PrideZa.Translation.Resources.Navigator_Report_Text;
            var vmOrderChildren = ParagraphsOrder();

            if (vmOrderChildren != null)
            {
                root.Children = vmOrderChildren;
            }

            myTree.ItemsSource = new ObservableCollection<object>{ root };
        }

        /// <summary>
        /// Mirrors edits of the children collection into Paragraphs. An added node becomes a new
        /// ReportParagraph carrying only its ID, inserted at the same index or appended when the
        /// index is negative. A removed node deletes the first paragraph with a matching ID, and a
        /// reset clears Paragraphs. Replace and Move actions are not mirrored. In the A,B,C drop
        /// example, A is removed from Paragraphs and a new paragraph with A's ID is inserted at
        /// index 2.
        /// </summary>
        private void ParagraphOrderBinding_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Handle changes to the source data. Since we are using explicit data binding this does not 
            // impact the controls view of data, although a more complete implementation of this custom 
            // control would handle this scenario gracefully.

            // This move works only with one element
            if (e.Action == NotifyCollectionChangedAction.Add)
            {                
                foreach (var newItem in e.NewItems)
                {
                    if (e.NewStartingIndex < 0)
                    {
                        Paragraphs.Add(new SyneLin.WsBasicTypes.Report.ReportParagraph { ID = (newItem as ReportParagraphVM).ID });
                    }
                    else
                    {
                        Paragraphs.Insert(e.NewStartingIndex, new SyneLin.WsBasicTypes.Report.ReportParagraph { ID = (newItem as ReportParagraphVM).ID });
                    }
                }
            }

            if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (object item in e.OldItems)
                {
                    SyneLin.WsBasicTypes.Report.ReportParagraph reportParagraph = Paragraphs.FirstOrDefault(rp => rp.ID == (item as ReportParagraphVM).ID);
                    if (reportParagraph != null)
                    {
                        Paragraphs.Remove(reportParagraph);
                    }
                }
                
            }

            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                Paragraphs.Clear();
            }
        }

        /// <summary>
        /// Both change handlers are static, reach the instance through the sender, and do nothing
        /// but rebuild the tree.
        /// </summary>
        private static void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            (sender as ReportPragraphsControl).RestItemsSource();
        }

        private static void OnParagraphsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as ReportPragraphsControl).RestItemsSource();
        }

        /// <summary>
        /// Navigates to the first selected node. The factory maps the node to a paragraph ID, and a
        /// null or empty ID causes no navigation.
        /// </summary>
        void myTree_Selected(object sender, RadRoutedEventArgs e)
        {
            if (myTree.SelectedItems.Any() && NavigationService != null)
            {
                var selectedItem = myTree.SelectedItems.First();
                string id = ParagraphVMFactory.RetrieveParagraphID(selectedItem);
                if (!string.IsNullOrEmpty(id))
                {
                    NavigationService.Navigate(id);
                }
            }
        }

        #region IDisposable interface

        /// <summary>
        /// Repeat calls return at the disposed check. Disposing drops NavigationService and removes
        /// the drag-and-drop handlers.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private bool disposed;

        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            if (disposing)
            {
                // Code to dispose the managed resources of the class
                NavigationService = null;
                UnsubscribeFromDragDropEvents();
            }

            disposed = true;
        }

        #endregion IDisposable interface
    }
}
