/*
 * Disposes views that leave a Prism region. Once attached, it watches the region's view collection
 * and, for each view dropped from it, disposes the view and its view model wherever they implement
 * IDisposable.
 */
namespace SyneLin.Controls.Behaviors
{
    using System;
    using System.Collections.Specialized;
    using Prism.Common;
    using Prism.Regions;

    public class DisposeClosedViewsBehavior : RegionBehavior
    {
        protected override void OnAttach()
        {
            this.Region.Views.CollectionChanged += this.Views_CollectionChanged;
        }

        private void Views_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Add, move and reset changes are ignored. A replace disposes only the outgoing views
            // listed in OldItems.
            if ((e.Action == NotifyCollectionChangedAction.Remove) || (e.Action == NotifyCollectionChangedAction.Replace))
            {
                foreach (object obj in e.OldItems)
                {
                    MvvmHelpers.ViewAndViewModelAction<IDisposable>(obj, disposableViewModel =>
                    {
                        disposableViewModel.Dispose();
                        return;
                    });
                }
            }
        }
    }
}
